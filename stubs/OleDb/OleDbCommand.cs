// Stand-in for the Jet OLE DB provider's command. It runs on SQLite: `?` placeholders bind by
// position, and Jet SQL is translated only where the project's SQL uses a form SQLite lacks.
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand
    {
        private static readonly Regex SelectTop = new Regex(@"^\s*SELECT\s+TOP\s+(\d+)\s+(.*?)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private OleDbConnection _connection;
        private OleDbTransaction _transaction;
        private readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();

        public OleDbCommand() { CommandText = string.Empty; }

        public OleDbCommand(string commandText) { CommandText = commandText; }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            _connection = connection;
        }

        public OleDbCommand(string commandText, OleDbConnection connection, OleDbTransaction transaction)
            : this(commandText, connection)
        {
            _transaction = transaction;
        }

        public override string CommandText { get; set; }
        /// <summary>
        /// These start at their type defaults: CommandTimeout 0, CommandType 0 (not Text),
        /// DesignTimeVisible false and UpdatedRowSource None. The real OleDbCommand starts at 30,
        /// Text, true and Both. CommandTimeout and CommandType are never read here.
        /// </summary>
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new OleDbConnection Connection
        {
            get { return _connection; }
            set { _connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
            set { _connection = (OleDbConnection)value; }
        }

        public new OleDbTransaction Transaction
        {
            get { return _transaction; }
            set { _transaction = value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return _transaction; }
            set { _transaction = (OleDbTransaction)value; }
        }

        public new OleDbParameterCollection Parameters { get { return _parameters; } }
        protected override DbParameterCollection DbParameterCollection { get { return _parameters; } }

        /// <summary>
        /// Both do nothing here, whereas the real command's Cancel tries to stop a running command
        /// and its Prepare builds a prepared command on the provider.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }

        public new OleDbParameter CreateParameter()
        {
            return new OleDbParameter();
        }

        protected override DbParameter CreateDbParameter()
        {
            return CreateParameter();
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand command = Build())
                return command.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (SqliteCommand command = Build())
                return command.ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            // CloseConnection is masked off, so closing the reader leaves the connection open,
            // whereas the real command closes the connection with the reader.
            return Build().ExecuteReader(behavior & ~CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Checks the connection and transaction as Jet does, then makes the SQLite command with
        /// each `?` (outside quotes and brackets) bound by position.
        /// </summary>
        private SqliteCommand Build()
        {
            if (_connection == null || _connection.State != ConnectionState.Open)
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
            if (_connection.PendingTransaction != _transaction)
                throw new InvalidOperationException(_transaction == null
                    ? "Execute requires the command to have a transaction when the connection assigned to the command is in a pending local transaction. The Transaction property of the command has not been initialized."
                    : "The transaction is either not associated with the current connection or has been completed.");
            StringBuilder sql = new StringBuilder();
            SqliteCommand command = new SqliteCommand(null, _connection.Inner);
            int position = 0;
            char quote = '\0';
            foreach (char c in Translate(CommandText ?? string.Empty))
            {
                if (quote != '\0')
                {
                    if (c == quote) quote = '\0';
                }
                else if (c == '\'' || c == '"') quote = c;
                else if (c == '[') quote = ']';
                else if (c == '?')
                {
                    if (position >= _parameters.Count)
                        throw new InvalidOperationException("No value given for one or more required parameters.");
                    object value = _parameters[position].Value;
                    command.Parameters.Add(new SqliteParameter("@p" + position, value ?? DBNull.Value));
                    sql.Append("@p").Append(position++);
                    continue;
                }
                sql.Append(c);
            }
            command.CommandText = sql.ToString();
            if (_transaction != null)
                command.Transaction = _transaction.Inner;
            return command;
        }

        /// <summary>Jet forms that SQLite lacks: SELECT TOP n.</summary>
        private static string Translate(string sql)
        {
            Match top = SelectTop.Match(sql);
            return top.Success ? "SELECT " + top.Groups[2].Value + " LIMIT " + top.Groups[1].Value : sql;
        }
    }
}
