/*
 * Defines a report table of daily payment totals and the adapter that fills it from
 * TransactPayment. The query groups payment rows by calendar day, ignoring the time of day, and
 * sums receipts and payments for each day in date order. The table keeps plain DataRow rows and
 * has no typed row class.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class ReportDataSet
    {
        [Serializable]
        public class DailySummaryAnalysisFinalSubData1DataTable : EasyMoneyDataTable<DataRow>
        {
            /// <summary>
            /// Column names and types match the aliases in SelectSql, in order.
            /// </summary>
            public DailySummaryAnalysisFinalSubData1DataTable()
                : base("DailySummaryAnalysisFinalSubData1", 0,
                      "SummaryDate", typeof(DateTime), "TotalReceiveAmount", typeof(decimal), "TotalPayAmount", typeof(decimal))
            {
            }

            protected DailySummaryAnalysisFinalSubData1DataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.ReportDataSetTableAdapters
{
    public partial class DailySummaryAnalysisFinalSubData1TableAdapter : TableAdapterBase<ReportDataSet.DailySummaryAnalysisFinalSubData1DataTable>
    {
        /// <summary>
        /// DateValue drops the time, so rows at 09:00 and at 17:30 on the same day add into one
        /// row. Days with no payments produce no row at all.
        /// </summary>
        private const string SelectSql =
            "SELECT DateValue([RegisterTime]) AS [SummaryDate], SUM([ReceiveAmount]) AS [TotalReceiveAmount], SUM([PayAmount]) AS [TotalPayAmount]"
            + " FROM [TransactPayment]"
            + " GROUP BY DateValue([RegisterTime])"
            + " ORDER BY DateValue([RegisterTime])";

        /// <summary>
        /// Only a select is passed; insert, update and delete are null.
        /// </summary>
        public DailySummaryAnalysisFinalSubData1TableAdapter() : base(SelectSql, null, null, null)
        {
        }
    }
}
