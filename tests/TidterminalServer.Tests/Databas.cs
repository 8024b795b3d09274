/*
 * Sets up one shared PostgreSQL test database for all tests and gives them helpers for it. The
 * static constructor writes a settings file to a temp path. The file holds a fresh alias Guid that
 * points at the server, port, database and user taken from the PG environment variables. The
 * constructor then sets CYDEMEX_SERVER_SETTINGS to that path and creates TEST_STAMPLING. The
 * insert helpers build SQL text and get the new key back through Sql's scalar result. LoggaIn
 * combines them into a logged-in configuration object. The assembly attribute turns off test
 * parallelization, so tests run one at a time against the shared database and environment
 * variable.
 */
using System;
using System.IO;
using Cydemex.TalroZa.Server.Configuration;
using Cydemex.TalroZa.Tidterminal.TidterminalServer;
using Cydemex.TalroZa.Tidterminal.TidterminalServer.Application.Login;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cydemex.TalroZa.Tidterminal.TidterminalServer.Tests
{
    /// <summary>
    /// Testdatabasen som testkommandot startar (PGHOST, PGPORT, PGUSER, PGDATABASE) och en inställningsfil med ett alias mot den.
    /// </summary>
    public static class Databas
    {
        /// <summary>
        /// Every Login call in the tests passes this value. The test that expects "Felaktigt
        /// lösenord" passes a different string instead.
        /// </summary>
        public const string Lösenord = "<SECRET_WORD>";
        /// <summary>
        /// Each test process gets a new Guid, and the settings file holds only this alias. A
        /// different Guid gives the database-information error in the login tests.
        /// </summary>
        public static readonly Guid Alias = Guid.NewGuid();
        /// <summary>
        /// Path.GetTempFileName creates an empty file and returns its path. The static constructor
        /// fills that file before any test reads it.
        /// </summary>
        public static readonly string Inställningsfil = Path.GetTempFileName();

        /// <summary>
        /// string.Format turns a missing environment variable into an empty piece of the connection
        /// string.
        /// </summary>
        private static readonly string s_Anslutning = string.Format("Host={0};Port={1};Username={2};Database={3}",
            Env("PGHOST"), Env("PGPORT"), Env("PGUSER"), Env("PGDATABASE"));

        /// <summary>
        /// This runs before the first use of any Databas member. So the settings file and
        /// environment variable exist before a test logs in. RemotingTest passes the same file to
        /// the host process as an argument.
        /// </summary>
        static Databas()
        {
            File.WriteAllText(Inställningsfil, string.Format(
                "<CydemexServerSettings><Alias Guid=\"{0}\" Server=\"{1},{2}\" Database=\"{3}\" User=\"{4}\" Password=\"\" /></CydemexServerSettings>",
                Alias, Env("PGHOST"), Env("PGPORT"), Env("PGDATABASE"), Env("PGUSER")));
            Environment.SetEnvironmentVariable("CYDEMEX_SERVER_SETTINGS", Inställningsfil);
            // IF NOT EXISTS lets the fixture start again on a database that kept the table. The
            // foreign key blocks deleting any terminal that has a row here, which is how the tests
            // force deletion failures.
            Sql("CREATE TABLE IF NOT EXISTS TEST_STAMPLING (LOP_NR_TIDTERMINAL INTEGER REFERENCES TI_TIDTERMINALER)");
        }

        private static string Env(string namn)
        {
            return Environment.GetEnvironmentVariable(namn);
        }

        /// <summary>
        /// Kör SQL och ger första värdet som heltal (0 utan värde).
        /// </summary>
        public static int Sql(string sql)
        {
            // Each call opens a new connection and disposes it, and no transaction is used. So
            // every statement stands alone.
            using (NpgsqlConnection connection = new NpgsqlConnection(s_Anslutning))
            {
                connection.Open();
                object value = new NpgsqlCommand(sql, connection).ExecuteScalar();
                // ExecuteScalar returns null when there is no row, such as a CREATE or an INSERT
                // without RETURNING, and DBNull for SQL NULL. Both give 0. A COUNT(*) of 2 comes
                // back as a bigint and Convert turns it into 2.
                return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
            }
        }

        public static string Unik(string prefix)
        {
            // Format "N" gives 32 hex digits without hyphens, so Unik("K") yields "K" plus 10 hex
            // characters. This keeps the rows of different tests and runs apart.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        /// <summary>
        /// Lägger till en användare och ger dess LOP_NR_ANV.
        /// </summary>
        public static int NyAnvändare(string signatur, string extern_ = "J", string vilande = "N")
        {
            // The values go into the SQL text as they are, so callers pass Unik signatures and
            // 'J'/'N' flags. The defaults make an external, non-dormant user, which is the kind
            // Login accepts.
            return Sql(string.Format("INSERT INTO BA_ANV (SIGNATUR, NAMN, EXTERN_ANVANDARE, VILANDE, AKTIVT_FTGNR) VALUES ('{0}', 'Namn {0}', '{1}', '{2}', 1) RETURNING LOP_NR_ANV",
                signatur, extern_, vilande));
        }

        /// <summary>
        /// Lägger till en terminal, med konfiguration när aktivering anges, och ger dess LOP_NR_TIDTERMINAL.
        /// </summary>
        public static int NyTerminal(string datorkod, int? aktivering, int? grupp = null, string pingtid = null)
        {
            // A missing group or ping time becomes a bare NULL, and a ping time is quoted as text.
            // For example, grupp 5 with no pingtid gives "5, NULL".
            int id = Sql(string.Format("INSERT INTO TI_TIDTERMINALER (DATORNAMN, DATORKOD, LOP_NR_TIDTERMINALSGRUPP, PINGTID) VALUES ('PC {0}', '{0}', {1}, {2}) RETURNING LOP_NR_TIDTERMINAL",
                datorkod, grupp.HasValue ? grupp.ToString() : "NULL", pingtid == null ? "NULL" : "'" + pingtid + "'"));
            // Without aktivering the terminal has no configuration row; the missing-configuration
            // tests rely on this. CUSTOM_KNAPP_UT is not set here, so it stays NULL.
            if (aktivering.HasValue)
                Sql(string.Format("INSERT INTO TI_TIDTERMINALSKONFIGURATION (LOP_NR_TIDTERMINAL, AKTIVERING, TEMA, VISA_VALKOMSTSIDA, FILTRERA_NOLLOR_KONTERING, CUSTOM_KNAPP_IN) VALUES ({0}, {1}, 1, true, false, 'In')",
                    id, aktivering));
            return id;
        }

        /// <summary>
        /// Loggar in en ny aktiv extern användare och ger konfigurationsobjektet.
        /// </summary>
        public static FoTidterminalKonfiguration LoggaIn()
        {
            // A fresh signature guarantees exactly one matching user. The assert stops the calling
            // test here if login fails.
            string signatur = Unik("tidterm");
            NyAnvändare(signatur);
            FoLoginServer login = new FoLoginServer();
            Assert.True(login.Login(Alias, Lösenord, signatur, EnumAktivtSystem.BySD3n));
            return login.SkapaFoTidterminalKonfiguration();
        }
    }
}
