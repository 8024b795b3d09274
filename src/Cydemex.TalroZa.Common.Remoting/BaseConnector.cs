using System;
using System.Collections.Generic;
using System.Linq;

namespace Cydemex.TalroZa.Common.Remoting
{
    /// <summary>
    /// Serverns ingång via remoting: skapar instanser av sina CreatableTypes åt klienten.
    /// </summary>
    public abstract class BaseConnector : MarshalByRefObject
    {
        #region Abstrakta medlemmar
        /// <summary>
        /// Typerna som klienten får skapa genom connectorn.
        /// </summary>
        public abstract IEnumerable<Type> CreatableTypes { get; }

        /// <summary>
        /// Klientens förslag på minsta lease-tid för serverobjekten.
        /// </summary>
        public abstract void SuggestServerSideMinimumLeaseTime(TimeSpan leaseTime, TimeSpan sponsorshipTimeout, TimeSpan renewOnCallTime);
        #endregion

        #region CreateInstance
        /// <summary>
        /// Skapar en instans av en av CreatableTypes; andra typer nekas.
        /// </summary>
        public object CreateInstance(Type type)
        {
            if (!CreatableTypes.Contains(type))
                throw new ArgumentException("Typen kan inte skapas genom connectorn: " + type);
            return Activator.CreateInstance(type);
        }
        #endregion
    }
}
