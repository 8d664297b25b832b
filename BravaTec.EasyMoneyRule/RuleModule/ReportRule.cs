/*
 * Serves report and transaction data by filling typed tables from the report data set through
 * their generated table adapters. Every entity has two methods with the same shape: create an
 * adapter, point it at the shared ApplicationCommonData.DBConnection, run one query, dispose the
 * adapter, and return the filled table. The parameterless form calls GetData, which runs the
 * adapter's built-in query. The other form takes caller-written command text and
 * Remoting.OleDbParameter values, converts the values to OleDb parameters, and passes both to
 * GetFilterData. No state is kept between calls, so the methods can be called in any order, but
 * they all use the one shared connection object.
 */
using System;
using System.Data.OleDb;
using BravaTec.EasyMoneyRule.Base;
using BravaTec.EasyMoneyData.ReportDataSetTableAdapters;
using static BravaTec.EasyMoneyData.ReportDataSet;
using BravaTec.EasyMoneyBasic;
using Remoting = BravaTec.EasyMoneyBasic.Remoting;

namespace BravaTec.EasyMoneyRule.RuleModule
{
    /// <summary>
    /// Derives from RuleServiceBase, so an instance is a MarshalByRefObject. When it is reached
    /// across application domains, its methods run in the domain that created it and the resulting
    /// tables are sent back to the caller.
    /// </summary>
    public class ReportRule : RuleServiceBase
    {
        #region 日报的获取
        /// <summary>
        /// Returns the daily summary's first sub-table as defined by the adapter's built-in query.
        /// The empty table created first is replaced by whatever GetData returns.
        /// </summary>
        public DailySummaryAnalysisFinalSubData1DataTable GetDailySummaryAnalysisFinalSubData1()
        {
            DailySummaryAnalysisFinalSubData1DataTable tempDataTable = new DailySummaryAnalysisFinalSubData1DataTable();
            DailySummaryAnalysisFinalSubData1TableAdapter adpater = new DailySummaryAnalysisFinalSubData1TableAdapter();
            // The adapter is given the shared connection instead of opening its own, so every call
            // in this class reads through the same ApplicationCommonData.DBConnection instance.
            adpater.Connection = ApplicationCommonData.DBConnection;
            try
            {
                // GetData runs the adapter's fixed query with no arguments and returns a newly
                // filled table of the typed kind.
                tempDataTable = adpater.GetData();
            }
            catch (System.Exception error)
            {
                // Any failure from the query is passed on to the caller. The finally block still
                // runs first, so the adapter is disposed on both the success and the failure path.
                throw error;
            }
            finally
            {
                // Only the adapter is disposed here. This method never calls Dispose on the
                // connection, which came from shared data rather than being created here.
                adpater.Dispose();
            }
            return tempDataTable;
        }

        /// <summary>
        /// Returns the same daily sub-table, filtered. OleDbCommandString is passed to
        /// GetFilterData as the query text, and RemotingFilterParameter supplies that text's
        /// parameter values, so the two must be written to fit each other.
        /// </summary>
        public DailySummaryAnalysisFinalSubData1DataTable GetDailySummaryAnalysisFinalSubData1(string OleDbCommandString, Remoting.OleDbParameter[] RemotingFilterParameter)
        {
            DailySummaryAnalysisFinalSubData1DataTable tempDataTable = new DailySummaryAnalysisFinalSubData1DataTable();
            DailySummaryAnalysisFinalSubData1TableAdapter adpater = new DailySummaryAnalysisFinalSubData1TableAdapter();
            adpater.Connection = ApplicationCommonData.DBConnection;
            try
            {
                // The remoting parameter array is converted to OleDb parameters just before the
                // query, so callers never build System.Data.OleDb parameters themselves.
                tempDataTable = adpater.GetFilterData(OleDbCommandString, ApplicationCommonFunction.RemotingOleDbParameterToOleDbParameter(RemotingFilterParameter));
            }
            catch (System.Exception error)
            {
                throw error;
            }
            finally
            {
                adpater.Dispose();
            }
            return tempDataTable;
        }

