using Cydemex.TalroZa.Server.Common;
using Cydemex.TalroZa.Server.CommonClasses;
using Cydemex.TalroZa.Server.Configuration;
using Cydemex.TalroZa.Server.DbCore;
using Cydemex.TalroZa.Server.DbTables;
using System;
using System.Runtime.Remoting.Lifetime;

using Cydemex.TalroZa.Common.Remoting;
using Cydemex.TalroZa.Tools.Settings;

namespace Cydemex.TalroZa.Tidterminal.TidterminalServer.Application.Login
{
    /// <summary>
    /// Hanterar logik för inloggning till en databas
    /// </summary>
    public class FoLoginServer : ReleasableMarshalByRefObject, IConnectorCreatable
    {
        #region Variabler

        /// <summary>
        /// Inställningarna för den valda tidterminalen
        /// </summary>
        CydemexServerSettings.Connections.CustomerConnectionSettingsInfo aKundInformation = null;

        /// <summary>
        /// Informationen på var programmet ska exekveras
        /// </summary>
        EnumAktivtSystem aSystem;

        /// <summary>
        /// Ska bara gälla tidterminalen för inloggningen på servern.
        /// </summary>
        private int lop_nr_anv = -1;
        #endregion

        /// <summary>
        /// Loggar in
        /// </summary>
        /// <param name="alias">Alias för terminalen som ska loggas in i.</param>
        /// <param name="SecretWord">Lösenord som krävs för anropet.</param>
        /// <param name="user">Signatur som matas in i tidterminalen när användaren ska logga in.</param>
        /// <param name="aktivtSystem">Systemet servern är installerad på.</param>
        /// <returns>Om inloggningen lyckas</returns>
        public bool Login(Guid alias, string SecretWord, string user, EnumAktivtSystem aktivtSystem)
        {
            if(SecretWord != "<SECRET_WORD>")   
                throw new Exception("Felaktigt lösenord");
            
            if (aktivtSystem != EnumAktivtSystem.BySD3n)
                throw new ArgumentException("Kan endast anropas via Systemhanteraren.");

            var aktuellaInställningar = HämtaInställningarFrånDatabas(alias);

            // Must be set before SkapaDbCoreConnection below, which passes aSystem to the
            // connection.
            aSystem = aktivtSystem;
            // Cleared before the attempt, so a failed login also drops the previous terminal. A
            // failure in the settings lookup above throws first and leaves the earlier login in
            // place.
            aKundInformation = null; //En ny inloggning släpper den förra

            if (LoggaInAnvändare(SkapaDbCoreConnection(aktuellaInställningar), user, out lop_nr_anv))
            {
                //Koppla den valda tidterminalen
                aKundInformation = aktuellaInställningar; 
            }
            // Success means the settings were attached, which only happens when exactly one user
            // matched.
            return aKundInformation != null;
        }
        #region Login
        /// <summary>
        /// Hämtar information för login
        /// </summary>
        /// <param name="alias">Alias vars anslutningsinformation hämtas.</param>
        private CydemexServerSettings.Connections.CustomerConnectionSettingsInfo HämtaInställningarFrånDatabas(Guid alias)
        {
            try
            {
                //Hämtar alias information
                var konfigurationsHanterare = CydemexServerSettings.ConfigurationManager.GetConfigurationManager();
                return konfigurationsHanterare.CydemexServerConnectionManager.GetConnectionInfo(alias);
            }
            catch
            {
                // Any failure in the lookup surfaces as this one message.
                throw new Exception("Ett fel inträffade vid hämtning av databasinformation");
            }
        }
        /// <summary>
        /// Söker upp en aktiv extern användare med angiven signatur.
        /// </summary>
        /// <param name="connection">Databasanslutning</param>
        /// <param name="signatur">Signatur</param>
        /// <param name="lop_nr_anv">Ska bara gälla tidterminalen för inloggningen på servern.</param>
        /// <returns>Om exakt en användare hittades</returns>
        private bool LoggaInAnvändare(DbCoreConnection connection, string signatur, out int lop_nr_anv)
        {
            var systemanvändareTable = new FctBA_ANV(connection);
            // The signature is bound as a parameter. Only external users with an active company
            // number above zero who are not dormant can match.
            var systemanvändareRst = systemanvändareTable.LoadRecordset(
                        @"EXTERN_ANVANDARE = 'J' AND AKTIVT_FTGNR>0 AND VILANDE <> 'J' AND SIGNATUR = @SIGNATUR",
                        new DbParam("@SIGNATUR", ColumnTypes.Char, signatur));

            // Zero matches and several users sharing the signature are both rejected.
            if (systemanvändareRst.Count == 1)
            {
                lop_nr_anv = systemanvändareRst[0].fLOP_NR_ANV;
                return true;
            }

            // -1 marks that no user is logged in.
            lop_nr_anv = -1;
            return false;
        }

        /// <summary>
        /// Skapar en Databasanslutning
        /// </summary>
        private DbCoreConnection SkapaDbCoreConnection(CydemexServerSettings.Connections.CustomerConnectionSettingsInfo aKundInformation)
        {
            return new DbCoreConnection(aKundInformation.Server, aKundInformation.Database, aKundInformation.User, aKundInformation.Password, aSystem);
        }
        #endregion

        #region FoTidterminalKonfiguration
        public FoTidterminalKonfiguration SkapaFoTidterminalKonfiguration()
        {
            // Requires a successful Login first; otherwise there are no settings to build from.
            if (!HarAnslutning())
                 throw new Exception("Kunde inte läsa tidterminalskonfigurationer. Ange korrekt information i tidterminalinställningarna på valt alias. Användaren måste vara en extern användare.");
            return new FoTidterminalKonfiguration(aKundInformation, aSystem, lop_nr_anv);
        }
        private bool HarAnslutning()
        {
            return aKundInformation != null;
        }
        #endregion
        
        #region ILease Members
        public override object InitializeLifetimeService()
        {
            ILease lease = (ILease)base.InitializeLifetimeService();

            // Lease properties can only be changed while the lease is still Initial; setting them
            // later throws.
            if (lease.CurrentState == LeaseState.Initial)
            {
                lease.RenewOnCallTime = this.RenewOnCallTime;
                lease.InitialLeaseTime = this.InitialLeaseTime;
                lease.SponsorshipTimeout = this.SponsorshipTimeout;
            }

            return lease;
        }

        /// <summary>
        /// The object lives 20 seconds unless it is called.
        /// </summary>
        public System.TimeSpan InitialLeaseTime
        {
            get { return TimeSpan.FromSeconds(20); }
        }

        public System.TimeSpan RenewOnCallTime
        {
            // Each call extends the remaining lease to at least 5 seconds.
            get { return TimeSpan.FromSeconds(5); }
        }

        public System.TimeSpan SponsorshipTimeout
        {
            // Zero means sponsors are not waited for when the lease expires.
            get { return TimeSpan.Zero; }
        }
        #endregion
    }
}
