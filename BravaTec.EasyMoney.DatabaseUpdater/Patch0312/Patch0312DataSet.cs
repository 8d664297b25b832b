/*
 * Defines the typed tables and rows of the 3.12 data set and the generic table base they all
 * derive from. The data set's constructor builds its tables inside a BeginInit/EndInit pair and
 * exposes each one through a read-only property. Every table passes a table-name index and an
 * optional list of alternating column names and types to Patch0312DataTable, or copies settings
 * from an existing DataTable through the internal constructor. Typed rows read and write their
 * values by column name, and several tables add New/Add helpers or a Find by primary key for the
 * steps that fill or query them.
 */
using System.Data;
using BravaTec.EasyMoney.DatabaseUpdater.Base;

namespace BravaTec.EasyMoney.DatabaseUpdater.Patch0312
{
    /// <summary>
    /// The half of the 3.12 data set that the designer files lack: its constructor, tables and
    /// rows, with what the steps use. Like the designer half, a table reads its name through the
    /// obfuscator's string getter (hidden strings, not decoded).
    /// </summary>
    public partial class Patch0312DataSet
    {
        /// <summary>
        /// Backing fields for the table properties below; each stays null until something assigns
        /// it, because the properties return the field as stored and never create a table lazily.
        /// </summary>
        private AccountsDataTable tableAccounts;
        private VoucherDataTable tableVoucher;
        private AccountTypeDataTable tableAccountType;
        private ActionDetailTypeDataTable tableActionDetailType;
        private ActionPathDataTable tableActionPath;
        private ActionTypeDataTable tableActionType;
        private CustomerClassDataTable tableCustomerClass;
        private CustomersDataTable tableCustomers;
        private EmployeesDataTable tableEmployees;
        private ItemDataTable tableItem;
        private PermissionDataTable tablePermission;
        private PermissionGroupDataTable tablePermissionGroup;
        private ProductClassDataTable tableProductClass;
        private PublicInformationDataTable tablePublicInformation;
        private ReportsDataTable tableReports;
        private TransactDataTable tableTransact;
        private TransactItemDataTable tableTransactItem;
        private TransactPaymentDataTable tableTransactPayment;
        private TransferMoneyDataTable tableTransferMoney;
        private UnitDataTable tableUnit;
        private UserGroupDataTable tableUserGroup;
        private UserGroupPermissionDataTable tableUserGroupPermission;
        private UsersDataTable tableUsers;

        public Patch0312DataSet()
        {
            // InitClass runs between BeginInit and EndInit, so the data set is marked as
            // initialising while its tables are set up and finishes initialisation only once,
            // after all of them exist.
            BeginInit();
            InitClass();
            EndInit();
        }

        /// <summary>
        /// Each property hands back its field directly, so a caller gets null for any table that
        /// was never assigned rather than a freshly built one.
        /// </summary>
        public AccountsDataTable Accounts { get { return tableAccounts; } }
        public VoucherDataTable Voucher { get { return tableVoucher; } }
        public AccountTypeDataTable AccountType { get { return tableAccountType; } }
        public ActionDetailTypeDataTable ActionDetailType { get { return tableActionDetailType; } }
        public ActionPathDataTable ActionPath { get { return tableActionPath; } }
        public ActionTypeDataTable ActionType { get { return tableActionType; } }
        public CustomerClassDataTable CustomerClass { get { return tableCustomerClass; } }
        public CustomersDataTable Customers { get { return tableCustomers; } }
        public EmployeesDataTable Employees { get { return tableEmployees; } }
        public ItemDataTable Item { get { return tableItem; } }
        public PermissionDataTable Permission { get { return tablePermission; } }
        public PermissionGroupDataTable PermissionGroup { get { return tablePermissionGroup; } }
        public ProductClassDataTable ProductClass { get { return tableProductClass; } }
        public PublicInformationDataTable PublicInformation { get { return tablePublicInformation; } }
        public ReportsDataTable Reports { get { return tableReports; } }
        public TransactDataTable Transact { get { return tableTransact; } }
        public TransactItemDataTable TransactItem { get { return tableTransactItem; } }
        public TransactPaymentDataTable TransactPayment { get { return tableTransactPayment; } }
        public TransferMoneyDataTable TransferMoney { get { return tableTransferMoney; } }
        public UnitDataTable Unit { get { return tableUnit; } }
        public UserGroupDataTable UserGroup { get { return tableUserGroup; } }
        public UserGroupPermissionDataTable UserGroupPermission { get { return tableUserGroupPermission; } }
        public UsersDataTable Users { get { return tableUsers; } }

