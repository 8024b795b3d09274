/*
 * Describes one table to the rest of DbCore: subclasses fill in its name, column names, identity
 * column and preloaded columns in FinalConstruct and implement the Create methods that build
 * records and recordsets. Recordsets, records and statements read those settings back through the
 * internal properties, use LoadedColumns to turn a list of column positions into a bit set, and
 * use ReplaceTable to put the table name into SQL. The generic subclass adds typed Load methods,
 * each forwarding to one CreateDbRecordset overload and casting the result to TRst.
 */
using System.Collections;
using System.Data;

namespace Cydemex.TalroZa.Server.DbCore
{
    #region DbRecordFactory Class
    /// <summary>
    /// Beskriver en tabell och skapar dess recordsets och poster.
    /// </summary>
    public abstract class DbRecordFactory
    {
        #region Tabellens egenskaper
        protected string m_Schema;
        protected string m_TableName;
        protected DbTableType m_TableType;
        /// <summary>
        /// Stays -1 until FinalConstruct sets it; Save and Delete on records index Columns with it
        /// to name the key column.
        /// </summary>
        protected int m_IdentityColumn = -1;
        /// <summary>
        /// null means every column counts as preloaded, as LoadedColumns shows.
        /// </summary>
        protected BitArray m_PreloadedColumns;
        protected string[] m_Columns;
        protected bool m_SelectMax;
        protected BitArray m_NotifiedColumns;
        #endregion

        #region Privata variabler
        private DbCoreConnection m_DbCoreConnection;
        /// <summary>
        /// null unless the DataConnection constructor was used; DbRecordset then reads through this
        /// connection when no other is given and leaves it open.
        /// </summary>
        private DataConnection m_DataConnection;
        #endregion

        #region Konstruktor
        protected DbRecordFactory(DbCoreConnection dbCoreConnection)
        {
            m_DbCoreConnection = dbCoreConnection;
            // Runs inside the base constructor, before the other constructor assigns
            // m_DataConnection and before any derived constructor body, so an override cannot rely
            // on either.
            FinalConstruct();
        }

        /// <summary>
        /// Fabriken laddar via en redan öppen anslutning.
        /// </summary>
        protected DbRecordFactory(DataConnection dataConnection) : this(dataConnection.DbCoreConnection)
        {
            m_DataConnection = dataConnection;
        }

        /// <summary>
        /// Sätter tabellens egenskaper.
        /// </summary>
        protected virtual void FinalConstruct()
        {
        }
        #endregion

        #region Abstrakta medlemmar
        public abstract DbRecord CreateDbRecord(DbRecordset recordset, IDataRecord rec, BitArray loadedColumns);
        public abstract DbRecord CreateDbRecord(DbRecordset recordset);
        public abstract DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, object[] conditions, object[] orderBy);
        public abstract DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, DbSqlStatement sqlStatement, DataConnection existingDataConnection);
        public abstract DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, CVal[] conditions, OBVal[] orderBy);
        public abstract DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, string whereSql, string orderBy);
        public abstract DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, DbRecordset.CreateEmptyFlags emptyFlags);
        public abstract DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, string whereSql, string orderBy, params DbParam[] prms);
        public abstract DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, int PageNumber, int PageSize, string whereSql, string orderBy, params DbParam[] prms);
        public abstract DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, int[] Columns, string FreeSQL, params DbParam[] Params);
        public abstract DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, int[] Columns, string FreeSQL, string OrderBy, DbParam[] Params);
        public abstract DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, int PageNumber, int PageSize, int[] Columns, DbJoinTypeEnum joinType, string TableJoin, string FreeSQL, string OrderSQL, params DbParam[] Params);

        /// <summary>
        /// En likadan fabrik mot en annan anslutning.
        /// </summary>
        public abstract DbRecordFactory CreateCopy(DbCoreConnection connection);
        #endregion

        #region Intern åtkomst
        internal DbCoreConnection DbCoreConnection
        {
            get { return m_DbCoreConnection; }
        }

        internal DataConnection DataConnection
        {
            get { return m_DataConnection; }
        }

        internal string TableName
        {
            get { return m_TableName; }
        }

        internal string[] Columns
        {
            get { return m_Columns; }
        }

        internal int IdentityColumn
        {
            get { return m_IdentityColumn; }
        }

        /// <summary>
        /// De valda kolumnerna, eller de förladdade (alla) när inget val gjorts.
        /// </summary>
        internal BitArray LoadedColumns(int[] columns)
        {
            // A null list gives a copy of m_PreloadedColumns, or all columns set when that is null
            // too.
            if (columns == null)
                return new BitArray(m_PreloadedColumns ?? new BitArray(m_Columns.Length, true));

            // Columns {0, 2} on a four-column table give bits 1,0,1,0; a duplicate index just sets
            // its bit again, and an index outside the table makes the BitArray indexer throw
            // ArgumentOutOfRangeException. Each call returns a fresh BitArray, so callers may
            // change it.
            BitArray loaded = new BitArray(m_Columns.Length);
            foreach (int column in columns)
                loaded[column] = true;
            return loaded;
        }

        internal string ReplaceTable(string sql)
        {
            // Replaces every "{TABLE}" with m_TableName as it stands, without quoting.
            return sql.Replace("{TABLE}", m_TableName);
        }
        #endregion
    }
    #endregion

    #region DbRecordFactory<TRst, TRec> Class
    /// <summary>
    /// Fabrik med typade laddningsmetoder; var och en går via tabellens CreateDbRecordset.
    /// </summary>
    public abstract class DbRecordFactory<TRst, TRec> : DbRecordFactory
        where TRst : DbRecordset
        where TRec : DbRecord
    {
        #region Konstruktor
        protected DbRecordFactory(DbCoreConnection dbCoreConnection) : base(dbCoreConnection)
        {
        }

        protected DbRecordFactory(DataConnection dataConnection) : base(dataConnection)
        {
        }
        #endregion

        #region Laddning
        public TRst LoadConditional(CVal[] conditions, OBVal[] orderBy)
        {
            // Each typed Load casts what CreateDbRecordset returns, so an override that returns
            // another recordset type makes the cast throw InvalidCastException.
            return (TRst)CreateDbRecordset(this, conditions, orderBy);
        }

        public TRst LoadRecordset(string whereSql, string orderBy)
        {
            return (TRst)CreateDbRecordset(this, whereSql, orderBy);
        }

        public TRst LoadRecordset(string whereSql, params DbParam[] prms)
        {
            // Passing null as ORDER BY selects the overload that takes a parameter array.
            return (TRst)CreateDbRecordset(this, whereSql, null, prms);
        }

        /// <summary>
        /// Laddar de valda kolumnerna med fri SQL där {COLUMNS} och {TABLE} ersätts.
        /// </summary>
        public TRst LoadRecordset(int[] columns, string freeSql, params DbParam[] prms)
        {
            // null columns select the factory's default columns.
            return (TRst)CreateDbRecordset(this, columns, freeSql, prms);
        }
        #endregion
    }
    #endregion
}
