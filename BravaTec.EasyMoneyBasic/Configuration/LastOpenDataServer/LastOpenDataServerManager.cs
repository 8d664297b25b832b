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
            int LastSlashOrBackSlashIndex = Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar);
            if (LastSlashOrBackSlashIndex >= 0)
            {
                String BasePath = Application.CommonAppDataPath.Remove(Application.CommonAppDataPath.Length - Application.ProductVersion.Length);
                if (!Directory.Exists(BasePath))
                {
                    Directory.CreateDirectory(BasePath);
                }
                SettingFileFullPath = Path.Combine(BasePath, Application.ExecutablePath.Substring(LastSlashOrBackSlashIndex + 1) + ".user.config");
                if (!File.Exists(SettingFileFullPath))
                {
                    LastOpenDataServerOption LastOpenDataServer_O;
                    LastOpenDataServer_O = new LastOpenDataServerOption();
                    XmlSerializer LastOpenDataServer_OS;
                    LastOpenDataServer_OS = new XmlSerializer(LastOpenDataServer_O.GetType());
                    FileStream DSS_FS;
                    DSS_FS = new FileStream(SettingFileFullPath, FileMode.Create);
                    LastOpenDataServer_OS.Serialize(DSS_FS, LastOpenDataServer_O);
                    DSS_FS.Flush();
                    DSS_FS.Close();
                    FileSecurity DSS_FS_FileSecurity = File.GetAccessControl(SettingFileFullPath);
                    DSS_FS_FileSecurity.AddAccessRule(new FileSystemAccessRule("Everyone", FileSystemRights.FullControl, AccessControlType.Allow));
                    File.SetAccessControl(SettingFileFullPath, DSS_FS_FileSecurity);
                }
            }
            return SettingFileFullPath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LastOpenDataServerOption GetConfiguration()
        {
            LastOpenDataServerOption BestOption = new LastOpenDataServerOption();
            try
            {
                XmlSerializer DSS;
                DSS = new XmlSerializer(BestOption.GetType());
                using (FileStream DSS_FS = new FileStream(GetSettingFileFullPath(), FileMode.Open))
                {
                    BestOption = (LastOpenDataServerOption)DSS.Deserialize(DSS_FS);
                    DSS_FS.Flush();
                    DSS_FS.Close();
                }
            }
            catch (Exception)
            {
            }
            return BestOption;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateConfigurationDS(LastOpenDataServerOption newOption)
        {
            try
            {
                XmlSerializer DSS;
                DSS = new XmlSerializer(newOption.GetType());
                using (FileStream DSS_FS = new FileStream(GetSettingFileFullPath(), FileMode.Create))
                {
                    DSS.Serialize(DSS_FS, newOption);
                    DSS_FS.Flush();
                    DSS_FS.Close();
                }
            }
            catch (Exception DSS_Exception)
            {
                throw DSS_Exception;
            }
        }

    }
}
