/*
 * Checks whether an Access data file at a given path can be opened, and whether it holds the
 * product, language and version marker rows that identify it as a data file for this application.
 * It can also read a single value from that marker table. Every method builds its own
 * OleDbConnection from ApplicationCommonData.OpenDataBaseConnetionString with the path substituted
 * in, so no connection or state is shared between calls. The three CheckRightSystemDataBaseFie
 * variants run the same ordered chain: an open test, then a marker-table test, then one or more
 * ID/value lookups through the typed PublicInformation table adapter. Each chain stops at the
 * first step that fails.
 */
namespace BravaTec.EasyMoneyRule
{
    using System;
    using System.Data.OleDb;
    using BravaTec.EasyMoneyData;
    using BravaTec.EasyMoneyBasic;
    using EasyMoneyDatabaseDataSetTableAdapters = BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters;

    /// <summary>
    /// 针对Access客户端文件数据数据库进行的文件规则操作服务
    /// 包含：查询文件是否存在，文件是否掉破坏等
    /// </summary>
    public class DataFileService:IDisposable
    {
        #region Dispose the current object

        /// <summary>
        /// The class holds no fields or connections between calls, so disposing only suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion

        #region CheckOpenDataConnection

        /// <summary>
        /// 访问指定的文件目录，检查文件状态是否正常，能否被连接
        /// </summary>
        public bool CheckOpenDataConnection(string targetFile)
        {
            bool ReturnValue = false;
            // A fresh connection is made for each call, with the target file substituted for the
            // first placeholder of the shared connection-string format.
            OleDbConnection ApplicationDataConnection = new OleDbConnection();
            ApplicationDataConnection.ConnectionString =
                String.Format(ApplicationCommonData.OpenDataBaseConnetionString, targetFile);
            try
            {
                // A newly created connection is Closed, so this always opens it. Any open failure,
                // such as a missing, locked or damaged file, is caught below and gives false
                // rather than an exception.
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
                // Closing in finally releases the file whether or not the open succeeded; closing
                // a connection that never opened does nothing.
                ApplicationDataConnection.Close();
            }
            return (ReturnValue);
        }

        #endregion

        #region    Check PublicInformation Table Exists

