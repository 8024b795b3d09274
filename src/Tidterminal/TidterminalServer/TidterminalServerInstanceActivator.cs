using System;
using System.Runtime.Remoting;

using Cydemex.TalroZa.HostingContract;

namespace Cydemex.TalroZa.Tidterminal.TidterminalServer
{
    /// <summary>
    /// Den här klassen exponerar en typ som en databasserver måste ha
    /// för att starta den federerad till hosten.
    /// </summary>
    public class TidterminalServerInstanceActivator : MarshalByRefObject, IConfigureRemoting
    {
        /// <summary>
        /// Körs när serverinstansen har startats och idéen med denna metoden
        /// är att vi ska starta upp remote-miljön.
        /// </summary>
        /// <param name="port">På vilken port vi ska starta remoting-miljön.</param>
        public void StartRemoting(Guid instanceGuid, string instanceName, int port, string bindToIP)
        {
            // Publicera typerna vi vill ska vara tillgängliga genom remoting.
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(TidterminalServerConnector), "TidterminalServerConnector", WellKnownObjectMode.SingleCall);
        }

        /// <summary>
        /// Körs efter StartRemoting när vi försöker stoppa instansen och målet med denna
        /// klassmetoden är att vi ska stänga av all kommunikation mot klienterna.
        /// </summary>
        public void Stop() { }

        /// <summary>
        /// Indikerar om denna typ av databasserver stöder schemalagda operationer.
        /// Schemaläggning innebär här att arbeta enligt en förutbestämd plan.
        /// </summary>
        public bool SupportsScheduling { get { return false; } }

        /// <summary>
        /// Startar schemalagda operationer för alla de aliaser som tillåts av serverinstansen.
        /// </summary>
        /// <exception cref="NotSupportedException">Inte tillåtet att kalla för tidterminalsserver.</exception>
        public SchedulerInfo StartSchedulers(Guid[] AlreadyScheduledConnectionGuids)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Hämtar remote-konfigurationsinformation för den här serverinstansen.
        /// </summary>
        /// <returns>Information om hur en instans av tidterminalen exponeras.</returns>
        /// <exception cref="NotSupportedException">Inte tillåtet att kalla för tidterminalsserver.</exception>
        public InstanceRemotingConfigurationInfo GetInstanceRemotingConfigurationInfo()
        {
            throw new NotSupportedException();
        }
    }
}
