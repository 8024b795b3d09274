// <CydemexSourceGeneratorMetaData/>
namespace Cydemex.TalroZa.Server.DbTables
{
    using System;
    using System.Data;
    using Cydemex.TalroZa.Server.DbCore;
    
    
    #region FctVY_TIDTERMINALER_STATUS      (Automatically generated, do not edit)

    [Serializable()]
    public class RstVY_TIDTERMINALER_STATUS : DbRecordset<RecVY_TIDTERMINALER_STATUS>
    {
        public RstVY_TIDTERMINALER_STATUS(DbRecordFactory RecordFactory, DbRecordset.CreateEmptyFlags emptyFlags) : base(RecordFactory, emptyFlags) { }
		public RstVY_TIDTERMINALER_STATUS(DbRecordFactory RecordFactory, CVal[] Conditions) : base(RecordFactory, Conditions) { }
		public RstVY_TIDTERMINALER_STATUS(DbRecordFactory RecordFactory, DbParam[] Params) : base(RecordFactory, Params) { }
        public RstVY_TIDTERMINALER_STATUS(DbRecordFactory RecordFactory, object[] Conditions) : base(RecordFactory, Conditions) { }
        public RstVY_TIDTERMINALER_STATUS(DbRecordFactory RecordFactory, CVal[] Conditions, OBVal[] OrderBy) : base(RecordFactory, Conditions, OrderBy) { }
        public RstVY_TIDTERMINALER_STATUS(DbRecordFactory RecordFactory, DbSqlStatement SqlStatement, DataConnection ExistingDataConnection) : base(RecordFactory, SqlStatement, ExistingDataConnection) { } 
		public RstVY_TIDTERMINALER_STATUS(DbRecordFactory RecordFactory, object[] Conditions, object[] OrderBy) : base(RecordFactory, Conditions, OrderBy) { }
        public RstVY_TIDTERMINALER_STATUS(DbRecordFactory RecordFactory, string WhereSql, string OrderBy) : base(RecordFactory, WhereSql, OrderBy) { }
        public RstVY_TIDTERMINALER_STATUS(DbCoreConnection DbCoreConnection, DbSqlStatement SqlStatement, DataConnection ExistingDataConnection) : base(DbCoreConnection, SqlStatement, ExistingDataConnection) { } 
		public RstVY_TIDTERMINALER_STATUS(DbRecordFactory RecordFactory, string WhereSql, string OrderBy, DbParam[] Params) : base(RecordFactory, WhereSql, OrderBy, Params) { }
        public RstVY_TIDTERMINALER_STATUS(DbRecordFactory RecordFactory, int PageNumber, int PageSize, string WhereSql, string OrderBy, DbParam[] Params) : base(RecordFactory, PageNumber, PageSize, WhereSql, OrderBy, Params) { }
        public RstVY_TIDTERMINALER_STATUS(DbCoreConnection DbCoreConnection, DbRecordFactory RecordFactory, DbColumns Columns, System.Collections.BitArray LoadedColumns, System.Collections.BitArray NotifiedColumns) : base(DbCoreConnection, RecordFactory, Columns, LoadedColumns, NotifiedColumns) { }
        public RstVY_TIDTERMINALER_STATUS(DbRecordFactory RecordFactory, int[] Columns, string FreeSQL, DbParam[] Params) : base(RecordFactory, Columns, FreeSQL, Params) { }
        public RstVY_TIDTERMINALER_STATUS(DbRecordFactory RecordFactory, int PageNumber, int PageSize, int[] Columns, DbJoinTypeEnum joinType, string TableJoin, string FreeSQL, string OrderSQL, DbParam[] Params) : base(RecordFactory, PageNumber, PageSize, Columns, joinType, TableJoin, FreeSQL, OrderSQL, Params) { }
    }

