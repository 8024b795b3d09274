using System;
using Cydemex.TalroZa.Server.DbCore;
using System.Collections;
using System.Data;
using Cydemex.TalroZa.Server.DbCore.Mssql;
using Cydemex.TalroZa.Integration;

namespace Cydemex.TalroZa.Server.DbTables
{
	public class RecVY_TIDTERMINALER_STATUS : DbRecord<RstVY_TIDTERMINALER_STATUS>
	{
		public const int cLOP_NR_TIDTERMINAL = 0;
		public const int cDATORNAMN = 1;
		public const int cDATORKOD = 2;
		public const int cAKTIVERING = 3;
		public const int cPINGTID = 4;
		public const int cSENASTSYNCH = 5;
		public const int cTID = 6;
		public const int cSENASTCACHE = 7;
		public const int cSENASTINSTALLATION = 8;
		public const int cPINGTIDGRUPP = 9;

		public RecVY_TIDTERMINALER_STATUS(DbRecordset Recordset)
		: base( Recordset ) 
		{
		}

		public RecVY_TIDTERMINALER_STATUS(DbRecordset Recordset, IDataRecord Rec, BitArray LoadedColumns): base(Recordset, Rec, LoadedColumns)
		{
		}

		public int fLOP_NR_TIDTERMINAL
        {
			get
			{
				return GetAsLong(0);
			}

			set
			{
				SetAsLong(0, value);
			}
		}

		public bool fLOP_NR_TIDTERMINALIsNull
        {
			get
			{
				return GetIsNull(0);
			}
			set
			{
				SetIsNull(0, value);
			}
		}

		public bool fLOP_NR_TIDTERMINALIsChanged
        {
			get
			{
				return GetIsFieldChanged(0);
			}
		}

		public string fDATORNAMN
        {
			get
			{
				return GetAsString(1);
			}

			set
			{
				SetAsString(1, value);
			}
		}

		public bool fDATORNAMNIsNull
        {
			get
			{
				return GetIsNull(1);
			}
			set
			{
				SetIsNull(1, value);
			}
		}

		public bool fDATORNAMNIsChanged
        {
			get
			{
				return GetIsFieldChanged(1);
			}
		}

		public string fDATORKOD
        {
			get
			{
				return GetAsString(2);
			}

			set
			{
				SetAsString(2, value);
			}
		}

		public bool fDATORKODIsNull
        {
			get
			{
				return GetIsNull(2);
			}
			set
			{
				SetIsNull(2, value);
			}
		}

		public bool fDATORKODIsChanged
        {
			get
			{
				return GetIsFieldChanged(2);
			}
		}

		public int fAKTIVERING
        {
			get
			{
				return GetAsLong(3);
			}

			set
			{
				SetAsLong(3, value);
			}
		}

		public bool fAKTIVERINGIsNull
        {
			get
			{
				return GetIsNull(3);
			}
			set
			{
				SetIsNull(3, value);
			}
		}

		public bool fAKTIVERINGIsChanged
        {
			get
			{
				return GetIsFieldChanged(3);
			}
		}

		public DateTime fPINGTID
        {
			get
			{
				return GetAsDateTime(4);
			}

			set
			{
				SetAsDateTime(4, value);
			}
		}

		public bool fPINGTIDIsNull
        {
			get
			{
				return GetIsNull(4);
			}
			set
			{
				SetIsNull(4, value);
			}
		}

		public bool fPINGTIDIsChanged
        {
			get
			{
				return GetIsFieldChanged(4);
			}
		}

		public DateTime fSENASTSYNCH
        {
			get
			{
				return GetAsDateTime(5);
			}

			set
			{
				SetAsDateTime(5, value);
			}
		}

		public bool fSENASTSYNCHIsNull
        {
			get
			{
				return GetIsNull(5);
			}
			set
			{
				SetIsNull(5, value);
			}
		}

		public bool fSENASTSYNCHIsChanged
        {
			get
			{
				return GetIsFieldChanged(5);
			}
		}

		public DateTime fTID
        {
			get
			{
				return GetAsDateTime(6);
			}

			set
			{
				SetAsDateTime(6, value);
			}
		}

		public bool fTIDIsNull
        {
			get
			{
				return GetIsNull(6);
			}
			set
			{
				SetIsNull(6, value);
			}
		}

		public bool fTIDIsChanged
        {
			get
			{
				return GetIsFieldChanged(6);
			}
		}

		public DateTime fSENASTCACHE
        {
			get
			{
				return GetAsDateTime(7);
			}

			set
			{
				SetAsDateTime(7, value);
			}
		}

		public bool fSENASTCACHEIsNull
        {
			get
			{
				return GetIsNull(7);
			}
			set
			{
				SetIsNull(7, value);
			}
		}

		public bool fSENASTCACHEIsChanged
        {
			get
			{
				return GetIsFieldChanged(7);
			}
		}

		public DateTime fSENASTINSTALLATION
        {
			get
			{
				return GetAsDateTime(8);
			}

			set
			{
				SetAsDateTime(8, value);
			}
		}

		public bool fSENASTINSTALLATIONIsNull
        {
			get
			{
				return GetIsNull(8);
			}
			set
			{
				SetIsNull(8, value);
			}
		}

		public bool fSENASTINSTALLATIONIsChanged
        {
			get
			{
				return GetIsFieldChanged(8);
			}
		}

		public DateTime fPINGTIDGRUPP
		{
			get
			{
				return GetAsDateTime(9);
			}

			set
			{
				SetAsDateTime(9, value);
			}
		}

		public bool fPINGTIDGRUPPIsNull
		{
			get
			{
				return GetIsNull(9);
			}
			set
			{
				SetIsNull(9, value);
			}
		}

		public bool fPINGTIDGRUPPIsChanged
		{
			get
			{
				return GetIsFieldChanged(9);
			}
		}
	}
}