        /// <summary>
        /// Tables like this pass only a name index, so the public constructor gives them a name and
        /// no columns; they carry plain DataRow rows and have no typed accessors.
        /// </summary>
        public class AccountsDataTable : Patch0312DataTable<DataRow>
        {
            public AccountsDataTable() : base(3332) { }
            internal AccountsDataTable(DataTable table) : base(table) { }
        }

        public class VoucherDataTable : Patch0312DataTable<DataRow>
        {
            public VoucherDataTable() : base(3352) { }
            internal VoucherDataTable(DataTable table) : base(table) { }
        }

        public class AccountTypeDataTable : Patch0312DataTable<DataRow>
        {
            public AccountTypeDataTable() : base(3370) { }
            internal AccountTypeDataTable(DataTable table) : base(table) { }
        }

        public class ActionDetailTypeDataTable : Patch0312DataTable<DataRow>
        {
            public ActionDetailTypeDataTable() : base(3396) { }
            internal ActionDetailTypeDataTable(DataTable table) : base(table) { }
        }

        public class ActionPathDataTable : Patch0312DataTable<DataRow>
        {
            public ActionPathDataTable() : base(3432) { }
            internal ActionPathDataTable(DataTable table) : base(table) { }
        }

        public class ActionTypeDataTable : Patch0312DataTable<DataRow>
        {
            public ActionTypeDataTable() : base(3456) { }
            internal ActionTypeDataTable(DataTable table) : base(table) { }
        }

        public class CustomerClassDataTable : Patch0312DataTable<DataRow>
        {
            public CustomerClassDataTable() : base(3480) { }
            internal CustomerClassDataTable(DataTable table) : base(table) { }
        }

        public class CustomersDataTable : Patch0312DataTable<DataRow>
        {
            public CustomersDataTable() : base(3510) { }
            internal CustomersDataTable(DataTable table) : base(table) { }
        }

        public class EmployeesDataTable : Patch0312DataTable<DataRow>
        {
            public EmployeesDataTable() : base(3532) { }
            internal EmployeesDataTable(DataTable table) : base(table) { }
        }

        public class ItemDataTable : Patch0312DataTable<DataRow>
        {
            public ItemDataTable() : base(3554) { }
            internal ItemDataTable(DataTable table) : base(table) { }
        }

        public class PermissionDataTable : Patch0312DataTable<PermissionRow>
        {
            /// <summary>
            /// The arguments after the index are read as name/type pairs, so this table gets three
            /// string columns in this order: Permission, PermissionGroup, Description.
            /// </summary>
            public PermissionDataTable() : base(53630, "Permission", typeof(string), "PermissionGroup", typeof(string), "Description", typeof(string))
            {
                // Columns[0] is Permission, so each Permission value may appear once; adding a
                // second row with the same value makes Rows.Add throw a ConstraintException.
                PrimaryKey = new[] { Columns[0] };
            }

            internal PermissionDataTable(DataTable table) : base(table) { }
            /// <summary>
            /// The new row is detached and not counted in Rows until AddPermissionRow adds it, so
            /// its key column should be set first or the add fails the primary-key check.
            /// </summary>
            public PermissionRow NewPermissionRow() { return (PermissionRow)NewRow(); }
            public void AddPermissionRow(PermissionRow row) { Rows.Add(row); }
        }

        public class PermissionRow : DataRow
        {
            internal PermissionRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Each accessor casts the stored object directly, so reading a column that still holds
            /// DBNull throws InvalidCastException; set every column before reading it back.
            /// </summary>
            public string Permission { get { return (string)this["Permission"]; } set { this["Permission"] = value; } }
            public string PermissionGroup { get { return (string)this["PermissionGroup"]; } set { this["PermissionGroup"] = value; } }
            public string Description { get { return (string)this["Description"]; } set { this["Description"] = value; } }
        }

