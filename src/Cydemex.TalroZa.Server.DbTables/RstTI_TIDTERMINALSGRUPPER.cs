/*
 * Typed recordset for TI_TIDTERMINALSGRUPPER rows, holding RecTI_TIDTERMINALSGRUPPER records
 * through DbRecordset<RecTI_TIDTERMINALSGRUPPER>. It declares no state or logic of its own: each
 * constructor is a pass-through that selects one base constructor. What gets loaded therefore
 * depends entirely on which overload the caller picks and the arguments it hands over. The
 * overload set matches RstTI_TIDTERMINALER's.
 */
using System.Collections;
using Cydemex.TalroZa.Server.DbCore;
using Cydemex.TalroZa.Server.DbShared;
using Cydemex.TalroZa.Server;

namespace Cydemex.TalroZa.Server.DbTables
{
public class RstTI_TIDTERMINALSGRUPPER : DbRecordset<RecTI_TIDTERMINALSGRUPPER>
{
/// <summary>
/// Builds from emptyFlags alone, with no conditions or SQL.
/// </summary>
public RstTI_TIDTERMINALSGRUPPER(DbRecordFactory RecordFactory, DbRecordset.CreateEmptyFlags emptyFlags) : base(RecordFactory, emptyFlags)
{
//NOP
}
/// <summary>
/// These are the condition-only forms, taking CVal, DbParam or plain object arrays without an
/// order.
/// </summary>
public RstTI_TIDTERMINALSGRUPPER(DbRecordFactory RecordFactory, CVal[] Conditions) : base(RecordFactory, Conditions)
{
//NOP
}
public RstTI_TIDTERMINALSGRUPPER(DbRecordFactory RecordFactory, DbParam[] Params) : base(RecordFactory, Params)
{
//NOP
}
public RstTI_TIDTERMINALSGRUPPER(DbRecordFactory RecordFactory, object[] Conditions) : base(RecordFactory, Conditions)
{
//NOP
}
public RstTI_TIDTERMINALSGRUPPER(DbRecordFactory RecordFactory, CVal[] Conditions, OBVal[] OrderBy) : base(RecordFactory, Conditions, OrderBy)
{
//NOP
}
/// <summary>
/// Accepts an already built DbSqlStatement together with an existing DataConnection.
/// </summary>
public RstTI_TIDTERMINALSGRUPPER(DbRecordFactory RecordFactory, DbSqlStatement SqlStatement, DataConnection ExistingDataConnection) : base(RecordFactory, SqlStatement, ExistingDataConnection)
{
//NOP
}
public RstTI_TIDTERMINALSGRUPPER(DbRecordFactory RecordFactory, object[] Conditions, object[] OrderBy) : base(RecordFactory, Conditions, OrderBy)
{
//NOP
}
public RstTI_TIDTERMINALSGRUPPER(DbRecordFactory RecordFactory, string WhereSql, string OrderBy) : base(RecordFactory, WhereSql, OrderBy)
{
//NOP
}
public RstTI_TIDTERMINALSGRUPPER(DbCoreConnection DbCoreConnection, DbSqlStatement SqlStatement, DataConnection ExistingDataConnection) : base(DbCoreConnection, SqlStatement, ExistingDataConnection)
{
//NOP
}
/// <summary>
/// Takes raw WHERE and ORDER text, with the DbParam array forwarded alongside them.
/// </summary>
public RstTI_TIDTERMINALSGRUPPER(DbRecordFactory RecordFactory, string WhereSql, string OrderBy, DbParam[] Params) : base(RecordFactory, WhereSql, OrderBy, Params)
{
//NOP
}
public RstTI_TIDTERMINALSGRUPPER(DbRecordFactory RecordFactory, int PageNumber, int PageSize, string WhereSql, string OrderBy, DbParam[] Params) : base(RecordFactory, PageNumber, PageSize, WhereSql, OrderBy, Params)
{
//NOP
}
public RstTI_TIDTERMINALSGRUPPER(DbCoreConnection DbCoreConnection, DbRecordFactory RecordFactory, DbColumns Columns, BitArray LoadedColumns, BitArray NotifiedColumns) : base(DbCoreConnection, RecordFactory, Columns, LoadedColumns, NotifiedColumns)
{
//NOP
}
public RstTI_TIDTERMINALSGRUPPER(DbRecordFactory RecordFactory, int[] Columns, string FreeSQL, DbParam[] Params) : base(RecordFactory, Columns, FreeSQL, Params)
{
//NOP
}
/// <summary>
/// Paging, a column subset, the join type and join text, and free WHERE and ORDER SQL are all
/// forwarded to the base.
/// </summary>
public RstTI_TIDTERMINALSGRUPPER(DbRecordFactory RecordFactory, int PageNumber, int PageSize, int[] Columns, DbJoinTypeEnum joinType, string TableJoin, string FreeSQL, string OrderSQL, params DbParam[] Params) : base(RecordFactory, PageNumber, PageSize, Columns, joinType, TableJoin, FreeSQL, OrderSQL, Params)
{
//NOP
}
}
} // namespace
