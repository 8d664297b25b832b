/*
 * Defines the TransactView table, whose rows hold every Transact column plus two totals summed
 * from TransactPayment, and the adapter that fills it. The adapter's query left-joins each
 * transaction to a per-transaction grouping of its payment rows, so every transaction appears
 * whether or not it has payments. The table's NewRowFromBuilder makes every row a TransactViewRow,
 * which adds the two total properties and a null test per column to TransactRow.
 * GetDataByTransactID reuses the same query, narrowed to one transaction.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        public TransactViewDataTable TransactView
        {
            // The table is found by name, so this string must stay equal to the name passed to the
            // table's constructor.
            get { return (TransactViewDataTable)Tables["TransactView"]; }
        }

        [Serializable]
        public class TransactViewDataTable : EasyMoneyDataTable<TransactViewRow>
        {
            /// <summary>
            /// Column names and types come in pairs, in the same order as the columns of the
            /// adapter's SelectSql, ending with the two totals.
            /// </summary>
            public TransactViewDataTable()
                : base("TransactView", 1, "TransactID", typeof(string), "RegisterTime", typeof(DateTime),
                    "ActionType", typeof(string), "ActionDetailType", typeof(string), "CustomerName", typeof(string),
                    "PayAmount", typeof(decimal), "ReceiveAmount", typeof(decimal), "EmployeeName", typeof(string),
                    "PayType", typeof(string), "WithItem", typeof(bool), "Remarks", typeof(string),
                    "LastUpdatedTime", typeof(DateTime), "TotalPayAmount", typeof(decimal),
                    "TotalReceiveAmount", typeof(decimal))
            {
            }

            /// <summary>
            /// Needed because the class is [Serializable] and DataTable restores itself through
            /// this constructor when deserialized.
            /// </summary>
            protected TransactViewDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            /// <summary>
            /// DataTable calls this for every row it creates, so each row in this table is a
            /// TransactViewRow and casting a row to it works.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TransactViewRow(builder);
            }
        }

        /// <summary>A transaction row with the totals of its payments and the null tests callers use.</summary>
        public class TransactViewRow : TransactRow
        {
            internal TransactViewRow(DataRowBuilder builder) : base(builder)
            {
            }

            public decimal TotalPayAmount
            {
                get { return GetValue<decimal>("TotalPayAmount"); }
                // Changes only the in-memory row; the adapter passes no insert, update or delete
                // command.
                set { this["TotalPayAmount"] = value; }
            }

            public decimal TotalReceiveAmount
            {
                get { return GetValue<decimal>("TotalReceiveAmount"); }
                set { this["TotalReceiveAmount"] = value; }
            }

            public bool IsRegisterTimeNull()
            {
                return IsNull("RegisterTime");
            }

            public bool IsActionTypeNull()
            {
                return IsNull("ActionType");
            }

            public bool IsActionDetailTypeNull()
            {
                return IsNull("ActionDetailType");
            }

            public bool IsCustomerNameNull()
            {
                return IsNull("CustomerName");
            }

            public bool IsPayAmountNull()
            {
                return IsNull("PayAmount");
            }

            public bool IsReceiveAmountNull()
            {
                return IsNull("ReceiveAmount");
            }

            public bool IsEmployeeNameNull()
            {
                return IsNull("EmployeeName");
            }

            public bool IsPayTypeNull()
            {
                return IsNull("PayType");
            }

            public bool IsWithItemNull()
            {
                return IsNull("WithItem");
            }

            public bool IsRemarksNull()
            {
                return IsNull("Remarks");
            }

            public bool IsLastUpdatedTimeNull()
            {
                return IsNull("LastUpdatedTime");
            }

            /// <summary>
            /// True for a transaction without TransactPayment rows, because the LEFT JOIN leaves
            /// p's columns empty; use it to tell "no payments" apart from payments summing to zero.
            /// </summary>
            public bool IsTotalPayAmountNull()
            {
                return IsNull("TotalPayAmount");
            }

            public bool IsTotalReceiveAmountNull()
            {
                return IsNull("TotalReceiveAmount");
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters
{
    /// <summary>
    /// Each transaction with the totals of its payments (null when it has none); read only.
    /// </summary>
    public partial class TransactViewTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.TransactViewDataTable>
    {
        /// <summary>
        /// The inner query sums per TransactID, so payments of 100 and 50 on one transaction give
        /// TotalPayAmount 150, and a transaction with one receipt of 30 gives TotalReceiveAmount
        /// 30.
        /// </summary>
        private const string SelectSql = "SELECT t.[TransactID], t.[RegisterTime], t.[ActionType], t.[ActionDetailType], t.[CustomerName], t.[PayAmount], t.[ReceiveAmount], t.[EmployeeName], t.[PayType], t.[WithItem], t.[Remarks], t.[LastUpdatedTime], p.[TotalPayAmount], p.[TotalReceiveAmount] FROM [Transact] AS t LEFT JOIN (SELECT [TransactID], SUM([PayAmount]) AS [TotalPayAmount], SUM([ReceiveAmount]) AS [TotalReceiveAmount] FROM [TransactPayment] GROUP BY [TransactID]) AS p ON t.[TransactID] = p.[TransactID]";

        public TransactViewTableAdapter() : base(SelectSql, null, null, null)
        {
        }

        public EasyMoneyDatabaseDataSet.TransactViewDataTable GetDataByTransactID(string TransactID)
        {
            // The WHERE is appended after the join's ON clause, so it filters the joined rows; the
            // t. prefix is required because both t and p have a TransactID column.
            return GetDataBy(SelectSql + " WHERE t.[TransactID] = ?", TransactID);
        }
    }
}
