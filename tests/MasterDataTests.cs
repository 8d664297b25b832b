/*
 * Runs each master-data rule's add, update, delete, get and save methods through one shared
 * scenario, Job, which every per-table test feeds with lambdas bound to a fresh EasyMoneyRule. Job
 * reads the stored keys back after every step, so a test fails on the first step whose rows
 * disagree. Two further tests cover keys that differ only in case and a save that fails partway.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace BravaTec.EasyMoney.Tests
{
    using EasyMoneyRule = BravaTec.EasyMoneyRule.RuleModule.EasyMoneyRule;

    /// <summary>
    /// R5-R13, R19: each master-data job through its rule's own methods, on a fresh data file.
    /// </summary>
    public class MasterDataTests : DataFileTest
    {
        /// <summary>
        /// xUnit builds a new test-class instance for each test, so each test gets its own rule
        /// object.
        /// </summary>
        private readonly EasyMoneyRule rule = new EasyMoneyRule();

        /// <summary>
        /// Add two rows, rename one through Update, delete both in one call, then save a table
        /// with a renamed, a deleted and a new row, reading the keys back after each step. A save
        /// whose second new row fails writes nothing and keeps both rows pending for the next save.
        /// </summary>
        internal static void Job<TTable>(Action<string> add, Action<string, string> update, Action<string[]> delete,
            Func<TTable> get, Action<TTable> save) where TTable : DataTable
        {
            // Reads the table afresh each time and lists only one-character keys, sorted, so the
            // result doesn't depend on row order or on rows whose keys have another length.
            Func<string> keys = () => string.Join(",", get().Rows.Cast<DataRow>().Select(r => (string)r[0]).Where(k => k.Length == 1).OrderBy(k => k));
            add("A");
            add("B");
            Assert.Equal("A,B", keys());
            // Update takes the new key first and the original key last, so row A becomes C and the
            // keys read B,C.
            update("C", "A");
            Assert.Equal("B,C", keys());
            delete(new[] { "B", "C" });
            Assert.Equal("", keys());
            add("D");
            add("E");
            TTable table = get();
            // Single throws unless exactly one row has the key, so a missing or duplicated D fails
            // here; the rename stays pending in the table until the save.
            table.Rows.Cast<DataRow>().Single(r => (string)r[0] == "D")[0] = "F";
            // A row read from storage is only marked Deleted here; the save must remove it from
            // the file, which the F,G check below confirms.
            table.Rows.Cast<DataRow>().Single(r => (string)r[0] == "E").Delete();
            DataRow added = table.NewRow();
            added[0] = "G";
            table.Rows.Add(added);
            save(table);
            Assert.Equal("F,G", keys());
            table = get();
            foreach (string key in new[] { "H", "I" })
            {
                DataRow row = table.NewRow();
                row[0] = key;
                table.Rows.Add(row);
            }
            add("I");
            Assert.ThrowsAny<Exception>(() => save(table));
            // H is absent too, so the failed save wrote none of its rows.
            Assert.Equal("F,G,I", keys());
            delete(new[] { "I" });
            save(table);
            Assert.Equal("F,G,H,I", keys());
        }

        [Fact]
        public void R05CustomerClasses()
        {
            // Each update lambda passes the new key k and the original key o; the other arguments
            // are fixed values.
            Job(k => rule.AddCustomerClass(k, "d"), (k, o) => rule.UpdateCustomerClass(k, "u", o), rule.DeleteCustomerClass,
                rule.GetCustomerClass, rule.SaveCustomerClass);
        }

        [Fact]
        public void R06Customers()
        {
            Job(k => rule.AddCustomers(k, "c", "a", "t", "m", "ba", "b", "r", false),
                (k, o) => rule.UpdateCustomers(k, "c", "a", "t", "m", "ba", "b", "u", true, o), rule.DeleteCustomers,
                rule.GetCustomers, rule.SaveCustomers);
        }

        [Fact]
        public void R07ActionPaths()
        {
            Job(k => rule.AddActionPath(k, "d", false), (k, o) => rule.UpdateActionPath(k, "u", true, o), rule.DeleteActionPath,
                rule.GetActionPath, rule.SaveActionPath);
        }

        [Fact]
        public void R08ActionTypes()
        {
            Job(k => rule.AddActionType(k, "d"), (k, o) => rule.UpdateActionType(k, "u", o), rule.DeleteActionType,
                rule.GetActionType, rule.SaveActionType);
        }

        [Fact]
        public void R09Accounts()
        {
            Job(k => rule.AddAccounts(k, 10.5m, "t", "n", "a", "r", false),
                (k, o) => rule.UpdateAccounts(k, 20.25m, "t", "n", "a", "u", true, o), rule.DeleteAccounts,
                rule.GetAccounts, rule.SaveAccounts);
        }

        [Fact]
        public void R10AccountTypes()
        {
            Job(k => rule.AddAccountType(k, "d"), (k, o) => rule.UpdateAccountType(k, "u", o), rule.DeleteAccountType,
                rule.GetAccountType, rule.SaveAccountType);
        }

        [Fact]
        public void R11ActionDetailTypes()
        {
            Job(k => rule.AddActionDetailType(k, "t", "d", false), (k, o) => rule.UpdateActionDetailType(k, "t", "u", true, o),
                rule.DeleteActionDetailType, rule.GetActionDetailType, rule.SaveActionDetailType);
        }

        [Fact]
        public void R12Employees()
        {
            Job(k => rule.AddEmployees(k, "r", false), (k, o) => rule.UpdateEmployees(k, "u", true, o), rule.DeleteEmployees,
                rule.GetEmployees, rule.SaveEmployees);
        }

        [Fact]
        public void R13Vouchers()
        {
            Job(k => rule.AddVoucher(k, "d", false), (k, o) => rule.UpdateVoucher(k, "u", true, o), rule.DeleteVoucher,
                rule.GetVoucher, rule.SaveVoucher);
        }

        [Fact]
        public void R19PublicInformation()
        {
            Job(k => rule.AddPublicInformation(k, "v"), (k, o) => rule.UpdatePublicInformation(k, "u", o), rule.DeletePublicInformation,
                rule.GetPublicInformation, rule.SavePublicInformation);
        }

        [Fact]
        public void TextKeysAndComparisonsIgnoreCase()
        {
            rule.AddCustomerClass("VIP", "d");
            // Adding the same key in another case must be refused, and the stored spelling stays
            // VIP.
            Assert.ThrowsAny<Exception>(() => rule.AddCustomerClass("vip", "d"));
            Assert.Equal("VIP", rule.GetCustomerClass().Rows.Cast<DataRow>().Single()[0]);
            rule.CreateNewAccount("Cash", 10m, "t", "n", "a", "r", false);
            // The name check matches regardless of case, while the stored name keeps the casing it
            // was created with.
            Assert.True(rule.CheckAccountNameExists("CASH"));
            Assert.Equal("Cash", rule.GetAccounts().Rows.Cast<DataRow>().Single()[0]);
        }

        [Fact]
        public void FailedWriteInsideTheTransactionLeavesNothingBehind()
        {
            var table = rule.GetCustomerClass();
            // Rows added this way are pending inserts, with key and description in column order.
            table.Rows.Add("X", "new");
            table.Rows.Add("A", "taken");
            // Storing A first makes the pending A row fail when the table is saved.
            rule.AddCustomerClass("A", "first");
            Assert.ThrowsAny<Exception>(() => rule.SaveCustomerClass(table));
            // Only A:first remains: X wasn't kept and A's description wasn't replaced by taken, so
            // the whole save is undone.
            Assert.Equal("A:first", string.Join(",", rule.GetCustomerClass().Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1])));
        }
    }
}
