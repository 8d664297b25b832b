/*
 * Puts the ActionDetailType table into the typed dataset and gives it the SQL used to read and
 * write it. The data table declares its four columns as name/type pairs in the same order as the
 * SELECT list. It overrides row creation so every row is an ActionDetailTypeRow, whose properties
 * read and write those columns by name. The adapter passes its four SQL strings to its base
 * constructor, and its Insert, Update and Delete methods hand their arguments to Execute in the
 * order of the ? markers. A column added here must therefore be added to the table constructor,
 * the row, each SQL string and each method signature together.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        /// <summary>
        /// Looks the table up by name in the dataset's Tables collection and casts it. The result
        /// is null when no table of that name has been added, and the cast throws if a table of
        /// another type sits under the name.
        /// </summary>
        public ActionDetailTypeDataTable ActionDetailType
        {
            get { return (ActionDetailTypeDataTable)Tables["ActionDetailType"]; }
        }

        [Serializable]
        public class ActionDetailTypeDataTable : EasyMoneyDataTable<ActionDetailTypeRow>
        {
            public ActionDetailTypeDataTable()
                : base("ActionDetailType", 1, "ActionDetailType", typeof(string), "ActionType", typeof(string), "Description", typeof(string), "Closed", typeof(bool))
            {
            }

            protected ActionDetailTypeDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            /// <summary>
            /// DataTable calls this whenever it builds a row, so new and filled rows are
            /// ActionDetailTypeRow and the typed properties below can be used on them.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ActionDetailTypeRow(builder);
            }
        }

        public class ActionDetailTypeRow : EasyMoneyDataRow
        {
            internal ActionDetailTypeRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string ActionDetailType
            {
                get { return GetValue<string>("ActionDetailType"); }
                // Writes through the column-name indexer, so the string must match the
                // constructor's column name exactly; a misspelling compiles but throws when it
                // runs.
                set { this["ActionDetailType"] = value; }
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
    public partial class ActionDetailTypeTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.ActionDetailTypeDataTable>
    {
        private const string SelectSql = "SELECT [ActionDetailType], [ActionType], [Description], [Closed] FROM [ActionDetailType]";
        private const string InsertSql = "INSERT INTO [ActionDetailType] ([ActionDetailType], [ActionType], [Description], [Closed]) VALUES (?, ?, ?, ?)";
        /// <summary>
        /// The first ? sets the new key and the last ? matches the old one, so the key itself can
        /// be renamed; if no row holds the old key, nothing changes.
        /// </summary>
        private const string UpdateSql = "UPDATE [ActionDetailType] SET [ActionDetailType] = ?, [ActionType] = ?, [Description] = ?, [Closed] = ? WHERE [ActionDetailType] = ?";
        private const string DeleteSql = "DELETE FROM [ActionDetailType] WHERE [ActionDetailType] = ?";

        public ActionDetailTypeTableAdapter() : base(SelectSql, InsertSql, UpdateSql, DeleteSql)
        {
        }

        public int Insert(string ActionDetailType, string ActionType, string Description, bool Closed)
        {
            return Execute(InsertSql, ActionDetailType, ActionType, Description, Closed);
        }

        /// <summary>
        /// Original_ActionDetailType is bound last, to the WHERE marker; swapping it with
        /// ActionDetailType would target the wrong row.
        /// </summary>
        public int Update(string ActionDetailType, string ActionType, string Description, bool Closed, string Original_ActionDetailType)
        {
            return Execute(UpdateSql, ActionDetailType, ActionType, Description, Closed, Original_ActionDetailType);
        }

        public int Delete(string ActionDetailType)
        {
            return Execute(DeleteSql, ActionDetailType);
        }
    }
}
