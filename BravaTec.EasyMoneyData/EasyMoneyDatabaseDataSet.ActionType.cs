/*
 * Puts the two-column ActionType lookup table, a key and a description, into the typed dataset,
 * with SQL to read, add, change and remove its rows. The table declares its columns in SELECT
 * order and makes its rows ActionTypeRow, whose two properties go through the column-name indexer.
 * The adapter's methods pass their arguments straight to Execute. The arguments are positional, so
 * their order must stay in step with the ? markers of the matching SQL string.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        /// <summary>
        /// Returns null if no table named ActionType is present, since the lookup is by name before
        /// the cast.
        /// </summary>
        public ActionTypeDataTable ActionType
        {
            get { return (ActionTypeDataTable)Tables["ActionType"]; }
        }

        [Serializable]
        public class ActionTypeDataTable : EasyMoneyDataTable<ActionTypeRow>
        {
            public ActionTypeDataTable()
                : base("ActionType", 1, "ActionType", typeof(string), "Description", typeof(string))
            {
            }

            protected ActionTypeDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            /// <summary>
            /// Makes every row this table creates an ActionTypeRow, so casts of its rows to that
            /// type succeed.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ActionTypeRow(builder);
            }
        }

        public class ActionTypeRow : EasyMoneyDataRow
        {
            internal ActionTypeRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string ActionType
            {
                get { return GetValue<string>("ActionType"); }
                set { this["ActionType"] = value; }
            }

            public string Description
            {
                get { return GetValue<string>("Description"); }
                set { this["Description"] = value; }
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters
{
    public partial class ActionTypeTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.ActionTypeDataTable>
    {
        private const string SelectSql = "SELECT [ActionType], [Description] FROM [ActionType]";
        private const string InsertSql = "INSERT INTO [ActionType] ([ActionType], [Description]) VALUES (?, ?)";
        /// <summary>
        /// SET lists both columns, key included, and the WHERE marker takes the key as it was
        /// before the change.
        /// </summary>
        private const string UpdateSql = "UPDATE [ActionType] SET [ActionType] = ?, [Description] = ? WHERE [ActionType] = ?";
        private const string DeleteSql = "DELETE FROM [ActionType] WHERE [ActionType] = ?";

        public ActionTypeTableAdapter() : base(SelectSql, InsertSql, UpdateSql, DeleteSql)
        {
        }

        public int Insert(string ActionType, string Description)
        {
            return Execute(InsertSql, ActionType, Description);
        }

        /// <summary>
        /// The three arguments fill the three markers in order; passing the same value for
        /// ActionType and Original_ActionType changes only Description.
        /// </summary>
        public int Update(string ActionType, string Description, string Original_ActionType)
        {
            return Execute(UpdateSql, ActionType, Description, Original_ActionType);
        }

        public int Delete(string ActionType)
        {
            return Execute(DeleteSql, ActionType);
        }
    }
}
