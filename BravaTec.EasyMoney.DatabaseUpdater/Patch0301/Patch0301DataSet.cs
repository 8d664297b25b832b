/*
 * Models a 3.1 data file in memory as a DataSet of nineteen tables, built and registered the same
 * way as the 3.0 set. PublicInformation, Reports and TransferMoney pass name/type pairs to
 * TypedDataTable and make their first column the primary key. That key keeps the column unique and
 * non-null and makes Rows.Find usable. Their row classes have getters and setters. Their tables
 * add helpers to create a detached row and append it, so a step builds a row, fills it, then adds
 * it. The other sixteen tables carry only their names.
 */
using System;
using System.Data;
using BravaTec.EasyMoney.DatabaseUpdater.Base;

namespace BravaTec.EasyMoney.DatabaseUpdater.Patch0301
{
    /// <summary>
    /// The tables of a version 3.1 data file. Each table holds the columns of the file it is read
    /// from; PublicInformation, Reports and TransferMoney also declare the ones the steps set.
    /// </summary>
    public class Patch0301DataSet : DataSet
    {
        public Patch0301DataSet() : base("Patch0301DataSet")
        {
            // Property initializers have already created every table. Adding a table that already
            // belongs to another DataSet throws ArgumentException, so each instance must own fresh
            // tables.
            Tables.AddRange(new DataTable[] { Accounts, Voucher, AccountType, ActionDetailType, ActionPath, ActionType, CustomerClass, Customers, Employees, Item, ProductClass, PublicInformation, Reports, Transact, TransactItem, TransactPayment, TransferMoney, Unit, Users });
        }

        /// <summary>
        /// Get-only properties keep these references equal to the tables registered in Tables.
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
        /// These tables pass only a name, so they start with no columns, and any columns come from
        /// what fills them.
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
        public class TransactDataTable : DataTable { public TransactDataTable() : base("Transact") { } }
        public class TransactItemDataTable : DataTable { public TransactItemDataTable() : base("TransactItem") { } }
        public class TransactPaymentDataTable : DataTable { public TransactPaymentDataTable() : base("TransactPayment") { } }
        public class UnitDataTable : DataTable { public UnitDataTable() : base("Unit") { } }
        public class UsersDataTable : DataTable { public UsersDataTable() : base("Users") { } }

        /// <summary>
        /// A key/value table keyed on its first column, with both columns typed as string.
        /// </summary>
        public class PublicInformationDataTable : TypedDataTable<PublicInformationRow>
        {
            public PublicInformationDataTable() : base("PublicInformation", "PublicInformationID", typeof(string), "PublicInformationValue", typeof(string))
            {
                // Setting PrimaryKey adds a unique constraint and disallows nulls on that column.
                // A second row with the same ID therefore fails when added, and Rows.Find can
                // search by ID.
                PrimaryKey = new[] { Columns[0] };
            }

            /// <summary>
            /// Rows.Find returns null when no row has this ID, and casting null keeps it null, so
            /// callers must check the result. Find depends on the key set in the constructor;
            /// without it, Find throws MissingPrimaryKeyException.
            /// </summary>
            public PublicInformationRow FindByPublicInformationID(string PublicInformationID) { return (PublicInformationRow)Rows.Find(PublicInformationID); }
            /// <summary>
            /// NewRow returns a detached row with this table's columns. The cast holds only if the
            /// table creates PublicInformationRow objects and otherwise throws
            /// InvalidCastException.
            /// </summary>
            public PublicInformationRow NewPublicInformationRow() { return (PublicInformationRow)NewRow(); }
            /// <summary>
            /// Rows.Add attaches the row and checks constraints at that moment. A duplicate or null
            /// ID therefore fails here rather than while the row is being filled, and a row from
            /// another table throws ArgumentException.
            /// </summary>
            public void AddPublicInformationRow(PublicInformationRow row) { Rows.Add(row); }
        }

        public class PublicInformationRow : DataRow
        {
            internal PublicInformationRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Setters write through the DataRow indexer. Getters cast the cell, so reading a
            /// DBNull cell throws InvalidCastException.
            /// </summary>
            public string PublicInformationID { get { return (string)this["PublicInformationID"]; } set { this["PublicInformationID"] = value; } }
            public string PublicInformationValue { get { return (string)this["PublicInformationValue"]; } set { this["PublicInformationValue"] = value; } }
        }

        /// <summary>
        /// Nine columns: the report key first, an int Sequence, text fields, ReportData as a byte
        /// array and three bool flags.
        /// </summary>
        public class ReportsDataTable : TypedDataTable<ReportsRow>
        {
            public ReportsDataTable() : base("Reports", "ReportKey", typeof(string), "Sequence", typeof(int), "ReportName", typeof(string), "ReportSeriesName", typeof(string),
                "Description", typeof(string), "ReportData", typeof(byte[]), "DefaultReport", typeof(bool), "SystemReport", typeof(bool), "ReportTemplete", typeof(bool))
            {
                // Keying on the first column means two reports with the same key cannot both be
                // added, and the key may not be null.
                PrimaryKey = new[] { Columns[0] };
            }

