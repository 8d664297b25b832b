/*
 * Brings a data file to database version 3.9 by writing the DataBaseVersion entry and inserting
 * two report templates plus two default reports, using the Patch0301 DataSet and adapters. The
 * flow matches the 3.8 step: fill PublicInformation, edit rows in memory, then open the connection
 * and push PublicInformation and Reports through their adapters inside one OleDb transaction. The
 * commit happens only after both updates succeed. Otherwise the transaction is rolled back and the
 * exception goes back to the caller.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using BravaTec.EasyMoney.DatabaseUpdater.Base;
using BravaTec.EasyMoney.DatabaseUpdater.Patch0301;
using BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters;

namespace BravaTec.EasyMoney.DatabaseUpdater.Patch0302
{
    public class UpdateManager : UpdateManagerBase
    {
        /// <summary>
        /// These mirror the literals used in UpdateToNewVersion and must be kept in step with them.
        /// </summary>
        public const string DataBaseVersionKey = "DataBaseVersion";
        public const string DataBaseVersionValue = "3.9";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateToNewVersion(string SourceDataFile)
        {
            var dateSet = new Patch0301DataSet();

            // Here the file path is wrapped in double quotes, and the single connection it creates
            // serves both the read and the transactional write.
            string strLocalConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + SourceDataFile + "\"";
            var oleDbConnection = new OleDbConnection(strLocalConnection);

            var pubTa = new PublicInformationTableAdapter();
            pubTa.Connection = oleDbConnection;

            try
            {
                // This reads only PublicInformation, leaving Reports empty so that the Reports
                // update inserts nothing but the rows built below. Fill opens and closes the
                // connection on its own.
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
                // A null result means the file has no version row yet, so one is created.
                // Otherwise the existing row is modified, and Update sends it back as a change.
                if (objRow != null)
                {
                    dateSet.PublicInformation.FindByPublicInformationID("DataBaseVersion").PublicInformationValue = "3.9";
                }
                else
                {
                    Patch0301DataSet.PublicInformationRow objinformation = dateSet.PublicInformation.NewPublicInformationRow();
                    objinformation.PublicInformationID = "DataBaseVersion";
                    objinformation.PublicInformationValue = "3.9";
                    dateSet.PublicInformation.AddPublicInformationRow(objinformation);
                }

                //版本3.9 报表
                Patch0301DataSet.ReportsRow objReport;

                //明细类报表：全部
                objReport = dateSet.Reports.NewReportsRow();
                // Template rows carry ReportTemplete true and DefaultReport false, and the default
                // rows further down carry the reverse. Every row here is a SystemReport with
                // Sequence 1.
                objReport.ReportKey = "September8182";
                objReport.Sequence = 1;
                objReport.ReportName = "ReportViewAll.rpt模版";
                objReport.ReportSeriesName = "账户管理明细表";
                objReport.Description = "报表生成的模版";
                objReport.ReportData = Resources.RedirectReportString.September8182template();
                objReport.DefaultReport = false;
                objReport.SystemReport = true;
                objReport.ReportTemplete = true;
                dateSet.Reports.AddReportsRow(objReport);

                objReport = dateSet.Reports.NewReportsRow();
                objReport.ReportKey = "September864230";
                objReport.Sequence = 1;
                objReport.ReportName = "Patch0301.Order.rpt模版";
                objReport.ReportSeriesName = "账户管理收支明细表";
                objReport.Description = "报表生成的模版";
                objReport.ReportData = Resources.RedirectReportString.SeptemberPatch0301Ordertemplate();
                objReport.DefaultReport = false;
                objReport.SystemReport = true;
                objReport.ReportTemplete = true;
                dateSet.Reports.AddReportsRow(objReport);

                //明细类报表：全部
                objReport = dateSet.Reports.NewReportsRow();
                objReport.ReportKey = "758681";
                objReport.Sequence = 1;
                objReport.ReportName = "ReportViewAll.rpt";
                objReport.ReportSeriesName = "账户管理明细表";
                objReport.Description = "明细类报表一 - 显示全部账户的明细数据";
                // This default row takes its ReportData from the same resource method as the first
                // template, and the next row likewise reuses the second template's data. Each pair
                // therefore starts with identical report content.
                objReport.ReportData = Resources.RedirectReportString.September8182template();
                objReport.DefaultReport = true;
                objReport.SystemReport = true;
                objReport.ReportTemplete = false;
                dateSet.Reports.AddReportsRow(objReport);

                objReport = dateSet.Reports.NewReportsRow();
                objReport.ReportKey = "758682";
                objReport.Sequence = 1;
                objReport.ReportName = "Patch0301.Order.rpt";
                objReport.ReportSeriesName = "账户管理收支明细表";
                objReport.Description = "账户收支 - 显示全部账户的明细数据";
                objReport.ReportData = Resources.RedirectReportString.SeptemberPatch0301Ordertemplate();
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

            objTableAdapterManager.Connection = oleDbConnection;
            objTableAdapterManager.PublicInformationTableAdapter.Connection = oleDbConnection;
            objTableAdapterManager.ReportsTableAdapter.Connection = oleDbConnection;

            // BeginTransaction needs an open connection, and the Fill above closed it again.
            if (oleDbConnection.State != ConnectionState.Open)
            {
                oleDbConnection.Open();
            }

            OleDbTransaction objTransaction = oleDbConnection.BeginTransaction();
            // Each adapter's commands must carry the pending transaction, or OleDb rejects them
            // while the transaction is open.
            objTableAdapterManager.PublicInformationTableAdapter.Transaction = objTransaction;
            objTableAdapterManager.ReportsTableAdapter.Transaction = objTransaction;

            try
            {
                objTableAdapterManager.PublicInformationTableAdapter.Update(dateSet.PublicInformation);
                // Reports is written after PublicInformation, so if any insert fails, the rollback
                // also undoes the version change already sent.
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
                // Whatever the outcome, the connection is closed and the in-memory DataSet is
                // disposed.
                oleDbConnection.Close();
                dateSet.Dispose();
            }
        }
    }
}