        /// <summary>
        /// Returns the daily second sub-table, unfiltered. The flow matches the first-sub-table
        /// method except for the table and adapter types, so a change to the shared pattern must be
        /// repeated in every copy.
        /// </summary>
        public DailySummaryAnalysisFinalSubData2DataTable GetDailySummaryAnalysisFinalSubData2()
        {
            DailySummaryAnalysisFinalSubData2DataTable tempDataTable = new DailySummaryAnalysisFinalSubData2DataTable();
            DailySummaryAnalysisFinalSubData2TableAdapter adpater = new DailySummaryAnalysisFinalSubData2TableAdapter();
            adpater.Connection = ApplicationCommonData.DBConnection;
            try
            {
                tempDataTable = adpater.GetData();
            }
            catch (System.Exception error)
            {
                throw error;
            }
            finally
            {
                adpater.Dispose();
            }
            return tempDataTable;
        }

        /// <summary>
        /// Returns the filtered daily second sub-table. The parameter conversion also happens
        /// inside the try, so the adapter is still disposed if that conversion throws.
        /// </summary>
        public DailySummaryAnalysisFinalSubData2DataTable GetDailySummaryAnalysisFinalSubData2(string OleDbCommandString, Remoting.OleDbParameter[] RemotingFilterParameter)
        {
            DailySummaryAnalysisFinalSubData2DataTable tempDataTable = new DailySummaryAnalysisFinalSubData2DataTable();
            DailySummaryAnalysisFinalSubData2TableAdapter adpater = new DailySummaryAnalysisFinalSubData2TableAdapter();
            adpater.Connection = ApplicationCommonData.DBConnection;
            try
            {
                tempDataTable = adpater.GetFilterData(OleDbCommandString, ApplicationCommonFunction.RemotingOleDbParameterToOleDbParameter(RemotingFilterParameter));
            }
            catch (System.Exception error)
            {
                throw error;
            }
            finally
            {
                adpater.Dispose();
            }
            return tempDataTable;
        }
        #endregion

        #region 月报的获取
        /// <summary>
        /// Returns the monthly summary's first sub-table using only the query built into
        /// MonthlySummaryAnalysisFinalSubData1TableAdapter. Nothing here limits the rows, so the
        /// result holds whatever that query selects.
        /// </summary>
        public MonthlySummaryAnalysisFinalSubData1DataTable GetMonthlySummaryAnalysisFinalSubData1()
        {
            MonthlySummaryAnalysisFinalSubData1DataTable tempDataTable = new MonthlySummaryAnalysisFinalSubData1DataTable();
            MonthlySummaryAnalysisFinalSubData1TableAdapter adpater = new MonthlySummaryAnalysisFinalSubData1TableAdapter();
            adpater.Connection = ApplicationCommonData.DBConnection;
            try
            {
                tempDataTable = adpater.GetData();
            }
            catch (System.Exception error)
            {
                throw error;
            }
            finally
            {
                adpater.Dispose();
            }
            return tempDataTable;
        }

        /// <summary>
        /// Returns the monthly first sub-table narrowed by caller-supplied command text and
        /// parameters. The text is passed through unchanged, so the filtering rule is entirely the
        /// caller's.
        /// </summary>
        public MonthlySummaryAnalysisFinalSubData1DataTable GetMonthlySummaryAnalysisFinalSubData1(string OleDbCommandString, Remoting.OleDbParameter[] RemotingFilterParameter)
        {
            MonthlySummaryAnalysisFinalSubData1DataTable tempDataTable = new MonthlySummaryAnalysisFinalSubData1DataTable();
            MonthlySummaryAnalysisFinalSubData1TableAdapter adpater = new MonthlySummaryAnalysisFinalSubData1TableAdapter();
            adpater.Connection = ApplicationCommonData.DBConnection;
            try
            {
                tempDataTable = adpater.GetFilterData(OleDbCommandString, ApplicationCommonFunction.RemotingOleDbParameterToOleDbParameter(RemotingFilterParameter));
            }
            catch (System.Exception error)
            {
                throw error;
            }
            finally
            {
                adpater.Dispose();
            }
            return tempDataTable;
        }

