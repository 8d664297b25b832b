/*
 * Adds, renames and deletes user groups together with their permission rows, each operation as one
 * OleDb transaction on the shared ApplicationCommonData.DBConnection. Every method opens that
 * connection if needed, binds all the adapters it uses to one transaction, and commits after the
 * last write. On any exception it rolls back and rethrows. The connection is closed in finally in
 * every case, even if it was already open before the call.
 */
namespace BravaTec.EasyMoneyRule.RuleModule
{
    using System;
    using System.Data;
    using BravaTec.EasyMoneyBasic;
    using BravaTec.EasyMoneyRule.Base;
    using BravaTec.EasyMoneyData;
    using EasyMoneyDatabaseDataSetTableAdapters = BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters;

    /// <summary>
    /// 账套操作规则类，完成对所有账套相关操作的完成和支持
    /// </summary>
    public partial class EasyMoneyRule :RuleServiceBase 
    {
        #region add new usergroup

        /// <summary>
        /// 增加新的组别权限
        /// </summary>
        public void AddNewUserGroup(string UserGroup, string Description, EasyMoneyDatabaseDataSet.UserGroupPermissionDataTable targetGroupPermission)
        {
            EasyMoneyDatabaseDataSetTableAdapters.UserGroupTableAdapter uTA =
                new EasyMoneyDatabaseDataSetTableAdapters.UserGroupTableAdapter();
            EasyMoneyDatabaseDataSetTableAdapters.UserGroupPermissionTableAdapter gpTA =
                new EasyMoneyDatabaseDataSetTableAdapters.UserGroupPermissionTableAdapter();
            // All adapters share ApplicationCommonData.DBConnection, so the transaction started
            // below covers every write.
            uTA.Connection = ApplicationCommonData.DBConnection;
            gpTA.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State !=ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }
            System.Data.OleDb.OleDbTransaction transactionInserPermission = ApplicationCommonData.DBConnection.BeginTransaction();
            // Both adapters get the same transaction, so the group row and its permission rows are
            // committed or rolled back together.
            uTA.OleDbTransaction = transactionInserPermission;
            gpTA.OleDbTransaction = transactionInserPermission;
            try
            {
                uTA.Insert(UserGroup, Description, false);
                // Permission rows are inserted with each row's own UserGroup value, not the
                // UserGroup parameter, so the caller must fill targetGroupPermission with the new
                // group's name. An empty table adds the group with no permissions.
                for (int i = 0; i < targetGroupPermission.Rows.Count; i++)
                {
                    gpTA.Insert(targetGroupPermission[i].UserGroup, targetGroupPermission[i].Permission);
                }
                transactionInserPermission.Commit();
            }
            catch (Exception err)
            {
                transactionInserPermission.Rollback();
                // After the rollback the exception is rethrown, so the caller sees the failure and
                // none of the rows are kept.
                throw err;
            }
            finally
            {
                // The shared connection is closed whatever its state was on entry.
                ApplicationCommonData.DBConnection.Close();
                uTA.Dispose();
            }
        }

        #endregion

        #region edit usergroup

        /// <summary>
        /// 修改组别权限
        /// </summary>
        public void EditUserGroup(string UserGroup, string Description, string OldUserGroupID, 
            EasyMoneyDatabaseDataSet.UserGroupPermissionDataTable targetGroupPermission)
        {
            EasyMoneyDatabaseDataSetTableAdapters.UserGroupTableAdapter uTA =
                new EasyMoneyDatabaseDataSetTableAdapters.UserGroupTableAdapter();
            EasyMoneyDatabaseDataSetTableAdapters.UsersTableAdapter UserTa =
                new EasyMoneyDatabaseDataSetTableAdapters.UsersTableAdapter();
            EasyMoneyDatabaseDataSetTableAdapters.UserGroupPermissionTableAdapter gpTA =
                new EasyMoneyDatabaseDataSetTableAdapters.UserGroupPermissionTableAdapter();
            UserTa.Connection = ApplicationCommonData.DBConnection;
            uTA.Connection = ApplicationCommonData.DBConnection;
            gpTA.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }
            System.Data.OleDb.OleDbTransaction transactionInserPermission = ApplicationCommonData.DBConnection.BeginTransaction();
            UserTa.OleDbTransaction = transactionInserPermission;
            uTA.OleDbTransaction = transactionInserPermission;
            gpTA.OleDbTransaction = transactionInserPermission;
            try
            {
                // The order matters: the group row keyed by OldUserGroupID is renamed, users of
                // the old group move to the new name, then every old permission row is replaced.
                // For example, renaming 'A' to 'B' turns group row A into B, moves users in A to
                // B, deletes A's permissions and inserts the supplied rows, which should carry B.
                uTA.UpdateUserGroup(UserGroup, Description, OldUserGroupID);
                UserTa.UpdateUserGroupByUserGroup(UserGroup, OldUserGroupID);
                // Deleting by the old ID also clears the rows when the name is unchanged, so the
                // supplied table must be the complete new permission set, not a list of changes.
                gpTA.DeleteByUserGroup(OldUserGroupID);
                for (int i = 0; i < targetGroupPermission.Rows.Count; i++)
                {
                    gpTA.Insert(targetGroupPermission[i].UserGroup, targetGroupPermission[i].Permission);
                }

                transactionInserPermission.Commit();
            }
            catch (Exception err)
            {
                transactionInserPermission.Rollback();
                throw err;
            }
            finally
            {
                ApplicationCommonData.DBConnection.Close();
                uTA.Dispose();
            }
        }

        #endregion

        #region deleteusergroup

        /// <summary>
        /// 删除用户组
        /// </summary>
        public void DeleteUserGroupRule(string[] UserGroup)
        {
            EasyMoneyDatabaseDataSetTableAdapters.UserGroupTableAdapter uTA =
                new EasyMoneyDatabaseDataSetTableAdapters.UserGroupTableAdapter();
            EasyMoneyDatabaseDataSetTableAdapters.UserGroupPermissionTableAdapter gpTA =
                new EasyMoneyDatabaseDataSetTableAdapters.UserGroupPermissionTableAdapter();
            uTA.Connection = ApplicationCommonData.DBConnection;
            gpTA.Connection = ApplicationCommonData.DBConnection;
            if (ApplicationCommonData.DBConnection.State != ConnectionState.Open)
            {
                ApplicationCommonData.DBConnection.Open();
            }
            System.Data.OleDb.OleDbTransaction transactionInserPermission = ApplicationCommonData.DBConnection.BeginTransaction();
            uTA.OleDbTransaction = transactionInserPermission;
            gpTA.OleDbTransaction = transactionInserPermission;
            try
            {
                // For each group, its permission rows are deleted before the group row. All groups
                // share one transaction, so a single failure keeps every group. An empty array
                // commits a transaction with no writes.
                for (int i = 0; i < UserGroup.Length; i++)
                {
                    gpTA.DeleteByUserGroup(UserGroup[i]);
                    uTA.DeleteByUserGroup(UserGroup[i]);
                }
                transactionInserPermission.Commit();
            }
            catch (Exception err)
            {
                transactionInserPermission.Rollback();
                throw err;
            }
            finally
            {
                ApplicationCommonData.DBConnection.Close();
                uTA.Dispose();
            }
        }

        #endregion
    }
}
