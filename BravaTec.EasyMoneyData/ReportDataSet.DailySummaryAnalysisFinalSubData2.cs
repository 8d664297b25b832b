/*
 * Defines a report table of daily totals per action type and detail type, and the adapter that
 * fills it. Unlike SubData1, it sums the Transact table's own ReceiveAmount and PayAmount, not the
 * TransactPayment rows, grouping by calendar day and then by both type columns. Rows come sorted
 * by day, then type, then detail type, as plain DataRow rows.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class ReportDataSet
    {
        [Serializable]
        public class DailySummaryAnalysisFinalSubData2DataTable : EasyMoneyDataTable<DataRow>
        {
            /// <summary>
            /// Column names and types match SelectSql's aliases and columns, in order.
            /// </summary>
            public DailySummaryAnalysisFinalSubData2DataTable()
                : base("DailySummaryAnalysisFinalSubData2", 0,
                      "SummaryDate", typeof(DateTime), "ActionType", typeof(string), "ActionDetailType", typeof(string), "TotalReceiveAmount", typeof(decimal), "TotalPayAmount", typeof(decimal))
            {
            }

            protected DailySummaryAnalysisFinalSubData2DataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.ReportDataSetTableAdapters
{
    public partial class DailySummaryAnalysisFinalSubData2TableAdapter : TableAdapterBase<ReportDataSet.DailySummaryAnalysisFinalSubData2DataTable>
    {
        /// <summary>
        /// Each distinct day, ActionType and ActionDetailType combination gives one row; for
        /// example, two transactions of the same type on one day, receiving 20 and 30, give one row
        /// with TotalReceiveAmount 50.
        /// </summary>
        private const string SelectSql =
            "SELECT DateValue([RegisterTime]) AS [SummaryDate], [ActionType], [ActionDetailType], SUM([ReceiveAmount]) AS [TotalReceiveAmount], SUM([PayAmount]) AS [TotalPayAmount]"
            + " FROM [Transact]"
            + " GROUP BY DateValue([RegisterTime]), [ActionType], [ActionDetailType]"
            + " ORDER BY DateValue([RegisterTime]), [ActionType], [ActionDetailType]";

        /// <summary>
        /// Only a select is passed; the three write commands are null.
        /// </summary>
        public DailySummaryAnalysisFinalSubData2TableAdapter() : base(SelectSql, null, null, null)
        {
        }
    }
}
