/*
 * Defines the TransferMoney table with one typed row class and the adapter that reads and writes
 * it with positional ? parameters. Every write method passes its arguments to Execute in the same
 * order as the ? marks in its SQL, since nothing else matches them up. TransferID identifies a row
 * in the update, the delete and the three single-value lookups. TransferMoney is a second name for
 * the same single-row insert.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        public TransferMoneyDataTable TransferMoney
        {
            // The table is found by name, so this must match the "TransferMoney" passed to the
            // constructor below.
            get { return (TransferMoneyDataTable)Tables["TransferMoney"]; }
        }

        [Serializable]
        public class TransferMoneyDataTable : EasyMoneyDataTable<TransferMoneyRow>
        {
            /// <summary>
            /// Name and type pairs, in the same order as SelectSql's columns.
            /// </summary>
            public TransferMoneyDataTable()
                : base("TransferMoney", 1, "TransferID", typeof(string), "TransferDate", typeof(DateTime),
                    "FromAccountName", typeof(string), "ToAccountName", typeof(string), "Amount", typeof(decimal),
                    "EmployeeName", typeof(string), "Remarks", typeof(string))
            {
            }

            protected TransferMoneyDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            /// <summary>
            /// Makes every row this table creates a TransferMoneyRow, so casting rows to that type
            /// works.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TransferMoneyRow(builder);
            }
        }

        public class TransferMoneyRow : EasyMoneyDataRow
        {
            internal TransferMoneyRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string TransferID
            {
                get { return GetValue<string>("TransferID"); }
                set { this["TransferID"] = value; }
            }

            public DateTime TransferDate
            {
                get { return GetValue<DateTime>("TransferDate"); }
                set { this["TransferDate"] = value; }
            }

            public string FromAccountName
            {
                get { return GetValue<string>("FromAccountName"); }
                set { this["FromAccountName"] = value; }
            }

            public string ToAccountName
            {
                get { return GetValue<string>("ToAccountName"); }
                set { this["ToAccountName"] = value; }
            }

            public decimal Amount
            {
                get { return GetValue<decimal>("Amount"); }
                set { this["Amount"] = value; }
            }

            public string EmployeeName
            {
                get { return GetValue<string>("EmployeeName"); }
                set { this["EmployeeName"] = value; }
            }

            public string Remarks
            {
                get { return GetValue<string>("Remarks"); }
                set { this["Remarks"] = value; }
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters
{
    using System;

    public partial class TransferMoneyTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.TransferMoneyDataTable>
    {
        private const string SelectSql = "SELECT [TransferID], [TransferDate], [FromAccountName], [ToAccountName], [Amount], [EmployeeName], [Remarks] FROM [TransferMoney]";
        private const string InsertSql = "INSERT INTO [TransferMoney] ([TransferID], [TransferDate], [FromAccountName], [ToAccountName], [Amount], [EmployeeName], [Remarks]) VALUES (?, ?, ?, ?, ?, ?, ?)";
        /// <summary>
        /// TransferID is in the SET list as well as the WHERE, so an update can change a row's key;
        /// the old key goes in the last ? mark.
        /// </summary>
        private const string UpdateSql = "UPDATE [TransferMoney] SET [TransferID] = ?, [TransferDate] = ?, [FromAccountName] = ?, [ToAccountName] = ?, [Amount] = ?, [EmployeeName] = ?, [Remarks] = ? WHERE [TransferID] = ?";
        private const string DeleteSql = "DELETE FROM [TransferMoney] WHERE [TransferID] = ?";

        public TransferMoneyTableAdapter() : base(SelectSql, InsertSql, UpdateSql, DeleteSql)
        {
        }

        public int Insert(string TransferID, DateTime TransferDate, string FromAccountName, string ToAccountName, decimal Amount, string EmployeeName, string Remarks)
        {
            return Execute(InsertSql, TransferID, TransferDate, FromAccountName, ToAccountName, Amount, EmployeeName, Remarks);
        }

        /// <summary>
        /// Original_TransferID must be the key the row has in the database now; TransferID is the
        /// value it gets.
        /// </summary>
        public int Update(string TransferID, DateTime TransferDate, string FromAccountName, string ToAccountName, decimal Amount, string EmployeeName, string Remarks, string Original_TransferID)
        {
            return Execute(UpdateSql, TransferID, TransferDate, FromAccountName, ToAccountName, Amount, EmployeeName, Remarks, Original_TransferID);
        }

        public int Delete(string TransferID)
        {
            return Execute(DeleteSql, TransferID);
        }

        /// <summary>
        /// Runs exactly the same statement as Insert, so only one TransferMoney row is written and
        /// no other table is changed by this call.
        /// </summary>
        public int TransferMoney(string TransferID, DateTime TransferDate, string FromAccountName, string ToAccountName, decimal Amount, string EmployeeName, string Remarks)
        {
            return Execute(InsertSql, TransferID, TransferDate, FromAccountName, ToAccountName, Amount, EmployeeName, Remarks);
        }

        public string GetFromAccountNameByTransferID(string TransferID)
        {
            // The object from Scalar is cast straight to string.
            return (string)Scalar("SELECT [FromAccountName] FROM [TransferMoney] WHERE [TransferID] = ?", TransferID);
        }

        public string GetToAccountNameByTransferID(string TransferID)
        {
            return (string)Scalar("SELECT [ToAccountName] FROM [TransferMoney] WHERE [TransferID] = ?", TransferID);
        }

        public decimal? GetAmountByTransferID(string TransferID)
        {
            // Uses the generic Scalar, so the amount comes back as a nullable decimal rather than
            // an object to cast.
            return Scalar<decimal>("SELECT [Amount] FROM [TransferMoney] WHERE [TransferID] = ?", TransferID);
        }
    }
}
