/*
 * Finds and keeps the work and backup folders in an XML-serialized WorkDirectoryOption file in the
 * application data folder. When the file is missing, GetFullFileName writes a first configuration.
 * It reuses storage and backup folders already at drive roots, otherwise creates both on a fixed
 * drive with enough free space, and switches both automatic backups off. GetConfiguration and
 * UpdateConfigurationDS both go through that method, so the first read or write creates the file;
 * reading swallows errors and returns empty folders, while writing lets them through.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl; 
using System.Security;
using System.Runtime.CompilerServices;
using System.Xml.Serialization; 

namespace BravaTec.EasyMoneyBasic.Configuration.WorkDirectory
{
    /// <summary>
    /// 工作目录
    /// </summary>
    public static class WorkDirectoryManager
    {
        /// <summary>
        /// 返回工作目录配置文件的完整路径，文件不存在时创建默认配置
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string GetFullFileName()
        {
            // Stays empty when the executable path has no directory separator, and callers then get an empty
            // file name.
            String strConfigFileName = String.Empty;
            int indexOfSlash = System.Windows.Forms.Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar);

            if (indexOfSlash >= 0)
            {
                // The version folder at the end of CommonAppDataPath is cut off, so every version
                // shares one config folder.
                String appFolderPath = System.Windows.Forms.Application.CommonAppDataPath.Remove(System.Windows.Forms.Application.CommonAppDataPath.Length - System.Windows.Forms.Application.ProductVersion.Length);

                if (!Directory.Exists(appFolderPath))
                {
                    Directory.CreateDirectory(appFolderPath);
                }

                // Named after the executable, e.g. App.exe.workdirectory.config.
                strConfigFileName = Path.Combine(appFolderPath, System.Windows.Forms.Application.ExecutablePath.Substring(indexOfSlash + 1) + ".workdirectory.config");

                if (!File.Exists(strConfigFileName))
                {
                    WorkDirectoryOption workDirectoryAutoBackupOption = new WorkDirectoryOption();

                    // Drives are scanned in the order GetDrives returns them, and the first match
                    // wins in each search below.
                    DriveInfo[] AllDrives = DriveInfo.GetDrives();

                    for (int index = 0; index < AllDrives.Length; index++)
                    {
                        // An existing storage folder at any drive root is reused, whatever the
                        // drive's type or free space.
                        if (Directory.Exists(AllDrives[index].RootDirectory + "千江月数据存储"))
                        {
                            workDirectoryAutoBackupOption.WorkDirectory = AllDrives[index].RootDirectory + "千江月数据存储";

                            break;
                        }
                    }

                    for (int index = 0; index < AllDrives.Length; index++)
                    {
                        // The backup folder is searched on its own, so storage and backup may end
                        // up on different drives.
                        if (Directory.Exists(AllDrives[index].RootDirectory + "千江月数据备份"))
                        {
                            workDirectoryAutoBackupOption.BackupDirectory = AllDrives[index].RootDirectory + "千江月数据备份";

                            break;
                        }
                    }

                    System.Collections.Generic.List<string> exDirectoryList = new System.Collections.Generic.List<string>();
                    for (int driveIndex = 0; driveIndex < AllDrives.Length; driveIndex++)
                    {
                        // Only fixed drives with more than 200 * 1024 * 1024 = 209,715,200 bytes
                        // free become candidates for new folders.
                        if (AllDrives[driveIndex].DriveType == DriveType.Fixed
                                && AllDrives[driveIndex].TotalFreeSpace > 200 * 1024 * 1024)
                        {
                            exDirectoryList.Add(AllDrives[driveIndex].RootDirectory.FullName);
                        }
                    }

                    // Runs only when no existing storage folder was found; WorkDirectory starts as
                    // an empty string from the option's constructor, not null.
                    if (workDirectoryAutoBackupOption.WorkDirectory.Trim().Length == 0)
                    {
                        String usedDirectory = String.Empty;
                        String usedBackupDirectory = String.Empty;

                        // If no drive qualified, this loop does nothing and both folders stay as
                        // the searches left them in the written file.
                        for (int directoryIndex = 0; directoryIndex < exDirectoryList.Count; directoryIndex++)
                        {
                            // The drive holding the system directory is skipped unless it is the
                            // only candidate. With C:\ holding the system and D:\ also listed, D:\
                            // is chosen; with C:\ alone, C:\ is used.
                            if ((exDirectoryList.Count > 1) && (Environment.SystemDirectory.StartsWith(exDirectoryList[directoryIndex])))
                            {
                                continue;
                            }
                            else
                            {
                                usedDirectory = exDirectoryList[directoryIndex] + "千江月数据存储";
                                usedBackupDirectory = exDirectoryList[directoryIndex] + "千江月数据备份";

                                try
                                {
                                    // If creating the storage folder throws, neither folder is
                                    // set. If only the backup folder fails, the work folder stays
                                    // set and the backup keeps any folder found earlier.
                                    Directory.CreateDirectory(usedDirectory);

                                    workDirectoryAutoBackupOption.WorkDirectory = usedDirectory;
                                    
                                    Directory.CreateDirectory(usedBackupDirectory);
                                    // A backup folder found by the earlier search is replaced here
                                    // by the one on the new work folder's drive.
                                    workDirectoryAutoBackupOption.BackupDirectory = usedBackupDirectory;
                                }
                                catch (Exception)
                                {
                                }
                                // Only the first eligible drive is tried; a failed creation leaves
                                // WorkDirectory empty rather than moving to the next drive.
                                break;
                            }
                        }
                    }

                    // A new configuration always starts with both automatic backups off, whatever
                    // folders were found.
                    workDirectoryAutoBackupOption.BackupAtEnd = false;
                    workDirectoryAutoBackupOption.BackupAtStart = false;

                    XmlSerializer serializer = new XmlSerializer(workDirectoryAutoBackupOption.GetType());

                    FileStream AppConfigFile = new FileStream(strConfigFileName, FileMode.Create);

                    // To write to the file, call the Serialize method.
                    serializer.Serialize(AppConfigFile, workDirectoryAutoBackupOption);

                    // Close the file.
                    AppConfigFile.Flush();
                    AppConfigFile.Close();

                    // The users group gets full control, so other local accounts can rewrite the
                    // file.
                    FileSecurity fileSecrity = File.GetAccessControl(strConfigFileName);
                    fileSecrity.AddAccessRule(new FileSystemAccessRule("users", FileSystemRights.FullControl, AccessControlType.Allow));

                    File.SetAccessControl(strConfigFileName, fileSecrity);
                }
            }
            return strConfigFileName;
        }

        /// <summary>
        /// 获取工作目录配置
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WorkDirectoryOption GetConfiguration()
        {
            // Returned when reading fails, so callers then get empty folders and both backups off.
            WorkDirectoryOption option = new WorkDirectoryOption();

            try
            {
                XmlSerializer serializer = new XmlSerializer(option.GetType());

                using (FileStream AppConfigFile = new FileStream(GetFullFileName(), FileMode.Open))
                {
                
                    // Call the Deserialize method and cast to the object type.
                    option = (WorkDirectoryOption)serializer.Deserialize(AppConfigFile);

                    AppConfigFile.Flush();
                    AppConfigFile.Close();
                }
            }
            catch (Exception)
            {
            }

            return option;
        }

        /// <summary>
        /// 更新工作目录配置
        /// </summary>
        /// <param name="newOption"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateConfigurationDS(WorkDirectoryOption newOption)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(newOption.GetType());

                // FileMode.Create replaces any existing content, and unlike GetConfiguration,
                // failures reach the caller.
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
