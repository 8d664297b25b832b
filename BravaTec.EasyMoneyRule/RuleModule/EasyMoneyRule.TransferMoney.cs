/*
 * Handles transfer records between accounts. Reads use caller-supplied SELECT text and parameters.
 * Writes handle one record at a time, a list of IDs, or a batch of pending DataTable changes. A
 * TransferMoneyTableAdapter is built on the shared ApplicationCommonData.DBConnection for each
 * call and disposed afterwards. Each write runs in its own OleDbTransaction, which is committed
 * only after the adapter call succeeds and rolled back before the exception is rethrown. The
 * shared connection is closed when the write ends either way.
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
        /// 获取所有或筛选后的转账数据
        /// </summary>
        /// <param name="OleDbCommandString">SELECT语句命令</param>
        /// <param name="FilterParameter">过滤的参数</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.TransferMoneyDataTable GetTransferMoney(string OleDbCommandString, OleDbParameter[] FilterParameter)
        {
            // Placeholder only; GetFilterData's result replaces it, and an exception bypasses the
            // return, so this empty table is never handed back.
            BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.TransferMoneyDataTable returnDataTable = new BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.TransferMoneyDataTable();
            TransferMoneyTableAdapter currentTableAdapter = new TransferMoneyTableAdapter();
            currentTableAdapter.Connection = ApplicationCommonData.DBConnection;
            try
            {
                // The command text and the parameter array pass unchanged to GetFilterData, so
                // which transfers are selected, and how the parameters bind, is decided by the
                // caller and the adapter, not here.
                returnDataTable = currentTableAdapter.GetFilterData(OleDbCommandString, FilterParameter);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The adapter is disposed whether or not the query succeeded; the connection is
                // not closed on this path.
                currentTableAdapter.Dispose();
            }
            return returnDataTable;
        }

        /// <summary>
        /// 添加转账记录
        /// </summary>
        /// <param name="TransferID">余额转换编号</param>
        /// <param name="TransferDate">余额转换日期</param>
        /// <param name="FromAccountName">源账户常规</param>
        /// <param name="ToAccountName">目标账户常规</param>
        /// <param name="Amount">转账金额</param>
        /// <param name="EmployeeName">操作人常规</param>
        /// <param name="Remarks">备注</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTransferMoney(string TransferID, DateTime TransferDate, string FromAccountName, string ToAccountName, decimal Amount, string EmployeeName, string Remarks)
        {
            TransferMoneyTableAdapter currentTableAdapter = new TransferMoneyTableAdapter();
            currentTableAdapter.Connection = ApplicationCommonData.DBConnection;
            // A closed connection would make BeginTransaction throw, so it is opened first when
            // its state is not Open.
            if (ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }
            // One transaction per call covers the single insert below.
            OleDbTransaction currentTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            // Commands on a connection with a pending OleDb transaction must carry that
            // transaction, so the adapter receives it before Insert runs.
            currentTableAdapter.OleDbTransaction = currentTransaction;
            try
            {
                // The seven values go to Insert in this order, with Amount as decimal and the date
                // as given; this method does not check that the two account names differ or that
                // Amount is positive.
                currentTableAdapter.Insert(TransferID, TransferDate, FromAccountName, ToAccountName, Amount, EmployeeName, Remarks);
                currentTransaction.Commit();
            }
            catch (Exception ex)
            {
                // Rollback removes the uncommitted insert, then the caught exception is rethrown.
                currentTransaction.Rollback();
                throw ex;
            }
            finally 
            { 
                // The connection is closed on every exit, including after a successful commit.
                ApplicationCommonData.DBConnection.Close();
                currentTableAdapter.Dispose();
            }
        }

        /// <summary>
        /// 更新转账数据
        /// </summary>
        /// <param name="TransferID">余额转换编号</param>
        /// <param name="TransferDate">余额转换日期</param>
        /// <param name="FromAccountName">源账户常规</param>
        /// <param name="ToAccountName">目标账户常规</param>
        /// <param name="Amount">转账金额</param>
        /// <param name="EmployeeName">操作人常规</param>
        /// <param name="Remarks">备注</param>
        /// <param name="Original_TransferID">条件(余额转换编号)</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateTransferMoney(string TransferID, DateTime TransferDate, string FromAccountName, string ToAccountName, decimal Amount, string EmployeeName, string Remarks, string Original_TransferID)
        {
            TransferMoneyTableAdapter currentTableAdapter = new TransferMoneyTableAdapter();
            currentTableAdapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }
            OleDbTransaction currentTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            currentTableAdapter.OleDbTransaction = currentTransaction;
            try
            {
                // The seven new values come first and Original_TransferID comes last; the new
                // TransferID is itself one of those seven values.
                currentTableAdapter.Update(TransferID, TransferDate, FromAccountName, ToAccountName, Amount, EmployeeName, Remarks, Original_TransferID);
                currentTransaction.Commit();
            }
            catch (Exception ex)
            {
                // On failure the update is rolled back as a whole before the exception goes on to
                // the caller.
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
        /// 根据编号删除转账数据
        /// </summary>
        /// <param name="TransferID"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteTransferMoney(String[] TransferID)
        {
            // An empty array returns immediately, so the connection is neither opened nor closed.
            if(TransferID.Length == 0)
            {
                return;
            }
            TransferMoneyTableAdapter currentTableAdapter = new TransferMoneyTableAdapter();
            currentTableAdapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }
            OleDbTransaction currentTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            currentTableAdapter.OleDbTransaction = currentTransaction;
            try
            {
                // A batch such as {"T1","T2"} is all or nothing: if deleting T2 throws, the
                // deletion of T1 is rolled back with it.
                for (int i = 0; i < TransferID.Length; i++ )
                {
                    currentTableAdapter.Delete(TransferID[i]);
                    
                }
                // Commit happens once, after every ID in the array has been deleted.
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
        /// 更新所有转账数据
        /// </summary>
        /// <param name="targetDataTable">用于更新的源数据集</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveTransferMoney(BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.TransferMoneyDataTable targetDataTable)
        {
            // GetChanges yields null for a table with no added, modified or deleted rows, which
            // ends the call before any database work.
            if (targetDataTable.GetChanges() == null)
            { return; }
            TransferMoneyTableAdapter currentTableAdapter = new TransferMoneyTableAdapter();
            currentTableAdapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }
            OleDbTransaction currentTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            currentTableAdapter.OleDbTransaction = currentTransaction;
            try
            {
                // The changed rows are copied out by a fresh GetChanges call, and only that copy
                // goes to the adapter.
                currentTableAdapter.Update((BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.TransferMoneyDataTable)targetDataTable.GetChanges());
                currentTransaction.Commit();
                // Accepting changes after Commit keeps the table's row states intact if anything
                // fails, so the same pending edits can be saved again.
                targetDataTable.AcceptChanges();
            }
            catch (Exception ex)
            {
                currentTransaction.Rollback();
                throw ex;
            }
            finally 
            {
                // The shared connection ends up closed after the save, whatever its state was on
                // entry.
                ApplicationCommonData.DBConnection.Close();
                currentTableAdapter.Dispose();
            }
        }
    }
}
