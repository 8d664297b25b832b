/*
 * Manages user records. Reads return every user, only active users, one user selected by ID, or
 * just the active user IDs; writes insert, update, delete or batch-save rows. Reads borrow the
 * shared ApplicationCommonData.DBConnection through a UsersTableAdapter, or an
 * ActiveUsersIDTableAdapter for the ID list, and attach no transaction. Each write opens that
 * connection if needed and runs inside one OleDbTransaction handed to the adapter. It then
 * commits, or rolls back and rethrows, and closes the connection in finally. GetActiveUsersID
 * turns the adapter table into a plain string array, so its callers need no DataTable.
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
        /// 获取在“Users”数据表中的所有数据
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.UsersDataTable GetUsers()
        {
            // The empty table is replaced by GetData's result; if GetData throws, the rethrow
            // means this placeholder is never returned.
            BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.UsersDataTable returnDataTable = new BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.UsersDataTable();
            UsersTableAdapter currentTableAdapter = new UsersTableAdapter();
            // Read paths set no transaction and do not open or close the connection themselves.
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
                // Only the adapter is disposed; the shared connection is left as the query left
                // it.
                currentTableAdapter.Dispose();
            }
            return returnDataTable;
        }

        /// <summary>
        /// 获取在“Users”数据表中的活动账户的所有数据
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.UsersDataTable GetActiveUsers()
        {
            BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.UsersDataTable returnDataTable = new BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.UsersDataTable();
            UsersTableAdapter currentTableAdapter = new UsersTableAdapter();
            currentTableAdapter.Connection = ApplicationCommonData.DBConnection;
            try
            {
                // Which users count as active is decided by the adapter's GetActiveUserData query;
                // this method applies no filter of its own.
                returnDataTable = currentTableAdapter.GetActiveUserData();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally 
            {
                currentTableAdapter.Dispose();
            }
            return returnDataTable;
        }

        /// <summary>
        /// 获取在指定账户编号的账户数据
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.UsersDataTable GetTargetUser(String UserID)
        {
            BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.UsersDataTable returnDataTable = new BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.UsersDataTable();
            UsersTableAdapter currentTableAdapter = new UsersTableAdapter();
            currentTableAdapter.Connection = ApplicationCommonData.DBConnection;
            try
            {
                // UserID goes straight to GetDataByUserID, and the result is a table, so callers
                // read its rows rather than receiving a single user object.
                returnDataTable = currentTableAdapter.GetDataByUserID(UserID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally 
            {
                currentTableAdapter.Dispose();
            }
            // If no exception occurred, this returns the adapter's table, which replaced the empty
            // placeholder.
            return returnDataTable;
        }

        /// <summary>
        /// 添加内容到“Users”数据表中的数据
        /// </summary>
        /// <param name="UserID">常规列</param>
        /// <param name="UserName">常规列</param>
        /// <param name="UserPassword">常规列</param>
        /// <param name="UserGroup">常规列</param>
        /// <param name="Remarks">常规列</param>
        /// <param name="Closed">常规列</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddUsers(string UserID, string UserName, string UserPassword, string UserGroup, string Remarks, bool Closed)
        {
            UsersTableAdapter currentTableAdapter = new UsersTableAdapter();
            currentTableAdapter.Connection = ApplicationCommonData.DBConnection;
            // Any connection state other than Open leads to Open() here, since the transaction
            // below requires an open connection.
            if (ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }
            // A new transaction on each call makes this insert independent of any other write.
            OleDbTransaction currentTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            // The adapter needs the transaction before Insert, because OleDb commands on a
            // connection with a pending local transaction must carry it.
            currentTableAdapter.OleDbTransaction = currentTransaction;
            try
            {
                // The five strings and the Closed flag are passed in this order as supplied;
                // nothing here checks for a duplicate UserID.
                currentTableAdapter.Insert(UserID, UserName, UserPassword, UserGroup, Remarks, Closed);
                currentTransaction.Commit();
            }
            catch (Exception ex)
            {
                // Rollback discards the uncommitted row, and the exception then goes on to the
                // caller.
                currentTransaction.Rollback();
                throw ex;
            }
            finally 
            { 
                // Runs on both success and failure, so the shared connection is closed when this
                // method exits.
                ApplicationCommonData.DBConnection.Close();
                currentTableAdapter.Dispose();
            }
        }

        /// <summary>
        /// 更新“Users”数据表中的数据
        /// </summary>
        /// <param name="UserID">常规列</param>
        /// <param name="UserName">常规列</param>
        /// <param name="UserPassword">常规列</param>
        /// <param name="UserGroup">常规列</param>
        /// <param name="Remarks">常规列</param>
        /// <param name="Closed">常规列</param>
        /// <param name="Original_UserID">常规列</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateUsers(string UserID, string UserName, string UserPassword, string UserGroup, string Remarks, bool Closed, string Original_UserID)
        {
            UsersTableAdapter currentTableAdapter = new UsersTableAdapter();
            currentTableAdapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }
            OleDbTransaction currentTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            currentTableAdapter.OleDbTransaction = currentTransaction;
            try
            {
                // The new values, including the new UserID and the Closed flag, come first, and
                // Original_UserID comes last as a separate argument.
                currentTableAdapter.Update(UserID, UserName, UserPassword, UserGroup, Remarks, Closed, Original_UserID);
                currentTransaction.Commit();
            }
            catch (Exception ex)
            {
                // A failed update is rolled back before the exception is thrown on.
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
        /// 删除“Users”数据表中的指定数据
        /// </summary>
        /// <param name="Users">对应“Users”数据表中的‘账户常规’</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteUsers(String[] Users)
        {
            // An empty list returns before the connection is opened; a null array throws
            // NullReferenceException at this check.
            if (Users.Length == 0)
            {
                return;
            }
            UsersTableAdapter currentTableAdapter = new UsersTableAdapter();
            currentTableAdapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }
            OleDbTransaction currentTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            currentTableAdapter.OleDbTransaction = currentTransaction;
            try
            {
                // Each entry is deleted in array order inside one transaction, so a failure
                // part-way through, for example on the second of three IDs, also undoes the first
                // delete.
                for (int i = 0; i < Users.Length; i++)
                {
                    currentTableAdapter.Delete(Users[i]);

                }
                // Commit runs only after the whole loop has finished without an exception.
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
        /// 保存“Users”数据表中的数据
        /// </summary>
        /// <param name="targetDataTable">用于更新的源数据集</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveUsers(BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.UsersDataTable targetDataTable)
        {
            // GetChanges is null when nothing was added, modified or deleted, so an unedited table
            // returns here without any database work.
            if (targetDataTable.GetChanges() == null)
            { return; }            
            UsersTableAdapter currentTableAdapter = new UsersTableAdapter();
            currentTableAdapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }
            OleDbTransaction currentTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            currentTableAdapter.OleDbTransaction = currentTransaction;
            try
            {
                // A fresh copy holding only the changed rows is built by this second GetChanges
                // call and sent to the adapter.
                currentTableAdapter.Update((BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.UsersDataTable)targetDataTable.GetChanges());
                currentTransaction.Commit();
                // Marking the table clean only after Commit means a failed save leaves every
                // pending row state in place for another attempt.
                targetDataTable.AcceptChanges();
            }
            catch (Exception ex)
            {
                currentTransaction.Rollback();
                throw ex;
            }
            finally
            {
                // The connection is closed after every save attempt, so callers should not expect
                // it to stay open.
                ApplicationCommonData.DBConnection.Close();
                currentTableAdapter.Dispose();
            }
        }

        /// <summary>
        /// 获取“Users”数据表中的活动账户编号
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public String[] GetActiveUsersID()
        {
            // Starting with an empty array means the method returns a zero-length array, not null,
            // when no rows are read.
            String[] retureArray = new String[0];
            BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.ActiveUsersIDDataTable returnDataTable = new BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.ActiveUsersIDDataTable();
            ActiveUsersIDTableAdapter currentTableAdapter = new ActiveUsersIDTableAdapter();
            currentTableAdapter.Connection = ApplicationCommonData.DBConnection;
            try
            {
                returnDataTable = currentTableAdapter.GetData();
                // Both branches leave retureArray non-null, so callers can read its Length without
                // a null check.
                if (returnDataTable != null)
                {
                    // The array is sized to the row count up front: three active rows give a
                    // length-3 array filled at indexes 0, 1 and 2, in the table's row order.
                    retureArray = new String[returnDataTable.Rows.Count];
                    for (int i = 0; i < returnDataTable.Rows.Count; i++)
                    {
                        // The typed row indexer supplies UserID; only this column is copied, and
                        // the other columns are dropped.
                        retureArray[i] = returnDataTable[i].UserID;
                    }
                }
                else
                {
                    retureArray = new String[0];
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The adapter is disposed after the read; the shared connection is not closed
                // here.
                currentTableAdapter.Dispose();
            }
            // On success this holds one ID per row read, in row order, or is empty when there were
            // none.
            return retureArray;
        }
    }
}
