/*
 * Wraps one TI_TIDTERMINALSGRUPPER row with two columns: the group number at index 0 and NAMN at
 * index 1. Each column is exposed as a value, an IsNull flag and a read-only IsChanged flag, all
 * backed by the base DbRecord calls.
 */
using System.Collections;
using Cydemex.TalroZa.Server.DbCore;
using System.Data;
using Cydemex.TalroZa.Server.DbShared;
using Cydemex.TalroZa.Server;

namespace Cydemex.TalroZa.Server.DbTables
{
public class RecTI_TIDTERMINALSGRUPPER : DbRecord<RstTI_TIDTERMINALSGRUPPER>
{
public const int cLOP_NR_TIDTERMINALSGRUPP = 0;
public const int cNAMN = 1;public RecTI_TIDTERMINALSGRUPPER(DbRecordset Recordset) : base(Recordset)
{
//NOP
}
public RecTI_TIDTERMINALSGRUPPER(DbRecordset Recordset, IDataRecord Rec, BitArray LoadedColumns) : base(Recordset, Rec, LoadedColumns)
{
//NOP
}

/// <summary>
/// Shares its column name with index 8 of RecTI_TIDTERMINALER and is read here through GetAsLong as
/// an int.
/// </summary>
public int fLOP_NR_TIDTERMINALSGRUPP
{
	get { return GetAsLong(cLOP_NR_TIDTERMINALSGRUPP); }
    set { SetAsLong(cLOP_NR_TIDTERMINALSGRUPP, value); }
}
public bool fLOP_NR_TIDTERMINALSGRUPPIsNull
{
	get { return GetIsNull(cLOP_NR_TIDTERMINALSGRUPP); }
    set { SetIsNull(cLOP_NR_TIDTERMINALSGRUPP, value); }
}
public bool fLOP_NR_TIDTERMINALSGRUPPIsChanged
{
	get { return GetIsFieldChanged(cLOP_NR_TIDTERMINALSGRUPP); }
}
public string fNAMN
{
	get { return GetAsString(cNAMN); }
    set { SetAsString(cNAMN, value); }
}
public bool fNAMNIsNull
{
	get { return GetIsNull(cNAMN); }
    set { SetIsNull(cNAMN, value); }
}
public bool fNAMNIsChanged
{
	get { return GetIsFieldChanged(cNAMN); }
}
}
} // namespace
