/*
 * Gives typed access to one TI_TIDTERMINALER row. Each column has a value property plus IsNull and
 * IsChanged companions, and all of them call the base DbRecord getters and setters with the
 * column's index constant. The constants must match the positions in FctTI_TIDTERMINALER's column
 * list, because that index is the only link between a property and its column. The generic base
 * ties the record to RstTI_TIDTERMINALER, and FctTI_TIDTERMINALER.CreateDbRecord builds the
 * instances.
 */
using System;
using System.Collections;
using Cydemex.TalroZa.Server.DbCore;
using System.Data;
using Cydemex.TalroZa.Server.DbShared;
using Cydemex.TalroZa.Server;

namespace Cydemex.TalroZa.Server.DbTables
{
public class RecTI_TIDTERMINALER : DbRecord<RstTI_TIDTERMINALER>
{
/// <summary>
/// The index constants mirror the factory's m_Columns order, from 0 for LOP_NR_TIDTERMINAL to 9 for
/// SENASTCACHE, and each must stay equal to its column's position.
/// </summary>
public const int cLOP_NR_TIDTERMINAL = 0;
public const int cDATORNAMN = 1;
public const int cDATORSID = 2;
public const int cANVANDARSID = 3;
public const int cDATORKOD = 4;
public const int cPINGTID = 5;
public const int cSENASTINSTALLATION = 6;
public const int cSENASTSYNCH = 7;
public const int cLOP_NR_TIDTERMINALSGRUPP = 8;
/// <summary>
/// cSENASTCACHE closes the index range at 9. The constructor that follows binds to a recordset
/// without any row data.
/// </summary>
public const int cSENASTCACHE = 9;public RecTI_TIDTERMINALER(DbRecordset Recordset) : base(Recordset)
{
//NOP
}
/// <summary>
/// This is the row constructor that FctTI_TIDTERMINALER.CreateDbRecord calls with a data-reader
/// row.
/// </summary>
public RecTI_TIDTERMINALER(DbRecordset Recordset, IDataRecord Rec, BitArray LoadedColumns) : base(Recordset, Rec, LoadedColumns)
{
//NOP
}

/// <summary>
/// Integer columns are read and written through GetAsLong and SetAsLong with the column index. The
/// IsNull companion reports or sets NULL separately from the value.
/// </summary>
public int fLOP_NR_TIDTERMINAL
{
	get { return GetAsLong(cLOP_NR_TIDTERMINAL); }
    set { SetAsLong(cLOP_NR_TIDTERMINAL, value); }
}
public bool fLOP_NR_TIDTERMINALIsNull
{
	get { return GetIsNull(cLOP_NR_TIDTERMINAL); }
    set { SetIsNull(cLOP_NR_TIDTERMINAL, value); }
}
/// <summary>
/// IsChanged is read-only and reports the base record's changed flag for this column index.
/// </summary>
public bool fLOP_NR_TIDTERMINALIsChanged
{
	get { return GetIsFieldChanged(cLOP_NR_TIDTERMINAL); }
}
public string fDATORNAMN
{
	get { return GetAsString(cDATORNAMN); }
    set { SetAsString(cDATORNAMN, value); }
}
public bool fDATORNAMNIsNull
{
	get { return GetIsNull(cDATORNAMN); }
    set { SetIsNull(cDATORNAMN, value); }
}
public bool fDATORNAMNIsChanged
{
	get { return GetIsFieldChanged(cDATORNAMN); }
}
public string fDATORSID
{
	get { return GetAsString(cDATORSID); }
    set { SetAsString(cDATORSID, value); }
}
public bool fDATORSIDIsNull
{
	get { return GetIsNull(cDATORSID); }
    set { SetIsNull(cDATORSID, value); }
}
public bool fDATORSIDIsChanged
{
	get { return GetIsFieldChanged(cDATORSID); }
}
public string fANVANDARSID
{
	get { return GetAsString(cANVANDARSID); }
    set { SetAsString(cANVANDARSID, value); }
}
public bool fANVANDARSIDIsNull
{
	get { return GetIsNull(cANVANDARSID); }
    set { SetIsNull(cANVANDARSID, value); }
}
public bool fANVANDARSIDIsChanged
{
	get { return GetIsFieldChanged(cANVANDARSID); }
}
public string fDATORKOD
{
	get { return GetAsString(cDATORKOD); }
    set { SetAsString(cDATORKOD, value); }
}
public bool fDATORKODIsNull
{
	get { return GetIsNull(cDATORKOD); }
    set { SetIsNull(cDATORKOD, value); }
}
public bool fDATORKODIsChanged
{
	get { return GetIsFieldChanged(cDATORKOD); }
}
/// <summary>
/// Date columns go through GetAsDateTime and SetAsDateTime. The property type is a non-nullable
/// DateTime, so check fPINGTIDIsNull to tell NULL apart from a stored value.
/// </summary>
public DateTime fPINGTID
{
	get { return GetAsDateTime(cPINGTID); }
    set { SetAsDateTime(cPINGTID, value); }
}
public bool fPINGTIDIsNull
{
	get { return GetIsNull(cPINGTID); }
    set { SetIsNull(cPINGTID, value); }
}
public bool fPINGTIDIsChanged
{
	get { return GetIsFieldChanged(cPINGTID); }
}
public DateTime fSENASTINSTALLATION
{
	get { return GetAsDateTime(cSENASTINSTALLATION); }
    set { SetAsDateTime(cSENASTINSTALLATION, value); }
}
public bool fSENASTINSTALLATIONIsNull
{
	get { return GetIsNull(cSENASTINSTALLATION); }
    set { SetIsNull(cSENASTINSTALLATION, value); }
}
public bool fSENASTINSTALLATIONIsChanged
{
	get { return GetIsFieldChanged(cSENASTINSTALLATION); }
}
public DateTime fSENASTSYNCH
{
	get { return GetAsDateTime(cSENASTSYNCH); }
    set { SetAsDateTime(cSENASTSYNCH, value); }
}
public bool fSENASTSYNCHIsNull
{
	get { return GetIsNull(cSENASTSYNCH); }
    set { SetIsNull(cSENASTSYNCH, value); }
}
public bool fSENASTSYNCHIsChanged
{
	get { return GetIsFieldChanged(cSENASTSYNCH); }
}
/// <summary>
/// Holds a TIDTERMINALSGRUPP number, the same column name that RecTI_TIDTERMINALSGRUPPER holds at
/// index 0.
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
/// <summary>
/// This is the last column, at index 9, paired with the final entry of the factory's column list.
/// </summary>
public DateTime fSENASTCACHE
{
	get { return GetAsDateTime(cSENASTCACHE); }
    set { SetAsDateTime(cSENASTCACHE, value); }
}
public bool fSENASTCACHEIsNull
{
	get { return GetIsNull(cSENASTCACHE); }
    set { SetIsNull(cSENASTCACHE, value); }
}
public bool fSENASTCACHEIsChanged
{
	get { return GetIsFieldChanged(cSENASTCACHE); }
}
}
} // namespace
