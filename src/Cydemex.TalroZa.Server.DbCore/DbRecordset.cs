/*
 * Loads rows from the factory's table into DbRecord objects, keeping which columns were loaded and
 * the .NET type of each loaded field. Every constructor of the typed subclass chains down to one
 * of two base constructors: the one that builds an empty recordset, or the one that runs a
 * DbSqlStatement. WHERE text, CVal and OBVal lists, parameter lists and paging thus all end up as
 * "SELECT {COLUMNS} FROM {TABLE} ..." text. Rows are read in reader order and each is handed to
 * the factory's CreateDbRecord; ToDataTable turns the loaded columns and rows into a DataTable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Npgsql;

namespace Cydemex.TalroZa.Server.DbCore
{
    #region DbRecordset Class
    /// <summary>
    /// Posterna som en SELECT mot fabrikens tabell gav.
    /// </summary>
    public abstract class DbRecordset
    {
        public enum CreateEmptyFlags
        {
            None
        }

        #region Privata variabler
        private DbRecordFactory m_Factory;
        private BitArray m_LoadedColumns;
        private Type[] m_ColumnTypes;
        protected List<DbRecord> m_Records = new List<DbRecord>();
        #endregion

        #region Konstruktor
        /// <summary>
        /// En tom recordset med de angivna kolumnerna, eller fabrikens förvalda.
        /// </summary>
        protected DbRecordset(DbRecordFactory factory, BitArray loadedColumns)
        {
            m_Factory = factory;
            // A given bit set is stored as it is, not copied.
            m_LoadedColumns = loadedColumns ?? factory.LoadedColumns(null);
            // Without a reader no field types are known, so each loaded column is typed object.
            m_ColumnTypes = Enumerable.Repeat(typeof(object), m_LoadedColumns.Cast<bool>().Count(b => b)).ToArray();
        }

        /// <summary>
        /// Laddar satsen, via den givna anslutningen, fabrikens eller en egen.
        /// </summary>
        protected DbRecordset(DbRecordFactory factory, DbSqlStatement statement, DataConnection existingDataConnection)
        {
            m_Factory = factory;
            m_LoadedColumns = statement.Columns;

            // The connection is the given one, else the factory's, else a new one that the finally
            // block disposes; the first two stay open after loading.
            DataConnection givenConnection = existingDataConnection ?? factory.DataConnection;
            DataConnection dataConnection = givenConnection ?? new DataConnection(factory.DbCoreConnection);
            try
            {
                using (NpgsqlCommand command = statement.CreateCommand(dataConnection))
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    // The reader's fields are the loaded columns in ascending index order, so
                    // m_ColumnTypes[i] belongs to the i-th loaded column, which ToDataTable relies
                    // on.
                    m_ColumnTypes = Enumerable.Range(0, reader.FieldCount).Select(reader.GetFieldType).ToArray();
                    while (reader.Read())
                        m_Records.Add(factory.CreateDbRecord(this, reader, m_LoadedColumns));
                }
            }
            finally
            {
                if (givenConnection == null)
                    dataConnection.Dispose();
            }
        }
        #endregion

        #region Publika medlemmar
        public int Count
        {
            get { return m_Records.Count; }
        }

        /// <summary>
        /// En DataTable med tabellens namn och en kolumn per laddad kolumn.
        /// </summary>
        public DataTable ToDataTable()
        {
            DataTable table = new DataTable(m_Factory.TableName);
            // Maps DataTable column i to a table column index: with loaded bits 0,1,1 it holds 1
            // and 2, and each DataTable column's type is m_ColumnTypes at the same position i.
            List<int> columns = Enumerable.Range(0, m_LoadedColumns.Length).Where(i => m_LoadedColumns[i]).ToList();
            for (int i = 0; i < columns.Count; i++)
                table.Columns.Add(m_Factory.Columns[columns[i]], m_ColumnTypes[i]);
            foreach (DbRecord record in m_Records)
                table.Rows.Add(columns.Select(record.GetValue).ToArray());
            return table;
        }
        #endregion

        #region Intern åtkomst
        internal DbRecordFactory Factory
        {
            get { return m_Factory; }
        }

        internal BitArray LoadedColumns
        {
            get { return m_LoadedColumns; }
        }

        internal void Remove(DbRecord record)
        {
            m_Records.Remove(record);
        }

        protected static string Clause(string keyword, string sql)
        {
            // Clause(" WHERE ", "a = 1") gives " WHERE a = 1"; null or empty SQL gives an empty
            // string, so the keyword is dropped too.
            return string.IsNullOrEmpty(sql) ? "" : keyword + sql;
        }

        protected static string Page(int pageNumber, int pageSize)
        {
            // Page(3, 20) gives " LIMIT 20 OFFSET 40"; a page size of 0 or less adds no limit.
            return pageSize > 0 ? " LIMIT " + pageSize + " OFFSET " + (pageNumber - 1) * pageSize : "";
        }
        #endregion
    }
    #endregion

    #region DbRecordset<TRec> Class
    /// <summary>
    /// Typad recordset; konstruktorerna lämnar över till den gemensamma laddningen.
    /// </summary>
    public abstract class DbRecordset<TRec> : DbRecordset, IEnumerable<TRec> where TRec : DbRecord
    {
        #region Konstruktorer
        /// <summary>
        /// Passing null makes the base constructor take the factory's default columns.
        /// </summary>
        public DbRecordset(DbRecordFactory RecordFactory, CreateEmptyFlags emptyFlags) : base(RecordFactory, (BitArray)null)
        {
        }

        public DbRecordset(DbRecordFactory RecordFactory, CVal[] Conditions) : this(RecordFactory, Conditions, (OBVal[])null)
        {
        }

        /// <summary>
        /// Varje parameter är ett villkor på kolumnen med samma namn.
        /// </summary>
        public DbRecordset(DbRecordFactory RecordFactory, DbParam[] Params)
            : this(RecordFactory, string.Join(" AND ", Params.Select(p => p.Name + " = @" + p.Name)), null, Params)
        {
        }

        public DbRecordset(DbRecordFactory RecordFactory, object[] Conditions) : this(RecordFactory, Conditions, (object[])null)
        {
        }

        public DbRecordset(DbRecordFactory RecordFactory, CVal[] Conditions, OBVal[] OrderBy)
            : this(RecordFactory, CVal.ToSql(RecordFactory, Conditions), OBVal.ToSql(RecordFactory, OrderBy), CVal.ToParams(Conditions))
        {
        }

        /// <summary>
        /// Loads through ExistingDataConnection when it is not null.
        /// </summary>
        public DbRecordset(DbRecordFactory RecordFactory, DbSqlStatement SqlStatement, DataConnection ExistingDataConnection) : base(RecordFactory, SqlStatement, ExistingDataConnection)
        {
        }

        /// <summary>
        /// Villkoren är CVal och sorteringen OBVal.
        /// </summary>
        public DbRecordset(DbRecordFactory RecordFactory, object[] Conditions, object[] OrderBy)
            : this(RecordFactory, Conditions.Cast<CVal>().ToArray(), OrderBy == null ? null : OrderBy.Cast<OBVal>().ToArray())
        {
        }

        /// <summary>
        /// An empty parameter array is passed on.
        /// </summary>
        public DbRecordset(DbRecordFactory RecordFactory, string WhereSql, string OrderBy) : this(RecordFactory, WhereSql, OrderBy, new DbParam[0])
        {
        }

        /// <summary>
        /// Satsen laddas med en kopia av dess fabrik mot den angivna anslutningen.
        /// </summary>
        public DbRecordset(DbCoreConnection DbCoreConnection, DbSqlStatement SqlStatement, DataConnection ExistingDataConnection)
            : this(SqlStatement.Factory.CreateCopy(DbCoreConnection), SqlStatement, ExistingDataConnection)
        {
        }

        /// <summary>
        /// Page 0 with size 0 leaves out LIMIT and OFFSET, so every matching row loads.
        /// </summary>
        public DbRecordset(DbRecordFactory RecordFactory, string WhereSql, string OrderBy, DbParam[] Params) : this(RecordFactory, 0, 0, WhereSql, OrderBy, Params)
        {
        }

        /// <summary>
        /// Sidan PageNumber (från 1) med PageSize poster; PageSize 0 ger alla.
        /// </summary>
        public DbRecordset(DbRecordFactory RecordFactory, int PageNumber, int PageSize, string WhereSql, string OrderBy, DbParam[] Params)
            : this(RecordFactory, (int[])null, "SELECT {COLUMNS} FROM {TABLE}" + Clause(" WHERE ", WhereSql) + Clause(" ORDER BY ", OrderBy) + Page(PageNumber, PageSize), Params)
        {
        }

        /// <summary>
        /// En tom recordset med de laddade kolumnerna, mot den angivna anslutningen.
        /// </summary>
        public DbRecordset(DbCoreConnection DbCoreConnection, DbRecordFactory RecordFactory, DbColumns Columns, BitArray LoadedColumns, BitArray NotifiedColumns)
            : base(RecordFactory.CreateCopy(DbCoreConnection), LoadedColumns)
        {
        }

        /// <summary>
        /// Null Columns, as passed by the paging chain, selects the factory's default columns.
        /// </summary>
        public DbRecordset(DbRecordFactory RecordFactory, int[] Columns, string FreeSQL, DbParam[] Params)
            : base(RecordFactory, new DbSqlStatement(RecordFactory, Columns, FreeSQL, Params), null)
        {
        }

        /// <summary>
        /// FreeSQL och OrderSQL är satsens WHERE- och ORDER BY-delar.
        /// </summary>
        public DbRecordset(DbRecordFactory RecordFactory, int PageNumber, int PageSize, int[] Columns, DbJoinTypeEnum joinType, string TableJoin, string FreeSQL, string OrderSQL, DbParam[] Params)
            : this(RecordFactory, Columns, "SELECT {COLUMNS} FROM {TABLE} " + joinType.ToString().ToUpper() + " JOIN " + TableJoin + " " + FreeSQL + " " + OrderSQL + Page(PageNumber, PageSize), Params)
        {
        }
        #endregion

        #region Publika medlemmar
        public TRec this[int index]
        {
            // Throws InvalidCastException when the record at index is not a TRec; List checks the
            // index itself.
            get { return (TRec)m_Records[index]; }
        }

        public IEnumerator<TRec> GetEnumerator()
        {
            // Each record is cast only when enumeration reaches it.
            return m_Records.Cast<TRec>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }
    #endregion
}