        public class PermissionGroupDataTable : Patch0312DataTable<PermissionGroupRow>
        {
            public PermissionGroupDataTable() : base(62224, "PermissionGroup", typeof(string), "Description", typeof(string))
            {
                // The key is the PermissionGroup name alone, so two groups with the same name but
                // different descriptions cannot both be added.
                PrimaryKey = new[] { Columns[0] };
            }

            internal PermissionGroupDataTable(DataTable table) : base(table) { }
            public PermissionGroupRow NewPermissionGroupRow() { return (PermissionGroupRow)NewRow(); }
            public void AddPermissionGroupRow(PermissionGroupRow row) { Rows.Add(row); }
        }

        public class PermissionGroupRow : DataRow
        {
            internal PermissionGroupRow(DataRowBuilder builder) : base(builder) { }
            public string PermissionGroup { get { return (string)this["PermissionGroup"]; } set { this["PermissionGroup"] = value; } }
            public string Description { get { return (string)this["Description"]; } set { this["Description"] = value; } }
        }

        public class ProductClassDataTable : Patch0312DataTable<DataRow>
        {
            public ProductClassDataTable() : base(3566) { }
            internal ProductClassDataTable(DataTable table) : base(table) { }
        }

        public class PublicInformationDataTable : Patch0312DataTable<PublicInformationRow>
        {
            public PublicInformationDataTable() : base(3594, "PublicInformationID", typeof(string), "PublicInformationValue", typeof(string))
            {
                // Keyed on PublicInformationID, so each ID maps to at most one value and the table
                // works as a lookup of settings by ID.
                PrimaryKey = new[] { Columns[0] };
            }

            internal PublicInformationDataTable(DataTable table) : base(table) { }
            /// <summary>
            /// Rows.Find searches by the primary key set in the public constructor and returns null
            /// when no row has that ID; the cast passes the null through, so callers must check
            /// before reading the row.
            /// </summary>
            public PublicInformationRow FindByPublicInformationID(string PublicInformationID) { return (PublicInformationRow)Rows.Find(PublicInformationID); }
            public PublicInformationRow NewPublicInformationRow() { return (PublicInformationRow)NewRow(); }
            public void AddPublicInformationRow(PublicInformationRow row) { Rows.Add(row); }
        }

        public class PublicInformationRow : DataRow
        {
            internal PublicInformationRow(DataRowBuilder builder) : base(builder) { }
            public string PublicInformationID { get { return (string)this["PublicInformationID"]; } set { this["PublicInformationID"] = value; } }
            public string PublicInformationValue { get { return (string)this["PublicInformationValue"]; } set { this["PublicInformationValue"] = value; } }
        }

        public class ReportsDataTable : Patch0312DataTable<DataRow>
        {
            public ReportsDataTable() : base(3632) { }
            internal ReportsDataTable(DataTable table) : base(table) { }
        }

        public class TransactDataTable : Patch0312DataTable<DataRow>
        {
            public TransactDataTable() : base(2714) { }
            internal TransactDataTable(DataTable table) : base(table) { }
        }

        public class TransactItemDataTable : Patch0312DataTable<TransactItemRow>
        {
            /// <summary>
            /// Six columns with no primary key, so nothing stops two rows with the same TransactID
            /// and Sequence; Sequence is int while Quantity and Price are decimal.
            /// </summary>
            public TransactItemDataTable() : base(3650, "TransactID", typeof(string), "Sequence", typeof(int), "ItemKey", typeof(string),
                "Quantity", typeof(decimal), "Price", typeof(decimal), "Remarks", typeof(string)) { }

            internal TransactItemDataTable(DataTable table) : base(table) { }
            /// <summary>
            /// Each column property looks the column up by name on every call and returns null when
            /// the table has no column of that name.
            /// </summary>
            public DataColumn TransactIDColumn { get { return Columns["TransactID"]; } }
            public DataColumn SequenceColumn { get { return Columns["Sequence"]; } }
            public DataColumn ItemKeyColumn { get { return Columns["ItemKey"]; } }
            public DataColumn QuantityColumn { get { return Columns["Quantity"]; } }
            public DataColumn PriceColumn { get { return Columns["Price"]; } }
            public DataColumn RemarksColumn { get { return Columns["Remarks"]; } }
        }

