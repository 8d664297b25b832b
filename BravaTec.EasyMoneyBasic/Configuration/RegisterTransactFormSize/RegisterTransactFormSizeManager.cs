/*
 * Stores the registration form's normal and maximized sizes as an XML-serialized
 * RegisterTransactFormSizeOption in a file in the application data folder. Both public methods go
 * through GetFullFileName, which writes a file with default sizes the first time, so a read on a
 * new machine finds 800 by 600 and 1000 by 560. GetConfiguration never throws, while
 * UpdateConfigurationDS overwrites the whole file and lets failures reach the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Security;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace BravaTec.EasyMoneyBasic.Configuration.RegisterTransactFormSize
{
    /// <summary>
    /// 登记交易窗体尺寸配置管理
    /// </summary>
    public class RegisterTransactFormSizeManager
    {
        /// <summary>
        /// 返回窗体尺寸配置文件的完整路径，文件不存在时创建默认配置
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static String GetFullFileName()
        {
            String strConfigFileName = String.Empty;
            int indexOfSlash = System.Windows.Forms.Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar);

            if (indexOfSlash >= 0)
            {
                // Cutting off a tail of ProductVersion's length removes the version folder from
                // CommonAppDataPath, so all versions share one folder.
                String appFolderPath = System.Windows.Forms.Application.CommonAppDataPath.Remove(System.Windows.Forms.Application.CommonAppDataPath.Length - System.Windows.Forms.Application.ProductVersion.Length);

                if (!Directory.Exists(appFolderPath))
                {
                    Directory.CreateDirectory(appFolderPath);
                }

                // The executable's file name plus .RegisterTransactFormSize.config, e.g.
                // App.exe.RegisterTransactFormSize.config.
                strConfigFileName = Path.Combine(appFolderPath, 
                    System.Windows.Forms.Application.ExecutablePath.Substring(indexOfSlash + 1) + ".RegisterTransactFormSize.config");

                if (!File.Exists(strConfigFileName))
                {
                    RegisterTransactFormSizeOption registerTransactFormSizeOption = new RegisterTransactFormSizeOption();

                    // Width by height for the normal window, then the maximized one.
                    registerTransactFormSizeOption.CurrentMidSize = new System.Drawing.Size(800, 600);
                    registerTransactFormSizeOption.CurrentMaxSize = new System.Drawing.Size(1000, 560);

                    XmlSerializer serializer = new XmlSerializer(registerTransactFormSizeOption.GetType());

                    FileStream AppConfigFile = new FileStream(strConfigFileName, FileMode.Create);

                    // To write to the file, call the Serialize method.
                    serializer.Serialize(AppConfigFile, registerTransactFormSizeOption);

                    // Close the file.
                    AppConfigFile.Flush();
                    AppConfigFile.Close();

                    // The users group gets full control of the new file, so any local account can
                    // later overwrite it.
                    FileSecurity fileSecrity = File.GetAccessControl(strConfigFileName);
                    fileSecrity.AddAccessRule(new FileSystemAccessRule("users", FileSystemRights.FullControl, AccessControlType.Allow));

                    File.SetAccessControl(strConfigFileName, fileSecrity);
                }
            }
            return strConfigFileName;
        }

        /// <summary>
        /// 读取登记交易窗体尺寸配置
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RegisterTransactFormSizeOption GetConfiguration()
        {
            // Returned as is when anything fails, including a missing path or malformed XML, so
            // callers then see both sizes as 0 by 0 rather than the file's defaults.
            RegisterTransactFormSizeOption registerTransactFormSizeOption = new RegisterTransactFormSizeOption();

            try
            {
                XmlSerializer serializer = new XmlSerializer(registerTransactFormSizeOption.GetType());

                // An empty path from GetFullFileName makes this constructor throw, which also ends
                // in the 0 by 0 default.
                using (FileStream AppConfigFile = new FileStream(GetFullFileName(), FileMode.Open))
                {

                    // Call the Deserialize method and cast to the object type.
                    registerTransactFormSizeOption = (RegisterTransactFormSizeOption)serializer.Deserialize(AppConfigFile);

                    AppConfigFile.Flush();
                    AppConfigFile.Close();
                }
            }
            catch (Exception)
            {
            }

            return registerTransactFormSizeOption;
        }

        /// <summary>
        /// 更新登记交易窗体尺寸配置
        /// </summary>
        /// <param name="newOption"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateConfigurationDS(RegisterTransactFormSizeOption newOption)
        {
            // Unlike GetConfiguration, any failure here, an empty path included, reaches the
            // caller.
            try
            {
                XmlSerializer serializer = new XmlSerializer(newOption.GetType());

                // FileMode.Create truncates an existing file, so the stored option is replaced
                // whole.
                using (FileStream AppConfigFile = new FileStream(GetFullFileName(), FileMode.Create))
                {

                    // To write to the file, call the Serialize method.
                    serializer.Serialize(AppConfigFile, newOption);

                    // Close the file.
                    AppConfigFile.Flush();
                    AppConfigFile.Close();
                }
            }
            catch (Exception currentException)
            {
                throw currentException;
            }
        }
    }
}
