/*
 * Holds one table row as an array of values indexed by the factory's column positions, with one
 * bit set marking which columns were loaded and another marking which changed since the last Save.
 * Typed getters and setters in subclasses go through GetValue, which refuses unloaded columns, and
 * SetValue, which marks a column both loaded and changed. Save turns the changed columns into a
 * parameterised UPDATE and Delete issues a DELETE; both are keyed on the identity column and run
 * through the factory's DbCoreConnection.ExecuteModify.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Cydemex.TalroZa.Server.DbCore
{
    #region DbRecord Class
    /// <summary>
    /// En post i en recordset; håller bara de kolumner som laddades.
    /// </summary>
    public abstract class DbRecord
    {
        #region Privata variabler
        private DbRecordset m_Recordset;
        private object[] m_Values;
        private BitArray m_LoadedColumns;
        private BitArray m_ChangedColumns;
        #endregion

        #region Konstruktor
        /// <summary>
        /// En ny post där recordsetens kolumner är null.
        /// </summary>
        public DbRecord(DbRecordset Recordset) : this(Recordset, null, Recordset.LoadedColumns)
        {
        }

        /// <summary>
        /// Läser de laddade kolumnerna i ordning ur Rec.
        /// </summary>
        public DbRecord(DbRecordset Recordset, IDataRecord Rec, BitArray LoadedColumns)
        {
            m_Recordset = Recordset;
            // Copied so that columns loaded later by SetValue on this record leave the recordset's
            // bit set unchanged.
            m_LoadedColumns = new BitArray(LoadedColumns);
            m_ChangedColumns = new BitArray(LoadedColumns.Length);
            m_Values = new object[LoadedColumns.Length];
            // ordinal advances only on loaded columns, because the reader holds just those fields
            // in column order: with loaded bits 1,0,1 the record puts reader fields 0 and 1 into
            // columns 0 and 2, and column 1 stays unloaded. Without a reader each loaded column
            // starts as DBNull.Value.
            for (int column = 0, ordinal = 0; column < m_Values.Length; column++)
            {
                if (LoadedColumns[column])
                    m_Values[column] = Rec == null ? DBNull.Value : Rec.GetValue(ordinal++);
            }
        }
        #endregion

        #region Värden
        internal object GetValue(int column)
        {
            if (!m_LoadedColumns[column])
                throw new InvalidOperationException("Kolumnen är inte laddad: " + m_Recordset.Factory.Columns[column]);
            return m_Values[column];
        }

        private void SetValue(int column, object value)
        {
            // Setting a column that was not loaded makes it loaded, so GetValue on it works
            // afterwards.
            m_Values[column] = value;
            m_LoadedColumns[column] = true;
            m_ChangedColumns[column] = true;
        }

        protected int GetAsLong(int column)
        {
            // Reads the value as an int through Convert.ToInt32.
            return Convert.ToInt32(GetValue(column));
        }

        protected void SetAsLong(int column, int value)
        {
            SetValue(column, value);
        }

        protected string GetAsString(int column)
        {
            return Convert.ToString(GetValue(column));
        }

        protected void SetAsString(int column, string value)
        {
            SetValue(column, value);
        }

        protected DateTime GetAsDateTime(int column)
        {
            return Convert.ToDateTime(GetValue(column));
        }

        protected void SetAsDateTime(int column, DateTime value)
        {
            SetValue(column, value);
        }

        protected bool GetAsBoolean(int column)
        {
            return Convert.ToBoolean(GetValue(column));
        }

        protected void SetAsBoolean(int column, bool value)
        {
            SetValue(column, value);
        }

        protected bool GetIsNull(int column)
        {
            return GetValue(column) == DBNull.Value;
        }

        protected void SetIsNull(int column, bool isNull)
        {
            // Only true has an effect; false leaves the current value and its change flag as they
            // are.
            if (isNull)
                SetValue(column, DBNull.Value);
        }

        protected bool GetIsFieldChanged(int column)
        {
            return m_ChangedColumns[column];
        }
        #endregion

        #region Spara och ta bort
        /// <summary>
        /// Skriver de ändrade kolumnerna till raden med postens identitet.
        /// </summary>
        public void Save()
        {
            DbRecordFactory factory = m_Recordset.Factory;
            List<string> assignments = new List<string>();
            List<DbParam> prms = new List<DbParam>();
            // With columns 0 and 3 changed this yields "UPDATE table SET c0 = @P0, c3 = @P3 WHERE
            // id = @ID" with parameters P0, P3 and ID.
            for (int column = 0; column < m_Values.Length; column++)
            {
                if (m_ChangedColumns[column])
                {
                    assignments.Add(factory.Columns[column] + " = @P" + column);
                    prms.Add(new DbParam("P" + column, m_Values[column]));
                }
            }
            // With nothing changed no statement runs at all.
            if (assignments.Count == 0)
                return;

            prms.Add(IdentityParam());
            factory.DbCoreConnection.ExecuteModify(factory.ReplaceTable("UPDATE {TABLE} SET " + string.Join(", ", assignments) + IdentityWhere()), prms.ToArray());
            // Flags are cleared only after ExecuteModify returns, so an update that throws keeps
            // them for another Save.
            m_ChangedColumns.SetAll(false);
        }

        /// <summary>
        /// Tar bort raden med postens identitet.
        /// </summary>
        /// <param name="removeFromRecordset">Om posten också ska tas bort ur sin recordset.</param>
        public void Delete(bool removeFromRecordset)
        {
            DbRecordFactory factory = m_Recordset.Factory;
            factory.DbCoreConnection.ExecuteModify(factory.ReplaceTable("DELETE FROM {TABLE}" + IdentityWhere()), IdentityParam());
            // The row is deleted either way; the flag only decides whether the recordset's list
            // drops this record too.
            if (removeFromRecordset)
                m_Recordset.Remove(this);
        }

        private string IdentityWhere()
        {
            return " WHERE " + m_Recordset.Factory.Columns[m_Recordset.Factory.IdentityColumn] + " = @ID";
        }

        private DbParam IdentityParam()
        {
            // GetValue throws here when the identity column was not loaded into this record.
            return new DbParam("ID", GetValue(m_Recordset.Factory.IdentityColumn));
        }
        #endregion
    }
    #endregion

    #region DbRecord<TRst> Class
    public abstract class DbRecord<TRst> : DbRecord where TRst : DbRecordset
    {
        public DbRecord(DbRecordset Recordset) : base(Recordset)
        {
        }

        public DbRecord(DbRecordset Recordset, IDataRecord Rec, BitArray LoadedColumns) : base(Recordset, Rec, LoadedColumns)
        {
        }
    }
    #endregion
}
