/*
 * Upgrades a data file to version 3.20 by loading its PublicInformation table into a typed
 * dataset, setting the base-currency and version rows in memory, and then writing the changes back
 * inside one transaction. One connection is shared by the adapter that fills the table and by the
 * adapter manager that saves it. The fill leaves the connection as it found it, so the save step
 * opens it before beginning the transaction and closes it at the end, on success or failure.
 */
using System;

using BravaTec.EasyMoney.DatabaseUpdater.Base;
using BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters;
using BravaTec.EasyMoney.DatabaseUpdater.Patch0301;
using System.Data.OleDb;

namespace BravaTec.EasyMoney.DatabaseUpdater.Patch0320
{
    /// <summary>
    /// This class has code to update the datbase to version 3.20.
    /// </summary>
    public class UpdateManager : UpdateManagerBase
    {
        /// <summary>
        /// ID and value of the PublicInformation row that records which version the file is at.
        /// </summary>
        public const string DataBaseVersionKey = "DataBaseVersion";
        public const string DataBaseVersionValue = "3.20";

        /// <summary>
        /// This sub updates the datbase to version 3.20.
        /// </summary>
        /// <param name="SourceDataFile">A <see cref="System.String"/> indicating the source data file (database).</param>
        public override void UpdateToNewVersion(string SourceDataFile)
        {
            Patch0301DataSet DataSet1 = new Patch0301DataSet();
            // The file path fills the placeholder in the resource's connection string format.
            OleDbConnection DBConnection = new OleDbConnection(string.Format(Resources.DatabaseConnectionString, SourceDataFile));
            PublicInformationTableAdapter PublicInformationAdapter = new PublicInformationTableAdapter();
            PublicInformationAdapter.Connection = DBConnection;
            try
            {
                PublicInformationAdapter.Fill(DataSet1.PublicInformation);
            }
            catch (Exception eror)
            {
                throw eror;
            }
            finally
            {
                PublicInformationAdapter.Dispose();
            }
            Patch0301DataSet.PublicInformationRow InformationRow;
            try
            {
                // A lookup by primary key returns null when no row has that ID, so a missing row
                // is added instead of updated; the next step treats the version row the same way.
                InformationRow = DataSet1.PublicInformation.FindByPublicInformationID(Resources.InformationTypeCurrencyBase);
                if (InformationRow != null)
                {
                    DataSet1.PublicInformation.FindByPublicInformationID(Resources.InformationTypeCurrencyBase).PublicInformationValue
                        = Resources.BaseCurrencyID;
                }
                else
                {
                    InformationRow = DataSet1.PublicInformation.NewPublicInformationRow();
                    InformationRow.PublicInformationID = Resources.InformationTypeCurrencyBase;
                    InformationRow.PublicInformationValue = Resources.BaseCurrencyID;
                    DataSet1.PublicInformation.AddPublicInformationRow(InformationRow);
                }
                // The version row is set to 3.20 the same way, so the upgrade is recorded.
                InformationRow = DataSet1.PublicInformation.FindByPublicInformationID(DataBaseVersionKey);
                if (InformationRow != null)
                {
                    InformationRow.PublicInformationValue = DataBaseVersionValue;
                }
                else
                {
                    InformationRow = DataSet1.PublicInformation.NewPublicInformationRow();
                    InformationRow.PublicInformationID = DataBaseVersionKey;
                    InformationRow.PublicInformationValue = DataBaseVersionValue;
                    DataSet1.PublicInformation.AddPublicInformationRow(InformationRow);
                }
            }
            catch (Exception eror)
            {
                throw eror;
            }
            finally
            {
                PublicInformationAdapter.Dispose();
            }
            // A separate adapter does the save, because the fill adapter has already been
            // disposed.
            TableAdapterManager AdapterManager = new TableAdapterManager();
            AdapterManager.PublicInformationTableAdapter = new PublicInformationTableAdapter();

            AdapterManager.Connection = DBConnection;
            AdapterManager.PublicInformationTableAdapter.Connection = DBConnection;
            // A transaction can only begin on an open connection.
            if (DBConnection.State != System.Data.ConnectionState.Open)
            {
                DBConnection.Open();
            }

            OleDbTransaction DBTransaction = DBConnection.BeginTransaction();

            // The adapter's commands must be enlisted in the transaction; Update then writes only
            // the rows that were added or changed since the fill.
            AdapterManager.PublicInformationTableAdapter.Transaction = DBTransaction;
            try
            {
                AdapterManager.PublicInformationTableAdapter.Update(DataSet1.PublicInformation);
                DBTransaction.Commit();
            }
            catch (Exception eror)
            {
                // Rolling back undoes both row writes, so the file is not left with only one of
                // the two changes before the error is rethrown.
                DBTransaction.Rollback();
                throw eror;
            }
            finally
            {
                // Runs after a commit or a rollback, so the connection is closed on either path.
                DBConnection.Close();
                DataSet1.Dispose();
            }
        }
    }
}
