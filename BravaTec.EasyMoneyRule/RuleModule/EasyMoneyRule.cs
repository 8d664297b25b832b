/*
 * Reads and writes the customer class, customer, action path, action type and account tables
 * through generated typed table adapters, all bound to the one shared connection held in
 * ApplicationCommonData.DBConnection. Each Get method returns a freshly filled typed table. Each
 * Add, Update, Delete and Save method opens the shared connection if needed, runs its adapter
 * calls inside one OleDb transaction, commits or rolls back, and closes the connection in a
 * finally block. Because every write closes the shared connection on exit, callers cannot assume
 * it stays open between calls. Edits reach the database in one of two ways: single-row Add and
 * Update calls, or a Get, then changes to the returned table, then the matching Save.
 */
using System;
using BravaTec.EasyMoneyRule.Base;
using BravaTec.EasyMoneyData;
using BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters;
using BravaTec.EasyMoneyBasic;
using System.Data;
using System.Data.OleDb;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BravaTec.EasyMoneyRule.RuleModule
{
    public partial class EasyMoneyRule : RuleServiceBase
    {

        private string _Text;

        /// <summary>
        /// Returns the rows from the adapter's GetData query as a new CustomerClassDataTable.
        /// NoInlining keeps the JIT from folding this method into its caller, so it stays a
        /// separate frame in stack traces. Edits to the returned table reach the database only when
        /// the table is passed to SaveCustomerClass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EasyMoneyDatabaseDataSet.CustomerClassDataTable GetCustomerClass()
        {
            EasyMoneyDatabaseDataSet.CustomerClassDataTable _DataTable;

            // The adapter lives only for this call. The table it fills is returned after the using
            // block ends, so the result does not depend on the adapter being alive.
            using (CustomerClassTableAdapter _TableAdapter = new CustomerClassTableAdapter())
            {

                // Reads set no transaction and neither open nor close the connection in this
                // method. The adapter's GetData runs against whatever state the shared connection
                // is in, which is closed after any write method here has finished.
                _TableAdapter.Connection = ApplicationCommonData.DBConnection;
                try
                {
                    _DataTable = _TableAdapter.GetData();
                }
                catch (Exception ex)
                {
                    // Query errors reach the caller as the same exception object. Nothing is
                    // logged or replaced here.
                    throw ex;
                }
            }
            return _DataTable;
        }

        /// <summary>
        /// Inserts one customer class row with the given key and description as its own committed
        /// unit. If the insert throws, the transaction is rolled back before the exception reaches
        /// the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddCustomerClass(string CustomerClass, string Description)
        {

            using (CustomerClassTableAdapter _TableAdapter = new CustomerClassTableAdapter())
            {
                _TableAdapter.Connection = ApplicationCommonData.DBConnection;

                // BeginTransaction needs an open connection, so the shared connection is opened
                // first whenever its state is anything other than Open. For example, it is Closed
                // after an earlier write method shut it in its finally block.
                if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
                {
                    ApplicationCommonData.DBConnection.Open();
                }
                OleDbTransaction _Transaction = ApplicationCommonData.DBConnection.BeginTransaction();
                // The transaction is handed to the adapter so its insert runs inside it. OleDb
                // refuses to execute a command on a connection with a pending local transaction
                // unless the command carries that transaction.
                _TableAdapter.OleDbTransaction = _Transaction;


                try
                {
                    _TableAdapter.Insert(
                CustomerClass
                        ,Description
                        );
                    // Commit is reached only after the single insert returns normally. With one
                    // statement in the unit, the transaction mainly provides the rollback path on
                    // failure.
                    _Transaction.Commit();
                }
                catch (Exception ex)
                {
                    // Rollback runs before the rethrow, so a failed insert leaves no partial row
                    // behind.
                    _Transaction.Rollback();
                    throw ex;
                }
                finally
                {
                    // The finally block closes the shared connection on success and on failure. It
                    // does so even when the connection was already open before this call, so code
                    // that opened it earlier finds it closed afterwards.
                    ApplicationCommonData.DBConnection.Close();
                }
            }
        }


        /// <summary>
        /// Changes the row identified by Original_CustomerClass to the new CustomerClass and
        /// Description. Passing the old key separately lets a caller rename the key itself, for
        /// example Original_CustomerClass "Retail" with CustomerClass "Wholesale". The same open,
        /// transaction, commit-or-rollback and close steps as AddCustomerClass surround the one
        /// adapter call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateCustomerClass(string CustomerClass, string Description, string Original_CustomerClass)
        {
            using (CustomerClassTableAdapter _TableAdapter = new CustomerClassTableAdapter())
            {
                _TableAdapter.Connection = ApplicationCommonData.DBConnection;

                if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
                {
                    ApplicationCommonData.DBConnection.Open();
                }
                OleDbTransaction _Transaction = ApplicationCommonData.DBConnection.BeginTransaction();
                _TableAdapter.OleDbTransaction = _Transaction;


                try
                {
                    // Arguments follow the adapter overload's order: new values first, original
                    // key last.
                    _TableAdapter.Update(CustomerClass
                        , Description
                        , Original_CustomerClass
                        );
                    _Transaction.Commit();
                }
                catch (Exception ex)
                {
                    // The rollback undoes the update when the adapter call throws. The caller then
                    // sees the original exception.
                    _Transaction.Rollback();
                    throw ex;
                }
                finally
                {
                    ApplicationCommonData.DBConnection.Close();
                }

            }


        }

        /// <summary>
        /// Deletes each listed customer class by key inside one transaction, so the batch is all or
        /// nothing. For example, with { "A", "B", "C" }, a failure on "B" rolls back the delete of
        /// "A" that already ran, and "C" is never attempted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteCustomerClass(string[] CustomerClass)
        {
            // An empty array returns before the connection is touched, so no transaction starts
            // and the connection state is left as it was. A null array throws at this Length
            // check.
            if (CustomerClass.Length == 0)
            {
                return;
            }

            using (CustomerClassTableAdapter _TableAdapter = new CustomerClassTableAdapter())
            {
                _TableAdapter.Connection = ApplicationCommonData.DBConnection;

                if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
                {
                    ApplicationCommonData.DBConnection.Open();
                }
                OleDbTransaction _Transaction = ApplicationCommonData.DBConnection.BeginTransaction();
                _TableAdapter.OleDbTransaction = _Transaction;


                try
                {
                    // Each key gets its own adapter Delete call, in array order. The loop neither
                    // checks that a key exists nor skips duplicates.
                    for (int i = 0; i < CustomerClass.Length; i++)
                    {
                        _TableAdapter.Delete(
                            CustomerClass[i]);
                    }
                    // Commit is reached only after every delete in the loop has returned normally.
                    _Transaction.Commit();
                }
                catch (Exception ex)
                {
                    _Transaction.Rollback();
                    throw ex;
                }
                finally
                {
                    ApplicationCommonData.DBConnection.Close();
                }
            }
        }

        /// <summary>
        /// Writes the pending inserts, updates and deletes of a table the caller got from
        /// GetCustomerClass and then edited. After a successful commit, the table's rows are marked
        /// as unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveCustomerClass(EasyMoneyDatabaseDataSet.CustomerClassDataTable targetDataTable)
        {
            // GetChanges returns null when no row is Added, Modified or Deleted. An unedited table
            // therefore returns here without opening the connection or starting a transaction.
            if (targetDataTable.GetChanges() == null)
            {
                return;
            }

            using (CustomerClassTableAdapter _TableAdapter = new CustomerClassTableAdapter())
            {

                _TableAdapter.Connection = ApplicationCommonData.DBConnection;
                if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
                {
                    ApplicationCommonData.DBConnection.Open();
                }
                OleDbTransaction _Transaction = ApplicationCommonData.DBConnection.BeginTransaction();
                _TableAdapter.OleDbTransaction = _Transaction;
                try
                {
                    // Only the changes copy goes to the adapter, so unchanged rows are not sent.
                    // GetChanges is called again here and builds a fresh copy with the same
                    // pending rows the check above found.
                    _TableAdapter.Update((EasyMoneyDatabaseDataSet.CustomerClassDataTable)targetDataTable.GetChanges());
                    _Transaction.Commit();
                    // AcceptChanges runs only after Commit succeeds: rows become Unchanged and
                    // deleted rows leave the table. If Update or Commit throws, the catch path
                    // skips this line, so the rows keep their pending states and the same table
                    // can be saved again.
                    targetDataTable.AcceptChanges();
                }
                catch (Exception ex)
                {
                    _Transaction.Rollback();
                    throw ex;
                }
                finally
                {
                    ApplicationCommonData.DBConnection.Close();
                }
            }
        }


        /// <summary>
        /// Same read pattern as GetCustomerClass, filling a CustomersDataTable. That table is the
        /// type SaveCustomers takes back after editing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EasyMoneyDatabaseDataSet.CustomersDataTable GetCustomers()
        {
            EasyMoneyDatabaseDataSet.CustomersDataTable _DataTable;

            using (CustomersTableAdapter _TableAdapter = new CustomersTableAdapter())
            {

                _TableAdapter.Connection = ApplicationCommonData.DBConnection;
                try
                {
                    _DataTable = _TableAdapter.GetData();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return _DataTable;
        }

        /// <summary>
        /// Inserts one customer from nine values passed in the same order to the adapter's Insert.
        /// CustomerClass is passed as given; nothing here checks it against the rows
        /// GetCustomerClass returns. Closed is a non-nullable Boolean, so every new customer gets
        /// an open or closed flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddCustomers(string CustomerName
                        , string CustomerClass
                        , string Address
                        , string Telephone
                        , string Mobile
                        , string BankAccount
                        , string Bank
                        , string Remarks
                        , Boolean Closed
                        )
        {

            using (CustomersTableAdapter _TableAdapter = new CustomersTableAdapter())
            {
                _TableAdapter.Connection = ApplicationCommonData.DBConnection;

                // The open-if-needed step is repeated in every writer because each writer closes
                // the shared connection in its finally block.
                if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
                {
                    ApplicationCommonData.DBConnection.Open();
                }
                OleDbTransaction _Transaction = ApplicationCommonData.DBConnection.BeginTransaction();
                _TableAdapter.OleDbTransaction = _Transaction;


                try
                {
                    _TableAdapter.Insert(
                CustomerName
                        , CustomerClass
                        , Address
                        , Telephone
                        , Mobile
                        , BankAccount
                        , Bank
                        , Remarks
                        , Closed
                        );
                    // The single insert is committed on its own. A later failure in another method
                    // does not undo it.
                    _Transaction.Commit();
                }
                catch (Exception ex)
                {
                    // Rollback happens before the exception leaves, so a failed customer insert
                    // writes nothing.
                    _Transaction.Rollback();
                    throw ex;
                }
                finally
                {
                    // Closing here leaves the shared connection closed for the next caller,
                    // whatever its state on entry.
                    ApplicationCommonData.DBConnection.Close();
                }
            }
        }


        /// <summary>
        /// Replaces the customer identified by Original_CustomerName with the nine values given.
        /// Every column value is passed, so a caller changing one field still supplies the others.
        /// To rename a customer, pass the new name in CustomerName and the old one in
        /// Original_CustomerName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateCustomers(string CustomerName
                        , string CustomerClass
                        , string Address
                        , string Telephone
                        , string Mobile
                        , string BankAccount
                        , string Bank
                        , string Remarks
                        , Boolean Closed
                        
        , string Original_CustomerName)
        {
            using (CustomersTableAdapter _TableAdapter = new CustomersTableAdapter())
            {
                _TableAdapter.Connection = ApplicationCommonData.DBConnection;

                if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
                {
                    ApplicationCommonData.DBConnection.Open();
                }
                OleDbTransaction _Transaction = ApplicationCommonData.DBConnection.BeginTransaction();
                _TableAdapter.OleDbTransaction = _Transaction;


                try
                {
                    // The original name goes last, after all nine new values, matching the
                    // adapter's Update overload.
                    _TableAdapter.Update(CustomerName
                        , CustomerClass
                        , Address
                        , Telephone
                        , Mobile
                        , BankAccount
                        , Bank
                        , Remarks
                        , Closed
                        
                        , Original_CustomerName
                        );
                    _Transaction.Commit();
                }
                catch (Exception ex)
                {
                    _Transaction.Rollback();
                    throw ex;
                }
                finally
                {
                    ApplicationCommonData.DBConnection.Close();
                }

            }


        }

        /// <summary>
        /// Deletes customers by name in one transaction. It uses the same empty-array early return
        /// and all-or-nothing rollback as DeleteCustomerClass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteCustomers(string[] Customers)
        {
            if (Customers.Length == 0)
            {
                return;
            }

            using (CustomersTableAdapter _TableAdapter = new CustomersTableAdapter())
            {
                _TableAdapter.Connection = ApplicationCommonData.DBConnection;

                if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
                {
                    ApplicationCommonData.DBConnection.Open();
                }
                OleDbTransaction _Transaction = ApplicationCommonData.DBConnection.BeginTransaction();
                _TableAdapter.OleDbTransaction = _Transaction;


                try
                {
                    // Names are deleted one by one in array order. Each call runs inside the
                    // shared transaction, so none are kept unless all succeed.
                    for (int i = 0; i < Customers.Length; i++)
                    {
                        _TableAdapter.Delete(
                            Customers[i]);
                    }
                    _Transaction.Commit();
                }
                catch (Exception ex)
                {
                    _Transaction.Rollback();
                    throw ex;
                }
                finally
                {
                    ApplicationCommonData.DBConnection.Close();
                }
            }
        }

        /// <summary>
        /// Pushes a customers table's pending changes using the same steps as SaveCustomerClass: a
        /// null-changes check, Update on the changes copy, Commit, then AcceptChanges on the
        /// caller's table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveCustomers(EasyMoneyDatabaseDataSet.CustomersDataTable targetDataTable)
        {
            if (targetDataTable.GetChanges() == null)
            {
                return;
            }

            using (CustomersTableAdapter _TableAdapter = new CustomersTableAdapter())
            {

                _TableAdapter.Connection = ApplicationCommonData.DBConnection;
                if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
                {
                    ApplicationCommonData.DBConnection.Open();
                }
                OleDbTransaction _Transaction = ApplicationCommonData.DBConnection.BeginTransaction();
                _TableAdapter.OleDbTransaction = _Transaction;
                try
                {
                    // The cast holds because GetChanges on a typed table returns a copy of the
                    // same typed class. That lets the adapter's typed table overload of Update be
                    // chosen.
                    _TableAdapter.Update((EasyMoneyDatabaseDataSet.CustomersDataTable)targetDataTable.GetChanges());
                    _Transaction.Commit();
                    // After this, GetChanges on the table returns null, so an immediate second
                    // SaveCustomers call returns early.
                    targetDataTable.AcceptChanges();
                }
                catch (Exception ex)
                {
                    _Transaction.Rollback();
                    throw ex;
                }
                finally
                {
                    ApplicationCommonData.DBConnection.Close();
                }
            }
        }


        /// <summary>
        /// Reads the action path table with the same pattern as the other Get methods: no
        /// transaction, and no open or close here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EasyMoneyDatabaseDataSet.ActionPathDataTable GetActionPath()
        {
            EasyMoneyDatabaseDataSet.ActionPathDataTable _DataTable;

            using (ActionPathTableAdapter _TableAdapter = new ActionPathTableAdapter())
            {

                _TableAdapter.Connection = ApplicationCommonData.DBConnection;
                try
                {
                    _DataTable = _TableAdapter.GetData();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return _DataTable;
        }

        /// <summary>
        /// Inserts one action path with its description and Closed flag as its own committed unit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddActionPath(string ActionPath
                        , string Description
                        , Boolean Closed
                        )
        {

            using (ActionPathTableAdapter _TableAdapter = new ActionPathTableAdapter())
            {
                _TableAdapter.Connection = ApplicationCommonData.DBConnection;

                if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
                {
                    ApplicationCommonData.DBConnection.Open();
                }
                OleDbTransaction _Transaction = ApplicationCommonData.DBConnection.BeginTransaction();
                _TableAdapter.OleDbTransaction = _Transaction;


                try
                {
                    // Values go to the adapter in column order: path, description, then the Closed
                    // flag.
                    _TableAdapter.Insert(
                ActionPath
                        , Description
                        , Closed
                        );
                    _Transaction.Commit();
                }
                catch (Exception ex)
                {
                    _Transaction.Rollback();
                    throw ex;
                }
                finally
                {
                    ApplicationCommonData.DBConnection.Close();
                }
            }
        }


        /// <summary>
        /// Changes the action path keyed by Original_ActionPath. As in the other Update methods,
        /// the old key travels separately from the new values, so a path can be renamed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateActionPath(string ActionPath
                        , string Description
                        , Boolean Closed
                        
        , string Original_ActionPath)
        {
            using (ActionPathTableAdapter _TableAdapter = new ActionPathTableAdapter())
            {
                _TableAdapter.Connection = ApplicationCommonData.DBConnection;

                if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
                {
                    ApplicationCommonData.DBConnection.Open();
                }
                OleDbTransaction _Transaction = ApplicationCommonData.DBConnection.BeginTransaction();
                _TableAdapter.OleDbTransaction = _Transaction;


                try
                {
                    _TableAdapter.Update(ActionPath
                        , Description
                        , Closed
                        
                        , Original_ActionPath
                        );
                    _Transaction.Commit();
                }
                catch (Exception ex)
                {
                    _Transaction.Rollback();
                    throw ex;
                }
                finally
                {
                    ApplicationCommonData.DBConnection.Close();
                }

            }


        }

        /// <summary>
        /// Deletes action paths by key, all inside one transaction, so a failure on any key undoes
        /// the deletes before it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteActionPath(string[] ActionPath)
        {
            // Empty input returns here without opening anything. Null input throws on Length.
            if (ActionPath.Length == 0)
            {
                return;
            }

            using (ActionPathTableAdapter _TableAdapter = new ActionPathTableAdapter())
            {
                _TableAdapter.Connection = ApplicationCommonData.DBConnection;

                if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
                {
                    ApplicationCommonData.DBConnection.Open();
                }
                OleDbTransaction _Transaction = ApplicationCommonData.DBConnection.BeginTransaction();
                _TableAdapter.OleDbTransaction = _Transaction;


                try
                {
                    for (int i = 0; i < ActionPath.Length; i++)
                    {
                        _TableAdapter.Delete(
                            ActionPath[i]);
                    }
                    _Transaction.Commit();
                }
                catch (Exception ex)
                {
                    _Transaction.Rollback();
                    throw ex;
                }
                finally
                {
                    ApplicationCommonData.DBConnection.Close();
                }
            }
        }

        /// <summary>
        /// Saves the pending changes of an action path table edited after GetActionPath. It commits
        /// before accepting changes, like the other Save methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveActionPath(EasyMoneyDatabaseDataSet.ActionPathDataTable targetDataTable)
        {
            if (targetDataTable.GetChanges() == null)
            {
                return;
            }

            using (ActionPathTableAdapter _TableAdapter = new ActionPathTableAdapter())
            {

                _TableAdapter.Connection = ApplicationCommonData.DBConnection;
                if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
                {
                    ApplicationCommonData.DBConnection.Open();
                }
                OleDbTransaction _Transaction = ApplicationCommonData.DBConnection.BeginTransaction();
                _TableAdapter.OleDbTransaction = _Transaction;
                try
                {
                    // Only Added, Modified and Deleted rows are in this copy. Unchanged rows are
                    // never sent to the adapter.
                    _TableAdapter.Update((EasyMoneyDatabaseDataSet.ActionPathDataTable)targetDataTable.GetChanges());
                    _Transaction.Commit();
                    // Accepting on the caller's table, not the copy, is what clears its pending
                    // states. The copy is discarded after Update.
                    targetDataTable.AcceptChanges();
                }
                catch (Exception ex)
                {
                    // On failure, nothing is accepted, so the caller's edits stay pending and can
                    // be retried.
                    _Transaction.Rollback();
                    throw ex;
                }
                finally
                {
                    ApplicationCommonData.DBConnection.Close();
                }
            }
        }


        /// <summary>
        /// Reads the action type table. The returned table is what SaveActionType later takes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EasyMoneyDatabaseDataSet.ActionTypeDataTable GetActionType()
        {
            EasyMoneyDatabaseDataSet.ActionTypeDataTable _DataTable;

            using (ActionTypeTableAdapter _TableAdapter = new ActionTypeTableAdapter())
            {

                _TableAdapter.Connection = ApplicationCommonData.DBConnection;
                try
                {
                    _DataTable = _TableAdapter.GetData();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return _DataTable;
        }

        /// <summary>
        /// Inserts one action type with its description, committed on its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddActionType(string ActionType
                        , string Description
                        )
        {

            using (ActionTypeTableAdapter _TableAdapter = new ActionTypeTableAdapter())
            {
                _TableAdapter.Connection = ApplicationCommonData.DBConnection;

                if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
                {
                    ApplicationCommonData.DBConnection.Open();
                }
                OleDbTransaction _Transaction = ApplicationCommonData.DBConnection.BeginTransaction();
                _TableAdapter.OleDbTransaction = _Transaction;


                try
                {
                    // Two values go to the adapter's Insert: the type key, then its description.
                    _TableAdapter.Insert(
                ActionType
                        , Description
                        );
                    _Transaction.Commit();
                }
                catch (Exception ex)
                {
                    _Transaction.Rollback();
                    throw ex;
                }
                finally
                {
                    ApplicationCommonData.DBConnection.Close();
                }
            }
        }


        /// <summary>
        /// Changes the action type keyed by Original_ActionType. The new key and description come
        /// first, and the old key comes last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateActionType(string ActionType
                        , string Description
                        
        , string Original_ActionType)
        {
            using (ActionTypeTableAdapter _TableAdapter = new ActionTypeTableAdapter())
            {
                _TableAdapter.Connection = ApplicationCommonData.DBConnection;

                if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
                {
                    ApplicationCommonData.DBConnection.Open();
                }
                OleDbTransaction _Transaction = ApplicationCommonData.DBConnection.BeginTransaction();
                _TableAdapter.OleDbTransaction = _Transaction;


                try
                {
                    // The empty line between Description and Original_ActionType has no effect;
                    // the call takes exactly three arguments.
                    _TableAdapter.Update(ActionType
                        , Description
                        
                        , Original_ActionType
                        );
                    _Transaction.Commit();
                }
                catch (Exception ex)
                {
                    _Transaction.Rollback();
                    throw ex;
                }
                finally
                {
                    ApplicationCommonData.DBConnection.Close();
                }

            }


        }

        /// <summary>
        /// Deletes action types by key in one transaction. An empty array is a no-op.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteActionType(string[] ActionType)
        {
            if (ActionType.Length == 0)
            {
                return;
            }

            using (ActionTypeTableAdapter _TableAdapter = new ActionTypeTableAdapter())
            {
                _TableAdapter.Connection = ApplicationCommonData.DBConnection;

                if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
                {
                    ApplicationCommonData.DBConnection.Open();
                }
                OleDbTransaction _Transaction = ApplicationCommonData.DBConnection.BeginTransaction();
                _TableAdapter.OleDbTransaction = _Transaction;


                try
                {
                    // Keys are deleted in array order inside the shared transaction, so a throw on
                    // any key rolls back all the earlier ones.
                    for (int i = 0; i < ActionType.Length; i++)
                    {
                        _TableAdapter.Delete(
                            ActionType[i]);
                    }
                    _Transaction.Commit();
                }
                catch (Exception ex)
                {
                    _Transaction.Rollback();
                    throw ex;
                }
                finally
                {
                    ApplicationCommonData.DBConnection.Close();
                }
            }
        }

        /// <summary>
        /// Writes an edited action type table back using the shared Save steps. It returns early
        /// when GetChanges finds nothing pending.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveActionType(EasyMoneyDatabaseDataSet.ActionTypeDataTable targetDataTable)
        {
            if (targetDataTable.GetChanges() == null)
            {
                return;
            }

            using (ActionTypeTableAdapter _TableAdapter = new ActionTypeTableAdapter())
            {

                _TableAdapter.Connection = ApplicationCommonData.DBConnection;
                if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
                {
                    ApplicationCommonData.DBConnection.Open();
                }
                OleDbTransaction _Transaction = ApplicationCommonData.DBConnection.BeginTransaction();
                _TableAdapter.OleDbTransaction = _Transaction;
                try
                {
                    _TableAdapter.Update((EasyMoneyDatabaseDataSet.ActionTypeDataTable)targetDataTable.GetChanges());
                    _Transaction.Commit();
                    // Runs only after a successful Commit, leaving every row Unchanged.
                    targetDataTable.AcceptChanges();
                }
                catch (Exception ex)
                {
                    _Transaction.Rollback();
                    throw ex;
                }
                finally
                {
                    ApplicationCommonData.DBConnection.Close();
                }
            }
        }


        /// <summary>
        /// Reads the accounts table with the shared Get pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EasyMoneyDatabaseDataSet.AccountsDataTable GetAccounts()
        {
            EasyMoneyDatabaseDataSet.AccountsDataTable _DataTable;

            using (AccountsTableAdapter _TableAdapter = new AccountsTableAdapter())
            {

                _TableAdapter.Connection = ApplicationCommonData.DBConnection;
                try
                {
                    _DataTable = _TableAdapter.GetData();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return _DataTable;
        }

        /// <summary>
        /// Inserts one account. CurrentAmount is a decimal, which keeps exact decimal fractions
        /// such as 1234.56 rather than a binary approximation. This method does no rounding or
        /// range check, so a negative amount is passed through as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddAccounts(string AccountName
                        , decimal CurrentAmount
                        , string AccountType
                        , string AccountNo
                        , string BankAddress
                        , string Remarks
                        , Boolean Closed
                        )
        {

            using (AccountsTableAdapter _TableAdapter = new AccountsTableAdapter())
            {
                _TableAdapter.Connection = ApplicationCommonData.DBConnection;

                if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
                {
                    ApplicationCommonData.DBConnection.Open();
                }
                OleDbTransaction _Transaction = ApplicationCommonData.DBConnection.BeginTransaction();
                _TableAdapter.OleDbTransaction = _Transaction;


                try
                {
                    // The seven values go to the adapter's Insert in parameter order, ending with
                    // the Closed flag.
                    _TableAdapter.Insert(
                AccountName
                        , CurrentAmount
                        , AccountType
                        , AccountNo
                        , BankAddress
                        , Remarks
                        , Closed
                        );
                    _Transaction.Commit();
                }
                catch (Exception ex)
                {
                    _Transaction.Rollback();
                    throw ex;
                }
                finally
                {
                    ApplicationCommonData.DBConnection.Close();
                }
            }
        }


        /// <summary>
        /// Overwrites the columns of the account identified by Original_Accounts, including
        /// CurrentAmount. That amount is set to the value given rather than adjusted by a
        /// difference: to move a balance from 100 to 150, the caller passes 150.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateAccounts(string AccountName
                        , decimal CurrentAmount
                        , string AccountType
                        , string AccountNo
                        , string BankAddress
                        , string Remarks
                        , Boolean Closed
                        
        , string Original_Accounts)
        {
            using (AccountsTableAdapter _TableAdapter = new AccountsTableAdapter())
            {
                _TableAdapter.Connection = ApplicationCommonData.DBConnection;

                if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
                {
                    ApplicationCommonData.DBConnection.Open();
                }
                OleDbTransaction _Transaction = ApplicationCommonData.DBConnection.BeginTransaction();
                _TableAdapter.OleDbTransaction = _Transaction;


                try
                {
                    // The original key goes last, after the seven new values.
                    _TableAdapter.Update(AccountName
                        , CurrentAmount
                        , AccountType
                        , AccountNo
                        , BankAddress
                        , Remarks
                        , Closed
                        
                        , Original_Accounts
                        );
                    // The update is committed on its own, independently of any other write.
                    _Transaction.Commit();
                }
                catch (Exception ex)
                {
                    _Transaction.Rollback();
                    throw ex;
                }
                finally
                {
                    // The shared connection is closed here on every path, like in the other write
                    // methods.
                    ApplicationCommonData.DBConnection.Close();
                }

            }


        }
    }
}
