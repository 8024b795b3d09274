/*
 * Tests FoLoginServer and FoTidterminalKonfiguration in-process against the shared test database.
 * Each test logs in, calls one read or change method, and checks both the returned DataSet and the
 * tables, through Databas.Sql. Rows from other tests and earlier runs stay in the database, so
 * every test makes its own rows with Unik names and looks only at those. Failed deletions are
 * provoked with TEST_STAMPLING rows, whose foreign key blocks removing a terminal. Statement
 * logging is captured with a Trace listener that is added and removed within one test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using Cydemex.TalroZa.Server.Common;
using Cydemex.TalroZa.Server.Configuration;
using Cydemex.TalroZa.Tidterminal.TidterminalServer.Application.Login;
using Xunit;

namespace Cydemex.TalroZa.Tidterminal.TidterminalServer.Tests
{
    /// <summary>
    /// Jobben genom FoLoginServer och FoTidterminalKonfiguration mot testdatabasen.
    /// </summary>
    public class JobbTester
    {
        #region Inloggning
        /// <summary>
        /// Assert.Throws matches the exact type, so SkapaFoTidterminalKonfiguration throws
        /// System.Exception itself before any successful Login.
        /// </summary>
        [Fact]
        public void Login_AktivExternAnvandare_GerKonfigurationsobjekt()
        {
            string signatur = Databas.Unik("tidterm");
            Databas.NyAnvändare(signatur);
            FoLoginServer login = new FoLoginServer();

            Assert.Throws<Exception>(() => login.SkapaFoTidterminalKonfiguration());
            Assert.True(login.Login(Databas.Alias, Databas.Lösenord, signatur, EnumAktivtSystem.BySD3n));
            Assert.NotNull(login.SkapaFoTidterminalKonfiguration());

            // En misslyckad inloggning efter en lyckad släpper den förra.
            Assert.False(login.Login(Databas.Alias, Databas.Lösenord, Databas.Unik("okand"), EnumAktivtSystem.BySD3n));
            Assert.Throws<Exception>(() => login.SkapaFoTidterminalKonfiguration());
        }

        [Fact]
        public void Login_FelLosenordSystemEllerAlias_Nekas()
        {
            string signatur = Databas.Unik("tidterm");
            Databas.NyAnvändare(signatur);

            // Wrong password, an enum value outside its only member BySD3n (0), and an alias Guid
            // missing from the settings file all make Login throw rather than return false.
            Assert.Equal("Felaktigt lösenord", Assert.Throws<Exception>(
                () => new FoLoginServer().Login(Databas.Alias, "fel", signatur, EnumAktivtSystem.BySD3n)).Message);
            Assert.Throws<ArgumentException>(
                () => new FoLoginServer().Login(Databas.Alias, Databas.Lösenord, signatur, (EnumAktivtSystem)1));
            Assert.Equal("Ett fel inträffade vid hämtning av databasinformation", Assert.Throws<Exception>(
                () => new FoLoginServer().Login(Guid.NewGuid(), Databas.Lösenord, signatur, EnumAktivtSystem.BySD3n)).Message);
        }

        [Fact]
        public void Login_InteExaktEnAktivExternAnvandare_GerFalseOchIngenKonfiguration()
        {
            // The four cases are a dormant user ('J'), an internal user ('N'), two users sharing
            // one signature, and a signature never inserted. Each gives false, so login needs
            // exactly one active external match.
            string vilande = Databas.Unik("tidterm"), intern = Databas.Unik("tidterm"), dubbel = Databas.Unik("tidterm");
            Databas.NyAnvändare(vilande, vilande: "J");
            Databas.NyAnvändare(intern, extern_: "N");
            Databas.NyAnvändare(dubbel);
            Databas.NyAnvändare(dubbel);

            foreach (string signatur in new[] { vilande, intern, dubbel, Databas.Unik("okand") })
            {
                FoLoginServer login = new FoLoginServer();
                Assert.False(login.Login(Databas.Alias, Databas.Lösenord, signatur, EnumAktivtSystem.BySD3n));
                Assert.Throws<Exception>(() => login.SkapaFoTidterminalKonfiguration());
            }
        }
        #endregion

        #region Läsning
        /// <summary>
        /// Both terminals share one group. forst gets its configuration row only after sedan's, and
        /// its terminal row is then updated. This is so a result in id order cannot come from
        /// insertion order.
        /// </summary>
        [Fact]
        public void HamtaKonfiguration_ListarStatusOrdnatEfterId()
        {
            int grupp = Databas.Sql("INSERT INTO TI_TIDTERMINALSGRUPPER (NAMN) VALUES ('Grupp') RETURNING LOP_NR_TIDTERMINALSGRUPP");
            int forst = Databas.NyTerminal(Databas.Unik("K"), null, grupp, "2026-01-01 08:00:00");
            int sedan = Databas.NyTerminal(Databas.Unik("K"), 1, grupp, "2026-01-01 09:30:00");
            // Den första terminalens rader hamnar sist i tabellerna: bara ORDER BY ger id-ordning.
            Databas.Sql("INSERT INTO TI_TIDTERMINALSKONFIGURATION (LOP_NR_TIDTERMINAL, AKTIVERING, TEMA, VISA_VALKOMSTSIDA, FILTRERA_NOLLOR_KONTERING) VALUES (" + forst + ", 0, 1, true, false)");
            Databas.Sql("UPDATE TI_TIDTERMINALER SET DATORNAMN = 'Flyttad' WHERE LOP_NR_TIDTERMINAL = " + forst);

            DataTable dt = Databas.LoggaIn().HamtaKonfiguration().Tables[0];

            Assert.Equal("VY_TIDTERMINALER_STATUS", dt.TableName);
            // The exact column list and order are checked, so changing the query's columns breaks
            // this test.
            Assert.Equal(new[] { "LOP_NR_TIDTERMINAL", "DATORNAMN", "DATORKOD", "AKTIVERING", "PINGTID", "SENASTSYNCH", "TID", "SENASTCACHE", "SENASTINSTALLATION", "PINGTIDGRUPP" },
                dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // The cast needs LOP_NR_TIDTERMINAL to come back as Int32; any other type throws here.
            List<int> ids = dt.Rows.Cast<DataRow>().Select(r => (int)r["LOP_NR_TIDTERMINAL"]).ToList();
            Assert.Equal(ids.OrderBy(i => i), ids);
            // The sort argument of DataTable.Select puts forst, the earlier insert, in rader[0].
            DataRow[] rader = dt.Select("LOP_NR_TIDTERMINAL IN (" + forst + "," + sedan + ")", "LOP_NR_TIDTERMINAL");
            Assert.Equal(0, rader[0]["AKTIVERING"]);
            Assert.Equal(1, rader[1]["AKTIVERING"]);
            // Both rows show the 9:30 ping time that belongs to sedan, not each terminal's own. So
            // PINGTIDGRUPP is computed over the group.
            Assert.All(rader, r => Assert.Equal(new DateTime(2026, 1, 1, 9, 30, 0), r["PINGTIDGRUPP"]));
            Assert.IsType<DateTime>(rader[0]["TID"]);
        }

        [Fact]
        public void LasTidterminalOchKonfiguration_GerTerminalensRader()
        {
            string datorkod = Databas.Unik("K");
            int id = Databas.NyTerminal(datorkod, 1);
            FoTidterminalKonfiguration fo = Databas.LoggaIn();

            // Tables are looked up by name, so the returned DataSets must use the database table
            // names as table names.
            DataTable terminal = fo.LasTidterminal(id).Tables["TI_TIDTERMINALER"];
            DataTable konfiguration = fo.LasKonfiguration(id).Tables["TI_TIDTERMINALSKONFIGURATION"];

            Assert.Equal(datorkod, Assert.Single(terminal.Rows.Cast<DataRow>())["DATORKOD"]);
            // Ten is the full column count of the terminal table as returned. A changed select
            // list fails here.
            Assert.Equal(10, terminal.Columns.Count);
            DataRow rad = Assert.Single(konfiguration.Rows.Cast<DataRow>());
            Assert.Equal(id, rad["LOP_NR_TIDTERMINAL"]);
            Assert.Equal(true, rad["VISA_VALKOMSTSIDA"]);
            // NyTerminal sets only the In button, so the Out button must come back as DBNull.
            Assert.Equal(DBNull.Value, rad["CUSTOM_KNAPP_UT"]);
        }

        [Fact]
        public void LasExternaAnvandare_GerBaraExternaTidterminalanvandare()
        {
            // The two external users differ only in signature. Leaving out the "annan" user shows
            // the list also filters on the signature, besides the external flag.
            string extern_ = Databas.Unik("tidterm"), intern = Databas.Unik("tidterm"), annan = Databas.Unik("annan");
            Databas.NyAnvändare(extern_);
            Databas.NyAnvändare(intern, extern_: "N");
            Databas.NyAnvändare(annan);

            DataTable dt = Databas.LoggaIn().LasExternaAnvandare().Tables["BA_ANV"];

            List<string> signaturer = dt.Rows.Cast<DataRow>().Select(r => (string)r["SIGNATUR"]).ToList();
            Assert.Contains(extern_, signaturer);
            Assert.DoesNotContain(intern, signaturer);
            Assert.DoesNotContain(annan, signaturer);
        }

        [Fact]
        public void LasGrupper_OrdnadeEfterNamn()
        {
            string b = Databas.Unik("B"), a = Databas.Unik("A");
            // b is inserted before a. Finding a earlier in the result shows the list is sorted by
            // NAMN, not by insertion.
            Databas.Sql("INSERT INTO TI_TIDTERMINALSGRUPPER (NAMN) VALUES ('" + b + "'), ('" + a + "')");

            List<string> namn = Databas.LoggaIn().LasGrupper().Tables["TI_TIDTERMINALSGRUPPER"].Rows.Cast<DataRow>().Select(r => (string)r["NAMN"]).ToList();

            Assert.True(namn.IndexOf(a) >= 0 && namn.IndexOf(a) < namn.IndexOf(b));
        }

        [Fact]
        public void HamtaOrsakskodsnamn_GerKoderMedVisningsgradNollEnGang()
        {
            string synlig = Databas.Unik("Synlig"), dold = Databas.Unik("Dold");
            int kod = Databas.Sql("INSERT INTO TI_STAMPLINGSKODER (STAMPLINGSKOD_TXT, KORTNAMN) VALUES ('" + synlig + "', 'S') RETURNING LOP_NR_STAMPKOD");
            int doldKod = Databas.Sql("INSERT INTO TI_STAMPLINGSKODER (STAMPLINGSKOD_TXT, KORTNAMN) VALUES ('" + dold + "', 'D') RETURNING LOP_NR_STAMPKOD");
            // The visible code has two link rows with grade 0 and the hidden code one row with
            // grade 1. A single row for the visible code shows that the duplicates are merged.
            Databas.Sql(string.Format("INSERT INTO KA_ARBREGLER_STAMPLINGSKODER VALUES ({0}, 0), ({0}, 0), ({1}, 1)", kod, doldKod));

            DataTable dt = Databas.LoggaIn().HamtaOrsakskodsnamn().Tables["TI_STAMPLINGSKODER"];

            Assert.Equal(new[] { "LOP_NR_STAMPKOD", "STAMPLINGSKOD_TXT" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(kod, Assert.Single(dt.Select("STAMPLINGSKOD_TXT = '" + synlig + "'"))["LOP_NR_STAMPKOD"]);
            Assert.Empty(dt.Select("STAMPLINGSKOD_TXT = '" + dold + "'"));
        }
        #endregion

        #region Ändring
        [Fact]
        public void SparaKonfiguration_SkriverAndringarnaOchGerSparadRad()
        {
            int id = Databas.NyTerminal(Databas.Unik("K"), 0);
            FoTidterminalKonfiguration fo = Databas.LoggaIn();
            DataSet ds = fo.LasKonfiguration(id);
            DataRow rad = ds.Tables[0].Rows[0];
            // AKTIVERING changes from 0 to 1, CACHE_TTL_SEC is set although NyTerminal never sets
            // it, and a set value is cleared to DBNull. Together these cover updates, new values
            // and nulls.
            rad["AKTIVERING"] = 1;
            rad["FILTRERA_NOLLOR_KONTERING"] = true;
            rad["CACHE_TTL_SEC"] = 60;
            rad["CUSTOM_KNAPP_IN"] = DBNull.Value;

            // The check uses the returned row, not ds, so SparaKonfiguration must give back the
            // saved row.
            DataRow sparad = fo.SparaKonfiguration(ds).Tables[0].Rows[0];

            Assert.Equal(1, sparad["AKTIVERING"]);
            Assert.Equal(DBNull.Value, sparad["CUSTOM_KNAPP_IN"]);
            Assert.Equal(1, Databas.Sql("SELECT COUNT(*) FROM TI_TIDTERMINALSKONFIGURATION WHERE LOP_NR_TIDTERMINAL = " + id +
                " AND AKTIVERING = 1 AND FILTRERA_NOLLOR_KONTERING AND CACHE_TTL_SEC = 60 AND CUSTOM_KNAPP_IN IS NULL"));
        }

        [Fact]
        public void SparaOchTaBort_SaknadKonfiguration_Nekas()
        {
            int utan = Databas.NyTerminal(Databas.Unik("K"), null);
            FoTidterminalKonfiguration fo = Databas.LoggaIn();
            DataSet ds = fo.LasKonfiguration(Databas.NyTerminal(Databas.Unik("K"), 1));
            // The row comes from a terminal that has a configuration, but its key now points at
            // one that does not. So only the missing row can make the save fail.
            ds.Tables[0].Rows[0]["LOP_NR_TIDTERMINAL"] = utan;

            Assert.Equal("Tidterminalkonfiguration finns inte.", Assert.Throws<Exception>(() => fo.SparaKonfiguration(ds)).Message);
            // A terminal without configuration and a key with no terminal (-1) give different
            // messages. The count below shows the failed delete left the terminal in place.
            Assert.Equal("Tidterminalens konfiguration hittades inte.", Assert.Throws<Exception>(() => fo.TaBortTidterminal(utan)).Message);
            Assert.Equal("Tidterminalen hittades inte.", Assert.Throws<Exception>(() => fo.TaBortTidterminal(-1)).Message);
            Assert.Equal(1, Databas.Sql("SELECT COUNT(*) FROM TI_TIDTERMINALER WHERE LOP_NR_TIDTERMINAL = " + utan));
        }

        [Fact]
        public void TaBortTidterminal_TarBortTerminalOchKonfiguration()
        {
            int id = Databas.NyTerminal(Databas.Unik("K"), 1);

            Databas.LoggaIn().TaBortTidterminal(id);

            Assert.Equal(0, Databas.Sql("SELECT COUNT(*) FROM TI_TIDTERMINALER WHERE LOP_NR_TIDTERMINAL = " + id));
            Assert.Equal(0, Databas.Sql("SELECT COUNT(*) FROM TI_TIDTERMINALSKONFIGURATION WHERE LOP_NR_TIDTERMINAL = " + id));
        }

        [Fact]
        public void TaBortTidterminal_TerminalenGarInteAttTaBort_KonfigurationenBlirKvar()
        {
            int id = Databas.NyTerminal(Databas.Unik("K"), 1);
            // This row's foreign key makes deleting the terminal fail in the database.
            Databas.Sql("INSERT INTO TEST_STAMPLING VALUES (" + id + ")");

            // ThrowsAny accepts whatever exception type the database provider raises. The check
            // after it shows the configuration row still exists after the failure.
            Assert.ThrowsAny<Exception>(() => Databas.LoggaIn().TaBortTidterminal(id));

            Assert.Equal(1, Databas.Sql("SELECT COUNT(*) FROM TI_TIDTERMINALSKONFIGURATION WHERE LOP_NR_TIDTERMINAL = " + id));
        }

        [Fact]
        public void TaBortEjGodkandaTidterminaler_TarBortOgodkandaOchNamnerDeSomBlevKvar()
        {
            string spärrad = Databas.Unik("Spärrad");
            int utan = Databas.NyTerminal(Databas.Unik("K"), null);
            int inaktiv = Databas.NyTerminal(Databas.Unik("K"), 0);
            int aktiv = Databas.NyTerminal(Databas.Unik("K"), 1);
            // Here Unik's value is the DATORKOD, while DATORNAMN becomes "PC " plus that value. So
            // the "\n…\n" match below can only hit the DATORKOD on a line of its own.
            int kvar = Databas.NyTerminal(spärrad, null);
            Databas.Sql("INSERT INTO TEST_STAMPLING VALUES (" + kvar + ")");

            // The method deletes what it can and then throws, listing the terminals that were
            // left. The deletions before the exception are kept, as the counts show.
            string meddelande = Assert.Throws<Exception>(() => Databas.LoggaIn().TaBortEjGodkandaTidterminaler()).Message;

            Assert.Contains("\n" + spärrad + "\n", meddelande);
            Assert.Equal(0, Databas.Sql(string.Format("SELECT COUNT(*) FROM TI_TIDTERMINALER WHERE LOP_NR_TIDTERMINAL IN ({0}, {1})", utan, inaktiv)));
            Assert.Equal(0, Databas.Sql("SELECT COUNT(*) FROM TI_TIDTERMINALSKONFIGURATION WHERE LOP_NR_TIDTERMINAL = " + inaktiv));
            // Only the terminal with AKTIVERING 1 and the one blocked by TEST_STAMPLING remain,
            // giving 2.
            Assert.Equal(2, Databas.Sql(string.Format("SELECT COUNT(*) FROM TI_TIDTERMINALER WHERE LOP_NR_TIDTERMINAL IN ({0}, {1})", aktiv, kvar)));
        }

        [Fact]
        public void Andringssatser_LoggasMedAnvandarenUtomVidSparning()
        {
            string signatur = Databas.Unik("tidterm");
            int anvID = Databas.NyAnvändare(signatur);
            // The test logs in directly instead of through LoggaIn, so it knows the user's
            // LOP_NR_ANV for the log prefix.
            FoLoginServer login = new FoLoginServer();
            login.Login(Databas.Alias, Databas.Lösenord, signatur, EnumAktivtSystem.BySD3n);
            FoTidterminalKonfiguration fo = login.SkapaFoTidterminalKonfiguration();
            int id = Databas.NyTerminal(Databas.Unik("K"), 1);
            List<string> loggat = new List<string>();
            TraceListener lyssnare = new Lyssnare(loggat);
            Trace.Listeners.Add(lyssnare);
            try
            {
                // Saving an unchanged configuration must write nothing to Trace.
                fo.SparaKonfiguration(fo.LasKonfiguration(id));
                Assert.Empty(loggat);

                fo.TaBortTidterminal(id);
                // Both deletes start with "DELETE FROM TI_TIDTERMINAL": TI_TIDTERMINALER and
                // TI_TIDTERMINALSKONFIGURATION. So one TaBortTidterminal call gives 2 lines, each
                // prefixed "AnvID n: ".
                Assert.Equal(2, loggat.Count(rad => rad.Contains("AnvID " + anvID + ": DELETE FROM TI_TIDTERMINAL")));
            }
            finally
            {
                // Trace.Listeners is process-wide, so the listener is removed even when an assert
                // fails.
                Trace.Listeners.Remove(lyssnare);
            }
        }

        /// <summary>
        /// Each Write or WriteLine call is stored as its own entry. So a logged statement counts
        /// only when one call carries both the user prefix and the SQL.
        /// </summary>
        private class Lyssnare : TraceListener
        {
            private List<string> m_Loggat;

            public Lyssnare(List<string> loggat)
            {
                m_Loggat = loggat;
            }

            public override void Write(string message)
            {
                m_Loggat.Add(message);
            }

            public override void WriteLine(string message)
            {
                m_Loggat.Add(message);
            }
        }
        #endregion

        [Fact]
        public void ReadCydemexServerVersion_GerServerassemblynsVersion()
        {
            // RemotingHelper must report the version of the assembly that holds FoLoginServer.
            Assert.Equal(typeof(FoLoginServer).Assembly.GetName().Version.ToString(), RemotingHelper.ReadCydemexServerVersion());
        }
    }
}
