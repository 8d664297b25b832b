/*
 * Gives the reports monthly totals split by kind of action. The adapter's query groups Transact
 * rows by the year and month of RegisterTime and by ActionType and ActionDetailType, summing
 * ReceiveAmount and PayAmount. Its aliases match the six columns declared on the nested table,
 * with both type columns as strings.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class ReportDataSet
    {
        [Serializable]
        public class MonthlySummaryAnalysisFinalSubData2DataTable : EasyMoneyDataTable<DataRow>
        {
            public MonthlySummaryAnalysisFinalSubData2DataTable()
                : base("MonthlySummaryAnalysisFinalSubData2", 0,
                      "SummaryYear", typeof(int), "SummaryMonth", typeof(int), "ActionType", typeof(string), "ActionDetailType", typeof(string), "TotalReceiveAmount", typeof(decimal), "TotalPayAmount", typeof(decimal))
            {
            }

            protected MonthlySummaryAnalysisFinalSubData2DataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.ReportDataSetTableAdapters
{
    public partial class MonthlySummaryAnalysisFinalSubData2TableAdapter : TableAdapterBase<ReportDataSet.MonthlySummaryAnalysisFinalSubData2DataTable>
    {
        /// <summary>
        /// There is one row per month and type pair, so a month with three distinct pairs yields
        /// three rows, and a NULL type forms its own group. Sorting by all four keys fixes the
        /// order within each month by type, then by detail type.
        /// </summary>
        private const string SelectSql =
            "SELECT Year([RegisterTime]) AS [SummaryYear], Month([RegisterTime]) AS [SummaryMonth], [ActionType], [ActionDetailType], SUM([ReceiveAmount]) AS [TotalReceiveAmount], SUM([PayAmount]) AS [TotalPayAmount]"
            + " FROM [Transact]"
            + " GROUP BY Year([RegisterTime]), Month([RegisterTime]), [ActionType], [ActionDetailType]"
            + " ORDER BY Year([RegisterTime]), Month([RegisterTime]), [ActionType], [ActionDetailType]";

        public MonthlySummaryAnalysisFinalSubData2TableAdapter() : base(SelectSql, null, null, null)
        {
        }
    }
}
