/*
 * Records when the application first ran, in an XML file beside the other configuration files.
 * XmlFileName builds the path from the version-trimmed common app-data folder and the executable's
 * file name. When the file is missing, it writes a default record stamped with the current time
 * and StartApplication set to false, then gives the Users group full control. GetConfiguration
 * deserializes the file and falls back to a newly constructed object on any error, while
 * UpdateConfigurationDS serializes the caller's object over it. Both call XmlFileName first, so
 * the first read or write creates the file.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.IO;
using System.Security.AccessControl;
using System.Xml.Serialization;

namespace BravaTec.EasyMoneyBasic.Configuration.FirstStartApplication
{
    /// <summary>
    /// 记录第一次运行应用程序的相关信息
    /// </summary>
    public static class FirstStartApplicationManager
    {
        /// <summary>
        /// 获取应用程序第一次运行的配置文件的路径
        /// </summary>
        /// <returns>应用程序第一次运行的配置文件路径</returns>
        private static string XmlFileName()
        {
            string fileName = string.Empty;
            // A file name is built only when the executable path contains a directory separator; otherwise
            // nothing is created and the returned name is empty.
            int lastIndex = Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar);
            if (lastIndex >= 0)
            {
                string directory = Application.CommonAppDataPath.Remove(Application.CommonAppDataPath.Length - Application.ProductVersion.Length);
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                // e.g. App.exe gives App.exe.FirstStartApplication.xml.
                fileName = Path.Combine(directory, Application.ExecutablePath.Substring(lastIndex + 1) + ".FirstStartApplication.xml");
                if (!File.Exists(fileName))
                {
                    FirstStartApplicationOption firstStartApplicationOption = new FirstStartApplicationOption();
                    // The time is stamped only when the file is created, so later reads return the
                    // moment of that first creation until UpdateConfigurationDS overwrites it.
                    firstStartApplicationOption.StartApplicationDate = DateTime.Now;
                    firstStartApplicationOption.StartApplication = false;

                    var serializer = new XmlSerializer(firstStartApplicationOption.GetType());
                    var fs = new FileStream(fileName, FileMode.Create);
                    serializer.Serialize(fs, firstStartApplicationOption);
                    fs.Flush();
                    fs.Close();

                    //添加文件访问权限
                    FileSecurity fsecurity = File.GetAccessControl(fileName);
                    // Full control for the local Users group lets accounts in that group rewrite
                    // the record later.
                    fsecurity.AddAccessRule(new FileSystemAccessRule("Users", FileSystemRights.FullControl, AccessControlType.Allow));
                    File.SetAccessControl(fileName, fsecurity);
                }
            }

            return fileName;
        }

        /// <summary>
        /// 获取应用程序第一次运行的配置文件的内容
        /// </summary>
        /// <returns>应用程序第一次运行的配置文件内容</returns>
        public static FirstStartApplicationOption GetConfiguration()
        {
            // This object is returned unchanged if opening or deserializing fails.
            var result = new FirstStartApplicationOption();

            try
            {
                var serializer = new XmlSerializer(result.GetType());
                // FileMode.Open throws when the file is absent or the name is empty; the catch
                // below swallows that and the default object is returned.
                using (var fs = new FileStream(XmlFileName(), FileMode.Open))
                {
                    result = (FirstStartApplicationOption)serializer.Deserialize(fs);
                    fs.Flush();
                    fs.Close();
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// 更新应用程序第一次运行的配置文件的内容
        /// </summary>
        /// <param name="newOption">新的配置</param>
        public static void UpdateConfigurationDS(FirstStartApplicationOption newOption)
        {
            try
            {
                // The serializer is built from the runtime type of newOption, so calling GetType
                // on a null argument throws before any file is touched.
                var serializer = new XmlSerializer(newOption.GetType());
                // Create truncates the file and rewrites the whole option. Failures, including a
                // null newOption, reach the caller.
                using (var fs = new FileStream(XmlFileName(), FileMode.Create))
                {
                    serializer.Serialize(fs, newOption);
                    fs.Flush();
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
