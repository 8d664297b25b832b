/*
 * Runs the same data-file validity checks as DataFileService, but against the shared
 * ApplicationCommonData.DBConnection instead of a file path. The expected product, language and
 * version values are passed in by the caller. RuleService returns this class either as a local
 * instance or as a remoting proxy. The methods change the shared connection's state:
 * CheckOpenDataConnection always leaves it closed, while the table check and the value lookups
 * open it if closed and leave it open. So once a chain has passed the table check, the connection
 * stays open.
 */
namespace BravaTec.EasyMoneyRule.RuleModule
{
    using System;
    using System.Data.OleDb;
    using BravaTec.EasyMoneyData;
    using BravaTec.EasyMoneyBasic;
    using BravaTec.EasyMoneyRule.Base;
    using EasyMoneyDatabaseDataSetTableAdapters = BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters;

    /// <summary>
    /// 针对Access客户端文件数据数据库进行的文件规则操作服务
    /// 包含：查询文件是否存在，文件是否掉破坏等
    /// </summary>
    public class RemotingEnviromentCheck : RuleServiceBase 
    {
        #region CheckOpenDataConnection

        /// <summary>
        /// 检查当前数据连接状态是否正常，能否被连接
        /// </summary>
        public bool CheckOpenDataConnection()
        {
            bool ReturnValue = false;
            // This is the shared connection itself. Closing it in finally leaves it closed
            // afterwards even if it was open on entry, and an open failure gives false.
            OleDbConnection ApplicationDataConnection = ApplicationCommonData.DBConnection;
            try
            {
                if (ApplicationDataConnection.State != System.Data.ConnectionState.Open)
                {
                    ApplicationDataConnection.Open();
                }
                ReturnValue = true;
            }
            catch
            {
                ReturnValue = false;
            }
            finally
            {
                ApplicationDataConnection.Close();
            }
            return (ReturnValue);
        }

        #endregion

        #region    Check PublicInformation Table Exists

