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
        private readonly EasyMoneyRule rule = new EasyMoneyRule();

        /// <summary>
        /// Add two rows, rename one through Update, delete both in one call, then save a table
        /// with a renamed, a deleted and a new row, reading the keys back after each step.
        /// </summary>
        private static void Job<TTable>(Action<string> add, Action<string, string> update, Action<string[]> delete,
            Func<TTable> get, Action<TTable> save) where TTable : DataTable
        {
            Func<string> keys = () => string.Join(",", get().Rows.Cast<DataRow>().Select(r => (string)r[0]).OrderBy(k => k));
            add("A");
            add("B");
            Assert.Equal("A,B", keys());
            update("C", "A");
            Assert.Equal("B,C", keys());
            delete(new[] { "B", "C" });
            Assert.Equal("", keys());
            add("D");
            add("E");
            TTable table = get();
            table.Rows.Cast<DataRow>().Single(r => (string)r[0] == "D")[0] = "F";
            table.Rows.Cast<DataRow>().Single(r => (string)r[0] == "E").Delete();
            DataRow added = table.NewRow();
            added[0] = "G";
            table.Rows.Add(added);
            save(table);
            Assert.Equal("F,G", keys());
        }

        [Fact]
        public void R10AccountTypes()
        {
            Job(k => rule.AddAccountType(k, "d"), (k, o) => rule.UpdateAccountType(k, "u", o), rule.DeleteAccountType,
                rule.GetAccountType, rule.SaveAccountType);
        }
    }
}
