/*
 * A serializable record of whether the application has already been started and on what date; it
 * only stores the two values.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace BravaTec.EasyMoneyBasic.Configuration.FirstStartApplication
{
    /// <summary>
    /// 首次启动应用程序选项
    /// </summary>
    [Serializable]
    public class FirstStartApplicationOption
    {
        /// <summary>
        /// The constructor sets this to the default DateTime, DateTime.MinValue, until a real date
        /// is assigned.
        /// </summary>
        DateTime _startApplicationDate;
        /// <summary>
        /// 应用程序激活日期
        /// </summary>
        public DateTime StartApplicationDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _startApplicationDate; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _startApplicationDate = value; }
        }

        /// <summary>
        /// Left at the language default of false, so a new instance reports that the application
        /// has not been started yet.
        /// </summary>
        bool _startApplication;
        /// <summary>
        /// 是否启动过应用程序
        /// true：已启动过；
        /// false：尚未启动过
        /// </summary>
        public bool StartApplication
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _startApplication; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _startApplication = value; }
        }


        #region 构造函数
        /// <summary>
        /// 初始化
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FirstStartApplicationOption()
            : base()
        {
            _startApplicationDate = new DateTime();
        }
        #endregion 构造函数
    }


}
