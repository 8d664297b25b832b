/*
 * Stores the system settings, which include colours for transaction states, in an XML file next to
 * the last-open-file configuration, with the suffix ".dscfg". GetConfigurationFilePath builds the
 * path and seeds a new file with default colours. GetConfiguration reads the file and falls back
 * to a new SystemSettingOption on any error. UpdateConfigurationDS overwrites the file and
 * rethrows failures.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Security.AccessControl;
using BravaTec.EasyMoneyBasic.Basic;

namespace BravaTec.EasyMoneyBasic.Configuration.SystemSetting
{
    /// <summary>
    /// Every member shown is static, so callers use the class without creating an instance.
    /// </summary>
    public class SystemSettingManagement:BaseClass
    {
        /// <summary>
        /// 获取配置文件路径
        /// </summary>
        /// <returns>配置文件路径</returns>
        private static string GetConfigurationFilePath()
        {
            //要保存的配置文件路径
            string configFilePath = string.Empty;
            //根据当前应用程序的文件路径来确定应该保存在哪个配置文件里
            int iPosition = Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar);
            // With no directory separator, the path stays empty. The FileStream calls in GetConfiguration
            // and UpdateConfigurationDS then throw; GetConfiguration's catch block absorbs the error.
            if (iPosition >= 0)
            {//如果找到了（以防万一）
                //获取当前程序配置文件存放的路径
                string configPath = Application.CommonAppDataPath.Remove(Application.CommonAppDataPath.Length - Application.ProductVersion.Length);
                // Dropping the trailing product version from CommonAppDataPath gives a folder
                // shared by every version. For example, if the version string has seven
                // characters, the last seven characters of the path are removed.
                if (!Directory.Exists(configPath))
                {
                    Directory.CreateDirectory(configPath);
                }
                //根据当前应用程序确定应该保存在哪个文件里
                configFilePath = Path.Combine(configPath, Application.ExecutablePath.Substring(iPosition + 1) + ".dscfg");
                //如果自己保存有配置文件就使用自己的配置文件
                if (!File.Exists(configFilePath))
                {//如果不存在，就创建一个
                    //创建配置文件信息
                    SystemSettingOption somConfigurationInfo = new SystemSettingOption();
                    // Colours are stored as 32-bit ARGB integers. Use Color.FromArgb to turn them
                    // back into colours.
                    somConfigurationInfo.FinishTransactColor = System.Drawing.Color.LightGreen.ToArgb();
                    somConfigurationInfo.WrongTransactColor = System.Drawing.Color.LightPink.ToArgb();
                    somConfigurationInfo.NeedReceiveTransactColor = System.Drawing.Color.LightYellow.ToArgb();
                    somConfigurationInfo.NeedPayTransactColor = System.Drawing.Color.LightBlue.ToArgb();
                    //根据配置文件信息，创建配置文件
                    XmlSerializer objSerializer = new XmlSerializer(somConfigurationInfo.GetType());
                    // The stream is closed before GetAccessControl, because the permission change
                    // works on the finished file.
                    FileStream objStream = new FileStream(configFilePath, FileMode.Create);
                    objSerializer.Serialize(objStream, somConfigurationInfo);
                    objStream.Flush();
                    objStream.Close();
                    //将新创建的配置文件访问权限设置为所有人都有权限
                    FileSecurity fileSecurity = System.IO.File.GetAccessControl(configFilePath);
                    // Grants the Everyone group full control, so accounts other than the one that
                    // created the file can read and rewrite the shared settings.
                    fileSecurity.AddAccessRule(new FileSystemAccessRule("Everyone", FileSystemRights.FullControl, AccessControlType.Allow));
                    System.IO.File.SetAccessControl(configFilePath, fileSecurity);
                }
            }
            return configFilePath;//返回配置文件路径
        }

        
        /// <summary>
        /// 获取配置信息
        /// </summary>
        /// <returns>获取的配置信息</returns>
        public static SystemSettingOption GetConfiguration()
        {
            // The default colours exist only in a newly seeded file. If reading fails, the caller
            // gets whatever a new SystemSettingOption holds, not those colours.
            SystemSettingOption somResult = new SystemSettingOption();//返回结构
            try
            {
                XmlSerializer objSerializer = new XmlSerializer(somResult.GetType());
                // The path call runs first and may create the file, so FileMode.Open normally
                // finds it.
                using (FileStream objStream = new FileStream(GetConfigurationFilePath(), FileMode.Open))
                {
                    somResult = (SystemSettingOption)objSerializer.Deserialize(objStream);
                    objStream.Flush();
                    objStream.Close();
                }
            }
            catch (Exception)
            {
            }
            return somResult;
        }

        /// <summary>
        /// 保存配置信息
        /// </summary>
        /// <param name="newOption">要保存的配置信息</param>
        public static void UpdateConfigurationDS(SystemSettingOption newOption)
        {
            try
            {
                // A null newOption throws here, and the exception reaches the caller through the
                // catch.
                XmlSerializer objSerializer = new XmlSerializer(newOption.GetType());
                // FileMode.Create truncates an existing file, so a shorter document leaves no old
                // XML behind. Any error reaches the caller.
                using (FileStream objStream = new FileStream(GetConfigurationFilePath(), FileMode.Create))
                {
                    objSerializer.Serialize(objStream, newOption);
                    objStream.Flush();
                    objStream.Close();
                }
            }
            catch (Exception exce)
            {
                throw exce;
            }
        }
    }
}
