/*
 * Maps the PRIDEREL.TI_TIDTERMINALSKONFIGURATION table onto three types that work together.
 * FctTI_TIDTERMINALSKONFIGURATION holds the schema, table name and ordered column list, and builds
 * the other two types. RstTI_TIDTERMINALSKONFIGURATION is the result set, and each of its
 * constructors passes its query form (conditions, SQL text, parameters, paging, joins) to the base
 * unchanged. RecTI_TIDTERMINALSKONFIGURATION is one row, exposing every column as a typed property
 * with IsNull and IsChanged companions. The record's index constants must match the positions in
 * the factory's m_Columns, because the properties reach their data only by index.
 */
using System;
using Cydemex.TalroZa.Server.DbCore;
using System.Collections;
using System.Data;
using Cydemex.TalroZa.Server.DbCore.Mssql;
using Cydemex.TalroZa.Integration;
using Cydemex.TalroZa.Tools.Attributes;

namespace Cydemex.TalroZa.Server.DbTables
{
	/// <summary>
	/// Holds one row of the table. It keeps no fields of its own: every property reads or writes
	/// through the DbRecord base accessors using a column index.
	/// </summary>
	public class RecTI_TIDTERMINALSKONFIGURATION : DbRecord<RstTI_TIDTERMINALSKONFIGURATION>
	{
		/// <summary>
		/// These values are positions in the factory's m_Columns array and must stay in the same
		/// order. For example, cCACHE_TTL_SEC is 5 because "CACHE_TTL_SEC" is the sixth name there.
		/// Adding, removing or moving a column means editing both lists together.
		/// </summary>
		public const int cLOP_NR_TIDTERMINALSKONFIGURATION = 0;
		public const int cLOP_NR_TIDTERMINAL = 1;
		public const int cLOP_NR_ANV = 2;
		public const int cAKTIVERING = 3;
		public const int cDATABASLOSENORD = 4;
		public const int cCACHE_TTL_SEC = 5;
		public const int cCACHE_STARTIME_SEC = 6;
		public const int cTEMA = 7;
		public const int cVISA_VALKOMSTSIDA = 8;
		public const int cUPDATE_TIME_SEC = 9;
		public const int cFILTRERA_NOLLOR_KONTERING = 10;
		public const int cCUSTOM_KNAPP_IN = 11;
		public const int cCUSTOM_KNAPP_UT = 12;

		/// <summary>
		/// Creates an empty row in the given recordset without reading any data.
		/// </summary>
		public RecTI_TIDTERMINALSKONFIGURATION(DbRecordset Recordset)
		: base( Recordset ) 
		{
		}

		/// <summary>
		/// The reader row and the LoadedColumns bit set are passed to the base as given.
		/// </summary>
		public RecTI_TIDTERMINALSKONFIGURATION(DbRecordset Recordset, IDataRecord Rec, BitArray LoadedColumns): base(Recordset, Rec, LoadedColumns)
		{
		}

		/// <summary>
		/// Integer columns use GetAsLong and SetAsLong for a property typed int.
		/// </summary>
		public int fLOP_NR_TIDTERMINALSKONFIGURATION
        {
			get
			{
				return GetAsLong(cLOP_NR_TIDTERMINALSKONFIGURATION);
			}
			set
			{
				SetAsLong(cLOP_NR_TIDTERMINALSKONFIGURATION, value);
			}
		}

		/// <summary>
		/// An int cannot hold null, so this flag is the only way to tell a null column from the
		/// number the getter returns. Setting it goes through SetIsNull for the same index.
		/// </summary>
		public bool fLOP_NR_TIDTERMINALSKONFIGURATIONIsNull
        {
			get
			{
				return GetIsNull(cLOP_NR_TIDTERMINALSKONFIGURATION);
			}
			set
			{
				SetIsNull(cLOP_NR_TIDTERMINALSKONFIGURATION, value);
			}
		}

		/// <summary>
		/// This property is read-only. Changed state comes from the base's GetIsFieldChanged, and
		/// nothing in this class can clear it.
		/// </summary>
		public bool fLOP_NR_TIDTERMINALSKONFIGURATIONIsChanged
        {
			get
			{
				return GetIsFieldChanged(cLOP_NR_TIDTERMINALSKONFIGURATION);
			}
		}

		/// <summary>
		/// Index 1 follows the same int pattern as index 0. Its IsNull and IsChanged companions use
		/// the same constant, cLOP_NR_TIDTERMINAL.
		/// </summary>
		public int fLOP_NR_TIDTERMINAL
        {
			get
			{
				return GetAsLong(cLOP_NR_TIDTERMINAL);
			}
			set
			{
				SetAsLong(cLOP_NR_TIDTERMINAL, value);
			}
		}

