/*
 * Gives typed access to two tables, BA_ANV and TI_STAMPLINGSKODER, through the DbCore record
 * layer. Each record class exposes every column as a typed property plus IsNull and IsChanged
 * properties, all addressed by an integer column constant passed to the base getters and setters.
 * The recordset classes add nothing of their own and only forward each constructor overload to
 * DbRecordset. FctBA_ANV ties BA_ANV together: its overrides build RecBA_ANV and RstBA_ANV objects
 * for the generic base code, and FinalConstruct declares the schema, table name and column names,
 * whose order must match the c constants in RecBA_ANV.
 */
using System;
using System.Collections;
using Cydemex.TalroZa.Server.DbCore;

namespace Cydemex.TalroZa.Server.DbTables
{
    /// <summary>
    /// Record class for table 'BA_ANV'
    /// </summary>
    [Serializable]
    public class RecBA_ANV : DbRecord<RstBA_ANV>
    {
        #region Public properties

		/// <summary>
		/// Each column has three properties keyed by the same constant: the value, its null flag
		/// and its changed flag. LOP_NR_ANV is read and written as int through GetAsLong and
		/// SetAsLong with index cLOP_NR_ANV, which is 0.
		/// </summary>
		public int fLOP_NR_ANV 
		{
			get { return GetAsLong( cLOP_NR_ANV ); }
			set { SetAsLong( cLOP_NR_ANV, value ); }
		}
		/// <summary>
		/// The null flag has its own setter, which passes the given bool to SetIsNull for column 0,
		/// separate from the value setter above.
		/// </summary>
		public bool fLOP_NR_ANVIsNull 
		{
			get { return GetIsNull( cLOP_NR_ANV ); }
			set { SetIsNull( cLOP_NR_ANV, value ); }
		}
		/// <summary>
		/// Read-only, because the changed state is only reported by GetIsFieldChanged and is not
		/// set from this class.
		/// </summary>
		public bool fLOP_NR_ANVIsChanged 
		{
			get { return GetIsFieldChanged( cLOP_NR_ANV );	}
		}

		/// <summary>
		/// LOP_NR_ANVGRP is index 1 and, like the other integer column, goes through the GetAsLong
		/// and SetAsLong pair.
		/// </summary>
		public int fLOP_NR_ANVGRP 
		{
			get { return GetAsLong( cLOP_NR_ANVGRP ); }
			set { SetAsLong( cLOP_NR_ANVGRP, value ); }
		}
		public bool fLOP_NR_ANVGRPIsNull 
		{
			get { return GetIsNull( cLOP_NR_ANVGRP ); }
			set { SetIsNull( cLOP_NR_ANVGRP, value ); }
		}
		public bool fLOP_NR_ANVGRPIsChanged 
		{
			get { return GetIsFieldChanged( cLOP_NR_ANVGRP );	}
		}

		/// <summary>
		/// String columns use GetAsString and SetAsString instead; SIGNATUR is index 2, which
		/// matches the third name in the column list of FctBA_ANV.
		/// </summary>
		public string fSIGNATUR 
		{
			get { return GetAsString( cSIGNATUR ); }
			set { SetAsString( cSIGNATUR, value ); }
		}
		public bool fSIGNATURIsNull 
		{
			get { return GetIsNull( cSIGNATUR ); }
			set { SetIsNull( cSIGNATUR, value ); }
		}
		public bool fSIGNATURIsChanged 
		{
			get { return GetIsFieldChanged( cSIGNATUR );	}
		}

		public string fNAMN 
		{
			get { return GetAsString( cNAMN ); }
			set { SetAsString( cNAMN, value ); }
		}
		public bool fNAMNIsNull 
		{
			get { return GetIsNull( cNAMN ); }
			set { SetIsNull( cNAMN, value ); }
		}
		public bool fNAMNIsChanged 
		{
			get { return GetIsFieldChanged( cNAMN );	}
		}

		/// <summary>
		/// EXTERN_ANVANDARE is index 4, the fifth entry in the factory's column list.
		/// </summary>
		public string fEXTERN_ANVANDARE 
		{
			get { return GetAsString( cEXTERN_ANVANDARE ); }
			set { SetAsString( cEXTERN_ANVANDARE, value ); }
		}
		public bool fEXTERN_ANVANDAREIsNull 
		{
			get { return GetIsNull( cEXTERN_ANVANDARE ); }
			set { SetIsNull( cEXTERN_ANVANDARE, value ); }
		}
		public bool fEXTERN_ANVANDAREIsChanged 
		{
			get { return GetIsFieldChanged( cEXTERN_ANVANDARE );	}
		}

