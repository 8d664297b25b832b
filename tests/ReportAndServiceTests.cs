/*
 * Checks how RuleService chooses between local rule objects and remoting proxies, and what the
 * report rule returns from a seeded data file. Seed writes four transactions, their four mirroring
 * payments, two transfers and two transaction items straight through the shared connection via
 * Sql, and the report tests compare each result, flattened by Rows or Keys, to a literal string.
 * The filtered overloads take SQL with positional ? placeholders, whose values Values wraps in the
 * Remoting.OleDbParameter type in placeholder order. The remoting test changes static
 * ApplicationCommonData settings and puts them back in a finally block.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Threading.Tasks;
using BravaTec.EasyMoneyBasic;
using BravaTec.EasyMoneyBasic.Configuration.LastOpenDataMode;
using BravaTec.EasyMoneyRule;
using Xunit;
using Remoting = BravaTec.EasyMoneyBasic.Remoting;

namespace BravaTec.EasyMoney.Tests
{
    /// <summary>
    /// R1: the rule objects RuleService hands out, local or from a server published as the
    /// example publishes it. R34-R37: the reports, on transactions and payments of three days
    /// (two on one of them) in two months of two years: 2023-01-15, 2024-01-05 and 2024-01-20.
    /// </summary>
    public class ReportAndServiceTests : DataFileTest
    {
        /// <summary>
        /// Columns shared by the custom by-type queries, used in both their select lists and GROUP
        /// BY clauses; Sums names the two totals each summary row carries.
        /// </summary>
        private const string Types = "[ActionType], [ActionDetailType]";
        private const string Sums = "SUM([ReceiveAmount]) AS [TotalReceiveAmount], SUM([PayAmount]) AS [TotalPayAmount]";

        [Fact]
        public void R01RuleServiceGivesLocalObjectsOrProxiesOfTheServedFile()
        {
            Seed();
            ApplicationCommonData.OpenDataMode = OpenDataMode.LocalFile;
            // In LocalFile mode none of the five objects may be a transparent proxy.
            Assert.DoesNotContain(RuleObjects(new RuleService()), RemotingServices.IsTransparentProxy);

            // Binding to port 0 lets the system pick a free port; the listener is stopped right
            // away so the server can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // Publishes the data file on that port; the returned channel is unregistered in
            // finally even when an assertion fails.
            var channel = Example.Program.Serve(DataFile, port);
            try
            {
                ApplicationCommonData.OpenDataMode = OpenDataMode.NetworkFile;
                ApplicationCommonData.ServerLocation = "localhost";
                ApplicationCommonData.OpenNetPort = port;
                var service = new RuleService();
                // With mode, host and port set, a new RuleService must hand out proxies for all
                // five objects.
                Assert.All(RuleObjects(service), rule => Assert.True(RemotingServices.IsTransparentProxy(rule)));
                // The proxy calls run on a worker task so that a hung server fails the test after
                // 30 seconds instead of blocking it.
                var calls = Task.Run(() =>
                {
                    // A write through one proxy call, read back through another, shows the served
                    // file is the one being changed.
                    service.EasyMoneyRule().AddAccountType("网络", "written by a proxy");
                    return Tuple.Create(service.EasyMoneyRule().GetAccountType(), service.ReportRule().GetYearlySummaryAnalysisFinalSubData1(),
                        service.ServerManagementInformation().GetServerDataBaseVersion());
                });
                Assert.True(calls.Wait(TimeSpan.FromSeconds(30)));
                // Rows.Find looks the row up by the table's primary key.
                Assert.Equal("written by a proxy", calls.Result.Item1.Rows.Find("网络")["Description"]);
                // The yearly totals from the served file equal the local ones: 2024 receives 20 +
                // 30 = 50 and pays 7.5.
                Assert.Equal("2023,100,0;2024,50,7.5", Rows(calls.Result.Item2));
                Assert.Equal("3.29", calls.Result.Item3);
            }
            finally
            {
                // ApplicationCommonData is static, so the mode, server and port are reset for
                // every RuleService built afterwards.
                ChannelServices.UnregisterChannel(channel);
                ApplicationCommonData.OpenDataMode = OpenDataMode.SinglePC;
                ApplicationCommonData.ServerLocation = string.Empty;
                ApplicationCommonData.OpenNetPort = -1;
            }
        }

        [Fact]
        public void R34DailySummariesPlainAndFiltered()
        {
            Seed();
            var rule = new RuleService().ReportRule();
            // DateValue drops the time of day, so T2 and T3 on 2024-01-05 fall into one group.
            string day = "DateValue([RegisterTime])";
            // The 2024-01-05 row sums T2's 20 received and T3's 7.5 paid.
            Assert.Equal("2023-01-15,100,0;2024-01-05,20,7.5;2024-01-20,30,0", Rows(rule.GetDailySummaryAnalysisFinalSubData1()));
            // Split also by type, 2024-01-05 gives two rows, one per ActionType and
            // ActionDetailType pair.
            Assert.Equal("2023-01-15,收入,工资,100,0;2024-01-05,支出,餐饮,0,7.5;2024-01-05,收入,工资,20,0;2024-01-20,收入,工资,30,0",
                Rows(rule.GetDailySummaryAnalysisFinalSubData2()));
            // The date filter drops 2023-01-15; the single ? is bound to the one value Values
            // builds.
            Assert.Equal("2024-01-05,20,7.5;2024-01-20,30,0", Rows(rule.GetDailySummaryAnalysisFinalSubData1(
                $"SELECT {day} AS [SummaryDate], {Sums} FROM [TransactPayment] WHERE [RegisterTime] >= ? GROUP BY {day} ORDER BY {day}",
                Values(new DateTime(2024, 1, 1)))));
            // Filtering on T3's ActionType keeps only its row.
            Assert.Equal("2024-01-05,支出,餐饮,0,7.5", Rows(rule.GetDailySummaryAnalysisFinalSubData2(
                $"SELECT {day} AS [SummaryDate], {Types}, {Sums} FROM [Transact] WHERE [ActionType] = ? GROUP BY {day}, {Types}",
                Values("支出"))));
        }

        [Fact]
        public void R35MonthlySummariesPlainAndFiltered()
        {
            Seed();
            var rule = new RuleService().ReportRule();
            // Year and month together form the group, so January 2023 and January 2024 stay apart.
            string month = "Year([RegisterTime]), Month([RegisterTime])";
            Assert.Equal("2023,1,100,0;2024,1,50,7.5", Rows(rule.GetMonthlySummaryAnalysisFinalSubData1()));
            Assert.Equal("2023,1,收入,工资,100,0;2024,1,支出,餐饮,0,7.5;2024,1,收入,工资,50,0", Rows(rule.GetMonthlySummaryAnalysisFinalSubData2()));
            // Only P4, on 2024-01-20, is on or after 2024-01-10, giving 30 received.
            Assert.Equal("2024,1,30,0", Rows(rule.GetMonthlySummaryAnalysisFinalSubData1(
                $"SELECT Year([RegisterTime]) AS [SummaryYear], Month([RegisterTime]) AS [SummaryMonth], {Sums} FROM [TransactPayment] WHERE [RegisterTime] >= ? GROUP BY {month}",
                Values(new DateTime(2024, 1, 10)))));
            // With T3's type filtered out, 2024 receives T2 and T4: 20 + 30 = 50.
            Assert.Equal("2023,1,收入,工资,100,0;2024,1,收入,工资,50,0", Rows(rule.GetMonthlySummaryAnalysisFinalSubData2(
                $"SELECT Year([RegisterTime]) AS [SummaryYear], Month([RegisterTime]) AS [SummaryMonth], {Types}, {Sums} FROM [Transact] WHERE [ActionType] = ? GROUP BY {month}, {Types} ORDER BY {month}",
                Values("收入"))));
        }

        [Fact]
        public void R36YearlySummariesPlainAndFiltered()
        {
            Seed();
            var rule = new RuleService().ReportRule();
            Assert.Equal("2023,100,0;2024,50,7.5", Rows(rule.GetYearlySummaryAnalysisFinalSubData1()));
            Assert.Equal("2023,收入,工资,100,0;2024,支出,餐饮,0,7.5;2024,收入,工资,50,0", Rows(rule.GetYearlySummaryAnalysisFinalSubData2()));
            // The filter keeps 2024 only; its totals are still 50 received and 7.5 paid.
            Assert.Equal("2024,50,7.5", Rows(rule.GetYearlySummaryAnalysisFinalSubData1(
                $"SELECT Year([RegisterTime]) AS [SummaryYear], {Sums} FROM [TransactPayment] WHERE [RegisterTime] >= ? GROUP BY Year([RegisterTime])",
                Values(new DateTime(2024, 1, 1)))));
            Assert.Equal("2024,支出,餐饮,0,7.5", Rows(rule.GetYearlySummaryAnalysisFinalSubData2(
                $"SELECT Year([RegisterTime]) AS [SummaryYear], {Types}, {Sums} FROM [Transact] WHERE [ActionType] = ? GROUP BY Year([RegisterTime]), {Types}",
                Values("支出"))));
        }

        [Fact]
        public void R37DetailTablesPlainAndFiltered()
        {
            Seed();
            var rule = new RuleService().ReportRule();
            Assert.Equal("T1,T2,T3,T4", Keys(rule.GetTransact()));
            // Only T3 has a PayAmount above 0; Keys sorts the keys, so row order doesn't matter.
            Assert.Equal("T3", Keys(rule.GetTransact("SELECT * FROM [Transact] WHERE [PayAmount] > ?", Values(0m))));
            Assert.Equal("P1,P2,P3,P4", Keys(rule.GetTransactPayment()));
            // Two placeholders take two values, in order, and match the payments of T2 and T3.
            Assert.Equal("P2,P3", Keys(rule.GetTransactPayment("SELECT * FROM [TransactPayment] WHERE [TransactID] IN (?, ?)", Values("T2", "T3"))));
            Assert.Equal("X1,X2", Keys(rule.GetTransferMoney()));
            // Only X2 starts from that account; X1 goes to it.
            Assert.Equal("X2", Keys(rule.GetTransferMoney("SELECT * FROM [TransferMoney] WHERE [FromAccountName] = ?", Values("银行"))));
            Assert.Equal("I1,I2", Keys(rule.GetTransactItem()));
            Assert.Equal("I2", Keys(rule.GetTransactItem("SELECT * FROM [TransactItem] WHERE [TransactID] = ?", Values("T4"))));
        }

        /// <summary>
        /// The five objects RuleService hands out, checked alike for being or not being proxies.
        /// </summary>
        private static object[] RuleObjects(RuleService service)
        {
            return new object[] { service.RemotingEnviromentCheck(), service.EasyMoneyRule(), service.ReportRule(),
                service.ServerManagementInformation(), service.SQApplicationHelper() };
        }

        /// <summary>The rows in order, columns joined by commas: dates as yyyy-MM-dd, numbers invariant.</summary>
        private static string Rows(DataTable table)
        {
            // Dates lose their time part and numbers use the invariant culture, so 7.5 is written
            // with a point on any machine.
            return string.Join(";", table.Rows.Cast<DataRow>().Select(row => string.Join(",", row.ItemArray.Select(value =>
                value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd") : Convert.ToString(value, CultureInfo.InvariantCulture)))));
        }

        private static string Keys(DataTable table)
        {
            // Reads each row's first primary-key column and sorts, so the table must have a
            // primary key.
            return string.Join(",", table.Rows.Cast<DataRow>().Select(row => (string)row[table.PrimaryKey[0]]).OrderBy(key => key));
        }

        private static Remoting.OleDbParameter[] Values(params object[] values)
        {
            return values.Select(value =>
            {
                // A parameter from the shared connection's provider carries the value, and the
                // wrapper built from it is what the report methods take.
                var parameter = ApplicationCommonData.DBConnection.CreateCommand().CreateParameter();
                parameter.Value = value;
                return new Remoting.OleDbParameter(parameter);
            }).ToArray();
        }

        /// <summary>
        /// Each payment mirrors its transaction's amounts five minutes later, so sums over Transact
        /// and over TransactPayment agree; T2 and T3 share 2024-01-05.
        /// </summary>
        private static void Seed()
        {
            Sql("INSERT INTO [Transact] ([TransactID], [RegisterTime], [ActionType], [ActionDetailType], [ReceiveAmount], [PayAmount]) VALUES (?, ?, ?, ?, ?, ?)",
                "T1", new DateTime(2023, 1, 15, 10, 0, 0), "收入", "工资", 100m, 0m,
                "T2", new DateTime(2024, 1, 5, 9, 0, 0), "收入", "工资", 20m, 0m,
                "T3", new DateTime(2024, 1, 5, 18, 30, 0), "支出", "餐饮", 0m, 7.5m,
                "T4", new DateTime(2024, 1, 20, 12, 0, 0), "收入", "工资", 30m, 0m);
            Sql("INSERT INTO [TransactPayment] ([TransactPaymentID], [TransactID], [RegisterTime], [ReceiveAmount], [PayAmount]) VALUES (?, ?, ?, ?, ?)",
                "P1", "T1", new DateTime(2023, 1, 15, 10, 5, 0), 100m, 0m,
                "P2", "T2", new DateTime(2024, 1, 5, 9, 5, 0), 20m, 0m,
                "P3", "T3", new DateTime(2024, 1, 5, 18, 35, 0), 0m, 7.5m,
                "P4", "T4", new DateTime(2024, 1, 20, 12, 5, 0), 30m, 0m);
            Sql("INSERT INTO [TransferMoney] ([TransferID], [TransferDate], [FromAccountName], [ToAccountName], [Amount]) VALUES (?, ?, ?, ?, ?)",
                "X1", new DateTime(2024, 1, 5), "现金", "银行", 10m,
                "X2", new DateTime(2024, 1, 20), "银行", "现金", 5m);
            Sql("INSERT INTO [TransactItem] ([TransactItemID], [TransactID], [Sequence], [ItemKey], [Quantity], [Price]) VALUES (?, ?, ?, ?, ?, ?)",
                "I1", "T2", 1, "K1", 2m, 10m,
                "I2", "T4", 1, "K2", 3m, 10m);
        }

        /// <summary>Runs an INSERT once for each row of values, through the shared connection.</summary>
        private static void Sql(string sql, params object[] values)
        {
            // The ? count is the number of values per row: values is read in chunks of that size,
            // so its length must be a multiple of it, and placeholders are bound by position in
            // that order.
            int count = sql.Count(c => c == '?');
            // The shared connection is opened for this batch and closed in finally, even when an
            // insert throws.
            ApplicationCommonData.DBConnection.Open();
            try
            {
                for (int row = 0; row < values.Length; row += count)
                {
                    // A new command per row keeps each row's parameters separate.
                    var command = ApplicationCommonData.DBConnection.CreateCommand();
                    command.CommandText = sql;
                    foreach (object value in values.Skip(row).Take(count))
                    {
                        var parameter = command.CreateParameter();
                        parameter.Value = value;
                        command.Parameters.Add(parameter);
                    }
                    command.ExecuteNonQuery();
                }
            }
            finally
            {
                ApplicationCommonData.DBConnection.Close();
            }
        }
    }
}
