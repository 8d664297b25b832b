/*
 * Pairs a report table named Transact, declared with the single string column TransactID, with an
 * adapter that reads the whole Transact table.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class ReportDataSet
    {
        [Serializable]
        public class TransactDataTable : EasyMoneyDataTable<DataRow>
        {
            public TransactDataTable()
                : base("Transact", 1, "TransactID", typeof(string))
            {
            }

            protected TransactDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.ReportDataSetTableAdapters
{
    public partial class TransactTableAdapter : TableAdapterBase<ReportDataSet.TransactDataTable>
    {
        /// <summary>
        /// SELECT * returns every column of Transact in the database's order, not only the
        /// TransactID column declared above, and applies no filter or ordering.
        /// </summary>
        private const string SelectSql = "SELECT * FROM [Transact]";

        public TransactTableAdapter() : base(SelectSql, null, null, null)
        {
        }
    }
}
