/*
 * Defines the UserGroupPermission table, which links each group to the permissions it holds, and
 * its adapter. A row is identified by its group and permission together, so the update and delete
 * statements match both columns. GetDataByUserGroup reads one group's permissions, and
 * DeleteByUserGroup clears them all at once.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        public UserGroupPermissionDataTable UserGroupPermission
        {
            // Looked up by name; must equal "UserGroupPermission" as passed to the constructor.
            get { return (UserGroupPermissionDataTable)Tables["UserGroupPermission"]; }
        }

        [Serializable]
        public class UserGroupPermissionDataTable : EasyMoneyDataTable<UserGroupPermissionRow>
        {
            /// <summary>
            /// Name and type pairs for the group and permission columns.
            /// </summary>
            public UserGroupPermissionDataTable()
                : base("UserGroupPermission", 2, "UserGroup", typeof(string), "Permission", typeof(string))
            {
            }

            protected UserGroupPermissionDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            /// <summary>
            /// Makes every row of this table a UserGroupPermissionRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserGroupPermissionRow(builder);
            }
        }

        public class UserGroupPermissionRow : EasyMoneyDataRow
        {
            internal UserGroupPermissionRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string UserGroup
            {
                get { return GetValue<string>("UserGroup"); }
                set { this["UserGroup"] = value; }
            }

            public string Permission
            {
                get { return GetValue<string>("Permission"); }
                set { this["Permission"] = value; }
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters
{
    public partial class UserGroupPermissionTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.UserGroupPermissionDataTable>
    {
        private const string SelectSql = "SELECT [UserGroup], [Permission] FROM [UserGroupPermission]";
        private const string InsertSql = "INSERT INTO [UserGroupPermission] ([UserGroup], [Permission]) VALUES (?, ?)";
        /// <summary>
        /// Both original values go in the last two ? marks, so one exact group and permission pair
        /// is changed.
        /// </summary>
        private const string UpdateSql = "UPDATE [UserGroupPermission] SET [UserGroup] = ?, [Permission] = ? WHERE [UserGroup] = ? AND [Permission] = ?";
        private const string DeleteSql = "DELETE FROM [UserGroupPermission] WHERE [UserGroup] = ? AND [Permission] = ?";
        private const string ByUserGroupSql = "SELECT [UserGroup], [Permission] FROM [UserGroupPermission] WHERE [UserGroup] = ?";
        private const string DeleteByUserGroupSql = "DELETE FROM [UserGroupPermission] WHERE [UserGroup] = ?";

        public UserGroupPermissionTableAdapter() : base(SelectSql, InsertSql, UpdateSql, DeleteSql)
        {
        }

        public int Insert(string UserGroup, string Permission)
        {
            return Execute(InsertSql, UserGroup, Permission);
        }

        /// <summary>
        /// Original_UserGroup and Original_Permission must be the values stored now.
        /// </summary>
        public int Update(string UserGroup, string Permission, string Original_UserGroup, string Original_Permission)
        {
            return Execute(UpdateSql, UserGroup, Permission, Original_UserGroup, Original_Permission);
        }

        public EasyMoneyDatabaseDataSet.UserGroupPermissionDataTable GetDataByUserGroup(string UserGroup)
        {
            // Returns only the rows whose group equals the given name.
            return GetDataBy(ByUserGroupSql, UserGroup);
        }

        /// <summary>Deletes every permission of the group.</summary>
        public int DeleteByUserGroup(string UserGroup)
        {
            return Execute(DeleteByUserGroupSql, UserGroup);
        }
    }
}
