/*
 * Builds the pieces a SELECT needs: DbParam wraps one named value as an NpgsqlParameter, CVal and
 * OBVal turn column positions into WHERE and ORDER BY text, and DbSqlStatement fills in the
 * {TABLE} and {COLUMNS} markers of an SQL template. DbSqlStatement records the chosen columns as a
 * bit set, which DbRecordset and DbRecord use to map reader fields back to column positions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Npgsql;
using NpgsqlTypes;

namespace Cydemex.TalroZa.Server.DbCore
{
    #region Typer
    public enum ColumnTypes
    {
        /// <summary>
        /// CreateParameter maps Int to NpgsqlDbType.Integer and Char to Varchar.
        /// </summary>
        Int,
        Char
    }

    public enum OBEnum
    {
        /// <summary>
        /// OBVal writes the member name itself into the SQL, so ASC appears as text.
        /// </summary>
        ASC
    }

    public enum DbJoinTypeEnum
    {
        Inner,
        Left
    }

    public enum DbTableType
    {
        Table,
        View,
        Ordinary
    }

    /// <summary>
    /// Ett kolumnurval.
    /// </summary>
    public class DbColumns
    {
    }
    #endregion

    #region DbParam Class
    /// <summary>
    /// En parameter som binds till @NAMN i SQL-satsen, med eller utan @ i namnet.
    /// </summary>
    public class DbParam
    {
        private string m_Name;
        private ColumnTypes? m_Type;
        private object m_Value;

        public DbParam(string name, ColumnTypes type, object value) : this(name, value)
        {
            m_Type = type;
        }

        internal DbParam(string name, object value)
        {
            // TrimStart removes every leading @, so "@x" and "x" both bind the placeholder @x.
            m_Name = name.TrimStart('@');
            // null becomes DBNull.Value, which Npgsql sends as SQL NULL.
            m_Value = value ?? DBNull.Value;
        }

        internal string Name
        {
            get { return m_Name; }
        }

        internal NpgsqlParameter CreateParameter()
        {
            NpgsqlParameter parameter = new NpgsqlParameter(m_Name, m_Value);
            // Without a type Npgsql infers the database type from the value.
            if (m_Type.HasValue)
                parameter.NpgsqlDbType = m_Type == ColumnTypes.Int ? NpgsqlDbType.Integer : NpgsqlDbType.Varchar;
            return parameter;
        }
    }
    #endregion

    #region CVal Class
    /// <summary>
    /// Ett villkor: kolumnen har värdet.
    /// </summary>
    public class CVal
    {
        private int m_Column;
        private object m_Value;

        public CVal(int column, object value)
        {
            m_Column = column;
            m_Value = value;
        }

        internal static string ToSql(DbRecordFactory factory, CVal[] conditions)
        {
            // Placeholders follow array position, C0, C1 and so on, matching the names ToParams
            // gives; an empty array gives empty text.
            return string.Join(" AND ", conditions.Select((c, i) => factory.Columns[c.m_Column] + " = @C" + i));
        }

        internal static DbParam[] ToParams(CVal[] conditions)
        {
            return conditions.Select((c, i) => new DbParam("C" + i, c.m_Value)).ToArray();
        }
    }
    #endregion

    #region OBVal Class
    /// <summary>
    /// Sortering på en kolumn.
    /// </summary>
    public class OBVal
    {
        private int m_Column;
        private OBEnum m_Order;

        public OBVal(int column, OBEnum order)
        {
            m_Column = column;
            m_Order = order;
        }

        internal static string ToSql(DbRecordFactory factory, OBVal[] orderBy)
        {
            // A null orderBy gives an empty string.
            return string.Join(", ", (orderBy ?? new OBVal[0]).Select(o => factory.Columns[o.m_Column] + " " + o.m_Order));
        }
    }
    #endregion

    #region DbSqlStatement Class
    /// <summary>
    /// En SELECT-sats mot fabrikens tabell: {COLUMNS} blir de valda kolumnerna och {TABLE} tabellens namn.
    /// </summary>
    public class DbSqlStatement
    {
        private DbRecordFactory m_Factory;
        private BitArray m_Columns;
        private string m_Sql;
        private DbParam[] m_Params;

        /// <param name="columns">Valda kolumner, null för fabrikens förvalda.</param>
        internal DbSqlStatement(DbRecordFactory factory, int[] columns, string sql, DbParam[] prms)
        {
            m_Factory = factory;
            m_Columns = factory.LoadedColumns(columns);
            List<string> selected = new List<string>();
            // Columns are taken in ascending index order and qualified with the table name, as in
            // "table.col", so the reader's field order follows the bit set, which DbRecord depends
            // on.
            for (int i = 0; i < m_Columns.Length; i++)
            {
                if (m_Columns[i])
                    selected.Add(factory.TableName + "." + factory.Columns[i]);
            }
            // {TABLE} is replaced first, then {COLUMNS}.
            m_Sql = factory.ReplaceTable(sql).Replace("{COLUMNS}", string.Join(", ", selected));
            // Null parameters become an empty array so the loop in CreateCommand has something to
            // iterate.
            m_Params = prms ?? new DbParam[0];
        }

        internal DbRecordFactory Factory
        {
            get { return m_Factory; }
        }

        internal BitArray Columns
        {
            get { return m_Columns; }
        }

        internal NpgsqlCommand CreateCommand(DataConnection dataConnection)
        {
            return dataConnection.CreateCommand(m_Sql, m_Params);
        }
    }
    #endregion
}