		/// <summary>
		/// VILANDE is index 5, the last column, and is handled as a string like SIGNATUR and NAMN.
		/// </summary>
		public string fVILANDE 
		{
			get { return GetAsString( cVILANDE ); }
			set { SetAsString( cVILANDE, value ); }
		}
		public bool fVILANDEIsNull 
		{
			get { return GetIsNull( cVILANDE ); }
			set { SetIsNull( cVILANDE, value ); }
		}
		public bool fVILANDEIsChanged 
		{
			get { return GetIsFieldChanged( cVILANDE );	}
		}
        #endregion


        #region Public constants

		/// <summary>
		/// These values are positions in the m_Columns array set by FctBA_ANV.FinalConstruct: 0 is
		/// "LOP_NR_ANV" and 5 is "VILANDE". If that array or these values are reordered without the
		/// other, each property reads and writes a different column.
		/// </summary>
		public const int cLOP_NR_ANV = 0;
		public const int cLOP_NR_ANVGRP = 1;
		public const int cSIGNATUR = 2;
		public const int cNAMN = 3;
		public const int cEXTERN_ANVANDARE = 4;
		public const int cVILANDE = 5;
        #endregion


        #region Construction & destruction

		/// <summary>
		/// Builds a record tied only to its recordset, with no row data;
		/// FctBA_ANV.CreateDbRecord(recordset) creates records through this overload.
		/// </summary>
		public RecBA_ANV( DbRecordset Recordset ) : base( Recordset )
		{
		}

		/// <summary>
		/// Builds a record from a data row, handing the row and the LoadedColumns mask to the base;
		/// FctBA_ANV uses this overload when it is given an IDataRecord.
		/// </summary>
		public RecBA_ANV( DbRecordset Recordset, System.Data.IDataRecord Rec, BitArray LoadedColumns ) : base( Recordset, Rec, LoadedColumns )
		{
		}
        #endregion
    }


    /// <summary>
    /// Recordset class for table 'BA_ANV'
    /// </summary>
    [Serializable]
    public class RstBA_ANV : DbRecordset<RecBA_ANV>
    {
        #region Construction & destruction

		/// <summary>
		/// Each constructor here only forwards its arguments to the matching DbRecordset base
		/// constructor. They differ in how rows are selected: empty-set flags, CVal or object
		/// conditions, parameters, a prepared DbSqlStatement, raw WHERE and ORDER BY text, or
		/// paging by PageNumber and PageSize.
		/// </summary>
		public RstBA_ANV( DbRecordFactory RecordFactory, DbRecordset.CreateEmptyFlags emptyFlags ) : base( RecordFactory, emptyFlags )
		{}

		public RstBA_ANV( DbRecordFactory RecordFactory, CVal[] Conditions ) : base( RecordFactory, Conditions )
		{}

		public RstBA_ANV( DbRecordFactory RecordFactory, DbParam[] Params ) : base( RecordFactory, Params )
		{}

		public RstBA_ANV( DbRecordFactory RecordFactory, object[] Conditions ) : base( RecordFactory, Conditions )
		{}

		public RstBA_ANV( DbRecordFactory RecordFactory, CVal[] Conditions, OBVal[] OrderBy ) : base( RecordFactory, Conditions, OrderBy )
		{}

		/// <summary>
		/// An existing DataConnection travels with the statement and is passed on to the base
		/// unchanged.
		/// </summary>
		public RstBA_ANV( DbRecordFactory RecordFactory, DbSqlStatement SqlStatement, DataConnection ExistingDataConnection ) : base( RecordFactory, SqlStatement, ExistingDataConnection )
		{}

		public RstBA_ANV( DbRecordFactory RecordFactory, object[] Conditions, object[] OrderBy ) : base( RecordFactory, Conditions, OrderBy )
		{}

		public RstBA_ANV(DbRecordFactory RecordFactory, string WhereSql, string OrderBy ) : base( RecordFactory, WhereSql, OrderBy )
		{}

		/// <summary>
		/// Unlike the other overloads this one takes a DbCoreConnection instead of a record
		/// factory.
		/// </summary>
		public RstBA_ANV( DbCoreConnection DbCoreConnection, DbSqlStatement SqlStatement, DataConnection ExistingDataConnection ) : base( DbCoreConnection, SqlStatement, ExistingDataConnection )
			{}

		public RstBA_ANV( DbRecordFactory RecordFactory, string WhereSql, string OrderBy, DbParam[] Params ) : base( RecordFactory, WhereSql, OrderBy, Params )
		{}

