/*
 * Reads and writes account-type rows through AccountTypeTableAdapter on the shared
 * ApplicationCommonData.DBConnection. GetAccountType only reads and leaves the connection as it
 * finds it. The add, update, delete and save methods each open the connection if it is closed and
 * run their statements in one transaction attached to the adapter. They commit, or roll back and
 * rethrow, and close the connection in finally. Because every write method closes the shared
 * connection on exit, a caller cannot keep it open across two of these calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Data.OleDb;
using System.Data;
using BravaTec.EasyMoneyData;
using BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters;
using BravaTec.EasyMoneyBasic;


//******************
//账户类型分类操作规则
//


namespace BravaTec.EasyMoneyRule.RuleModule
{
    public partial class EasyMoneyRule
    {
        /// <summary>
        /// 取得账户类型
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EasyMoneyDatabaseDataSet.AccountTypeDataTable GetAccountType()
        {
            EasyMoneyDatabaseDataSet.AccountTypeDataTable taResult = new EasyMoneyDatabaseDataSet.AccountTypeDataTable();

            AccountTypeTableAdapter taData = new AccountTypeTableAdapter();

            taData.Connection = ApplicationCommonData.DBConnection;

            try
            {
                // No transaction or explicit Open is used; GetData runs on the shared connection
                // in whatever state the last caller left it, which after any write method here is
                // closed.
                taResult = taData.GetData();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // The adapter is disposed on both success and failure; a failure is passed on to
                // the caller after this runs.
                taData.Dispose();
            }

            return taResult;
        }

        /// <summary>
        /// 新增账户类型
        /// </summary>
        /// <param name="AccountType"></param>
        /// <param name="Description"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddAccountType(string AccountType, string Description)
        {
            AccountTypeTableAdapter taData = new AccountTypeTableAdapter();

            taData.Connection = ApplicationCommonData.DBConnection;

            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                // BeginTransaction requires an open connection; an already open one is reused, but
                // the finally block below still closes it.
                ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction conTra = ApplicationCommonData.DBConnection.BeginTransaction();
            // Without this assignment OLE DB rejects the adapter's command, since the connection
            // now has a pending local transaction.
            taData.OleDbTransaction = conTra;

            try
            {
                // One row per call in its own transaction; if Insert throws, Rollback runs and the
                // exception is rethrown to the caller.
                taData.Insert(AccountType, Description);
                conTra.Commit();
            }
            catch (Exception e)
            {
                conTra.Rollback();
                throw e;
            }
            finally
            {
                ApplicationCommonData.DBConnection.Close();

                taData.Dispose();
            }
        }

        //Edit AccountType Data
        //更新账户类型数据

        /// <summary>
        /// 更新账户类型数据
        /// </summary>
        /// <param name="AccountType"></param>
        /// <param name="Description"></param>
        /// <param name="Original_AccountType"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateAccountType(string AccountType, string Description, string Original_AccountType)
        {
            AccountTypeTableAdapter taData = new AccountTypeTableAdapter();

            taData.Connection = ApplicationCommonData.DBConnection;

            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction conTra = ApplicationCommonData.DBConnection.BeginTransaction();
            taData.OleDbTransaction = conTra;

            try
            {
                // Argument order matters: the values are passed positionally to the adapter's
                // Update, with Original_AccountType last.
                taData.Update(AccountType, Description, Original_AccountType);
                conTra.Commit();
            }
            catch (Exception e)
            {
                conTra.Rollback();
                throw e;
            }
            finally
            {
                // Closing here ends the shared connection for every other user of
                // ApplicationCommonData.DBConnection as well.
                ApplicationCommonData.DBConnection.Close();

                taData.Dispose();
            }
        }

        //删除账户类型数据
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteAccountType(string[] AccountType)
        {
            // Nothing to delete, so this returns before a transaction is begun; a null array
            // throws NullReferenceException here instead.
            if (AccountType.Length == 0)
            {
                return;
            }

            AccountTypeTableAdapter taData = new AccountTypeTableAdapter();

            taData.Connection = ApplicationCommonData.DBConnection;

            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction conTra = ApplicationCommonData.DBConnection.BeginTransaction();
            taData.OleDbTransaction = conTra;

            try
            {
                int i;
                // All keys are deleted inside conTra, so the batch is all or nothing: with keys A,
                // B, C and a failure on B, A is rolled back and C is never tried.
                for (i = 0; i < AccountType.Length; i++)
                {
                    taData.Delete(AccountType[i]);
                }

                conTra.Commit();
            }
            catch (Exception e)
            {
                conTra.Rollback();
                throw e;
            }
            finally
            {
                ApplicationCommonData.DBConnection.Close();

                taData.Dispose();
            }
        }

        /// <summary>
        /// 保存更新类型分类数据表
        /// </summary>
        /// <param name="targetDataTable"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveAccountType(EasyMoneyDatabaseDataSet.AccountTypeDataTable targetDataTable)
        {
            // GetChanges copies only rows that are added, modified or deleted and returns null if
            // there are none, so an unchanged table costs no connection or transaction.
            if (targetDataTable.GetChanges() == null)
            {
                return;
            }

            AccountTypeTableAdapter taData = new AccountTypeTableAdapter();

            taData.Connection = ApplicationCommonData.DBConnection;

            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction conTra = ApplicationCommonData.DBConnection.BeginTransaction();
            taData.OleDbTransaction = conTra;

            try
            {
                // Update sends inserts, edits and deletes row by row from a copy of the changes; the
                // table's rows are accepted only after the commit, so after a rollback they all
                // still show as changed.
                taData.Update((EasyMoneyDatabaseDataSet.AccountTypeDataTable)targetDataTable.GetChanges());
                conTra.Commit();
                targetDataTable.AcceptChanges();
            }
            catch (Exception e)
            {
                conTra.Rollback();
                throw e;
            }
            finally
            {
                ApplicationCommonData.DBConnection.Close();

                taData.Dispose();
            }
        }

    }
}
