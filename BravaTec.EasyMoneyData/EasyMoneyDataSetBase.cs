namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Runtime.Serialization;

    /// <summary>
    /// A typed DataSet holds one table of each DataTable class nested in it, so a table joins the
    /// DataSet by being declared in it. Across .NET Remoting the tables arrive as plain DataTables;
    /// they are turned back into the typed ones.
    /// </summary>
    [Serializable]
    public abstract class EasyMoneyDataSetBase : DataSet
    {
        protected EasyMoneyDataSetBase()
        {
            DataSetName = GetType().Name;
            foreach (Type type in TableTypes())
            {
                Tables.Add((DataTable)Activator.CreateInstance(type));
            }
        }

        protected EasyMoneyDataSetBase(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            foreach (Type type in TableTypes())
            {
                DataTable typed = (DataTable)Activator.CreateInstance(type);
                DataTable plain = Tables[typed.TableName];
                if (plain != null && plain.GetType() == type) continue;
                if (plain != null)
                {
                    typed.Merge(plain);
                    Tables.Remove(plain);
                }
                Tables.Add(typed);
            }
        }

        private ArrayList TableTypes()
        {
            ArrayList types = new ArrayList();
            foreach (Type type in GetType().GetNestedTypes())
            {
                if (typeof(DataTable).IsAssignableFrom(type) && !type.IsAbstract) types.Add(type);
            }
            return types;
        }
    }

    /// <summary>
    /// A typed table: columns given as (name, type) pairs, the first keyColumns of them the
    /// primary key, rows reached by a typed indexer.
    /// </summary>
    [Serializable]
    public abstract class EasyMoneyDataTable<TRow> : DataTable where TRow : DataRow
    {
        protected EasyMoneyDataTable(string tableName, int keyColumns, params object[] columns) : base(tableName)
        {
            for (int i = 0; i < columns.Length; i += 2)
            {
                Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }
            DataColumn[] key = new DataColumn[keyColumns];
            for (int i = 0; i < keyColumns; i++) key[i] = Columns[i];
            PrimaryKey = key;
        }

        protected EasyMoneyDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public int Count
        {
            get { return Rows.Count; }
        }

        public TRow this[int index]
        {
            get { return (TRow)Rows[index]; }
        }

        protected override Type GetRowType()
        {
            return typeof(TRow);
        }
    }

    /// <summary>A typed row: a DBNull read through a typed property throws, as in designer code.</summary>
    public abstract class EasyMoneyDataRow : DataRow
    {
        protected EasyMoneyDataRow(DataRowBuilder builder) : base(builder)
        {
        }

        protected T GetValue<T>(string column)
        {
            try
            {
                return (T)this[column];
            }
            catch (InvalidCastException e)
            {
                throw new StrongTypingException("The value for column '" + column + "' in table '" + Table.TableName + "' is DBNull.", e);
            }
        }
    }
}
