/*
 * Brings an OLE DB data file up to version 3.30 by writing one key/value entry into its
 * PublicInformation table. UpdateToNewVersion fills a Patch0312 dataset's PublicInformation table
 * over a connection built from the source file path. It then either overwrites the value of the
 * row found by that key or adds a new row when none exists. A second table adapter on the same
 * connection writes the change back inside a transaction, which is committed on success and rolled
 * back on failure. The connection is closed and the dataset disposed in either case.
 */
using System;
using System.Data;

namespace BravaTec.EasyMoney.DatabaseUpdater.Patch0330
{
    /// <summary>
    /// Upgrade to data file version 3.30.
    /// </summary>
    public class UpdateManager : Base.UpdateManagerBase
    {
        new public const string DataBaseVersionKey = "DataBaseVersion";
        new public const string DataBaseVersionValue = "3.30";

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void UpdateToNewVersion(string SourceDataFile)
        {
            Patch0312.Patch0312DataSet ds = new Patch0312.Patch0312DataSet();
            // The source file path is formatted into the connection string, and the connection is
            // left closed here.
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(string.Format(ModuleStrings.ManifestModule.ResolveString(33556904), SourceDataFile));
            Patch0312.Patch0312DataSetTableAdapters.PublicInformationTableAdapter piTable = new Patch0312.Patch0312DataSetTableAdapters.PublicInformationTableAdapter();
            piTable.Connection = conn;
            try
            {
                piTable.Fill(ds.PublicInformation);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                piTable.Dispose();
            }

            Patch0312.Patch0312DataSet.PublicInformationRow row;
            try
            {
                // Looking the key up first decides between updating in place and inserting, so
                // running the patch again leaves one row for the key rather than adding a
                // duplicate.
                var lRow = ds.PublicInformation.FindByPublicInformationID(ModuleStrings.ManifestModule.ResolveString(242));
                if (lRow != null)
                {
                    ds.PublicInformation.FindByPublicInformationID(ModuleStrings.ManifestModule.ResolveString(242)).PublicInformationValue = ModuleStrings.ManifestModule.ResolveString(71636);
                }
                else
                {
                    // A newly added row is in the Added state, so the later Update issues an
                    // INSERT for it instead of an UPDATE.
                    row = ds.PublicInformation.NewPublicInformationRow();
                    row.PublicInformationID = ModuleStrings.ManifestModule.ResolveString(242);
                    row.PublicInformationValue = ModuleStrings.ManifestModule.ResolveString(71636);
                    ds.PublicInformation.AddPublicInformationRow(row);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                piTable.Dispose();
            }

            Patch0312.Patch0312DataSetTableAdapters.TableAdapterManager tableAdapterManager = new Patch0312.Patch0312DataSetTableAdapters.TableAdapterManager();
            tableAdapterManager.PublicInformationTableAdapter = new Patch0312.Patch0312DataSetTableAdapters.PublicInformationTableAdapter();
            tableAdapterManager.Connection = conn;
            tableAdapterManager.PublicInformationTableAdapter.Connection = conn;
            // Fill leaves a connection it opened itself closed again, and a transaction can only
            // begin on an open connection.
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            System.Data.OleDb.OleDbTransaction transaction = conn.BeginTransaction();
            // The adapter's commands must be enlisted in the pending transaction, or OLE DB
            // refuses to run them on this connection.
            tableAdapterManager.PublicInformationTableAdapter.Transaction = transaction;
            try
            {
                // Update sends only rows whose state has changed, here the single modified or
                // added row.
                tableAdapterManager.PublicInformationTableAdapter.Update(ds.PublicInformation);
                transaction.Commit();
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                throw ex;
            }
            finally
            {
                conn.Close();
                ds.Dispose();
            }
        }
    }
}
