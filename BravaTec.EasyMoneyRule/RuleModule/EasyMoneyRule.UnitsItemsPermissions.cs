/*
 * Reads and writes four lookup tables (units, items, permissions, permission groups) plus the
 * user-group-to-permission links, each through a typed table adapter bound to the one shared
 * connection in ApplicationCommonData.DBConnection. Read methods fill a fresh table straight from
 * the adapter without a transaction. Write methods open the shared connection if it is closed,
 * begin an OleDb transaction, hand it to the adapter, run the command or commands, then commit or
 * roll back. They close the shared connection and dispose the adapter in finally. Save methods
 * send a table's pending rows as one batch and accept them only after the commit.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Data;
using System.Data.OleDb;

namespace BravaTec.EasyMoneyRule.RuleModule
{
    public partial class EasyMoneyRule : Base.RuleServiceBase
    {
        /// <summary>
        /// NoInlining stops the JIT from folding this method into its caller, so it keeps its own
        /// frame in stack traces; every public method below carries the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EasyMoneyData.EasyMoneyDatabaseDataSet.UnitDataTable GetUnit()
        {
            // This empty table is only a placeholder: it is replaced by the adapter's result, and
            // if GetData throws the exception leaves the method, so the placeholder is never
            // returned.
            EasyMoneyData.EasyMoneyDatabaseDataSet.UnitDataTable reval = new EasyMoneyData.EasyMoneyDatabaseDataSet.UnitDataTable();
            EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.UnitTableAdapter ada = new EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.UnitTableAdapter();
            // The adapter is pointed at the shared connection rather than one of its own, so reads
            // and writes in this class all use the same connection object.
            ada.Connection = EasyMoneyBasic.ApplicationCommonData.DBConnection;

            // No Open call and no transaction come before this read, unlike the write methods; the
            // fetch relies entirely on the adapter's GetData with the connection as it stands.
            try
            {
                reval = ada.GetData();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Disposing the adapter does not close the shared connection here; only the write
                // methods close it explicitly.
                ada.Dispose();
            }

            // The caller receives a new table on each call; changes made to it reach the database
            // only through SaveUnit.
            return reval;
        }

        /// <summary>
        /// Inserts one unit row inside its own transaction, so the insert is either committed on
        /// its own or rolled back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddUnit(string Unit, string Description)
        {
            EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.UnitTableAdapter ada = new EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.UnitTableAdapter();
            ada.Connection = EasyMoneyBasic.ApplicationCommonData.DBConnection;

            // BeginTransaction below needs an open connection, so a closed one is opened first; an
            // already open connection is left as is and reused.
            if (EasyMoneyBasic.ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Open();
            }

            // The transaction is started on the shared connection itself, so only one write of
            // this kind can be in flight on it at a time.
            OleDbTransaction tran = EasyMoneyBasic.ApplicationCommonData.DBConnection.BeginTransaction();
            // The adapter is given the transaction before any command runs, so the insert below
            // executes inside it and the commit or rollback applies to it.
            ada.OleDbTransaction = tran;
            try
            {
                // A failure here, such as a duplicate key rejected by the database, jumps to the
                // catch before Commit, so nothing is written.
                ada.Insert(Unit, Description);
                tran.Commit();

            }
            catch (Exception ex)
            {
                // Rollback runs before the rethrow; if Rollback itself throws, that new exception
                // is the one the caller sees.
                tran.Rollback();
                throw ex;
            }
            finally
            {
                // The connection is closed whether or not it was open on entry, so after any write
                // method returns or throws, the shared connection is closed.
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Close();
                ada.Dispose();
            }
        }

        /// <summary>
        /// Passes the new Unit and Description together with Original_Unit to the adapter's Update,
        /// inside the same open, transaction, commit or roll back, close pattern as AddUnit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateUnit(string Unit, string Description, string Original_Unit)
        {
            EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.UnitTableAdapter ada = new EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.UnitTableAdapter();
            ada.Connection = EasyMoneyBasic.ApplicationCommonData.DBConnection;

            if (EasyMoneyBasic.ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction tran = EasyMoneyBasic.ApplicationCommonData.DBConnection.BeginTransaction();
            ada.OleDbTransaction = tran;
            try
            {
                // Whatever the adapter's Update does with Original_Unit, it runs within the
                // transaction, so a thrown error leaves the table as it was before the call.
                ada.Update(Unit, Description, Original_Unit);
                tran.Commit();

            }
            catch (Exception ex)
            {
                tran.Rollback();
                throw ex;
            }
            finally
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Close();
                ada.Dispose();
            }
        }

        /// <summary>
        /// Deletes every unit key in the array as one unit of work: either all deletes commit or
        /// none do.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteUnit(string[] Unit)
        {
            // An empty array returns before any adapter or transaction is created, so the
            // connection state is not touched; a null array throws NullReferenceException here.
            if (Unit.Length == 0)
            {
                return;
            }

            EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.UnitTableAdapter ada = new EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.UnitTableAdapter();
            ada.Connection = EasyMoneyBasic.ApplicationCommonData.DBConnection;

            if (EasyMoneyBasic.ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Open();
            }

            // One transaction spans the whole loop rather than one per key.
            OleDbTransaction tran = EasyMoneyBasic.ApplicationCommonData.DBConnection.BeginTransaction();
            ada.OleDbTransaction = tran;

            try
            {
                // Keys are deleted in array order; for example with keys "A", "B", "C", if
                // deleting "B" throws, the delete of "A" is rolled back and "C" is never tried.
                for (int i = 0; i < Unit.Length; i++)
                {
                    ada.Delete(Unit[i]);
                }
                // Commit is reached only after every key in the array has been deleted without an
                // exception.
                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                throw ex;
            }
            finally
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Close();
                ada.Dispose();
            }
        }

        /// <summary>
        /// Writes back a unit table the caller edited, typically one obtained from GetUnit, sending
        /// its added, changed and deleted rows in a single transaction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveUnit(EasyMoneyData.EasyMoneyDatabaseDataSet.UnitDataTable targetDataTable)
        {
            // GetChanges returns null when no row is added, modified or deleted, so an unchanged
            // table returns at once without opening the connection.
            if (targetDataTable.GetChanges() == null)
            {
                return;
            }

            EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.UnitTableAdapter ada = new EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.UnitTableAdapter();
            ada.Connection = EasyMoneyBasic.ApplicationCommonData.DBConnection;

            if (EasyMoneyBasic.ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction tran = EasyMoneyBasic.ApplicationCommonData.DBConnection.BeginTransaction();
            ada.OleDbTransaction = tran;

            try
            {
                // Update writes every added, changed and deleted row from a copy of the changes, so
                // if a later row fails and the transaction rolls back, every row of the table is
                // still flagged as changed; they are accepted only after the commit. A row whose
                // update or delete touches no database row raises DBConcurrencyException, which also
                // rolls back.
                ada.Update((EasyMoneyData.EasyMoneyDatabaseDataSet.UnitDataTable)targetDataTable.GetChanges());
                // The commit must precede AcceptChanges; accepting first would clear the pending
                // flags even if the commit failed.
                tran.Commit();
                // AcceptChanges runs on the caller's table, not the copy sent to Update, so after
                // a successful save its rows become unchanged and deleted rows are removed from
                // it.
                targetDataTable.AcceptChanges();
            }
            catch (Exception ex)
            {
                // Because AcceptChanges is skipped on failure, the caller's table keeps all its
                // pending edits and can be passed to SaveUnit again.
                tran.Rollback();
                throw ex;
            }
            finally
            {
                // As in the other write methods, the shared connection ends up closed after a
                // save, whether it succeeded or not.
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Close();
                ada.Dispose();
            }
        }

        /// <summary>
        /// Same read pattern as GetUnit, for the item table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EasyMoneyData.EasyMoneyDatabaseDataSet.ItemDataTable GetItem()
        {
            EasyMoneyData.EasyMoneyDatabaseDataSet.ItemDataTable reval = new EasyMoneyData.EasyMoneyDatabaseDataSet.ItemDataTable();
            EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.ItemTableAdapter ada = new EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.ItemTableAdapter();
            ada.Connection = EasyMoneyBasic.ApplicationCommonData.DBConnection;

            try
            {
                // The returned table holds whatever rows the adapter's GetData selects; no
                // filtering is applied here.
                reval = ada.GetData();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ada.Dispose();
            }

            return reval;
        }

        /// <summary>
        /// Inserts one item row; Price is a decimal and Closed a bool, both passed through to the
        /// adapter unchanged along with the eight string fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddItem(string ItemKey, string ItemName, string Description, string ProductClass, string Unit, decimal Price, string BarCode, string QuickCode, string CustomItemKey, bool Closed)
        {
            EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.ItemTableAdapter ada = new EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.ItemTableAdapter();
            ada.Connection = EasyMoneyBasic.ApplicationCommonData.DBConnection;

            if (EasyMoneyBasic.ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction tran = EasyMoneyBasic.ApplicationCommonData.DBConnection.BeginTransaction();
            ada.OleDbTransaction = tran;
            try
            {
                // The argument order must match the adapter's Insert signature exactly, since most
                // parameters are strings and a swap would still compile.
                ada.Insert(ItemKey, ItemName, Description, ProductClass, Unit, Price, BarCode, QuickCode, CustomItemKey, Closed);
                tran.Commit();

            }
            catch (Exception ex)
            {
                tran.Rollback();
                throw ex;
            }
            finally
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Close();
                ada.Dispose();
            }
        }

        /// <summary>
        /// Takes the same fields as AddItem plus Original_ItemKey, and runs the adapter's Update
        /// inside its own transaction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateItem(string ItemKey, string ItemName, string Description, string ProductClass, string Unit, decimal Price, string BarCode, string QuickCode, string CustomItemKey, bool Closed, string Original_ItemKey)
        {
            EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.ItemTableAdapter ada = new EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.ItemTableAdapter();
            ada.Connection = EasyMoneyBasic.ApplicationCommonData.DBConnection;

            if (EasyMoneyBasic.ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction tran = EasyMoneyBasic.ApplicationCommonData.DBConnection.BeginTransaction();
            ada.OleDbTransaction = tran;
            try
            {
                // Original_ItemKey is the last argument, after Closed; as with AddItem the string
                // arguments must stay in the adapter's order.
                ada.Update(ItemKey, ItemName, Description, ProductClass, Unit, Price, BarCode, QuickCode, CustomItemKey, Closed, Original_ItemKey);
                tran.Commit();

            }
            catch (Exception ex)
            {
                tran.Rollback();
                throw ex;
            }
            finally
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Close();
                ada.Dispose();
            }
        }

        /// <summary>
        /// Deletes each item key in the array within one transaction, committing only if all
        /// deletes succeed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteItem(string[] Item)
        {
            // Returns without touching the connection when no keys are given.
            if (Item.Length == 0)
            {
                return;
            }

            EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.ItemTableAdapter ada = new EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.ItemTableAdapter();
            ada.Connection = EasyMoneyBasic.ApplicationCommonData.DBConnection;

            if (EasyMoneyBasic.ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction tran = EasyMoneyBasic.ApplicationCommonData.DBConnection.BeginTransaction();
            ada.OleDbTransaction = tran;

            try
            {
                for (int i = 0; i < Item.Length; i++)
                {
                    // A failing delete, for example one the database rejects because other rows
                    // still refer to that item, rolls back every earlier delete in this call.
                    ada.Delete(Item[i]);
                }
                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                throw ex;
            }
            finally
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Close();
                ada.Dispose();
            }
        }

        /// <summary>
        /// Saves an edited item table the same way SaveUnit saves units.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveItem(EasyMoneyData.EasyMoneyDatabaseDataSet.ItemDataTable targetDataTable)
        {
            // The null check avoids opening a connection and starting a transaction when there is
            // nothing to write.
            if (targetDataTable.GetChanges() == null)
            {
                return;
            }

            EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.ItemTableAdapter ada = new EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.ItemTableAdapter();
            ada.Connection = EasyMoneyBasic.ApplicationCommonData.DBConnection;

            if (EasyMoneyBasic.ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction tran = EasyMoneyBasic.ApplicationCommonData.DBConnection.BeginTransaction();
            ada.OleDbTransaction = tran;

            try
            {
                // Same as SaveUnit: if a row fails, the table's rows stay pending after the
                // rollback, and an update or delete that matches no row raises
                // DBConcurrencyException.
                ada.Update((EasyMoneyData.EasyMoneyDatabaseDataSet.ItemDataTable)targetDataTable.GetChanges());
                tran.Commit();
                // Accepted only after Commit succeeds, so a failed save leaves the caller's item
                // table with its edits still pending.
                targetDataTable.AcceptChanges();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                throw ex;
            }
            finally
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Close();
                ada.Dispose();
            }
        }

        /// <summary>
        /// Same read pattern as GetUnit, for the permission table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EasyMoneyData.EasyMoneyDatabaseDataSet.PermissionDataTable GetPermission()
        {
            EasyMoneyData.EasyMoneyDatabaseDataSet.PermissionDataTable reval = new EasyMoneyData.EasyMoneyDatabaseDataSet.PermissionDataTable();
            EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.PermissionTableAdapter ada = new EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.PermissionTableAdapter();
            ada.Connection = EasyMoneyBasic.ApplicationCommonData.DBConnection;

            try
            {
                // The adapter's result replaces the placeholder created above.
                reval = ada.GetData();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ada.Dispose();
            }

            return reval;
        }

        /// <summary>
        /// Inserts one permission with its group and description inside a single transaction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddPermission(string Permission, string PermissionGroup, string Description)
        {
            EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.PermissionTableAdapter ada = new EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.PermissionTableAdapter();
            ada.Connection = EasyMoneyBasic.ApplicationCommonData.DBConnection;

            if (EasyMoneyBasic.ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction tran = EasyMoneyBasic.ApplicationCommonData.DBConnection.BeginTransaction();
            ada.OleDbTransaction = tran;
            try
            {
                // The permission and its group are written in one statement, so there is no state
                // where the row exists without its group value.
                ada.Insert(Permission, PermissionGroup, Description);
                tran.Commit();

            }
            catch (Exception ex)
            {
                tran.Rollback();
                throw ex;
            }
            finally
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Close();
                ada.Dispose();
            }
        }

        /// <summary>
        /// Passes the new Permission, PermissionGroup and Description with Original_Permission to
        /// the adapter's Update, inside a single transaction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdatePermission(string Permission, string PermissionGroup, string Description, string Original_Permission)
        {
            EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.PermissionTableAdapter ada = new EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.PermissionTableAdapter();
            ada.Connection = EasyMoneyBasic.ApplicationCommonData.DBConnection;

            if (EasyMoneyBasic.ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction tran = EasyMoneyBasic.ApplicationCommonData.DBConnection.BeginTransaction();
            ada.OleDbTransaction = tran;
            try
            {
                // An exception from this call is rolled back and rethrown, so partial changes are
                // not kept.
                ada.Update(Permission, PermissionGroup, Description, Original_Permission);
                tran.Commit();

            }
            catch (Exception ex)
            {
                tran.Rollback();
                throw ex;
            }
            finally
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Close();
                ada.Dispose();
            }
        }

        /// <summary>
        /// Deletes the listed permission keys together: one transaction for the whole array, commit
        /// only when every delete succeeded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeletePermission(string[] Permission)
        {
            // An empty array is a no-op that leaves the connection untouched.
            if (Permission.Length == 0)
            {
                return;
            }

            EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.PermissionTableAdapter ada = new EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.PermissionTableAdapter();
            ada.Connection = EasyMoneyBasic.ApplicationCommonData.DBConnection;

            if (EasyMoneyBasic.ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction tran = EasyMoneyBasic.ApplicationCommonData.DBConnection.BeginTransaction();
            ada.OleDbTransaction = tran;

            try
            {
                for (int i = 0; i < Permission.Length; i++)
                {
                    // Array order decides which deletes run before a failure; all of them are
                    // undone by the rollback if any throws.
                    ada.Delete(Permission[i]);
                }
                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                throw ex;
            }
            finally
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Close();
                ada.Dispose();
            }
        }

        /// <summary>
        /// Saves an edited permission table, following the same steps as SaveUnit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SavePermission(EasyMoneyData.EasyMoneyDatabaseDataSet.PermissionDataTable targetDataTable)
        {
            // Returns at once when the table has no pending rows.
            if (targetDataTable.GetChanges() == null)
            {
                return;
            }

            EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.PermissionTableAdapter ada = new EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.PermissionTableAdapter();
            ada.Connection = EasyMoneyBasic.ApplicationCommonData.DBConnection;

            if (EasyMoneyBasic.ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction tran = EasyMoneyBasic.ApplicationCommonData.DBConnection.BeginTransaction();
            ada.OleDbTransaction = tran;

            try
            {
                // Same as SaveUnit: if a row fails, the table's rows stay pending after the
                // rollback, and an update or delete that matches no row raises
                // DBConcurrencyException.
                ada.Update((EasyMoneyData.EasyMoneyDatabaseDataSet.PermissionDataTable)targetDataTable.GetChanges());
                tran.Commit();
                // Clears the pending flags on the caller's table only after the database has
                // committed.
                targetDataTable.AcceptChanges();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                throw ex;
            }
            finally
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Close();
                ada.Dispose();
            }
        }

        /// <summary>
        /// Same read pattern as GetUnit, for the permission group table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EasyMoneyData.EasyMoneyDatabaseDataSet.PermissionGroupDataTable GetPermissionGroup()
        {
            EasyMoneyData.EasyMoneyDatabaseDataSet.PermissionGroupDataTable reval = new EasyMoneyData.EasyMoneyDatabaseDataSet.PermissionGroupDataTable();
            EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.PermissionGroupTableAdapter ada = new EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.PermissionGroupTableAdapter();
            ada.Connection = EasyMoneyBasic.ApplicationCommonData.DBConnection;

            try
            {
                // Each call runs a fresh query and returns a new table.
                reval = ada.GetData();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ada.Dispose();
            }

            return reval;
        }

        /// <summary>
        /// Inserts one permission group with its description inside a single transaction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddPermissionGroup(string PermissionGroup, string Description)
        {
            EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.PermissionGroupTableAdapter ada = new EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.PermissionGroupTableAdapter();
            ada.Connection = EasyMoneyBasic.ApplicationCommonData.DBConnection;

            if (EasyMoneyBasic.ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction tran = EasyMoneyBasic.ApplicationCommonData.DBConnection.BeginTransaction();
            ada.OleDbTransaction = tran;
            try
            {
                // A duplicate or otherwise rejected insert throws here and is rolled back before
                // the rethrow.
                ada.Insert(PermissionGroup, Description);
                tran.Commit();

            }
            catch (Exception ex)
            {
                tran.Rollback();
                throw ex;
            }
            finally
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Close();
                ada.Dispose();
            }
        }

        /// <summary>
        /// Passes PermissionGroup and Description with Original_PermissionGroup to the adapter's
        /// Update inside one transaction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdatePermissionGroup(string PermissionGroup, string Description, string Original_PermissionGroup)
        {
            EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.PermissionGroupTableAdapter ada = new EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.PermissionGroupTableAdapter();
            ada.Connection = EasyMoneyBasic.ApplicationCommonData.DBConnection;

            if (EasyMoneyBasic.ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction tran = EasyMoneyBasic.ApplicationCommonData.DBConnection.BeginTransaction();
            ada.OleDbTransaction = tran;
            try
            {
                // This changes only the permission group table; rows in other tables are not
                // touched by this method.
                ada.Update(PermissionGroup, Description, Original_PermissionGroup);
                tran.Commit();

            }
            catch (Exception ex)
            {
                tran.Rollback();
                throw ex;
            }
            finally
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Close();
                ada.Dispose();
            }
        }

        /// <summary>
        /// Deletes the listed permission groups together under one transaction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeletePermissionGroup(string[] PermissionGroup)
        {
            if (PermissionGroup.Length == 0)
            {
                return;
            }

            EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.PermissionGroupTableAdapter ada = new EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.PermissionGroupTableAdapter();
            ada.Connection = EasyMoneyBasic.ApplicationCommonData.DBConnection;

            if (EasyMoneyBasic.ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction tran = EasyMoneyBasic.ApplicationCommonData.DBConnection.BeginTransaction();
            ada.OleDbTransaction = tran;

            try
            {
                for (int i = 0; i < PermissionGroup.Length; i++)
                {
                    // If the database refuses one delete, the earlier deletes in this loop are
                    // rolled back with it.
                    ada.Delete(PermissionGroup[i]);
                }
                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                throw ex;
            }
            finally
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Close();
                ada.Dispose();
            }
        }

        /// <summary>
        /// Saves an edited permission group table, following the same steps as SaveUnit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SavePermissionGroup(EasyMoneyData.EasyMoneyDatabaseDataSet.PermissionGroupDataTable targetDataTable)
        {
            if (targetDataTable.GetChanges() == null)
            {
                return;
            }

            EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.PermissionGroupTableAdapter ada = new EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.PermissionGroupTableAdapter();
            ada.Connection = EasyMoneyBasic.ApplicationCommonData.DBConnection;

            if (EasyMoneyBasic.ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction tran = EasyMoneyBasic.ApplicationCommonData.DBConnection.BeginTransaction();
            ada.OleDbTransaction = tran;

            try
            {
                // Same as SaveUnit: if a row fails, the table's rows stay pending after the
                // rollback, and an update or delete that matches no row raises
                // DBConcurrencyException.
                ada.Update((EasyMoneyData.EasyMoneyDatabaseDataSet.PermissionGroupDataTable)targetDataTable.GetChanges());
                tran.Commit();
                // AcceptChanges follows the commit so a failed save keeps the caller's edits
                // pending.
                targetDataTable.AcceptChanges();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                throw ex;
            }
            finally
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Close();
                ada.Dispose();
            }
        }

        /// <summary>
        /// Returns every user-group-to-permission row the adapter's GetData selects, with no filter
        /// applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EasyMoneyData.EasyMoneyDatabaseDataSet.UserGroupPermissionDataTable GetUserGroupPermission()
        {
            EasyMoneyData.EasyMoneyDatabaseDataSet.UserGroupPermissionDataTable reval = new EasyMoneyData.EasyMoneyDatabaseDataSet.UserGroupPermissionDataTable();
            EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.UserGroupPermissionTableAdapter ada = new EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.UserGroupPermissionTableAdapter();
            ada.Connection = EasyMoneyBasic.ApplicationCommonData.DBConnection;

            try
            {
                reval = ada.GetData();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ada.Dispose();
            }

            return reval;
        }

        /// <summary>
        /// Like GetUserGroupPermission but narrowed by the adapter's GetDataByUserGroup query to
        /// TargetUserGroup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EasyMoneyData.EasyMoneyDatabaseDataSet.UserGroupPermissionDataTable GetUserGroupPermissionByUserGroup(string TargetUserGroup)
        {
            EasyMoneyData.EasyMoneyDatabaseDataSet.UserGroupPermissionDataTable reval = new EasyMoneyData.EasyMoneyDatabaseDataSet.UserGroupPermissionDataTable();
            EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.UserGroupPermissionTableAdapter ada = new EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.UserGroupPermissionTableAdapter();
            ada.Connection = EasyMoneyBasic.ApplicationCommonData.DBConnection;

            try
            {
                // The filter value goes to the adapter as a query parameter; an empty result still
                // comes back as an empty table, not null.
                reval = ada.GetDataByUserGroup(TargetUserGroup);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ada.Dispose();
            }

            return reval;
        }

        /// <summary>
        /// Links one permission to one user group by inserting a single row inside its own
        /// transaction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddUserGroupPermission(string UserGroup, string Permission)
        {
            EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.UserGroupPermissionTableAdapter ada = new EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters.UserGroupPermissionTableAdapter();
            ada.Connection = EasyMoneyBasic.ApplicationCommonData.DBConnection;

            if (EasyMoneyBasic.ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Open();
            }

            OleDbTransaction tran = EasyMoneyBasic.ApplicationCommonData.DBConnection.BeginTransaction();
            ada.OleDbTransaction = tran;
            try
            {
                // Inserting a link that already exists may be rejected by the database, in which
                // case the transaction is rolled back and the exception rethrown.
                ada.Insert(UserGroup, Permission);
                tran.Commit();

            }
            catch (Exception ex)
            {
                tran.Rollback();
                throw ex;
            }
            finally
            {
                // Same close-in-finally as the other writes, so the shared connection is closed
                // when this method returns or throws.
                EasyMoneyBasic.ApplicationCommonData.DBConnection.Close();
                ada.Dispose();
            }
        }//end method

    }
}
