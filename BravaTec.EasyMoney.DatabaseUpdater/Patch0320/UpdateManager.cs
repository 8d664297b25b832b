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
        public const string DataBaseVersionKey = "DataBaseVersion";
        public const string DataBaseVersionValue = "3.20";

        /// <summary>
        /// This sub updates the datbase to version 3.20.
        /// </summary>
        /// <param name="SourceDataFile">A <see cref="System.String"/> indicating the source data file (database).</param>
        public override void UpdateToNewVersion(string SourceDataFile)
        {
            // Changes stay in this in-memory copy until the adapter's Update writes them inside
            // the transaction.
            Patch0301DataSet DataSet1 = new Patch0301DataSet();
            OleDbConnection DBConnection = new OleDbConnection(string.Format(Resources.DatabaseConnectionString, SourceDataFile));
            PublicInformationTableAdapter Data1 = new PublicInformationTableAdapter();
            Data1.Connection = DBConnection;
            try
            {
                // Fill opens and closes the connection itself when it is closed.
                Data1.Fill(DataSet1.PublicInformation);
            }
            catch (Exception eror)
            {
                throw eror;
            }
            finally
            {
                Data1.Dispose();
            }
            Patch0301DataSet.PublicInformationRow dR2;
            try
            {
                // Upsert on the base-currency key: the existing value is overwritten or a new row
                // is added, so repeated runs leave one entry.
                dR2 = DataSet1.PublicInformation.FindByPublicInformationID(Resources.InformationTypeCurrencyBase);
                if (dR2 != null)
                {
                    DataSet1.PublicInformation.FindByPublicInformationID(Resources.InformationTypeCurrencyBase).PublicInformationValue
                        = Resources.BaseCurrencyID;
                }
                else
                {
                    dR2 = DataSet1.PublicInformation.NewPublicInformationRow();
                    dR2.PublicInformationID = Resources.InformationTypeCurrencyBase;
                    dR2.PublicInformationValue = Resources.BaseCurrencyID;
                    DataSet1.PublicInformation.AddPublicInformationRow(dR2);
                }
                // The version row is set to 3.20 the same way, so the upgrade is recorded.
                dR2 = DataSet1.PublicInformation.FindByPublicInformationID(DataBaseVersionKey);
                if (dR2 != null)
                {
                    dR2.PublicInformationValue = DataBaseVersionValue;
                }
                else
                {
                    dR2 = DataSet1.PublicInformation.NewPublicInformationRow();
                    dR2.PublicInformationID = DataBaseVersionKey;
                    dR2.PublicInformationValue = DataBaseVersionValue;
                    DataSet1.PublicInformation.AddPublicInformationRow(dR2);
                }
            }
            catch (Exception eror)
            {
                throw eror;
            }
            finally
            {
                Data1.Dispose();
            }
            TableAdapterManager Data2 = new TableAdapterManager();
            Data2.PublicInformationTableAdapter = new PublicInformationTableAdapter();

            // The same connection object is shared, so the adapter's commands run against the
            // connection that owns the transaction.
            Data2.Connection = DBConnection;
            Data2.PublicInformationTableAdapter.Connection = DBConnection;
            // BeginTransaction requires an open connection.
            if (DBConnection.State != System.Data.ConnectionState.Open)
            {
                DBConnection.Open();
            }

            OleDbTransaction TArts = DBConnection.BeginTransaction();

            // OleDb rejects commands on a connection with a pending transaction unless they carry
            // it.
            Data2.PublicInformationTableAdapter.Transaction = TArts;
            try
            {
                Data2.PublicInformationTableAdapter.Update(DataSet1.PublicInformation);
                TArts.Commit();
            }
            catch (Exception eror)
            {
                // Undoes any rows already written, then rethrows to the caller.
                TArts.Rollback();
                throw eror;
            }
            finally
            {
                // Runs after both commit and rollback, so the data file is never left open.
                DBConnection.Close();
                DataSet1.Dispose();
            }
        }
    }
}
