/*
 * Gives the reports one row of payment totals per calendar month. The adapter's query groups
 * TransactPayment rows by the year and month of RegisterTime and sums ReceiveAmount and PayAmount.
 * Its column aliases match the four columns declared on the nested table: SummaryYear,
 * SummaryMonth, TotalReceiveAmount and TotalPayAmount.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class ReportDataSet
    {
        [Serializable]
        public class MonthlySummaryAnalysisFinalSubData1DataTable : EasyMoneyDataTable<DataRow>
        {
            public MonthlySummaryAnalysisFinalSubData1DataTable()
                : base("MonthlySummaryAnalysisFinalSubData1", 0,
                      "SummaryYear", typeof(int), "SummaryMonth", typeof(int), "TotalReceiveAmount", typeof(decimal), "TotalPayAmount", typeof(decimal))
            {
            }

            protected MonthlySummaryAnalysisFinalSubData1DataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.ReportDataSetTableAdapters
{
    public partial class MonthlySummaryAnalysisFinalSubData1TableAdapter : TableAdapterBase<ReportDataSet.MonthlySummaryAnalysisFinalSubData1DataTable>
    {
        /// <summary>
        /// A month with no payment rows gets no row at all, not a zero row, and a month whose
        /// amounts are all NULL sums to NULL. Rows come oldest first, e.g. month 12 of one year
        /// before month 1 of the next.
        /// </summary>
        private const string SelectSql =
            "SELECT Year([RegisterTime]) AS [SummaryYear], Month([RegisterTime]) AS [SummaryMonth], SUM([ReceiveAmount]) AS [TotalReceiveAmount], SUM([PayAmount]) AS [TotalPayAmount]"
            + " FROM [TransactPayment]"
            + " GROUP BY Year([RegisterTime]), Month([RegisterTime])"
            + " ORDER BY Year([RegisterTime]), Month([RegisterTime])";

        public MonthlySummaryAnalysisFinalSubData1TableAdapter() : base(SelectSql, null, null, null)
        {
        }
    }
}
