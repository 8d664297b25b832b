/*
 * Groups the application's enumerations for income or expense, account kind, maintenance mode,
 * fill mode and payment kind. It also has a helper that turns text into a PayType and does not let
 * an unknown name escape as a parse error.
 */
using System;
using System.Runtime.CompilerServices;

namespace BravaTec.EasyMoneyBasic
{
    /// <summary>
    /// 枚举集合 
    /// </summary>
    public class ApplicationEnum
    {
        /// <summary>
        /// 记录收支状态：收入为0，支出为1
        /// </summary>
        public enum ActionType
        {
            /// <summary>
            /// 收入
            /// </summary>
            收入 = 0,
            /// <summary>
            /// 支出
            /// </summary>
            支出, 
        }
        
        /// <summary>
        /// 记录账户类型：现金账为0，银行账为1
        /// </summary>
        public enum AccountType
        {
            现金账 = 0, 银行账, 
        }
        
        /// <summary>
        /// 账单编辑类型：新建记录，浏览记录，修改记录，删除记录，
        /// </summary>
        public enum MaintenanceOperation
        {
            /// <summary>
            /// Values follow declaration order, so Default is 0, Browse 1, AddNew 2, Delete 3 and
            /// Edit 4.
            /// </summary>
            Default = 0, Browse, AddNew, Delete, Edit, 
        }

        /// <summary>
        /// 填充类型
        /// </summary>
        public enum FillDataMode
        {
            /// <summary>
            /// 全部数据
            /// </summary>
            All = 0,
            /// <summary>
            /// 采用过滤方式
            /// </summary>
            Filter, 
        }

        public enum PayType
        {
            NoPay = 0, 
            /// <summary>
            /// 账款一笔付清
            /// </summary>
            PayInOne,  
            /// <summary>
            /// 账款分期付款
            /// </summary>
            PayInMany, 
        }

        /// <summary>
        /// 通过字符串获取 PayType
        /// </summary>
        /// <param name="strTarget"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ApplicationEnum.PayType GetPayTypeByString(String strTarget)
        {
            // Empty text is rejected here, and null text fails on the Length check itself, so both
            // cases end in NullReferenceException.
            if (strTarget.Length == 0)
            {
                throw new NullReferenceException("执行GetPayTypeByString方法时，传递了一个无效的值：String.Empty");
            }

            Object currentObject = new Object();

            try
            {
                // Matching ignores case, so "payinone" gives PayInOne; a numeric string such as
                // "2" also parses, giving PayInMany.
                currentObject = Enum.Parse(typeof(PayType), strTarget, true);
            }
            catch
            {
                // Any text that names no member, whitespace included, falls back to NoPay instead
                // of throwing.
                currentObject = PayType.NoPay;
            }

            return (PayType)currentObject;
        }
        
    }
}