        /// <summary>
        /// 检测给定文件中的公共信息表是否存在
        /// </summary>
        public bool CheckPublicInformationTableExists(string targetFile)
        {
            bool ReturnValue = false;
            OleDbConnection ApplicationDataConnection = new OleDbConnection();
            ApplicationDataConnection.ConnectionString =
                String.Format(ApplicationCommonData.OpenDataBaseConnetionString, targetFile);
            // An open failure returns false at once, before the try below is entered, so the close
            // in its finally only runs for an opened connection.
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
            // A failure while reading the schema is swallowed and leaves the result false.
            try
            {
                // The restriction array follows the OLE DB Tables schema order (catalog, schema,
                // table name, table type). Only the fourth entry is set, so only rows of type
                // TABLE come back; views and system tables are excluded.
                System.Data.DataTable TablesInfomation =
                    ApplicationDataConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "Table" });
                if (TablesInfomation != null)
                {
                    for (int i = 0; i < TablesInfomation.Rows.Count; i++)
                    {
                        string tableName = TablesInfomation.Rows[i]["TABLE_NAME"].ToString();
                        // Both names are trimmed and lower-cased before comparing, so a table
                        // named 'Abc' matches a configured name 'abc '. The loop stops at the
                        // first match.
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
            finally
            {
                ApplicationDataConnection.Close();
            }
            return (ReturnValue);
        }

        #endregion

        #region check PublicInformationID Exists

        /// <summary>
        /// 检查存入的PublicInformationID字段值是否存在，若存在，返回值为true，否则反之
        /// </summary>
        public bool CheckPublicInformationIDExists(string targetFile, string PublicInformationID)
        {
            bool ReturnValue = false;
            OleDbConnection ApplicationDataConnection = new OleDbConnection();
            ApplicationDataConnection.ConnectionString =
                String.Format(ApplicationCommonData.OpenDataBaseConnetionString, targetFile);
            EasyMoneyDatabaseDataSetTableAdapters.PublicInformationTableAdapter pITA =
                new EasyMoneyDatabaseDataSetTableAdapters.PublicInformationTableAdapter();
            // The adapter is pointed at this file's connection, which is not opened here. The
            // Close below runs only if the query does not throw.
            pITA.Connection = ApplicationDataConnection;
            // Convert.ToBoolean turns the scalar the adapter returns into the answer: null gives
            // false and any nonzero number gives true.
            if (Convert.ToBoolean(pITA.CheckPublicInformationIDExists(PublicInformationID)))
            {
                ReturnValue = true;
            }
            else
            {
                ReturnValue = false;
            }
            ApplicationDataConnection.Close();
            return (ReturnValue);
        }

        #endregion

        #region check  PublicInformation Value Exists

        /// <summary>
        /// 检查存入的PublicInformationID和PublicInformation字段值是否存在，若存在，返回值为true，否则此反之
        /// </summary>
        public bool CheckPublicInformationExists(string targetFile, string PublicInformationID, 
            string PublicInformationValue)
        {
            bool ReturnValue = false;
            OleDbConnection ApplicationDataConnection = new OleDbConnection();
            ApplicationDataConnection.ConnectionString =
                String.Format(ApplicationCommonData.OpenDataBaseConnetionString, targetFile);
            EasyMoneyDatabaseDataSetTableAdapters.PublicInformationTableAdapter pITA =
                new EasyMoneyDatabaseDataSetTableAdapters.PublicInformationTableAdapter();
            // This open is outside any try, so a failure here reaches the caller as an exception
            // instead of false. The CheckRightSystemDataBaseFie chains only reach this point after
            // CheckOpenDataConnection has already opened the same file.
            if (ApplicationDataConnection.State == System.Data.ConnectionState.Closed)
            {
                ApplicationDataConnection.Open();
            }
            pITA.Connection = ApplicationDataConnection;
            try
            {
                // The ID and the value must match in the same lookup; a correct ID with a
                // different value gives false.
                if (Convert.ToBoolean(pITA.CheckPublicInformationExists(PublicInformationID, PublicInformationValue)))
                {
                    ReturnValue = true;
                }
                else
                {
                    ReturnValue = false;
                }
            }
            finally
            {
                ApplicationDataConnection.Close();
            }
            return (ReturnValue);
        }

        #endregion

        #region Check Right system DataBase File

        /// <summary>
        /// 检查给定的DataBase文件是否是正确的系统数据文件
        /// </summary>
        public bool CheckRightSystemDataBaseFie (string targetFile)
        {
            bool ReturnValue = false;
            // Each step opens the file again with its own connection, so a fully successful check
            // opens it five times. The && chain stops at the first pair that does not match; for
            // example, a wrong product name skips the language and version lookups.
            if (CheckOpenDataConnection(targetFile))
            {
                if (CheckPublicInformationTableExists(targetFile))
                {
                    // Both the IDs and the expected values are read by key from
                    // ApplicationCommonData, so the expected values come from configuration rather
                    // than from the caller.
                    if (CheckPublicInformationExists(targetFile,
                        ApplicationCommonData.PubliDataPublicInformationID["SQProductName"],
                        ApplicationCommonData.PublicDataPublicInformationValue["SQEasyMoney"]) &&
                        CheckPublicInformationExists(targetFile,
                        ApplicationCommonData.PubliDataPublicInformationID["SystemLanguage"],
                        ApplicationCommonData.PublicDataPublicInformationValue["SimplifiedChinese"]) &&
                        CheckPublicInformationExists(targetFile,
                        ApplicationCommonData.PubliDataPublicInformationID["DataBaseVersion"],
                        ApplicationCommonData.PublicDataPublicInformationValue["DataBaseVersion"])
                        )
                    {
                        ReturnValue = true;
                    }
                    else return (false);
                }
                else return (false);
            }
            else return (false);

            // This line is only reached with ReturnValue true, because every failing branch has
            // already returned false.
            return (ReturnValue);
        }
        #endregion

        #region CheckRightSystemDataBaseFieWithoutVersionCheck

        /// <summary>
        /// 在不检查数据文件的版本的情况下，检查给定的DataBase文件是否是正确的系统数据文件
        /// </summary>
        public bool CheckRightSystemDataBaseFieWithoutVersionCheck(string targetFile)
        {
            bool ReturnValue = false;
            if (CheckOpenDataConnection(targetFile))
            {
                if (CheckPublicInformationTableExists(targetFile))
                {
                    // This is the same chain as CheckRightSystemDataBaseFie without the
                    // DataBaseVersion pair, so a file whose product and language match passes
                    // whatever its version entry holds.
                    if (CheckPublicInformationExists(targetFile,
                        ApplicationCommonData.PubliDataPublicInformationID["SQProductName"],
                        ApplicationCommonData.PublicDataPublicInformationValue["SQEasyMoney"]) &&
                        CheckPublicInformationExists(targetFile,
                        ApplicationCommonData.PubliDataPublicInformationID["SystemLanguage"],
                        ApplicationCommonData.PublicDataPublicInformationValue["SimplifiedChinese"]) 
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
        /// 检查给定的DataBase文件的版本性
        /// </summary>
        public bool CheckRightSystemDataBaseFieVersion(string targetFile)
        {
            bool ReturnValue = false;
            if (CheckOpenDataConnection(targetFile))
            {
                if (CheckPublicInformationTableExists(targetFile))
                {
                    // Only the DataBaseVersion pair is tested, after the same open and table
                    // checks; product and language are not examined.
                    if (CheckPublicInformationExists(targetFile,
                        ApplicationCommonData.PubliDataPublicInformationID["DataBaseVersion"],
                        ApplicationCommonData.PublicDataPublicInformationValue["DataBaseVersion"])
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
        /// 根据给定的文档中的信息ID得到其信息
        /// </summary>
        public string GetPublicInformationValueByPublicInformationID(string PublicInformationID, string targetFile)
        {
            // The connection is neither opened nor closed here. An ID with no row gives an empty
            // string.
            string ReturnValue = string.Empty;
            OleDbConnection ApplicationDataConnection = new OleDbConnection();
            ApplicationDataConnection.ConnectionString =
                String.Format(ApplicationCommonData.OpenDataBaseConnetionString, targetFile);
            EasyMoneyDatabaseDataSetTableAdapters.PublicInformationTableAdapter pITA =
                new EasyMoneyDatabaseDataSetTableAdapters.PublicInformationTableAdapter();
            pITA.Connection = ApplicationDataConnection;
            // The parameters here are ordered ID then file, the reverse of the other methods in
            // this class. Convert.ToString returns the stored value as text.
            ReturnValue = Convert.ToString(pITA.GetPublicInformationValueByPublicInformationID
                (PublicInformationID));
            return (ReturnValue);
        }

        #endregion
    }
}
