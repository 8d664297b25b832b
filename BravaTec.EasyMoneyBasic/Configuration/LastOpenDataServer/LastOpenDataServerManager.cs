/*
 * Keeps a LastOpenDataServerOption as XML in one file under the all-users application data folder.
 * Both public methods first call GetSettingFileFullPath, which creates the folder and a default
 * file on first use. GetConfiguration falls back to defaults on any failure, while
 * UpdateConfigurationDS overwrites the whole file and passes failures to the caller.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Runtime.CompilerServices;

namespace BravaTec.EasyMoneyBasic.Configuration.LastOpenDataServer
{
    public static class LastOpenDataServerManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static String GetSettingFileFullPath()
        {
            String SettingFileFullPath = String.Empty;
            // If the executable path has no separator, an empty string is returned, and the
            // FileStream constructors in both callers then throw.
            int LastSlashOrBackSlashIndex = Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar);
            if (LastSlashOrBackSlashIndex >= 0)
            {
                String BasePath = Application.CommonAppDataPath.Remove(Application.CommonAppDataPath.Length - Application.ProductVersion.Length);
                if (!Directory.Exists(BasePath))
                {
                    Directory.CreateDirectory(BasePath);
                }
                // The file name is the executable's file name plus ".user.config", for example
                // "Prog.exe.user.config". ServerServiceManager builds this same path, so both
                // managers read and write one file.
                SettingFileFullPath = Path.Combine(BasePath, Application.ExecutablePath.Substring(LastSlashOrBackSlashIndex + 1) + ".user.config");
                if (!File.Exists(SettingFileFullPath))
                {
                    LastOpenDataServerOption DefaultOption;
                    DefaultOption = new LastOpenDataServerOption();
                    XmlSerializer Serializer;
                    Serializer = new XmlSerializer(DefaultOption.GetType());
                    FileStream SettingFileStream;
                    SettingFileStream = new FileStream(SettingFileFullPath, FileMode.Create);
                    Serializer.Serialize(SettingFileStream, DefaultOption);
                    SettingFileStream.Flush();
                    SettingFileStream.Close();
                    // Grants Everyone full control, so other accounts on the machine can later
                    // rewrite the file this account created.
                    FileSecurity SettingFileSecurity = File.GetAccessControl(SettingFileFullPath);
                    SettingFileSecurity.AddAccessRule(new FileSystemAccessRule("Everyone", FileSystemRights.FullControl, AccessControlType.Allow));
                    File.SetAccessControl(SettingFileFullPath, SettingFileSecurity);
                }
            }
            return SettingFileFullPath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LastOpenDataServerOption GetConfiguration()
        {
            LastOpenDataServerOption ResultOption = new LastOpenDataServerOption();
            try
            {
                XmlSerializer Serializer;
                Serializer = new XmlSerializer(ResultOption.GetType());
                using (FileStream SettingFileStream = new FileStream(GetSettingFileFullPath(), FileMode.Open))
                {
                    // A missing, malformed or differently rooted XML file lands in the empty
                    // catch, and the constructor defaults are returned.
                    ResultOption = (LastOpenDataServerOption)Serializer.Deserialize(SettingFileStream);
                    SettingFileStream.Flush();
                    SettingFileStream.Close();
                }
            }
            catch (Exception)
            {
            }
            return ResultOption;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateConfigurationDS(LastOpenDataServerOption newOption)
        {
            try
            {
                XmlSerializer Serializer;
                Serializer = new XmlSerializer(newOption.GetType());
                // FileMode.Create truncates the file first, so it ends up holding only newOption.
                // Any error, including an empty path, is rethrown.
                using (FileStream SettingFileStream = new FileStream(GetSettingFileFullPath(), FileMode.Create))
                {
                    Serializer.Serialize(SettingFileStream, newOption);
                    SettingFileStream.Flush();
                    SettingFileStream.Close();
                }
            }
            catch (Exception SaveException)
            {
                throw SaveException;
            }
        }

    }
}
