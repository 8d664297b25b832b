/*
 * Upgrades a data file through the database update engine, using the sqlite3 command-line tool
 * both to build the file from a SQL script and to query it afterwards. The test builds a file in a
 * fresh temporary folder, upgrades it from 3.0 to 3.10, checks the content table by table and then
 * upgrades the same file from 3.12 to 3.20. The folder is deleted at the end, even when an
 * assertion fails.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using BravaTec.EasyMoney.DatabaseUpdater;
using Xunit;

namespace BravaTec.EasyMoney.Tests
{
    public class UpdaterTests
    {
        [Fact]
        public void UpgradesADataFileOfVersion30To310()
        {
            // A new GUID folder keeps runs apart.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string file = Path.Combine(Directory.CreateDirectory(dir).FullName, "EasyMoney.mdb");
            // sqlite3's .read runs the script, which is copied next to the test assembly, and
            // creates the file.
            Sqlite(file, ".read '" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Updater30.sql") + "'");
            try
            {
                new UpdateEngine().UpdateDataBaseStructure("3.10", "3.0", file);

                Assert.Equal("3.10", Sqlite(file, "SELECT PublicInformationValue FROM PublicInformation WHERE PublicInformationID = 'DataBaseVersion'"));
                Assert.Equal("易用流水账", Sqlite(file, "SELECT PublicInformationValue FROM PublicInformation WHERE PublicInformationID = 'ProductName'"));
                // sqlite3's default list mode joins columns with "|" and rows with "\n", which is
                // the layout every expected string uses.
                Assert.Equal("钱包|12.5|0\n银行|100|1", Sqlite(file, "SELECT AccountName, CurrentAmount, Closed FROM Accounts ORDER BY CurrentAmount"));
                Assert.Equal("admin|管理员", Sqlite(file, "SELECT UserID, UserName FROM Users"));
                // Only the length of TransferID is checked, because the ids are not fixed values.
                // Adjacent pipes mark empty or NULL columns.
                Assert.Equal("36|2015-03-01 00:00:00|银行|钱包|20.25|张三|\n36||钱包|银行|5||还款", Sqlite(file, "SELECT length(TransferID), TransferDate, FromAccountName, ToAccountName, Amount, EmployeeName, Remarks FROM TransferMoney ORDER BY Amount DESC"));
                // The two transfer rows must have different ids.
                Assert.Equal("2", Sqlite(file, "SELECT COUNT(DISTINCT TransferID) FROM TransferMoney"));
                Assert.Equal(string.Join("\n",
                    "758681|账户管理明细表|1|0",
                    "758682|账户管理明细表|1|0",
                    "AccountReceivable|自定定报|0|1",
                    "AccountReceivablePosition|自定定报|0|1",
                    "BalanceDetails|自定定报|0|1",
                    "GeneralIncome|自定定报|0|1",
                    "Old|账户管理明细表|1|0",
                    "Patch0301Foot|账户系统单据尾管理表|1|0",
                    "Patch0301Paihao|账户系统单据头管理表|1|0",
                    "September8182|账户管理明细表|0|1",
                    "September840909|账户系统单据头管理表|0|1",
                    "September864230|账户管理明细表|0|1",
                    "September864600|账户系统单据尾管理表|0|1",
                    "TransferMoney|自定定报|0|1"),
                    Sqlite(file, "SELECT ReportKey, ReportSeriesName, DefaultReport, ReportTemplete FROM Reports ORDER BY ReportKey"));
                // The upgrade must leave no extra file, such as a copy or a temporary file, next
                // to the data file.
                Assert.Single(Directory.GetFiles(dir));

                new UpdateEngine().UpdateDataBaseStructure("3.20", "3.12", file);
                // Sorting the IDs in descending order puts DataBaseVersion before CurrencyBase,
                // giving "version|currency".
                Assert.Equal("3.20|CNY", Sqlite(file, "SELECT group_concat(PublicInformationValue, '|') FROM (SELECT PublicInformationValue FROM PublicInformation WHERE PublicInformationID IN ('DataBaseVersion', 'CurrencyBase') ORDER BY PublicInformationID DESC)"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Runs one sqlite3 command against the file and returns its standard output with the
        /// trailing newline trimmed.
        /// </summary>
        private static string Sqlite(string file, string command)
        {
            // UTF-8 decoding keeps non-ASCII values intact for comparison.
            ProcessStartInfo info = new ProcessStartInfo("sqlite3") { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 };
            // The command goes in double quotes with inner double quotes backslash-escaped; single
            // quotes, as in the .read path, pass through unchanged.
            info.Arguments = "\"" + file + "\" \"" + command.Replace("\"", "\\\"") + "\"";
            using (Process process = Process.Start(info))
            {
                // Reading all output before WaitForExit stops a full pipe from blocking the child
                // process while the test waits for it to exit.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output.Trim();
            }
        }
    }
}
