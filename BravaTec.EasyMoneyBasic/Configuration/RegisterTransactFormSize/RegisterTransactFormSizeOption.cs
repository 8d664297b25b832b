/*
 * A serializable pair of window sizes for the registration form, one for the normal state and one
 * for the maximized state, which RegisterTransactFormSizeManager reads and writes as XML.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace BravaTec.EasyMoneyBasic.Configuration.RegisterTransactFormSize
{
    /// <summary>
    /// 登记交易窗体尺寸选项
    /// </summary>
    [Serializable]
    public class RegisterTransactFormSizeOption
    {
        /// <summary>
        /// With no constructor, both sizes start as Size.Empty, 0 by 0, which is what the manager
        /// returns when reading fails.
        /// </summary>
        System.Drawing.Size _currentMidSize;
        /// <summary>
        /// 登记交易表单页面非最大化状态时的窗体大小
        /// </summary>
        public System.Drawing.Size CurrentMidSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _currentMidSize; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _currentMidSize = value; }
        }

        System.Drawing.Size _currentMaxSize;
        /// <summary>
        /// 登记交易表单页面最大化状态时的窗体大小
        /// </summary>
        public System.Drawing.Size CurrentMaxSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _currentMaxSize; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _currentMaxSize = value; }
        }
    }
}
