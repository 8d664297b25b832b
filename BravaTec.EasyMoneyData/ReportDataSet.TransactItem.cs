/*
 * Declares the TransactItem report table, with TransactItemID as its one string column, and an
 * adapter whose query reads every TransactItem row.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class ReportDataSet
    {
        [Serializable]
        public class TransactItemDataTable : EasyMoneyDataTable<DataRow>
        {
            public TransactItemDataTable()
                : base("TransactItem", 1, "TransactItemID", typeof(string))
            {
            }

            protected TransactItemDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.ReportDataSetTableAdapters
{
    public partial class TransactItemTableAdapter : TableAdapterBase<ReportDataSet.TransactItemDataTable>
    {
        /// <summary>
        /// There is no WHERE or ORDER BY, so every row comes back in whatever order the database
        /// returns, with all of the table's columns rather than only TransactItemID.
        /// </summary>
        private const string SelectSql = "SELECT * FROM [TransactItem]";

        public TransactItemTableAdapter() : base(SelectSql, null, null, null)
        {
        }
    }
}
