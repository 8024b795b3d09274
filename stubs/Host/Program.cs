// Stand-in for the product's server host: it does the host's part for TidterminalServer and no more.
using System;
using System.Collections;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using Cydemex.TalroZa.HostingContract;
using Cydemex.TalroZa.Tidterminal.TidterminalServer;

namespace Cydemex.TalroZa.ServerHost
{
    /// <summary>
    /// Cydemex.TalroZa.ServerHost.exe PORT INSTÄLLNINGSFIL: kör servern på 127.0.0.1:PORT tills den avbryts (Ctrl+C) eller standard in stängs.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            Environment.SetEnvironmentVariable("CYDEMEX_SERVER_SETTINGS", args[1]);

            Hashtable properties = new Hashtable();
            properties["port"] = port;
            properties["bindTo"] = "127.0.0.1";
            properties["machineName"] = "127.0.0.1";
            BinaryServerFormatterSinkProvider formatter = new BinaryServerFormatterSinkProvider();
            formatter.TypeFilterLevel = TypeFilterLevel.Full;
            ChannelServices.RegisterChannel(new TcpChannel(properties, null, formatter), false);

            IConfigureRemoting server = new TidterminalServerInstanceActivator();
            server.StartRemoting(Guid.NewGuid(), "TidterminalServer", port, "127.0.0.1");
            Console.WriteLine("tcp://127.0.0.1:" + port + "/TidterminalServerConnector");

            ManualResetEvent stopped = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stopped.Set(); };
            ThreadPool.QueueUserWorkItem(state => { Console.In.ReadToEnd(); stopped.Set(); });
            stopped.WaitOne();

            server.Stop();
            Console.WriteLine("Stoppad");
        }
    }
}
