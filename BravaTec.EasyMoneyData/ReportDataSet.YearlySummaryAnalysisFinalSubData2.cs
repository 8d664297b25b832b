/*
 * Gives the reports yearly totals split by kind of action. The adapter's query groups Transact
 * rows by the year of RegisterTime, ActionType and ActionDetailType, and sums ReceiveAmount and
 * PayAmount into aliases that match the five columns declared on the table.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class ReportDataSet
    {
        [Serializable]
        public class YearlySummaryAnalysisFinalSubData2DataTable : EasyMoneyDataTable<DataRow>
        {
            public YearlySummaryAnalysisFinalSubData2DataTable()
                : base("YearlySummaryAnalysisFinalSubData2", 0,
                      "SummaryYear", typeof(int), "ActionType", typeof(string), "ActionDetailType", typeof(string), "TotalReceiveAmount", typeof(decimal), "TotalPayAmount", typeof(decimal))
            {
            }

            protected YearlySummaryAnalysisFinalSubData2DataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.ReportDataSetTableAdapters
{
    public partial class YearlySummaryAnalysisFinalSubData2TableAdapter : TableAdapterBase<ReportDataSet.YearlySummaryAnalysisFinalSubData2DataTable>
    {
        /// <summary>
        /// There is one row per year and type pair, ordered by year, then type, then detail type.
        /// Unlike the yearly payment totals, this reads Transact, not TransactPayment, so the two
        /// sets of totals come from different tables.
        /// </summary>
        private const string SelectSql =
            "SELECT Year([RegisterTime]) AS [SummaryYear], [ActionType], [ActionDetailType], SUM([ReceiveAmount]) AS [TotalReceiveAmount], SUM([PayAmount]) AS [TotalPayAmount]"
            + " FROM [Transact]"
            + " GROUP BY Year([RegisterTime]), [ActionType], [ActionDetailType]"
            + " ORDER BY Year([RegisterTime]), [ActionType], [ActionDetailType]";

        public YearlySummaryAnalysisFinalSubData2TableAdapter() : base(SelectSql, null, null, null)
        {
        }
    }
}
