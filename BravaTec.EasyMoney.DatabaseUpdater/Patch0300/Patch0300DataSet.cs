/*
 * Models a 3.0 data file in memory as a DataSet of nineteen tables. Each table is created once as
 * a get-only property and registered in the set by the constructor. Eighteen tables pass only a
 * name to DataTable. TransferMoney instead derives from TypedDataTable and passes six name/type
 * pairs, and TransferMoneyRow reads those columns with typed getters and null checks. Nothing here
 * writes data: the row class has no setters and the tables have no add helpers, so the set is only
 * read by the step that uses it.
 */
using System;
using System.Data;
using BravaTec.EasyMoney.DatabaseUpdater.Base;

namespace BravaTec.EasyMoney.DatabaseUpdater.Patch0300
{
    /// <summary>
    /// The tables of a version 3.0 data file, as the 3.1 step reads them. Each table holds the
    /// columns of the file; TransferMoney also declares the ones the 3.1 step reads by name.
    /// </summary>
    public class Patch0300DataSet : DataSet
    {
        /// <summary>
        /// Sets the DataSetName to Patch0300DataSet. A new instance starts with every table empty.
        /// </summary>
        public Patch0300DataSet() : base("Patch0300DataSet")
        {
            // Auto-property initializers run before this body, so every table already exists when
            // AddRange runs, and the array order becomes the order of Tables. A DataTable can
            // belong to only one DataSet, so these table objects cannot also be added to another
            // set.
            Tables.AddRange(new DataTable[] { Accounts, Voucher, AccountType, ActionDetailType, ActionPath, ActionType, CustomerClass, Customers, Employees, Item, ProductClass, PublicInformation, Reports, Transact, TransactItem, TransactPayment, TransferMoney, Unit, Users });
        }

        /// <summary>
        /// Each table is built once per instance and its property has no setter, so the object held
        /// in Tables and the one returned here are always the same.
        /// </summary>
        public AccountsDataTable Accounts { get; } = new AccountsDataTable();
        public VoucherDataTable Voucher { get; } = new VoucherDataTable();
        public AccountTypeDataTable AccountType { get; } = new AccountTypeDataTable();
        public ActionDetailTypeDataTable ActionDetailType { get; } = new ActionDetailTypeDataTable();
        public ActionPathDataTable ActionPath { get; } = new ActionPathDataTable();
        public ActionTypeDataTable ActionType { get; } = new ActionTypeDataTable();
        public CustomerClassDataTable CustomerClass { get; } = new CustomerClassDataTable();
        public CustomersDataTable Customers { get; } = new CustomersDataTable();
        public EmployeesDataTable Employees { get; } = new EmployeesDataTable();
        public ItemDataTable Item { get; } = new ItemDataTable();
        public ProductClassDataTable ProductClass { get; } = new ProductClassDataTable();
        public PublicInformationDataTable PublicInformation { get; } = new PublicInformationDataTable();
        public ReportsDataTable Reports { get; } = new ReportsDataTable();
        public TransactDataTable Transact { get; } = new TransactDataTable();
        public TransactItemDataTable TransactItem { get; } = new TransactItemDataTable();
        public TransactPaymentDataTable TransactPayment { get; } = new TransactPaymentDataTable();
        public TransferMoneyDataTable TransferMoney { get; } = new TransferMoneyDataTable();
        public UnitDataTable Unit { get; } = new UnitDataTable();
        public UsersDataTable Users { get; } = new UsersDataTable();

        /// <summary>
        /// These tables start with no columns because only a name is given, so their columns come
        /// from whatever fills them.
        /// </summary>
        public class AccountsDataTable : DataTable { public AccountsDataTable() : base("Accounts") { } }
        public class VoucherDataTable : DataTable { public VoucherDataTable() : base("Voucher") { } }
        public class AccountTypeDataTable : DataTable { public AccountTypeDataTable() : base("AccountType") { } }
        public class ActionDetailTypeDataTable : DataTable { public ActionDetailTypeDataTable() : base("ActionDetailType") { } }
        public class ActionPathDataTable : DataTable { public ActionPathDataTable() : base("ActionPath") { } }
        public class ActionTypeDataTable : DataTable { public ActionTypeDataTable() : base("ActionType") { } }
        public class CustomerClassDataTable : DataTable { public CustomerClassDataTable() : base("CustomerClass") { } }
        public class CustomersDataTable : DataTable { public CustomersDataTable() : base("Customers") { } }
        public class EmployeesDataTable : DataTable { public EmployeesDataTable() : base("Employees") { } }
        public class ItemDataTable : DataTable { public ItemDataTable() : base("Item") { } }
        public class ProductClassDataTable : DataTable { public ProductClassDataTable() : base("ProductClass") { } }
        public class PublicInformationDataTable : DataTable { public PublicInformationDataTable() : base("PublicInformation") { } }
        public class ReportsDataTable : DataTable { public ReportsDataTable() : base("Reports") { } }
        public class TransactDataTable : DataTable { public TransactDataTable() : base("Transact") { } }
        public class TransactItemDataTable : DataTable { public TransactItemDataTable() : base("TransactItem") { } }
        public class TransactPaymentDataTable : DataTable { public TransactPaymentDataTable() : base("TransactPayment") { } }
        public class UnitDataTable : DataTable { public UnitDataTable() : base("Unit") { } }
        public class UsersDataTable : DataTable { public UsersDataTable() : base("Users") { } }

        /// <summary>
        /// Passes the table name followed by name/type pairs to TypedDataTable. Unlike the 3.1
        /// table, it has no TransferID and sets no primary key, so Rows.Find cannot be used on this
        /// table.
        /// </summary>
        public class TransferMoneyDataTable : TypedDataTable<TransferMoneyRow>
        {
            public TransferMoneyDataTable() : base("TransferMoney", "TransferDate", typeof(DateTime), "FromAccountName", typeof(string), "ToAccountName", typeof(string),
                "Amount", typeof(decimal), "EmployeeName", typeof(string), "Remarks", typeof(string)) { }
        }

        /// <summary>
        /// The constructor is internal and takes a DataRowBuilder, so rows are created by the table
        /// rather than by callers.
        /// </summary>
        public class TransferMoneyRow : DataRow
        {
            internal TransferMoneyRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Each getter casts the raw cell, so a DBNull cell makes the cast throw
            /// InvalidCastException. Call the matching Is…Null method first.
            /// </summary>
            public DateTime TransferDate { get { return (DateTime)this["TransferDate"]; } }
            public string FromAccountName { get { return (string)this["FromAccountName"]; } }
            public string ToAccountName { get { return (string)this["ToAccountName"]; } }
            /// <summary>
            /// The unboxing cast needs a boxed decimal in the cell, which the decimal column type
            /// keeps.
            /// </summary>
            public decimal Amount { get { return (decimal)this["Amount"]; } }
            public string EmployeeName { get { return (string)this["EmployeeName"]; } }
            public string Remarks { get { return (string)this["Remarks"]; } }
            /// <summary>
            /// These checks use DataRow.IsNull with the column name and return true for a DBNull
            /// cell.
            /// </summary>
            public bool IsTransferDateNull() { return IsNull("TransferDate"); }
            public bool IsFromAccountNameNull() { return IsNull("FromAccountName"); }
            public bool IsToAccountNameNull() { return IsNull("ToAccountName"); }
            public bool IsAmountNull() { return IsNull("Amount"); }
            public bool IsEmployeeNameNull() { return IsNull("EmployeeName"); }
            public bool IsRemarksNull() { return IsNull("Remarks"); }
        }
    }
}
