/*
 * Describes the WarehouseInboundBatch table to the EntitySpaces framework and lets callers build
 * dynamic queries against it. esWarehouseInboundBatchQuery picks its connection name through
 * SessionData when built and again on each read-write, forced read-only or database group switch.
 * It exposes one esQueryItem per column and times and logs its record count.
 * WarehouseInboundBatchMetadata holds the thirteen column descriptions plus a provider map of
 * database types, table name and stored procedures. One shared instance of it and its map delegate
 * are created during static type initialization, and both the query and the collection reach them
 * through Meta().
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Base for the query type. Every connection switch calls SessionData.Instance.GetSqlConnName
	/// with a connection constant, the current group, the table name and a label naming the calling
	/// member, so whichever switch runs last decides the connection name.
	/// </summary>
	[Serializable]
	abstract public class esWarehouseInboundBatchQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group passed to GetSqlConnName; it stays 0 until ForceDataBaseGroup sets it,
		/// and the collection's Load copies it from the query it receives.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public esWarehouseInboundBatchQuery() : base()
		{
			// forceDatabaseGroup has no initializer and is still 0 here, so a new query always
			// starts on the SQL1RO constant with group 0.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName( SessionData.SQL1RO, forceDatabaseGroup, "WarehouseInboundBatch", "Constructor" );
		}

		/// <summary>
		/// 	Switches the query to the read-write sql connection.
		/// </summary>
		public void ReadWriteDb()
		{
			// Keeps the forced group but swaps the connection constant to SQL1; a later
			// ReadOnlyForceDb or ForceSQL1CAREWHENUSED call replaces it again.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName( SessionData.SQL1, forceDatabaseGroup, "WarehouseInboundBatch", "ReadWriteDb" );
		}
		
		/// <summary>
		/// Same as ReadWriteDb but with the SQL1RO_Force constant, still passing the forced group.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName( SessionData.SQL1RO_Force, forceDatabaseGroup, "WarehouseInboundBatch", "ReadOnlyForceDb" );
		}

		public void ForceDataBaseGroup( int databaseGroupEnumVal )
		{
			// The field is stored first because the GetSqlConnName call below reads it. That call
			// also selects SQL1, so a query switched to a read-only constant earlier moves to SQL1
			// once a group is forced; ReadOnlyForceDb has to be called afterwards to get back.
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName( SessionData.SQL1, forceDatabaseGroup, "WarehouseInboundBatch", "ForceDataBaseGroup" );
		}
		
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 directly instead of the field, so a forced group is ignored for this
			// connection name, although forceDatabaseGroup itself keeps its value.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName( SessionData.SQL1RO_Force, 0, "WarehouseInboundBatch", "ForceSQL1CAREWHENUSED" );
		}

		#region Overrides
		
		override protected IMetadata Meta
		{
			// All queries share the single static metadata instance built while
			// WarehouseInboundBatchMetadata initializes.
			get{ return WarehouseInboundBatchMetadata.Meta(); }
		}	

		#endregion		

		#region GetRecordCount Methods
		/// <returns>
		///		An <c>int</c> indicating the amount of Records in the query.
		/// </returns>
		public int GetRecordCount()
		{
			System.DateTime dtStart = System.DateTime.UtcNow;
			// CountAll makes ExecuteScalar return a row count for this query instead of selected
			// values, and the result is cast to int. It is switched off again right after, so a
			// later Load on the same query selects rows.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
		
			System.DateTime dtEnd = System.DateTime.UtcNow;
			// Both timestamps are UTC, so the logged duration does not jump with local time
			// changes; LastQuery supplies the SQL text just executed.
			WarehouseInboundBatch.LogDatabasePerformance( dtStart, dtEnd, QueryTypes.RecordCount, count, this.es.LastQuery );
			return count;

		}
		#endregion		

		#region Columns
		
		/// <summary>
		/// 	Returnes WarehouseInboundBatch.IdWarehouseInboundBatch column.
		/// </summary>
		public esQueryItem IdWarehouseInboundBatch
		{
			// Each column property builds a new esQueryItem bound to this query on every access,
			// typed with the same esSystemType that the metadata declares for that column; the
			// column string comes from ColumnNames.
			get { return new esQueryItem(this, WarehouseInboundBatchMetadata.ColumnNames.IdWarehouseInboundBatch, esSystemType.Long); }
		}
		
		/// <summary>
		/// 	Returnes WarehouseInboundBatch.IdClient column.
		/// </summary>
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, WarehouseInboundBatchMetadata.ColumnNames.IdClient, esSystemType.Long); }
		}
		
		/// <summary>
		/// 	Returnes WarehouseInboundBatch.IdWarehouse column.
		/// </summary>
		public esQueryItem IdWarehouse
		{
			get { return new esQueryItem(this, WarehouseInboundBatchMetadata.ColumnNames.IdWarehouse, esSystemType.Long); }
		}
		
		/// <summary>
		/// 	Returnes WarehouseInboundBatch.WarehouseInboundBatchStatus column.
		/// </summary>
		public esQueryItem WarehouseInboundBatchStatus
		{
			get { return new esQueryItem(this, WarehouseInboundBatchMetadata.ColumnNames.WarehouseInboundBatchStatus, esSystemType.Int32); }
		}
		
		/// <summary>
		/// 	Returnes WarehouseInboundBatch.WarehouseInboundBatchCreatedIdUser column.
		/// </summary>
		public esQueryItem WarehouseInboundBatchCreatedIdUser
		{
			get { return new esQueryItem(this, WarehouseInboundBatchMetadata.ColumnNames.WarehouseInboundBatchCreatedIdUser, esSystemType.Long); }
		}
		
		/// <summary>
		/// 	Returnes WarehouseInboundBatch.WarehouseInboundBatchCreatedDate column.
		/// </summary>
		public esQueryItem WarehouseInboundBatchCreatedDate
		{
			get { return new esQueryItem(this, WarehouseInboundBatchMetadata.ColumnNames.WarehouseInboundBatchCreatedDate, esSystemType.DateTime); }
		}
		
		/// <summary>
		/// 	Returnes WarehouseInboundBatch.IdStockServiceItem column.
		/// </summary>
		public esQueryItem IdStockServiceItem
		{
			get { return new esQueryItem(this, WarehouseInboundBatchMetadata.ColumnNames.IdStockServiceItem, esSystemType.Long); }
		}
		
		/// <summary>
		/// 	Returnes WarehouseInboundBatch.InboundSerialNumber column.
		/// </summary>
		public esQueryItem InboundSerialNumber
		{
			get { return new esQueryItem(this, WarehouseInboundBatchMetadata.ColumnNames.InboundSerialNumber, esSystemType.String); }
		}
		
		/// <summary>
		/// 	Returnes WarehouseInboundBatch.InboundTotalQuantity column.
		/// </summary>
		public esQueryItem InboundTotalQuantity
		{
			get { return new esQueryItem(this, WarehouseInboundBatchMetadata.ColumnNames.InboundTotalQuantity, esSystemType.Decimal); }
		}
		
		/// <summary>
		/// 	Returnes WarehouseInboundBatch.InboundDateOfManufacture column.
		/// </summary>
		public esQueryItem InboundDateOfManufacture
		{
			get { return new esQueryItem(this, WarehouseInboundBatchMetadata.ColumnNames.InboundDateOfManufacture, esSystemType.DateTime); }
		}
		
		/// <summary>
		/// 	Returnes WarehouseInboundBatch.InboundArrivalDate column.
		/// </summary>
		public esQueryItem InboundArrivalDate
		{
			get { return new esQueryItem(this, WarehouseInboundBatchMetadata.ColumnNames.InboundArrivalDate, esSystemType.DateTime); }
		}
		
		/// <summary>
		/// 	Returnes WarehouseInboundBatch.InboundExpireDate column.
		/// </summary>
		public esQueryItem InboundExpireDate
		{
			get { return new esQueryItem(this, WarehouseInboundBatchMetadata.ColumnNames.InboundExpireDate, esSystemType.DateTime); }
		}
		
		/// <summary>
		/// 	Returnes WarehouseInboundBatch.InboundLotNumber column.
		/// </summary>
		public esQueryItem InboundLotNumber
		{
			get { return new esQueryItem(this, WarehouseInboundBatchMetadata.ColumnNames.InboundLotNumber, esSystemType.String); }
		}
		
		#endregion
		
	}



	/// <summary>
	/// Schema description for the WarehouseInboundBatch table. Columns are built per instance in
	/// the constructor, while the provider map is built on its first request and cached in
	/// m_providerMetadataMaps.
	/// </summary>
	[Serializable]
	public class WarehouseInboundBatchMetadata : esMetadata, IMetadata
	{
		#region Constructor
		
		public WarehouseInboundBatchMetadata()
		{

			// Ordinals run 0 to 12 in the order the columns are added below.
			m_columns = new esColumnMetadataCollection();
			 esColumnMetadata c;

			c = new esColumnMetadata( WarehouseInboundBatchMetadata.ColumnNames.IdWarehouseInboundBatch, 0, typeof(System.Int64), esSystemType.Long);
			c.PropertyName = WarehouseInboundBatchMetadata.PropertyNames.IdWarehouseInboundBatch;
			// The only key column, marked as generated by the database. Like the status, created
			// date and total quantity columns, it is left non-nullable.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// Precision 19 fits the digit count of an Int64 value; the Int32 status column below
			// uses 10.
			c.NumericPrecision = 19;
			m_columns.Add( c );

			c = new esColumnMetadata( WarehouseInboundBatchMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Long);
			c.PropertyName = WarehouseInboundBatchMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );

			c = new esColumnMetadata( WarehouseInboundBatchMetadata.ColumnNames.IdWarehouse, 2, typeof(System.Int64), esSystemType.Long);
			c.PropertyName = WarehouseInboundBatchMetadata.PropertyNames.IdWarehouse;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );

			c = new esColumnMetadata( WarehouseInboundBatchMetadata.ColumnNames.WarehouseInboundBatchStatus, 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = WarehouseInboundBatchMetadata.PropertyNames.WarehouseInboundBatchStatus;
			c.NumericPrecision = 10;
			m_columns.Add( c );

			c = new esColumnMetadata( WarehouseInboundBatchMetadata.ColumnNames.WarehouseInboundBatchCreatedIdUser, 4, typeof(System.Int64), esSystemType.Long);
			c.PropertyName = WarehouseInboundBatchMetadata.PropertyNames.WarehouseInboundBatchCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );

			c = new esColumnMetadata( WarehouseInboundBatchMetadata.ColumnNames.WarehouseInboundBatchCreatedDate, 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = WarehouseInboundBatchMetadata.PropertyNames.WarehouseInboundBatchCreatedDate;
			m_columns.Add( c );

			c = new esColumnMetadata( WarehouseInboundBatchMetadata.ColumnNames.IdStockServiceItem, 6, typeof(System.Int64), esSystemType.Long);
			c.PropertyName = WarehouseInboundBatchMetadata.PropertyNames.IdStockServiceItem;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );

			c = new esColumnMetadata( WarehouseInboundBatchMetadata.ColumnNames.InboundSerialNumber, 7, typeof(string), esSystemType.String);
			c.PropertyName = WarehouseInboundBatchMetadata.PropertyNames.InboundSerialNumber;
			// The serial number allows 500 characters, while the lot number further down allows
			// only 50.
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add( c );

			c = new esColumnMetadata( WarehouseInboundBatchMetadata.ColumnNames.InboundTotalQuantity, 8, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = WarehouseInboundBatchMetadata.PropertyNames.InboundTotalQuantity;
			// Decimal quantity with precision 19, mapped to the money type in esDefault.
			c.NumericPrecision = 19;
			m_columns.Add( c );

			c = new esColumnMetadata( WarehouseInboundBatchMetadata.ColumnNames.InboundDateOfManufacture, 9, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = WarehouseInboundBatchMetadata.PropertyNames.InboundDateOfManufacture;
			c.IsNullable = true;
			m_columns.Add( c );

			c = new esColumnMetadata( WarehouseInboundBatchMetadata.ColumnNames.InboundArrivalDate, 10, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = WarehouseInboundBatchMetadata.PropertyNames.InboundArrivalDate;
			c.IsNullable = true;
			m_columns.Add( c );

			c = new esColumnMetadata( WarehouseInboundBatchMetadata.ColumnNames.InboundExpireDate, 11, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = WarehouseInboundBatchMetadata.PropertyNames.InboundExpireDate;
			c.IsNullable = true;
			m_columns.Add( c );

			c = new esColumnMetadata( WarehouseInboundBatchMetadata.ColumnNames.InboundLotNumber, 12, typeof(string), esSystemType.String);
			c.PropertyName = WarehouseInboundBatchMetadata.PropertyNames.InboundLotNumber;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add( c );
		}
		#endregion
	
		static public WarehouseInboundBatchMetadata Meta()
		{
			// Assigned once by RegisterDelegateesDefault during type initialization, so every
			// caller gets the same shared instance.
			return meta;
		}	
		

		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		public bool MultiProviderMode
		{
			// Only the esDefault provider map is registered in this class.
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get { return base.m_columns; }
		}
		
		public List<string> MergeFieldList
		{
			// The list is returned directly, so anything a caller adds changes this metadata
			// object.
			get { return mergeFieldList; }
		}

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for an unregistered mapName; null
			// comes back only when the stored delegate itself is null.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region Private Methods
		
		/// <summary>
		/// Runs from the static initializer of _esDefault. It creates the shared metadata,
		/// registers that instance's esDefault method under "esDefault" and calls it once.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(WarehouseInboundBatchMetadata))
			{
				if(WarehouseInboundBatchMetadata.mapDelegates == null)
				{
					WarehouseInboundBatchMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
			
				if (WarehouseInboundBatchMetadata.meta == null)
				{
					WarehouseInboundBatchMetadata.meta = new WarehouseInboundBatchMetadata();
				}
			
				// The delegate is bound to the shared instance, so the provider map it builds
				// lands in that instance's cache.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				// Calling it immediately builds and caches the provider map before any query asks
				// for it.
				mapDelegate("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The check uses mapName but the map is stored and read under "esDefault". With the
			// single registration above these are the same key, so the map is built on the first
			// call and reused afterwards.
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Keys are the property names; each pairs a database type name with the CLR type.
				// A new column needs an entry here as well as in the constructor and in both name
				// classes.
				meta.AddTypeMap("IdWarehouseInboundBatch", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdWarehouse", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("WarehouseInboundBatchStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("WarehouseInboundBatchCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("WarehouseInboundBatchCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("IdStockServiceItem", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("InboundSerialNumber", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("InboundTotalQuantity", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("InboundDateOfManufacture", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("InboundArrivalDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("InboundExpireDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("InboundLotNumber", new esTypeMap("varchar", "System.String"));			
				
				
				
				// Reads and writes both name the WarehouseInboundBatch table; the sp fields name
				// the stored procedures for insert, update, delete, load-all and load-by-key.
				meta.Source = "WarehouseInboundBatch";
				meta.Destination = "WarehouseInboundBatch";
				
				meta.spInsert = "proc_WarehouseInboundBatchInsert";				
				meta.spUpdate = "proc_WarehouseInboundBatchUpdate";		
				meta.spDelete = "proc_WarehouseInboundBatchDelete";
				meta.spLoadAll = "proc_WarehouseInboundBatchLoadAll";
				meta.spLoadByPrimaryKey = "proc_WarehouseInboundBatchLoadByPrimaryKey";
								
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion

		/// <summary>
		/// Static initializer whose only job is to run registration when the type is first used;
		/// nothing in this class reads the returned 0.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	
		#region String Properties
		
		/// <summary>
		/// ColumnNames and PropertyNames hold identical strings. Column names feed esColumnMetadata
		/// and the query items, while property names feed PropertyName and the type map keys.
		/// </summary>
		public class ColumnNames
		{ 
            public const string IdWarehouseInboundBatch = "IdWarehouseInboundBatch";
            public const string IdClient = "IdClient";
            public const string IdWarehouse = "IdWarehouse";
            public const string WarehouseInboundBatchStatus = "WarehouseInboundBatchStatus";
            public const string WarehouseInboundBatchCreatedIdUser = "WarehouseInboundBatchCreatedIdUser";
            public const string WarehouseInboundBatchCreatedDate = "WarehouseInboundBatchCreatedDate";
            public const string IdStockServiceItem = "IdStockServiceItem";
            public const string InboundSerialNumber = "InboundSerialNumber";
            public const string InboundTotalQuantity = "InboundTotalQuantity";
            public const string InboundDateOfManufacture = "InboundDateOfManufacture";
            public const string InboundArrivalDate = "InboundArrivalDate";
            public const string InboundExpireDate = "InboundExpireDate";
            public const string InboundLotNumber = "InboundLotNumber";
		}
		
		public class PropertyNames
		{ 
            public const string IdWarehouseInboundBatch = "IdWarehouseInboundBatch";
            public const string IdClient = "IdClient";
            public const string IdWarehouse = "IdWarehouse";
            public const string WarehouseInboundBatchStatus = "WarehouseInboundBatchStatus";
            public const string WarehouseInboundBatchCreatedIdUser = "WarehouseInboundBatchCreatedIdUser";
            public const string WarehouseInboundBatchCreatedDate = "WarehouseInboundBatchCreatedDate";
            public const string IdStockServiceItem = "IdStockServiceItem";
            public const string InboundSerialNumber = "InboundSerialNumber";
            public const string InboundTotalQuantity = "InboundTotalQuantity";
            public const string InboundDateOfManufacture = "InboundDateOfManufacture";
            public const string InboundArrivalDate = "InboundArrivalDate";
            public const string InboundExpireDate = "InboundExpireDate";
            public const string InboundLotNumber = "InboundLotNumber";
		}
		#endregion
		
		#region Properties	
		/// <summary>
		/// Starts empty and nothing in this class fills it.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		/// <summary>
		/// Static initializers run in textual order, so meta and mapDelegates must stay without
		/// initializers. An initializer on either, declared after _esDefault, would overwrite what
		/// registration set.
		/// </summary>
		static private WarehouseInboundBatchMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;
		#endregion
	}

}
