/*
 * Brings a data file to database version 3.8 by setting the DataBaseVersion entry in
 * PublicInformation and inserting four system report rows. UpdateToNewVersion reads
 * PublicInformation through a table adapter and makes every change in the typed DataSet in memory.
 * It then opens the shared connection, starts one OleDb transaction, and writes PublicInformation
 * followed by Reports. Both writes commit together or are rolled back together, and any exception
 * is rethrown to the caller.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using BravaTec.EasyMoney.DatabaseUpdater.Base;
using BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters;
using BravaTec.EasyMoney.DatabaseUpdater.Resources;


namespace BravaTec.EasyMoney.DatabaseUpdater.Patch0301
{
    public class UpdateManager0308 : UpdateManagerBase
    {
        /// <summary>
        /// These are the same key and value that UpdateToNewVersion writes as literals, so change
        /// both places together.
        /// </summary>
        public const string DataBaseVersionKey = "DataBaseVersion";
        public const string DataBaseVersionValue = "3.8";
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateToNewVersion(string SourceDataFile)
        {
            var dateSet = new Patch0301DataSet();

            string strLocalConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source='" + SourceDataFile + "'";
            var oleDbConnection = new OleDbConnection(strLocalConnection);

            var pubTa = new PublicInformationTableAdapter();
            pubTa.Connection = oleDbConnection;

            try
            {
                // Only PublicInformation is loaded, so Reports stays empty and the later Reports
                // update inserts just the four rows added below. DataAdapter.Fill opens the closed
                // connection and closes it again, and a failure here is rethrown before anything
                // is written.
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
                // FindByPublicInformationID looks the row up by its key and returns null when the
                // file has no version row. In that case a new row is added, so Update inserts it
                // instead of modifying an existing one.
                if (objRow != null)
                {
                    dateSet.PublicInformation.FindByPublicInformationID("DataBaseVersion").PublicInformationValue = "3.8";
                }
                else
                {
                    Patch0301DataSet.PublicInformationRow objinformation = dateSet.PublicInformation.NewPublicInformationRow();
                    objinformation.PublicInformationID = "DataBaseVersion";
                    objinformation.PublicInformationValue = "3.8";
                    dateSet.PublicInformation.AddPublicInformationRow(objinformation);
                }


                Patch0301DataSet.ReportsRow objReport;

                //页眉报表
                objReport = dateSet.Reports.NewReportsRow();
                // The two template rows have ReportTemplete true and DefaultReport false, and the
                // two rows after them have the reverse. All four are SystemReport with Sequence 1,
                // and each becomes an insert because its RowState is Added.
                objReport.ReportKey = "September840909";
                objReport.Sequence = 1;
                objReport.ReportName = "0301.Paihao.rpt模版";
                objReport.ReportSeriesName = "账户系统单据头管理表";
                objReport.Description = "报表生成的模版";
                objReport.ReportData = RedirectReportString.SeptemberPatch0301Paihaotemplate();
                objReport.DefaultReport = false;
                objReport.SystemReport = true;
                objReport.ReportTemplete = true;
                dateSet.Reports.AddReportsRow(objReport);

                //页脚报表
                objReport = dateSet.Reports.NewReportsRow();
                objReport.ReportKey = "September864600";
                objReport.Sequence = 1;
                objReport.ReportName = "0301.Foot.rpt模版";
                objReport.ReportSeriesName = "账户系统单据尾管理表";
                objReport.Description = "报表生成的模版";
                objReport.ReportData = RedirectReportString.SeptemberPatch0301Foottemplate();
                objReport.DefaultReport = false;
                objReport.SystemReport = true;
                objReport.ReportTemplete = true;
                dateSet.Reports.AddReportsRow(objReport);



                // This is the non-template row in the same series as the header template; it is
                // flagged as the default and loads its data from its own resource method.
                objReport = dateSet.Reports.NewReportsRow();
                objReport.ReportKey = "Patch0301Paihao";
                objReport.Sequence = 1;
                objReport.ReportName = "0301.Paihao.rpt";
                objReport.ReportSeriesName = "账户系统单据头管理表";
                objReport.Description = "页眉报表";
                objReport.ReportData = RedirectReportString.Patch0301Paihao();
                objReport.DefaultReport = true;
                objReport.SystemReport = true;
                objReport.ReportTemplete = false;
                dateSet.Reports.AddReportsRow(objReport);



                objReport = dateSet.Reports.NewReportsRow();
                objReport.ReportKey = "Patch0301Foot";
                objReport.Sequence = 1;
                objReport.ReportName = "0301.Foot.rpt";
                objReport.ReportSeriesName = "账户系统单据尾管理表";
                objReport.Description = "页脚报表";
                objReport.ReportData = RedirectReportString.Patch0301Foot();
                objReport.DefaultReport = true;
                objReport.SystemReport = true;
                objReport.ReportTemplete = false;
                dateSet.Reports.AddReportsRow(objReport);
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
            // The manager's Connection is set, but the writes below call each adapter's Update
            // directly. Each adapter therefore also gets the connection here and, further down,
            // the transaction.
            objTableAdapterManager.Connection = oleDbConnection;
            objTableAdapterManager.PublicInformationTableAdapter.Connection = oleDbConnection;
            objTableAdapterManager.ReportsTableAdapter.Connection = oleDbConnection;


            // The Fill above left the connection closed, and BeginTransaction needs it open.
            if (oleDbConnection.State != ConnectionState.Open)
            {
                oleDbConnection.Open();
            }

            OleDbTransaction objTransaction = oleDbConnection.BeginTransaction();
            // OleDb refuses to run a command on a connection with a pending transaction unless the
            // command carries that transaction.
            objTableAdapterManager.PublicInformationTableAdapter.Transaction = objTransaction;
            objTableAdapterManager.ReportsTableAdapter.Transaction = objTransaction;

            try
            {
                // The version row is written first, but it only persists if all four report
                // inserts also succeed and Commit is reached.
                objTableAdapterManager.PublicInformationTableAdapter.Update(dateSet.PublicInformation);
                objTableAdapterManager.ReportsTableAdapter.Update(dateSet.Reports);
                objTransaction.Commit();
            }
            catch (Exception exception)
            {
                objTransaction.Rollback();
                throw exception;
            }
            finally
            {
                // This runs after a commit or a rollback alike, closing the connection opened
                // above and disposing the DataSet.
                oleDbConnection.Close();
                dateSet.Dispose();
            }
        }
    }
}