        /// <summary>
        /// Returns the monthly second sub-table via GetData. Each call creates a fresh adapter and
        /// table, so two calls never share or append to one result table.
        /// </summary>
        public MonthlySummaryAnalysisFinalSubData2DataTable GetMonthlySummaryAnalysisFinalSubData2()
        {
            MonthlySummaryAnalysisFinalSubData2DataTable tempDataTable = new MonthlySummaryAnalysisFinalSubData2DataTable();
            MonthlySummaryAnalysisFinalSubData2TableAdapter adpater = new MonthlySummaryAnalysisFinalSubData2TableAdapter();
            adpater.Connection = ApplicationCommonData.DBConnection;
            try
            {
                tempDataTable = adpater.GetData();
            }
            catch (System.Exception error)
            {
                throw error;
            }
            finally
            {
                adpater.Dispose();
            }
            return tempDataTable;
        }

        /// <summary>
        /// Returns the filtered monthly second sub-table. Callers pass the full command text, and
        /// this method adds no condition or sort order of its own.
        /// </summary>
        public MonthlySummaryAnalysisFinalSubData2DataTable GetMonthlySummaryAnalysisFinalSubData2(string OleDbCommandString, Remoting.OleDbParameter[] RemotingFilterParameter)
        {
            MonthlySummaryAnalysisFinalSubData2DataTable tempDataTable = new MonthlySummaryAnalysisFinalSubData2DataTable();
            MonthlySummaryAnalysisFinalSubData2TableAdapter adpater = new MonthlySummaryAnalysisFinalSubData2TableAdapter();
            adpater.Connection = ApplicationCommonData.DBConnection;
            try
            {
                tempDataTable = adpater.GetFilterData(OleDbCommandString, ApplicationCommonFunction.RemotingOleDbParameterToOleDbParameter(RemotingFilterParameter));
            }
            catch (System.Exception error)
            {
                throw error;
            }
            finally
            {
                adpater.Dispose();
            }
            return tempDataTable;
        }
        #endregion

        #region 年报的获取
        /// <summary>
        /// Returns the yearly summary's first sub-table, unfiltered. The three summary periods
        /// differ only in the typed table and adapter they use; the query logic lives in each
        /// adapter.
        /// </summary>
        public YearlySummaryAnalysisFinalSubData1DataTable GetYearlySummaryAnalysisFinalSubData1()
        {
            YearlySummaryAnalysisFinalSubData1DataTable tempDataTable = new YearlySummaryAnalysisFinalSubData1DataTable();
            YearlySummaryAnalysisFinalSubData1TableAdapter adpater = new YearlySummaryAnalysisFinalSubData1TableAdapter();
            adpater.Connection = ApplicationCommonData.DBConnection;
            try
            {
                tempDataTable = adpater.GetData();
            }
            catch (System.Exception error)
            {
                throw error;
            }
            finally
            {
                adpater.Dispose();
            }
            return tempDataTable;
        }

        /// <summary>
        /// Returns the yearly first sub-table using caller text and parameters. Because the adapter
        /// is disposed in finally, a caller that retries after an exception gets a new adapter each
        /// time.
        /// </summary>
        public YearlySummaryAnalysisFinalSubData1DataTable GetYearlySummaryAnalysisFinalSubData1(string OleDbCommandString, Remoting.OleDbParameter[] RemotingFilterParameter)
        {
            YearlySummaryAnalysisFinalSubData1DataTable tempDataTable = new YearlySummaryAnalysisFinalSubData1DataTable();
            YearlySummaryAnalysisFinalSubData1TableAdapter adpater = new YearlySummaryAnalysisFinalSubData1TableAdapter();
            adpater.Connection = ApplicationCommonData.DBConnection;
            try
            {
                tempDataTable = adpater.GetFilterData(OleDbCommandString, ApplicationCommonFunction.RemotingOleDbParameterToOleDbParameter(RemotingFilterParameter));
            }
            catch (System.Exception error)
            {
                throw error;
            }
            finally
            {
                adpater.Dispose();
            }
            return tempDataTable;
        }

