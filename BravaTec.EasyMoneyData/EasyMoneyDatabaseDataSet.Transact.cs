/*
 * Models transaction headers in the Transact table, keyed by a text TransactID. Each header holds
 * its times, action type, customer and employee, paid and received amounts, pay type, a WithItem
 * flag and remarks. The typed table and row mirror the twelve columns. On top of the full-row
 * statements, the adapter adds a select by ID, two single-column updates and a delete by ID. Line
 * items and payments live in TransactItem and TransactPayment, whose adapters each have their own
 * DeleteByTransactID.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        public TransactDataTable Transact
        {
            get { return (TransactDataTable)Tables["Transact"]; }
        }

        [Serializable]
        public class TransactDataTable : EasyMoneyDataTable<TransactRow>
        {
            /// <summary>
            /// Columns follow the order SelectSql and InsertSql use; RegisterTime and
            /// LastUpdatedTime are DateTime and both amounts are decimal.
            /// </summary>
            public TransactDataTable()
                : base("Transact", 1, "TransactID", typeof(string), "RegisterTime", typeof(DateTime),
                    "ActionType", typeof(string), "ActionDetailType", typeof(string), "CustomerName", typeof(string),
                    "PayAmount", typeof(decimal), "ReceiveAmount", typeof(decimal), "EmployeeName", typeof(string),
                    "PayType", typeof(string), "WithItem", typeof(bool), "Remarks", typeof(string),
                    "LastUpdatedTime", typeof(DateTime))
            {
            }

            protected TransactDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TransactRow(builder);
            }
        }

        public class TransactRow : EasyMoneyDataRow
        {
            internal TransactRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string TransactID
            {
                get { return GetValue<string>("TransactID"); }
                set { this["TransactID"] = value; }
            }

            public DateTime RegisterTime
            {
                get { return GetValue<DateTime>("RegisterTime"); }
                set { this["RegisterTime"] = value; }
            }

            public string ActionType
            {
                get { return GetValue<string>("ActionType"); }
                set { this["ActionType"] = value; }
            }

            public string ActionDetailType
            {
                get { return GetValue<string>("ActionDetailType"); }
                set { this["ActionDetailType"] = value; }
            }

            public string CustomerName
            {
                get { return GetValue<string>("CustomerName"); }
                set { this["CustomerName"] = value; }
            }

            public decimal PayAmount
            {
                get { return GetValue<decimal>("PayAmount"); }
                set { this["PayAmount"] = value; }
            }

            public decimal ReceiveAmount
            {
                get { return GetValue<decimal>("ReceiveAmount"); }
                set { this["ReceiveAmount"] = value; }
            }

            public string EmployeeName
            {
                get { return GetValue<string>("EmployeeName"); }
                set { this["EmployeeName"] = value; }
            }

            public string PayType
            {
                get { return GetValue<string>("PayType"); }
                set { this["PayType"] = value; }
            }

            public bool WithItem
            {
                get { return GetValue<bool>("WithItem"); }
                set { this["WithItem"] = value; }
            }

            public string Remarks
            {
                get { return GetValue<string>("Remarks"); }
                set { this["Remarks"] = value; }
            }

            public DateTime LastUpdatedTime
            {
                get { return GetValue<DateTime>("LastUpdatedTime"); }
                set { this["LastUpdatedTime"] = value; }
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters
{
    using System;

    public partial class TransactTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.TransactDataTable>
    {
        private const string SelectSql = "SELECT [TransactID], [RegisterTime], [ActionType], [ActionDetailType], [CustomerName], [PayAmount], [ReceiveAmount], [EmployeeName], [PayType], [WithItem], [Remarks], [LastUpdatedTime] FROM [Transact]";
        private const string InsertSql = "INSERT INTO [Transact] ([TransactID], [RegisterTime], [ActionType], [ActionDetailType], [CustomerName], [PayAmount], [ReceiveAmount], [EmployeeName], [PayType], [WithItem], [Remarks], [LastUpdatedTime]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
        /// <summary>
        /// Twelve new values in column order and then the original TransactID, so an update can
        /// change the ID.
        /// </summary>
        private const string UpdateSql = "UPDATE [Transact] SET [TransactID] = ?, [RegisterTime] = ?, [ActionType] = ?, [ActionDetailType] = ?, [CustomerName] = ?, [PayAmount] = ?, [ReceiveAmount] = ?, [EmployeeName] = ?, [PayType] = ?, [WithItem] = ?, [Remarks] = ?, [LastUpdatedTime] = ? WHERE [TransactID] = ?";
        private const string DeleteSql = "DELETE FROM [Transact] WHERE [TransactID] = ?";

        public TransactTableAdapter() : base(SelectSql, InsertSql, UpdateSql, DeleteSql)
        {
        }

        /// <summary>
        /// Filters SelectSql by appending a WHERE clause, which relies on SelectSql having none of
        /// its own.
        /// </summary>
        public EasyMoneyDatabaseDataSet.TransactDataTable GetDataByTransactID(string TransactID)
        {
            return GetDataBy(SelectSql + " WHERE [TransactID] = ?", TransactID);
        }

        /// <summary>
        /// Changes only PayType; LastUpdatedTime stays as it was unless
        /// UpdateLastUpdatedTimeByTransactID is also called.
        /// </summary>
        public int UpdatePayTypeByTransactID(string PayType, string TransactID)
        {
            return Execute("UPDATE [Transact] SET [PayType] = ? WHERE [TransactID] = ?", PayType, TransactID);
        }

        /// <summary>
        /// Stores exactly the time the caller passes; nothing here reads the clock.
        /// </summary>
        public int UpdateLastUpdatedTimeByTransactID(DateTime LastUpdatedTime, string TransactID)
        {
            return Execute("UPDATE [Transact] SET [LastUpdatedTime] = ? WHERE [TransactID] = ?", LastUpdatedTime, TransactID);
        }

        /// <summary>
        /// Removes only the Transact row; TransactItem and TransactPayment rows with the same
        /// TransactID stay until their adapters' DeleteByTransactID is called.
        /// </summary>
        public int DeleteByTransactID(string TransactID)
        {
            return Execute(DeleteSql, TransactID);
        }
    }
}
