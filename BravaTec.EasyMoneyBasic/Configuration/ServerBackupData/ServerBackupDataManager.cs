/*
 * Stores the server's backup settings as a single XmlSerializer file in the machine-wide product
 * folder. GetXMLFileName runs on every read and write. When the file is missing, it first writes
 * defaults: no backup directory, backup at start on, automatic backup on, and a time range of
 * BACKUPTIMERANGE. The class derives from BaseClass, but every member is static, so callers never
 * need an instance.
 */
using BravaTec.EasyMoneyBasic.Basic;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace BravaTec.EasyMoneyBasic.Configuration.ServerBackupData
{
    public class ServerBackupDataManager : BaseClass
    {
        /// <summary>
        /// This is the BackupTimeRange value written into a newly seeded settings file.
        /// </summary>
        public const int BACKUPTIMERANGE = 60;
        /// <summary>
        /// Builds the shared backup-settings path, creating the folder and a default file on first
        /// use. Returns an empty string when the executable path has no directory separator.
        /// </summary>
        private static string GetXMLFileName()
        {
            string sPath = string.Empty;
            int nLastSplitterIndex = Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar);
            if (nLastSplitterIndex >= 0)
            {
                string sDirectory = Application.CommonAppDataPath.
                    Remove(Application.CommonAppDataPath.Length - Application.ProductVersion.Length);

                if (!Directory.Exists(sDirectory))
                {
                    Directory.CreateDirectory(sDirectory);
                }

                sPath = Path.Combine(sDirectory, Application.ExecutablePath.Substring(nLastSplitterIndex + 1) + ".Config.xml");
                if (!File.Exists(sPath))
                {
                    // These values exist only in the seeded file. When reading fails,
                    // GetConfiguration falls back to the type's own constructor instead.
                    ServerBackupDataOption newOption = new ServerBackupDataOption();
                    newOption.BackupDirectory = string.Empty;
                    newOption.BackupAtStart = true;
                    newOption.AutoBackup = true;
                    newOption.BackupTimeRange = BACKUPTIMERANGE;

                    XmlSerializer xmlS = new XmlSerializer(newOption.GetType());
                    // FileMode.Create would truncate, but this branch runs only after File.Exists
                    // found no file.
                    FileStream FS = new FileStream(sPath, FileMode.Create);
                    xmlS.Serialize(FS, newOption);
                    FS.Flush();
                    FS.Close();

                    // Grants the local Users group read access only, so any account on the machine
                    // can read the shared file but cannot redirect or turn off the server's backups.
                    FileSecurity fileSecurity = File.GetAccessControl(sPath);
                    fileSecurity.AddAccessRule(
                        new FileSystemAccessRule("Users",
                        FileSystemRights.Read, AccessControlType.Allow));
                    File.SetAccessControl(sPath, fileSecurity);

                }
            }
            return sPath;
        }

        public static ServerBackupDataOption GetConfiguration()
        {
            ServerBackupDataOption newOption = new ServerBackupDataOption();
            try
            {
                XmlSerializer xmlS = new XmlSerializer(newOption.GetType());
                // FileMode.Open needs an existing file, which GetXMLFileName has just created if
                // absent. An empty path throws and lands in the catch.
                using (FileStream FS = new FileStream(GetXMLFileName(), FileMode.Open))
                {
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                    readerSettings.XmlResolver = null;
                    // The reader prohibits DTDs, so a file carrying one fails here and the unread
                    // object from the top is returned.
                    newOption = (ServerBackupDataOption)xmlS.Deserialize(XmlReader.Create(FS, readerSettings));
                    FS.Flush();
                    FS.Close();
                }
            }
            catch (Exception)
            {
            }
            // On any failure this is the instance built at the top, whose values come from
            // ServerBackupDataOption's constructor.
            return newOption;
        }

        public static void UpdateConfigurationDS(ServerBackupDataOption newOption)
        {
            try
            {
                XmlSerializer xmlS = new XmlSerializer(newOption.GetType());
                // Create truncates the file before the new settings are serialized. On a first
                // call, the seeded defaults are written and then replaced at once. Errors reach
                // the caller.
                using (FileStream FS = new FileStream(GetXMLFileName(), FileMode.Create))
                {
                    xmlS.Serialize(FS, newOption);
                    FS.Flush();
                    FS.Close();
                }
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }
    }
}
