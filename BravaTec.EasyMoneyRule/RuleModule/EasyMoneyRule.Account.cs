/*
 * Removes account rows by key and saves a table's pending account changes over the shared
 * ApplicationCommonData.DBConnection. Each method opens the connection if needed and runs its work
 * in one transaction given to a new AccountsTableAdapter. It then commits, or rolls back and
 * rethrows, and finally closes the connection and disposes the adapter.
 */
using System;
using System.Runtime.CompilerServices;
using System.Data.OleDb;
using System.Data;
using BravaTec.EasyMoneyData;
using BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters;
using BravaTec.EasyMoneyBasic;

//******************
//账户类操作规则
//

namespace BravaTec.EasyMoneyRule.RuleModule
{
    public partial class EasyMoneyRule : BravaTec.EasyMoneyRule.Base.RuleServiceBase
    {
        //删除账户
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteAccounts(string[] Accounts)
        {
            // An empty array returns with no database work; a null one throws here.
            if (Accounts.Length == 0)
            {
                return;
            }

            AccountsTableAdapter taData = new AccountsTableAdapter();

            taData.Connection = ApplicationCommonData.DBConnection;

            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction conTra = ApplicationCommonData.DBConnection.BeginTransaction();
            // OLE DB rejects commands on a connection with a pending transaction unless they carry
            // it, so the adapter gets conTra before any Delete.
            taData.OleDbTransaction = conTra;

            try
            {
                int i;
                // All deletes share conTra: with keys A, B, C and a failure on B, A is rolled back
                // and C is never tried.
                for (i = 0; i < Accounts.Length; i++)
                {
                    taData.Delete(Accounts[i]);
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
                // Closes the shared connection even if it was open before the call.
                ApplicationCommonData.DBConnection.Close();

                taData.Dispose();
            }
        }

        //保存更新账户数据表
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveAccounts(EasyMoneyDatabaseDataSet.AccountsDataTable targetDataTable)
        {
            // GetChanges returns null when no row is added, modified or deleted.
            if (targetDataTable.GetChanges() == null)
            {
                return;
            }

            AccountsTableAdapter taData = new AccountsTableAdapter();

            taData.Connection = ApplicationCommonData.DBConnection;

            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction conTra = ApplicationCommonData.DBConnection.BeginTransaction();
            taData.OleDbTransaction = conTra;

            try
            {
                taData.Update((EasyMoneyDatabaseDataSet.AccountsDataTable)targetDataTable.GetChanges());
                conTra.Commit();
                // Rows are marked unchanged only after the commit, so a failed save leaves every
                // row still pending.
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
