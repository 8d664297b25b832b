/*
 * Writes and checks rows for reports, accounts, users, public information and money transfers
 * through typed table adapters, all bound to the one shared connection held in
 * ApplicationCommonData. Most writers open that connection if needed, begin an OleDb transaction,
 * give it to their adapters, commit on success or roll back and rethrow on failure, and then close
 * the connection and dispose the adapters. Because of that finally block, the shared connection is
 * closed after each of those writers returns, even if a caller had left it open. The check and
 * lookup methods bind the connection but neither open nor close it. Transfer edits and deletes
 * keep balances in step by replaying the stored transfer in reverse before changing or removing
 * its row.
 */
using System;
using System.Data;
using BravaTec.EasyMoneyBasic;
using BravaTec.EasyMoneyData;
using BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters;
using BravaTec.EasyMoneyRule.Base;

namespace BravaTec.EasyMoneyRule.RuleModule
{
    public partial class EasyMoneyRule : RuleServiceBase
    {
        #region Reports

        /// <summary>
        /// NoInlining stops the JIT from inlining the method, so it always shows as its own frame
        /// in stack traces. The method replaces the report data of one report key inside its own
        /// transaction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateReportDataByReportKey(byte[] ReportData, String ReportKey)
        {
            ReportsTableAdapter adapter = new ReportsTableAdapter();
            adapter.Connection = ApplicationCommonData.DBConnection;
            // The connection is opened only when it is not already open. The finally block closes
            // it either way, so this method does not keep a caller's open connection alive.
            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open) ApplicationCommonData.DBConnection.Open();
            // The transaction can only begin after the connection is open, because
            // BeginTransaction on a closed OleDb connection throws.
            System.Data.OleDb.OleDbTransaction DBTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            // The adapter needs the pending transaction, since OleDb refuses to run a command on a
            // connection that has a local transaction unless the command is enlisted in it.
            adapter.OleDbTransaction = DBTransaction;
            try
            {
                adapter.UpdateReportDataByReportKey(ReportData, ReportKey);
                // Commit runs only after the adapter call returns. If that call throws, the catch
                // rolls back and the caller receives the exception.
                DBTransaction.Commit();
            }
            catch (Exception ex)
            {
                DBTransaction.Rollback();
                throw ex;
            }
            finally
            {
                // This runs on success and failure alike, after Commit or Rollback has already
                // ended the transaction. The connection is closed before the adapter is disposed.
                ApplicationCommonData.DBConnection.Close();
                adapter.Dispose();
            }
        }

