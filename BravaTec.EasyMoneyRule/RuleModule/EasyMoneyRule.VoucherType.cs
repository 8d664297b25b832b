/*
 * Handles voucher rows through VoucherTableAdapter on the shared
 * ApplicationCommonData.DBConnection: one read of the whole table plus add, update, delete and
 * save. The read runs without a transaction. Every write method opens the connection if it is
 * closed and wraps its work in a single OleDbTransaction given to the adapter. It commits, or
 * rolls back and rethrows, and always closes the connection and disposes the adapter in finally.
 * Callers therefore find the connection closed after any write call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Data.OleDb;
using System.Data;
using BravaTec.EasyMoneyData;
using BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters;
using BravaTec.EasyMoneyBasic;


//******************
//币种类型操作规则
//


namespace BravaTec.EasyMoneyRule.RuleModule
{
    public partial class EasyMoneyRule
    {
        /// <summary>
        /// 取得币种类型
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EasyMoneyDatabaseDataSet.VoucherDataTable GetVoucher()
        {
            EasyMoneyDatabaseDataSet.VoucherDataTable taResult = new EasyMoneyDatabaseDataSet.VoucherDataTable();

            VoucherTableAdapter taData = new VoucherTableAdapter();

            taData.Connection = ApplicationCommonData.DBConnection;

            try
            {
                // No Open or transaction here: GetData uses the shared connection as it stands,
                // which any write method in this class leaves closed.
                taResult = taData.GetData();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // The adapter is disposed on both paths; a thrown exception propagates after this
                // block runs.
                taData.Dispose();
            }

            return taResult;
        }

        /// <summary>
        /// 新增币种类型
        /// </summary>
        /// <param name="Voucher"></param>
        /// <param name="Description"></param>
        /// <param name="Closed"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddVoucher(string Voucher, string Description, bool Closed)
        {
            VoucherTableAdapter taData = new VoucherTableAdapter();

            taData.Connection = ApplicationCommonData.DBConnection;

            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                // BeginTransaction fails on a closed connection, so it is opened here when needed;
                // it is closed again in finally even if it arrived open.
                ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction conTra = ApplicationCommonData.DBConnection.BeginTransaction();
            // Assigning conTra to the adapter lets its commands run on a connection with a pending
            // transaction, which OLE DB otherwise rejects.
            taData.OleDbTransaction = conTra;

            try
            {
                // Voucher, Description and Closed are passed positionally to the insert command;
                // the row exists in the database only after Commit.
                taData.Insert(Voucher, Description, Closed);
                conTra.Commit();
            }
            catch (Exception e)
            {
                // On failure the insert is undone and the exception passed on.
                conTra.Rollback();
                throw e;
            }
            finally
            {
                ApplicationCommonData.DBConnection.Close();

                taData.Dispose();
            }
        }

        //Edit Voucher Data


        /// <summary>
        /// 更新币种类型数据
        /// </summary>
        /// <param name="Voucher"></param>
        /// <param name="Description"></param>
        /// <param name="Closed"></param>
        /// <param name="Original_Voucher"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateVoucher(string Voucher, string Description, Boolean Closed, string Original_Voucher)
        {
            VoucherTableAdapter taData = new VoucherTableAdapter();

            taData.Connection = ApplicationCommonData.DBConnection;

            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction conTra = ApplicationCommonData.DBConnection.BeginTransaction();
            taData.OleDbTransaction = conTra;

            try
            {
                // The three new values come first and Original_Voucher last; all go positionally
                // to the adapter's Update inside conTra.
                taData.Update(Voucher, Description, Closed, Original_Voucher);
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

        //删除币种类型数据
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteVoucher(string[] Voucher)
        {
            // An empty array returns at once with no database work; a null array throws here.
            if (Voucher.Length == 0)
            {
                return;
            }

            VoucherTableAdapter taData = new VoucherTableAdapter();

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
                // Each key is deleted inside the same transaction: deleting two vouchers where the
                // second fails rolls back the first as well.
                for (i = 0; i < Voucher.Length; i++)
                {
                    taData.Delete(Voucher[i]);
                }

                conTra.Commit();
            }
            catch (Exception e)
            {
                // Undoes every delete already made in this call before rethrowing.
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
        public void SaveVoucher(EasyMoneyDatabaseDataSet.VoucherDataTable targetDataTable)
        {
            // GetChanges yields null when nothing is added, modified or deleted, so the method
            // returns before any connection work.
            if (targetDataTable.GetChanges() == null)
            {
                return;
            }

            VoucherTableAdapter taData = new VoucherTableAdapter();

            taData.Connection = ApplicationCommonData.DBConnection;

            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction conTra = ApplicationCommonData.DBConnection.BeginTransaction();
            taData.OleDbTransaction = conTra;

            try
            {
                // Update writes a copy of the changes, and the rows are accepted only after the
                // commit, so after a failure and rollback they all still show as changed.
                taData.Update((EasyMoneyDatabaseDataSet.VoucherDataTable)targetDataTable.GetChanges());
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
                // Closes the shared connection whether the save committed or rolled back.
                ApplicationCommonData.DBConnection.Close();

                taData.Dispose();
            }
        }
    }
}
