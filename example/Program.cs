using System;
using System.IO;
using BravaTec.EasyMoneyBasic;

namespace BravaTec.EasyMoney.Example
{
    /// <summary>
    /// The host's part, nothing more: `new FILE` writes a clean data file.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 2 && args[0] == "new")
            {
                NewDataFile(args[1]);
                return 0;
            }
            Console.Error.WriteLine("usage: new FILE");
            return 1;
        }

        /// <summary>A new data file is a copy of the clean database resource.</summary>
        public static void NewDataFile(string file)
        {
            using (Stream clean = typeof(ApplicationCommonData).Assembly.GetManifestResourceStream(ApplicationCommonConst.CleanDatabaseResourceLocation))
            using (FileStream target = File.Create(file))
            {
                clean.CopyTo(target);
            }
        }
    }
}
