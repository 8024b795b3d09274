using System;

namespace Cydemex.TalroZa.Server.CommonClasses
{
    /// <summary>
    /// Basklass för serverobjekt som klienten når via remoting och som lever efter sin lease.
    /// </summary>
    public class ReleasableMarshalByRefObject : MarshalByRefObject
    {
    }
}
