/*
 * Remembers which data mode the application last opened, in an XML file beside the other
 * configuration files. XmlFileName builds the path from the version-trimmed common app-data folder
 * and the executable's file name. When the file is absent, it writes a record holding
 * OpenDataMode.Default and gives the Users group full control. GetConfiguration deserializes that
 * record and returns a newly constructed object if anything fails, while UpdateConfigurationDS
 * overwrites it with the caller's object. Either method creates the file on first use, because
 * both call XmlFileName first.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.IO;
using System.Security.AccessControl;
using System.Xml.Serialization;

namespace BravaTec.EasyMoneyBasic.Configuration.LastOpenDataMode
{
    /// <summary>
    /// 记录上次打开应用程序数据模式的相关信息
    /// </summary>
    public static class LastOpenDataModeManager
    {
        /// <summary>
        /// 获取记录上次打开应用程序数据模式的配置文件的路径
        /// </summary>
        /// <returns>记录上次打开应用程序数据模式的配置文件路径</returns>
        private static string XmlFileName()
        {
            string fileName = string.Empty;
            // Without a directory separator in the executable path, no file is created and the returned name
            // stays empty.
            int lastIndex = Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar);
            if (lastIndex >= 0)
            {
                string directory = Application.CommonAppDataPath.Remove(Application.CommonAppDataPath.Length - Application.ProductVersion.Length);
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                // e.g. App.exe gives App.exe.LastOpenDataMode.xml.
                fileName = Path.Combine(directory, Application.ExecutablePath.Substring(lastIndex + 1) + ".LastOpenDataMode.xml");
                if (!File.Exists(fileName))
                {
                    LastOpenDataModeOption lastOpenDataModeOption = new LastOpenDataModeOption();
                    // A new file starts with the default mode, so a first read reports
                    // OpenDataMode.Default.
                    lastOpenDataModeOption.LastOpenDataMode = OpenDataMode.Default;

                    var serializer = new XmlSerializer(lastOpenDataModeOption.GetType());
                    var fs = new FileStream(fileName, FileMode.Create);
                    serializer.Serialize(fs, lastOpenDataModeOption);
                    fs.Flush();
                    fs.Close();

                    //添加文件访问权限
                    FileSecurity fsecurity = File.GetAccessControl(fileName);
                    // Full control for the local Users group lets accounts in that group save a
                    // new mode later.
                    fsecurity.AddAccessRule(new FileSystemAccessRule("Users", FileSystemRights.FullControl, AccessControlType.Allow));
                    File.SetAccessControl(fileName, fsecurity);
                }
            }

            return fileName;
        }

        /// <summary>
        /// 获取记录上次打开应用程序数据模式的配置文件的内容
        /// </summary>
        /// <returns>记录上次打开应用程序数据模式的配置文件内容</returns>
        public static LastOpenDataModeOption GetConfiguration()
        {
            // Returned as is when the file cannot be opened or its XML does not deserialize.
            var result = new LastOpenDataModeOption();

            try
            {
                var serializer = new XmlSerializer(result.GetType());
                using (var fs = new FileStream(XmlFileName(), FileMode.Open))
                {
                    // Deserialize yields object, so the cast restores the option type; any
                    // exception here is swallowed by the catch below.
                    result = (LastOpenDataModeOption)serializer.Deserialize(fs);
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
        /// 更新记录上次打开应用程序数据模式的配置文件的内容
        /// </summary>
        /// <param name="newOption">新的配置</param>
        public static void UpdateConfigurationDS(LastOpenDataModeOption newOption)
        {
            try
            {
                // Calling GetType on a null newOption throws at once, before the file is opened or
                // truncated.
                var serializer = new XmlSerializer(newOption.GetType());
                // The whole file is replaced on each save. Errors, a null newOption among them,
                // reach the caller.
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
