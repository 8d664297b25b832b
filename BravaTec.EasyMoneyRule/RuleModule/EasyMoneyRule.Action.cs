/*
 * Maintains action detail type rows through ActionDetailTypeTableAdapter, sharing
 * ApplicationCommonData.DBConnection with the rest of EasyMoneyRule. The read method fetches the
 * whole table without a transaction. Each write method checks that the connection is open, begins
 * one OleDbTransaction and hands it to the adapter. It then commits, or rolls back and rethrows,
 * and finally closes the connection and disposes the adapter. Save pushes only a table's pending
 * changes, while Add, Update and Delete act on values passed in directly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Data.OleDb;
using System.Data;
using BravaTec.EasyMoneyData;
using BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters;
using BravaTec.EasyMoneyBasic;

//******************
//货币类操作规则
//

namespace BravaTec.EasyMoneyRule.RuleModule
{
    public partial class EasyMoneyRule : BravaTec.EasyMoneyRule.Base.RuleServiceBase
    {
        //货币分类
        /// <summary>
        /// 取得货币分类数据
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EasyMoneyDatabaseDataSet.ActionDetailTypeDataTable GetActionDetailType()
        {
            EasyMoneyDatabaseDataSet.ActionDetailTypeDataTable taResult = new EasyMoneyDatabaseDataSet.ActionDetailTypeDataTable();

            ActionDetailTypeTableAdapter taData = new ActionDetailTypeTableAdapter();

            taData.Connection = ApplicationCommonData.DBConnection;

            try
            {
                // GetData returns a new table filled from the database; the call opens no
                // transaction and nothing here opens the connection.
                taResult = taData.GetData();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Disposal runs whether GetData succeeds or throws; the exception is passed on
                // after this.
                taData.Dispose();
            }

            return taResult;
        }

        //新增货币分类
        /// <summary>
        /// 新增货币分类
        /// </summary>
        /// <param name="ActionDetailType"></param>
        /// <param name="ActionType"></param>
        /// <param name="Description"></param>
        /// <param name="Closed"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddActionDetailType(string ActionDetailType, string ActionType, string Description, Boolean Closed)
        {
            ActionDetailTypeTableAdapter taData = new ActionDetailTypeTableAdapter();

            taData.Connection = ApplicationCommonData.DBConnection;

            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                // An open connection is needed before BeginTransaction; if it was already open it
                // is still closed in finally.
                ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction conTra = ApplicationCommonData.DBConnection.BeginTransaction();
            // The adapter's commands must carry conTra, since OLE DB will not run a command
            // without it while the connection has a pending transaction.
            taData.OleDbTransaction = conTra;

            try
            {
                // The four values are passed positionally to Insert; this method does no checking
                // of them first.
                taData.Insert(ActionDetailType, ActionType, Description, Closed);
                conTra.Commit();
            }
            catch (Exception e)
            {
                // Undoes the insert before the exception is rethrown, so the table is left as it
                // was before the call.
                conTra.Rollback();
                throw e;
            }
            finally
            {
                // Closing the shared connection here means the next caller that needs it open must
                // open it again.
                ApplicationCommonData.DBConnection.Close();

                taData.Dispose();
            }
        }

        //更新货币分类数据
        /// <summary>
        /// 更新货币分类数据
        /// </summary>
        /// <param name="ActionDetailType"></param>
        /// <param name="ActionType"></param>
        /// <param name="Description"></param>
        /// <param name="Closed"></param>
        /// <param name="Original_ActionDetailType"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateActionDetailType(string ActionDetailType, string ActionType, string Description, Boolean Closed, string Original_ActionDetailType)
        {
            ActionDetailTypeTableAdapter taData = new ActionDetailTypeTableAdapter();

            taData.Connection = ApplicationCommonData.DBConnection;

            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction conTra = ApplicationCommonData.DBConnection.BeginTransaction();
            taData.OleDbTransaction = conTra;

            try
            {
                // Five positional values: the four new column values and then
                // Original_ActionDetailType; the whole change commits or rolls back as one unit.
                taData.Update(ActionDetailType, ActionType, Description, Closed, Original_ActionDetailType);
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
        /// 删除货币分类数据
        /// </summary>
        /// <param name="ActionDetailType"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteActionDetailType(string[] ActionDetailType)
        {
            // Empty input returns before any connection work; a null array throws here.
            if (ActionDetailType.Length == 0)
            {
                return;
            }

            ActionDetailTypeTableAdapter taData = new ActionDetailTypeTableAdapter();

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
                // Every Delete runs in conTra, so one failing key undoes the rest: deleting X, Y,
                // Z with a failure on Z leaves X and Y in place after Rollback.
                for (i = 0; i < ActionDetailType.Length; i++)
                {
                    taData.Delete(ActionDetailType[i]);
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
                // Runs after Commit, or after Rollback and rethrow, alike.
                ApplicationCommonData.DBConnection.Close();

                taData.Dispose();
            }
        }

        /// <summary>
        /// 保存更新货币分类数据表
        /// </summary>
        /// <param name="targetDataTable"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveActionDetailType(EasyMoneyDatabaseDataSet.ActionDetailTypeDataTable targetDataTable)
        {
            // Returns early when GetChanges finds no added, modified or deleted rows and so
            // returns null.
            if (targetDataTable.GetChanges() == null)
            {
                return;
            }

            ActionDetailTypeTableAdapter taData = new ActionDetailTypeTableAdapter();

            taData.Connection = ApplicationCommonData.DBConnection;

            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction conTra = ApplicationCommonData.DBConnection.BeginTransaction();
            taData.OleDbTransaction = conTra;

            try
            {
                // Rows are written from a copy of the changes and accepted in the table only after
                // the commit, so a later failure leaves them all pending.
                taData.Update((EasyMoneyDatabaseDataSet.ActionDetailTypeDataTable)targetDataTable.GetChanges());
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