            /// <summary>
            /// The row must be filled before AddReportsRow, because the key constraint is checked
            /// when the row is added.
            /// </summary>
            public ReportsRow NewReportsRow() { return (ReportsRow)NewRow(); }
            public void AddReportsRow(ReportsRow row) { Rows.Add(row); }
        }

        public class ReportsRow : DataRow
        {
            internal ReportsRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// The getters unbox or cast directly, so each one throws InvalidCastException when its
            /// cell is DBNull.
            /// </summary>
            public string ReportKey { get { return (string)this["ReportKey"]; } set { this["ReportKey"] = value; } }
            public int Sequence { get { return (int)this["Sequence"]; } set { this["Sequence"] = value; } }
            public string ReportName { get { return (string)this["ReportName"]; } set { this["ReportName"] = value; } }
            public string ReportSeriesName { get { return (string)this["ReportSeriesName"]; } set { this["ReportSeriesName"] = value; } }
            public string Description { get { return (string)this["Description"]; } set { this["Description"] = value; } }
            public byte[] ReportData { get { return (byte[])this["ReportData"]; } set { this["ReportData"] = value; } }
            /// <summary>
            /// This row class declares no Is…Null helpers. Use DataRow.IsNull with the column name
            /// before reading a cell that may be empty.
            /// </summary>
            public bool DefaultReport { get { return (bool)this["DefaultReport"]; } set { this["DefaultReport"] = value; } }
            public bool SystemReport { get { return (bool)this["SystemReport"]; } set { this["SystemReport"] = value; } }
            public bool ReportTemplete { get { return (bool)this["ReportTemplete"]; } set { this["ReportTemplete"] = value; } }
        }

        /// <summary>
        /// Compared with the 3.0 table, TransferID is passed first, ahead of the six older columns,
        /// and the table is keyed on that first column.
        /// </summary>
        public class TransferMoneyDataTable : TypedDataTable<TransferMoneyRow>
        {
            public TransferMoneyDataTable() : base("TransferMoney", "TransferID", typeof(string), "TransferDate", typeof(DateTime), "FromAccountName", typeof(string),
                "ToAccountName", typeof(string), "Amount", typeof(decimal), "EmployeeName", typeof(string), "Remarks", typeof(string))
            {
                // The key makes the first column required and unique. A row must have its
                // TransferID set before it is added, and no two rows may share one.
                PrimaryKey = new[] { Columns[0] };
            }

            /// <summary>
            /// Same create-fill-add pattern as the other typed tables. Rows.Add is where a missing
            /// or repeated key is rejected.
            /// </summary>
            public TransferMoneyRow NewTransferMoneyRow() { return (TransferMoneyRow)NewRow(); }
            public void AddTransferMoneyRow(TransferMoneyRow row) { Rows.Add(row); }
        }

        public class TransferMoneyRow : DataRow
        {
            internal TransferMoneyRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// The setter gives every new row its key. The row has no SetTransferIDNull, since the
            /// key column cannot hold null once the row is added.
            /// </summary>
            public string TransferID { get { return (string)this["TransferID"]; } set { this["TransferID"] = value; } }
            public DateTime TransferDate { get { return (DateTime)this["TransferDate"]; } set { this["TransferDate"] = value; } }
            public string FromAccountName { get { return (string)this["FromAccountName"]; } set { this["FromAccountName"] = value; } }
            public string ToAccountName { get { return (string)this["ToAccountName"]; } set { this["ToAccountName"] = value; } }
            public decimal Amount { get { return (decimal)this["Amount"]; } set { this["Amount"] = value; } }
            public string EmployeeName { get { return (string)this["EmployeeName"]; } set { this["EmployeeName"] = value; } }
            public string Remarks { get { return (string)this["Remarks"]; } set { this["Remarks"] = value; } }
            /// <summary>
            /// Each Set…Null method stores DBNull.Value. After one of these calls, the matching
            /// getter throws InvalidCastException until a value is set again.
            /// </summary>
            public void SetTransferDateNull() { this["TransferDate"] = DBNull.Value; }
            public void SetFromAccountNameNull() { this["FromAccountName"] = DBNull.Value; }
            public void SetToAccountNameNull() { this["ToAccountName"] = DBNull.Value; }
            public void SetAmountNull() { this["Amount"] = DBNull.Value; }
            public void SetEmployeeNameNull() { this["EmployeeName"] = DBNull.Value; }
            public void SetRemarksNull() { this["Remarks"] = DBNull.Value; }
        }
    }
}
