/*
 * Declares the TransactPayment report table with TransactPaymentID as a string column, and an
 * adapter that loads all TransactPayment rows, the same rows the monthly and yearly payment totals
 * are summed from.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class ReportDataSet
    {
        [Serializable]
        public class TransactPaymentDataTable : EasyMoneyDataTable<DataRow>
        {
            public TransactPaymentDataTable()
                : base("TransactPayment", 1, "TransactPaymentID", typeof(string))
            {
            }

            protected TransactPaymentDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.ReportDataSetTableAdapters
{
    public partial class TransactPaymentTableAdapter : TableAdapterBase<ReportDataSet.TransactPaymentDataTable>
    {
        /// <summary>
        /// Reads the whole table with all its columns, unfiltered and unsorted.
        /// </summary>
        private const string SelectSql = "SELECT * FROM [TransactPayment]";

        public TransactPaymentTableAdapter() : base(SelectSql, null, null, null)
        {
        }
    }
}