        /// <summary>
        /// 检测当前数据库中的公共信息表是否存在
        /// </summary>
        public bool CheckPublicInformationTableExists()
        {
            bool ReturnValue = false;
            OleDbConnection ApplicationDataConnection = ApplicationCommonData.DBConnection;
            // The connection is opened only when Closed; one in any other state is used as it is.
            // An open failure returns false.
            if (ApplicationDataConnection.State == System.Data.ConnectionState.Closed)
            {
                try
                {
                    ApplicationDataConnection.Open();
                }
                catch (Exception)
                {
                    ReturnValue = false;
                    return (ReturnValue);
                }
            }
            try
            {
                // This uses the same TABLE_TYPE restriction and the same trimmed, case-insensitive
                // name match as the file-based check.
                System.Data.DataTable TablesInfomation =
                    ApplicationDataConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "Table" });
                if (TablesInfomation != null)
                {
                    for (int i = 0; i < TablesInfomation.Rows.Count; i++)
                    {
                        string tableName = TablesInfomation.Rows[i]["TABLE_NAME"].ToString();
                        if (tableName.Trim().ToLower() == ApplicationCommonData.PubliDataTableNames.Trim().ToLower())
                        {
                            ReturnValue = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // No finally closes the connection here, so it stays open for the value lookups that
            // follow in the CheckRightSystemDataBaseFie chains. A schema read failure is swallowed
            // and gives false.
            return (ReturnValue);
        }

        #endregion

        #region check PublicInformationID Exists

        /// <summary>
        /// 检查存入的PublicInformationID字段值是否存在，若存在，返回值为true，否则反之
        /// </summary>
        public bool CheckPublicInformationIDExists(string PublicInformationID)
        {
            bool ReturnValue = false;
            OleDbConnection ApplicationDataConnection = ApplicationCommonData.DBConnection;
            EasyMoneyDatabaseDataSetTableAdapters.PublicInformationTableAdapter pITA =
                new EasyMoneyDatabaseDataSetTableAdapters.PublicInformationTableAdapter();
            // The shared connection is passed as found, neither opened nor closed here. A null
            // scalar converts to false.
            pITA.Connection = ApplicationDataConnection;
            if (Convert.ToBoolean(pITA.CheckPublicInformationIDExists(PublicInformationID)))
            {
                ReturnValue = true;
            }
            else
            {
                ReturnValue = false;
            }
            return (ReturnValue);
        }

        #endregion

        #region check  PublicInformation Value Exists

        /// <summary>
        /// 检查存入的PublicInformationID和PublicInformation字段值是否存在，若存在，返回值为true，否则此反之
        /// </summary>
        public bool CheckPublicInformationExists( string PublicInformationID,
            string PublicInformationValue)
        {
            bool ReturnValue = false;
            OleDbConnection ApplicationDataConnection = ApplicationCommonData.DBConnection;
            EasyMoneyDatabaseDataSetTableAdapters.PublicInformationTableAdapter pITA =
                new EasyMoneyDatabaseDataSetTableAdapters.PublicInformationTableAdapter();
            // The connection is opened if closed and left open, so a chain of lookups reuses one
            // open connection. Unlike the table check, an open failure here throws.
            if (ApplicationDataConnection.State == System.Data.ConnectionState.Closed)
            {
                ApplicationDataConnection.Open();
            }
            pITA.Connection = ApplicationDataConnection;
            if (Convert.ToBoolean(pITA.CheckPublicInformationExists(PublicInformationID, PublicInformationValue)))
            {
                ReturnValue = true;
            }
            else
            {
                ReturnValue = false;
            }
            return (ReturnValue);
        }

        #endregion

        #region Check Right system DataBase File

        /// <summary>
        /// 检查当前DataBase文件是否是正确的系统数据文件
        /// </summary>
        public bool CheckRightSystemDataBaseFie(string ProductNameValue,string SystemLanguageValue,
            string DataBaseVersionValue)
        {
            bool ReturnValue = false;
            // CheckOpenDataConnection closes the shared connection before returning, so the table
            // check reopens it and the lookups then reuse that open connection. The && chain stops
            // at the first mismatch.
            if (CheckOpenDataConnection())
            {
                if (CheckPublicInformationTableExists())
                {
                    // The IDs come from ApplicationCommonData, but the expected values are the
                    // arguments, so the caller decides which product, language and version count
                    // as correct.
                    if (CheckPublicInformationExists(
                        ApplicationCommonData.PubliDataPublicInformationID["SQProductName"],
                        ProductNameValue) &&
                        CheckPublicInformationExists(
                        ApplicationCommonData.PubliDataPublicInformationID["SystemLanguage"],
                        SystemLanguageValue) &&
                        CheckPublicInformationExists(
                        ApplicationCommonData.PubliDataPublicInformationID["DataBaseVersion"],
                        DataBaseVersionValue)
                        )
                    {
                        ReturnValue = true;
                    }
                    else return (false);
                }
                else return (false);
            }
            else return (false);

            return (ReturnValue);
        }
        #endregion

        #region CheckRightSystemDataBaseFieWithoutVersionCheck

        /// <summary>
        /// 在不检查数据文件的版本的情况下，检查当前DataBase文件是否是正确的系统数据文件
        /// </summary>
        public bool CheckRightSystemDataBaseFieWithoutVersionCheck(string ProductNameValue,string SystemLanguageValue)
        {
            bool ReturnValue = false;
            if (CheckOpenDataConnection())
            {
                if (CheckPublicInformationTableExists())
                {
                    // Only product and language are compared, so a database passes whatever its
                    // version entry holds.
                    if (CheckPublicInformationExists(
                        ApplicationCommonData.PubliDataPublicInformationID["SQProductName"],
                        ProductNameValue) &&
                        CheckPublicInformationExists(
                        ApplicationCommonData.PubliDataPublicInformationID["SystemLanguage"],
                        SystemLanguageValue) 
                        )
                    {
                        ReturnValue = true;
                    }
                    else return (false);
                }
                else return (false);
            }
            else return (false);

            return (ReturnValue);
        }
        #endregion

        #region CheckRightSystemDataBaseFieVersion

        /// <summary>
        /// 检查当前DataBase文件的版本性
        /// </summary>
        public bool CheckRightSystemDataBaseFieVersion(string DataBaseVersionValue)
        {
            bool ReturnValue = false;
            if (CheckOpenDataConnection())
            {
                if (CheckPublicInformationTableExists())
                {
                    // Only the version pair is checked, after the open and table steps.
                    if (CheckPublicInformationExists(
                        ApplicationCommonData.PubliDataPublicInformationID["DataBaseVersion"],
                        DataBaseVersionValue)
                        )
                    {
                        ReturnValue = true;
                    }
                    else return (false);
                }
                else return (false);
            }
            else return (false);

            return (ReturnValue);
        }
        #endregion

        #region Get PublicInformationValue ByPublicInformationID

        /// <summary>
        /// 根据给定的信息ID得到其信息
        /// </summary>
        public string GetPublicInformationValueByPublicInformationID(string PublicInformationID)
        {
            string ReturnValue = string.Empty;
            // Uses the shared connection as found, without opening or closing it. An ID with no
            // row gives an empty string.
            OleDbConnection ApplicationDataConnection = ApplicationCommonData.DBConnection;
            EasyMoneyDatabaseDataSetTableAdapters.PublicInformationTableAdapter pITA =
                new EasyMoneyDatabaseDataSetTableAdapters.PublicInformationTableAdapter();
            pITA.Connection = ApplicationDataConnection;
            ReturnValue = Convert.ToString(pITA.GetPublicInformationValueByPublicInformationID
                (PublicInformationID));
            return (ReturnValue);
        }

        #endregion

    }
}
