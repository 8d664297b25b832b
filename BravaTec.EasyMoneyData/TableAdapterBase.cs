// Conventions of the data layer (BravaTec.EasyMoneyData); follow them when you add a table.
// - One file per table: BravaTec.EasyMoneyData/<DataSet>.<Table>.cs, holding
//   (a) `public partial class EasyMoneyDatabaseDataSet` with the table's property
//       `public XxxDataTable Xxx { get { return (XxxDataTable)Tables["Xxx"]; } }`, its
//       [Serializable] `XxxDataTable : EasyMoneyDataTable<XxxRow>` (a public parameterless
//       constructor passing table name, key-column count and (name, type) column pairs, the
//       (SerializationInfo, StreamingContext) constructor, NewRowFromBuilder) and its
//       `XxxRow : EasyMoneyDataRow` with one typed property per column;
//   (b) in namespace `BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters`,
//       `public partial class XxxTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.XxxDataTable>`
//       holding its SQL as constants and its methods, so another file may add methods to it.
//   The DataSet adds every nested DataTable class itself (EasyMoneyDataSetBase): no central list.
// - The key columns come first; columns are listed in the same order in the typed table and in
//   the SQL. SQL is Jet SQL: [bracketed] names, `?` placeholders, every value a parameter.
// - The constructor takes the SELECT, INSERT, UPDATE and DELETE of the table (null where the
//   table is read only). Parameters of the last three are taken from the SQL for
//   Update(table/DataSet/rows): INSERT binds its column list, UPDATE and DELETE bind each
//   `[Column] = ?` in order, those after WHERE to the row's Original value. Update and Delete
//   are by key only: `UPDATE [T] SET ... WHERE [Key] = ?`, `DELETE FROM [T] WHERE [Key] = ?`.
// - Value methods are one line each: `Insert(a, b)` => Execute(InsertSql, a, b);
//   `Update(a, b, Original_Key)` => Execute(UpdateSql, ...); `Delete(key)` => Execute(DeleteSql, key);
//   named queries use Execute, Scalar / Scalar<T> (never DBNull) and GetDataBy(sql, values).
// - Connection and OleDbTransaction reach every command before it runs. Execute and Scalar
//   open a closed connection and close it again; Fill and Update leave that to DbDataAdapter.
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Globalization;
    using System.Text.RegularExpressions;

    /// <summary>
    /// What every table adapter does: holds the connection and the pending transaction, reads
    /// into a new typed table, writes a table's changes by key, and runs its named queries.
    /// </summary>
    [DesignerCategory("code")]
    public abstract class TableAdapterBase<TTable> : Component where TTable : DataTable, new()
    {
        private readonly OleDbDataAdapter _adapter = new OleDbDataAdapter();
        private readonly string _selectSql;

        protected TableAdapterBase(string selectSql, string insertSql, string updateSql, string deleteSql)
        {
            _selectSql = selectSql;
            _adapter.InsertCommand = UpdateCommand(insertSql);
            _adapter.UpdateCommand = UpdateCommand(updateSql);
            _adapter.DeleteCommand = UpdateCommand(deleteSql);
        }

        public OleDbConnection Connection { get; set; }

        public OleDbTransaction OleDbTransaction { get; set; }

        public TTable GetData()
        {
            return GetDataBy(_selectSql);
        }

        /// <summary>Runs a caller-built SELECT with its parameters, in order, into a new table.</summary>
        public TTable GetFilterData(string commandText, OleDbParameter[] parameters)
        {
            OleDbCommand command = Command(commandText);
            command.Parameters.AddRange(parameters);
            return Fill(command);
        }

        public int Update(TTable dataTable)
        {
            return Prepare().Update(dataTable);
        }

        public int Update(DataSet dataSet)
        {
            return Prepare().Update(dataSet, new TTable().TableName);
        }

        public int Update(params DataRow[] dataRows)
        {
            return Prepare().Update(dataRows);
        }

        protected TTable GetDataBy(string sql, params object[] values)
        {
            return Fill(Command(sql, values));
        }

        protected int Execute(string sql, params object[] values)
        {
            return Run(Command(sql, values), command => command.ExecuteNonQuery());
        }

        /// <summary>The first column of the first row, or null (never DBNull) when there is none.</summary>
        protected object Scalar(string sql, params object[] values)
        {
            object value = Run(Command(sql, values), command => command.ExecuteScalar());
            return value == DBNull.Value ? null : value;
        }

        protected T? Scalar<T>(string sql, params object[] values) where T : struct
        {
            object value = Scalar(sql, values);
            return value == null ? (T?)null : (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _adapter.Dispose();
            base.Dispose(disposing);
        }

        private OleDbCommand Command(string sql, params object[] values)
        {
            OleDbCommand command = new OleDbCommand(sql, Connection, OleDbTransaction);
            foreach (object value in values)
            {
                command.Parameters.Add(new OleDbParameter(string.Empty, value ?? DBNull.Value));
            }
            return command;
        }

        private TTable Fill(OleDbCommand command)
        {
            TTable table = new TTable();
            using (OleDbDataAdapter adapter = new OleDbDataAdapter(command))
            {
                adapter.Fill(table);
            }
            return table;
        }

        private T Run<T>(OleDbCommand command, Func<OleDbCommand, T> action)
        {
            bool opened = command.Connection.State == ConnectionState.Closed;
            if (opened) command.Connection.Open();
            try
            {
                return action(command);
            }
            finally
            {
                if (opened) command.Connection.Close();
                command.Dispose();
            }
        }

        private OleDbDataAdapter Prepare()
        {
            foreach (OleDbCommand command in new[] { _adapter.InsertCommand, _adapter.UpdateCommand, _adapter.DeleteCommand })
            {
                if (command == null) continue;
                command.Connection = Connection;
                command.Transaction = OleDbTransaction;
            }
            return _adapter;
        }

        private static OleDbCommand UpdateCommand(string sql)
        {
            if (sql == null) return null;
            OleDbCommand command = new OleDbCommand(sql);
            Match insert = Regex.Match(sql, @"^\s*INSERT\s+INTO\s+\S+\s*\(([^)]*)\)", RegexOptions.IgnoreCase);
            int where = insert.Success ? -1 : sql.IndexOf(" WHERE ", StringComparison.OrdinalIgnoreCase);
            MatchCollection columns = insert.Success
                ? Regex.Matches(insert.Groups[1].Value, @"\[([^\]]+)\]")
                : Regex.Matches(sql, @"\[([^\]]+)\]\s*=\s*\?");
            foreach (Match column in columns)
            {
                bool original = where >= 0 && column.Index > where;
                OleDbParameter parameter = new OleDbParameter((original ? "Original_" : string.Empty) + column.Groups[1].Value, null);
                parameter.SourceColumn = column.Groups[1].Value;
                parameter.SourceVersion = original ? DataRowVersion.Original : DataRowVersion.Current;
                command.Parameters.Add(parameter);
            }
            return command;
        }
    }
}
