/*
 * Checks data files in three ways: by path through DataFileService, on the open database through
 * RemotingEnviromentCheck, and through the server version read. All run against the DataFile that
 * the DataFileTest base supplies, whose DataBaseVersion is 3.29. R02 rewrites that version to 3.28
 * through the rule layer, which works on the open database, so R03 and R04, which expect 3.29,
 * depend on each test starting from its own fresh data file.
 */
using System.IO;
using BravaTec.EasyMoneyBasic;
using BravaTec.EasyMoneyRule;
using BravaTec.EasyMoneyRule.RuleModule;
using Xunit;

namespace BravaTec.EasyMoney.Tests
{
    using EasyMoneyRule = BravaTec.EasyMoneyRule.RuleModule.EasyMoneyRule;

    /// <summary>R2-R4: checking a data file by path, on the open database, and its version.</summary>
    public class DataFileTests : DataFileTest
    {
        [Fact]
        public void R02DataFileServiceTellsDataFilesFromOthers()
        {
            var service = new DataFileService();
            Assert.True(service.CheckRightSystemDataBaseFie(DataFile));
            Assert.Equal("3.29", service.GetPublicInformationValueByPublicInformationID("DataBaseVersion", DataFile));
            Assert.Equal("", service.GetPublicInformationValueByPublicInformationID("none", DataFile));

            string text = DataFile + ".txt";
            File.WriteAllText(text, "not a data file");
            // A plain text file fails all three path checks, which return false rather than
            // throwing.
            Assert.False(service.CheckOpenDataConnection(text));
            Assert.False(service.CheckRightSystemDataBaseFie(text));
            Assert.False(service.CheckRightSystemDataBaseFieWithoutVersionCheck(text));
            File.Delete(text);

            new EasyMoneyRule().UpdatePublicInformation("DataBaseVersion", "3.28", "DataBaseVersion");
            Assert.True(service.CheckRightSystemDataBaseFieWithoutVersionCheck(DataFile));
            // With 3.28 stored, the file passes the check that skips the version but fails both
            // the version check and the full check.
            Assert.False(service.CheckRightSystemDataBaseFieVersion(DataFile));
            Assert.False(service.CheckRightSystemDataBaseFie(DataFile));
        }

        [Fact]
        public void R03RemotingEnviromentCheckChecksTheOpenDatabase()
        {
            var check = new RemotingEnviromentCheck();
            Assert.True(check.CheckRightSystemDataBaseFie(ApplicationCommonConst.ProductNameValue,
                ApplicationCommonConst.SystemLanguageValue, ApplicationCommonConst.DataBaseVersionValue));
            // Here the expected version is passed in and compared with the open database's stored
            // one, so 3.28 fails.
            Assert.False(check.CheckRightSystemDataBaseFie(ApplicationCommonConst.ProductNameValue,
                ApplicationCommonConst.SystemLanguageValue, "3.28"));
            Assert.True(check.CheckRightSystemDataBaseFieWithoutVersionCheck(ApplicationCommonConst.ProductNameValue,
                ApplicationCommonConst.SystemLanguageValue));
            Assert.False(check.CheckRightSystemDataBaseFieVersion("3.28"));
            Assert.True(check.CheckPublicInformationIDExists(ApplicationCommonConst.SystemLanguageKey));
            Assert.Equal(ApplicationCommonConst.ProductNameValue,
                check.GetPublicInformationValueByPublicInformationID(ApplicationCommonConst.ProductNameKey));
            // An unknown ID gives an empty string, as the path-based lookup does.
            Assert.Equal("", check.GetPublicInformationValueByPublicInformationID("none"));
        }

        [Fact]
        public void R04ServerDataBaseVersion()
        {
            Assert.Equal("3.29", new ServerManagementInformation().GetServerDataBaseVersion());
        }
    }
}
