/*
 * Reads and writes the user group, group permission, transaction, transaction item, transaction
 * payment and report tables through typed table adapters, all bound to the shared connection in
 * ApplicationCommonData.DBConnection. Read methods hand the adapter's result straight back and
 * never open, close or enlist the connection themselves. Write methods open the shared connection
 * if needed, begin one OleDb transaction, enlist the adapter in it, and then commit, or roll back
 * and rethrow. Each write then closes the shared connection and disposes its adapter, so no method
 * leaves the connection open for the next call. Save methods send only a table's pending changes
 * and accept them locally only after the commit succeeds.
 */
using System;
using BravaTec.EasyMoneyBasic;
using BravaTec.EasyMoneyRule.Base;
using BravaTec.EasyMoneyData;
using System.Data;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using EasyMoneyDatabaseDataSetTableAdapters = BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters;

namespace BravaTec.EasyMoneyRule.RuleModule
{
	/// <summary>
	/// EasyMoneyRule 的摘要描述。
	/// </summary>
	public partial class EasyMoneyRule:RuleServiceBase
	{

		/// <summary>
		/// Updates one user group permission row in its own transaction. The adapter receives the
		/// new group and permission first and the original pair last; the method returns nothing
		/// and ignores the adapter's result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateUserGroupPermission(string UserGroup,string Permission,string Original_UserGroup,string Original_Permission)
		{

			EasyMoneyDatabaseDataSetTableAdapters.UserGroupPermissionTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.UserGroupPermissionTableAdapter();
			// Every adapter in this class is pointed at the same connection object, so the open,
			// transaction and close steps below affect any other code that uses that connection.
			adapter.Connection = ApplicationCommonData.DBConnection;

			// The connection is shared, so it is opened only when it is not already open.
			// BeginTransaction on the next line needs an open connection and would throw
			// otherwise.
			if(ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
					ApplicationCommonData.DBConnection.Open(); 
			System.Data.OleDb.OleDbTransaction myTransaction = ApplicationCommonData.DBConnection.BeginTransaction();				
			// OleDb requires each command run on a connection with a pending transaction to carry
			// that transaction. Without this assignment, the adapter's update would fail instead
			// of joining it.
			adapter.OleDbTransaction = myTransaction;				

			try 
			{	

				adapter.Update(UserGroup,Permission,Original_UserGroup,Original_Permission);			
				myTransaction.Commit();				
			}
			catch(Exception exc)
			{				
				// Undoes anything the update wrote before the failure, then passes the same
				// exception on to the caller.
				myTransaction.Rollback(); 
				throw exc;
			}
			finally
			{
				// Runs on both success and failure, so the shared connection is always closed when
				// this method returns, even if the caller had it open beforehand.
				ApplicationCommonData.DBConnection.Close();  
				adapter.Dispose(); 
			} 


		}

		/// <summary>
		/// Writes every added, modified and deleted row of a permission table to the database as a
		/// single transaction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveUserGroupPermission(EasyMoneyDatabaseDataSet.UserGroupPermissionDataTable targetDataTable)
		{
			// GetChanges returns null when no row is added, modified or deleted. An untouched
			// table therefore returns here without opening the connection or starting a
			// transaction.
			if(targetDataTable.GetChanges() == null)
				return;

			EasyMoneyDatabaseDataSetTableAdapters.UserGroupPermissionTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.UserGroupPermissionTableAdapter();
			adapter.Connection = ApplicationCommonData.DBConnection;

			if(ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
					ApplicationCommonData.DBConnection.Open(); 
			System.Data.OleDb.OleDbTransaction myTransaction = ApplicationCommonData.DBConnection.BeginTransaction();				
			adapter.OleDbTransaction = myTransaction;				

			try 
			{	

				// Update sends the added, changed and deleted rows in one pass, from a copy of the
				// changes. The rows of this table are marked unchanged only after the commit, so if
				// a later row or the commit fails, saving the same table again resends them all.
				adapter.Update((EasyMoneyDatabaseDataSet.UserGroupPermissionDataTable)targetDataTable.GetChanges());			
				myTransaction.Commit();				
				targetDataTable.AcceptChanges();
			}
			catch(Exception exc)
			{				
				myTransaction.Rollback(); 
				throw exc;
			}
			finally
			{
				ApplicationCommonData.DBConnection.Close();  
				adapter.Dispose(); 
			} 

		}

		/// <summary>
		/// Returns every user group row from the adapter's GetData. The empty table built first is
		/// replaced by the adapter's own table, not filled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EasyMoneyDatabaseDataSet.UserGroupDataTable GetUserGroup()
		{

			EasyMoneyDatabaseDataSet.UserGroupDataTable resultDatatable = new EasyMoneyDatabaseDataSet.UserGroupDataTable();

			EasyMoneyDatabaseDataSetTableAdapters.UserGroupTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.UserGroupTableAdapter();
			adapter.Connection = ApplicationCommonData.DBConnection;

			try 
			{	

				resultDatatable = adapter.GetData();

			}
			catch(Exception exc)
			{				
				// The catch only rethrows, so any read failure reaches the caller; the finally
				// block still disposes the adapter.
				throw exc;			
			}
			finally
			{
				adapter.Dispose(); 
			} 

			return resultDatatable;
		}

		/// <summary>
		/// Inserts one user group in its own transaction, so a failed insert leaves nothing behind.
		/// On success the shared connection is closed afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddUserGroup(string UserGroup,string Description,bool SystemGroup)
		{
			EasyMoneyDatabaseDataSetTableAdapters.UserGroupTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.UserGroupTableAdapter();
			adapter.Connection = ApplicationCommonData.DBConnection;

			if(ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
					ApplicationCommonData.DBConnection.Open(); 
			System.Data.OleDb.OleDbTransaction myTransaction = ApplicationCommonData.DBConnection.BeginTransaction();				
			adapter.OleDbTransaction = myTransaction;				

			try 
			{	

				// The adapter's return value is ignored, so the caller cannot see how many rows
				// were inserted.
				adapter.Insert(UserGroup,Description,SystemGroup);
				myTransaction.Commit();				
			}
			catch(Exception exc)
			{				
				myTransaction.Rollback(); 
				throw exc;
			}
			finally
			{
				ApplicationCommonData.DBConnection.Close();  
				adapter.Dispose(); 
			} 

		}

		/// <summary>
		/// Updates one user group row inside a transaction. The row is identified by
		/// Original_UserGroup, which is passed after the new values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateUserGroup(string UserGroup,string ActionType,string Description,bool SystemGroup,string Original_UserGroup)
		{

			EasyMoneyDatabaseDataSetTableAdapters.UserGroupTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.UserGroupTableAdapter();
			adapter.Connection = ApplicationCommonData.DBConnection;

			if(ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
					ApplicationCommonData.DBConnection.Open(); 
			System.Data.OleDb.OleDbTransaction myTransaction = ApplicationCommonData.DBConnection.BeginTransaction();				
			adapter.OleDbTransaction = myTransaction;				

			try 
			{	

				adapter.Update(UserGroup,Description,SystemGroup,Original_UserGroup);			
				myTransaction.Commit();				
			}
			catch(Exception exc)
			{				
				myTransaction.Rollback(); 
				throw exc;
			}
			finally
			{
				ApplicationCommonData.DBConnection.Close();  
				adapter.Dispose(); 
			} 


		}

		/// <summary>
		/// Deletes every named user group in one transaction, so all the deletions commit together
		/// or none of them do.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DeleteUserGroup(string[] UserGroup)
		{
			// An empty array returns before any connection or transaction work. A null array
			// throws here, because Length is read first.
			if(UserGroup.Length==0)
				return;

			EasyMoneyDatabaseDataSetTableAdapters.UserGroupTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.UserGroupTableAdapter();
			adapter.Connection = ApplicationCommonData.DBConnection;

			if(ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
					ApplicationCommonData.DBConnection.Open(); 
			System.Data.OleDb.OleDbTransaction myTransaction = ApplicationCommonData.DBConnection.BeginTransaction();				
			adapter.OleDbTransaction = myTransaction;				

			try 
			{	
				// Deletes run in array order. If the third of five names throws, the first two are
				// rolled back in the catch. The count each Delete returns is ignored, so a name
				// with no matching row does not stop the loop.
				for(int i=0;i<UserGroup.Length;i++)
					adapter.Delete(UserGroup[i]);
				myTransaction.Commit();				
			}
			catch(Exception exc)
			{				
				myTransaction.Rollback(); 
				throw exc;
			}
			finally
			{
				ApplicationCommonData.DBConnection.Close();  
				adapter.Dispose(); 
			} 

		}

		/// <summary>
		/// Saves the pending changes of a user group table with the same pattern as the permission
		/// save: skip if unchanged, send the changes in one transaction, and accept them locally
		/// after the commit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveUserGroup(EasyMoneyDatabaseDataSet.UserGroupDataTable targetDataTable)
		{
			if(targetDataTable.GetChanges() == null)
				return;

			EasyMoneyDatabaseDataSetTableAdapters.UserGroupTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.UserGroupTableAdapter();
			adapter.Connection = ApplicationCommonData.DBConnection;

			if(ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
					ApplicationCommonData.DBConnection.Open(); 
			System.Data.OleDb.OleDbTransaction myTransaction = ApplicationCommonData.DBConnection.BeginTransaction();				
			adapter.OleDbTransaction = myTransaction;				

			try 
			{	

				adapter.Update((EasyMoneyDatabaseDataSet.UserGroupDataTable)targetDataTable.GetChanges());			
				myTransaction.Commit();				
				// AcceptChanges comes only after Commit. If the commit throws, the rows keep their
				// added, modified or deleted state, and a later save resends them.
				targetDataTable.AcceptChanges();
			}
			catch(Exception exc)
			{				
				myTransaction.Rollback(); 
				throw exc;
			}
			finally
			{
				ApplicationCommonData.DBConnection.Close();  
				adapter.Dispose(); 
			} 

		}

		/// <summary>
		/// Returns all transaction rows. The read uses no transaction, and the shared connection is
		/// left as the adapter finds it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EasyMoneyDatabaseDataSet.TransactDataTable GetTransact()
		{

			EasyMoneyDatabaseDataSet.TransactDataTable resultDatatable = new EasyMoneyDatabaseDataSet.TransactDataTable();

			EasyMoneyDatabaseDataSetTableAdapters.TransactTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.TransactTableAdapter();
			adapter.Connection = ApplicationCommonData.DBConnection;

			try 
			{	

				resultDatatable = adapter.GetData();

			}
			catch(Exception exc)
			{				
				throw exc;			
			}
			finally
			{
				adapter.Dispose(); 
			} 

			return resultDatatable;
		}

		/// <summary>
		/// Returns the transaction rows that the adapter's GetDataByTransactID query selects for
		/// the given ID.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EasyMoneyDatabaseDataSet.TransactDataTable GetTransactByTransactID(string TransactID)
		{

			EasyMoneyDatabaseDataSet.TransactDataTable resultDatatable = new EasyMoneyDatabaseDataSet.TransactDataTable();

			EasyMoneyDatabaseDataSetTableAdapters.TransactTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.TransactTableAdapter();
			adapter.Connection = ApplicationCommonData.DBConnection;

			try 
			{	

				resultDatatable = adapter.GetDataByTransactID(TransactID);

			}
			catch(Exception exc)
			{				
				throw exc;			
			}
			finally
			{
				adapter.Dispose(); 
			} 

			return resultDatatable;
		}

		/// <summary>
		/// Saves a transaction table's pending changes in one transaction. If any row fails, every
		/// row sent in this call is rolled back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveTransact(EasyMoneyDatabaseDataSet.TransactDataTable targetDataTable)
		{
			if(targetDataTable.GetChanges() == null)
				return;

			EasyMoneyDatabaseDataSetTableAdapters.TransactTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.TransactTableAdapter();
			adapter.Connection = ApplicationCommonData.DBConnection;

			if(ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
					ApplicationCommonData.DBConnection.Open(); 
			System.Data.OleDb.OleDbTransaction myTransaction = ApplicationCommonData.DBConnection.BeginTransaction();				
			adapter.OleDbTransaction = myTransaction;				

			try 
			{	

				// Update receives only the copy of the changed rows that GetChanges returns, never
				// the whole table. Rows that are already unchanged are not sent.
				adapter.Update((EasyMoneyDatabaseDataSet.TransactDataTable)targetDataTable.GetChanges());			
				myTransaction.Commit();				
				targetDataTable.AcceptChanges();
			}
			catch(Exception exc)
			{				
				myTransaction.Rollback(); 
				throw exc;
			}
			finally
			{
				ApplicationCommonData.DBConnection.Close();  
				adapter.Dispose(); 
			} 

		}

		/// <summary>
		/// Returns all rows the transaction view adapter reads.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EasyMoneyDatabaseDataSet.TransactViewDataTable GetTransactView()
		{

			EasyMoneyDatabaseDataSet.TransactViewDataTable resultDatatable = new EasyMoneyDatabaseDataSet.TransactViewDataTable();

			EasyMoneyDatabaseDataSetTableAdapters.TransactViewTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.TransactViewTableAdapter();
			adapter.Connection = ApplicationCommonData.DBConnection;

			try 
			{	

				resultDatatable = adapter.GetData();

			}
			catch(Exception exc)
			{				
				throw exc;			
			}
			finally
			{
				adapter.Dispose(); 
			} 

			return resultDatatable;
		}

		/// <summary>
		/// Returns all transaction item rows from the adapter's GetData.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EasyMoneyDatabaseDataSet.TransactItemDataTable GetTransactItem()
		{

			EasyMoneyDatabaseDataSet.TransactItemDataTable resultDatatable = new EasyMoneyDatabaseDataSet.TransactItemDataTable();

			EasyMoneyDatabaseDataSetTableAdapters.TransactItemTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.TransactItemTableAdapter();
			adapter.Connection = ApplicationCommonData.DBConnection;

			try 
			{	

				resultDatatable = adapter.GetData();

			}
			catch(Exception exc)
			{				
				throw exc;			
			}
			finally
			{
				adapter.Dispose(); 
			} 

			return resultDatatable;
		}

		/// <summary>
		/// Returns the transaction item rows the adapter selects for one transaction ID.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EasyMoneyDatabaseDataSet.TransactItemDataTable GetTransactItemByTransactID(string TransactID)
		{

			EasyMoneyDatabaseDataSet.TransactItemDataTable resultDatatable = new EasyMoneyDatabaseDataSet.TransactItemDataTable();

			EasyMoneyDatabaseDataSetTableAdapters.TransactItemTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.TransactItemTableAdapter();
			adapter.Connection = ApplicationCommonData.DBConnection;

			try 
			{	

				resultDatatable = adapter.GetDataByTransactID(TransactID);

			}
			catch(Exception exc)
			{				
				throw exc;			
			}
			finally
			{
				adapter.Dispose(); 
			} 

			return resultDatatable;
		}

		/// <summary>
		/// Saves pending transaction item changes in one transaction. The table keeps its pending
		/// state unless the commit succeeds.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveTransactItem(EasyMoneyDatabaseDataSet.TransactItemDataTable targetDataTable)
		{
			if(targetDataTable.GetChanges() == null)
				return;

			EasyMoneyDatabaseDataSetTableAdapters.TransactItemTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.TransactItemTableAdapter();
			adapter.Connection = ApplicationCommonData.DBConnection;

			if(ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
					ApplicationCommonData.DBConnection.Open(); 
			System.Data.OleDb.OleDbTransaction myTransaction = ApplicationCommonData.DBConnection.BeginTransaction();				
			adapter.OleDbTransaction = myTransaction;				

			try 
			{	

				adapter.Update((EasyMoneyDatabaseDataSet.TransactItemDataTable)targetDataTable.GetChanges());			
				myTransaction.Commit();				
				targetDataTable.AcceptChanges();
			}
			catch(Exception exc)
			{				
				myTransaction.Rollback(); 
				throw exc;
			}
			finally
			{
				ApplicationCommonData.DBConnection.Close();  
				adapter.Dispose(); 
			} 

		}

		/// <summary>
		/// Returns all rows from the transaction item view adapter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EasyMoneyDatabaseDataSet.TransactItemViewDataTable GetTransactItemView()
		{

			EasyMoneyDatabaseDataSet.TransactItemViewDataTable resultDatatable = new EasyMoneyDatabaseDataSet.TransactItemViewDataTable();

			EasyMoneyDatabaseDataSetTableAdapters.TransactItemViewTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.TransactItemViewTableAdapter();
			adapter.Connection = ApplicationCommonData.DBConnection;

			try 
			{	

				resultDatatable = adapter.GetData();

			}
			catch(Exception exc)
			{				
				throw exc;			
			}
			finally
			{
				adapter.Dispose(); 
			} 

			return resultDatatable;
		}
		
		/// <summary>
		/// Returns the transaction item view rows the adapter selects for one transaction ID.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EasyMoneyDatabaseDataSet.TransactItemViewDataTable GetTransactItemViewByTransactID(string TransactID)
		{

			EasyMoneyDatabaseDataSet.TransactItemViewDataTable resultDatatable = new EasyMoneyDatabaseDataSet.TransactItemViewDataTable();

			EasyMoneyDatabaseDataSetTableAdapters.TransactItemViewTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.TransactItemViewTableAdapter();
			adapter.Connection = ApplicationCommonData.DBConnection;

			try 
			{	

				resultDatatable = adapter.GetDataByTransactID(TransactID);

			}
			catch(Exception exc)
			{				
				throw exc;			
			}
			finally
			{
				adapter.Dispose(); 
			} 

			return resultDatatable;
		}

		/// <summary>
		/// Sends the pending changes of a transaction item view table through that view's own
		/// adapter, with the same skip, commit, rollback and close steps as the other saves.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveTransactItemView(EasyMoneyDatabaseDataSet.TransactItemViewDataTable targetDataTable)
		{
			if(targetDataTable.GetChanges() == null)
				return;

			EasyMoneyDatabaseDataSetTableAdapters.TransactItemViewTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.TransactItemViewTableAdapter();
			adapter.Connection = ApplicationCommonData.DBConnection;

			if(ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
					ApplicationCommonData.DBConnection.Open(); 
			System.Data.OleDb.OleDbTransaction myTransaction = ApplicationCommonData.DBConnection.BeginTransaction();				
			adapter.OleDbTransaction = myTransaction;				

			try 
			{	

				adapter.Update((EasyMoneyDatabaseDataSet.TransactItemViewDataTable)targetDataTable.GetChanges());			
				myTransaction.Commit();				
				// Reached only after a successful commit, so a failed save leaves the view table's
				// changes pending for a retry.
				targetDataTable.AcceptChanges();
			}
			catch(Exception exc)
			{				
				myTransaction.Rollback(); 
				throw exc;
			}
			finally
			{
				ApplicationCommonData.DBConnection.Close();  
				adapter.Dispose(); 
			} 

		}

		/// <summary>
		/// Returns all transaction payment rows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EasyMoneyDatabaseDataSet.TransactPaymentDataTable GetTransactPayment()
		{

			EasyMoneyDatabaseDataSet.TransactPaymentDataTable resultDatatable = new EasyMoneyDatabaseDataSet.TransactPaymentDataTable();

			EasyMoneyDatabaseDataSetTableAdapters.TransactPaymentTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.TransactPaymentTableAdapter();
			adapter.Connection = ApplicationCommonData.DBConnection;

			try 
			{	

				resultDatatable = adapter.GetData();

			}
			catch(Exception exc)
			{				
				throw exc;			
			}
			finally
			{
				adapter.Dispose(); 
			} 

			return resultDatatable;
		}

		/// <summary>
		/// Returns the payment rows the adapter selects for one transaction ID.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EasyMoneyDatabaseDataSet.TransactPaymentDataTable GetTransactPaymentByTransactID(string TransactID)
		{

			EasyMoneyDatabaseDataSet.TransactPaymentDataTable resultDatatable = new EasyMoneyDatabaseDataSet.TransactPaymentDataTable();

			EasyMoneyDatabaseDataSetTableAdapters.TransactPaymentTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.TransactPaymentTableAdapter();
			adapter.Connection = ApplicationCommonData.DBConnection;

			try 
			{	

				resultDatatable = adapter.GetDataByTransactID(TransactID);

			}
			catch(Exception exc)
			{				
				throw exc;			
			}
			finally
			{
				adapter.Dispose(); 
			} 

			return resultDatatable;
		}

		/// <summary>
		/// Saves pending payment changes as a single transaction. It then closes the shared
		/// connection, whether the save succeeded or failed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveTransactPayment(EasyMoneyDatabaseDataSet.TransactPaymentDataTable targetDataTable)
		{
			if(targetDataTable.GetChanges() == null)
				return;

			EasyMoneyDatabaseDataSetTableAdapters.TransactPaymentTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.TransactPaymentTableAdapter();
			adapter.Connection = ApplicationCommonData.DBConnection;

			if(ApplicationCommonData.DBConnection.State != System.Data.ConnectionState.Open)
					ApplicationCommonData.DBConnection.Open(); 
			System.Data.OleDb.OleDbTransaction myTransaction = ApplicationCommonData.DBConnection.BeginTransaction();				
			adapter.OleDbTransaction = myTransaction;				

			try 
			{	

				adapter.Update((EasyMoneyDatabaseDataSet.TransactPaymentDataTable)targetDataTable.GetChanges());			
				myTransaction.Commit();				
				targetDataTable.AcceptChanges();
			}
			catch(Exception exc)
			{				
				myTransaction.Rollback(); 
				throw exc;
			}
			finally
			{
				ApplicationCommonData.DBConnection.Close();  
				adapter.Dispose(); 
			} 

		}

		/// <summary>
		/// Returns every report row from the adapter's GetData.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EasyMoneyDatabaseDataSet.ReportsDataTable GetReports()
		{

			EasyMoneyDatabaseDataSet.ReportsDataTable resultDatatable = new EasyMoneyDatabaseDataSet.ReportsDataTable();

			EasyMoneyDatabaseDataSetTableAdapters.ReportsTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.ReportsTableAdapter();
			adapter.Connection = ApplicationCommonData.DBConnection;

			try 
			{	

				resultDatatable = adapter.GetData();

			}
			catch(Exception exc)
			{				
				throw exc;			
			}
			finally
			{
				adapter.Dispose(); 
			} 

			return resultDatatable;
		}
		
		/// <summary>
		/// Returns the report rows the adapter selects for one report key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EasyMoneyDatabaseDataSet.ReportsDataTable GetReportsByReportKey(string ReportKey)
		{

			EasyMoneyDatabaseDataSet.ReportsDataTable resultDatatable = new EasyMoneyDatabaseDataSet.ReportsDataTable();

			EasyMoneyDatabaseDataSetTableAdapters.ReportsTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.ReportsTableAdapter();
			adapter.Connection = ApplicationCommonData.DBConnection;

			try 
			{	

				resultDatatable = adapter.GetDataByReportKey(ReportKey);

			}
			catch(Exception exc)
			{				
				throw exc;			
			}
			finally
			{
				adapter.Dispose(); 
			} 

			return resultDatatable;
		}
		
		/// <summary>
		/// Returns the report rows the adapter selects for one report series name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EasyMoneyDatabaseDataSet.ReportsDataTable GetReportsByReportSeriesName(string ReportSeriesName)
		{

			EasyMoneyDatabaseDataSet.ReportsDataTable resultDatatable = new EasyMoneyDatabaseDataSet.ReportsDataTable();

			EasyMoneyDatabaseDataSetTableAdapters.ReportsTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.ReportsTableAdapter();
			adapter.Connection = ApplicationCommonData.DBConnection;

			try 
			{	

				resultDatatable = adapter.GetDataByReportSeriesName(ReportSeriesName);

			}
			catch(Exception exc)
			{				
				throw exc;			
			}
			finally
			{
				adapter.Dispose(); 
			} 

			return resultDatatable;
		}
		
		/// <summary>
		/// Returns the stored report data for one report key as a byte array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] GetReportDataByReportKey(string ReportKey)
		{

			// This empty array only stands until the call returns. The adapter's result then
			// replaces it as is and is returned unchanged.
			byte[] resultDatatable = new byte[0];

			EasyMoneyDatabaseDataSetTableAdapters.ReportsTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.ReportsTableAdapter();
			adapter.Connection = ApplicationCommonData.DBConnection;

			try 
			{	

				resultDatatable = adapter.GetReportDataByReportKey(ReportKey);

			}
			catch(Exception exc)
			{				
				throw exc;			
			}
			finally
			{
				adapter.Dispose(); 
			} 

			return resultDatatable;
		}
		

		/// <summary>
		/// Gives the next sequence number for a report series: one more than the highest sequence
		/// the adapter returns, or 1 when it returns no value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetMaxReportSequence(string ReportSeriesName)
		{

			int resultValue = 0;

			Nullable<int> retVal = null;

			EasyMoneyDatabaseDataSetTableAdapters.ReportsTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.ReportsTableAdapter();
			adapter.Connection = ApplicationCommonData.DBConnection;

			try 
			{	
				retVal = adapter.GetMaxReportSequence(ReportSeriesName);
			}
			catch(Exception exc)
			{				
				throw exc;			
			}
			finally
			{
				adapter.Dispose(); 
			} 



			// Worked cases: a series whose highest sequence is 4 yields 5. A series for which the
			// adapter returns null, such as one with no reports, yields 1. A stored maximum of
			// int.MaxValue would wrap to int.MinValue, since the addition is unchecked by default.
			if (retVal.HasValue)
				resultValue = retVal.Value + 1;
			else
				resultValue = 1;


			return resultValue;
		}
		

		/// <summary>
		/// Reports whether the adapter marks the given report key as a system report, turning a
		/// missing value into false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetSystemReportByReportKey(string ReportKey)
		{

			bool resultValue = false;

			Nullable<bool> retVal = null;

			EasyMoneyDatabaseDataSetTableAdapters.ReportsTableAdapter adapter = new EasyMoneyDatabaseDataSetTableAdapters.ReportsTableAdapter();
			adapter.Connection = ApplicationCommonData.DBConnection;

			try 
			{	
				retVal = adapter.GetSystemReportByReportKey(ReportKey);
			}
			catch(Exception exc)
			{				
				throw exc;			
			}
			finally
			{
				adapter.Dispose(); 
			} 



			// A null from the adapter, for example when no value is stored, is treated the same as
			// false, so callers only ever see true or false.
			if (retVal.HasValue)
				resultValue = retVal.Value;
			else
				resultValue = false;


			return resultValue;
		}
		
	}



}