        public partial class TransactItemRow
        {
            /// <summary>
            /// The row's table, kept as its typed class so later members of this row can use its
            /// column properties without casting again.
            /// </summary>
            private TransactItemDataTable tableTransactItem;

            internal TransactItemRow(DataRowBuilder rb) : base(rb)
            {
                // The cast throws InvalidCastException if the builder belongs to a table that is
                // not a TransactItemDataTable, so these rows can only be created by that table.
                tableTransactItem = (TransactItemDataTable)Table;
            }
        }

        public class TransactPaymentDataTable : Patch0312DataTable<TransactPaymentRow>
        {
            /// <summary>
            /// Twelve columns in order, from TransactPaymentID through Remarks; RegisterTime is
            /// DateTime, Sequence is int and the two amounts are decimal.
            /// </summary>
            public TransactPaymentDataTable() : base(2838, "TransactPaymentID", typeof(string), "TransactID", typeof(string), "Sequence", typeof(int),
                "RegisterTime", typeof(System.DateTime), "AccountName", typeof(string), "EmployeeName", typeof(string), "VoucherNo", typeof(string),
                "PayAmount", typeof(decimal), "ReceiveAmount", typeof(decimal), "VoucherType", typeof(string), "ActionPathName", typeof(string), "Remarks", typeof(string))
            {
                // Only TransactPaymentID is unique; many payment rows may share one TransactID,
                // each told apart by its own ID.
                PrimaryKey = new[] { Columns[0] };
            }

            internal TransactPaymentDataTable(DataTable table) : base(table) { }
            public DataColumn TransactPaymentIDColumn { get { return Columns["TransactPaymentID"]; } }
            public DataColumn TransactIDColumn { get { return Columns["TransactID"]; } }
            public DataColumn SequenceColumn { get { return Columns["Sequence"]; } }
            public DataColumn RegisterTimeColumn { get { return Columns["RegisterTime"]; } }
            public DataColumn AccountNameColumn { get { return Columns["AccountName"]; } }
            public DataColumn EmployeeNameColumn { get { return Columns["EmployeeName"]; } }
            public DataColumn VoucherNoColumn { get { return Columns["VoucherNo"]; } }
            public DataColumn PayAmountColumn { get { return Columns["PayAmount"]; } }
            public DataColumn ReceiveAmountColumn { get { return Columns["ReceiveAmount"]; } }
            public DataColumn VoucherTypeColumn { get { return Columns["VoucherType"]; } }
            public DataColumn ActionPathNameColumn { get { return Columns["ActionPathName"]; } }
            public DataColumn RemarksColumn { get { return Columns["Remarks"]; } }
        }

        public class TransferMoneyDataTable : Patch0312DataTable<TransferMoneyRow>
        {
            /// <summary>
            /// Two columns, TransferID and TransferDate, with TransferDate typed as DateTime.
            /// </summary>
            public TransferMoneyDataTable() : base(3678, "TransferID", typeof(string), "TransferDate", typeof(System.DateTime))
            {
                // TransferID is the key, so each transfer appears once in the table.
                PrimaryKey = new[] { Columns[0] };
            }

            internal TransferMoneyDataTable(DataTable table) : base(table) { }
            public DataColumn TransferIDColumn { get { return Columns["TransferID"]; } }
            public DataColumn TransferDateColumn { get { return Columns["TransferDate"]; } }
        }

        public class UnitDataTable : Patch0312DataTable<DataRow>
        {
            public UnitDataTable() : base(3708) { }
            internal UnitDataTable(DataTable table) : base(table) { }
        }

        public class UserGroupDataTable : Patch0312DataTable<UserGroupRow>
        {
            /// <summary>
            /// Three columns; SystemGroup is a bool, read back through UserGroupRow.SystemGroup.
            /// </summary>
            public UserGroupDataTable() : base(62258, "UserGroup", typeof(string), "Description", typeof(string), "SystemGroup", typeof(bool))
            {
                // Keyed on the UserGroup name alone, so group names must be unique.
                PrimaryKey = new[] { Columns[0] };
            }

            internal UserGroupDataTable(DataTable table) : base(table) { }
            public UserGroupRow NewUserGroupRow() { return (UserGroupRow)NewRow(); }
            public void AddUserGroupRow(UserGroupRow row) { Rows.Add(row); }
        }

