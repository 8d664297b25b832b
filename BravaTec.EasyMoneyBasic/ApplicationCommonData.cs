/*
 * Holds process-wide settings as static state: the open mode, the data file path, server location
 * and port, work and backup folders, and backup flags. DataBaseFile feeds ConnectionString, and
 * the DBConnection getter rebuilds a single shared OleDbConnection from it on each read. The
 * tables at the end pair public-information names with key and value constants from
 * ApplicationCommonConst.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using BravaTec.EasyMoneyBasic.Configuration;

namespace BravaTec.EasyMoneyBasic
{
    public static class ApplicationCommonData
    {
        /// <summary>
        /// Public field also reachable through OpenDataMode; both read and write the same value,
        /// which starts as SinglePC.
        /// </summary>
        public static Configuration.LastOpenDataMode.OpenDataMode _OpenDataMode = Configuration.LastOpenDataMode.OpenDataMode.SinglePC;
        private static string _DataBaseFile = string.Empty;
        /// <summary>
        /// Static initializers run in text order, so _DataBaseFile is already empty here and the
        /// first connection has an empty Data Source until DataBaseFile is set and DBConnection is
        /// read.
        /// </summary>
        private static OleDbConnection _DBConnection = new OleDbConnection(ApplicationCommonData.ConnectionString);
        private static string _ServerLocation = string.Empty;
        /// <summary>
        /// Stays -1 until OpenNetPort is assigned.
        /// </summary>
        private static int _OpenNetPort = -1;
        public static string WorkDirectory = string.Empty;
        public static string BackupDirectory = string.Empty;
        //备份标志
        public static bool BackupAtStart = false;
        public static bool BackupAtEnd = false;

        public static Configuration.LastOpenDataMode.OpenDataMode OpenDataMode
        {
            get { return ApplicationCommonData._OpenDataMode; }
            set { ApplicationCommonData._OpenDataMode = value; }
        }
        public static string DataBaseFile
        {
            get { return ApplicationCommonData._DataBaseFile; }
            set { ApplicationCommonData._DataBaseFile = value; }
        }

        public static string ConnectionString
        {
            get
            {
                // DataBaseFile is placed between the Jet provider prefix and the password and
                // security settings; an empty path gives "Data Source=;".
                return String.Format("{0}{1}{2}", "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=", DataBaseFile, @";Jet OLEDB:Database Password=YOUR_DB_PASSWORD;Persist Security Info=True");
            }
        }

        public static OleDbConnection DBConnection
        {
            get
            {
                if (ApplicationCommonData._DBConnection == null)
                {
                    ApplicationCommonData._DBConnection = new OleDbConnection(ConnectionString);
                }
                else if (ApplicationCommonData._DBConnection.ConnectionString.Trim().ToLower() != ConnectionString.Trim().ToLower())
                {
                    ApplicationCommonData._DBConnection.ConnectionString = ConnectionString;
                }
                return _DBConnection;
            }
        }
        public static string ServerLocation
        {
            get { return ApplicationCommonData._ServerLocation; }
            set { ApplicationCommonData._ServerLocation = value; }
        }
        public static int OpenNetPort
        {
            get { return ApplicationCommonData._OpenNetPort; }
            set { ApplicationCommonData._OpenNetPort = value; }
        }

        /// <summary>
        /// Remoting address of the server: {0} server, {1} port; the rule type's name follows.
        /// </summary>
        public static string RemotingServerLocationPath = "tcp://{0}:{1}/";
        /// <summary>
        /// Connection string of a data file given by path ({0}).
        /// </summary>
        public static string OpenDataBaseConnetionString = ApplicationCommonConst.ConnectionStringBase;
        public static string PubliDataTableNames = ApplicationCommonConst.PublicInformationTableName;
        /// <summary>
        /// Keys here and in PublicDataPublicInformationValue differ except "DataBaseVersion", so
        /// each table needs its own key.
        /// </summary>
        public static Dictionary<string, string> PubliDataPublicInformationID = new Dictionary<string, string>
        {
            { "SQProductName", ApplicationCommonConst.ProductNameKey },
            { "SystemLanguage", ApplicationCommonConst.SystemLanguageKey },
            { "DataBaseVersion", ApplicationCommonConst.DataBaseVersionKey },
        };
        public static Dictionary<string, string> PublicDataPublicInformationValue = new Dictionary<string, string>
        {
            { "SQEasyMoney", ApplicationCommonConst.ProductNameValue },
            { "SimplifiedChinese", ApplicationCommonConst.SystemLanguageValue },
            { "DataBaseVersion", ApplicationCommonConst.DataBaseVersionValue },
        };
    }
}
