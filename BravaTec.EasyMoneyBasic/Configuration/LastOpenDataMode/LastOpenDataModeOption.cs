/*
 * A serializable record of how data was last opened, held as one OpenDataMode value that separates
 * single-computer use from networked work.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace BravaTec.EasyMoneyBasic.Configuration.LastOpenDataMode
{
    /// <summary>
    /// 最近一次打开数据的方式选项
    /// </summary>
    [Serializable]
    public class LastOpenDataModeOption
    {
        OpenDataMode _lastOpenDataMode;
        /// <summary>
        /// 独立电脑操作还是网络协作操作
        /// </summary>
        public OpenDataMode LastOpenDataMode
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _lastOpenDataMode; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _lastOpenDataMode = value; }
        }

        #region 构造函数
        /// <summary>
        /// 初始化
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LastOpenDataModeOption()
            : base()
        {
            // Until another value is assigned, an instance reports SinglePC.
            _lastOpenDataMode = OpenDataMode.SinglePC;
        }
        #endregion 构造函数
    }
}