		public RstBA_ANV( DbRecordFactory RecordFactory, int PageNumber, int PageSize, string WhereSql, string OrderBy, DbParam[] Params ) : base( RecordFactory, PageNumber, PageSize, WhereSql, OrderBy, Params )
		{}

		/// <summary>
		/// Column metadata and two BitArray masks, for loaded and notified columns, are passed
		/// straight through.
		/// </summary>
		public RstBA_ANV( DbCoreConnection DbCoreConnection, DbRecordFactory RecordFactory, DbColumns Columns, BitArray LoadedColumns, BitArray NotifiedColumns )  : base( DbCoreConnection, RecordFactory, Columns, LoadedColumns, NotifiedColumns )
		{}

		public RstBA_ANV( DbRecordFactory RecordFactory, int[] Columns, string FreeSQL, DbParam[] Params ) : base( RecordFactory, Columns, FreeSQL, Params)
		{}

		/// <summary>
		/// The widest overload combines paging, a column subset, a join type with its join text,
		/// and free WHERE and ORDER text with parameters.
		/// </summary>
		public RstBA_ANV( DbRecordFactory RecordFactory, int PageNumber, int PageSize, int[] Columns, DbJoinTypeEnum joinType, string TableJoin, string FreeSQL, string OrderSQL, DbParam[] Params ) : base( RecordFactory, PageNumber, PageSize, Columns, joinType, TableJoin, FreeSQL, OrderSQL, Params )
		{}
        #endregion
    }



    /// <summary>
    /// Record factory class for table 'BA_ANV'
    /// </summary>
    [Serializable]
    public class FctBA_ANV : DbRecordFactory<RstBA_ANV,RecBA_ANV>
    {
        #region Construction & destruction

		/// <summary>
		/// The factory can be built on either a DbCoreConnection or a DataConnection; CreateCopy
		/// uses the DbCoreConnection form.
		/// </summary>
		public FctBA_ANV( DbCoreConnection DbCoreConnection ) : base( DbCoreConnection )
		{}

		public FctBA_ANV( DataConnection DataConnection ) : base( DataConnection )
		{}

		/// <summary>
		/// The CreateDbRecord and CreateDbRecordset overrides let base code that only knows
		/// DbRecordFactory obtain RecBA_ANV and RstBA_ANV objects; each one forwards to the
		/// matching constructor in a single line.
		/// </summary>
		public override DbRecord CreateDbRecord( DbRecordset recordset, System.Data.IDataRecord rec, BitArray loadedColumns )
		{
			return new RecBA_ANV( recordset, rec, loadedColumns );
		}

		public override DbRecord CreateDbRecord( DbRecordset recordset )
		{
			return new RecBA_ANV( recordset );
		}

		public override DbRecordset CreateDbRecordset( DbRecordFactory recordFactory, object[] conditions, object[] orderBy )
		{
			return new RstBA_ANV( recordFactory, conditions, orderBy );
		}

		public override DbRecordset CreateDbRecordset( DbRecordFactory recordFactory, DbSqlStatement sqlStatement, DataConnection existingDataConnection )
		{
			return new RstBA_ANV( recordFactory, sqlStatement, existingDataConnection );
		}

		public override DbRecordset CreateDbRecordset( DbRecordFactory recordFactory, CVal[] conditions, OBVal[] orderBy )
		{
			return new RstBA_ANV( recordFactory, conditions, orderBy );
		}
		
		public override DbRecordset CreateDbRecordset( DbRecordFactory recordFactory, string whereSql, string orderBy )
		{
			return new RstBA_ANV( recordFactory, whereSql, orderBy );
		}

		public override DbRecordset CreateDbRecordset( DbRecordFactory recordFactory, DbRecordset.CreateEmptyFlags emptyFlags )
		{
			return new RstBA_ANV( recordFactory, emptyFlags );
		}

		/// <summary>
		/// With params, callers can list DbParam values inline; the resulting array is handed to
		/// RstBA_ANV as it is.
		/// </summary>
		public override DbRecordset CreateDbRecordset( DbRecordFactory recordFactory, string whereSql, string orderBy, params DbParam[] prms )
		{
			return new RstBA_ANV( recordFactory, whereSql, orderBy, prms );
		}

		/// <summary>
		/// Paging variant: PageNumber and PageSize go to the recordset ahead of the WHERE and ORDER
		/// BY text.
		/// </summary>
		public override DbRecordset CreateDbRecordset( DbRecordFactory recordFactory, int PageNumber, int PageSize, string whereSql, string orderBy, params DbParam[] prms )
		{
			return new RstBA_ANV( recordFactory, PageNumber, PageSize, whereSql, orderBy, prms );
		}

