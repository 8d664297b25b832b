/*
 * Checks whether a USB hardware key matching this computer is present, in a single-PC and a server
 * variant. Each method creates a SoftKey and calls FindPort with a count of 0 and a path filled by
 * reference. Only when that call returns 0 does it run the matching check. Convert.ToBoolean maps
 * every nonzero value to true, so the negated result counts as a match only when the check returns
 * 0. If no key is found, or the check returns any nonzero value, the method returns false.
 */
using System;
using System.Security.AccessControl;
using System.Xml.Serialization;

namespace BravaTec.EasyMoneyBasic.USBKey
{
    /// <summary>
    /// Easymoney应用程序基本信息
    /// </summary>
    public static class ApplicationInfor
    {
        /// <summary>
        /// 应用程序的硬件锁唯一ID
        /// </summary>
        private static string usbKeyAppId = "EContaxKey";

        /// <summary>
        /// 开发者编码
        /// </summary>
        private static string usbKeyDeveloperId = "2D4A555D";

        /// <summary>
        /// sn1码
        /// </summary>
        private static string usbKeySN1 = "7F80D03A";

        /// <summary>
        /// sn2码
        /// </summary>
        private static string usbKeySN2 = "3132";

        /// <summary>
        /// 服务器端进行USB硬件锁验证的SinglePCEncString信息
        /// </summary>
        private static string usbSinglePCEncString = "0D543911AB8E94C54417DF16BD25BFC2";

        /// <summary>
        /// 服务端USB锁验证共享码，默认为0
        /// </summary>
        private static string usbSharecode = "0x78B39F9A";

		/// <summary>
		/// 服务端USB锁验证共享密码，默认为“0000000000000000”
		/// </summary>
		private static string usbSharepwd = "8B1A94BE0D3B8C45";



        /// <summary>
        /// 验证单机服务器情况下当前计算机与USB硬件锁是否匹配
        /// </summary>
        /// <returns>是否匹配</returns>
        public static bool SinglePCCheckUSBKeyInformation()
        {
            bool matching = false;

            SoftKey sk = new SoftKey();
            string keypath = string.Empty;
            int keycount = 0;
            // keypath is filled by reference but not read afterwards; a nonzero return skips the
            // check and leaves matching false.
            if (sk.FindPort(keycount, ref keypath) == 0)
            {
                // e.g. a check result of 0 gives ToBoolean false, so matching is true; a result of
                // 1 gives false.
                matching = !System.Convert.ToBoolean(sk.SinglePCCheckKeyByEncstring());
            }

            return matching;
        }

        /// <summary>
        /// 验证服务器情况下当前计算机与USB硬件锁是否匹配
        /// </summary>
        /// <returns>是否匹配</returns>
        public static bool ServerCheckUSBKeyInformation()
        {
            bool matching = false;

            SoftKey sk = new SoftKey();
            string keypath = string.Empty;
            int keycount = 0;
            // Same lookup as the single-PC variant; only the check called after it differs.
            if (sk.FindPort(keycount, ref keypath) == 0)
            {
                // As above, only a check result of 0 counts as a match.
                matching = !System.Convert.ToBoolean(sk.ServerCheckKeyByEncstring());
            }

            return matching;
        }
    }
}
