using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Runtime.CompilerServices;

namespace BravaTec.EasyMoneyBasic.Configuration.ServerService
{ 
    public static class ServerServiceManager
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
                    ServerServiceOption DataServerService_O;
                    DataServerService_O = new ServerServiceOption();
                    DataServerService_O.ServicePort = 30622;
                    XmlSerializer DataServerService_OS;
                    DataServerService_OS = new XmlSerializer(DataServerService_O.GetType());
                    FileStream DSS_FS;
                    DSS_FS = new FileStream(SettingFileFullPath, FileMode.Create);
                    DataServerService_OS.Serialize(DSS_FS, DataServerService_O);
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
        public static ServerServiceOption GetConfiguration()
        {
            ServerServiceOption BestOption = new ServerServiceOption();
            try
            {
                XmlSerializer BestOption_OS;
                BestOption_OS = new XmlSerializer(BestOption.GetType());
                using (FileStream BestOption_OS_FS = new FileStream(GetSettingFileFullPath(), FileMode.Open))
                {
                    BestOption = (ServerServiceOption)BestOption_OS.Deserialize(BestOption_OS_FS);
                    BestOption_OS_FS.Flush();
                    BestOption_OS_FS.Close();
                }
            }
            catch (Exception)
            {
            }
            return BestOption;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateConfigurationDS(ServerServiceOption newOption)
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
