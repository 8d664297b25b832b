/*
 * Puts the Permission table, a key, a PermissionGroup value and a description, into the typed
 * dataset with the SQL used to maintain it. The data table declares its three string columns in
 * SELECT order and produces PermissionRow rows, whose properties read and write each column by
 * name. The adapter gives its four statements to its base class. Its wrapper methods forward their
 * arguments to Execute, which binds them to the ? markers strictly in order.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        public PermissionDataTable Permission
        {
            get { return (PermissionDataTable)Tables["Permission"]; }
        }

        [Serializable]
        public class PermissionDataTable : EasyMoneyDataTable<PermissionRow>
        {
            /// <summary>
            /// Three string columns, in the same order as the SELECT list.
            /// </summary>
            public PermissionDataTable()
                : base("Permission", 1, "Permission", typeof(string), "PermissionGroup", typeof(string),
                    "Description", typeof(string))
            {
            }

            protected PermissionDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PermissionRow(builder);
            }
        }

        public class PermissionRow : EasyMoneyDataRow
        {
            internal PermissionRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// The property shares its name with the table, but it reads the key column named
            /// Permission.
            /// </summary>
            public string Permission
            {
                get { return GetValue<string>("Permission"); }
                set { this["Permission"] = value; }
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
    public partial class PermissionTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.PermissionDataTable>
    {
        private const string SelectSql = "SELECT [Permission], [PermissionGroup], [Description] FROM [Permission]";
        private const string InsertSql = "INSERT INTO [Permission] ([Permission], [PermissionGroup], [Description]) VALUES (?, ?, ?)";
        /// <summary>
        /// The WHERE marker takes the old key, so one call can rename a permission and move it to
        /// another group.
        /// </summary>
        private const string UpdateSql = "UPDATE [Permission] SET [Permission] = ?, [PermissionGroup] = ?, [Description] = ? WHERE [Permission] = ?";
        private const string DeleteSql = "DELETE FROM [Permission] WHERE [Permission] = ?";

        public PermissionTableAdapter() : base(SelectSql, InsertSql, UpdateSql, DeleteSql)
        {
        }

        public int Insert(string Permission, string PermissionGroup, string Description)
        {
            return Execute(InsertSql, Permission, PermissionGroup, Description);
        }

        /// <summary>
        /// Arguments follow marker order: the three new values, then Original_Permission for WHERE.
        /// </summary>
        public int Update(string Permission, string PermissionGroup, string Description, string Original_Permission)
        {
            return Execute(UpdateSql, Permission, PermissionGroup, Description, Original_Permission);
        }

        /// <summary>
        /// Removes by key alone; PermissionGroup is not checked.
        /// </summary>
        public int Delete(string Permission)
        {
            return Execute(DeleteSql, Permission);
        }
    }
}
