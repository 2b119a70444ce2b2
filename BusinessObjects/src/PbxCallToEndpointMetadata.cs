/*
 * Describes the PbxCallToEndpoint table to EntitySpaces: a singleton holds its five columns and,
 * per provider map name, the SQL type map, the table name and the stored procedure names. The
 * static field `_esDefault` is initialised when the type loads. Its initialiser creates the
 * singleton, registers the `esDefault` builder under that name and calls it once, so the map
 * exists before any entity asks for it. Static initialisers run in textual order, so `meta` and
 * `mapDelegates` are already declared (null) when registration runs. The entity, collection and
 * query types all reach the singleton through `Meta()`.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;


namespace BusinessObjects
{
	[Serializable]
	public class PbxCallToEndpointMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The single shared instance returned by `Meta()`; it is set only inside
		/// `RegisterDelegateesDefault` under a lock on the type.
		/// </summary>
		private static PbxCallToEndpointMetadata meta;
		
		public PbxCallToEndpointMetadata()
		{
			// Column ordinals 0 to 4 follow the order of the Add calls, and the ordinal passed to
			// each constructor must match that order. NumericPrecision is the digit count of the
			// type's largest value: 19 for Int64 and 10 for Int32.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			
			c = new esColumnMetadata(PbxCallToEndpointMetadata.ColumnNames.IdPbxCallToEndpoint, 0, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = PbxCallToEndpointMetadata.PropertyNames.IdPbxCallToEndpoint;
			// The key column is auto-increment, so the database assigns it on insert and it is not
			// flagged nullable.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(PbxCallToEndpointMetadata.ColumnNames.IdPbxCall, 1, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = PbxCallToEndpointMetadata.PropertyNames.IdPbxCall;
			c.IsNullable = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(PbxCallToEndpointMetadata.ColumnNames.IdPbxEndpoint, 2, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = PbxCallToEndpointMetadata.PropertyNames.IdPbxEndpoint;
			c.IsNullable = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(PbxCallToEndpointMetadata.ColumnNames.PbxCallToEndpointStatus, 3, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = PbxCallToEndpointMetadata.PropertyNames.PbxCallToEndpointStatus;
			c.IsNullable = true;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			// Unlike the other non-key columns, IsNullable is not set for the creation time.
			c = new esColumnMetadata(PbxCallToEndpointMetadata.ColumnNames.PbxCallToEndpointCreatedTime, 4, typeof(System.DateTime), esSystemType.DateTime);			
			c.PropertyName = PbxCallToEndpointMetadata.PropertyNames.PbxCallToEndpointCreatedTime;
			m_columns.Add(c);
		}
		
		public static new PbxCallToEndpointMetadata Meta() { return meta; }
		public new System.Guid DataID { get { return base.m_dataID; } }
		public new bool MultiProviderMode { get { return false; } }
		public new esColumnMetadataCollection Columns { get { return base.m_columns; } }

        public List<string> mergeFieldList = new List<string>();

        public List<string> MergeFieldList
        {
            get { return mergeFieldList; }
        }
		
		/// <summary>
		/// Maps a provider map name to the delegate that builds its metadata; `esDefault` is the
		/// only entry this class registers.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
        public new esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            // The indexer throws KeyNotFoundException for a name that was never registered, before
            // the null check is reached.
            MapToMeta mapMethod = mapDelegates[mapName];
            if (mapMethod != null)
                return mapMethod(mapName);

            return null;
        }

		
		/// <summary>
		/// Runs once, through the `_esDefault` initialiser. The lock on the type object guards the
		/// lazy creation of the dictionary and the singleton. The immediate
		/// `mapMethod("esDefault")` call builds and caches the default map at load time. Because
		/// `Add` throws on a duplicate key, a second registration of `esDefault` would fail.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock(typeof(PbxCallToEndpointMetadata))
			{
				if (PbxCallToEndpointMetadata.mapDelegates == null)
				{
					PbxCallToEndpointMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (PbxCallToEndpointMetadata.meta == null)
				{
					PbxCallToEndpointMetadata.meta = new PbxCallToEndpointMetadata();
				}
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
			}

			return 0;
		}
		
		/// <summary>
		/// Builds the provider map only on the first call and caches it. The existence check uses
		/// `mapName`, while storing and returning always use the `esDefault` key. The only shown
		/// caller passes `esDefault`, so both refer to the same entry. Each type map pairs a SQL
		/// Server type with a .NET type, for example `bigint` with Int64.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
					meta.AddTypeMap(@"IdPbxCallToEndpoint", new esTypeMap(@"bigint", @"System.Int64"));
					meta.AddTypeMap(@"IdPbxCall", new esTypeMap(@"bigint", @"System.Int64"));
					meta.AddTypeMap(@"IdPbxEndpoint", new esTypeMap(@"bigint", @"System.Int64"));
					meta.AddTypeMap(@"PbxCallToEndpointStatus", new esTypeMap(@"int", @"System.Int32"));
					meta.AddTypeMap(@"PbxCallToEndpointCreatedTime", new esTypeMap(@"datetime", @"System.DateTime"));			
					
				
				// Source is the table read from and Destination the table written to; both name
				// the same table.
				meta.Source = "PbxCallToEndpoint";
				meta.Destination = "PbxCallToEndpoint";
				
				// These procedure names are used when the connection's access type is stored
				// procedures, for example by `LoadByPrimaryKeyStoredProcedure` through
				// `spLoadByPrimaryKey`.
				meta.spInsert = "proc_PbxCallToEndpointInsert";				
				meta.spUpdate = "proc_PbxCallToEndpointUpdate";		
				meta.spDelete = "proc_PbxCallToEndpointDelete";
				meta.spLoadAll = "proc_PbxCallToEndpointLoadAll";
				meta.spLoadByPrimaryKey = "proc_PbxCallToEndpointLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		static int _esDefault = RegisterDelegateesDefault();

        /// <summary>
        /// The column names and property names are identical, so the lookups by property name in
        /// the entity class find the same strings used as database columns.
        /// </summary>
        public class ColumnNames
        {
            public const string IdPbxCallToEndpoint = "IdPbxCallToEndpoint";
            public const string IdPbxCall = "IdPbxCall";
            public const string IdPbxEndpoint = "IdPbxEndpoint";
            public const string PbxCallToEndpointStatus = "PbxCallToEndpointStatus";
            public const string PbxCallToEndpointCreatedTime = "PbxCallToEndpointCreatedTime";
        }
		
		public class PropertyNames
        {
            public const string IdPbxCallToEndpoint = "IdPbxCallToEndpoint";
            public const string IdPbxCall = "IdPbxCall";
            public const string IdPbxEndpoint = "IdPbxEndpoint";
            public const string PbxCallToEndpointStatus = "PbxCallToEndpointStatus";
            public const string PbxCallToEndpointCreatedTime = "PbxCallToEndpointCreatedTime";
		}
	}
}
