using System;
using System.IO;
using BravaTec.EasyMoneyBasic;

namespace BravaTec.EasyMoney.Tests
{
    /// <summary>
    /// Base of the tests that need a data file: each test gets a fresh one, written by the example's
    /// `new`, and made the shared database.
    /// </summary>
    public abstract class DataFileTest : IDisposable
    {
        protected readonly string DataFile = NewDataFile();

        protected DataFileTest()
        {
            ApplicationCommonData.DBConnection.Close();
            ApplicationCommonData.DataBaseFile = DataFile;
        }

        public static string NewDataFile()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mdb");
            BravaTec.EasyMoney.Example.Program.NewDataFile(file);
            return file;
        }

        public void Dispose()
        {
            ApplicationCommonData.DBConnection.Close();
            ApplicationCommonData.DataBaseFile = string.Empty;
            File.Delete(DataFile);
        }
    }
}
