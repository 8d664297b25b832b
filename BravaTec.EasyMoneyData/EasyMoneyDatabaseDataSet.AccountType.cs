/*
 * Adds the AccountType table to EasyMoneyDatabaseDataSet as a typed table and row, plus an adapter
 * that reads and writes it with fixed SQL. The row's properties read and write the same named
 * columns that the table constructor declares. The adapter's Insert, Update and Delete pass their
 * arguments straight to Execute in the order the SQL placeholders expect.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        public AccountTypeDataTable AccountType
        {
            get { return (AccountTypeDataTable)Tables["AccountType"]; }
        }

        [Serializable]
        public class AccountTypeDataTable : EasyMoneyDataTable<AccountTypeRow>
        {
            /// <summary>
            /// After the table name, the arguments include each column name followed by its .NET
            /// type. These are the names the row properties index.
            /// </summary>
            public AccountTypeDataTable()
                : base("AccountType", 1, "AccountType", typeof(string), "Description", typeof(string))
            {
            }

            /// <summary>
            /// Needed so a Serializable DataTable can be rebuilt during deserialization; it only
            /// hands the stored data to the base constructor.
            /// </summary>
            protected AccountTypeDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            /// <summary>
            /// DataTable.NewRow calls this, so every row the table creates is an AccountTypeRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AccountTypeRow(builder);
            }
        }

        public class AccountTypeRow : EasyMoneyDataRow
        {
            internal AccountTypeRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string AccountType
            {
                get { return GetValue<string>("AccountType"); }
                set { this["AccountType"] = value; }
            }

            public string Description
            {
                get { return GetValue<string>("Description"); }
                set { this["Description"] = value; }
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters
{
    public partial class AccountTypeTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.AccountTypeDataTable>
    {
        private const string SelectSql = "SELECT [AccountType], [Description] FROM [AccountType]";
        private const string InsertSql = "INSERT INTO [AccountType] ([AccountType], [Description]) VALUES (?, ?)";
        /// <summary>
        /// The new values fill the first two placeholders and the old key fills the WHERE
        /// placeholder, matching the argument order in Update below.
        /// </summary>
        private const string UpdateSql = "UPDATE [AccountType] SET [AccountType] = ?, [Description] = ? WHERE [AccountType] = ?";
        private const string DeleteSql = "DELETE FROM [AccountType] WHERE [AccountType] = ?";

        public AccountTypeTableAdapter() : base(SelectSql, InsertSql, UpdateSql, DeleteSql)
        {
        }

        public int Insert(string AccountType, string Description)
        {
            return Execute(InsertSql, AccountType, Description);
        }

        /// <summary>
        /// Matches on the old key, so the key itself can change: Update("Bank", "x", "Cash")
        /// renames the Cash row to Bank.
        /// </summary>
        public int Update(string AccountType, string Description, string Original_AccountType)
        {
            return Execute(UpdateSql, AccountType, Description, Original_AccountType);
        }

        public int Delete(string AccountType)
        {
            return Execute(DeleteSql, AccountType);
        }
    }
}