		public bool fLOP_NR_TIDTERMINALIsNull
        {
			get
			{
				return GetIsNull(cLOP_NR_TIDTERMINAL);
			}
			set
			{
				SetIsNull(cLOP_NR_TIDTERMINAL, value);
			}
		}

		public bool fLOP_NR_TIDTERMINALIsChanged
        {
			get
			{
				return GetIsFieldChanged(cLOP_NR_TIDTERMINAL);
			}
		}

		public int fLOP_NR_ANV
        {
			get
			{
				return GetAsLong(cLOP_NR_ANV);
			}
			set
			{
				SetAsLong(cLOP_NR_ANV, value);
			}
		}

		public bool fLOP_NR_ANVIsNull
        {
			get
			{
				return GetIsNull(cLOP_NR_ANV);
			}
			set
			{
				SetIsNull(cLOP_NR_ANV, value);
			}
		}

		public bool fLOP_NR_ANVIsChanged
        {
			get
			{
				return GetIsFieldChanged(cLOP_NR_ANV);
			}
		}

		/// <summary>
		/// Index 3 is an int column. Read fAKTIVERINGIsNull before relying on its value.
		/// </summary>
		public int fAKTIVERING
        {
			get
			{
				return GetAsLong(cAKTIVERING);
			}
			set
			{
				SetAsLong(cAKTIVERING, value);
			}
		}

		public bool fAKTIVERINGIsNull
        {
			get
			{
				return GetIsNull(cAKTIVERING);
			}
			set
			{
				SetIsNull(cAKTIVERING, value);
			}
		}

		public bool fAKTIVERINGIsChanged
        {
			get
			{
				return GetIsFieldChanged(cAKTIVERING);
			}
		}

		/// <summary>
		/// Index 4 is stored and returned as a plain string through GetAsString and SetAsString.
		/// This class does not transform the value in either direction.
		/// </summary>
		public string fDATABASLOSENORD
        {
			get
			{
				return GetAsString(cDATABASLOSENORD);
			}
			set
			{
				SetAsString(cDATABASLOSENORD, value);
			}
		}

		public bool fDATABASLOSENORDIsNull
        {
			get
			{
				return GetIsNull(cDATABASLOSENORD);
			}
			set
			{
				SetIsNull(cDATABASLOSENORD, value);
			}
		}

		public bool fDATABASLOSENORDIsChanged
        {
			get
			{
				return GetIsFieldChanged(cDATABASLOSENORD);
			}
		}

		/// <summary>
		/// Index 5 and index 6, the next property, are both int columns with the same accessor
		/// pattern. Their null state is kept separately from their values.
		/// </summary>
		public int fCACHE_TTL_SEC
        {
			get
			{
				return GetAsLong(cCACHE_TTL_SEC);
			}
			set
			{
				SetAsLong(cCACHE_TTL_SEC, value);
			}
		}

		public bool fCACHE_TTL_SECIsNull
        {
			get
			{
				return GetIsNull(cCACHE_TTL_SEC);
			}
			set
			{
				SetIsNull(cCACHE_TTL_SEC, value);
			}
		}

		public bool fCACHE_TTL_SECIsChanged
        {
			get
			{
				return GetIsFieldChanged(cCACHE_TTL_SEC);
			}
		}

		public int fCACHE_STARTIME_SEC
        {
			get
			{
				return GetAsLong(cCACHE_STARTIME_SEC);
			}
			set
			{
				SetAsLong(cCACHE_STARTIME_SEC, value);
			}
		}

		public bool fCACHE_STARTIME_SECIsNull
        {
			get
			{
				return GetIsNull(cCACHE_STARTIME_SEC);
			}
			set
			{
				SetIsNull(cCACHE_STARTIME_SEC, value);
			}
		}

		public bool fCACHE_STARTIME_SECIsChanged
        {
			get
			{
				return GetIsFieldChanged(cCACHE_STARTIME_SEC);
			}
		}

		/// <summary>
		/// Index 7 is another int column that goes through GetAsLong.
		/// </summary>
		public int fTEMA
        {
			get
			{
				return GetAsLong(cTEMA);
			}
			set
			{
				SetAsLong(cTEMA, value);
			}
		}

		public bool fTEMAIsNull
        {
			get
			{
				return GetIsNull(cTEMA);
			}
			set
			{
				SetIsNull(cTEMA, value);
			}
		}

		public bool fTEMAIsChanged
        {
			get
			{
				return GetIsFieldChanged(cTEMA);
			}
		}

