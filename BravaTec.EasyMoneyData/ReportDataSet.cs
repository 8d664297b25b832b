namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The report tables: summaries of the payments (SubData1) and of the transactions (SubData2)
    /// per day, month and year, and the detail rows of four base tables. Each table's file adds
    /// its typed table and its adapter (conventions: TableAdapterBase.cs); the tables are read
    /// only, so their rows are untyped.
    /// </summary>
    [Serializable]
    public partial class ReportDataSet : EasyMoneyDataSetBase
    {
        public ReportDataSet()
        {
        }

        protected ReportDataSet(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
