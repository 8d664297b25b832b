/*
 * Reads and writes the ProductClass table through a ProductClassTableAdapter bound to
 * ApplicationCommonData.DBConnection, the connection every EasyMoneyRule partial shares. The read
 * path only borrows that connection. Each write opens it if needed, starts one OleDbTransaction
 * and hands it to the adapter, then runs an insert, an update, a delete loop or a batch save. It
 * commits on success, or rolls back and rethrows on any exception. Every write closes the shared
 * connection in its finally block, and a fresh adapter is created and disposed on each call.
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
        /// 获取所有产品类型数据
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.ProductClassDataTable GetProductClass()
        {
            // The empty table is only a placeholder; the adapter's result replaces it, and if
            // GetData throws, the rethrow skips the return, so the placeholder never reaches a
            // caller.
            BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.ProductClassDataTable returnDataTable = new BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.ProductClassDataTable();
            ProductClassTableAdapter currentTableAdapter = new ProductClassTableAdapter();
            // Unlike the write methods, this read path sets no transaction and neither opens nor
            // closes the shared connection itself.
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
                // Only the adapter is disposed here; the shared connection is left in whatever
                // state the read put it in.
                currentTableAdapter.Dispose();
            }
            return returnDataTable;
        }

        /// <summary>
        /// 给“ProductClass”数据表添加数据
        /// </summary>
        /// <param name="ProductClass">常规列</param>
        /// <param name="Description">常规列</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddProductClass(string ProductClass, string Description)
        {
            ProductClassTableAdapter currentTableAdapter = new ProductClassTableAdapter();
            currentTableAdapter.Connection = ApplicationCommonData.DBConnection;
            // BeginTransaction needs an open connection, so the connection is opened here whenever
            // its state is anything other than Open.
            if (ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }
            OleDbTransaction currentTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            // The transaction has to reach the adapter before Insert, because OleDb commands on a
            // connection with a pending local transaction fail unless they carry it.
            currentTableAdapter.OleDbTransaction = currentTransaction;
            try
            {
                currentTableAdapter.Insert(ProductClass, Description);
                // Commit runs only if Insert returned without throwing; a failure in either step
                // goes to the catch, and the row is not kept.
                currentTransaction.Commit();
            }
            catch (Exception ex)
            {
                currentTransaction.Rollback();
                throw ex;
            }
            finally 
            { 
                // This runs on success and on failure, so a caller that had opened the connection
                // beforehand finds it closed afterwards.
                ApplicationCommonData.DBConnection.Close();
                currentTableAdapter.Dispose();
            }
        }

        /// <summary>
        /// 更新“ProductClass”数据表中的数据
        /// </summary>
        /// <param name="ProductClass">常规列</param>
        /// <param name="Description">常规列</param>
        /// <param name="Original_ProductClass">常规列</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateProductClass(string ProductClass, string Description, string Original_ProductClass)
        {
            ProductClassTableAdapter currentTableAdapter = new ProductClassTableAdapter();
            currentTableAdapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }
            OleDbTransaction currentTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            currentTableAdapter.OleDbTransaction = currentTransaction;
            try
            {
                // The three values are passed in the order new ProductClass, Description,
                // Original_ProductClass; nothing here checks that a matching row exists.
                currentTableAdapter.Update(ProductClass, Description, Original_ProductClass);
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
        /// 删除“ProductClass”数据表中的指定数据
        /// </summary>
        /// <param name="ProductClass">对应“ProductClass”数据表中的‘产品类型’</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteProductClass(String[] ProductClass)
        {
            // An empty array returns before the connection is touched, so no transaction is
            // started; a null array throws NullReferenceException at this check.
            if (ProductClass.Length == 0)
            {
                return;
            }
            ProductClassTableAdapter currentTableAdapter = new ProductClassTableAdapter();
            currentTableAdapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }
            OleDbTransaction currentTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            currentTableAdapter.OleDbTransaction = currentTransaction;
            try
            {
                // All deletes share one transaction. With {"A","B","C"}, if deleting "B" throws,
                // the delete of "A" is rolled back and "C" is never attempted.
                for (int i = 0; i < ProductClass.Length; i++)
                {
                    currentTableAdapter.Delete(ProductClass[i]);

                }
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
        /// 保存“ProductClass”数据表中的数据
        /// </summary>
        /// <param name="targetDataTable">用于保存的源数据集</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveProductClass(BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.ProductClassDataTable targetDataTable)
        {
            // GetChanges returns null when no row is added, modified or deleted, so an unchanged
            // table returns here without opening the connection.
            if (targetDataTable.GetChanges() == null)
            { return; }
            ProductClassTableAdapter currentTableAdapter = new ProductClassTableAdapter();
            currentTableAdapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }
            OleDbTransaction currentTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            currentTableAdapter.OleDbTransaction = currentTransaction;
            try
            {
                // Only a copy holding the changed rows is sent. GetChanges is called a second time
                // here, which builds a fresh copy rather than reusing the one from the check.
                currentTableAdapter.Update((BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSet.ProductClassDataTable)targetDataTable.GetChanges());
                currentTransaction.Commit();
                // AcceptChanges follows Commit, so after any failure the rows keep their Added,
                // Modified or Deleted state and the same table can be saved again.
                targetDataTable.AcceptChanges();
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
    }
}
