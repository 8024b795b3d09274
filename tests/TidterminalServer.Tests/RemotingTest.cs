/*
 * Starts the server host executable under mono as a child process, on a free loopback port and
 * with the test settings file. The test reads the connector URL the host prints, then drives
 * login, read and save through a remote BaseConnector over TCP. It checks that the change shows up
 * again in HamtaKonfiguration and that the connector refuses a type outside CreatableTypes.
 * Closing the child's standard input makes the host stop, and the test then expects its last line,
 * "Stoppad".
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using Cydemex.TalroZa.Common.Remoting;
using Cydemex.TalroZa.Server.Configuration;
using Cydemex.TalroZa.Tidterminal.TidterminalServer.Application.Login;
using Xunit;

namespace Cydemex.TalroZa.Tidterminal.TidterminalServer.Tests
{
    /// <summary>
    /// Host-stand-in:en i en egen process och klienten över TCP, som administrationsklienten.
    /// </summary>
    public class RemotingTest
    {
        [Fact]
        public void Klient_NarJobbenGenomConnectornOverTcp()
        {
            string signatur = Databas.Unik("tidterm");
            Databas.NyAnvändare(signatur);
            int id = Databas.NyTerminal(Databas.Unik("K"), 0);

            // Port 0 lets the system pick a free port. The listener is stopped so the host can
            // bind that port.
            TcpListener ledig = new TcpListener(IPAddress.Loopback, 0);
            ledig.Start();
            int port = ((IPEndPoint)ledig.LocalEndpoint).Port;
            ledig.Stop();

            string host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Cydemex.TalroZa.ServerHost.exe");
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + host + "\" " + port + " \"" + Databas.Inställningsfil + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardInput = true;
            using (Process process = Process.Start(start))
            {
                try
                {
                    // The host prints the URL only after StartRemoting, so this blocking read also
                    // waits until the server is ready.
                    string url = process.StandardOutput.ReadLine();
                    Assert.Equal("tcp://127.0.0.1:" + port + "/TidterminalServerConnector", url);
                    ChannelServices.RegisterChannel(new TcpClientChannel(), false);

                    // Activator.GetObject only builds a proxy for the URL. The first call through
                    // it is what reaches the server.
                    BaseConnector connector = (BaseConnector)Activator.GetObject(typeof(BaseConnector), url);
                    FoLoginServer login = (FoLoginServer)connector.CreateInstance(typeof(FoLoginServer));
                    Assert.True(login.Login(Databas.Alias, Databas.Lösenord, signatur, EnumAktivtSystem.BySD3n));
                    FoTidterminalKonfiguration fo = login.SkapaFoTidterminalKonfiguration();

                    DataSet ds = fo.LasKonfiguration(id);
                    ds.Tables[0].Rows[0]["AKTIVERING"] = 2;
                    Assert.Equal(2, fo.SparaKonfiguration(ds).Tables[0].Rows[0]["AKTIVERING"]);
                    Assert.Equal(2, Assert.Single(fo.HamtaKonfiguration().Tables[0].Select("LOP_NR_TIDTERMINAL = " + id))["AKTIVERING"]);

                    // FoTidterminalKonfiguration is not among the CreatableTypes, so
                    // CreateInstance rejects it with ArgumentException. It can only be had through
                    // a login.
                    Assert.Throws<ArgumentException>(() => connector.CreateInstance(typeof(FoTidterminalKonfiguration)));
                }
                finally
                {
                    // Closing standard input ends the host's ReadToEnd and sets its stop event.
                    // WaitForExit then gives the host 10000 ms to exit.
                    process.StandardInput.Close();
                    Assert.True(process.WaitForExit(10000));
                }
                // "Stoppad" comes after the URL line and is printed only after server.Stop() has
                // returned.
                Assert.Equal("Stoppad", process.StandardOutput.ReadLine());
            }
        }
    }
}