        /// <summary>
        /// Returns the yearly second sub-table via the adapter's default query. The result is a
        /// typed table, so callers can read its columns by name rather than by index.
        /// </summary>
        public YearlySummaryAnalysisFinalSubData2DataTable GetYearlySummaryAnalysisFinalSubData2()
        {
            YearlySummaryAnalysisFinalSubData2DataTable tempDataTable = new YearlySummaryAnalysisFinalSubData2DataTable();
            YearlySummaryAnalysisFinalSubData2TableAdapter adpater = new YearlySummaryAnalysisFinalSubData2TableAdapter();
            adpater.Connection = ApplicationCommonData.DBConnection;
            try
            {
                tempDataTable = adpater.GetData();
            }
            catch (System.Exception error)
            {
                throw error;
            }
            finally
            {
                adpater.Dispose();
            }
            return tempDataTable;
        }

        /// <summary>
        /// Returns the filtered yearly second sub-table, using the same conversion and disposal
        /// steps as the other filtered methods.
        /// </summary>
        public YearlySummaryAnalysisFinalSubData2DataTable GetYearlySummaryAnalysisFinalSubData2(string OleDbCommandString, Remoting.OleDbParameter[] RemotingFilterParameter)
        {
            YearlySummaryAnalysisFinalSubData2DataTable tempDataTable = new YearlySummaryAnalysisFinalSubData2DataTable();
            YearlySummaryAnalysisFinalSubData2TableAdapter adpater = new YearlySummaryAnalysisFinalSubData2TableAdapter();
            adpater.Connection = ApplicationCommonData.DBConnection;
            try
            {
                tempDataTable = adpater.GetFilterData(OleDbCommandString, ApplicationCommonFunction.RemotingOleDbParameterToOleDbParameter(RemotingFilterParameter));
            }
            catch (System.Exception error)
            {
                throw error;
            }
            finally
            {
                adpater.Dispose();
            }
            return tempDataTable;
        }
        #endregion

        #region Transact
        /// <summary>
        /// Returns transaction rows from TransactTableAdapter's default query, read through the
        /// shared connection.
        /// </summary>
        public TransactDataTable GetTransact()
        {
            TransactDataTable tempDataTable = new TransactDataTable();
            TransactTableAdapter adpater = new TransactTableAdapter();
            adpater.Connection = ApplicationCommonData.DBConnection;
            try
            {
                tempDataTable = adpater.GetData();
            }
            catch (System.Exception error)
            {
                throw error;
            }
            finally
            {
                adpater.Dispose();
            }
            return tempDataTable;
        }

        /// <summary>
        /// Returns transaction rows selected by caller-supplied command text. OleDb binds
        /// parameters by position, not by name, so text with two ? markers needs a two-element
        /// array in the same order as the markers.
        /// </summary>
        public TransactDataTable GetTransact(string OleDbCommandString, Remoting.OleDbParameter[] RemotingFilterParameter)
        {
            TransactDataTable tempDataTable = new TransactDataTable();
            TransactTableAdapter adpater = new TransactTableAdapter();
            adpater.Connection = ApplicationCommonData.DBConnection;
            try
            {
                tempDataTable = adpater.GetFilterData(OleDbCommandString, ApplicationCommonFunction.RemotingOleDbParameterToOleDbParameter(RemotingFilterParameter));
            }
            catch (System.Exception error)
            {
                throw error;
            }
            finally
            {
                adpater.Dispose();
            }
            return tempDataTable;
        }
        #endregion

        #region TransactPayment
        /// <summary>
        /// Returns payment rows for transactions as selected by the adapter's default query; no
        /// filtering or paging is applied here.
        /// </summary>
        public TransactPaymentDataTable GetTransactPayment()
        {
            TransactPaymentDataTable tempDataTable = new TransactPaymentDataTable();
            TransactPaymentTableAdapter adpater = new TransactPaymentTableAdapter();
            adpater.Connection = ApplicationCommonData.DBConnection;
            try
            {
                tempDataTable = adpater.GetData();
            }
            catch (System.Exception error)
            {
                throw error;
            }
            finally
            {
                adpater.Dispose();
            }
            return tempDataTable;
        }

