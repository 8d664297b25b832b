/*
 * Runs the shared Job scenario from MasterDataTests against product classes, units, items,
 * permissions and permission groups, and checks user-group permissions, user groups and users
 * directly. Pairs builds the permission tables passed in, while Permissions and Groups read the
 * stored rows back, Groups straight through a table adapter on the shared connection.
 */
using System;
using System.Linq;
using Xunit;

namespace BravaTec.EasyMoney.Tests
{
    using BravaTec.EasyMoneyBasic;
    using BravaTec.EasyMoneyData;
    using BravaTec.EasyMoneyData.EasyMoneyDatabaseDataSetTableAdapters;
    using EasyMoneyRule = BravaTec.EasyMoneyRule.RuleModule.EasyMoneyRule;

    /// <summary>
    /// R14-R18, R20, R22, R23: products, items, permissions, user groups and users through the
    /// rule's own methods, on a fresh data file.
    /// </summary>
    public class RulePart2Tests : DataFileTest
    {
        private readonly EasyMoneyRule rule = new EasyMoneyRule();

        [Fact]
        public void R14ProductClasses()
        {
            // As in Job's other callers, the update lambda passes the new key k and the original
            // key o.
            MasterDataTests.Job(k => rule.AddProductClass(k, "d"), (k, o) => rule.UpdateProductClass(k, "u", o),
                rule.DeleteProductClass, rule.GetProductClass, rule.SaveProductClass);
        }

        [Fact]
        public void R15Units()
        {
            MasterDataTests.Job(k => rule.AddUnit(k, "d"), (k, o) => rule.UpdateUnit(k, "u", o), rule.DeleteUnit,
                rule.GetUnit, rule.SaveUnit);
        }

        [Fact]
        public void R16Items()
        {
            MasterDataTests.Job(k => rule.AddItem(k, "n", "d", "pc", "u", 1.25m, "b", "q", "c", false),
                (k, o) => rule.UpdateItem(k, "n", "d", "pc", "u", 2.5m, "b", "q", "c", true, o), rule.DeleteItem,
                rule.GetItem, rule.SaveItem);
        }

        [Fact]
        public void R17Permissions()
        {
            MasterDataTests.Job(k => rule.AddPermission(k, "g", "d"), (k, o) => rule.UpdatePermission(k, "g", "u", o),
                rule.DeletePermission, rule.GetPermission, rule.SavePermission);
        }

        [Fact]
        public void R18PermissionGroups()
        {
            MasterDataTests.Job(k => rule.AddPermissionGroup(k, "d"), (k, o) => rule.UpdatePermissionGroup(k, "u", o),
                rule.DeletePermissionGroup, rule.GetPermissionGroup, rule.SavePermissionGroup);
        }

        [Fact]
        public void R20UserGroupPermissions()
        {
            rule.AddUserGroupPermission("g1", "p1");
            rule.AddUserGroupPermission("g1", "p2");
            rule.AddUserGroupPermission("g2", "p1");
            // The count covers all groups: g1 has two pairs and g2 one.
            Assert.Equal(3, rule.GetUserGroupPermission().Count);
            Assert.Equal("p1,p2", Permissions("g1"));
        }

        /// <summary>
        /// A group added with two permissions, renamed (its user moves, its permissions are
        /// replaced), deleted with its permissions; an add that fails part way leaves nothing.
        /// </summary>
        [Fact]
        public void R22UserGroupsWithPermissions()
        {
            // The user starts in group g, so the rename below can be seen moving it.
            rule.AddUsers("u1", "n", "p", "g", null, false);
            rule.AddNewUserGroup("g", "d", Pairs("g", "p1", "p2"));
            // Each group reads back as name, description and SystemGroup, which the add leaves
            // False.
            Assert.Equal("g:d:False", Groups());
            Assert.Equal("p1,p2", Permissions("g"));

            // The new name and description come first and the original name g third; the new pairs
            // replace g's old ones.
            rule.EditUserGroup("h", "d2", "g", Pairs("h", "p3"));
            Assert.Equal("h:d2:False", Groups());
            Assert.Equal("h", rule.GetTargetUser("u1")[0].UserGroup);
            Assert.Equal("", Permissions("g"));
            Assert.Equal("p3", Permissions("h"));

            // Deleting the group also removes its permission rows, leaving the count at 0.
            rule.DeleteUserGroupRule(new[] { "h" });
            Assert.Equal("", Groups());
            Assert.Equal(0, rule.GetUserGroupPermission().Count);

            // The repeated p1 makes the add fail; neither the group nor its first pair stays.
            Assert.ThrowsAny<Exception>(() => rule.AddNewUserGroup("k", "d", Pairs("k", "p1", "p1")));
            Assert.Equal("", Groups());
            Assert.Equal(0, rule.GetUserGroupPermission().Count);
        }

        /// <summary>Users: get, add, update, delete, save; a closed user is left out of the active ones.</summary>
        [Fact]
        public void R23Users()
        {
            MasterDataTests.Job(k => rule.AddUsers(k, "n", "p", "g", "r", false),
                (k, o) => rule.UpdateUsers(k, "n", "p", "g", "r", false, o), rule.DeleteUsers, rule.GetUsers, rule.SaveUsers);
            rule.DeleteUsers(new[] { "F", "G", "H", "I" });
            rule.AddUsers("closed", "n", "p", "g", "r", true);
            rule.AddUsers("open", "n", "p", "g", "r", false);
            // GetTargetUser reads a user by ID, a closed one included.
            Assert.True(rule.GetTargetUser("closed")[0].Closed);
            Assert.Equal(2, rule.GetUsers().Count);
            // Both users are stored, but the active lists drop the closed one.
            Assert.Equal("open", rule.GetActiveUsers().Rows.Cast<EasyMoneyDatabaseDataSet.UsersRow>().Single().UserID);
            Assert.Equal(new[] { "open" }, rule.GetActiveUsersID());
        }

        private static EasyMoneyDatabaseDataSet.UserGroupPermissionDataTable Pairs(string group, params string[] permissions)
        {
            var table = new EasyMoneyDatabaseDataSet.UserGroupPermissionDataTable();
            // Values go in column order: group, then permission.
            foreach (string permission in permissions) table.Rows.Add(group, permission);
            return table;
        }

        private string Permissions(string group)
        {
            return string.Join(",", rule.GetUserGroupPermissionByUserGroup(group).Rows
                .Cast<EasyMoneyDatabaseDataSet.UserGroupPermissionRow>().Select(r => r.Permission).OrderBy(p => p));
        }

        private static string Groups()
        {
            // Reads the groups with a table adapter on the shared connection rather than a rule
            // method; the adapter is disposed after the read.
            using (var adapter = new UserGroupTableAdapter { Connection = ApplicationCommonData.DBConnection })
            {
                return string.Join(";", adapter.GetData().Rows.Cast<EasyMoneyDatabaseDataSet.UserGroupRow>()
                    .Select(r => r.UserGroup + ":" + r.Description + ":" + r.SystemGroup));
            }
        }
    }
}
