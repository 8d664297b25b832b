/*
 * Keeps the PublicInformation table in step with the database. It reads all ID/value pairs,
 * inserts or updates one pair, deletes by a list of IDs, or saves an edited DataTable in one
 * batch. Each call creates a PublicInformationTableAdapter, points it at the shared
 * ApplicationCommonData.DBConnection and disposes it in finally. Writes follow a fixed order: open
 * the connection if it is not open, begin a transaction, attach it to the adapter, run the command
 * and commit. On failure they roll back and rethrow, and afterwards they close the shared
 * connection either way.
 */
using BravaTec.EasyMoneyBasic;
using BravaTec.EasyMoneyRule.Base;
using System;
using System.Data.OleDb;
using BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters;
using System.Runtime.CompilerServices;

namespace BravaTec.EasyMoneyRule.RuleModule
{
    public partial class EasyMoneyRule : RuleServiceBase
    {
        /// <summary>
        /// 获取“PublicInformation”数据表中的数据
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.PublicInformationDataTable GetPublicInformation()
        {
            // If GetData throws, the rethrow skips the return below, so callers receive either the
            // adapter's table or an exception, never this empty table.
            BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.PublicInformationDataTable returnDataTable = new BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.PublicInformationDataTable();
            PublicInformationTableAdapter currentTableAdapter = new PublicInformationTableAdapter();
            // No transaction is attached on this read path, and the connection is not opened
            // explicitly here.
            currentTableAdapter.Connection = ApplicationCommonData.DBConnection;
            try
            {
                returnDataTable = currentTableAdapter.GetData();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Disposing the adapter does not close ApplicationCommonData.DBConnection here;
                // only the write methods close it.
                currentTableAdapter.Dispose();
            }
            return returnDataTable;
        }

        /// <summary>
        /// 添加“PublicInformation”数据表中的数据
        /// </summary>
        /// <param name="PublicInformationID">公共信息编号</param>
        /// <param name="PublicInformationValue">公共信息值</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddPublicInformation(string PublicInformationID, string PublicInformationValue)
        {
            PublicInformationTableAdapter currentTableAdapter = new PublicInformationTableAdapter();
            currentTableAdapter.Connection = ApplicationCommonData.DBConnection;
            // Any state other than Open, not just Closed, leads to Open() here, because the
            // transaction below cannot start otherwise.
            if (ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }
            // A new transaction is created on each call, so this insert commits or rolls back on
            // its own, separate from any other write.
            OleDbTransaction currentTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            currentTableAdapter.OleDbTransaction = currentTransaction;
            try
            {
                // Both strings go to Insert unchecked; a duplicate ID or a null value is left to
                // the adapter and the database, and any error they raise triggers the rollback
                // below.
                currentTableAdapter.Insert(PublicInformationID, PublicInformationValue);
                currentTransaction.Commit();
            }
            catch (Exception ex)
            {
                // Rollback discards the uncommitted insert before the same exception object is
                // thrown on to the caller.
                currentTransaction.Rollback();
                throw ex;
            }
            finally 
            {
                // Runs after both commit and rollback, so the shared connection is closed when
                // this method returns or throws.
                ApplicationCommonData.DBConnection.Close();
                currentTableAdapter.Dispose();
            }
        }

        /// <summary>
        /// 更新“PublicInformation”数据表中的数据
        /// </summary>
        /// <param name="PublicInformationID">公共信息编号</param>
        /// <param name="PublicInformationValue">公共信息值</param>
        /// <param name="Original_PublicInformationID">原公共信息编号</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdatePublicInformation(string PublicInformationID, string PublicInformationValue, string Original_PublicInformationID)
        {
            PublicInformationTableAdapter currentTableAdapter = new PublicInformationTableAdapter();
            currentTableAdapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }
            OleDbTransaction currentTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            currentTableAdapter.OleDbTransaction = currentTransaction;
            try
            {
                // The new ID, the value and Original_PublicInformationID are passed in that order,
                // and the original ID travels as a separate argument from the new one.
                currentTableAdapter.Update(PublicInformationID, PublicInformationValue, Original_PublicInformationID);
                currentTransaction.Commit();
            }
            catch (Exception ex)
            {
                currentTransaction.Rollback();
                throw ex;
            }
            finally 
            {
                ApplicationCommonData.DBConnection.Close();
                currentTableAdapter.Dispose();
            }
        }

        /// <summary>
        /// 删除“PublicInformation”数据表中的数据
        /// </summary>
        /// <param name="PublicInformation">为删除的公共信息编号列表</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeletePublicInformation(String[] PublicInformation)
        {
            // An empty ID list returns before any connection or transaction work takes place.
            if (PublicInformation.Length == 0)
            {
                return;
            }
            PublicInformationTableAdapter currentTableAdapter = new PublicInformationTableAdapter();
            currentTableAdapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }
            OleDbTransaction currentTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            currentTableAdapter.OleDbTransaction = currentTransaction;
            try
            {
                // IDs are deleted in array order within one transaction. A duplicate ID reaches
                // Delete twice, and if any call throws, every delete made so far is rolled back.
                for (int i = 0; i < PublicInformation.Length; i++)
                {
                    currentTableAdapter.Delete(PublicInformation[i]);

                }
                // Commit happens once, after the whole loop has finished.
                currentTransaction.Commit();
            }
            catch (Exception ex)
            {
                currentTransaction.Rollback();
                throw ex;
            }
            finally 
            { 
                ApplicationCommonData.DBConnection.Close();
                currentTableAdapter.Dispose();
            }
        }

        /// <summary>
        /// 保存“PublicInformation”数据表中的数据
        /// </summary>
        /// <param name="targetDataTable">用于保存的源数据集</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SavePublicInformation(BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.PublicInformationDataTable targetDataTable)
        {
            // A table with no pending changes makes GetChanges return null, and the method stops
            // here without opening the connection.
            if (targetDataTable.GetChanges() == null)
            { return; }
            PublicInformationTableAdapter currentTableAdapter = new PublicInformationTableAdapter();
            currentTableAdapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }
            OleDbTransaction currentTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            currentTableAdapter.OleDbTransaction = currentTransaction;
            try
            {
                // Update receives a fresh copy of only the changed rows, produced by this second
                // GetChanges call.
                currentTableAdapter.Update((BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.PublicInformationDataTable)targetDataTable.GetChanges());
                currentTransaction.Commit();
                // The original table is marked clean only after the commit succeeds; if Update or
                // Commit throws, its pending changes stay in place for a retry.
                targetDataTable.AcceptChanges();
            }
            catch (Exception ex)
            {
                currentTransaction.Rollback();
                throw ex;
            }
            finally { 
                // Closing in finally leaves the shared connection closed after every save attempt,
                // successful or not.
                ApplicationCommonData.DBConnection.Close();
                currentTableAdapter.Dispose();
            }
        }
    }
}