		/// <summary>
		/// Boolean columns use GetAsBoolean and SetAsBoolean. A bool cannot express null, so
		/// fVISA_VALKOMSTSIDAIsNull is the only way to tell an unset column from false.
		/// </summary>
		public bool fVISA_VALKOMSTSIDA
        {
			get
			{
				return GetAsBoolean(cVISA_VALKOMSTSIDA);
			}
			set
			{
				SetAsBoolean(cVISA_VALKOMSTSIDA, value);
			}
		}

		public bool fVISA_VALKOMSTSIDAIsNull
        {
			get
			{
				return GetIsNull(cVISA_VALKOMSTSIDA);
			}
			set
			{
				SetIsNull(cVISA_VALKOMSTSIDA, value);
			}
		}

		public bool fVISA_VALKOMSTSIDAIsChanged
        {
			get
			{
				return GetIsFieldChanged(cVISA_VALKOMSTSIDA);
			}
		}

		public int fUPDATE_TIME_SEC
        {
			get
			{
				return GetAsLong(cUPDATE_TIME_SEC);
			}
			set
			{
				SetAsLong(cUPDATE_TIME_SEC, value);
			}
		}

		public bool fUPDATE_TIME_SECIsNull
        {
			get
			{
				return GetIsNull(cUPDATE_TIME_SEC);
			}
			set
			{
				SetIsNull(cUPDATE_TIME_SEC, value);
			}
		}

		public bool fUPDATE_TIME_SECIsChanged
        {
			get
			{
				return GetIsFieldChanged(cUPDATE_TIME_SEC);
			}
		}

		/// <summary>
		/// Index 10 is the second boolean column and follows the same rules as index 8.
		/// </summary>
		public bool fFILTRERA_NOLLOR_KONTERING
        {
			get
			{
				return GetAsBoolean(cFILTRERA_NOLLOR_KONTERING);
			}
			set
			{
				SetAsBoolean(cFILTRERA_NOLLOR_KONTERING, value);
			}
		}

		public bool fFILTRERA_NOLLOR_KONTERINGIsNull
        {
			get
			{
				return GetIsNull(cFILTRERA_NOLLOR_KONTERING);
			}
			set
			{
				SetIsNull(cFILTRERA_NOLLOR_KONTERING, value);
			}
		}

		public bool fFILTRERA_NOLLOR_KONTERINGIsChanged
        {
			get
			{
				return GetIsFieldChanged(cFILTRERA_NOLLOR_KONTERING);
			}
		}

		/// <summary>
		/// The two string columns at indexes 11 and 12 are the last entries, matching the tail of
		/// m_Columns.
		/// </summary>
		public string fCUSTOM_KNAPP_IN
        {
			get
			{
				return GetAsString(cCUSTOM_KNAPP_IN);
			}
			set
			{
				SetAsString(cCUSTOM_KNAPP_IN, value);
			}
		}

		public bool fCUSTOM_KNAPP_INIsNull
        {
			get
			{
				return GetIsNull(cCUSTOM_KNAPP_IN);
			}
			set
			{
				SetIsNull(cCUSTOM_KNAPP_IN, value);
			}
		}

		public bool fCUSTOM_KNAPP_INIsChanged
        {
			get
			{
				return GetIsFieldChanged(cCUSTOM_KNAPP_IN);
			}
		}

		public string fCUSTOM_KNAPP_UT
        {
			get
			{
				return GetAsString(cCUSTOM_KNAPP_UT);
			}
			set
			{
				SetAsString(cCUSTOM_KNAPP_UT, value);
			}
		}

		public bool fCUSTOM_KNAPP_UTIsNull
        {
			get
			{
				return GetIsNull(cCUSTOM_KNAPP_UT);
			}
			set
			{
				SetIsNull(cCUSTOM_KNAPP_UT, value);
			}
		}

		public bool fCUSTOM_KNAPP_UTIsChanged
        {
			get
			{
				return GetIsFieldChanged(cCUSTOM_KNAPP_UT);
			}
		}

	}

	/// <summary>
	/// Holds a result set of RecTI_TIDTERMINALSKONFIGURATION rows. Every constructor only forwards
	/// to the matching DbRecordset base constructor, so what each query form returns depends on the
	/// base.
	/// </summary>
	public class RstTI_TIDTERMINALSKONFIGURATION : DbRecordset<RecTI_TIDTERMINALSKONFIGURATION>
	{
		public RstTI_TIDTERMINALSKONFIGURATION(DbRecordFactory RecordFactory, DbRecordset.CreateEmptyFlags emptyFlags) : base(RecordFactory, emptyFlags)
		{
		}

