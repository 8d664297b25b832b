using System;
using System.Data;
using System.Reflection;

namespace BravaTec.EasyMoney.DatabaseUpdater.Base
{
    /// <summary>
    /// A typed table of the updater's data sets: its rows are <typeparamref name="TRow"/>, reached
    /// by index. A table read from a file also holds every other column of that file's table.
    /// </summary>
    public class TypedDataTable<TRow> : DataTable where TRow : DataRow
    {
        public TypedDataTable(string tableName, params object[] columnNamesAndTypes) : base(tableName)
        {
            for (int i = 0; i < columnNamesAndTypes.Length; i += 2)
            {
                Columns.Add((string)columnNamesAndTypes[i], (Type)columnNamesAndTypes[i + 1]);
            }
        }

        public TRow this[int index]
        {
            get { return (TRow)Rows[index]; }
        }

        protected override Type GetRowType()
        {
            return typeof(TRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return (DataRow)Activator.CreateInstance(typeof(TRow), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { builder }, null);
        }
    }
}
