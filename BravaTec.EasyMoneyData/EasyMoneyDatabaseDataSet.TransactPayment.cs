/*
 * Records a transaction's payments in the TransactPayment table. Each payment has a text
 * TransactPaymentID, the owning TransactID, a Sequence, a time, account and employee names, and
 * voucher fields. It also holds decimal pay and receive amounts, an action path name and remarks.
 * The typed table adds helpers to create and add rows, and the row adds null checks for the
 * account and both amounts. The adapter selects, deletes and counts payments by TransactID and
 * reads the highest Sequence used within one transaction.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        public TransactPaymentDataTable TransactPayment
        {
            get { return (TransactPaymentDataTable)Tables["TransactPayment"]; }
        }

        [Serializable]
        public class TransactPaymentDataTable : EasyMoneyDataTable<TransactPaymentRow>
        {
            public TransactPaymentDataTable()
                : base("TransactPayment", 1, "TransactPaymentID", typeof(string), "TransactID", typeof(string),
                    "Sequence", typeof(int), "RegisterTime", typeof(DateTime), "AccountName", typeof(string),
                    "EmployeeName", typeof(string), "VoucherNo", typeof(string), "PayAmount", typeof(decimal),
                    "ReceiveAmount", typeof(decimal), "VoucherType", typeof(string), "ActionPathName", typeof(string),
                    "Remarks", typeof(string))
            {
            }

            protected TransactPaymentDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            /// <summary>
            /// NewRow builds the row through NewRowFromBuilder below, so the result is always a
            /// TransactPaymentRow and the cast holds; the row stays detached until added.
            /// </summary>
            public TransactPaymentRow NewTransactPaymentRow()
            {
                return (TransactPaymentRow)NewRow();
            }

            /// <summary>
            /// Rows.Add throws if the row already belongs to a table, so each row from
            /// NewTransactPaymentRow can be added only once.
            /// </summary>
            public void AddTransactPaymentRow(TransactPaymentRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TransactPaymentRow(builder);
            }
        }

        public class TransactPaymentRow : EasyMoneyDataRow
        {
            internal TransactPaymentRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string TransactPaymentID
            {
                get { return GetValue<string>("TransactPaymentID"); }
                set { this["TransactPaymentID"] = value; }
            }

            public string TransactID
            {
                get { return GetValue<string>("TransactID"); }
                set { this["TransactID"] = value; }
            }

            public int Sequence
            {
                get { return GetValue<int>("Sequence"); }
                set { this["Sequence"] = value; }
            }

            public DateTime RegisterTime
            {
                get { return GetValue<DateTime>("RegisterTime"); }
                set { this["RegisterTime"] = value; }
            }

            public string AccountName
            {
                get { return GetValue<string>("AccountName"); }
                set { this["AccountName"] = value; }
            }

            public string EmployeeName
            {
                get { return GetValue<string>("EmployeeName"); }
                set { this["EmployeeName"] = value; }
            }

            public string VoucherNo
            {
                get { return GetValue<string>("VoucherNo"); }
                set { this["VoucherNo"] = value; }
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

            public string VoucherType
            {
                get { return GetValue<string>("VoucherType"); }
                set { this["VoucherType"] = value; }
            }

            public string ActionPathName
            {
                get { return GetValue<string>("ActionPathName"); }
                set { this["ActionPathName"] = value; }
            }

            public string Remarks
            {
                get { return GetValue<string>("Remarks"); }
                set { this["Remarks"] = value; }
            }

            /// <summary>
            /// IsNull tests the stored value for DBNull, so callers can check these columns before
            /// reading them through the typed properties.
            /// </summary>
            public bool IsAccountNameNull()
            {
                return IsNull("AccountName");
            }

            public bool IsPayAmountNull()
            {
                return IsNull("PayAmount");
            }

            public bool IsReceiveAmountNull()
            {
                return IsNull("ReceiveAmount");
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters
{
    public partial class TransactPaymentTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.TransactPaymentDataTable>
    {
        private const string SelectSql = "SELECT [TransactPaymentID], [TransactID], [Sequence], [RegisterTime], [AccountName], [EmployeeName], [VoucherNo], [PayAmount], [ReceiveAmount], [VoucherType], [ActionPathName], [Remarks] FROM [TransactPayment]";
        private const string InsertSql = "INSERT INTO [TransactPayment] ([TransactPaymentID], [TransactID], [Sequence], [RegisterTime], [AccountName], [EmployeeName], [VoucherNo], [PayAmount], [ReceiveAmount], [VoucherType], [ActionPathName], [Remarks]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
        /// <summary>
        /// Twelve new values in column order, then the original TransactPaymentID.
        /// </summary>
        private const string UpdateSql = "UPDATE [TransactPayment] SET [TransactPaymentID] = ?, [TransactID] = ?, [Sequence] = ?, [RegisterTime] = ?, [AccountName] = ?, [EmployeeName] = ?, [VoucherNo] = ?, [PayAmount] = ?, [ReceiveAmount] = ?, [VoucherType] = ?, [ActionPathName] = ?, [Remarks] = ? WHERE [TransactPaymentID] = ?";
        private const string DeleteSql = "DELETE FROM [TransactPayment] WHERE [TransactPaymentID] = ?";

        public TransactPaymentTableAdapter() : base(SelectSql, InsertSql, UpdateSql, DeleteSql)
        {
        }

        public EasyMoneyDatabaseDataSet.TransactPaymentDataTable GetDataByTransactID(string TransactID)
        {
            return GetDataBy(SelectSql + " WHERE [TransactID] = ?", TransactID);
        }

        /// <summary>
        /// Removes every payment of the transaction, while DeleteSql removes one payment by
        /// TransactPaymentID.
        /// </summary>
        public int DeleteByTransactID(string TransactID)
        {
            return Execute("DELETE FROM [TransactPayment] WHERE [TransactID] = ?", TransactID);
        }

        /// <summary>
        /// MAX over a transaction with no payments gives SQL NULL, hence the nullable type; with
        /// sequences 1, 2 and 3 recorded it gives 3.
        /// </summary>
        public int? GetMaxTransactPaymentSequence(string TransactID)
        {
            return Scalar<int>("SELECT MAX([Sequence]) FROM [TransactPayment] WHERE [TransactID] = ?", TransactID);
        }

        /// <summary>
        /// Unlike the MAX query above, COUNT(*) gives 0, never NULL, for a transaction without
        /// payments.
        /// </summary>
        public int? CountByTransactID(string TransactID)
        {
            return Scalar<int>("SELECT COUNT(*) FROM [TransactPayment] WHERE [TransactID] = ?", TransactID);
        }
    }
}