		public override DbRecordset CreateDbRecordset( DbRecordFactory recordFactory, int[] Columns, string FreeSQL, params DbParam[] Params )
		{
			return new RstBA_ANV( recordFactory, Columns, FreeSQL, Params );
		}

		public override DbRecordset CreateDbRecordset( DbRecordFactory recordFactory, int[] Columns, string FreeSQL, string OrderBy, DbParam[] Params )
		{
			return new RstBA_ANV( recordFactory, Columns, FreeSQL, Params );
		}

		public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, int PageNumber, int PageSize, int[] Columns, DbJoinTypeEnum joinType, string TableJoin, string FreeSQL, string OrderSQL, params DbParam[] Params)
		{
			return new RstBA_ANV( recordFactory, PageNumber, PageSize, Columns, joinType, TableJoin, FreeSQL, OrderSQL, Params );
		}
		#endregion


        #region Table properties

		/// <summary>
		/// base.FinalConstruct runs first, so any value it gives these fields is replaced by the
		/// table settings below.
		/// </summary>
		protected override void FinalConstruct()
		{
			base.FinalConstruct();

			this.m_Schema = "ALWAR";
			this.m_TableName = "BA_ANV";
			this.m_TableType = DbTableType.Ordinary;
			// The value 0 equals cLOP_NR_ANV, the position of "LOP_NR_ANV" in the column array
			// below.
			this.m_IdentityColumn = 0;
			this.m_PreloadedColumns = null;
			// Order matters here, because each RecBA_ANV constant indexes this array; for example
			// cNAMN = 3 selects "NAMN", the fourth entry.
			this.m_Columns = new string[] {
				"LOP_NR_ANV"
				,"LOP_NR_ANVGRP"
				,"SIGNATUR"
				,"NAMN"
				,"EXTERN_ANVANDARE"
				,"VILANDE"
				};
			m_SelectMax = false;
		}

