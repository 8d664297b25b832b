/*
 * Tests the rule's transfers, transactions, payments, report definitions, user groups, login and
 * account checks on a fresh data file. Small helpers build EasyMoneyDatabaseDataSet rows the way a
 * caller would, load a stored transaction back, and read balances and transfers, so each test can
 * trace an account's amount through posting, re-posting, merging and deleting. PostAndRepost
 * drives both the receipt and the payout path with the same amounts, switching only which column
 * holds them.
 */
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
    /// R20-R33 and the account checks of
    /// EasyMoneyRule.ReportsAccountsUsersPublicInformationTransfers.cs: transfers, transactions,
    /// payments, report definitions, user groups and login, on a fresh data file.
    /// </summary>
    public class RulePart3Tests : DataFileTest
    {
        private readonly EasyMoneyRule rule = new EasyMoneyRule();

        /// <summary>
        /// Casts a typed table's rows to its row type so LINQ can read the typed columns.
        /// </summary>
        private static IEnumerable<T> Rows<T>(EasyMoneyDataTable<T> table) where T : DataRow
        {
            return table.Rows.Cast<T>();
        }

        private decimal Balance(string account)
        {
            // Single throws if the account is missing or appears twice.
            return Rows(rule.GetAccounts()).Single(r => r.AccountName == account).CurrentAmount;
        }

        private string Transfers()
        {
            // Sorted by source account, each transfer reads From>To:Amount with no decimals, so
            // 6.00 reads 6.
            return string.Join(";", Rows(rule.GetTransferMoney()).OrderBy(r => r.FromAccountName)
                .Select(r => r.FromAccountName + ">" + r.ToAccountName + ":" + r.Amount.ToString("0")));
        }

        /// <summary>
        /// The enum names as strings, which are the ActionType values the transactions store.
        /// </summary>
        private static readonly string Receive = ApplicationEnum.ActionType.收入.ToString();
        private static readonly string Pay = ApplicationEnum.ActionType.支出.ToString();

        private static void AddTransact(EasyMoneyDatabaseDataSet ds, string id, string actionType, decimal pay, decimal receive)
        {
            var row = (EasyMoneyDatabaseDataSet.TransactRow)ds.Transact.NewRow();
            row.TransactID = id;
            // Every transaction is registered today and without items.
            row.RegisterTime = DateTime.Today;
            row.ActionType = actionType;
            row.PayAmount = pay;
            row.ReceiveAmount = receive;
            row.WithItem = false;
            ds.Transact.Rows.Add(row);
        }

        private static void AddPayment(EasyMoneyDatabaseDataSet ds, string id, int sequence, string account, decimal? pay, decimal? receive)
        {
            var row = ds.TransactPayment.NewTransactPaymentRow();
            // A new GUID per payment keeps payment keys from colliding across payments and
            // re-posts.
            row.TransactPaymentID = Guid.NewGuid().ToString();
            row.TransactID = id;
            row.Sequence = sequence;
            row.AccountName = account;
            // A null amount leaves that column unset, as for a payment whose amount is empty.
            if (pay.HasValue) row.PayAmount = pay.Value;
            if (receive.HasValue) row.ReceiveAmount = receive.Value;
            ds.TransactPayment.AddTransactPaymentRow(row);
        }

        /// <summary>A transaction as a caller edits it: its row and its payments.</summary>
        private EasyMoneyDatabaseDataSet Load(string id)
        {
            var ds = new EasyMoneyDatabaseDataSet();
            // Merging the stored rows lets the caller edit them as existing rows instead of new
            // ones.
            ds.Transact.Merge(rule.GetTransactByTransactID(id));
            ds.TransactPayment.Merge(rule.GetTransactPaymentByTransactID(id));
            return ds;
        }

        /// <summary>
        /// Posts a transaction with a payment of 60 and one whose amount is empty, then re-posts it
        /// with the 60 changed to 100: the account moves by the posted amounts, old ones undone.
        /// </summary>
        private void PostAndRepost(bool receive, Action<EasyMoneyDatabaseDataSet> post)
        {
            rule.AddAccounts("A", 500m, "t", "", "", "", false);
            var ds = new EasyMoneyDatabaseDataSet();
            AddTransact(ds, "T1", receive ? Receive : Pay, receive ? 0m : 100m, receive ? 100m : 0m);
            AddPayment(ds, "T1", 1, "A", receive ? (decimal?)null : 60m, receive ? 60m : (decimal?)null);
            AddPayment(ds, "T1", 2, "A", null, null);
            post(ds);
            // From 500, the 60 moves the account to 560 on receipt or 440 on payout; the empty
            // payment adds nothing but is still stored, hence a count of 2.
            Assert.Equal(receive ? 560m : 440m, Balance("A"));
            Assert.Equal(2, rule.CountTransactPaymentByTransactID("T1"));

            ds = Load("T1");
            var first = Rows(ds.TransactPayment).Single(r => r.Sequence == 1);
            // Only the sequence-1 payment changes; the empty one is re-posted untouched.
            if (receive) first.ReceiveAmount = 100m; else first.PayAmount = 100m;
            post(ds);
            // Re-posting undoes the old 60 and applies 100: 560 - 60 + 100 = 600, or 440 + 60 -
            // 100 = 400, not 660 or 340.
            Assert.Equal(receive ? 600m : 400m, Balance("A"));
            // Re-posting replaces the payments rather than adding to them.
            Assert.Equal(2, rule.CountTransactPaymentByTransactID("T1"));
        }

        [Fact]
        public void R20UserGroupPermissionUpdateAndSave()
        {
            rule.AddUserGroupPermission("g", "p1");
            // New group and permission first, original pair last: g/p1 becomes h/p2.
            rule.UpdateUserGroupPermission("h", "p2", "g", "p1");
            var table = rule.GetUserGroupPermission();
            Assert.Equal("h:p2", table[0].UserGroup + ":" + table[0].Permission);
            table[0].Permission = "p3";
            table.Rows.Add("h", "p4");
            // Saves one edited and one new row together.
            rule.SaveUserGroupPermission(table);
            Assert.Equal("p3,p4", string.Join(",", Rows(rule.GetUserGroupPermission()).Select(r => r.Permission).OrderBy(p => p)));
            table.Rows.Add("h", "p5");
            table.Rows.Add("h", "p6");
            // Storing h/p6 directly makes the pending p6 collide when the table is saved.
            rule.AddUserGroupPermission("h", "p6");
            Assert.ThrowsAny<Exception>(() => rule.SaveUserGroupPermission(table));
            // Renaming the stored h/p6 to p7 removes the collision, so the same table can be saved
            // again.
            rule.UpdateUserGroupPermission("h", "p7", "h", "p6");
            rule.SaveUserGroupPermission(table);
            // p5 and p6 both arrive on the second save, so the failed save left them pending.
            Assert.Equal("p3,p4,p5,p6,p7", string.Join(",", Rows(rule.GetUserGroupPermission()).Select(r => r.Permission).OrderBy(p => p)));
        }

        [Fact]
        public void R21UserGroups()
        {
            // The update lambda passes the new key k and the original key o; the other arguments
            // are fixed values.
            MasterDataTests.Job(k => rule.AddUserGroup(k, "d", false), (k, o) => rule.UpdateUserGroup(k, "", "u", true, o),
                rule.DeleteUserGroup, rule.GetUserGroup, rule.SaveUserGroup);
        }

        [Fact]
        public void R27TransactionsItemsAndPaymentsGetAndSave()
        {
            rule.AddItem("K", "Pen", "d", "pc", "u", 1m, "b", "q", "c", false);
            var ds = new EasyMoneyDatabaseDataSet();
            AddTransact(ds, "T1", Receive, 0m, 100m);
            AddPayment(ds, "T1", 1, "A", null, 40m);
            // Transaction and payments are saved through separate calls, the transaction first.
            rule.SaveTransact(ds.Transact);
            rule.SaveTransactPayment(ds.TransactPayment);
            var items = rule.GetTransactItem();
            // Values in TransactItem column order, ending with a null last column.
            items.Rows.Add("I1", "T1", 1, "K", 2m, 1m, null);
            rule.SaveTransactItem(items);

            Assert.Equal("T1", rule.GetTransact()[0].TransactID);
            Assert.Equal(1, rule.GetTransactByTransactID("T1").Count);
            Assert.Equal(40m, rule.GetTransactPayment()[0].ReceiveAmount);
            Assert.Equal(1, rule.GetTransactPaymentByTransactID("T1").Count);
            var view = rule.GetTransactView()[0];
            // The view shows the transaction's 100 next to the 40 its payments have received so
            // far.
            Assert.Equal(new object[] { "T1", 100m, 40m }, new object[] { view.TransactID, view.ReceiveAmount, view.TotalReceiveAmount });
            // The item view joins in the name of item K.
            Assert.Equal("Pen", rule.GetTransactItemViewByTransactID("T1")[0].ItemName);

            var itemView = rule.GetTransactItemView();
            itemView[0].Quantity = 3m;
            // Saving the view writes the new quantity to the stored item without adding a row.
            rule.SaveTransactItemView(itemView);
            Assert.Equal(3m, rule.GetTransactItemByTransactID("T1")[0].Quantity);
            Assert.Equal(1, rule.GetTransactItem().Count);
        }

        [Fact]
        public void R28PostReceipts()
        {
            PostAndRepost(true, rule.UpdateTransactReceive);
        }

        [Fact]
        public void R29PostPayments()
        {
            PostAndRepost(false, rule.UpdateTransactPay);
        }

        [Fact]
        public void R30PaymentNumbering()
        {
            // With no payments, the next sequence is 1 and the count 0.
            Assert.Equal(new[] { 1, 0 }, new[] { rule.GetMaxTransactPaymentSequence("T1"), rule.CountTransactPaymentByTransactID("T1") });
            var ds = new EasyMoneyDatabaseDataSet();
            AddPayment(ds, "T1", 1, "A", null, 1m);
            AddPayment(ds, "T1", 4, "A", null, 1m);
            rule.SaveTransactPayment(ds.TransactPayment);
            // With sequences 1 and 4, the next is 5, the highest plus one, while the count stays
            // 2.
            Assert.Equal(new[] { 5, 2 }, new[] { rule.GetMaxTransactPaymentSequence("T1"), rule.CountTransactPaymentByTransactID("T1") });
        }

        /// <summary>
        /// A receipt partly paid and an unpaid payout settled together: a transaction changed since
        /// the caller read it is refused; unchanged, each gets a payment numbered after its last,
        /// its pay type, and the account moves once by the final amount.
        /// </summary>
        [Fact]
        public void R31MergeTransact()
        {
            rule.AddAccounts("A", 500m, "t", "", "", "", false);
            var ds = new EasyMoneyDatabaseDataSet();
            AddTransact(ds, "T1", Receive, 0m, 100m);
            AddTransact(ds, "T2", Pay, 30m, 0m);
            AddPayment(ds, "T1", 1, "B", null, 40m);
            rule.SaveTransact(ds.Transact);
            rule.SaveTransactPayment(ds.TransactPayment);
            var ids = new[] { "T1", "T2" };
            // Read before T2 changes, so this view is stale by the time the first merge runs.
            var stale = rule.GetTransactView();

            var changed = rule.GetTransactByTransactID("T2");
            changed[0].PayAmount = 35m;
            rule.SaveTransact(changed);
            // T2 now pays 35 while the stale view holds 30, so the merge is refused and nothing
            // moves.
            Assert.ThrowsAny<Exception>(() => rule.MergeTransact(stale, ids, "v", "A", 25m, "e", "vt", "ap", "r"));
            Assert.Equal(500m, Balance("A"));
            Assert.Equal(1, rule.GetTransactPayment().Count);

            var view = rule.GetTransactView();
            // The IDs are taken from the fresh view rather than assumed in order.
            rule.MergeTransact(view, new[] { view[0].TransactID, view[1].TransactID }, "v", "A", 25m, "e", "vt", "ap", "r");
            // A receives T1's outstanding 60 (100 - 40) and pays T2's 35: 500 + 60 - 35 = 525, the
            // 25 passed in.
            Assert.Equal(525m, Balance("A"));
            var added = Rows(rule.GetTransactPayment()).Where(r => r.AccountName == "A").OrderBy(r => r.TransactID)
                .Select(r => r.TransactID + ":" + r.Sequence + ":" + r.ReceiveAmount.ToString("0") + ":" + r.PayAmount.ToString("0"));
            // T1's new payment follows its stored sequence 1; T2, with none, gets 1.
            Assert.Equal("T1:2:60:0;T2:1:0:35", string.Join(";", added));
            // T1, paid over two payments, is PayInMany; T2, settled at once, is PayInOne.
            Assert.Equal(new[] { "PayInMany", "PayInOne" }, Rows(rule.GetTransact()).OrderBy(r => r.TransactID).Select(r => r.PayType));
        }

        [Fact]
        public void R32DeleteTransact()
        {
            rule.AddAccounts("A", 500m, "t", "", "", "", false);
            var ds = new EasyMoneyDatabaseDataSet();
            AddTransact(ds, "T1", Receive, 0m, 100m);
            AddPayment(ds, "T1", 1, "A", null, 100m);
            // The dataset carries an item row too; after the delete no item may remain.
            ds.TransactItemView.Rows.Add("I1", "T1", 1, "K", 1m, 1m, null);
            rule.UpdateTransactReceive(ds);
            Assert.Equal(600m, Balance("A"));
            rule.DeleteTransact("T1");
            // Deleting undoes the posted 100 and removes the transaction, its payments and its
            // items.
            Assert.Equal(500m, Balance("A"));
            Assert.Equal(new[] { 0, 0, 0 }, new[] { rule.GetTransact().Count, rule.GetTransactPayment().Count, rule.GetTransactItem().Count });
        }

        [Fact]
        public void R33ReportDefinitions()
        {
            // Each registration takes the sequence GetMaxReportSequence gives at that moment.
            rule.RegisterReport("K1", rule.GetMaxReportSequence("S"), "n", "S", "d", new byte[] { 1, 2 }, false, false, false);
            rule.RegisterReport("K2", rule.GetMaxReportSequence("S"), "n", "S", "d", null, false, false, true);
            // After two reports in series S the call returns 3.
            Assert.Equal(3, rule.GetMaxReportSequence("S"));
            Assert.Equal(new byte[] { 1, 2 }, rule.GetReportDataByReportKey("K1"));
            rule.UpdateReportDataByReportKey(new byte[] { 3 }, "K1");
            Assert.Equal(new byte[] { 3 }, rule.GetReportsByReportKey("K1")[0].ReportData);

            // The series-wide update sets both reports, then K2 alone is cleared; an unknown key
            // reads as false.
            rule.UpdateSystemReportByReportSeriesName(true, "S");
            rule.UpdateSystemReportByReportKey(false, "K2");
            Assert.Equal(new[] { true, false, false }, new[] { rule.GetSystemReportByReportKey("K1"), rule.GetSystemReportByReportKey("K2"), rule.GetSystemReportByReportKey("none") });
            rule.UpdateDefaultReportByReportSeriesName(true, "S");
            // Likewise for the default flag: set for the series, then cleared for K1 only.
            rule.UpdateDefaultReportByReportKey(false, "K1");
            Assert.Equal("K1:False;K2:True", string.Join(";", Rows(rule.GetReportsByReportSeriesName("S")).OrderBy(r => r.ReportKey).Select(r => r.ReportKey + ":" + r.DefaultReport)));

            rule.DeleteReportByReportKey("K1");
            var reports = rule.GetReports();
            reports[0].ReportName = "m";
            // After K1's delete only K2 is left to rename through SaveReports.
            rule.SaveReports(reports);
            Assert.Equal("K2:m", string.Join(";", Rows(rule.GetReports()).Select(r => r.ReportKey + ":" + r.ReportName)));
        }

        [Fact]
        public void R09AccountChecksAndWrites()
        {
            Assert.False(rule.CheckAccountNameExists("A"));
            rule.CreateNewAccount("A", 10m, "t", "n", "a", "r", false);
            Assert.True(rule.CheckAccountNameExists("A"));
            // The new values come first and the account name last.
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
            // An unknown user reads as not closed.
            Assert.False(rule.CheckUserClosed("nobody"));
            rule.UpdateUserPassword("u", "new");
            Assert.True(rule.CheckUserPassword("u", "new"));
            // Closing is set through UpdateUsers with the closed flag true.
            rule.UpdateUsers("u", "User", "new", "g", "", true, "u");
            Assert.True(rule.CheckUserClosed("u"));
        }

        [Fact]
        public void R25TransferRows()
        {
            rule.AddTransferMoney("1", DateTime.Today, "A", "B", 5m, "e", "r");
            rule.AddTransferMoney("2", DateTime.Today, "C", "D", 7m, "e", "r");
            // This overload takes a provider parameter directly, not the Remoting.OleDbParameter
            // wrapper the report rule takes.
            var parameter = ApplicationCommonData.DBConnection.CreateCommand().CreateParameter();
            parameter.Value = "D";
            Assert.Equal("2", Rows(rule.GetTransferMoney("SELECT * FROM [TransferMoney] WHERE [ToAccountName] = ?", new[] { parameter })).Single().TransferID);
            // Turns transfer 1 into transfer 3, A to E for 6, with the original ID last.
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
            // Moves 30 from A to B: 100 - 30 = 70 and 0 + 30 = 30.
            rule.TransferMoneyFromAccountToAnother(DateTime.Today, "A", "B", 30m, "e", "r");
            Assert.Equal(new[] { 70m, 30m }, new[] { Balance("A"), Balance("B") });
            string id = Rows(rule.GetTransferMoney()).Single().TransferID;
            // The update undoes the old 30 before applying 45, so A ends at 55, not 25.
            rule.TransferMoneyUpdateToFromAccountToAnother(id, DateTime.Today, "A", "B", 45m, "e", "r");
            Assert.Equal(new[] { 55m, 45m }, new[] { Balance("A"), Balance("B") });
            Assert.Equal("A>B:45", Transfers());
            // Deleting the transfers returns both balances to where they started.
            rule.DeleteTransferMoneys(Rows(rule.GetTransferMoney()).Select(r => r.TransferID).ToArray());
            Assert.Equal(new[] { 100m, 0m }, new[] { Balance("A"), Balance("B") });
            Assert.Equal("", Transfers());
        }
    }
}
