/*
 * Provides the typed factory for the PRIDEREL.TI_TIDTERMINALSGRUPPER table. Each CreateDbRecord
 * and CreateDbRecordset override builds a RecTI_TIDTERMINALSGRUPPER or RstTI_TIDTERMINALSGRUPPER,
 * passes its arguments straight through, and returns the result as the base type. FinalConstruct
 * supplies the schema, table name and ordered column names. CreateCopy builds a second factory on
 * another connection and carries over two column settings.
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
	public class FctTI_TIDTERMINALSGRUPPER : DbRecordFactory<RstTI_TIDTERMINALSGRUPPER, RecTI_TIDTERMINALSGRUPPER>
	{
		public FctTI_TIDTERMINALSGRUPPER(DbCoreConnection DbCoreConnection): base(DbCoreConnection)
		{
		}

		public FctTI_TIDTERMINALSGRUPPER(DataConnection DataConnection): base(DataConnection)
		{
		}

		/// <summary>
		/// The reader row and the BitArray of loaded columns go to the record constructor
		/// unchanged, together with the recordset that will own the record. Nothing is read from
		/// the IDataRecord here.
		/// </summary>
		public override DbRecord CreateDbRecord(DbRecordset recordset, IDataRecord rec, BitArray loadedColumns)
		{
			return new RecTI_TIDTERMINALSGRUPPER(recordset, rec, loadedColumns);
		}

		/// <summary>
		/// This overload gets no reader data, so the record is created empty inside the given
		/// recordset.
		/// </summary>
		public override DbRecord CreateDbRecord(DbRecordset recordset)
		{
			return new RecTI_TIDTERMINALSGRUPPER(recordset);
		}

		public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, Object[] conditions, Object[] orderBy)
		{
			return new RstTI_TIDTERMINALSGRUPPER(recordFactory, conditions, orderBy);
		}

		public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, DbSqlStatement sqlStatement, DataConnection existingDataConnection)
		{
			return new RstTI_TIDTERMINALSGRUPPER(recordFactory, sqlStatement, existingDataConnection);
		}

		public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, CVal[] conditions, OBVal[] orderBy)
		{
			return new RstTI_TIDTERMINALSGRUPPER(recordFactory, conditions, orderBy);
		}

		public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, String whereSql, String orderBy)
		{
			return new RstTI_TIDTERMINALSGRUPPER(recordFactory, whereSql, orderBy);
		}

		public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, DbRecordset.CreateEmptyFlags emptyFlags)
		{
			return new RstTI_TIDTERMINALSGRUPPER(recordFactory, emptyFlags);
		}

		public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, String whereSql, String orderBy, params DbParam[] prms)
		{
			return new RstTI_TIDTERMINALSGRUPPER(recordFactory, whereSql, orderBy, prms);
		}

		/// <summary>
		/// The paging values go to the recordset together with the WHERE text, the ORDER BY text
		/// and the parameters. This method applies no range checks to PageNumber or PageSize.
		/// </summary>
		public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, int PageNumber, int PageSize, String whereSql, String orderBy, params DbParam[] prms)
		{
			return new RstTI_TIDTERMINALSGRUPPER(recordFactory, PageNumber, PageSize, whereSql, orderBy, prms);
		}

		public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, int[] Columns, String FreeSQL, params DbParam[] Params )
		{
			return new RstTI_TIDTERMINALSGRUPPER(recordFactory, Columns, FreeSQL, Params);
		}

		public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, int[] Columns, String FreeSQL, String OrderBy, DbParam[] Params )
		{
			return new RstTI_TIDTERMINALSGRUPPER(recordFactory, Columns, FreeSQL, Params);
		}

		public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, int PageNumber, int PageSize, int[] Columns, DbJoinTypeEnum joinType, String TableJoin, String FreeSQL, String OrderSQL, params DbParam[] Params )
		{
			return new RstTI_TIDTERMINALSGRUPPER(recordFactory, PageNumber, PageSize, Columns, joinType, TableJoin, FreeSQL, OrderSQL, Params);
		}

		protected override void FinalConstruct()
		{
			// The base setup runs first, so the assignments below replace anything the base sets
			// on the same fields.
			base.FinalConstruct();
			m_Schema = "PRIDEREL";
			m_TableName = "TI_TIDTERMINALSGRUPPER";
			m_TableType = DbTableType.Table;
			m_IdentityColumn = 0;
			m_PreloadedColumns = null;
			// A column's position in this array is its index: LOP_NR_TIDTERMINALSGRUPP is 0 and
			// NAMN is 1. Reordering the array changes which index means which column.
			m_Columns = new string[]{"LOP_NR_TIDTERMINALSGRUPP", "NAMN"};
			m_SelectMax = false;
		}

		public override DbRecordFactory CreateCopy(DbCoreConnection connection)
		{
			// The copy is constructed on the connection passed in, not on this factory's own
			// connection.
			FctTI_TIDTERMINALSGRUPPER copy = new FctTI_TIDTERMINALSGRUPPER(connection);
			// Both fields are copied by plain assignment with no cloning, so when they hold
			// objects, the copy and this factory share the same instances.
			copy.m_NotifiedColumns = m_NotifiedColumns;
			copy.m_PreloadedColumns = m_PreloadedColumns;
			return copy;
		}
	}
}
