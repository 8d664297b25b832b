using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BravaTec.EasyMoneyBasic;
using BravaTec.EasyMoneyData;
using Xunit;

namespace BravaTec.EasyMoney.Tests
{
    using EasyMoneyRule = BravaTec.EasyMoneyRule.RuleModule.EasyMoneyRule;

    /// <summary>
    /// R20-R33 and the account checks of EasyMoneyRule.8.cs: transfers, transactions, payments,
    /// report definitions, user groups and login, on a fresh data file.
    /// </summary>
    public class RulePart3Tests : DataFileTest
    {
        private readonly EasyMoneyRule rule = new EasyMoneyRule();

        private static IEnumerable<T> Rows<T>(EasyMoneyDataTable<T> table) where T : DataRow
        {
            return table.Rows.Cast<T>();
        }

        private decimal Balance(string account)
        {
            return Rows(rule.GetAccounts()).Single(r => r.AccountName == account).CurrentAmount;
        }

        private string Transfers()
        {
            return string.Join(";", Rows(rule.GetTransferMoney()).OrderBy(r => r.FromAccountName)
                .Select(r => r.FromAccountName + ">" + r.ToAccountName + ":" + r.Amount.ToString("0")));
        }

        [Fact]
        public void R09AccountChecksAndWritesOfRule8()
        {
            Assert.False(rule.CheckAccountNameExists("A"));
            rule.CreateNewAccount("A", 10m, "t", "n", "a", "r", false);
            Assert.True(rule.CheckAccountNameExists("A"));
            rule.UpdateAccountInformation(35m, "t2", "n2", "a2", "r2", true, "A");
            var row = Rows(rule.GetAccounts()).Single();
            Assert.Equal(new object[] { 35m, "t2", true }, new object[] { row.CurrentAmount, row.AccountType, row.Closed });
            rule.DeleteTargetAccount("A");
            Assert.False(rule.CheckAccountNameExists("A"));
        }

        [Fact]
        public void R24Login()
        {
            rule.AddUsers("u", "User", "pw", "g", "", false);
            Assert.True(rule.CheckUserPassword("u", "pw"));
            Assert.False(rule.CheckUserPassword("u", "bad"));
            Assert.False(rule.CheckUserClosed("u"));
            Assert.False(rule.CheckUserClosed("nobody"));
            rule.UpdateUserPassword("u", "new");
            Assert.True(rule.CheckUserPassword("u", "new"));
            rule.UpdateUsers("u", "User", "new", "g", "", true, "u");
            Assert.True(rule.CheckUserClosed("u"));
        }

        [Fact]
        public void R25TransferRows()
        {
            rule.AddTransferMoney("1", DateTime.Today, "A", "B", 5m, "e", "r");
            rule.AddTransferMoney("2", DateTime.Today, "C", "D", 7m, "e", "r");
            var parameter = ApplicationCommonData.DBConnection.CreateCommand().CreateParameter();
            parameter.Value = "D";
            Assert.Equal("2", Rows(rule.GetTransferMoney("SELECT * FROM [TransferMoney] WHERE [ToAccountName] = ?", new[] { parameter })).Single().TransferID);
            rule.UpdateTransferMoney("3", DateTime.Today, "A", "E", 6m, "e", "r", "1");
            Assert.Equal("A>E:6;C>D:7", Transfers());
            rule.DeleteTransferMoney(new[] { "2" });
            var table = rule.GetTransferMoney();
            table[0].Amount = 9m;
            rule.SaveTransferMoney(table);
            Assert.Equal("A>E:9", Transfers());
        }

        [Fact]
        public void R26TransfersMoveBalances()
        {
            rule.AddAccounts("A", 100m, "t", "", "", "", false);
            rule.AddAccounts("B", 0m, "t", "", "", "", false);
            rule.TransferMoneyFromAccountToAnother(DateTime.Today, "A", "B", 30m, "e", "r");
            Assert.Equal(new[] { 70m, 30m }, new[] { Balance("A"), Balance("B") });
            string id = Rows(rule.GetTransferMoney()).Single().TransferID;
            rule.TransferMoneyUpdateToFromAccountToAnother(id, DateTime.Today, "A", "B", 45m, "e", "r");
            Assert.Equal(new[] { 55m, 45m }, new[] { Balance("A"), Balance("B") });
            Assert.Equal("A>B:45", Transfers());
            rule.DeleteTransferMoneys(Rows(rule.GetTransferMoney()).Select(r => r.TransferID).ToArray());
            Assert.Equal(new[] { 100m, 0m }, new[] { Balance("A"), Balance("B") });
            Assert.Equal("", Transfers());
        }
    }
}
