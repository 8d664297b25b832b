/*
 * Tests the basic layer with xUnit: the shared connection follows whichever data file is set, and
 * parameters keep every property through the two remoting conversions. It also checks that pay
 * types are parsed from text, that spelling output is filtered and capped, and that both USB key
 * checks fail with no key. ApplicationCommonData is static state shared by every test, so parallel
 * runs are turned off for the whole assembly, DataFileTests included.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using BravaTec.EasyMoneyBasic;
using BravaTec.EasyMoneyBasic.USBKey;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BravaTec.EasyMoney.Tests
{
    public class BasicTests
    {
        [Fact]
        public void SharedConnectionOpensTheDataFileThatIsSet()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mdb");
            // Runs the sqlite3 tool, found on the PATH, so that the file exists with an SQLite
            // header; creating a table is what makes sqlite3 write the file at all.
            Process.Start(new ProcessStartInfo("sqlite3", file + " \"CREATE TABLE t (x INTEGER);\"") { UseShellExecute = false }).WaitForExit();
            try
            {
                ApplicationCommonData.DataBaseFile = file;
                ApplicationCommonData.DBConnection.Open();
                Assert.Equal(ConnectionState.Open, ApplicationCommonData.DBConnection.State);
                ApplicationCommonData.DBConnection.Close();

                ApplicationCommonData.DataBaseFile = file + ".missing";
                // A missing file must fail on Open and leave the shared connection Closed, so
                // later tests do not inherit a half-open connection.
                Assert.ThrowsAny<Exception>(() => ApplicationCommonData.DBConnection.Open());
                Assert.Equal(ConnectionState.Closed, ApplicationCommonData.DBConnection.State);
            }
            finally
            {
                ApplicationCommonData.DataBaseFile = string.Empty;
                File.Delete(file);
            }
        }

        [Fact]
        public void ParameterValuesSurviveRemotingConversions()
        {
            var source = ApplicationCommonData.DBConnection.CreateCommand().CreateParameter();
            source.ParameterName = "Amount";
            source.DbType = DbType.Decimal;
            source.Size = 8;
            source.Precision = 18;
            source.Scale = 2;
            source.SourceColumn = "Amount";
            source.SourceVersion = DataRowVersion.Original;
            source.Value = 12.5m;

            var remoting = ApplicationCommonFunction.OleDbParameterToRemotingOleDbParameter(new[] { source });
            var back = ApplicationCommonFunction.RemotingOleDbParameterToOleDbParameter(remoting)[0];

            Assert.NotSame(source, back);
            // Precision and Scale are compared as byte because OleDbParameter declares them so.
            // OleDbType is compared with the source's own value, derived from DbType.Decimal,
            // rather than with a fixed one.
            Assert.Equal(new object[] { "Amount", source.OleDbType, 8, (byte)18, (byte)2, "Amount", DataRowVersion.Original, 12.5m },
                new object[] { back.ParameterName, back.OleDbType, back.Size, back.Precision, back.Scale, back.SourceColumn, back.SourceVersion, back.Value });
        }

        [Fact]
        public void PayTypeIsReadFromTextOrFailsOnEmptyText()
        {
            Assert.Equal(ApplicationEnum.PayType.PayInOne, ApplicationEnum.GetPayTypeByString("payinone"));
            Assert.Equal(ApplicationEnum.PayType.PayInMany, ApplicationEnum.GetPayTypeByString("2"));
            Assert.Equal(ApplicationEnum.PayType.NoPay, ApplicationEnum.GetPayTypeByString("Unknown"));
            // Pins current behaviour: empty text throws NullReferenceException, while unmatched
            // text such as Unknown gives NoPay.
            Assert.Throws<NullReferenceException>(() => ApplicationEnum.GetPayTypeByString(string.Empty));
        }

        [Fact]
        public void SpellingKeepsLettersUpperCasedAndCapsAtForty()
        {
            Assert.Equal("ABCDEF", ChineseSpell.ToChineseSpell("abc De-f 12"));
            Assert.Equal(40, ChineseSpell.ToChineseSpell(new string('x', 50)).Length);
        }

        [Fact]
        public void NoUsbKeyMeansNoMatch()
        {
            Assert.False(ApplicationInfor.SinglePCCheckUSBKeyInformation());
            Assert.False(ApplicationInfor.ServerCheckUSBKeyInformation());
        }
    }
}
