/*
 * Holds the constants the application shares. They are a fixed Guid in object and string form, and
 * a Jet OLE DB connection-string template whose {0} slot takes the database file path. They also
 * include the name of the PublicInformation table with the key and value pairs kept in it, a
 * message text for a transaction whose account has a problem, and the resource names of the clean
 * and sample database files.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace BravaTec.EasyMoneyBasic
{
    /// <summary>
    /// 易流量水账应用程序常量类
    /// </summary>
    public static class ApplicationCommonConst
    {
        /// <summary>
        /// Builds a new Guid from the same text as ConstGuidString on every get, so the two always
        /// agree.
        /// </summary>
        public static Guid ConstGuid
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return new Guid("00000000-0000-0000-0000-000000000000"); }
        }
        public const String ConstGuidString = "00000000-0000-0000-0000-000000000000";

        public const String ConnectionStringBase = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};" 
                                        + "Persist Security Info=True;Jet OLEDB:Database Password=<database-password>";

        public const String PublicInformationTableName = "PublicInformation";

        #region 公共信息相关

        public const String CompanyKey = "Company";
        public const String CompanyValue = "德盛科技";

        public const String ProductNameKey = "ProductName";
        public const String ProductNameValue = "易用流水账";

        public const String DataBaseVersionKey = "DataBaseVersion";
        public const String DataBaseVersionValue = "3.29";

        public const String SystemLanguageKey = "SystemLanguage";
        public const String SystemLanguageValue = "简体中文";

        #endregion 公共信息相关

        public const String MissingAccountName = "流水账发生的账户存在问题，请检查数据。";

        // 数据库的资源名称
        public const String CleanDatabaseResourceLocation = "BravaTec.EasyMoneyData.EasyMoneyDatabase.mdb"; 
        public const String SampleDatabaseResourceLocation = "BravaTec.EasyMoneyData.EasyMoneyDatabaseSample.mdb";       
    }

}