		/// <summary>
		/// Builds a new factory on the given connection and carries over this factory's notified
		/// and preloaded column settings, so the copy starts with the same column choices.
		/// </summary>
		public override DbRecordFactory CreateCopy( DbCoreConnection connection )
		{
			FctBA_ANV fct = new FctBA_ANV( connection );
			fct.m_NotifiedColumns = m_NotifiedColumns;
			fct.m_PreloadedColumns = m_PreloadedColumns;
			return fct;
	    }
        #endregion
    }


    /// <summary>
    /// Record class for table 'TI_STAMPLINGSKODER'
    /// </summary>
    [Serializable]
    public class RecTI_STAMPLINGSKODER : DbRecord<RstTI_STAMPLINGSKODER>
    {
        #region Public properties

		/// <summary>
		/// Follows the same three-property pattern as RecBA_ANV: LOP_NR_STAMPKOD is an int column
		/// at index 0, and the two columns after it are strings.
		/// </summary>
		public int fLOP_NR_STAMPKOD 
		{
			get { return GetAsLong( cLOP_NR_STAMPKOD ); }
			set { SetAsLong( cLOP_NR_STAMPKOD, value ); }
		}
		public bool fLOP_NR_STAMPKODIsNull 
		{
			get { return GetIsNull( cLOP_NR_STAMPKOD ); }
			set { SetIsNull( cLOP_NR_STAMPKOD, value ); }
		}
		public bool fLOP_NR_STAMPKODIsChanged 
		{
			get { return GetIsFieldChanged( cLOP_NR_STAMPKOD );	}
		}

		public string fSTAMPLINGSKOD_TXT 
		{
			get { return GetAsString( cSTAMPLINGSKOD_TXT ); }
			set { SetAsString( cSTAMPLINGSKOD_TXT, value ); }
		}
		public bool fSTAMPLINGSKOD_TXTIsNull 
		{
			get { return GetIsNull( cSTAMPLINGSKOD_TXT ); }
			set { SetIsNull( cSTAMPLINGSKOD_TXT, value ); }
		}
		public bool fSTAMPLINGSKOD_TXTIsChanged 
		{
			get { return GetIsFieldChanged( cSTAMPLINGSKOD_TXT );	}
		}

		public string fKORTNAMN 
		{
			get { return GetAsString( cKORTNAMN ); }
			set { SetAsString( cKORTNAMN, value ); }
		}
		public bool fKORTNAMNIsNull 
		{
			get { return GetIsNull( cKORTNAMN ); }
			set { SetIsNull( cKORTNAMN, value ); }
		}
		public bool fKORTNAMNIsChanged 
		{
			get { return GetIsFieldChanged( cKORTNAMN );	}
		}
        #endregion


        #region Public constants

		/// <summary>
		/// Indexes 0 to 2 used by the properties above; they must stay in step with the order of
		/// this table's column names.
		/// </summary>
		public const int cLOP_NR_STAMPKOD = 0;
		public const int cSTAMPLINGSKOD_TXT = 1;
		public const int cKORTNAMN = 2;
        #endregion


        #region Construction & destruction

		/// <summary>
		/// Empty record tied only to its recordset, with no row data.
		/// </summary>
		public RecTI_STAMPLINGSKODER( DbRecordset Recordset ) : base( Recordset )
		{
		}

		/// <summary>
		/// Record filled from a data row, with LoadedColumns passed to the base together with the
		/// row.
		/// </summary>
		public RecTI_STAMPLINGSKODER( DbRecordset Recordset, System.Data.IDataRecord Rec, BitArray LoadedColumns ) : base( Recordset, Rec, LoadedColumns )
		{
		}
        #endregion
    }


    /// <summary>
    /// Recordset class for table 'TI_STAMPLINGSKODER'
    /// </summary>
    [Serializable]
    public class RstTI_STAMPLINGSKODER : DbRecordset<RecTI_STAMPLINGSKODER>
    {
        #region Construction & destruction

		/// <summary>
		/// The same forwarding set as RstBA_ANV, typed for RecTI_STAMPLINGSKODER records; none of
		/// these constructors adds logic.
		/// </summary>
		public RstTI_STAMPLINGSKODER( DbRecordFactory RecordFactory, DbRecordset.CreateEmptyFlags emptyFlags ) : base( RecordFactory, emptyFlags )
		{}

		public RstTI_STAMPLINGSKODER( DbRecordFactory RecordFactory, CVal[] Conditions ) : base( RecordFactory, Conditions )
		{}

		public RstTI_STAMPLINGSKODER( DbRecordFactory RecordFactory, DbParam[] Params ) : base( RecordFactory, Params )
		{}

		public RstTI_STAMPLINGSKODER( DbRecordFactory RecordFactory, object[] Conditions ) : base( RecordFactory, Conditions )
		{}

		public RstTI_STAMPLINGSKODER( DbRecordFactory RecordFactory, CVal[] Conditions, OBVal[] OrderBy ) : base( RecordFactory, Conditions, OrderBy )
		{}

		public RstTI_STAMPLINGSKODER( DbRecordFactory RecordFactory, DbSqlStatement SqlStatement, DataConnection ExistingDataConnection ) : base( RecordFactory, SqlStatement, ExistingDataConnection )
		{}

		public RstTI_STAMPLINGSKODER( DbRecordFactory RecordFactory, object[] Conditions, object[] OrderBy ) : base( RecordFactory, Conditions, OrderBy )
		{}

		public RstTI_STAMPLINGSKODER(DbRecordFactory RecordFactory, string WhereSql, string OrderBy ) : base( RecordFactory, WhereSql, OrderBy )
		{}

		public RstTI_STAMPLINGSKODER( DbCoreConnection DbCoreConnection, DbSqlStatement SqlStatement, DataConnection ExistingDataConnection ) : base( DbCoreConnection, SqlStatement, ExistingDataConnection )
			{}

		public RstTI_STAMPLINGSKODER( DbRecordFactory RecordFactory, string WhereSql, string OrderBy, DbParam[] Params ) : base( RecordFactory, WhereSql, OrderBy, Params )
		{}

		public RstTI_STAMPLINGSKODER( DbRecordFactory RecordFactory, int PageNumber, int PageSize, string WhereSql, string OrderBy, DbParam[] Params ) : base( RecordFactory, PageNumber, PageSize, WhereSql, OrderBy, Params )
		{}

		public RstTI_STAMPLINGSKODER( DbCoreConnection DbCoreConnection, DbRecordFactory RecordFactory, DbColumns Columns, BitArray LoadedColumns, BitArray NotifiedColumns )  : base( DbCoreConnection, RecordFactory, Columns, LoadedColumns, NotifiedColumns )
		{}

		public RstTI_STAMPLINGSKODER( DbRecordFactory RecordFactory, int[] Columns, string FreeSQL, DbParam[] Params ) : base( RecordFactory, Columns, FreeSQL, Params)
		{}

		public RstTI_STAMPLINGSKODER( DbRecordFactory RecordFactory, int PageNumber, int PageSize, int[] Columns, DbJoinTypeEnum joinType, string TableJoin, string FreeSQL, string OrderSQL, DbParam[] Params ) : base( RecordFactory, PageNumber, PageSize, Columns, joinType, TableJoin, FreeSQL, OrderSQL, Params )
		{}
        #endregion
    }
}
