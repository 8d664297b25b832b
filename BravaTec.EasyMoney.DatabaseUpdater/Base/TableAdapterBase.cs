using System.ComponentModel;
using System.Data;
using System.Data.OleDb;

namespace BravaTec.EasyMoney.DatabaseUpdater.Base
{
    /// <summary>
    /// What every table adapter of the updater's typed data sets does, on the file table named as
    /// the data table: Fill reads all its columns, and Update writes every column the data table
    /// holds (inserts, and updates by primary key), so a table copied whole from one file to
    /// another keeps every column of the file.
    /// </summary>
    public class TableAdapterBase<TDataTable> : Component where TDataTable : DataTable
    {
        internal OleDbConnection Connection { get; set; }

        internal OleDbTransaction Transaction { get; set; }

        public virtual int Fill(TDataTable dataTable)
        {
            OleDbDataAdapter adapter = new OleDbDataAdapter(CreateCommand("SELECT * FROM [" + dataTable.TableName + "]"));
            return adapter.Fill(dataTable);
        }

        public virtual int Update(TDataTable dataTable)
        {
            string names = "", values = "", sets = "", keys = "";
            OleDbDataAdapter adapter = new OleDbDataAdapter();
            adapter.InsertCommand = CreateCommand("");
            adapter.UpdateCommand = CreateCommand("");
            foreach (DataColumn column in dataTable.Columns)
            {
                names += (names.Length == 0 ? "[" : ", [") + column.ColumnName + "]";
                values += (values.Length == 0 ? "?" : ", ?");
                sets += (sets.Length == 0 ? "[" : ", [") + column.ColumnName + "] = ?";
                adapter.InsertCommand.Parameters.Add(CreateParameter(column, DataRowVersion.Current));
                adapter.UpdateCommand.Parameters.Add(CreateParameter(column, DataRowVersion.Current));
            }
            foreach (DataColumn column in dataTable.PrimaryKey)
            {
                keys += (keys.Length == 0 ? "[" : " AND [") + column.ColumnName + "] = ?";
                adapter.UpdateCommand.Parameters.Add(CreateParameter(column, DataRowVersion.Original));
            }
            adapter.InsertCommand.CommandText = "INSERT INTO [" + dataTable.TableName + "] (" + names + ") VALUES (" + values + ")";
            adapter.UpdateCommand.CommandText = "UPDATE [" + dataTable.TableName + "] SET " + sets + " WHERE " + keys;
            return adapter.Update(dataTable);
        }

        /// <summary>
        /// A command on this adapter's connection and transaction.
        /// </summary>
        protected OleDbCommand CreateCommand(string commandText)
        {
            OleDbCommand command = new OleDbCommand(commandText, Connection);
            command.Transaction = Transaction;
            return command;
        }

        private static OleDbParameter CreateParameter(DataColumn column, DataRowVersion version)
        {
            return new OleDbParameter(column.ColumnName, OleDbType.Variant, 0, ParameterDirection.Input, 0, 0, column.ColumnName, version, false, null);
        }
    }
}
