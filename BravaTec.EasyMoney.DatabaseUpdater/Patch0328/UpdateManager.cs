/*
 * Brings a data file to database version 3.28 by writing the DataBaseVersion entry of
 * PublicInformation through the Patch0312 DataSet. The method reads the table, edits or adds the
 * version row in memory, and then sends that single change inside an OleDb transaction on the same
 * connection. No other table is touched; on failure the transaction is rolled back and the
 * exception is passed to the caller.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using BravaTec.EasyMoney.DatabaseUpdater.Base;
using BravaTec.EasyMoney.DatabaseUpdater.Patch0312;
using BravaTec.EasyMoney.DatabaseUpdater.Patch0312.Patch0312DataSetTableAdapters;


namespace BravaTec.EasyMoney.DatabaseUpdater.Patch0328
{
    public class UpdateManager : UpdateManagerBase
    {
        public const string DataBaseVersionKey = "DataBaseVersion";
        /// <summary>
        /// These are identical to the literals used in UpdateToNewVersion, so keep both in step.
        /// </summary>
        public const string DataBaseVersionValue = "3.28";
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateToNewVersion(string SourceDataFile)
        {
            var dateSet = new Patch0312DataSet();

            string strLocalConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + SourceDataFile + "\"";
            var oleDbConnection = new OleDbConnection(strLocalConnection);

            var pubTa = new PublicInformationTableAdapter();
            pubTa.Connection = oleDbConnection;

            try
            {
                // Only PublicInformation is read. Fill opens the still-closed connection and
                // closes it afterwards, and a failure here stops the method before any write.
                pubTa.Fill(dateSet.PublicInformation);
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                pubTa.Dispose();
            }

            try
            {
                //更新DataBaseVersion Information
                Patch0312DataSet.PublicInformationRow objRow = dateSet.PublicInformation.FindByPublicInformationID("DataBaseVersion");
                // The key lookup yields null for a file without a version row, so a row is created
                // and later inserted. Otherwise the existing value is overwritten.
                if (objRow != null)
                {
                    dateSet.PublicInformation.FindByPublicInformationID("DataBaseVersion").PublicInformationValue = "3.28";
                }
                else
                {
                    Patch0312DataSet.PublicInformationRow objinformation = dateSet.PublicInformation.NewPublicInformationRow();
                    objinformation.PublicInformationID = "DataBaseVersion";
                    objinformation.PublicInformationValue = "3.28";
                    dateSet.PublicInformation.AddPublicInformationRow(objinformation);
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                pubTa.Dispose();
            }

            var objTableAdapterManager = new TableAdapterManager();
            objTableAdapterManager.PublicInformationTableAdapter = new PublicInformationTableAdapter();
            // Just one adapter is registered, because PublicInformation is the only table this
            // step writes.
            objTableAdapterManager.Connection = oleDbConnection;
            objTableAdapterManager.PublicInformationTableAdapter.Connection = oleDbConnection;

            if (oleDbConnection.State != ConnectionState.Open)
            {
                oleDbConnection.Open();
            }

            OleDbTransaction objTransaction = oleDbConnection.BeginTransaction();
            // OleDb requires each command on the connection to carry the pending transaction, so
            // the adapter gets it before Update runs.
            objTableAdapterManager.PublicInformationTableAdapter.Transaction = objTransaction;

            try
            {
                objTableAdapterManager.PublicInformationTableAdapter.Update(dateSet.PublicInformation);

                objTransaction.Commit();
            }
            catch (Exception exception)
            {
                // Undoing the transaction keeps the previous version value in the file.
                objTransaction.Rollback();
                throw exception;
            }
            finally
            {
                oleDbConnection.Close();
                dateSet.Dispose();
            }
        }
    }
}