    public class FctVY_TIDTERMINALER_STATUS : DbRecordFactory<RstVY_TIDTERMINALER_STATUS, RecVY_TIDTERMINALER_STATUS>
    {
			public FctVY_TIDTERMINALER_STATUS(DbCoreConnection DbCoreConnection) : base(DbCoreConnection) {}
			public FctVY_TIDTERMINALER_STATUS(DataConnection DataConnection) : base(DataConnection) {}
            public override DbRecord CreateDbRecord(DbRecordset recordset, IDataRecord rec, System.Collections.BitArray loadedColumns)
            { return new RecVY_TIDTERMINALER_STATUS(recordset,rec,loadedColumns); }

            public override DbRecord CreateDbRecord(DbRecordset recordset)
            { return new RecVY_TIDTERMINALER_STATUS(recordset); }

            public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, object[] conditions, object[] orderBy)
            { return new RstVY_TIDTERMINALER_STATUS(recordFactory,conditions,orderBy); }

						public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, DbSqlStatement sqlStatement, DataConnection existingDataConnection)
            { return new RstVY_TIDTERMINALER_STATUS(recordFactory,sqlStatement, existingDataConnection); }

						public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, CVal[] conditions, OBVal[] orderBy)
            { return new RstVY_TIDTERMINALER_STATUS(recordFactory,conditions,orderBy); }

            public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, string whereSql, string orderBy)
            { return new RstVY_TIDTERMINALER_STATUS(recordFactory,whereSql,orderBy); }

						public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, DbRecordset.CreateEmptyFlags emptyFlags)
            { return new RstVY_TIDTERMINALER_STATUS(recordFactory, emptyFlags); }
					

            public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, string whereSql, string orderBy, params DbParam[] prms)
            { return new RstVY_TIDTERMINALER_STATUS(recordFactory, whereSql, orderBy, prms); }

            public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, int PageNumber, int PageSize, string whereSql, string orderBy, params DbParam[] prms)
            { return new RstVY_TIDTERMINALER_STATUS(recordFactory, PageNumber, PageSize, whereSql, orderBy, prms); }

            public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, int[] Columns, string FreeSQL, params DbParam[] Params)
            { return new RstVY_TIDTERMINALER_STATUS(recordFactory, Columns, FreeSQL, Params); }

            public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, int[] Columns, string FreeSQL, string OrderBy, DbParam[] Params)
            { return new RstVY_TIDTERMINALER_STATUS(recordFactory, Columns, FreeSQL, Params); }

            public override DbRecordset CreateDbRecordset(DbRecordFactory recordFactory, int PageNumber, int PageSize, int[] Columns, DbJoinTypeEnum joinType, string TableJoin, string FreeSQL, string OrderSQL, params DbParam[] Params)
            { return new RstVY_TIDTERMINALER_STATUS(recordFactory, PageNumber, PageSize, Columns, joinType, TableJoin, FreeSQL, OrderSQL, Params); }

			protected override void FinalConstruct()
			{
				base.FinalConstruct ();
				m_Schema = "ALWAR";
				m_TableName = "VY_TIDTERMINALER_STATUS";
                m_TableType = DbTableType.View;
				m_PreloadedColumns = null;
				m_Columns = new[] { "LOP_NR_TIDTERMINAL", "DATORNAMN", "DATORKOD", "AKTIVERING", "PINGTID", "SENASTSYNCH", "TID", "SENASTCACHE", "SENASTINSTALLATION", "PINGTIDGRUPP" };
				m_SelectMax = false;
			}
			
			
			public override DbRecordFactory CreateCopy(DbCoreConnection connection) 
			{
				FctVY_TIDTERMINALER_STATUS newFactory	= new FctVY_TIDTERMINALER_STATUS(connection);
				newFactory.m_NotifiedColumns			= m_NotifiedColumns;
				newFactory.m_PreloadedColumns			= m_PreloadedColumns;
				return newFactory;
			}
    }
    #endregion      Automatically generated (Slut)!


}
