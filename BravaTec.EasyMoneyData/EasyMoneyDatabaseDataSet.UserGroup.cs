/*
 * Defines the UserGroup table and its adapter, which reads and writes groups keyed on their name.
 * Besides the full update, UpdateUserGroup renames a group and changes its description while
 * leaving SystemGroup alone. Changing or deleting a group here touches only the UserGroup table:
 * users keep their group name until UsersTableAdapter.UpdateUserGroupByUserGroup moves them, and
 * permission rows stay until UserGroupPermissionTableAdapter.DeleteByUserGroup removes them.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        public UserGroupDataTable UserGroup
        {
            // Looked up by name, so it must match the "UserGroup" table name in the constructor.
            get { return (UserGroupDataTable)Tables["UserGroup"]; }
        }

        [Serializable]
        public class UserGroupDataTable : EasyMoneyDataTable<UserGroupRow>
        {
            /// <summary>
            /// Name and type pairs, matching the order of the columns in SelectSql.
            /// </summary>
            public UserGroupDataTable()
                : base("UserGroup", 1, "UserGroup", typeof(string), "Description", typeof(string),
                    "SystemGroup", typeof(bool))
            {
            }

            protected UserGroupDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            /// <summary>
            /// Makes every row this table creates a UserGroupRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserGroupRow(builder);
            }
        }

        public class UserGroupRow : EasyMoneyDataRow
        {
            internal UserGroupRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string UserGroup
            {
                get { return GetValue<string>("UserGroup"); }
                set { this["UserGroup"] = value; }
            }

            public string Description
            {
                get { return GetValue<string>("Description"); }
                set { this["Description"] = value; }
            }

            public bool SystemGroup
            {
                get { return GetValue<bool>("SystemGroup"); }
                set { this["SystemGroup"] = value; }
            }
        }
    }
}

namespace BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters
{
    public partial class UserGroupTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.UserGroupDataTable>
    {
        private const string SelectSql = "SELECT [UserGroup], [Description], [SystemGroup] FROM [UserGroup]";
        private const string InsertSql = "INSERT INTO [UserGroup] ([UserGroup], [Description], [SystemGroup]) VALUES (?, ?, ?)";
        private const string UpdateSql = "UPDATE [UserGroup] SET [UserGroup] = ?, [Description] = ?, [SystemGroup] = ? WHERE [UserGroup] = ?";
        private const string DeleteSql = "DELETE FROM [UserGroup] WHERE [UserGroup] = ?";
        private const string UpdateUserGroupSql = "UPDATE [UserGroup] SET [UserGroup] = ?, [Description] = ? WHERE [UserGroup] = ?";

        public UserGroupTableAdapter() : base(SelectSql, InsertSql, UpdateSql, DeleteSql)
        {
        }

        public int Insert(string UserGroup, string Description, bool SystemGroup)
        {
            return Execute(InsertSql, UserGroup, Description, SystemGroup);
        }

        /// <summary>
        /// SystemGroup comes before Original_UserGroup here because the last ? mark in UpdateSql is
        /// the WHERE key.
        /// </summary>
        public int Update(string UserGroup, string Description, bool SystemGroup, string Original_UserGroup)
        {
            return Execute(UpdateSql, UserGroup, Description, SystemGroup, Original_UserGroup);
        }

        public int Delete(string UserGroup)
        {
            return Execute(DeleteSql, UserGroup);
        }

        /// <summary>Renames group OldUserGroup and sets its description; SystemGroup stays.</summary>
        public int UpdateUserGroup(string UserGroup, string Description, string OldUserGroup)
        {
            // Arguments go in the order of the ? marks: new name, description, then the name
            // stored now.
            return Execute(UpdateUserGroupSql, UserGroup, Description, OldUserGroup);
        }

        public int DeleteByUserGroup(string UserGroup)
        {
            // Runs the same DeleteSql as Delete, removing only the group row itself.
            return Execute(DeleteSql, UserGroup);
        }
    }
}