		public RstTI_TIDTERMINALSKONFIGURATION(DbRecordFactory RecordFactory, CVal[] Conditions) : base(RecordFactory, Conditions)
		{
		}

		public RstTI_TIDTERMINALSKONFIGURATION(DbRecordFactory RecordFactory, DbParam[] Params) : base(RecordFactory, Params)
		{
		}

		public RstTI_TIDTERMINALSKONFIGURATION(DbRecordFactory RecordFactory, Object[] Conditions) : base(RecordFactory, Conditions)
		{
		}

		public RstTI_TIDTERMINALSKONFIGURATION(DbRecordFactory RecordFactory, CVal[] Conditions, OBVal[] OrderBy) : base(RecordFactory, Conditions, OrderBy)
		{
		}

		public RstTI_TIDTERMINALSKONFIGURATION(DbRecordFactory RecordFactory, DbSqlStatement SqlStatement, DataConnection ExistingDataConnection) : base(RecordFactory, SqlStatement, ExistingDataConnection)
		{
		}

		public RstTI_TIDTERMINALSKONFIGURATION(DbRecordFactory RecordFactory, Object[] Conditions, Object[] OrderBy) : base(RecordFactory, Conditions, OrderBy)
		{
		}

		public RstTI_TIDTERMINALSKONFIGURATION(DbRecordFactory RecordFactory, String WhereSql, String OrderBy) : base(RecordFactory, WhereSql, OrderBy)
		{
		}

		/// <summary>
		/// This overload starts from a DbCoreConnection instead of a record factory. The statement
		/// and the existing DataConnection are passed on as given.
		/// </summary>
		public RstTI_TIDTERMINALSKONFIGURATION(DbCoreConnection DbCoreConnection, DbSqlStatement SqlStatement, DataConnection ExistingDataConnection) : base(DbCoreConnection, SqlStatement, ExistingDataConnection)
		{
		}

		public RstTI_TIDTERMINALSKONFIGURATION(DbRecordFactory RecordFactory, String WhereSql, String OrderBy, DbParam[] Params) : base(RecordFactory, WhereSql, OrderBy, Params)
		{
		}

		/// <summary>
		/// Paging form: PageNumber and PageSize go to the base together with the WHERE text, the
		/// ORDER BY text and the parameters.
		/// </summary>
		public RstTI_TIDTERMINALSKONFIGURATION(DbRecordFactory RecordFactory, int PageNumber, int PageSize, String WhereSql, String OrderBy, DbParam[] Params) : base(RecordFactory, PageNumber, PageSize, WhereSql, OrderBy, Params)
		{
		}

		/// <summary>
		/// Takes the connection, factory, column set and two BitArrays, and hands them to the base
		/// in that order.
		/// </summary>
		public RstTI_TIDTERMINALSKONFIGURATION(DbCoreConnection DbCoreConnection, DbRecordFactory RecordFactory, DbColumns Columns, BitArray LoadedColumns, BitArray NotifiedColumns) : base(DbCoreConnection, RecordFactory, Columns, LoadedColumns, NotifiedColumns)
		{
		}

		public RstTI_TIDTERMINALSKONFIGURATION(DbRecordFactory RecordFactory, int[] Columns, String FreeSQL, DbParam[] Params ) : base(RecordFactory, Columns, FreeSQL, Params)
		{
		}

		/// <summary>
		/// Join form: adds a DbJoinTypeEnum and the join text in TableJoin alongside the FreeSQL
		/// and OrderSQL fragments and the paging values.
		/// </summary>
		public RstTI_TIDTERMINALSKONFIGURATION(DbRecordFactory RecordFactory, int PageNumber, int PageSize, int[] Columns, DbJoinTypeEnum joinType, String TableJoin, String FreeSQL, String OrderSQL, DbParam[] Params ) : base(RecordFactory, PageNumber, PageSize, Columns, joinType, TableJoin, FreeSQL, OrderSQL, Params)
		{
		}
	}

	/// <summary>
	/// Each override builds the concrete record or recordset type and returns it as the base type,
	/// forwarding its arguments unchanged.
	/// </summary>
	public class FctTI_TIDTERMINALSKONFIGURATION : DbRecordFactory<RstTI_TIDTERMINALSKONFIGURATION, RecTI_TIDTERMINALSKONFIGURATION>
	{
		public FctTI_TIDTERMINALSKONFIGURATION(DbCoreConnection DbCoreConnection): base(DbCoreConnection)
		{
		}

		public FctTI_TIDTERMINALSKONFIGURATION(DataConnection DataConnection): base(DataConnection)
		{
		}

