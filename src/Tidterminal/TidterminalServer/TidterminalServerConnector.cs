/*
 * Reports FoLoginServer as its only creatable type through a one-element iterator, and overrides
 * the lease-time suggestion hook with an empty body, so the three TimeSpan arguments have no
 * effect.
 */
using System;
using System.Collections.Generic;

using Cydemex.TalroZa.Common.Remoting;
using Cydemex.TalroZa.Tidterminal.TidterminalServer.Application.Login;

namespace Cydemex.TalroZa.Tidterminal.TidterminalServer
{
    public class TidterminalServerConnector : BaseConnector
    {
        public override void SuggestServerSideMinimumLeaseTime(TimeSpan leaseTime, TimeSpan sponsorshipTimeout, TimeSpan renewOnCallTime)
        {
            // För närvarande ignoreras förslaget.
        }

        #region BaseConnector

        public override IEnumerable<Type> CreatableTypes
        {
            get
            {
                yield return typeof(FoLoginServer);
            }
        }
        #endregion
    }
}
