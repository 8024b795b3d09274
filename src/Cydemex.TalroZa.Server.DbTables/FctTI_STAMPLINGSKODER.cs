/*
 * Binds the generic record machinery to the ALWAR.TI_STAMPLINGSKODER table. Each CreateDbRecord
 * and CreateDbRecordset override only constructs a RecTI_STAMPLINGSKODER or RstTI_STAMPLINGSKODER,
 * passing its arguments straight through, so the base DbRecordFactory can produce typed rows and
 * recordsets without knowing the table. FinalConstruct fills in the table metadata the base works
 * from. CreateCopy rebinds the factory to another connection and carries over its column settings.
 */
using System.Collections;
using Cydemex.TalroZa.Server.DbCore;
using System.Data;
using Cydemex.TalroZa.Server.DbShared;
using Cydemex.TalroZa.Server;

namespace Cydemex.TalroZa.Server.DbTables
{
public class FctTI_STAMPLINGSKODER : DbRecordFactory<RstTI_STAMPLINGSKODER, RecTI_STAMPLINGSKODER>
{
public FctTI_STAMPLINGSKODER(DbCoreConnection DbCoreConnection) : base(DbCoreConnection)
{
// NOP
}
public FctTI_STAMPLINGSKODER(DataConnection DataConnection) : base(DataConnection)
{
// NOP
}
#region Overriden Methods
/// <summary>
/// Wraps one row read through IDataRecord, handing the row and the loadedColumns bit set to the
/// record constructor unchanged.
/// </summary>
override public DbRecord CreateDbRecord(DbRecordset recordset, IDataRecord rec, BitArray loadedColumns)
{
	return new RecTI_STAMPLINGSKODER(recordset, rec, loadedColumns);
}
/// <summary>
/// Creates a record tied to the recordset but built without a data row.
/// </summary>
override public DbRecord CreateDbRecord(DbRecordset recordset)
{
	return new RecTI_STAMPLINGSKODER(recordset);
}

override public DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, object[] conditions, object[] orderBy)
{
	return new RstTI_STAMPLINGSKODER(recordFactory, conditions, orderBy);
}
override public DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, DbSqlStatement sqlStatement, DataConnection existingDataConnection)
{
	return new RstTI_STAMPLINGSKODER(recordFactory, sqlStatement, existingDataConnection);
}
override public DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, CVal[] conditions, OBVal[] orderBy)
{
	return new RstTI_STAMPLINGSKODER(recordFactory, conditions, orderBy);
}

override public DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, string whereSql, string orderBy)
{
	return new RstTI_STAMPLINGSKODER(recordFactory, whereSql, orderBy);
}
override public DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, DbRecordset.CreateEmptyFlags emptyFlags)
{
	return new RstTI_STAMPLINGSKODER(recordFactory, emptyFlags);
}
/// <summary>
/// This is the paged variant; PageNumber and PageSize go to the recordset constructor as given,
/// with no range checks here.
/// </summary>
override public DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, string whereSql, string orderBy, params DbParam[] prms)
{
	return new RstTI_STAMPLINGSKODER(recordFactory, whereSql, orderBy, prms);
}
override public DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, int PageNumber, int PageSize, string whereSql, string orderBy, params DbParam[] prms)
{
	return new RstTI_STAMPLINGSKODER(recordFactory, PageNumber, PageSize, whereSql, orderBy, prms);
}
override public DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, int[] Columns, string FreeSQL, params DbParam[] Params)
{
	return new RstTI_STAMPLINGSKODER(recordFactory, Columns, FreeSQL, Params);
}
public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, int[] Columns, string FreeSQL, string OrderBy, DbParam[] Params)
{
	return new RstTI_STAMPLINGSKODER(recordFactory, Columns, FreeSQL, Params);
}
public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, int PageNumber, int PageSize, int[] Columns, DbJoinTypeEnum joinType, string TableJoin, string FreeSQL, string OrderSQL, params DbParam[] Params)
{
	return new RstTI_STAMPLINGSKODER(recordFactory, PageNumber, PageSize, Columns, joinType, TableJoin, FreeSQL, OrderSQL, Params);
}

/// <summary>
/// Calls base.FinalConstruct first, so the table-specific values assigned after it are the ones
/// left on the factory.
/// </summary>
override protected void FinalConstruct()
{
	base.FinalConstruct();
	m_Schema = "ALWAR";
	m_TableName = "TI_STAMPLINGSKODER";
	m_TableType = DbTableType.Table;
	m_IdentityColumn = 0;
	m_PreloadedColumns = null;
	// The order of the names fixes each column's position; for example, LOP_NR_STAMPKOD is
	// position 0 and KORTNAMN is position 2.
	m_Columns = new string[]{"LOP_NR_STAMPKOD","STAMPLINGSKOD_TXT","KORTNAMN"};
	m_SelectMax = false;
}

/// <summary>
/// Returns a fresh factory on the given connection. Only m_NotifiedColumns and m_PreloadedColumns
/// are assigned from this instance; no other field is set here, and the new factory is always built
/// through the DbCoreConnection constructor.
/// </summary>
override public DbRecordFactory CreateCopy(DbCoreConnection connection)
{
	FctTI_STAMPLINGSKODER recordFactory = new FctTI_STAMPLINGSKODER(connection);
	recordFactory.m_NotifiedColumns = this.m_NotifiedColumns;
	recordFactory.m_PreloadedColumns = this.m_PreloadedColumns;
	return recordFactory;
}

#endregion
}
} // namespace
