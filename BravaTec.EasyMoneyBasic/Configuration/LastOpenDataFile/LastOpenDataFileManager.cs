/*
 * Keeps the name and date of the last opened data file in an XML file under the common application
 * data folder, one level above the version-specific folder. GetConfigurationFilePath builds the
 * path and, the first time, writes a seed file and opens its permissions. GetConfiguration and
 * UpdateConfigurationDS both call it on every use, so either one can create the file. Reading
 * never throws and falls back to defaults, while saving passes every error to the caller.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Security.AccessControl;
using BravaTec.EasyMoneyBasic.Basic;
namespace BravaTec.EasyMoneyBasic.Configuration.LastOpenDataFile
{
    /// <summary>
    /// 最后打开文件配置选项
    /// </summary>
    [Serializable]
    public class LastOpenDataFileOption
    {
        /// <summary>
        /// 最后打开文件的文件名
        /// </summary>
        public string LastOpenFileName { set; get; }
        /// <summary>
        /// 最后打开文件的日期
        /// </summary>
        public DateTime LastOpenDataFileDate { set; get; }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to rebuild the object when
        /// reading.
        /// </summary>
        public LastOpenDataFileOption()
        {
            // These defaults, an empty name and DateTime.MinValue, are what GetConfiguration
            // returns when reading fails.
            LastOpenFileName = string.Empty;
            LastOpenDataFileDate = default(DateTime);
        }
    }

    /// <summary>
    /// 最后打开文件管理类
    /// </summary>
    public static class LastOpenDataFileManager
    {
        /// <summary>
        /// 获取最后打开文件配置文件路径
        /// </summary>
        /// <returns>最后打开文件配置文件路径</returns>
        private static string GetConfigurationFilePath()
        {
            //要保存的配置文件路径
            string configFilePath = string.Empty;
            //根据当前应用程序的文件路径来确定应该保存在哪个配置文件里
            int iPosition = Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar);
            // Without a directory separator the returned path is empty. Reading then falls back to the
            // defaults, and saving throws.
            if (iPosition >= 0)
            {//如果找到了（以防万一）
                //获取当前程序配置文件存放的路径
                string configPath = Application.CommonAppDataPath.Remove(Application.CommonAppDataPath.Length - Application.ProductVersion.Length);
                // CommonAppDataPath ends with the product version, so removing that many trailing
                // characters leaves its parent folder, ending in a separator. Settings then
                // survive a version change. The file name is the executable's name plus the
                // suffix, so "App.exe" gives "App.exe.LastOpenFilecfg".
                if (!Directory.Exists(configPath))
                {
                    Directory.CreateDirectory(configPath);
                }
                //根据当前应用程序确定应该保存在哪个文件里
                configFilePath = Path.Combine(configPath, Application.ExecutablePath.Substring(iPosition + 1) + ".LastOpenFilecfg");
                //如果自己保存有配置文件就使用自己的配置文件
                if (!File.Exists(configFilePath))
                {//如果不存在，就创建一个
                    //创建配置文件信息
                    LastOpenDataFileOption somLastOpenDataFileOption = new LastOpenDataFileOption();
                    somLastOpenDataFileOption.LastOpenFileName = string.Empty;
                    // The seed file records the time it was created, not DateTime.MinValue. The
                    // first read after creation therefore returns the current time.
                    somLastOpenDataFileOption.LastOpenDataFileDate = DateTime.Now;
                    //根据配置文件信息，创建配置文件
                    XmlSerializer objSerializer = new XmlSerializer(somLastOpenDataFileOption.GetType());
                    FileStream objStream = new FileStream(configFilePath, FileMode.Create);
                    objSerializer.Serialize(objStream, somLastOpenDataFileOption);
                    objStream.Flush();
                    objStream.Close();
                    //将新创建的配置文件访问权限设置为所有人都有权限
                    FileSecurity fileSecurity = System.IO.File.GetAccessControl(configFilePath);
                    // Grants the Everyone group full control, so accounts other than the one that
                    // created the shared file can also read and overwrite it.
                    fileSecurity.AddAccessRule(new FileSystemAccessRule("Everyone", FileSystemRights.FullControl, AccessControlType.Allow));
                    System.IO.File.SetAccessControl(configFilePath, fileSecurity);
                }
            }
            return configFilePath;//返回配置文件路径
        }


        /// <summary>
        /// 获取最后打开文件配置信息
        /// </summary>
        /// <returns>获取的最后打开文件配置信息</returns>
        public static LastOpenDataFileOption GetConfiguration()
        {
            // If the read fails, this fresh instance is returned unchanged.
            LastOpenDataFileOption somResult = new LastOpenDataFileOption();//返回结构
            try
            {
                XmlSerializer objSerializer = new XmlSerializer(somResult.GetType());
                // FileMode.Open can expect the file to exist, because GetConfigurationFilePath
                // creates it just before. Missing files or malformed XML still throw, and the
                // empty catch below turns that into the defaults.
                using (FileStream objStream = new FileStream(GetConfigurationFilePath(), FileMode.Open))
                {
                    somResult = (LastOpenDataFileOption)objSerializer.Deserialize(objStream);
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
        /// 保存最后打开文件配置信息
        /// </summary>
        /// <param name="newOption">要保存的配置信息</param>
        public static void UpdateConfigurationDS(LastOpenDataFileOption newOption)
        {
            try
            {
                // A null newOption throws NullReferenceException here, which the catch passes on.
                XmlSerializer objSerializer = new XmlSerializer(newOption.GetType());
                // FileMode.Create truncates the existing file, so a shorter document leaves no old
                // XML behind.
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
