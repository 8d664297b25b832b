/*
 * Loads and saves the list of recently opened database files as XML in the same
 * version-independent machine-wide folder. Every call resolves the path again. A missing file is
 * first created holding only the schema of the DatabaseFiles table, so it starts with structure
 * and no rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Security.AccessControl;
using System.Data.OleDb;
using System.Xml;

namespace BravaTec.EasyMoneyBasic.Configuration.OpenFileList
{
    public static class OpenFileListManager
    {

        /// <summary>
        /// Returns the recent-file path, creating the folder and file on first use. Returns an
        /// empty string when the executable path has no directory separator.
        /// </summary>
        private static string GetXMLFileName()
        {
            string sPath = string.Empty;
            int nLastSplitterIndex = Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar);
            if (nLastSplitterIndex >= 0)
            {
                // The trailing version folder is trimmed off, so the list is shared across product
                // versions.
                string sDirectory = Application.CommonAppDataPath.
                    Remove(Application.CommonAppDataPath.Length - Application.ProductVersion.Length);

                if (!Directory.Exists(sDirectory))
                {
                    Directory.CreateDirectory(sDirectory);
                }

                sPath = Path.Combine(sDirectory, Application.ExecutablePath.Substring(nLastSplitterIndex + 1) + ".RecentFile.xml");
                if (!File.Exists(sPath))
                {
                    ConfigurationDS newConfiguration = new ConfigurationDS();
                    // Only the single table's schema is written here, not a full dataset with
                    // data.
                    newConfiguration.DatabaseFiles.WriteXmlSchema(sPath);
                    // The local Users group gets full control, so every account can update the
                    // shared list.
                    FileSecurity fileSecurity = File.GetAccessControl(sPath);
                    fileSecurity.AddAccessRule(
                        new FileSystemAccessRule("Users",
                        FileSystemRights.FullControl, AccessControlType.Allow));
                    File.SetAccessControl(sPath, fileSecurity);
                }
            }
            return sPath;
        }

        public static ConfigurationDS GetConfigurationDS()
        {
            ConfigurationDS newDS = new ConfigurationDS();
            try
            {
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                // DTDs are rejected. Any failure, including an empty path, is swallowed, and the
                // dataset is returned as filled so far.
                using (XmlReader reader = XmlReader.Create(GetXMLFileName(), readerSettings))
                {
                    newDS.ReadXml(reader);
                }
            }
            catch (Exception)
            {
            }
            return newDS;
        }

        public static void UpdateConfigurationDS(ConfigurationDS newConfiguration)
        {
            try
            {
                // WriteXml defaults to writing rows without a schema and replaces the whole file.
                // Errors are rethrown to the caller.
                newConfiguration.WriteXml(GetXMLFileName());
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }
    }
}
