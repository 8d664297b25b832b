/*
 * Brings the ActionPath table, made of a key, a description and a Closed flag, into the typed
 * dataset with SQL for reading and changing it. The table's name/type pairs follow the SELECT
 * column order, and row creation is overridden so rows are ActionPathRow. Each row property reads
 * or writes one column by its literal name. The adapter gives its SQL strings to the base class
 * and wraps each statement in a method whose arguments Execute binds to the ? markers in order.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        /// <summary>
        /// Indexes Tables by name, so this is null until a table named ActionPath is in the
        /// dataset.
        /// </summary>
        public ActionPathDataTable ActionPath
        {
            get { return (ActionPathDataTable)Tables["ActionPath"]; }
        }

        [Serializable]
        public class ActionPathDataTable : EasyMoneyDataTable<ActionPathRow>
        {
            public ActionPathDataTable()
                : base("ActionPath", 1, "ActionPath", typeof(string), "Description", typeof(string), "Closed", typeof(bool))
            {
            }

            protected ActionPathDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            /// <summary>
            /// Without this override, rows built by the table would be plain DataRow and could not
            /// be cast to ActionPathRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ActionPathRow(builder);
            }
        }

        public class ActionPathRow : EasyMoneyDataRow
        {
            internal ActionPathRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string ActionPath
            {
                get { return GetValue<string>("ActionPath"); }
                // The column name here and in the getter must match the one in the table
                // constructor; the indexer throws for an unknown name.
                set { this["ActionPath"] = value; }
            }

            public string Description
            {
                get { return GetValue<string>("Description"); }
                set { this["Description"] = value; }
            }

            public bool Closed
            {
                get { return GetValue<bool>("Closed"); }
                set { this["Closed"] = value; }
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters
{
    public partial class ActionPathTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.ActionPathDataTable>
    {
        private const string SelectSql = "SELECT [ActionPath], [Description], [Closed] FROM [ActionPath]";
        private const string InsertSql = "INSERT INTO [ActionPath] ([ActionPath], [Description], [Closed]) VALUES (?, ?, ?)";
        /// <summary>
        /// Keyed on the old ActionPath value, which is why Update takes four arguments for three
        /// columns.
        /// </summary>
        private const string UpdateSql = "UPDATE [ActionPath] SET [ActionPath] = ?, [Description] = ?, [Closed] = ? WHERE [ActionPath] = ?";
        private const string DeleteSql = "DELETE FROM [ActionPath] WHERE [ActionPath] = ?";

        public ActionPathTableAdapter() : base(SelectSql, InsertSql, UpdateSql, DeleteSql)
        {
        }

        public int Insert(string ActionPath, string Description, bool Closed)
        {
            return Execute(InsertSql, ActionPath, Description, Closed);
        }

        /// <summary>
        /// Arguments go to Execute in marker order: the three new values, then Original_ActionPath
        /// for the WHERE clause.
        /// </summary>
        public int Update(string ActionPath, string Description, bool Closed, string Original_ActionPath)
        {
            return Execute(UpdateSql, ActionPath, Description, Closed, Original_ActionPath);
        }

        public int Delete(string ActionPath)
        {
            return Execute(DeleteSql, ActionPath);
        }
    }
}
