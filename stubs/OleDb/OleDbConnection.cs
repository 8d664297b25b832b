// Stand-in for the Jet 4.0 / ACE 12.0 OLE DB provider's connection, which does not run here.
// A data file (.mdb/.accdb) is an SQLite database file, opened through Mono.Data.Sqlite; the
// connection string's Data Source names it and its other keys (Provider, password) are read past.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        private string _connectionString = string.Empty;
        private string _dataSource = string.Empty;
        private SqliteConnection _inner;
        internal OleDbTransaction PendingTransaction;

        public OleDbConnection() { }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                if (State != ConnectionState.Closed)
                    throw new InvalidOperationException("Not allowed to change the 'ConnectionString' property while the connection is open.");
                _connectionString = value ?? string.Empty;
                _dataSource = string.Empty;
                // Only Data Source is read: Provider is never required and other keys are skipped,
                // whereas the real class rejects a string without Provider when it is set.
                foreach (string part in _connectionString.Split(';'))
                {
                    int eq = part.IndexOf('=');
                    if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                        _dataSource = part.Substring(eq + 1).Trim().Trim('"', '\'');
                }
            }
        }

        public override string Database { get { return string.Empty; } }
        public override string DataSource { get { return _dataSource; } }
        /// <summary>
        /// A fixed value, returned even while closed; the real class reads it from the open
        /// provider and throws while the connection is closed.
        /// </summary>
        public override string ServerVersion { get { return "04.00.0000"; } }

        public override ConnectionState State
        {
            get { return _inner == null ? ConnectionState.Closed : _inner.State; }
        }

        internal SqliteConnection Inner { get { return _inner; } }

        /// <summary>Fails, as Jet does, on a data file that is missing or is not a database.</summary>
        public override void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            // A missing file and a file of another format throw FileNotFoundException and
            // InvalidOperationException here, whereas the real provider reports both as
            // OleDbException.
            if (!File.Exists(_dataSource))
                throw new FileNotFoundException("Could not find file '" + _dataSource + "'.", _dataSource);
            byte[] header = new byte[16];
            using (FileStream stream = File.OpenRead(_dataSource))
            {
                if (stream.Read(header, 0, 16) != 16 || Encoding.ASCII.GetString(header) != "SQLite format 3\0")
                    throw new InvalidOperationException("Unrecognized database format '" + _dataSource + "'.");
            }
            _inner = new SqliteConnection("Data Source=" + _dataSource + ";Version=3");
            _inner.Open();
        }

        public override void Close()
        {
            if (PendingTransaction != null)
                PendingTransaction.Rollback();
            if (_inner != null)
            {
                _inner.Dispose();
                _inner = null;
            }
        }

        public new OleDbTransaction BeginTransaction()
        {
            return (OleDbTransaction)BeginDbTransaction(IsolationLevel.Unspecified);
        }

        public new OleDbTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            return (OleDbTransaction)BeginDbTransaction(isolationLevel);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (State != ConnectionState.Open)
                throw new InvalidOperationException("BeginTransaction requires an open and available Connection.");
            if (PendingTransaction != null)
                throw new InvalidOperationException("OleDbConnection does not support parallel transactions.");
            PendingTransaction = new OleDbTransaction(this, _inner.BeginTransaction(), isolationLevel);
            return PendingTransaction;
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        public new OleDbCommand CreateCommand()
        {
            return new OleDbCommand(string.Empty, this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        /// <summary>
        /// Only OleDbSchemaGuid.Tables: the user tables (and views) in TABLE_NAME and TABLE_TYPE,
        /// filtered by the type in restriction 3 when given.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            if (schema != OleDbSchemaGuid.Tables)
                throw new NotSupportedException("Only OleDbSchemaGuid.Tables is supported.");
            if (State != ConnectionState.Open)
                throw new InvalidOperationException("The connection is closed.");
            // Only restriction 3, the table type, filters here; the real provider also filters by
            // catalog, schema and table name in restrictions 0 to 2.
            string wanted = restrictions != null && restrictions.Length > 3 && restrictions[3] != null ? restrictions[3].ToString().ToUpperInvariant() : null;
            DataTable result = new DataTable("Tables");
            foreach (string column in new[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "TABLE_TYPE" })
                result.Columns.Add(column, typeof(string));
            using (SqliteCommand command = new SqliteCommand("SELECT name, type FROM sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite_%' ORDER BY name", _inner))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    string type = reader.GetString(1).ToUpperInvariant();
                    if (wanted == null || wanted == type)
                        result.Rows.Add(null, null, reader.GetString(0), type);
                }
            }
            return result;
        }
    }
}
