/*
 * Declares the TransferMoney report table, with TransferID as its declared string column, and an
 * adapter that reads the whole TransferMoney table.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class ReportDataSet
    {
        [Serializable]
        public class TransferMoneyDataTable : EasyMoneyDataTable<DataRow>
        {
            public TransferMoneyDataTable()
                : base("TransferMoney", 1, "TransferID", typeof(string))
            {
            }

            protected TransferMoneyDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.ReportDataSetTableAdapters
{
    public partial class TransferMoneyTableAdapter : TableAdapterBase<ReportDataSet.TransferMoneyDataTable>
    {
        /// <summary>
        /// Returns every row and every column of TransferMoney, with no filter and no ORDER BY, so
        /// row order is left to the database.
        /// </summary>
        private const string SelectSql = "SELECT * FROM [TransferMoney]";

        public TransferMoneyTableAdapter() : base(SelectSql, null, null, null)
        {
        }
    }
}