        /// <summary>
        /// This follows the same transaction pattern as UpdateReportDataByReportKey. It passes the
        /// flag and the series name to the adapter query of the same name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateSystemReportByReportSeriesName(bool SystemReport, String ReportSeriesName)
        {
            ReportsTableAdapter adapter = new ReportsTableAdapter();
            adapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open) ApplicationCommonData.DBConnection.Open();
            System.Data.OleDb.OleDbTransaction DBTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            adapter.OleDbTransaction = DBTransaction;
            try
            {
                adapter.UpdateSystemReportByReportSeriesName(SystemReport, ReportSeriesName);
                DBTransaction.Commit();
            }
            catch (Exception ex)
            {
                DBTransaction.Rollback();
                throw ex;
            }
            finally
            {
                ApplicationCommonData.DBConnection.Close();
                adapter.Dispose();
            }
        }

        /// <summary>
        /// The flag and report key go to the adapter query of the same name, inside one transaction
        /// that either commits or rolls back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateSystemReportByReportKey(bool SystemReport, String ReportKey)
        {
            ReportsTableAdapter adapter = new ReportsTableAdapter();
            adapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open) ApplicationCommonData.DBConnection.Open();
            System.Data.OleDb.OleDbTransaction DBTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            adapter.OleDbTransaction = DBTransaction;
            try
            {
                adapter.UpdateSystemReportByReportKey(SystemReport, ReportKey);
                DBTransaction.Commit();
            }
            catch (Exception ex)
            {
                DBTransaction.Rollback();
                throw ex;
            }
            finally
            {
                ApplicationCommonData.DBConnection.Close();
                adapter.Dispose();
            }
        }

        /// <summary>
        /// The parameter named SystemReport is what this method passes as the value to the
        /// adapter's UpdateDefaultReportByReportSeriesName query.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateDefaultReportByReportSeriesName(bool SystemReport, String ReportSeriesName)
        {
            ReportsTableAdapter adapter = new ReportsTableAdapter();
            adapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open) ApplicationCommonData.DBConnection.Open();
            System.Data.OleDb.OleDbTransaction DBTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            adapter.OleDbTransaction = DBTransaction;
            try
            {
                adapter.UpdateDefaultReportByReportSeriesName(SystemReport, ReportSeriesName);
                DBTransaction.Commit();
            }
            catch (Exception ex)
            {
                DBTransaction.Rollback();
                throw ex;
            }
            finally
            {
                ApplicationCommonData.DBConnection.Close();
                adapter.Dispose();
            }
        }

        /// <summary>
        /// The flag named SystemReport goes to the adapter's UpdateDefaultReportByReportKey query
        /// with the key, inside one transaction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateDefaultReportByReportKey(bool SystemReport, String ReportKey)
        {
            ReportsTableAdapter adapter = new ReportsTableAdapter();
            adapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open) ApplicationCommonData.DBConnection.Open();
            System.Data.OleDb.OleDbTransaction DBTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            adapter.OleDbTransaction = DBTransaction;
            try
            {
                adapter.UpdateDefaultReportByReportKey(SystemReport, ReportKey);
                DBTransaction.Commit();
            }
            catch (Exception ex)
            {
                DBTransaction.Rollback();
                throw ex;
            }
            finally
            {
                ApplicationCommonData.DBConnection.Close();
                adapter.Dispose();
            }
        }

        /// <summary>
        /// All nine values are passed to the adapter's RegisterReport in the order declared here.
        /// Callers must keep the three trailing flags in the order DefaultReport, SystemReport,
        /// ReportTemplete.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RegisterReport(String ReportKey, int Sequence, String ReportName, String ReportSeriesName, String Description, byte[] ReportData, bool DefaultReport, bool SystemReport, bool ReportTemplete)
        {
            ReportsTableAdapter adapter = new ReportsTableAdapter();
            adapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open) ApplicationCommonData.DBConnection.Open();
            System.Data.OleDb.OleDbTransaction DBTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            adapter.OleDbTransaction = DBTransaction;
            try
            {
                adapter.RegisterReport(ReportKey, Sequence, ReportName, ReportSeriesName, Description, ReportData, DefaultReport, SystemReport, ReportTemplete);
                DBTransaction.Commit();
            }
            catch (Exception ex)
            {
                DBTransaction.Rollback();
                throw ex;
            }
            finally
            {
                ApplicationCommonData.DBConnection.Close();
                adapter.Dispose();
            }
        }

        /// <summary>
        /// This is the one report writer that neither opens the shared connection nor begins a
        /// transaction. The delete runs in whatever state the connection is in, and the connection
        /// is not closed afterward.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteReportByReportKey(String ReportKey)
        {
            ReportsTableAdapter adapter = new ReportsTableAdapter();
            adapter.Connection = ApplicationCommonData.DBConnection;
            try
            {
                adapter.DeleteReportByReportKey(ReportKey);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                adapter.Dispose();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SaveReports(EasyMoneyDatabaseDataSet.ReportsDataTable targetDataTable)
        {
            // GetChanges returns null when no row is added, modified or deleted. In that case the
            // method returns before touching the connection.
            if (targetDataTable.GetChanges() == null)
                return;
            ReportsTableAdapter adapter = new ReportsTableAdapter();
            adapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open) ApplicationCommonData.DBConnection.Open();
            System.Data.OleDb.OleDbTransaction DBTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            adapter.OleDbTransaction = DBTransaction;
            try
            {
                // Update receives a fresh copy holding only the changed rows, taken by a second
                // GetChanges call.
                adapter.Update((EasyMoneyDatabaseDataSet.ReportsDataTable)targetDataTable.GetChanges());
                DBTransaction.Commit();
                // Row states in the caller's table are accepted only after the commit. After a
                // rollback those rows stay pending, so the same table can be saved again.
                targetDataTable.AcceptChanges();
            }
            catch (Exception ex)
            {
                DBTransaction.Rollback();
                throw ex;
            }
            finally
            {
                ApplicationCommonData.DBConnection.Close();
                adapter.Dispose();
            }
        }
        #endregion

        #region Accounts

        /// <summary>
        /// Unlike the writers, this check binds the connection but never opens or closes it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool CheckAccountNameExists(String AccountName)
        {
            bool returnValue = false;
            AccountsTableAdapter adapter = new AccountsTableAdapter();
            adapter.Connection = ApplicationCommonData.DBConnection;
            // The scalar result goes through Convert.ToBoolean. A null object gives false, and for
            // a numeric count any nonzero value gives true.
            if (Convert.ToBoolean(adapter.CheckAccountNameExists(AccountName)) == true)
            {
                returnValue = true;
            }
            else
            {
                returnValue = false;
            }
            return returnValue;
        }

        #endregion

        #region Users

        /// <summary>
        /// This reports whether the adapter's CheckUserIDPassword query yields a value that
        /// Convert.ToBoolean reads as true. No transaction is used, and the connection is left as
        /// found.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool CheckUserPassword(String UserID, String UserPassword)
        {
            bool returnValue = false;
            UsersTableAdapter adapter = new UsersTableAdapter();
            adapter.Connection = ApplicationCommonData.DBConnection;
            if (Convert.ToBoolean(adapter.CheckUserIDPassword(UserID, UserPassword)) == true)
            {
                returnValue = true;
            }
            else
            {
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// This is the same read-only pattern as CheckUserPassword, applied to the adapter's
        /// CheckUserClosed query for one user ID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool CheckUserClosed(String UserID)
        {
            bool returnValue = false;
            UsersTableAdapter adapter = new UsersTableAdapter();
            adapter.Connection = ApplicationCommonData.DBConnection;
            if (Convert.ToBoolean(adapter.CheckUserClosed(UserID)) == true)
            {
                returnValue = true;
            }
            else
            {
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// This writes a new password for one user inside its own transaction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateUserPassword(String UserID, String UserPassword)
        {
            UsersTableAdapter adapter = new UsersTableAdapter();
            adapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open) ApplicationCommonData.DBConnection.Open();
            System.Data.OleDb.OleDbTransaction DBTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            adapter.OleDbTransaction = DBTransaction;
            try
            {
                // The adapter takes the new password first and the user ID second, which is the
                // reverse of this method's own parameters.
                adapter.UpdateUserPassword(UserPassword, UserID);
                DBTransaction.Commit();
            }
            catch (Exception ex)
            {
                DBTransaction.Rollback();
                throw ex;
            }
            finally
            {
                ApplicationCommonData.DBConnection.Close();
                adapter.Dispose();
            }
        }

        #endregion

        #region PublicInformation

        /// <summary>
        /// Returns null when the lookup yields no object, and otherwise returns the value as a
        /// string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public String GetPublicInformationValueByPublicInformationID(String PublicInformationID)
        {
            var returnValue = String.Empty;

            PublicInformationTableAdapter adapter = new PublicInformationTableAdapter();
            adapter.Connection = ApplicationCommonData.DBConnection;

            object publicInformationValue = null;
            try
            {
                publicInformationValue = adapter.GetPublicInformationValueByPublicInformationID(PublicInformationID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // A database DBNull result is not null, so it falls to the else branch, where
            // Convert.ToString turns DBNull.Value into an empty string. Callers can therefore see
            // either null or an empty string for "no value".
            if (publicInformationValue == null)
            {
                returnValue = null;
            }
            else
            {
                returnValue = Convert.ToString(publicInformationValue);
            }

            return returnValue;
        }

        /// <summary>
        /// This is the same read-only boolean check as CheckAccountNameExists, run against the
        /// public information table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool CheckPublicInformationIDExists(String PublicInformationID)
        {
            var returnValue = false;

            PublicInformationTableAdapter adapter = new PublicInformationTableAdapter();
            adapter.Connection = ApplicationCommonData.DBConnection;
            if (Convert.ToBoolean(adapter.CheckPublicInformationIDExists(PublicInformationID)) == true)
            {
                returnValue = true;
            }
            else
            {
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Inserts one ID and value pair in its own transaction. Any failure from the insert rolls
        /// back and is rethrown to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InsertPublicInformation(String PublicInformationID, String PublicInformationValue)
        {
            PublicInformationTableAdapter adapter = new PublicInformationTableAdapter();
            adapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open) ApplicationCommonData.DBConnection.Open();
            System.Data.OleDb.OleDbTransaction DBTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            adapter.OleDbTransaction = DBTransaction;
            try
            {
                adapter.InsertPublicInformation(PublicInformationID, PublicInformationValue);
                DBTransaction.Commit();
            }
            catch (Exception ex)
            {
                DBTransaction.Rollback();
                throw ex;
            }
            finally
            {
                ApplicationCommonData.DBConnection.Close();
                adapter.Dispose();
            }
        }

        /// <summary>
        /// The new value comes first and the existing ID, named Original_PublicInformationID, comes
        /// second. Both are passed to the adapter in that order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdatePublicInformationValue(String PublicInformationValue, String Original_PublicInformationID)
        {
            PublicInformationTableAdapter adapter = new PublicInformationTableAdapter();
            adapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open) ApplicationCommonData.DBConnection.Open();
            System.Data.OleDb.OleDbTransaction DBTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            adapter.OleDbTransaction = DBTransaction;
            try
            {
                adapter.UpdatePublicInformationValue(PublicInformationValue, Original_PublicInformationID);
                DBTransaction.Commit();
            }
            catch (Exception ex)
            {
                DBTransaction.Rollback();
                throw ex;
            }
            finally
            {
                ApplicationCommonData.DBConnection.Close();
                adapter.Dispose();
            }
        }

        #endregion

        #region Accounts
        /// <summary>
        /// Calls the adapter's CreateAccount with all seven values in one transaction. The
        /// CurrentAmount supplied here is stored as given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CreateNewAccount(String AccountName, decimal CurrentAmount, String AccountType, String AccountNo, String BankAddress, String Remarks, bool Closed)
        {
            AccountsTableAdapter adapter = new AccountsTableAdapter();
            adapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open) ApplicationCommonData.DBConnection.Open();
            System.Data.OleDb.OleDbTransaction DBTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            adapter.OleDbTransaction = DBTransaction;
            try
            {
                adapter.CreateAccount(AccountName, CurrentAmount, AccountType, AccountNo, BankAddress, Remarks, Closed);
                DBTransaction.Commit();
            }
            catch (Exception ex)
            {
                DBTransaction.Rollback();
                throw ex;
            }
            finally
            {
                ApplicationCommonData.DBConnection.Close();
                adapter.Dispose();
            }
        }

        /// <summary>
        /// AccountName is the last argument, both here and in the adapter call. Positional callers
        /// must keep the other six values ahead of it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateAccountInformation(decimal CurrentAmount, String AccountType, String AccountNo, String BankAddress, string Remarks, bool Closed, String AccountName)
        {
            AccountsTableAdapter adapter = new AccountsTableAdapter();            
            adapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open) ApplicationCommonData.DBConnection.Open();
            System.Data.OleDb.OleDbTransaction DBTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            adapter.OleDbTransaction = DBTransaction;
            try
            {
                adapter.UpdateAccountInformation(CurrentAmount, AccountType, AccountNo, BankAddress, Remarks, Closed, AccountName);
                DBTransaction.Commit();
            }
            catch (Exception ex)
            {
                DBTransaction.Rollback();
                throw ex;
            }
            finally
            {
                ApplicationCommonData.DBConnection.Close();
                adapter.Dispose();
            }
        }

        /// <summary>
        /// Removes one account by name in its own transaction. Transfers that name the account are
        /// not touched by this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteTargetAccount(String AccountName)
        {
            AccountsTableAdapter adapter = new AccountsTableAdapter();
            adapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open) ApplicationCommonData.DBConnection.Open();
            System.Data.OleDb.OleDbTransaction DBTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            adapter.OleDbTransaction = DBTransaction;
            try
            {
                adapter.DeleteTargetAccount(AccountName);
                DBTransaction.Commit();
            }
            catch (Exception ex)
            {
                DBTransaction.Rollback();
                throw ex;
            }
            finally
            {
                ApplicationCommonData.DBConnection.Close();
                adapter.Dispose();
            }
        }
        #endregion

        #region TransferMoney

        /// <summary>
        /// The two balance calls and the transfer record share one transaction. A failure in any of
        /// the three undoes all of them. For example, moving 50 from A to B runs
        /// TransferMoneyFromAccount(50, A), then TransferMoneyToAccount(50, B), then inserts the
        /// record.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void TransferMoneyFromAccountToAnother(DateTime TransferDate, String FromAccountName, String ToAccountName, decimal Amount, String EmployeeName, String Remarks)
        {
            AccountsTableAdapter accountsAdapter = new AccountsTableAdapter();            
            TransferMoneyTableAdapter transferAdapter = new TransferMoneyTableAdapter();

            accountsAdapter.Connection = ApplicationCommonData.DBConnection;            
            transferAdapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open) ApplicationCommonData.DBConnection.Open();
            System.Data.OleDb.OleDbTransaction DBTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            accountsAdapter.OleDbTransaction = DBTransaction;            
            transferAdapter.OleDbTransaction = DBTransaction;
            try
            {
                // Both account adapters and the transfer adapter hold the same transaction, so
                // their commands run against the same pending changes.
                accountsAdapter.TransferMoneyFromAccount(Amount, FromAccountName);
                accountsAdapter.TransferMoneyToAccount(Amount, ToAccountName);                
                // Each transfer row gets a new GUID string as its ID. Later edits and deletes
                // locate the row by that ID.
                transferAdapter.TransferMoney(Guid.NewGuid().ToString(), TransferDate, FromAccountName, ToAccountName, Amount, EmployeeName, Remarks);
                DBTransaction.Commit();
            }
            catch (Exception ex)
            {
                DBTransaction.Rollback();
                throw ex;
            }
            finally
            {
                ApplicationCommonData.DBConnection.Close();
                accountsAdapter.Dispose();
                transferAdapter.Dispose();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void TransferMoneyUpdateToFromAccountToAnother(String TargetTransferID, DateTime TransferDate, String FromAccountName, String ToAccountName, decimal Amount, String EmployeeName, String Remarks)
        {
            // These locals hold the stored transfer, so its effect on the balances can be reversed
            // before the new values are applied.
            String OriginFromAccountName = String.Empty;
            String OriginToAccountName = String.Empty;
            decimal? OriginAmount = 0;

            //Adapters
            AccountsTableAdapter accountsAdapter = new AccountsTableAdapter();            
            TransferMoneyTableAdapter transferAdapter = new TransferMoneyTableAdapter();
            
            accountsAdapter.Connection = ApplicationCommonData.DBConnection;
            transferAdapter.Connection = ApplicationCommonData.DBConnection;

            //Open DB
            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open) ApplicationCommonData.DBConnection.Open();
            // The stored names and amount are read before the transaction begins, while the
            // adapter has no transaction assigned. A failure in these reads happens outside the
            // try block.
            OriginFromAccountName = transferAdapter.GetFromAccountNameByTransferID(TargetTransferID);
            OriginToAccountName = transferAdapter.GetToAccountNameByTransferID(TargetTransferID);
            OriginAmount = transferAdapter.GetAmountByTransferID(TargetTransferID);
            // If the amount query yields no value, the amount is treated as 0, and the reversal
            // below then changes no balance.
            if (OriginAmount.HasValue == false)
                OriginAmount = 0;

            System.Data.OleDb.OleDbTransaction DBTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            accountsAdapter.OleDbTransaction = DBTransaction;
            transferAdapter.OleDbTransaction = DBTransaction;
            try
            {
                // The stored transfer is undone with the mirror calls: the original source gets
                // TransferMoneyToAccount and the original destination gets
                // TransferMoneyFromAccount. For example, if 100 went from A to B and is edited to
                // 150 from A to C, A gets To(100), B gets From(100), then A gets From(150) and C
                // gets To(150).
                accountsAdapter.TransferMoneyToAccount(OriginAmount, OriginFromAccountName);
                accountsAdapter.TransferMoneyFromAccount(OriginAmount, OriginToAccountName);

                // The new transfer is applied with the same pair of calls that
                // TransferMoneyFromAccountToAnother uses, in the same transaction as the reversal.
                accountsAdapter.TransferMoneyFromAccount(Amount, FromAccountName);
                accountsAdapter.TransferMoneyToAccount(Amount, ToAccountName);
                // The new values are written over the row TargetTransferID, which keeps its ID.
                transferAdapter.Update(TargetTransferID, TransferDate, FromAccountName, ToAccountName, Amount, EmployeeName, Remarks, TargetTransferID);

                //Submit and commit
                DBTransaction.Commit();
            }
            catch (Exception ex)
            {
                // Rolling back here undoes the reversal and the new transfer together, so the
                // balances never keep only one of them.
                DBTransaction.Rollback();
                throw ex;
            }
            finally
            {
                ApplicationCommonData.DBConnection.Close();
                accountsAdapter.Dispose();
                transferAdapter.Dispose();
            }
        }

        /// <summary>
        /// Reverses and deletes each listed transfer, all inside one transaction. A failure on any
        /// ID rolls back every earlier reversal and delete as well.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteTransferMoneys(String[] TargetTransferIDs)
        {
            // An empty array returns at once, before any adapter is created or the connection is
            // opened.
            if (TargetTransferIDs.Length == 0)
                return;
            String OriginFromAccountName = String.Empty;
            String OriginToAccountName = String.Empty;
            decimal? OriginAmount = 0;

            //Adapters
            AccountsTableAdapter accountsAdapter = new AccountsTableAdapter();            
            TransferMoneyTableAdapter transferAdapter = new TransferMoneyTableAdapter();
            
            accountsAdapter.Connection = ApplicationCommonData.DBConnection;
            transferAdapter.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open) ApplicationCommonData.DBConnection.Open();
            System.Data.OleDb.OleDbTransaction DBTransaction = ApplicationCommonData.DBConnection.BeginTransaction();
            accountsAdapter.OleDbTransaction = DBTransaction;
            transferAdapter.OleDbTransaction = DBTransaction;
            try
            {
                for (int index = 0; index < TargetTransferIDs.Length; index++)
                {
                    // The locals are reset on every pass, so values from one ID never carry over
                    // to the next.
                    OriginFromAccountName = String.Empty;
                    OriginToAccountName = String.Empty;
                    OriginAmount = 0;
                    OriginFromAccountName = transferAdapter.GetFromAccountNameByTransferID(TargetTransferIDs[index]);
                    OriginToAccountName = transferAdapter.GetToAccountNameByTransferID(TargetTransferIDs[index]);
                    // These reads run inside the transaction, so they see rows already changed
                    // earlier in the loop. If an ID repeats and its row is already gone, a missing
                    // amount becomes 0 and that pass changes no balance.
                    OriginAmount = transferAdapter.GetAmountByTransferID(TargetTransferIDs[index]);
                    if (OriginAmount.HasValue == false)
                        OriginAmount = 0;
                    // This is the same mirror reversal as in
                    // TransferMoneyUpdateToFromAccountToAnother. It must run before the delete,
                    // because the stored values are read from the row that the delete removes.
                    accountsAdapter.TransferMoneyToAccount(OriginAmount, OriginFromAccountName);
                    accountsAdapter.TransferMoneyFromAccount(OriginAmount, OriginToAccountName);
                    transferAdapter.Delete(TargetTransferIDs[index]);
                }
                // There is one commit for the whole batch, so either all listed transfers are
                // reversed and deleted, or none are.
                DBTransaction.Commit();
            }
            catch (Exception ex)
            {
                DBTransaction.Rollback();
                throw ex;
            }
            finally
            {
                ApplicationCommonData.DBConnection.Close();
                accountsAdapter.Dispose();
                transferAdapter.Dispose();
            }
        }


        #endregion
    }
}
