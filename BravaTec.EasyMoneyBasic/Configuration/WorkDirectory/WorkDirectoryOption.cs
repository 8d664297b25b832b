/*
 * A serializable set of the work folder, the backup folder and two flags for backing up
 * automatically at start and at close. WorkDirectoryManager writes it to XML and reads it back.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace BravaTec.EasyMoneyBasic.Configuration.WorkDirectory
{
    /// <summary>
    /// 工作目录选项
    /// </summary>
    [Serializable]
    public class WorkDirectoryOption
    {
        /// <summary>
        /// An empty string means no work folder has been chosen; WorkDirectoryManager tests for
        /// that with Trim().Length.
        /// </summary>
        String _workDirectory;
        /// <summary>
        /// 工作目录
        /// </summary>
        public String WorkDirectory
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _workDirectory; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _workDirectory = value; }
        }

        String _backupDirectory;
        /// <summary>
        /// 备份目录
        /// </summary>
        public String BackupDirectory
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _backupDirectory; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _backupDirectory = value ; }
        }

        /// <summary>
        /// Both backup flags default to false by the language and are also set to false when
        /// WorkDirectoryManager writes a new file.
        /// </summary>
        bool _backupAtStart;
        /// <summary>
        /// 应用程序启动时备份，
        /// true：自动备份数据；false：不自动备份
        /// </summary>
        public bool BackupAtStart
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _backupAtStart; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _backupAtStart = value; }
        }
        
        bool _backupAtEnd;
        /// <summary>
        /// 应用程序关闭时备份，
        /// true：自动备份数据；false：不自动备份
        /// </summary>
        public bool BackupAtEnd
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _backupAtEnd; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _backupAtEnd = value; }
        }

        #region 构造函数
        /// <summary>
        /// 初始化
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkDirectoryOption()
        {
            // Starting both folders as empty strings rather than null means a new instance, or one
            // read from XML that lacks these elements, still gives non-null strings.
            _workDirectory = String.Empty;
            _backupDirectory = String.Empty;
        }
        #endregion 构造函数
    }
}
