/*
 * Holds the server backup settings: a target folder, a flag for backing up when the program
 * starts, a flag for backing up on a timer, and the timer interval in minutes. The constructor
 * sets the folder to an empty string and the interval to ServerBackupDataManager.BACKUPTIMERANGE,
 * while both flags start false.
 */
using System;
using System.Configuration;

namespace BravaTec.EasyMoneyBasic.Configuration.ServerBackupData
{
    /// <summary>
    /// 服务器数据备份设置文件的存取
    /// </summary>
    [Serializable]
    public class ServerBackupDataOption
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ServerBackupDataOption()
        {
            // An unset folder is the empty string, not null.
            this.backupDirectory = string.Empty;
            this.backupTimeRange = ServerBackupDataManager.BACKUPTIMERANGE;
        }

        private string backupDirectory;
        /// <summary>
        /// 备份文件夹
        /// </summary>
        public string BackupDirectory
        {
            get { return this.backupDirectory; }
            set { this.backupDirectory = value; }
        }

        private bool backupAtStart;
        /// <summary>
        /// 程序启动时备份数据
        /// </summary>
        public bool BackupAtStart
        {
            get { return this.backupAtStart; }
            set { this.backupAtStart = value; }
        }

        private bool autoBackup;
        /// <summary>
        /// 定时备份数据
        /// </summary>
        public bool AutoBackup
        {
            get { return this.autoBackup; }
            set { this.autoBackup = value; }
        }

        private int backupTimeRange;
        /// <summary>
        /// 备份间隔时间，单位为分钟，默认为60分钟
        /// </summary>
        public int BackupTimeRange
        {
            get { return this.backupTimeRange; }
            // No range check is made, so zero or negative intervals are stored as given.
            set { this.backupTimeRange = value; }
        }
    }
}
