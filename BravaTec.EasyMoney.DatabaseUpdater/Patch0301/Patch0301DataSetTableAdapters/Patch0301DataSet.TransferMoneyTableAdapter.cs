/*
 * Moves rows of a TransferMoney table between an OLE DB data source and the typed
 * TransferMoneyDataTable of Patch0301DataSet. The adapter, the connection and the SELECT command
 * are each built the first time they are read, and all commands share one connection, so setting
 * Connection or Transaction pushes the new value onto every command that exists. Fill and GetData
 * run the SELECT. The row-based Update overloads let OleDbDataAdapter choose INSERT, UPDATE or
 * DELETE for each row. Insert, Delete and the value-based Update fill those same commands'
 * positional parameters and run them directly. UPDATE and DELETE only match a row whose key and
 * every other column still equal the original values passed in.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace BravaTec.EasyMoney.DatabaseUpdater.Patch0301.Patch0301DataSetTableAdapters
{
    /// <summary>
    /// Exposes public Fill, GetData, Insert, Update and Delete methods over one lazily built
    /// OleDbDataAdapter. Callers can swap the connection or enlist a transaction through the
    /// internal properties.
    /// </summary>
    [DesignerCategory("code")]
    [HelpKeyword("vs.data.TableAdapter")]
    [ToolboxItem(true)]
    [DataObject(true)]
    [Designer("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public class TransferMoneyTableAdapter : Component
    {
        /// <summary>
        /// Created by InitAdapter on first read of Adapter; it holds the table mapping and the
        /// DELETE, INSERT and UPDATE commands.
        /// </summary>
        private OleDbDataAdapter _adapter;
        /// <summary>
        /// Shared by every command this class creates; when it is null, reading Connection builds
        /// it from the settings string without opening it.
        /// </summary>
        private OleDbConnection _connection;
        /// <summary>
        /// Only stored and copied onto commands; this class never begins, commits or rolls back a
        /// transaction.
        /// </summary>
        private OleDbTransaction _transaction;
        /// <summary>
        /// Always one element once built: index 0 is the SELECT used by Fill and GetData.
        /// </summary>
        private OleDbCommand[] _commandCollection;
        private bool _clearBeforeFill;

        public TransferMoneyTableAdapter()
        {
            // With the default of true, Fill replaces the table's contents instead of appending to
            // them.
            ClearBeforeFill = true;
        }

        protected internal OleDbDataAdapter Adapter
        {
            get
            {
                if (_adapter == null)
                {
                    InitAdapter();
                }
                return _adapter;
            }
        }

        internal OleDbConnection Connection
        {
            get
            {
                if (_connection == null)
                {
                    InitConnection();
                }
                return _connection;
            }
            set
            {
                // Assigning the field before touching Adapter matters: if the adapter does not
                // exist yet, InitAdapter reads Connection and picks up this new value.
                _connection = value;
                if (Adapter.InsertCommand != null)
                {
                    Adapter.InsertCommand.Connection = value;
                }
                if (Adapter.DeleteCommand != null)
                {
                    Adapter.DeleteCommand.Connection = value;
                }
                if (Adapter.UpdateCommand != null)
                {
                    Adapter.UpdateCommand.Connection = value;
                }
                // Reading CommandCollection may build the SELECT here, which also takes the new
                // connection from the field.
                foreach (OleDbCommand command in CommandCollection)
                {
                    if (command != null)
                    {
                        command.Connection = value;
                    }
                }
            }
        }

        internal OleDbTransaction Transaction
        {
            get { return _transaction; }
            set
            {
                _transaction = value;
                // Reading CommandCollection and Adapter builds them if needed, so the transaction
                // reaches the SELECT and all three write commands.
                foreach (OleDbCommand command in CommandCollection)
                {
                    command.Transaction = _transaction;
                }
                if (Adapter != null && Adapter.DeleteCommand != null)
                {
                    Adapter.DeleteCommand.Transaction = _transaction;
                }
                if (Adapter != null && Adapter.InsertCommand != null)
                {
                    Adapter.InsertCommand.Transaction = _transaction;
                }
                if (Adapter != null && Adapter.UpdateCommand != null)
                {
                    Adapter.UpdateCommand.Transaction = _transaction;
                }
            }
        }

        protected OleDbCommand[] CommandCollection
        {
            get
            {
                if (_commandCollection == null)
                {
                    InitCommandCollection();
                }
                return _commandCollection;
            }
        }

        public bool ClearBeforeFill
        {
            get { return _clearBeforeFill; }
            set { _clearBeforeFill = value; }
        }

        private void InitAdapter()
        {
            _adapter = new OleDbDataAdapter();

            // The adapter names the first result set "Table", so this mapping routes fetched rows
            // into the TransferMoney data table column for column.
            DataTableMapping tableMapping = new DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "TransferMoney";
            tableMapping.ColumnMappings.Add("TransferID", "TransferID");
            tableMapping.ColumnMappings.Add("TransferDate", "TransferDate");
            tableMapping.ColumnMappings.Add("FromAccountName", "FromAccountName");
            tableMapping.ColumnMappings.Add("ToAccountName", "ToAccountName");
            tableMapping.ColumnMappings.Add("Amount", "Amount");
            tableMapping.ColumnMappings.Add("EmployeeName", "EmployeeName");
            tableMapping.ColumnMappings.Add("Remarks", "Remarks");
            _adapter.TableMappings.Add(tableMapping);

            _adapter.DeleteCommand = new OleDbCommand();
            _adapter.DeleteCommand.Connection = Connection;
            // Placeholders are positional, so the parameter order from AddOriginalParameters must
            // match them left to right. Each nullable column uses a flag and a value: when the
            // flag is 1 the clause reduces to IS NULL, because "column = NULL" never matches in
            // SQL.
            _adapter.DeleteCommand.CommandText = "DELETE FROM `TransferMoney` WHERE ((`TransferID` = ?) AND ((? = 1 AND `TransferDate` IS NULL) OR (`TransferDate` = ?)) AND ((? = 1 AND `FromAccountName` IS NULL) OR (`FromAccountName` = ?)) AND ((? = 1 AND `ToAccountName` IS NULL) OR (`ToAccountName` = ?)) AND ((? = 1 AND `Amount` IS NULL) OR (`Amount` = ?)) AND ((? = 1 AND `EmployeeName` IS NULL) OR (`EmployeeName` = ?)) AND ((? = 1 AND `Remarks` IS NULL) OR (`Remarks` = ?)))";
            _adapter.DeleteCommand.CommandType = CommandType.Text;
            AddOriginalParameters(_adapter.DeleteCommand.Parameters);

            _adapter.InsertCommand = new OleDbCommand();
            _adapter.InsertCommand.Connection = Connection;
            _adapter.InsertCommand.CommandText = "INSERT INTO `TransferMoney` (`TransferID`, `TransferDate`, `FromAccountName`, `ToAccountName`, `Amount`, `EmployeeName`, `Remarks`) VALUES (?, ?, ?, ?, ?, ?, ?)";
            _adapter.InsertCommand.CommandType = CommandType.Text;
            // Seven current-value parameters, in the same order as the column list.
            AddCurrentParameters(_adapter.InsertCommand.Parameters);

            _adapter.UpdateCommand = new OleDbCommand();
            _adapter.UpdateCommand.Connection = Connection;
            _adapter.UpdateCommand.CommandText = "UPDATE `TransferMoney` SET `TransferID` = ?, `TransferDate` = ?, `FromAccountName` = ?, `ToAccountName` = ?, `Amount` = ?, `EmployeeName` = ?, `Remarks` = ? WHERE ((`TransferID` = ?) AND ((? = 1 AND `TransferDate` IS NULL) OR (`TransferDate` = ?)) AND ((? = 1 AND `FromAccountName` IS NULL) OR (`FromAccountName` = ?)) AND ((? = 1 AND `ToAccountName` IS NULL) OR (`ToAccountName` = ?)) AND ((? = 1 AND `Amount` IS NULL) OR (`Amount` = ?)) AND ((? = 1 AND `EmployeeName` IS NULL) OR (`EmployeeName` = ?)) AND ((? = 1 AND `Remarks` IS NULL) OR (`Remarks` = ?)))";
            _adapter.UpdateCommand.CommandType = CommandType.Text;
            // Current values fill the seven SET placeholders and the originals fill the WHERE
            // clause. That gives 20 parameters: 0–6 current, 7 the original ID, and 8–19
            // flag/value pairs.
            AddCurrentParameters(_adapter.UpdateCommand.Parameters);
            AddOriginalParameters(_adapter.UpdateCommand.Parameters);
        }

        /// <summary>
        /// Adds one current-row parameter per column, in the table's column order; every write
        /// command depends on this order.
        /// </summary>
        private static void AddCurrentParameters(OleDbParameterCollection parameters)
        {
            parameters.Add(CreateParameter("TransferID", OleDbType.VarWChar, 0, 0, "TransferID", DataRowVersion.Current, false));
            parameters.Add(CreateParameter("TransferDate", OleDbType.Date, 0, 0, "TransferDate", DataRowVersion.Current, false));
            parameters.Add(CreateParameter("FromAccountName", OleDbType.VarWChar, 0, 0, "FromAccountName", DataRowVersion.Current, false));
            parameters.Add(CreateParameter("ToAccountName", OleDbType.VarWChar, 0, 0, "ToAccountName", DataRowVersion.Current, false));
            // Precision 11 with scale 2 leaves 9 digits before the decimal point, e.g.
            // 123456789.99.
            parameters.Add(CreateParameter("Amount", OleDbType.Numeric, 11, 2, "Amount", DataRowVersion.Current, false));
            parameters.Add(CreateParameter("EmployeeName", OleDbType.VarWChar, 0, 0, "EmployeeName", DataRowVersion.Current, false));
            parameters.Add(CreateParameter("Remarks", OleDbType.VarWChar, 0, 0, "Remarks", DataRowVersion.Current, false));
        }

        /// <summary>
        /// Adds 13 parameters: the original TransferID, then one (IsNull flag, original value) pair
        /// for each of the six other columns. Each flag sits right before its value, which
        /// SetOriginalValue relies on.
        /// </summary>
        private static void AddOriginalParameters(OleDbParameterCollection parameters)
        {
            parameters.Add(CreateParameter("Original_TransferID", OleDbType.VarWChar, 0, 0, "TransferID", DataRowVersion.Original, false));
            // SourceColumnNullMapping true makes the adapter, during a row-based Update, set this
            // flag to 1 when the original column is DBNull and to 0 otherwise.
            parameters.Add(CreateParameter("IsNull_TransferDate", OleDbType.Integer, 0, 0, "TransferDate", DataRowVersion.Original, true));
            parameters.Add(CreateParameter("Original_TransferDate", OleDbType.Date, 0, 0, "TransferDate", DataRowVersion.Original, false));
            parameters.Add(CreateParameter("IsNull_FromAccountName", OleDbType.Integer, 0, 0, "FromAccountName", DataRowVersion.Original, true));
            parameters.Add(CreateParameter("Original_FromAccountName", OleDbType.VarWChar, 0, 0, "FromAccountName", DataRowVersion.Original, false));
            parameters.Add(CreateParameter("IsNull_ToAccountName", OleDbType.Integer, 0, 0, "ToAccountName", DataRowVersion.Original, true));
            parameters.Add(CreateParameter("Original_ToAccountName", OleDbType.VarWChar, 0, 0, "ToAccountName", DataRowVersion.Original, false));
            parameters.Add(CreateParameter("IsNull_Amount", OleDbType.Integer, 0, 0, "Amount", DataRowVersion.Original, true));
            parameters.Add(CreateParameter("Original_Amount", OleDbType.Numeric, 11, 2, "Amount", DataRowVersion.Original, false));
            parameters.Add(CreateParameter("IsNull_EmployeeName", OleDbType.Integer, 0, 0, "EmployeeName", DataRowVersion.Original, true));
            parameters.Add(CreateParameter("Original_EmployeeName", OleDbType.VarWChar, 0, 0, "EmployeeName", DataRowVersion.Original, false));
            parameters.Add(CreateParameter("IsNull_Remarks", OleDbType.Integer, 0, 0, "Remarks", DataRowVersion.Original, true));
            parameters.Add(CreateParameter("Original_Remarks", OleDbType.VarWChar, 0, 0, "Remarks", DataRowVersion.Original, false));
        }

        private static OleDbParameter CreateParameter(string name, OleDbType type, byte precision, byte scale, string sourceColumn, DataRowVersion version, bool sourceColumnNullMapping)
        {
            // Size 0 and a null value; the value comes from the row (column plus version) during
            // adapter Update, or is set directly by the value-based methods.
            return new OleDbParameter(name, type, 0, ParameterDirection.Input, precision, scale, sourceColumn, version, sourceColumnNullMapping, null);
        }

        private void InitConnection()
        {
            _connection = new OleDbConnection();
            // Only the connection string is set; the connection is opened later, either by the
            // adapter or by ExecuteNonQuery.
            _connection.ConnectionString = BravaTec.EasyMoney.DatabaseUpdater.Properties.Settings.Default.Patch0301ConnectionString;
        }

        private void InitCommandCollection()
        {
            _commandCollection = new OleDbCommand[1];
            _commandCollection[0] = new OleDbCommand();
            _commandCollection[0].Connection = Connection;
            _commandCollection[0].CommandText = "SELECT TransferID, TransferDate, FromAccountName, ToAccountName, Amount, EmployeeName, Remarks FROM TransferMoney";
            _commandCollection[0].CommandType = CommandType.Text;
        }

        [HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(Patch0301DataSet.TransferMoneyDataTable dataTable)
        {
            // Reassigned on every call because the adapter is shared; Fill returns the number of
            // rows added.
            Adapter.SelectCommand = CommandCollection[0];
            if (ClearBeforeFill)
            {
                dataTable.Clear();
            }
            return Adapter.Fill(dataTable);
        }

        [HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public virtual Patch0301DataSet.TransferMoneyDataTable GetData()
        {
            // Unlike Fill, this always starts from a new, empty table, so ClearBeforeFill does not
            // apply.
            Adapter.SelectCommand = CommandCollection[0];
            Patch0301DataSet.TransferMoneyDataTable dataTable = new Patch0301DataSet.TransferMoneyDataTable();
            Adapter.Fill(dataTable);
            return dataTable;
        }

        [HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(Patch0301DataSet.TransferMoneyDataTable dataTable)
        {
            // The adapter routes each changed row by its RowState: added rows go to INSERT,
            // modified rows to UPDATE, deleted rows to DELETE. If a command affects no rows, the
            // adapter raises DBConcurrencyException by default.
            return Adapter.Update(dataTable);
        }

        [HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(Patch0301DataSet dataSet)
        {
            // The table name must match the DataSetTable in the mapping so the adapter finds the
            // right table.
            return Adapter.Update(dataSet, "TransferMoney");
        }

        [HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(DataRow dataRow)
        {
            // Wraps the single row so it goes through the same array-based adapter path.
            return Adapter.Update(new DataRow[] { dataRow });
        }

        [HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(DataRow[] dataRows)
        {
            return Adapter.Update(dataRows);
        }

        [HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public virtual int Delete(string Original_TransferID, DateTime? Original_TransferDate, string Original_FromAccountName, string Original_ToAccountName, decimal? Original_Amount, string Original_EmployeeName, string Original_Remarks)
        {
            // Index 0 is the key; the odd indices 1 through 11 are the IsNull flags, each followed
            // by its value. This is the layout set up by AddOriginalParameters.
            OleDbParameterCollection parameters = Adapter.DeleteCommand.Parameters;
            parameters[0].Value = ValueOrDbNull(Original_TransferID);
            SetOriginalValue(parameters, 1, Original_TransferDate);
            SetOriginalValue(parameters, 3, Original_FromAccountName);
            SetOriginalValue(parameters, 5, Original_ToAccountName);
            SetOriginalValue(parameters, 7, Original_Amount);
            SetOriginalValue(parameters, 9, Original_EmployeeName);
            SetOriginalValue(parameters, 11, Original_Remarks);
            // Returns rows affected; 0 means no row still matched every original value.
            return ExecuteNonQuery(Adapter.DeleteCommand);
        }

        [HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public virtual int Insert(string TransferID, DateTime? TransferDate, string FromAccountName, string ToAccountName, decimal? Amount, string EmployeeName, string Remarks)
        {
            // Indices follow AddCurrentParameters; a null argument is sent as SQL NULL.
            OleDbParameterCollection parameters = Adapter.InsertCommand.Parameters;
            parameters[0].Value = ValueOrDbNull(TransferID);
            parameters[1].Value = ValueOrDbNull(TransferDate);
            parameters[2].Value = ValueOrDbNull(FromAccountName);
            parameters[3].Value = ValueOrDbNull(ToAccountName);
            parameters[4].Value = ValueOrDbNull(Amount);
            parameters[5].Value = ValueOrDbNull(EmployeeName);
            parameters[6].Value = ValueOrDbNull(Remarks);
            return ExecuteNonQuery(Adapter.InsertCommand);
        }

        [HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public virtual int Update(string TransferID, DateTime? TransferDate, string FromAccountName, string ToAccountName, decimal? Amount, string EmployeeName, string Remarks, string Original_TransferID, DateTime? Original_TransferDate, string Original_FromAccountName, string Original_ToAccountName, decimal? Original_Amount, string Original_EmployeeName, string Original_Remarks)
        {
            // Indices 0–6 are the new values, 7 is the original key, and the flag/value pairs
            // start at 8 (even indices are flags).
            OleDbParameterCollection parameters = Adapter.UpdateCommand.Parameters;
            parameters[0].Value = ValueOrDbNull(TransferID);
            parameters[1].Value = ValueOrDbNull(TransferDate);
            parameters[2].Value = ValueOrDbNull(FromAccountName);
            parameters[3].Value = ValueOrDbNull(ToAccountName);
            parameters[4].Value = ValueOrDbNull(Amount);
            parameters[5].Value = ValueOrDbNull(EmployeeName);
            parameters[6].Value = ValueOrDbNull(Remarks);
            parameters[7].Value = ValueOrDbNull(Original_TransferID);
            SetOriginalValue(parameters, 8, Original_TransferDate);
            SetOriginalValue(parameters, 10, Original_FromAccountName);
            SetOriginalValue(parameters, 12, Original_ToAccountName);
            SetOriginalValue(parameters, 14, Original_Amount);
            SetOriginalValue(parameters, 16, Original_EmployeeName);
            SetOriginalValue(parameters, 18, Original_Remarks);
            return ExecuteNonQuery(Adapter.UpdateCommand);
        }

        [HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public virtual int Update(DateTime? TransferDate, string FromAccountName, string ToAccountName, decimal? Amount, string EmployeeName, string Remarks, string Original_TransferID, DateTime? Original_TransferDate, string Original_FromAccountName, string Original_ToAccountName, decimal? Original_Amount, string Original_EmployeeName, string Original_Remarks)
        {
            // Passes Original_TransferID as the new TransferID, so this overload never changes the
            // key.
            return Update(Original_TransferID, TransferDate, FromAccountName, ToAccountName, Amount, EmployeeName, Remarks, Original_TransferID, Original_TransferDate, Original_FromAccountName, Original_ToAccountName, Original_Amount, Original_EmployeeName, Original_Remarks);
        }

        private static object ValueOrDbNull(object value)
        {
            // OLE DB parameters need DBNull for SQL NULL; an empty DateTime? or decimal? boxes to
            // null and is converted the same way.
            return value ?? DBNull.Value;
        }

        // The first parameter flags a missing original value (1) or a present one (0); the second carries the value.
        private static void SetOriginalValue(OleDbParameterCollection parameters, int isNullIndex, object value)
        {
            // E.g. Original_Amount 25.50 in Delete sets parameters[7] to 0 and parameters[8] to
            // 25.50. Null would set 1 and DBNull, reducing the Amount clause to IS NULL.
            if (value == null)
            {
                parameters[isNullIndex].Value = 1;
                parameters[isNullIndex + 1].Value = DBNull.Value;
            }
            else
            {
                parameters[isNullIndex].Value = 0;
                parameters[isNullIndex + 1].Value = value;
            }
        }

        private static int ExecuteNonQuery(OleDbCommand command)
        {
            // The prior state is recorded so that only a connection opened here is closed again. A
            // caller's open connection, for example one carrying a transaction, stays open.
            ConnectionState previousState = command.Connection.State;
            // State is a flags enum, so the Open bit is tested with a mask.
            if ((command.Connection.State & ConnectionState.Open) != ConnectionState.Open)
            {
                command.Connection.Open();
            }
            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                // This runs even when ExecuteNonQuery throws, so the connection does not stay open
                // after a failure.
                if (previousState == ConnectionState.Closed)
                {
                    command.Connection.Close();
                }
            }
        }
    }
}