        public class UserGroupRow : DataRow
        {
            internal UserGroupRow(DataRowBuilder builder) : base(builder) { }
            public string UserGroup { get { return (string)this["UserGroup"]; } set { this["UserGroup"] = value; } }
            public string Description { get { return (string)this["Description"]; } set { this["Description"] = value; } }
            /// <summary>
            /// A bool cannot hold DBNull, so this getter throws InvalidCastException until
            /// SystemGroup has been given a value.
            /// </summary>
            public bool SystemGroup { get { return (bool)this["SystemGroup"]; } set { this["SystemGroup"] = value; } }
        }

        public class UserGroupPermissionDataTable : Patch0312DataTable<UserGroupPermissionRow>
        {
            public UserGroupPermissionDataTable() : base(62280, "UserGroup", typeof(string), "Permission", typeof(string))
            {
                // The key spans both columns, so a group can hold many permissions and a
                // permission can belong to many groups, but each pair is stored once: rows
                // ("A","P1") and ("A","P2") are both accepted, while a second ("A","P1") makes
                // Rows.Add throw a ConstraintException.
                PrimaryKey = new[] { Columns[0], Columns[1] };
            }

            internal UserGroupPermissionDataTable(DataTable table) : base(table) { }
            public UserGroupPermissionRow NewUserGroupPermissionRow() { return (UserGroupPermissionRow)NewRow(); }
            /// <summary>
            /// Rows are only accepted while both key columns hold values, since they make up the
            /// composite key checked on add.
            /// </summary>
            public void AddUserGroupPermissionRow(UserGroupPermissionRow row) { Rows.Add(row); }
        }

        public class UserGroupPermissionRow : DataRow
        {
            internal UserGroupPermissionRow(DataRowBuilder builder) : base(builder) { }
            public string UserGroup { get { return (string)this["UserGroup"]; } set { this["UserGroup"] = value; } }
            public string Permission { get { return (string)this["Permission"]; } set { this["Permission"] = value; } }
        }

        public class UsersDataTable : Patch0312DataTable<UsersRow>
        {
            /// <summary>
            /// A single UserGroup string column and no primary key, so several rows may name the
            /// same group.
            /// </summary>
            public UsersDataTable() : base(3720, "UserGroup", typeof(string)) { }

            internal UsersDataTable(DataTable table) : base(table) { }
        }

        public class UsersRow : DataRow
        {
            internal UsersRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Reads and writes the one column defined for this table; as with the other typed
            /// rows, reading it while it holds DBNull throws.
            /// </summary>
            public string UserGroup { get { return (string)this["UserGroup"]; } set { this["UserGroup"] = value; } }
        }
    }

    /// <summary>
    /// A table of the 3.12 data set, named through the obfuscator's string getter by its number.
    /// Its columns are reached by name, so <see cref="InitVars"/> binds nothing.
    /// </summary>
    public class Patch0312DataTable<TRow> : TypedDataTable<TRow> where TRow : DataRow
    {
        /// <summary>
        /// Gets the table name by passing the index to rYSlF4Daws and forwards the name/type list
        /// unchanged; derived tables then set PrimaryKey by column position, so the pairs must stay
        /// in the order those positions expect.
        /// </summary>
        protected Patch0312DataTable(int tableNameIndex, params object[] columnNamesAndTypes)
            : base(Tn4rSt4Pe4vcfCh0Xn.gLPh42DhjA0q7pi1iY.rYSlF4Daws(tableNameIndex), columnNamesAndTypes) { }

        /// <summary>
        /// Copies only the name and the five settings below from the given table; its columns, rows
        /// and primary key are not brought over here, so column properties and Find on such a table
        /// depend on columns added later.
        /// </summary>
        protected Patch0312DataTable(DataTable table) : base(table.TableName)
        {
            // CaseSensitive and Locale decide how string comparisons, sorting and key lookups
            // behave, so they are copied to make this table compare values the same way as the
            // source.
            CaseSensitive = table.CaseSensitive;
            Locale = table.Locale;
            Namespace = table.Namespace;
            Prefix = table.Prefix;
            // MinimumCapacity only presets storage for the expected row count and has no effect on
            // which rows the table holds.
            MinimumCapacity = table.MinimumCapacity;
        }

        internal void InitVars() { }
    }
}
