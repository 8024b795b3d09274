/*
 * Serves time-terminal setup data to callers as DataSets named "Tidterminal". It can also save one
 * terminal's configuration and delete terminals. Each public method opens its own DbCoreConnection
 * through CreateDbCoreConnection, built from the connection info, active system and user id that
 * the constructor stores. The fields are written only in the constructor, so calls don't depend on
 * one another or on their order. Each read method loads one recordset and returns it as the
 * DataSet's only table. SparaKonfiguration copies one incoming row onto the stored configuration
 * record and saves it. Both delete methods remove the configuration record before the terminal
 * record inside a TransactionScope.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cydemex.TalroZa.HostingContract;
using Cydemex.TalroZa.Server.CommonClasses;
using Cydemex.TalroZa.Server.Configuration;
using Cydemex.TalroZa.Server.DbCore;
using Cydemex.TalroZa.Server.DbTables;
using Cydemex.TalroZa.Server.Transactions;
using Cydemex.TalroZa.Tools.Settings;

namespace Cydemex.TalroZa.Tidterminal.TidterminalServer
{
    #region FoTidterminalKonfiguration Class

    public class FoTidterminalKonfiguration : ReleasableMarshalByRefObject
    {
        #region Privata variabler
        private CydemexServerSettings.Connections.CustomerConnectionSettingsInfo m_connInfo;
        private EnumAktivtSystem m_aktivtSystem;
        /// <summary>
        /// Only a value above zero is registered on each new connection. The -1 initializer is
        /// always replaced by the constructor argument.
        /// </summary>
        private int m_anvID = -1;
        #endregion

        #region Konstruktor
        public FoTidterminalKonfiguration(CydemexServerSettings.Connections.CustomerConnectionSettingsInfo connInfo, EnumAktivtSystem aktivtSystem, int anvID)
        {
            m_connInfo = connInfo;
            m_aktivtSystem = aktivtSystem;
            m_anvID = anvID;
        }

        #endregion

        #region HamtaKonfiguration

        /// <summary>
        /// Loads every row of the terminal status view. The empty condition array applies no
        /// filter, and rows are sorted ascending by LOP_NR_TIDTERMINAL.
        /// </summary>
        public DataSet HamtaKonfiguration()
        {
            DataSet dsReturn = new DataSet("Tidterminal");
            DataTable dt = null;

            DbCoreConnection dbCoreConnection = CreateDbCoreConnection();

            #region Konfiguration
            FctVY_TIDTERMINALER_STATUS fctVyTidterminalerStatus = new FctVY_TIDTERMINALER_STATUS(dbCoreConnection);

            RstVY_TIDTERMINALER_STATUS rstVyTidterminalerStatus = fctVyTidterminalerStatus.LoadConditional(
                new CVal[] { },
                new OBVal[] { new OBVal(RecVY_TIDTERMINALER_STATUS.cLOP_NR_TIDTERMINAL, OBEnum.ASC) });

            dt = rstVyTidterminalerStatus.ToDataTable();
            dsReturn.Tables.Add(dt);
            #endregion

            return dsReturn;
        }

        /// <summary>
        /// Builds a fresh connection on every call, so each public method works on its own
        /// connection. With an anvID of 0 or -1 the connection gets no registered user, because
        /// RegisterAnvID is skipped.
        /// </summary>
        private DbCoreConnection CreateDbCoreConnection()
        {
            DbCoreConnection conn = new DbCoreConnection(m_connInfo.Server, m_connInfo.Database, m_connInfo.User, m_connInfo.Password, m_aktivtSystem);
            if (m_anvID > 0)
            {
                conn.RegisterAnvID(m_anvID);
            }
            return conn;
        }
        #endregion

        #region LasTidterminal

        /// <summary>
        /// Filters the terminal table by a bound parameter instead of text built into the SQL. The
        /// row count is not checked, so the returned table holds whatever rows match, which may be
        /// none.
        /// </summary>
        public DataSet LasTidterminal(int tidterminalID)
        {
            DataSet dsReturn = new DataSet("Tidterminal");
            DataTable dt = null;

            DbCoreConnection dbCoreConnection = CreateDbCoreConnection();

            #region Konfiguration
            FctTI_TIDTERMINALER fctTITidterminaler = new FctTI_TIDTERMINALER(dbCoreConnection);

            RstTI_TIDTERMINALER rstTITidterminaler = fctTITidterminaler.LoadRecordset(
                "LOP_NR_TIDTERMINAL = @LOP_NR_TIDTERMINAL",
                new DbParam("LOP_NR_TIDTERMINAL", ColumnTypes.Int, tidterminalID));

            dt = rstTITidterminaler.ToDataTable();
            dsReturn.Tables.Add(dt);
            #endregion

            return dsReturn;
        }

        #endregion

        #region LasKonfiguration

        /// <summary>
        /// Same parameterised lookup as LasTidterminal, but on the configuration table. This is the
        /// row that SparaKonfiguration later expects to find exactly once.
        /// </summary>
        public DataSet LasKonfiguration(int tidterminalID)
        {
            DataSet dsReturn = new DataSet("Tidterminal");
            DataTable dt = null;

            DbCoreConnection dbCoreConnection = CreateDbCoreConnection();

            #region Konfiguration
            FctTI_TIDTERMINALSKONFIGURATION fctTITidterminalsKonfiguration = new FctTI_TIDTERMINALSKONFIGURATION(dbCoreConnection);

            RstTI_TIDTERMINALSKONFIGURATION rstTITidterminalsKonfiguration = fctTITidterminalsKonfiguration.LoadRecordset(
                "LOP_NR_TIDTERMINAL = @LOP_NR_TIDTERMINAL",
                new DbParam("LOP_NR_TIDTERMINAL", ColumnTypes.Int, tidterminalID));

            dt = rstTITidterminalsKonfiguration.ToDataTable();
            dsReturn.Tables.Add(dt);
            #endregion

            return dsReturn;
        }

        #endregion

        #region LasExternaAnvandare

        /// <summary>
        /// The filter is fixed SQL text. It matches users whose external flag is 'J' and whose
        /// signature contains "tidterm" at any position, because of the % on both sides of LIKE.
        /// Results are sorted by name.
        /// </summary>
        public DataSet LasExternaAnvandare()
        {
            DataSet dsReturn = new DataSet("Tidterminal");
            DataTable dt = null;

            DbCoreConnection dbCoreConnection = CreateDbCoreConnection();

            #region Konfiguration
            FctBA_ANV fctBAAnv = new FctBA_ANV(dbCoreConnection);

            RstBA_ANV rstBAAnv = fctBAAnv.LoadRecordset(
                "EXTERN_ANVANDARE = 'J' AND SIGNATUR LIKE '%tidterm%'",
                "NAMN ASC");

            dt = rstBAAnv.ToDataTable();
            dsReturn.Tables.Add(dt);
            #endregion

            return dsReturn;
        }
        #endregion

        #region LasGrupper

        /// <summary>
        /// An empty where string loads every terminal group, sorted by name.
        /// </summary>
        public DataSet LasGrupper()
        {
            DataSet dsReturn = new DataSet("Tidterminal");
            DataTable dt = null;

            DbCoreConnection dbCoreConnection = CreateDbCoreConnection();

            #region Konfiguration
            FctTI_TIDTERMINALSGRUPPER fctTITidterminalsgrupper = new FctTI_TIDTERMINALSGRUPPER(dbCoreConnection);

            RstTI_TIDTERMINALSGRUPPER rstTITidterminalsgrupper = fctTITidterminalsgrupper.LoadRecordset(
                string.Empty,
                "NAMN ASC");

            dt = rstTITidterminalsgrupper.ToDataTable();
            dsReturn.Tables.Add(dt);
            #endregion

            return dsReturn;
        }

        #endregion

        #region HamtaOrsakskodsnamn

        /// <summary>
        /// Returns distinct reason-code texts for codes linked to a work rule whose VISNINGSGRAD is
        /// 0.
        /// </summary>
        public DataSet HamtaOrsakskodsnamn()
        {
            DataSet dsReturn = new DataSet("Tidterminal");
            DataTable dt = null;

            DbCoreConnection dbCoreConnection = CreateDbCoreConnection();

            #region Konfiguration
            int[] columns = new int[2];
            columns[1] = RecTI_STAMPLINGSKODER.cSTAMPLINGSKOD_TXT;
            // {COLUMNS} and {TABLE} are left in the string for LoadRecordset, which receives it
            // with the columns array. DISTINCT means a code linked to two rules, both with
            // VISNINGSGRAD 0, gives one row instead of two.
            string fromSql = "SELECT DISTINCT {COLUMNS} from {TABLE} INNER JOIN KA_ARBREGLER_STAMPLINGSKODER ON {TABLE}.LOP_NR_STAMPKOD = KA_ARBREGLER_STAMPLINGSKODER.LOP_NR_STAMPKOD";
            string whereSql = "WHERE KA_ARBREGLER_STAMPLINGSKODER.VISNINGSGRAD = 0";
            string orderSql = "ORDER BY STAMPLINGSKOD_TXT";

            // The parts are joined with single spaces, giving "SELECT DISTINCT ... WHERE
            // KA_ARBREGLER_STAMPLINGSKODER.VISNINGSGRAD = 0 ORDER BY STAMPLINGSKOD_TXT".
            string sql = fromSql + " " + whereSql + " " + orderSql;

            FctTI_STAMPLINGSKODER fctTiStamplingskoder = new FctTI_STAMPLINGSKODER(dbCoreConnection);

            RstTI_STAMPLINGSKODER rstTiStamplingskoder = fctTiStamplingskoder.LoadRecordset(
                columns,
                sql);

            dt = rstTiStamplingskoder.ToDataTable();
            dsReturn.Tables.Add(dt);

            #endregion

            return dsReturn;
        }

        #endregion

        #region SparaKonfiguration

        /// <summary>
        /// Reads only the first row of the first table in changes. Any other rows are ignored. If
        /// that table has no rows, the DataRowCollection indexer throws IndexOutOfRangeException
        /// before any connection is opened.
        /// </summary>
        public DataSet SparaKonfiguration(DataSet changes)
        {
            DataSet dsReturn = new DataSet("Tidterminal");
            DataTable dt = null;

            DataRow drKonfiguration = changes.Tables[0].Rows[0];

            DbCoreConnection dbCoreConnection = CreateDbCoreConnection();

            #region Sparning
            FctTI_TIDTERMINALSKONFIGURATION fctTITidterminalsKonfiguration = new FctTI_TIDTERMINALSKONFIGURATION(dbCoreConnection);

            // The stored record is found by the incoming LOP_NR_TIDTERMINAL. If that value is
            // DBNull, Convert.ToInt32 throws InvalidCastException.
            RstTI_TIDTERMINALSKONFIGURATION rstTITidterminalskonfiguration = fctTITidterminalsKonfiguration.
                LoadRecordset("LOP_NR_TIDTERMINAL = @LOP_NR_TIDTERMINAL",
                new DbParam("LOP_NR_TIDTERMINAL", ColumnTypes.Int, Convert.ToInt32(drKonfiguration["LOP_NR_TIDTERMINAL"])));


            // Zero rows or more than one row both end here, before any field is copied or saved.
            if (rstTITidterminalskonfiguration.Count != 1)
                throw new Exception("Tidterminalkonfiguration finns inte.");


            RecTI_TIDTERMINALSKONFIGURATION recTi_Tidterminalskonfiguration = rstTITidterminalskonfiguration[0];

            // The next six columns are nullable. DBNull sets the matching IsNull flag instead of a
            // value, so a cleared field in the incoming row clears the stored field too.
            if (drKonfiguration["LOP_NR_ANV"] != DBNull.Value)
                recTi_Tidterminalskonfiguration.fLOP_NR_ANV = Convert.ToInt32(drKonfiguration["LOP_NR_ANV"]);
            else
                recTi_Tidterminalskonfiguration.fLOP_NR_ANVIsNull = true;

            if (drKonfiguration["CACHE_TTL_SEC"] != DBNull.Value)
                recTi_Tidterminalskonfiguration.fCACHE_TTL_SEC = Convert.ToInt32(drKonfiguration["CACHE_TTL_SEC"]);
            else
                recTi_Tidterminalskonfiguration.fCACHE_TTL_SECIsNull = true;


            if (drKonfiguration["CACHE_STARTIME_SEC"] != DBNull.Value)
                recTi_Tidterminalskonfiguration.fCACHE_STARTIME_SEC = Convert.ToInt32(drKonfiguration["CACHE_STARTIME_SEC"]);
            else
                recTi_Tidterminalskonfiguration.fCACHE_STARTIME_SECIsNull = true;

            if (drKonfiguration["UPDATE_TIME_SEC"] != DBNull.Value)
                recTi_Tidterminalskonfiguration.fUPDATE_TIME_SEC = Convert.ToInt32(drKonfiguration["UPDATE_TIME_SEC"]);
            else
                recTi_Tidterminalskonfiguration.fUPDATE_TIME_SECIsNull = true;

            if (drKonfiguration["CUSTOM_KNAPP_IN"] != DBNull.Value)
                recTi_Tidterminalskonfiguration.fCUSTOM_KNAPP_IN = Convert.ToString(drKonfiguration["CUSTOM_KNAPP_IN"]);
            else
                recTi_Tidterminalskonfiguration.fCUSTOM_KNAPP_INIsNull = true;

            if (drKonfiguration["CUSTOM_KNAPP_UT"] != DBNull.Value)
                recTi_Tidterminalskonfiguration.fCUSTOM_KNAPP_UT = Convert.ToString(drKonfiguration["CUSTOM_KNAPP_UT"]);
            else
                recTi_Tidterminalskonfiguration.fCUSTOM_KNAPP_UTIsNull = true;

            // These four columns are converted with no DBNull check. A null here throws
            // InvalidCastException after the nullable fields were set in memory but before Save,
            // so nothing is saved by this call.
            recTi_Tidterminalskonfiguration.fAKTIVERING = Convert.ToInt32(drKonfiguration["AKTIVERING"]);
            recTi_Tidterminalskonfiguration.fTEMA = Convert.ToInt32(drKonfiguration["TEMA"]);
            recTi_Tidterminalskonfiguration.fVISA_VALKOMSTSIDA = Convert.ToBoolean(drKonfiguration["VISA_VALKOMSTSIDA"]);
            recTi_Tidterminalskonfiguration.fFILTRERA_NOLLOR_KONTERING = Convert.ToBoolean(drKonfiguration["FILTRERA_NOLLOR_KONTERING"]);

            // Save runs inside the using block, so the ModifyStatementsWithoutLogging object is
            // disposed right after Save, even if Save throws.
            using (new ModifyStatementsWithoutLogging(true))
            {
                recTi_Tidterminalskonfiguration.Save();
            }

            #endregion


            #region Returnera sparat värde
            // Returns the same recordset that was loaded and changed above. The caller sees the
            // values as set in memory, not values read back from the database.
            dt = rstTITidterminalskonfiguration.ToDataTable();

            dsReturn.Tables.Add(dt);
            #endregion

            return dsReturn;
        }


        #endregion

        #region TaBortTidterminal

        /// <summary>
        /// Loads both the terminal row and its configuration row, and checks both counts before the
        /// transaction begins. If either row is missing or duplicated, the method throws and
        /// deletes nothing.
        /// </summary>
        public void TaBortTidterminal(int lop_nr_tidterminal)
        {
            DbCoreConnection dbCoreConnection = CreateDbCoreConnection();

            FctTI_TIDTERMINALER fctTITidterminaler = new FctTI_TIDTERMINALER(dbCoreConnection);
            RstTI_TIDTERMINALER rstTITidterminaler = fctTITidterminaler.LoadRecordset(
                "LOP_NR_TIDTERMINAL = @LOP_NR_TIDTERMINAL",
                new DbParam("LOP_NR_TIDTERMINAL", ColumnTypes.Int, lop_nr_tidterminal));

            FctTI_TIDTERMINALSKONFIGURATION fctTITidterminalsKonfiguration = new FctTI_TIDTERMINALSKONFIGURATION(dbCoreConnection);
            RstTI_TIDTERMINALSKONFIGURATION rstTITidterminalsKonfiguration = fctTITidterminalsKonfiguration.LoadRecordset(
                "LOP_NR_TIDTERMINAL = @LOP_NR_TIDTERMINAL",
                new DbParam("LOP_NR_TIDTERMINAL", ColumnTypes.Int, lop_nr_tidterminal));


            if (rstTITidterminaler.Count != 1)
                throw new Exception("Tidterminalen hittades inte.");
            if (rstTITidterminalsKonfiguration.Count != 1)
                throw new Exception("Tidterminalens konfiguration hittades inte.");

            // The configuration row is deleted before the terminal row, the same order
            // TaBortEjGodkandaTidterminaler uses. Complete is reached only after both deletes have
            // returned.
            using (TransactionScope scope = new TransactionScope())
            {
                rstTITidterminalsKonfiguration[0].Delete(true);
                rstTITidterminaler[0].Delete(true);

                scope.Complete();
            }
        }
        #endregion

        #region TaBortEjGodkandaTidterminaler

        /// <summary>
        /// Deletes every terminal that has no configuration row or whose configuration has
        /// AKTIVERING = 0. Failures are collected and reported together at the end.
        /// </summary>
        public void TaBortEjGodkandaTidterminaler()
        {
            List<string> lstMisslyckadeBorttagningar = new List<string>();

            DbCoreConnection dbCoreConnection = CreateDbCoreConnection();

            #region Konfiguration
            int[] columns = new int[2];
            columns[1] = RecTI_TIDTERMINALER.cDATORKOD;

            string fromSql = "SELECT {COLUMNS} from {TABLE} " +
                            "LEFT JOIN TI_TIDTERMINALSKONFIGURATION " +
                            "ON {TABLE}.LOP_NR_TIDTERMINAL = TI_TIDTERMINALSKONFIGURATION.LOP_NR_TIDTERMINAL";

            // The LEFT JOIN leaves the configuration key null when no configuration row exists.
            // For example, terminal 5 with no configuration is selected, terminal 6 with
            // AKTIVERING 0 is selected, and terminal 7 with AKTIVERING 1 is not.
            string whereSql = "WHERE TI_TIDTERMINALSKONFIGURATION.LOP_NR_TIDTERMINALSKONFIGURATION IS NULL " +
                                "OR TI_TIDTERMINALSKONFIGURATION.AKTIVERING = 0";
            string orderSql = "ORDER BY DATORKOD";

            string sql = fromSql + " " + whereSql + " " + orderSql;

            FctTI_TIDTERMINALER fctTITidterminaler = new FctTI_TIDTERMINALER(dbCoreConnection);
            RstTI_TIDTERMINALER rstTITidterminaler = fctTITidterminaler.LoadRecordset(
                columns,
                sql);

            // Each candidate is handled in its own try block. A failure records its DATORKOD and
            // the loop moves on, while terminals already deleted stay deleted.
            foreach (RecTI_TIDTERMINALER recTITidterminaler in rstTITidterminaler)
            {
                try
                {
                    // Both records are reloaded by LOP_NR_TIDTERMINAL, because the loop's own
                    // recordset was loaded with only the columns listed in the columns array.
                    FctTI_TIDTERMINALER fctTITidterminaler2 = new FctTI_TIDTERMINALER(dbCoreConnection);
                    RstTI_TIDTERMINALER rstTITidterminaler2 = fctTITidterminaler2.LoadRecordset(
                        "LOP_NR_TIDTERMINAL = @LOP_NR_TIDTERMINAL",
                        new DbParam("LOP_NR_TIDTERMINAL", ColumnTypes.Int, recTITidterminaler.fLOP_NR_TIDTERMINAL));

                    FctTI_TIDTERMINALSKONFIGURATION fctTITidterminalsKonfiguration = new FctTI_TIDTERMINALSKONFIGURATION(dbCoreConnection);
                    RstTI_TIDTERMINALSKONFIGURATION rstTITidterminalsKonfiguration = fctTITidterminalsKonfiguration.LoadRecordset(
                        "LOP_NR_TIDTERMINAL = @LOP_NR_TIDTERMINAL",
                        new DbParam("LOP_NR_TIDTERMINAL", ColumnTypes.Int, recTITidterminaler.fLOP_NR_TIDTERMINAL));

                    using (TransactionScope scope = new TransactionScope())
                    {
                        // A count other than 1 skips that delete instead of throwing, unlike
                        // TaBortTidterminal. So a terminal with no configuration row has only its
                        // terminal row removed.
                        if (rstTITidterminalsKonfiguration.Count == 1)
                            rstTITidterminalsKonfiguration[0].Delete(true);
                        if (rstTITidterminaler2.Count == 1)
                            rstTITidterminaler2[0].Delete(true);

                        scope.Complete();
                    }
                }
                catch
                {
                    lstMisslyckadeBorttagningar.Add(recTITidterminaler.fDATORKOD);
                }
            }

            // After the loop, all failed DATORKOD values are joined with newlines into one
            // exception message. For example, two failures give two lines between the heading and
            // the closing advice.
            if (lstMisslyckadeBorttagningar.Count > 0)
            {
                string exceptionString = string.Format("Följande ej godkända tidterminaler gick inte att ta bort:\n\n{0}\n\nBekräfta att deras databas är tillgänglig och att det inte finns offlineregistreringar som inte är synkroniserade.",
                    String.Join("\n", lstMisslyckadeBorttagningar.ToArray()));

                throw new Exception(exceptionString);
            }

            #endregion

        }

        #endregion
    }

    #endregion
}
