// Stand-in for the product's server host contract: what a server hands back when it starts its schedulers.
using System;

namespace Cydemex.TalroZa.HostingContract
{
    [Serializable]
    public class SchedulerInfo
    {
    }
}
