/*
 * Adds the PermissionGroup lookup table, a key and a description, to the typed dataset together
 * with its SQL. The table constructor lists both columns in SELECT order, and row creation returns
 * PermissionGroupRow with a property for each column. The adapter registers its four statements
 * with the base class. Its Insert, Update and Delete methods pass their arguments to Execute,
 * where they bind to the ? markers by position.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        public PermissionGroupDataTable PermissionGroup
        {
            // The name lookup happens before the cast, so this is null if the dataset has no
            // PermissionGroup table.
            get { return (PermissionGroupDataTable)Tables["PermissionGroup"]; }
        }

        [Serializable]
        public class PermissionGroupDataTable : EasyMoneyDataTable<PermissionGroupRow>
        {
            public PermissionGroupDataTable()
                : base("PermissionGroup", 1, "PermissionGroup", typeof(string), "Description", typeof(string))
            {
            }

            protected PermissionGroupDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            /// <summary>
            /// Makes this table's rows PermissionGroupRow, so the typed properties can be used on
            /// them.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PermissionGroupRow(builder);
            }
        }

        public class PermissionGroupRow : EasyMoneyDataRow
        {
            internal PermissionGroupRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string PermissionGroup
            {
                get { return GetValue<string>("PermissionGroup"); }
                set { this["PermissionGroup"] = value; }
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
    public partial class PermissionGroupTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.PermissionGroupDataTable>
    {
        private const string SelectSql = "SELECT [PermissionGroup], [Description] FROM [PermissionGroup]";
        private const string InsertSql = "INSERT INTO [PermissionGroup] ([PermissionGroup], [Description]) VALUES (?, ?)";
        /// <summary>
        /// The new key goes first in SET and the old key in WHERE, so a group can be renamed in
        /// place.
        /// </summary>
        private const string UpdateSql = "UPDATE [PermissionGroup] SET [PermissionGroup] = ?, [Description] = ? WHERE [PermissionGroup] = ?";
        private const string DeleteSql = "DELETE FROM [PermissionGroup] WHERE [PermissionGroup] = ?";

        public PermissionGroupTableAdapter() : base(SelectSql, InsertSql, UpdateSql, DeleteSql)
        {
        }

        public int Insert(string PermissionGroup, string Description)
        {
            return Execute(InsertSql, PermissionGroup, Description);
        }

        /// <summary>
        /// Original_PermissionGroup is the third and last argument, which fills the WHERE marker.
        /// </summary>
        public int Update(string PermissionGroup, string Description, string Original_PermissionGroup)
        {
            return Execute(UpdateSql, PermissionGroup, Description, Original_PermissionGroup);
        }

        public int Delete(string PermissionGroup)
        {
            // Matches the group by its key only.
            return Execute(DeleteSql, PermissionGroup);
        }
    }
}
