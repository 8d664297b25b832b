using System;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using BravaTec.EasyMoneyBasic;
using BravaTec.EasyMoneyBasic.Configuration.LastOpenDataMode;
using BravaTec.EasyMoneyBasic.Configuration.ServerService;
using BravaTec.EasyMoneyRule.RuleModule;

namespace BravaTec.EasyMoney.Example
{
    /// <summary>
    /// The host's part, nothing more: `new FILE` writes a clean data file; `serve FILE [PORT]`
    /// serves the rule objects of FILE over .NET Remoting until Enter or end of input.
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
            if ((args.Length == 2 || args.Length == 3) && args[0] == "serve")
            {
                int port = args.Length == 3 ? int.Parse(args[2]) : ServerServiceManager.GetConfiguration().ServicePort;
                TcpChannel channel = Serve(args[1], port);
                Console.WriteLine("Serving " + args[1] + " on port " + port + "; press Enter to stop.");
                Console.ReadLine();
                ChannelServices.UnregisterChannel(channel);
                return 0;
            }
            Console.Error.WriteLine("usage: new FILE | serve FILE [PORT]");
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

        /// <summary>
        /// Makes FILE the server's database, listens on PORT and publishes the five classes that
        /// RuleService hands out, each under its type name, where RuleService looks for them.
        /// </summary>
        public static TcpChannel Serve(string file, int port)
        {
            ApplicationCommonData.OpenDataMode = OpenDataMode.LocalFile;
            ApplicationCommonData.DataBaseFile = file;
            TcpChannel channel = new TcpChannel(port);
            ChannelServices.RegisterChannel(channel, false);
            foreach (Type type in new[] { typeof(RemotingEnviromentCheck), typeof(BravaTec.EasyMoneyRule.RuleModule.EasyMoneyRule), typeof(ReportRule), typeof(ServerManagementInformation), typeof(SQApplicationHelper) })
            {
                RemotingConfiguration.RegisterWellKnownServiceType(type, type.Name, WellKnownObjectMode.SingleCall);
            }
            return channel;
        }
    }
}
