/*
 * Supplies one adapter per 3.1 table, grouped in a TableAdapterManager whose properties start null
 * and are assigned by callers. Every adapter except Reports takes all its behaviour from
 * TableAdapterBase. ReportsTableAdapter adds UpdateReportSeriesName, which runs a positional
 * UPDATE on the adapter's Connection. It opens and closes that connection only when it found it
 * closed, so a caller's open connection is left untouched.
 */
using BravaTec.EasyMoney.DatabaseUpdater.Base;

namespace BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters
{
    /// <summary>
    /// The adapters of every table of a version 3.1 data file; the steps set each one's
    /// connection and transaction themselves.
    /// </summary>
    public class TableAdapterManager
    {
        /// <summary>
        /// This property is internal and read by no code in this class. Each adapter uses the
        /// connection assigned to the adapter itself.
        /// </summary>
        internal System.Data.OleDb.OleDbConnection Connection { get; set; }
        /// <summary>
        /// Properties start null, and each must be assigned before use.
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

    public class AccountsTableAdapter : TableAdapterBase<Patch0301DataSet.AccountsDataTable> { }
    public class VoucherTableAdapter : TableAdapterBase<Patch0301DataSet.VoucherDataTable> { }
    public class AccountTypeTableAdapter : TableAdapterBase<Patch0301DataSet.AccountTypeDataTable> { }
    public class ActionDetailTypeTableAdapter : TableAdapterBase<Patch0301DataSet.ActionDetailTypeDataTable> { }
    public class ActionPathTableAdapter : TableAdapterBase<Patch0301DataSet.ActionPathDataTable> { }
    public class ActionTypeTableAdapter : TableAdapterBase<Patch0301DataSet.ActionTypeDataTable> { }
    public class CustomerClassTableAdapter : TableAdapterBase<Patch0301DataSet.CustomerClassDataTable> { }
    public class CustomersTableAdapter : TableAdapterBase<Patch0301DataSet.CustomersDataTable> { }
    public class EmployeesTableAdapter : TableAdapterBase<Patch0301DataSet.EmployeesDataTable> { }
    public class ItemTableAdapter : TableAdapterBase<Patch0301DataSet.ItemDataTable> { }
    public class ProductClassTableAdapter : TableAdapterBase<Patch0301DataSet.ProductClassDataTable> { }
    /// <summary>
    /// Bound to the typed PublicInformation table, whose rows can be found by ID.
    /// </summary>
    public class PublicInformationTableAdapter : TableAdapterBase<Patch0301DataSet.PublicInformationDataTable> { }

    /// <summary>
    /// The only adapter here with its own query method. Its other behaviour comes from
    /// TableAdapterBase.
    /// </summary>
    public class ReportsTableAdapter : TableAdapterBase<Patch0301DataSet.ReportsDataTable>
    {
        /// <summary>
        /// Moves every report of the series <paramref name="Original_ReportSeriesName"/> to the
        /// series <paramref name="ReportSeriesName"/>; returns the number of reports moved.
        /// </summary>
        public virtual int UpdateReportSeriesName(string ReportSeriesName, string Original_ReportSeriesName)
        {
            // OLE DB uses positional ? markers, so parameters bind in the order they are added,
            // not by name. The new series must be added before the old one.
            System.Data.OleDb.OleDbCommand command = CreateCommand("UPDATE [Reports] SET [ReportSeriesName] = ? WHERE [ReportSeriesName] = ?");
            // This value is written into ReportSeriesName for every matching row.
            command.Parameters.AddWithValue("ReportSeriesName", ReportSeriesName);
            // The match is SQL equality, so reports whose series is NULL never match, because
            // comparing with NULL is not true.
            command.Parameters.AddWithValue("Original_ReportSeriesName", Original_ReportSeriesName);
            // Records whether this method has to open the connection. A connection the caller
            // already opened is then neither reopened nor closed here.
            bool closed = Connection.State == System.Data.ConnectionState.Closed;
            // Opening happens only for a closed connection. An already open connection keeps any
            // state the caller gave it.
            if (closed) Connection.Open();
            try
            {
                // Returns the number of rows the UPDATE changed, which is 0 when no report has the
                // old series name. For example, with three reports in series A,
                // UpdateReportSeriesName("B", "A") moves them and returns 3.
                return command.ExecuteNonQuery();
            }
            finally
            {
                // Runs even when ExecuteNonQuery throws. The connection is closed only if this
                // method opened it, so a failed update leaves the state as it was found.
                if (closed) Connection.Close();
            }
        }
    }

    /// <summary>
    /// These adapters declare no members and rely entirely on TableAdapterBase with their table
    /// type.
    /// </summary>
    public class TransactTableAdapter : TableAdapterBase<Patch0301DataSet.TransactDataTable> { }
    public class TransactItemTableAdapter : TableAdapterBase<Patch0301DataSet.TransactItemDataTable> { }
    public class TransactPaymentTableAdapter : TableAdapterBase<Patch0301DataSet.TransactPaymentDataTable> { }
    public class UnitTableAdapter : TableAdapterBase<Patch0301DataSet.UnitDataTable> { }
    public class UsersTableAdapter : TableAdapterBase<Patch0301DataSet.UsersDataTable> { }
}
