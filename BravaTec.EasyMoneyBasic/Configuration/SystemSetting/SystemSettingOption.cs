/*
 * Holds the row colours that mark transactions by state: finished, wrong, awaiting receipt and
 * awaiting payment. Each colour is kept as a packed ARGB int, and Color.FromArgb turns a stored
 * value back into a Color.
 */
using BravaTec.EasyMoneyBasic.Basic;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Xml.Serialization;
using System.Drawing;

namespace BravaTec.EasyMoneyBasic.Configuration.SystemSetting
{
    public class SystemSettingOption
    {
        #region 属性

        /// <summary>
        /// Opaque colours carry alpha 0xFF in the top byte, so these stored ints are negative.
        /// </summary>
        private int _nFinishTransactColor;
        /// <summary>
        /// 已通过交易颜色
        /// </summary>
        public int FinishTransactColor
        {
            get { return _nFinishTransactColor; }
            set { _nFinishTransactColor = value; }
        }

        private int _nWrongTransactColor;
        /// <summary>
        /// 错误交易颜色
        /// </summary>
        public int WrongTransactColor
        {
            get { return _nWrongTransactColor; }
            set { _nWrongTransactColor = value; }
        }

        private int _nNeedReceiveTransactColor;
        /// <summary>
        /// 待收款交易颜色
        /// </summary>
        public int NeedReceiveTransactColor
        {
            get { return _nNeedReceiveTransactColor; }
            set { _nNeedReceiveTransactColor = value; }
        }

        private int _nNeedPayTransactColor;
        /// <summary>
        /// 待付款交易颜色
        /// </summary>
        public int NeedPayTransactColor
        {
            get { return _nNeedPayTransactColor; }
            set { _nNeedPayTransactColor = value; }
        }
        #endregion

        public SystemSettingOption()
        {
            // LightGreen is R144 G238 B144, so this stores 0xFF90EE90, which is -7278960 as an
            // int.
            this._nFinishTransactColor = Color.LightGreen.ToArgb();
            this._nWrongTransactColor = Color.LightPink.ToArgb();
            this._nNeedReceiveTransactColor = Color.LightYellow.ToArgb();
            this._nNeedPayTransactColor = Color.LightBlue.ToArgb();
        }
    }
}
