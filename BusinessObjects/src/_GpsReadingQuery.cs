/*
 * Defines the dynamic-query base for the GpsReading table and the metadata describing its fourteen
 * columns. The query class picks a named SQL connection through DataAccess.SessionData. It exposes
 * typed esQueryItem columns for building filters and runs a timed count. Its Meta property returns
 * the single GpsReadingMetadata instance that the metadata class's static initializer builds. That
 * initializer also registers the esDefault map and runs it at once, so SQL type mappings, the
 * table name and the stored procedure names are cached before any query asks for them.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using BusinessObjects;


namespace BusinessObjects
{
	[Serializable]
	abstract public class esGpsReadingQuery : esDynamicQuery
	{
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here. Every
		/// new query therefore starts on the read-only SQL2RO connection of the default group,
		/// until one of the methods below replaces the name.
		/// </summary>
		public esGpsReadingQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO, forceDatabaseGroup, "GpsReading", "Constructor");
		}
		
		/// <summary>
		/// Each connection selector overwrites es2.Connection.Name, so whichever one is called last
		/// before execution decides the connection.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "GpsReading", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO_Force, forceDatabaseGroup, "GpsReading", "ReadOnlyForceDb");
		}


		/// <summary>
		/// This flag is primarily for testing in our test harness and should not be used
		/// unless your also using the test harness.
		/// </summary>
		internal int forceDatabaseGroup = 0;


		/// <summary>
		/// Stores the group and then sets the read-write SQL2 name, which discards any earlier
		/// ReadOnlyForceDb or SQL1 choice. Call this first and a read-only selector after it if
		/// both are wanted, since ReadWriteDb and ReadOnlyForceDb pass the stored group along.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "GpsReading", "ForceDataBaseGroup");
		}


		/// <summary>
		/// Use this method ONLY on queries that you know are very quick.
		/// It forces the read-only SQL1 connection instead of the SQL2 connections.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// Group 0 is passed here instead of forceDatabaseGroup, so a group set through
			// ForceDataBaseGroup does not carry over to this connection.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "GpsReading", "ForceSQL1CAREWHENUSED");
		}
		
		/// <summary>
		/// Returns the shared instance built during GpsReadingMetadata's static initialization, so
		/// every query of this type sees the same column collection.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return GpsReadingMetadata.Meta();
			}
		}

        /// <summary>
        /// Calling this method will execute a count query and then reset the flag to load.
        /// This allows you to do a count on a query, then use it to load the records
        /// you need.
        /// </summary>
        public int GetRecordCount()
        {
            DateTime start = DateTime.UtcNow;
			
			// CountAll makes ExecuteScalar run a count instead of a row select. It is reset right
			// after, so the same query can then load rows. If ExecuteScalar throws, the exception
			// propagates with CountAll still true.
			this.es.CountAll = true;
            // The cast is an unbox, so the scalar must come back as a boxed Int32.
            int totalRecords = (int)this.ExecuteScalar();
            this.es.CountAll = false;
			
			DateTime finished = DateTime.UtcNow;
            // The elapsed time between start and finished, the count and the SQL text from
            // es.LastQuery go to the logging helper.
            BusinessObjects.GpsReading.LogDatabasePerformance(start, finished,
                    DataAccess.QueryTypes.RecordCount, totalRecords, this.es.LastQuery);

            return totalRecords;
        }
		

		#region Parameters

		/// <summary>
		/// Each access creates a fresh esQueryItem bound to this query, carrying the column name
		/// and esSystemType used to build expressions such as query.IdGpsDevice == id. The types
		/// match those set in the metadata constructor.
		/// </summary>
		public esQueryItem IdGpsReading
		{
			get { return new esQueryItem(this, GpsReadingMetadata.ColumnNames.IdGpsReading, esSystemType.Int64); }
		}

		public esQueryItem IdGpsDevice
		{
			get { return new esQueryItem(this, GpsReadingMetadata.ColumnNames.IdGpsDevice, esSystemType.Int64); }
		}

		public esQueryItem GpsReadingDate
		{
			get { return new esQueryItem(this, GpsReadingMetadata.ColumnNames.GpsReadingDate, esSystemType.DateTime); }
		}

		public esQueryItem GpsTimeValue
		{
			get { return new esQueryItem(this, GpsReadingMetadata.ColumnNames.GpsTimeValue, esSystemType.DateTime); }
		}

		public esQueryItem GpsValidValue
		{
			get { return new esQueryItem(this, GpsReadingMetadata.ColumnNames.GpsValidValue, esSystemType.Boolean); }
		}

		public esQueryItem GpsLatitudeValue
		{
			get { return new esQueryItem(this, GpsReadingMetadata.ColumnNames.GpsLatitudeValue, esSystemType.Decimal); }
		}

		public esQueryItem GpsLongitudeValue
		{
			get { return new esQueryItem(this, GpsReadingMetadata.ColumnNames.GpsLongitudeValue, esSystemType.Decimal); }
		}

		public esQueryItem GpsLatitudeIndicatorValue
		{
			get { return new esQueryItem(this, GpsReadingMetadata.ColumnNames.GpsLatitudeIndicatorValue, esSystemType.String); }
		}

		public esQueryItem GpsLongitudeIndicatorValue
		{
			get { return new esQueryItem(this, GpsReadingMetadata.ColumnNames.GpsLongitudeIndicatorValue, esSystemType.String); }
		}

		public esQueryItem GpsSpeedValue
		{
			get { return new esQueryItem(this, GpsReadingMetadata.ColumnNames.GpsSpeedValue, esSystemType.String); }
		}

		public esQueryItem GpsOrientationValue
		{
			get { return new esQueryItem(this, GpsReadingMetadata.ColumnNames.GpsOrientationValue, esSystemType.String); }
		}

		public esQueryItem GpsPowerOnValue
		{
			get { return new esQueryItem(this, GpsReadingMetadata.ColumnNames.GpsPowerOnValue, esSystemType.Boolean); }
		}

		public esQueryItem GpsIgnitionOnValue
		{
			get { return new esQueryItem(this, GpsReadingMetadata.ColumnNames.GpsIgnitionOnValue, esSystemType.Boolean); }
		}

		public esQueryItem GpsMilageValue
		{
			get { return new esQueryItem(this, GpsReadingMetadata.ColumnNames.GpsMilageValue, esSystemType.String); }
		}
		
		#endregion
		
	}



	[Serializable]
	public class GpsReadingMetadata : esMetadata, IMetadata
	{
		#region ConfigureMethod
		/// <summary>
		/// Exposed through MergeFieldList; nothing shown adds to it, so it starts empty for every
		/// instance.
		/// </summary>
		public System.Collections.Generic.List<string> mergeFieldList = new System.Collections.Generic.List<string>();
		#endregion
		
		static private GpsReadingMetadata meta;
		

		/// <summary>
		/// Maps provider map names to delegates that produce esProviderSpecificMetadata; only
		/// esDefault is registered.
		/// </summary>
		protected   static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// The stored 0 only gives RegisterDelegateesDefault a place to run during static field
		/// initialization, which comes after meta and mapDelegates in declaration order.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		
		
		
		public GpsReadingMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// The sole primary key column, flagged auto-increment, so its value is generated by
			// the database.
			c = new esColumnMetadata(GpsReadingMetadata.ColumnNames.IdGpsReading, 0, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = GpsReadingMetadata.PropertyNames.IdGpsReading;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(GpsReadingMetadata.ColumnNames.IdGpsDevice, 1, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = GpsReadingMetadata.PropertyNames.IdGpsDevice;
			c.NumericPrecision = 19;
			// Only IdGpsDevice, GpsPowerOnValue, GpsIgnitionOnValue and GpsMilageValue are marked
			// nullable in this constructor.
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(GpsReadingMetadata.ColumnNames.GpsReadingDate, 2, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = GpsReadingMetadata.PropertyNames.GpsReadingDate;
			m_columns.Add(c);

			c = new esColumnMetadata(GpsReadingMetadata.ColumnNames.GpsTimeValue, 3, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = GpsReadingMetadata.PropertyNames.GpsTimeValue;
			m_columns.Add(c);

			c = new esColumnMetadata(GpsReadingMetadata.ColumnNames.GpsValidValue, 4, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = GpsReadingMetadata.PropertyNames.GpsValidValue;
			m_columns.Add(c);

			c = new esColumnMetadata(GpsReadingMetadata.ColumnNames.GpsLatitudeValue, 5, typeof(System.Decimal), esSystemType.Decimal);	
			c.PropertyName = GpsReadingMetadata.PropertyNames.GpsLatitudeValue;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(GpsReadingMetadata.ColumnNames.GpsLongitudeValue, 6, typeof(System.Decimal), esSystemType.Decimal);	
			c.PropertyName = GpsReadingMetadata.PropertyNames.GpsLongitudeValue;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(GpsReadingMetadata.ColumnNames.GpsLatitudeIndicatorValue, 7, typeof(System.String), esSystemType.String);	
			c.PropertyName = GpsReadingMetadata.PropertyNames.GpsLatitudeIndicatorValue;
			// The indicator, speed and orientation strings share a 10-character limit, while
			// GpsMilageValue below allows 20.
			c.CharacterMaxLength = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(GpsReadingMetadata.ColumnNames.GpsLongitudeIndicatorValue, 8, typeof(System.String), esSystemType.String);	
			c.PropertyName = GpsReadingMetadata.PropertyNames.GpsLongitudeIndicatorValue;
			c.CharacterMaxLength = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(GpsReadingMetadata.ColumnNames.GpsSpeedValue, 9, typeof(System.String), esSystemType.String);	
			c.PropertyName = GpsReadingMetadata.PropertyNames.GpsSpeedValue;
			c.CharacterMaxLength = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(GpsReadingMetadata.ColumnNames.GpsOrientationValue, 10, typeof(System.String), esSystemType.String);	
			c.PropertyName = GpsReadingMetadata.PropertyNames.GpsOrientationValue;
			c.CharacterMaxLength = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(GpsReadingMetadata.ColumnNames.GpsPowerOnValue, 11, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = GpsReadingMetadata.PropertyNames.GpsPowerOnValue;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(GpsReadingMetadata.ColumnNames.GpsIgnitionOnValue, 12, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = GpsReadingMetadata.PropertyNames.GpsIgnitionOnValue;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(GpsReadingMetadata.ColumnNames.GpsMilageValue, 13, typeof(System.String), esSystemType.String);	
			c.PropertyName = GpsReadingMetadata.PropertyNames.GpsMilageValue;
			c.CharacterMaxLength = 20;
			c.IsNullable = true;
			m_columns.Add(c);

		}
		
		/// <summary>
		/// Calling this static method triggers the type's static initialization first, so it
		/// returns the instance created in RegisterDelegateesDefault.
		/// </summary>
		static public GpsReadingMetadata Meta()
		{
			return meta;
		}

        public Guid DataID
        {
            get { return base.m_dataID; }
        }

        public bool MultiProviderMode
        {
            get { return false; }
        }

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		public List<string> MergeFieldList
		{
			get	{ return mergeFieldList; }
		}
		
	
		#region Properties	
		/// <summary>
		/// A name missing from mapDelegates makes the dictionary indexer throw
		/// KeyNotFoundException. The null branch is reached only for a key registered with a null
		/// delegate.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		#endregion
		
		#region MAP esDefault
		
		/// <summary>
		/// Runs once, from the _esDefault initializer, with the lock taken on the Type object. meta
		/// must exist before the delegate is built, because meta.esDefault binds to that instance.
		/// A second run would throw in Dictionary.Add on the duplicate esDefault key.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(GpsReadingMetadata))
			{
                if (GpsReadingMetadata.mapDelegates == null)
                {
                    GpsReadingMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
                if (GpsReadingMetadata.meta == null)
                {
                    GpsReadingMetadata.meta = new GpsReadingMetadata();
                }
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the map right away builds and caches the provider metadata, so later
				// GetProviderMetadata calls get the cached object.
				mapMethod("esDefault");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the provider metadata only when mapName is absent from m_providerMetadataMaps. It
		/// then returns the entry stored under esDefault, so repeat calls reuse one object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


                // Pairs each column with its SQL Server type name and CLR type; latitude and
                // longitude use money, which maps to System.Decimal.
                meta.AddTypeMap(GpsReadingMetadata.ColumnNames.IdGpsReading, new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap(GpsReadingMetadata.ColumnNames.IdGpsDevice, new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap(GpsReadingMetadata.ColumnNames.GpsReadingDate, new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap(GpsReadingMetadata.ColumnNames.GpsTimeValue, new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap(GpsReadingMetadata.ColumnNames.GpsValidValue, new esTypeMap("bit", "System.Boolean"));
                meta.AddTypeMap(GpsReadingMetadata.ColumnNames.GpsLatitudeValue, new esTypeMap("money", "System.Decimal"));
                meta.AddTypeMap(GpsReadingMetadata.ColumnNames.GpsLongitudeValue, new esTypeMap("money", "System.Decimal"));
                meta.AddTypeMap(GpsReadingMetadata.ColumnNames.GpsLatitudeIndicatorValue, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(GpsReadingMetadata.ColumnNames.GpsLongitudeIndicatorValue, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(GpsReadingMetadata.ColumnNames.GpsSpeedValue, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(GpsReadingMetadata.ColumnNames.GpsOrientationValue, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(GpsReadingMetadata.ColumnNames.GpsPowerOnValue, new esTypeMap("bit", "System.Boolean"));
                meta.AddTypeMap(GpsReadingMetadata.ColumnNames.GpsIgnitionOnValue, new esTypeMap("bit", "System.Boolean"));
                meta.AddTypeMap(GpsReadingMetadata.ColumnNames.GpsMilageValue, new esTypeMap("varchar", "System.String"));			
				
				
				
		        meta.Source = "GpsReading";
				meta.Destination = "GpsReading";
				
				meta.spInsert = "proc_GpsReadingInsert";				
				meta.spUpdate = "proc_GpsReadingUpdate";		
				meta.spDelete = "proc_GpsReadingDelete";
				meta.spLoadAll = "proc_GpsReadingLoadAll";
				meta.spLoadByPrimaryKey = "proc_GpsReadingLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// Database column names used by the metadata and the query items. PropertyNames holds
		/// identical strings for entity properties, so the two classes differ only in role.
		/// </summary>
		public class ColumnNames
		{
			public const string IdGpsReading = "IdGpsReading";
			public const string IdGpsDevice = "IdGpsDevice";
			public const string GpsReadingDate = "GpsReadingDate";
			public const string GpsTimeValue = "GpsTimeValue";
			public const string GpsValidValue = "GpsValidValue";
			public const string GpsLatitudeValue = "GpsLatitudeValue";
			public const string GpsLongitudeValue = "GpsLongitudeValue";
			public const string GpsLatitudeIndicatorValue = "GpsLatitudeIndicatorValue";
			public const string GpsLongitudeIndicatorValue = "GpsLongitudeIndicatorValue";
			public const string GpsSpeedValue = "GpsSpeedValue";
			public const string GpsOrientationValue = "GpsOrientationValue";
			public const string GpsPowerOnValue = "GpsPowerOnValue";
			public const string GpsIgnitionOnValue = "GpsIgnitionOnValue";
			public const string GpsMilageValue = "GpsMilageValue";
		}
		
		public class PropertyNames
		{
			public const string IdGpsReading = "IdGpsReading";
			public const string IdGpsDevice = "IdGpsDevice";
			public const string GpsReadingDate = "GpsReadingDate";
			public const string GpsTimeValue = "GpsTimeValue";
			public const string GpsValidValue = "GpsValidValue";
			public const string GpsLatitudeValue = "GpsLatitudeValue";
			public const string GpsLongitudeValue = "GpsLongitudeValue";
			public const string GpsLatitudeIndicatorValue = "GpsLatitudeIndicatorValue";
			public const string GpsLongitudeIndicatorValue = "GpsLongitudeIndicatorValue";
			public const string GpsSpeedValue = "GpsSpeedValue";
			public const string GpsOrientationValue = "GpsOrientationValue";
			public const string GpsPowerOnValue = "GpsPowerOnValue";
			public const string GpsIgnitionOnValue = "GpsIgnitionOnValue";
			public const string GpsMilageValue = "GpsMilageValue";
		}

	}
}
