/*
 * Lists, adds, edits, deletes and saves employee rows through EmployeesTableAdapter over the
 * connection held in ApplicationCommonData.DBConnection. GetEmployees reads the full table and
 * does not open a transaction. Each write method opens the connection if needed, begins one
 * transaction and hands it to the adapter. It commits on success, or rolls back and rethrows on
 * any exception. In finally it closes the connection and disposes the adapter, so the connection
 * is closed once any write call returns or throws.
 */
using System;
using System.Runtime.CompilerServices;
using System.Data.OleDb;
using System.Data;
using BravaTec.EasyMoneyData;
using BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters;
using BravaTec.EasyMoneyBasic;

//******************
//员工类操作规则
//

namespace BravaTec.EasyMoneyRule.RuleModule
{
    public partial class EasyMoneyRule
    {
        /// <summary>
        /// 取得员工数据
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EasyMoneyDatabaseDataSet.EmployeesDataTable GetEmployees()
        {
            EasyMoneyDatabaseDataSet.EmployeesDataTable taResult = new EasyMoneyDatabaseDataSet.EmployeesDataTable();

            EmployeesTableAdapter taData = new EmployeesTableAdapter();

            taData.Connection = ApplicationCommonData.DBConnection;

            try
            {
                // Reads with no transaction and no Open call; the adapter's GetData works on the
                // shared connection in its current state.
                taResult = taData.GetData();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Always disposes the adapter; an exception from GetData still reaches the caller.
                taData.Dispose();
            }

            return taResult;
        }

        /// <summary>
        /// 新增员工数据
        /// </summary>
        /// <param name="EmployeeName"></param>
        /// <param name="Remarks"></param>
        /// <param name="Closed"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddEmployees(string EmployeeName, string Remarks, Boolean Closed)
        {
            EmployeesTableAdapter taData = new EmployeesTableAdapter();

            taData.Connection = ApplicationCommonData.DBConnection;

            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                // Opens only when not already open, since BeginTransaction needs an open
                // connection; the finally block closes it regardless.
                ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction conTra = ApplicationCommonData.DBConnection.BeginTransaction();
            // The adapter's commands must be given the pending transaction, or OLE DB will not run
            // them on this connection.
            taData.OleDbTransaction = conTra;

            try
            {
                // EmployeeName, Remarks and Closed go to the insert in that order; the row is in
                // the database only once Commit below succeeds.
                taData.Insert(EmployeeName, Remarks, Closed);
                conTra.Commit();
            }
            catch (Exception e)
            {
                // Rolls back the insert and rethrows, so a failed add leaves no row behind.
                conTra.Rollback();
                throw e;
            }
            finally
            {
                ApplicationCommonData.DBConnection.Close();

                taData.Dispose();
            }
        }

        //Edit Employees Data
        /// <summary>
        /// 更新员工数据
        /// </summary>
        /// <param name="EmployeeName"></param>
        /// <param name="Remarks"></param>
        /// <param name="Closed"></param>
        /// <param name="Original_EmployeeName"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateEmployees(string EmployeeName, string Remarks, Boolean Closed, string Original_EmployeeName)
        {
            EmployeesTableAdapter taData = new EmployeesTableAdapter();

            taData.Connection = ApplicationCommonData.DBConnection;

            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction conTra = ApplicationCommonData.DBConnection.BeginTransaction();
            taData.OleDbTransaction = conTra;

            try
            {
                // Original_EmployeeName comes after the three new values; all four are passed
                // positionally, and the change stands only if Commit succeeds.
                taData.Update(EmployeeName, Remarks, Closed, Original_EmployeeName);
                conTra.Commit();
            }
            catch (Exception e)
            {
                // On any failure the update is rolled back before the exception is thrown on to
                // the caller.
                conTra.Rollback();
                throw e;
            }
            finally
            {
                ApplicationCommonData.DBConnection.Close();

                taData.Dispose();
            }
        }

        //删除员工数据
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteEmployees(string[] Employees)
        {
            // An empty array means nothing to do, so no connection or transaction is touched; a
            // null array throws on Length.
            if (Employees.Length == 0)
            {
                return;
            }

            EmployeesTableAdapter taData = new EmployeesTableAdapter();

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
                // One transaction covers the whole array, so for three names with the third
                // failing, Rollback also restores the first two.
                for (i = 0; i < Employees.Length; i++)
                {
                    taData.Delete(Employees[i]);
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
                // Closes the shared connection after success or failure.
                ApplicationCommonData.DBConnection.Close();

                taData.Dispose();
            }
        }

        /// <summary>
        /// 保存更新员工数据表
        /// </summary>
        /// <param name="targetDataTable"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveEmployees(EasyMoneyDatabaseDataSet.EmployeesDataTable targetDataTable)
        {
            // A table with no added, modified or deleted rows gives null from GetChanges, and the
            // method returns without opening anything.
            if (targetDataTable.GetChanges() == null)
            {
                return;
            }

            EmployeesTableAdapter taData = new EmployeesTableAdapter();

            taData.Connection = ApplicationCommonData.DBConnection;

            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction conTra = ApplicationCommonData.DBConnection.BeginTransaction();
            taData.OleDbTransaction = conTra;

            try
            {
                // Changes are applied row by row from a copy and accepted only after the commit;
                // after a rollback every row is still marked as changed.
                taData.Update((EasyMoneyDatabaseDataSet.EmployeesDataTable)targetDataTable.GetChanges());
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
