/*
 * Defines the row type for VY_TIDTERMINALER_STATUS, with ten columns at indexes 0 to 9, bound to
 * the RstVY_TIDTERMINALER_STATUS recordset type. Each column has a typed value property plus
 * IsNull and IsChanged companions, all routed by index constant through the DbRecord base
 * accessors. The columns are two ints, two strings and six DateTime values.
 */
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
		/// <summary>
		/// Every property below looks up its data by these indexes. The numbers must therefore stay
		/// in step with the order in which the columns are loaded.
		/// </summary>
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

		/// <summary>
		/// Builds the row from a reader record and passes the LoadedColumns bit set to the base as
		/// given.
		/// </summary>
		public RecVY_TIDTERMINALER_STATUS(DbRecordset Recordset, IDataRecord Rec, BitArray LoadedColumns): base(Recordset, Rec, LoadedColumns)
		{
		}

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

		/// <summary>
		/// Indexes 1 and 2 are string columns and use GetAsString and SetAsString.
		/// </summary>
		public string fDATORNAMN
        {
			get
			{
				return GetAsString(cDATORNAMN);
			}

			set
			{
				SetAsString(cDATORNAMN, value);
			}
		}

		public bool fDATORNAMNIsNull
        {
			get
			{
				return GetIsNull(cDATORNAMN);
			}
			set
			{
				SetIsNull(cDATORNAMN, value);
			}
		}

		public bool fDATORNAMNIsChanged
        {
			get
			{
				return GetIsFieldChanged(cDATORNAMN);
			}
		}

		public string fDATORKOD
        {
			get
			{
				return GetAsString(cDATORKOD);
			}

			set
			{
				SetAsString(cDATORKOD, value);
			}
		}

		public bool fDATORKODIsNull
        {
			get
			{
				return GetIsNull(cDATORKOD);
			}
			set
			{
				SetIsNull(cDATORKOD, value);
			}
		}

		public bool fDATORKODIsChanged
        {
			get
			{
				return GetIsFieldChanged(cDATORKOD);
			}
		}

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
		/// DateTime columns use GetAsDateTime and SetAsDateTime. A DateTime cannot be null, so
		/// check fPINGTIDIsNull to tell a missing value from whatever the getter returns in that
		/// case.
		/// </summary>
		public DateTime fPINGTID
        {
			get
			{
				return GetAsDateTime(cPINGTID);
			}

			set
			{
				SetAsDateTime(cPINGTID, value);
			}
		}

		public bool fPINGTIDIsNull
        {
			get
			{
				return GetIsNull(cPINGTID);
			}
			set
			{
				SetIsNull(cPINGTID, value);
			}
		}

		public bool fPINGTIDIsChanged
        {
			get
			{
				return GetIsFieldChanged(cPINGTID);
			}
		}

		/// <summary>
		/// Indexes 5 through 8 follow the same DateTime pattern. Each has its own null flag and
		/// change flag keyed by the same constant.
		/// </summary>
		public DateTime fSENASTSYNCH
        {
			get
			{
				return GetAsDateTime(cSENASTSYNCH);
			}

			set
			{
				SetAsDateTime(cSENASTSYNCH, value);
			}
		}

		public bool fSENASTSYNCHIsNull
        {
			get
			{
				return GetIsNull(cSENASTSYNCH);
			}
			set
			{
				SetIsNull(cSENASTSYNCH, value);
			}
		}

		public bool fSENASTSYNCHIsChanged
        {
			get
			{
				return GetIsFieldChanged(cSENASTSYNCH);
			}
		}

		public DateTime fTID
        {
			get
			{
				return GetAsDateTime(cTID);
			}

			set
			{
				SetAsDateTime(cTID, value);
			}
		}

		public bool fTIDIsNull
        {
			get
			{
				return GetIsNull(cTID);
			}
			set
			{
				SetIsNull(cTID, value);
			}
		}

		public bool fTIDIsChanged
        {
			get
			{
				return GetIsFieldChanged(cTID);
			}
		}

		public DateTime fSENASTCACHE
        {
			get
			{
				return GetAsDateTime(cSENASTCACHE);
			}

			set
			{
				SetAsDateTime(cSENASTCACHE, value);
			}
		}

		public bool fSENASTCACHEIsNull
        {
			get
			{
				return GetIsNull(cSENASTCACHE);
			}
			set
			{
				SetIsNull(cSENASTCACHE, value);
			}
		}

		public bool fSENASTCACHEIsChanged
        {
			get
			{
				return GetIsFieldChanged(cSENASTCACHE);
			}
		}

		public DateTime fSENASTINSTALLATION
        {
			get
			{
				return GetAsDateTime(cSENASTINSTALLATION);
			}

			set
			{
				SetAsDateTime(cSENASTINSTALLATION, value);
			}
		}

		public bool fSENASTINSTALLATIONIsNull
        {
			get
			{
				return GetIsNull(cSENASTINSTALLATION);
			}
			set
			{
				SetIsNull(cSENASTINSTALLATION, value);
			}
		}

		public bool fSENASTINSTALLATIONIsChanged
        {
			get
			{
				return GetIsFieldChanged(cSENASTINSTALLATION);
			}
		}

		/// <summary>
		/// PINGTIDGRUPP is the last index, 9, and behaves like fPINGTID.
		/// </summary>
		public DateTime fPINGTIDGRUPP
		{
			get
			{
				return GetAsDateTime(cPINGTIDGRUPP);
			}

			set
			{
				SetAsDateTime(cPINGTIDGRUPP, value);
			}
		}

		public bool fPINGTIDGRUPPIsNull
		{
			get
			{
				return GetIsNull(cPINGTIDGRUPP);
			}
			set
			{
				SetIsNull(cPINGTIDGRUPP, value);
			}
		}

		/// <summary>
		/// Read-only like every IsChanged property in this class. The changed state is answered by
		/// GetIsFieldChanged in the base.
		/// </summary>
		public bool fPINGTIDGRUPPIsChanged
		{
			get
			{
				return GetIsFieldChanged(cPINGTIDGRUPP);
			}
		}
	}
}
