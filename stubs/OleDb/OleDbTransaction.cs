// Stand-in for the Jet OLE DB provider's transaction: an SQLite transaction on the data file.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Unlike the provider's OleDbTransaction, this stub has no Begin method, so no nested
    /// transaction can be started from it.
    /// </summary>
    public sealed class OleDbTransaction : DbTransaction
    {
        private OleDbConnection _connection;
        private SqliteTransaction _inner;
        private readonly IsolationLevel _isolationLevel;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner, IsolationLevel isolationLevel)
        {
            _connection = connection;
            _inner = inner;
            _isolationLevel = isolationLevel;
        }

        public new OleDbConnection Connection { get { return _connection; } }
        protected override DbConnection DbConnection { get { return _connection; } }
        public override IsolationLevel IsolationLevel { get { return _isolationLevel; } }
        internal SqliteTransaction Inner { get { return _inner; } }

        public override void Commit()
        {
            Finish().Commit();
        }

        public override void Rollback()
        {
            Finish().Rollback();
        }

        private SqliteTransaction Finish()
        {
            if (_connection == null)
                throw new InvalidOperationException("This OleDbTransaction has completed; it is no longer usable.");
            SqliteTransaction inner = _inner;
            _connection.PendingTransaction = null;
            _connection = null;
            _inner = null;
            return inner;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _connection != null)
                Rollback();
            base.Dispose(disposing);
        }
    }
}
