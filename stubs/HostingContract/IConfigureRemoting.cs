// Stand-in for the product's server host contract: the host loads a server plug-in through this interface.
using System;

namespace Cydemex.TalroZa.HostingContract
{
    /// <summary>
    /// En serverinstans som hosten startar och stoppar.
    /// </summary>
    public interface IConfigureRemoting
    {
        void StartRemoting(Guid instanceGuid, string instanceName, int port, string bindToIP);

        void Stop();

        bool SupportsScheduling { get; }

        SchedulerInfo StartSchedulers(Guid[] AlreadyScheduledConnectionGuids);

        InstanceRemotingConfigurationInfo GetInstanceRemotingConfigurationInfo();
    }
}
