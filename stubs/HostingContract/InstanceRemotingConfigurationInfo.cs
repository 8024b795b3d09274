// Stand-in for the product's server host contract: how a server instance is reached over remoting.
using System;

namespace Cydemex.TalroZa.HostingContract
{
    [Serializable]
    public class InstanceRemotingConfigurationInfo
    {
    }
}
