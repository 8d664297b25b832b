/*
 * Stores the user's backup settings as an XML file in the shared common application-data folder,
 * one level above its version-specific part. XmlFileName builds the path and, on first use,
 * creates the folder and a schema-only file that the Users group may fully control.
 * GetBackupDataDS and UpdateConfigurationDS both call it first, so either one can create the file.
 * Reads swallow every failure and return an empty data set, while writes pass failures to the
 * caller.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.IO;
using System.Security.AccessControl;

namespace BravaTec.EasyMoneyBasic.Configuration.BackupData
{
    /// <summary>
    /// 用户备份数据设置文件的存取
    /// </summary>
    public static class BackupDataManager
    {
        /// <summary>
        /// 获取数据设置文件的路径
        /// </summary>
        /// <returns>数据设置文件路径</returns>
        private static string XmlFileName()
        {
            string fileName = string.Empty;
            int lastIndex = Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar);
            if (lastIndex >= 0)
            {
                string directory = Application.CommonAppDataPath.Remove(Application.CommonAppDataPath.Length - Application.ProductVersion.Length);
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                // The name is the executable's file name plus a suffix, e.g. App.exe gives
                // App.exe.BackupOption.xml.
                fileName = Path.Combine(directory, Application.ExecutablePath.Substring(lastIndex + 1) + ".BackupOption.xml");
                if (!File.Exists(fileName))
                {
                    BackupDataDS backupDataDS = new BackupDataDS();
                    // Only the schema of the BackupInformation table is written, so a fresh file
                    // loads as an empty table.
                    backupDataDS.BackupInformation.WriteXmlSchema(fileName);

                    //添加文件访问权限
                    FileSecurity fsecurity = File.GetAccessControl(fileName);
                    // The local Users group gets full control, so accounts in that group can later
                    // read and rewrite the file.
                    fsecurity.AddAccessRule(new FileSystemAccessRule("Users", FileSystemRights.FullControl, AccessControlType.Allow));
                    File.SetAccessControl(fileName, fsecurity);
                }
            }

            return fileName;
        }

        /// <summary>
        /// 获取用户的备份设置
        /// </summary>
        /// <returns>用户的备份设置</returns>
        public static BackupDataDS GetBackupDataDS()
        {
            BackupDataDS backupDataDS = new BackupDataDS();

            try
            {
                // A missing, unreadable or malformed file raises an exception that is ignored
                // here; the caller then gets the empty data set, or whatever was loaded before the
                // failure.
                backupDataDS.ReadXml(XmlFileName());
            }
            catch (Exception)
            {
            }

            return backupDataDS;
        }

        /// <summary>
        /// 更新用户的备份设置
        /// </summary>
        /// <param name="newBackupRestoreOption">新的备份设置</param>
        public static void UpdateConfigurationDS(BackupDataDS newBackupRestoreOption)
        {
            try
            {
                // WriteXml in its default mode writes data without the schema and replaces the
                // whole file. Errors, including a null argument, reach the caller.
                newBackupRestoreOption.WriteXml(XmlFileName());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
