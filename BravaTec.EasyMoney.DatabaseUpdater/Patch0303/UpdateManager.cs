/*
 * Moves a data file to database version 3.10. It sets or adds the DataBaseVersion row in
 * PublicInformation and, in the same transaction, calls UpdateReportSeriesName on the Reports
 * adapter with two series names. No report rows are loaded or added, so the Reports adapter serves
 * only for that query. The PublicInformation update and the query commit together or are rolled
 * back together, and any exception is rethrown.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using BravaTec.EasyMoney.DatabaseUpdater.Base;
using BravaTec.EasyMoney.DatabaseUpdater.Patch0301;
using BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters;

namespace BravaTec.EasyMoney.DatabaseUpdater.Patch0303
{
    public class UpdateManager : UpdateManagerBase
    {
        public const string DataBaseVersionKey = "DataBaseVersion";
        /// <summary>
        /// These match the literals written in UpdateToNewVersion, so keep both in step.
        /// </summary>
        public const string DataBaseVersionValue = "3.10";
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateToNewVersion(string SourceDataFile)
        {
            var dateSet = new Patch0301DataSet();

            string strLocalConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + SourceDataFile + "\"";
            var oleDbConnection = new OleDbConnection(strLocalConnection);

            var pubTa = new PublicInformationTableAdapter();
            pubTa.Connection = oleDbConnection;


            try
            {
                // This loads PublicInformation only. Fill opens and closes the connection itself,
                // and any failure surfaces before a transaction exists.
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
                Patch0301DataSet.PublicInformationRow objRow = dateSet.PublicInformation.FindByPublicInformationID("DataBaseVersion");
                // Null means there is no version row yet, so one is added and later inserted.
                // Otherwise the existing row's value is replaced.
                if (objRow != null)
                {
                    dateSet.PublicInformation.FindByPublicInformationID("DataBaseVersion").PublicInformationValue = "3.10";
                }
                else
                {
                    Patch0301DataSet.PublicInformationRow objinformation = dateSet.PublicInformation.NewPublicInformationRow();
                    objinformation.PublicInformationID = "DataBaseVersion";
                    objinformation.PublicInformationValue = "3.10";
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
            objTableAdapterManager.ReportsTableAdapter = new ReportsTableAdapter();

            objTableAdapterManager.Connection = oleDbConnection;
            objTableAdapterManager.PublicInformationTableAdapter.Connection = oleDbConnection;
            objTableAdapterManager.ReportsTableAdapter.Connection = oleDbConnection;


            // The Fill above closed the connection, and a transaction can only begin on an open
            // one.
            if (oleDbConnection.State != ConnectionState.Open)
            {
                oleDbConnection.Open();
            }

            OleDbTransaction objTransaction = oleDbConnection.BeginTransaction();
            objTableAdapterManager.PublicInformationTableAdapter.Transaction = objTransaction;
            objTableAdapterManager.ReportsTableAdapter.Transaction = objTransaction;

            try
            {
                objTableAdapterManager.PublicInformationTableAdapter.Update(dateSet.PublicInformation);
                // The two arguments are the series names the 3.9 step gave its report rows. The
                // query runs on the Reports adapter's connection and transaction set above, which
                // is why that adapter is created and wired in this step.
                objTableAdapterManager.ReportsTableAdapter.UpdateReportSeriesName("账户管理明细表", "账户管理收支明细表");
                objTransaction.Commit();
            }
            catch (Exception exception)
            {
                // Rollback also discards the version change sent just before the query.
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
