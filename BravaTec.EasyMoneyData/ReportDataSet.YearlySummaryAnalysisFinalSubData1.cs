/*
 * Gives the reports payment totals per calendar year. The adapter's query groups TransactPayment
 * rows by the year of RegisterTime and sums ReceiveAmount and PayAmount into aliases that match
 * the table's SummaryYear, TotalReceiveAmount and TotalPayAmount columns.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class ReportDataSet
    {
        [Serializable]
        public class YearlySummaryAnalysisFinalSubData1DataTable : EasyMoneyDataTable<DataRow>
        {
            public YearlySummaryAnalysisFinalSubData1DataTable()
                : base("YearlySummaryAnalysisFinalSubData1", 0,
                      "SummaryYear", typeof(int), "TotalReceiveAmount", typeof(decimal), "TotalPayAmount", typeof(decimal))
            {
            }

            protected YearlySummaryAnalysisFinalSubData1DataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.ReportDataSetTableAdapters
{
    public partial class YearlySummaryAnalysisFinalSubData1TableAdapter : TableAdapterBase<ReportDataSet.YearlySummaryAnalysisFinalSubData1DataTable>
    {
        /// <summary>
        /// This is the yearly counterpart of the monthly payment query over the same table, so a
        /// year's totals match the sum of its months' rows there. Years without payments are
        /// absent, and rows run oldest year first.
        /// </summary>
        private const string SelectSql =
            "SELECT Year([RegisterTime]) AS [SummaryYear], SUM([ReceiveAmount]) AS [TotalReceiveAmount], SUM([PayAmount]) AS [TotalPayAmount]"
            + " FROM [TransactPayment]"
            + " GROUP BY Year([RegisterTime])"
            + " ORDER BY Year([RegisterTime])";

        public YearlySummaryAnalysisFinalSubData1TableAdapter() : base(SelectSql, null, null, null)
        {
        }
    }
}
