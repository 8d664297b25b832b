/*
 * Defines the Users table and its adapter, with lookups for login and group changes. Users are
 * keyed on UserID. CheckUserIDPassword counts matching ID and password pairs and ignores the
 * Closed flag, while CheckUserClosed reads that flag alone, so a caller that wants both conditions
 * must make both calls. GetActiveUserData skips closed users. UpdateUserGroupByUserGroup moves a
 * whole group's users to a new group name, for example after UserGroupTableAdapter.UpdateUserGroup
 * renames the group.
 */
namespace BravaTec.EasyMoneyData
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    public partial class EasyMoneyDatabaseDataSet
    {
        public UsersDataTable Users
        {
            // Looked up by name; must equal "Users" as passed to the constructor.
            get { return (UsersDataTable)Tables["Users"]; }
        }

        [Serializable]
        public class UsersDataTable : EasyMoneyDataTable<UsersRow>
        {
            /// <summary>
            /// Name and type pairs, in the same order as SelectSql's columns.
            /// </summary>
            public UsersDataTable()
                : base("Users", 1, "UserID", typeof(string), "UserName", typeof(string), "UserPassword", typeof(string),
                    "UserGroup", typeof(string), "Remarks", typeof(string), "Closed", typeof(bool))
            {
            }

            protected UsersDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            /// <summary>
            /// Makes every row this table creates a UsersRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UsersRow(builder);
            }
        }

        public class UsersRow : EasyMoneyDataRow
        {
            internal UsersRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string UserID
            {
                get { return GetValue<string>("UserID"); }
                set { this["UserID"] = value; }
            }

            public string UserName
            {
                get { return GetValue<string>("UserName"); }
                set { this["UserName"] = value; }
            }

            public string UserPassword
            {
                get { return GetValue<string>("UserPassword"); }
                set { this["UserPassword"] = value; }
            }

            public string UserGroup
            {
                get { return GetValue<string>("UserGroup"); }
                set { this["UserGroup"] = value; }
            }

            public string Remarks
            {
                get { return GetValue<string>("Remarks"); }
                set { this["Remarks"] = value; }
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
    public partial class UsersTableAdapter : TableAdapterBase<EasyMoneyDatabaseDataSet.UsersDataTable>
    {
        private const string SelectSql = "SELECT [UserID], [UserName], [UserPassword], [UserGroup], [Remarks], [Closed] FROM [Users]";
        private const string InsertSql = "INSERT INTO [Users] ([UserID], [UserName], [UserPassword], [UserGroup], [Remarks], [Closed]) VALUES (?, ?, ?, ?, ?, ?)";
        private const string UpdateSql = "UPDATE [Users] SET [UserID] = ?, [UserName] = ?, [UserPassword] = ?, [UserGroup] = ?, [Remarks] = ?, [Closed] = ? WHERE [UserID] = ?";
        private const string DeleteSql = "DELETE FROM [Users] WHERE [UserID] = ?";
        /// <summary>
        /// False is written into the SQL text, so this query takes no parameters.
        /// </summary>
        private const string ActiveUserSql = SelectSql + " WHERE [Closed] = False";
        private const string ByUserIDSql = SelectSql + " WHERE [UserID] = ?";
        /// <summary>
        /// The stored UserPassword is compared with the passed text as it stands, so the value
        /// passed must be in the same form that Insert, Update or UpdateUserPassword stored.
        /// </summary>
        private const string CheckUserIDPasswordSql = "SELECT COUNT(*) FROM [Users] WHERE [UserID] = ? AND [UserPassword] = ?";
        private const string CheckUserClosedSql = "SELECT [Closed] FROM [Users] WHERE [UserID] = ?";
        private const string UpdateUserPasswordSql = "UPDATE [Users] SET [UserPassword] = ? WHERE [UserID] = ?";
        private const string UpdateUserGroupByUserGroupSql = "UPDATE [Users] SET [UserGroup] = ? WHERE [UserGroup] = ?";

        public UsersTableAdapter() : base(SelectSql, InsertSql, UpdateSql, DeleteSql)
        {
        }

        /// <summary>The users not closed.</summary>
        public EasyMoneyDatabaseDataSet.UsersDataTable GetActiveUserData()
        {
            return GetDataBy(ActiveUserSql);
        }

        public EasyMoneyDatabaseDataSet.UsersDataTable GetDataByUserID(string UserID)
        {
            return GetDataBy(ByUserIDSql, UserID);
        }

        public int Insert(string UserID, string UserName, string UserPassword, string UserGroup, string Remarks, bool Closed)
        {
            return Execute(InsertSql, UserID, UserName, UserPassword, UserGroup, Remarks, Closed);
        }

        /// <summary>
        /// Original_UserID must be the ID stored now; UserID is the value the row ends up with, so
        /// a user's ID can change.
        /// </summary>
        public int Update(string UserID, string UserName, string UserPassword, string UserGroup, string Remarks, bool Closed, string Original_UserID)
        {
            return Execute(UpdateSql, UserID, UserName, UserPassword, UserGroup, Remarks, Closed, Original_UserID);
        }

        public int Delete(string UserID)
        {
            return Execute(DeleteSql, UserID);
        }

        /// <summary>The number of users with this ID and password (0 or 1).</summary>
        public object CheckUserIDPassword(string UserID, string UserPassword)
        {
            return Scalar(CheckUserIDPasswordSql, UserID, UserPassword);
        }

        /// <summary>The user's Closed flag, null for an unknown user.</summary>
        public object CheckUserClosed(string UserID)
        {
            return Scalar(CheckUserClosedSql, UserID);
        }

        public int UpdateUserPassword(string UserPassword, string UserID)
        {
            // The password comes first and the ID second, matching the SET before the WHERE in the
            // SQL.
            return Execute(UpdateUserPasswordSql, UserPassword, UserID);
        }

        /// <summary>Moves every user of group OldUserGroup to NewUserGroup.</summary>
        public int UpdateUserGroupByUserGroup(string NewUserGroup, string OldUserGroup)
        {
            // New name first, old second, matching SET then WHERE. Every user whose group equals
            // OldUserGroup is changed, and none if no user has it.
            return Execute(UpdateUserGroupByUserGroupSql, NewUserGroup, OldUserGroup);
        }
    }
}