		/// <summary>
		/// Builds a row from reader data for the recordset being filled.
		/// </summary>
		public override DbRecord CreateDbRecord(DbRecordset recordset, IDataRecord rec, BitArray loadedColumns)
		{
			return new RecTI_TIDTERMINALSKONFIGURATION(recordset, rec, loadedColumns);
		}

		public override DbRecord CreateDbRecord(DbRecordset recordset)
		{
			return new RecTI_TIDTERMINALSKONFIGURATION(recordset);
		}

		public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, Object[] conditions, Object[] orderBy)
		{
			return new RstTI_TIDTERMINALSKONFIGURATION(recordFactory, conditions, orderBy);
		}

		public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, DbSqlStatement sqlStatement, DataConnection existingDataConnection)
		{
			return new RstTI_TIDTERMINALSKONFIGURATION(recordFactory, sqlStatement, existingDataConnection);
		}

		public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, CVal[] conditions, OBVal[] orderBy)
		{
			return new RstTI_TIDTERMINALSKONFIGURATION(recordFactory, conditions, orderBy);
		}

		public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, String whereSql, String orderBy)
		{
			return new RstTI_TIDTERMINALSKONFIGURATION(recordFactory, whereSql, orderBy);
		}

		/// <summary>
		/// Creates a recordset that runs no query, controlled by the CreateEmptyFlags value.
		/// </summary>
		public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, DbRecordset.CreateEmptyFlags emptyFlags)
		{
			return new RstTI_TIDTERMINALSKONFIGURATION(recordFactory, emptyFlags);
		}

		public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, String whereSql, String orderBy, params DbParam[] prms)
		{
			return new RstTI_TIDTERMINALSKONFIGURATION(recordFactory, whereSql, orderBy, prms);
		}

		public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, int PageNumber, int PageSize, String whereSql, String orderBy, params DbParam[] prms)
		{
			return new RstTI_TIDTERMINALSKONFIGURATION(recordFactory, PageNumber, PageSize, whereSql, orderBy, prms);
		}

		public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, int[] Columns, String FreeSQL, params DbParam[] Params )
		{
			return new RstTI_TIDTERMINALSKONFIGURATION(recordFactory, Columns, FreeSQL, Params);
		}

		public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, int[] Columns, String FreeSQL, String OrderBy, DbParam[] Params )
		{
			return new RstTI_TIDTERMINALSKONFIGURATION(recordFactory, Columns, FreeSQL, Params);
		}

		public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, int PageNumber, int PageSize, int[] Columns, DbJoinTypeEnum joinType, String TableJoin, String FreeSQL, String OrderSQL, params DbParam[] Params )
		{
			return new RstTI_TIDTERMINALSKONFIGURATION(recordFactory, PageNumber, PageSize, Columns, joinType, TableJoin, FreeSQL, OrderSQL, Params);
		}

		protected override void FinalConstruct()
		{
			// The base setup runs first so these table settings take effect over it.
			base.FinalConstruct();
			m_Schema = "PRIDEREL";
			m_TableName = "TI_TIDTERMINALSKONFIGURATION";
			m_TableType = DbTableType.Table;
			m_IdentityColumn = 0;
			m_PreloadedColumns = null;
			// Thirteen names at positions 0 to 12, matching the record's constants one to one. For
			// example, position 8 is VISA_VALKOMSTSIDA, which fVISA_VALKOMSTSIDA reads through
			// cVISA_VALKOMSTSIDA = 8.
			m_Columns = new string[]{"LOP_NR_TIDTERMINALSKONFIGURATION", "LOP_NR_TIDTERMINAL", "LOP_NR_ANV", "AKTIVERING", "DATABASLOSENORD", "CACHE_TTL_SEC", "CACHE_STARTIME_SEC", "TEMA", "VISA_VALKOMSTSIDA", "UPDATE_TIME_SEC", "FILTRERA_NOLLOR_KONTERING", "CUSTOM_KNAPP_IN", "CUSTOM_KNAPP_UT"};
			m_SelectMax = false;
		}

		public override DbRecordFactory CreateCopy(DbCoreConnection connection)
		{
			// The copy uses the connection passed in. It receives this factory's m_NotifiedColumns
			// and m_PreloadedColumns by plain assignment.
			FctTI_TIDTERMINALSKONFIGURATION copy = new FctTI_TIDTERMINALSKONFIGURATION(connection);
			copy.m_NotifiedColumns = m_NotifiedColumns;
			copy.m_PreloadedColumns = m_PreloadedColumns;
			return copy;
		}
	}
}
