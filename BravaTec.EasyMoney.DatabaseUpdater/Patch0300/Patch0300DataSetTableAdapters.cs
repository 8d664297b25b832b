/*
 * Groups one adapter per 3.0 table in a TableAdapterManager. Each adapter is bound to the matching
 * nested table class of Patch0300DataSet through TableAdapterBase's type argument. The manager
 * only holds references: every property starts null and has a public setter. The class contains no
 * code that opens, passes on or closes a connection.
 */
using BravaTec.EasyMoney.DatabaseUpdater.Base;

namespace BravaTec.EasyMoney.DatabaseUpdater.Patch0300.Patch0300DataSetTableAdapters
{
    /// <summary>
    /// The adapters of every table of a version 3.0 data file; the 3.1 step sets each one's
    /// connection itself.
    /// </summary>
    public class TableAdapterManager
    {
        /// <summary>
        /// This property is internal, so only code in this assembly can read or set it. Nothing in
        /// this class copies it to the adapters, so each adapter's connection is set on the adapter
        /// itself.
        /// </summary>
        internal System.Data.OleDb.OleDbConnection Connection { get; set; }
        /// <summary>
        /// All adapter properties start null. Code that reads one before it has been assigned gets
        /// null and fails on first use.
        /// </summary>
        public AccountsTableAdapter AccountsTableAdapter { get; set; }
        public VoucherTableAdapter VoucherTableAdapter { get; set; }
        public AccountTypeTableAdapter AccountTypeTableAdapter { get; set; }
        public ActionDetailTypeTableAdapter ActionDetailTypeTableAdapter { get; set; }
        public ActionPathTableAdapter ActionPathTableAdapter { get; set; }
        public ActionTypeTableAdapter ActionTypeTableAdapter { get; set; }
        public CustomerClassTableAdapter CustomerClassTableAdapter { get; set; }
        public CustomersTableAdapter CustomersTableAdapter { get; set; }
        public EmployeesTableAdapter EmployeesTableAdapter { get; set; }
        public ItemTableAdapter ItemTableAdapter { get; set; }
        public ProductClassTableAdapter ProductClassTableAdapter { get; set; }
        public PublicInformationTableAdapter PublicInformationTableAdapter { get; set; }
        public ReportsTableAdapter ReportsTableAdapter { get; set; }
        public TransactTableAdapter TransactTableAdapter { get; set; }
        public TransactItemTableAdapter TransactItemTableAdapter { get; set; }
        public TransactPaymentTableAdapter TransactPaymentTableAdapter { get; set; }
        public TransferMoneyTableAdapter TransferMoneyTableAdapter { get; set; }
        public UnitTableAdapter UnitTableAdapter { get; set; }
        public UsersTableAdapter UsersTableAdapter { get; set; }
    }

    /// <summary>
    /// Each adapter subclass declares no members, so all its behaviour comes from TableAdapterBase.
    /// The type argument ties the adapter to exactly one nested table class of the 3.0 set.
    /// </summary>
    public class AccountsTableAdapter : TableAdapterBase<Patch0300DataSet.AccountsDataTable> { }
    public class VoucherTableAdapter : TableAdapterBase<Patch0300DataSet.VoucherDataTable> { }
    public class AccountTypeTableAdapter : TableAdapterBase<Patch0300DataSet.AccountTypeDataTable> { }
    public class ActionDetailTypeTableAdapter : TableAdapterBase<Patch0300DataSet.ActionDetailTypeDataTable> { }
    public class ActionPathTableAdapter : TableAdapterBase<Patch0300DataSet.ActionPathDataTable> { }
    public class ActionTypeTableAdapter : TableAdapterBase<Patch0300DataSet.ActionTypeDataTable> { }
    public class CustomerClassTableAdapter : TableAdapterBase<Patch0300DataSet.CustomerClassDataTable> { }
    public class CustomersTableAdapter : TableAdapterBase<Patch0300DataSet.CustomersDataTable> { }
    public class EmployeesTableAdapter : TableAdapterBase<Patch0300DataSet.EmployeesDataTable> { }
    public class ItemTableAdapter : TableAdapterBase<Patch0300DataSet.ItemDataTable> { }
    public class ProductClassTableAdapter : TableAdapterBase<Patch0300DataSet.ProductClassDataTable> { }
    public class PublicInformationTableAdapter : TableAdapterBase<Patch0300DataSet.PublicInformationDataTable> { }
    public class ReportsTableAdapter : TableAdapterBase<Patch0300DataSet.ReportsDataTable> { }
    public class TransactTableAdapter : TableAdapterBase<Patch0300DataSet.TransactDataTable> { }
    public class TransactItemTableAdapter : TableAdapterBase<Patch0300DataSet.TransactItemDataTable> { }
    public class TransactPaymentTableAdapter : TableAdapterBase<Patch0300DataSet.TransactPaymentDataTable> { }
    /// <summary>
    /// This adapter is bound to the TypedDataTable subclass, whose rows are TransferMoneyRow with
    /// typed getters.
    /// </summary>
    public class TransferMoneyTableAdapter : TableAdapterBase<Patch0300DataSet.TransferMoneyDataTable> { }
    public class UnitTableAdapter : TableAdapterBase<Patch0300DataSet.UnitDataTable> { }
    public class UsersTableAdapter : TableAdapterBase<Patch0300DataSet.UsersDataTable> { }
}
