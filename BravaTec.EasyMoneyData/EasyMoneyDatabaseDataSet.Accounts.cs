/*
 * Adds the Accounts table to EasyMoneyDatabaseDataSet, a typed row over its seven columns, and an
 * adapter whose commands all find an account by AccountName. Besides plain Insert, Update and
 * Delete, the adapter has account operations. These are a name-count query, an update that keeps
 * the name, and two relative balance updates that each touch one account. Every command passes its
 * values to Execute or Scalar in the order of the ? placeholders in its SQL.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        public AccountsDataTable Accounts
        {
            get { return (AccountsDataTable)Tables["Accounts"]; }
        }

        [Serializable]
        public class AccountsDataTable : EasyMoneyDataTable<AccountsRow>
        {
            /// <summary>
            /// The column names declared here are the ones the row properties and the adapter's SQL
            /// refer to; renaming one means changing all three places.
            /// </summary>
            public AccountsDataTable()
                : base("Accounts", 1, "AccountName", typeof(string), "CurrentAmount", typeof(decimal), "AccountType", typeof(string), "AccountNo", typeof(string), "BankAddress", typeof(string), "Remarks", typeof(string), "Closed", typeof(bool))
            {
            }

            protected AccountsDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AccountsRow(builder);
            }
        }

        public class AccountsRow : EasyMoneyDataRow
        {
            internal AccountsRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string AccountName
            {
                get { return GetValue<string>("AccountName"); }
                set { this["AccountName"] = value; }
            }

            public decimal CurrentAmount
            {
                get { return GetValue<decimal>("CurrentAmount"); }
                set { this["CurrentAmount"] = value; }
            }

            public string AccountType
            {
                get { return GetValue<string>("AccountType"); }
                set { this["AccountType"] = value; }
            }

            public string AccountNo
            {
                get { return GetValue<string>("AccountNo"); }
                set { this["AccountNo"] = value; }
            }

            public string BankAddress
            {
                get { return GetValue<string>("BankAddress"); }
                set { this["BankAddress"] = value; }
            }

            public string Remarks
            {
                get { return GetValue<string>("Remarks"); }
                set { this["Remarks"] = value; }
            }

            public bool Closed
            {
                get { return GetValue<bool>("Closed"); }
                set { this["Closed"] = value; }
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters
{
    public partial class AccountsTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.AccountsDataTable>
    {
        private const string SelectSql = "SELECT [AccountName], [CurrentAmount], [AccountType], [AccountNo], [BankAddress], [Remarks], [Closed] FROM [Accounts]";
        private const string InsertSql = "INSERT INTO [Accounts] ([AccountName], [CurrentAmount], [AccountType], [AccountNo], [BankAddress], [Remarks], [Closed]) VALUES (?, ?, ?, ?, ?, ?, ?)";
        /// <summary>
        /// The WHERE value is the last parameter, the account's old name, so this update can also
        /// rename an account.
        /// </summary>
        private const string UpdateSql = "UPDATE [Accounts] SET [AccountName] = ?, [CurrentAmount] = ?, [AccountType] = ?, [AccountNo] = ?, [BankAddress] = ?, [Remarks] = ?, [Closed] = ? WHERE [AccountName] = ?";
        private const string DeleteSql = "DELETE FROM [Accounts] WHERE [AccountName] = ?";

        public AccountsTableAdapter() : base(SelectSql, InsertSql, UpdateSql, DeleteSql)
        {
        }

        public int Insert(string AccountName, decimal CurrentAmount, string AccountType, string AccountNo, string BankAddress, string Remarks, bool Closed)
        {
            return Execute(InsertSql, AccountName, CurrentAmount, AccountType, AccountNo, BankAddress, Remarks, Closed);
        }

        public int Update(string AccountName, decimal CurrentAmount, string AccountType, string AccountNo, string BankAddress, string Remarks, bool Closed, string Original_AccountName)
        {
            return Execute(UpdateSql, AccountName, CurrentAmount, AccountType, AccountNo, BankAddress, Remarks, Closed, Original_AccountName);
        }

        public int Delete(string AccountName)
        {
            return Execute(DeleteSql, AccountName);
        }

        /// <summary>
        /// Returns the raw COUNT(*) value as object, so the caller has to convert it. Zero means
        /// the name is free, and any larger value means at least one row already uses it.
        /// </summary>
        public object CheckAccountNameExists(string AccountName)
        {
            return Scalar("SELECT COUNT(*) FROM [Accounts] WHERE [AccountName] = ?", AccountName);
        }

        /// <summary>
        /// Runs the same INSERT as Insert, with the same argument order.
        /// </summary>
        public int CreateAccount(string AccountName, decimal CurrentAmount, string AccountType, string AccountNo, string BankAddress, string Remarks, bool Closed)
        {
            return Execute(InsertSql, AccountName, CurrentAmount, AccountType, AccountNo, BankAddress, Remarks, Closed);
        }

        /// <summary>
        /// AccountName comes last because it fills the WHERE placeholder. The name column itself is
        /// never changed by this command.
        /// </summary>
        public int UpdateAccountInformation(decimal CurrentAmount, string AccountType, string AccountNo, string BankAddress, string Remarks, bool Closed, string AccountName)
        {
            return Execute("UPDATE [Accounts] SET [CurrentAmount] = ?, [AccountType] = ?, [AccountNo] = ?, [BankAddress] = ?, [Remarks] = ?, [Closed] = ? WHERE [AccountName] = ?",
                CurrentAmount, AccountType, AccountNo, BankAddress, Remarks, Closed, AccountName);
        }

        /// <summary>
        /// Runs the same DELETE as Delete; a name with no matching row changes nothing.
        /// </summary>
        public int DeleteTargetAccount(string AccountName)
        {
            return Execute(DeleteSql, AccountName);
        }

        /// <summary>
        /// The subtraction happens in SQL against the stored value: with CurrentAmount 500 and
        /// Amount 120, the row ends at 380. The SQL sets no lower bound, so 500 minus 620 leaves
        /// -120. An unknown name changes no row.
        /// </summary>
        public int TransferMoneyFromAccount(decimal? Amount, string AccountName)
        {
            return Execute("UPDATE [Accounts] SET [CurrentAmount] = [CurrentAmount] - ? WHERE [AccountName] = ?", Amount, AccountName);
        }

        /// <summary>
        /// The addition happens in SQL: 500 plus 120 gives 620. Each transfer call changes one
        /// account only, so moving money between two accounts takes one From call and one To call
        /// with the same Amount.
        /// </summary>
        public int TransferMoneyToAccount(decimal? Amount, string AccountName)
        {
            return Execute("UPDATE [Accounts] SET [CurrentAmount] = [CurrentAmount] + ? WHERE [AccountName] = ?", Amount, AccountName);
        }
    }
}
