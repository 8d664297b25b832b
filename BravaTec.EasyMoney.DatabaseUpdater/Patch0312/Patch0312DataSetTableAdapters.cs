/*
 * Declares the table adapters for a version 3.12 data file and a manager that groups them. Each
 * adapter class is an empty subclass of TableAdapterBase closed over one Patch0312DataSet table
 * type. All of its loading and saving therefore comes from that base class, and only the table
 * type differs. TableAdapterManager only holds references. Nothing here creates the adapters or
 * copies its Connection into them, so each property stays null until a caller assigns it.
 */
using BravaTec.EasyMoney.DatabaseUpdater.Base;

namespace BravaTec.EasyMoney.DatabaseUpdater.Patch0312.Patch0312DataSetTableAdapters
{
    /// <summary>
    /// The adapters of every table of a version 3.12 data file; the steps set each one's
    /// connection and transaction themselves.
    /// </summary>
    public class TableAdapterManager
    {
        /// <summary>
        /// Internal, so only code in this assembly can read or set it. Assigning it leaves the
        /// adapter properties below untouched, since no code here passes it on to them.
        /// </summary>
        internal System.Data.OleDb.OleDbConnection Connection { get; set; }
        /// <summary>
        /// There is one plain auto-property per table. A step that reads a table through a property
        /// it never set gets null. Adding a table needs both a property here and an adapter class
        /// below.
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
        public PermissionTableAdapter PermissionTableAdapter { get; set; }
        public PermissionGroupTableAdapter PermissionGroupTableAdapter { get; set; }
        public ProductClassTableAdapter ProductClassTableAdapter { get; set; }
        public PublicInformationTableAdapter PublicInformationTableAdapter { get; set; }
        public ReportsTableAdapter ReportsTableAdapter { get; set; }
        public TransactTableAdapter TransactTableAdapter { get; set; }
        public TransactItemTableAdapter TransactItemTableAdapter { get; set; }
        public TransactPaymentTableAdapter TransactPaymentTableAdapter { get; set; }
        public TransferMoneyTableAdapter TransferMoneyTableAdapter { get; set; }
        public UnitTableAdapter UnitTableAdapter { get; set; }
        public UserGroupTableAdapter UserGroupTableAdapter { get; set; }
        public UserGroupPermissionTableAdapter UserGroupPermissionTableAdapter { get; set; }
        public UsersTableAdapter UsersTableAdapter { get; set; }
    }

    /// <summary>
    /// These classes declare no members and no SQL of their own. The generic argument is the only
    /// thing that links an adapter to its table; the class name plays no part in it.
    /// </summary>
    public class AccountsTableAdapter : TableAdapterBase<Patch0312DataSet.AccountsDataTable> { }
    public class VoucherTableAdapter : TableAdapterBase<Patch0312DataSet.VoucherDataTable> { }
    public class AccountTypeTableAdapter : TableAdapterBase<Patch0312DataSet.AccountTypeDataTable> { }
    public class ActionDetailTypeTableAdapter : TableAdapterBase<Patch0312DataSet.ActionDetailTypeDataTable> { }
    public class ActionPathTableAdapter : TableAdapterBase<Patch0312DataSet.ActionPathDataTable> { }
    public class ActionTypeTableAdapter : TableAdapterBase<Patch0312DataSet.ActionTypeDataTable> { }
    public class CustomerClassTableAdapter : TableAdapterBase<Patch0312DataSet.CustomerClassDataTable> { }
    public class CustomersTableAdapter : TableAdapterBase<Patch0312DataSet.CustomersDataTable> { }
    public class EmployeesTableAdapter : TableAdapterBase<Patch0312DataSet.EmployeesDataTable> { }
    public class ItemTableAdapter : TableAdapterBase<Patch0312DataSet.ItemDataTable> { }
    public class PermissionTableAdapter : TableAdapterBase<Patch0312DataSet.PermissionDataTable> { }
    public class PermissionGroupTableAdapter : TableAdapterBase<Patch0312DataSet.PermissionGroupDataTable> { }
    public class ProductClassTableAdapter : TableAdapterBase<Patch0312DataSet.ProductClassDataTable> { }
    public class PublicInformationTableAdapter : TableAdapterBase<Patch0312DataSet.PublicInformationDataTable> { }
    public class ReportsTableAdapter : TableAdapterBase<Patch0312DataSet.ReportsDataTable> { }
    public class TransactTableAdapter : TableAdapterBase<Patch0312DataSet.TransactDataTable> { }
    public class TransactItemTableAdapter : TableAdapterBase<Patch0312DataSet.TransactItemDataTable> { }
    public class TransactPaymentTableAdapter : TableAdapterBase<Patch0312DataSet.TransactPaymentDataTable> { }
    public class TransferMoneyTableAdapter : TableAdapterBase<Patch0312DataSet.TransferMoneyDataTable> { }
    public class UnitTableAdapter : TableAdapterBase<Patch0312DataSet.UnitDataTable> { }
    public class UserGroupTableAdapter : TableAdapterBase<Patch0312DataSet.UserGroupDataTable> { }
    public class UserGroupPermissionTableAdapter : TableAdapterBase<Patch0312DataSet.UserGroupPermissionDataTable> { }
    public class UsersTableAdapter : TableAdapterBase<Patch0312DataSet.UsersDataTable> { }
}