        /// <summary>
        /// Returns payment rows filtered by caller text. The method does not check
        /// OleDbCommandString for emptiness or validate the parameters; it passes both on as given.
        /// </summary>
        public TransactPaymentDataTable GetTransactPayment(string OleDbCommandString, Remoting.OleDbParameter[] RemotingFilterParameter)
        {
            TransactPaymentDataTable tempDataTable = new TransactPaymentDataTable();
            TransactPaymentTableAdapter adpater = new TransactPaymentTableAdapter();
            adpater.Connection = ApplicationCommonData.DBConnection;
            try
            {
                tempDataTable = adpater.GetFilterData(OleDbCommandString, ApplicationCommonFunction.RemotingOleDbParameterToOleDbParameter(RemotingFilterParameter));
            }
            catch (System.Exception error)
            {
                throw error;
            }
            finally
            {
                adpater.Dispose();
            }
            return tempDataTable;
        }
        #endregion

        #region TransferMoney
        /// <summary>
        /// Returns money-transfer rows from the adapter's default query through the shared
        /// connection.
        /// </summary>
        public TransferMoneyDataTable GetTransferMoney()
        {
            TransferMoneyDataTable tempDataTable = new TransferMoneyDataTable();
            TransferMoneyTableAdapter adpater = new TransferMoneyTableAdapter();
            adpater.Connection = ApplicationCommonData.DBConnection;
            try
            {
                tempDataTable = adpater.GetData();
            }
            catch (System.Exception error)
            {
                throw error;
            }
            finally
            {
                adpater.Dispose();
            }
            return tempDataTable;
        }

        /// <summary>
        /// Returns filtered transfer rows, following the same order as every filtered method here:
        /// create, convert, query, dispose.
        /// </summary>
        public TransferMoneyDataTable GetTransferMoney(string OleDbCommandString, Remoting.OleDbParameter[] RemotingFilterParameter)
        {
            TransferMoneyDataTable tempDataTable = new TransferMoneyDataTable();
            TransferMoneyTableAdapter adpater = new TransferMoneyTableAdapter();
            adpater.Connection = ApplicationCommonData.DBConnection;
            try
            {
                tempDataTable = adpater.GetFilterData(OleDbCommandString, ApplicationCommonFunction.RemotingOleDbParameterToOleDbParameter(RemotingFilterParameter));
            }
            catch (System.Exception error)
            {
                throw error;
            }
            finally
            {
                adpater.Dispose();
            }
            return tempDataTable;
        }
        #endregion

        #region TransactItem
        /// <summary>
        /// Returns transaction item rows from the default query of TransactItemTableAdapter.
        /// </summary>
        public TransactItemDataTable GetTransactItem()
        {
            TransactItemDataTable tempDataTable = new TransactItemDataTable();
            TransactItemTableAdapter adpater = new TransactItemTableAdapter();
            adpater.Connection = ApplicationCommonData.DBConnection;
            try
            {
                tempDataTable = adpater.GetData();
            }
            catch (System.Exception error)
            {
                throw error;
            }
            finally
            {
                adpater.Dispose();
            }
            return tempDataTable;
        }

        /// <summary>
        /// Returns filtered transaction item rows. The parameterless and filtered forms return the
        /// same TransactItemDataTable type, so callers can switch between them without changing how
        /// they read the result.
        /// </summary>
        public TransactItemDataTable GetTransactItem(string OleDbCommandString, Remoting.OleDbParameter[] RemotingFilterParameter)
        {
            TransactItemDataTable tempDataTable = new TransactItemDataTable();
            TransactItemTableAdapter adpater = new TransactItemTableAdapter();
            adpater.Connection = ApplicationCommonData.DBConnection;
            try
            {
                tempDataTable = adpater.GetFilterData(OleDbCommandString, ApplicationCommonFunction.RemotingOleDbParameterToOleDbParameter(RemotingFilterParameter));
            }
            catch (System.Exception error)
            {
                throw error;
            }
            finally
            {
                adpater.Dispose();
            }
            return tempDataTable;
        }
        #endregion
    }
}
