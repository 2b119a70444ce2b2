/*
 * Describes the RateServiceLevel table to EntitySpaces: its columns with type, key and
 * nullability, the SQL type map, the table name and the stored procedure names. When the type
 * initializes, _esDefault's initializer builds the one shared instance that Meta() returns. It
 * registers that instance's esDefault method under "esDefault" and calls it once to build the
 * provider map. GetProviderMetadata then looks up the delegate by name, and the delegate hands
 * back the cached map, so all callers share one instance and one map.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class RateServiceLevelMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Exposed unchanged through MergeFieldList; the constructor leaves it empty.
		/// </summary>
		public List<string>	mergeFieldList = new List<string>();

		private static RateServiceLevelMetadata meta;
				
		/// <summary>
		/// Maps a provider map name to the method that builds its metadata; it has no initializer
		/// and is created inside RegisterDelegateesDefault.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
        /// <summary>
        /// Exists only to run RegisterDelegateesDefault during type initialization; the stored
        /// value is always 0.
        /// </summary>
        static private int _esDefault = RegisterDelegateesDefault();

 		/// <summary>
 		/// Column ordinals 0 to 8 follow the table's column order. IdRateServiceLevel is the only
 		/// primary key column and is auto-incremented, so an insert need not supply it. The created
 		/// date, default flag, status and title are left non-nullable.
 		/// </summary>
 		public RateServiceLevelMetadata()
		{
			
			m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;

            c = new esColumnMetadata("IdRateServiceLevel", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdRateServiceLevel";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

            c = new esColumnMetadata("IdRateSchedule", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdRateSchedule";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

            c = new esColumnMetadata("IdRate", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdRate";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

            c = new esColumnMetadata("IdClient", 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

            c = new esColumnMetadata("RateServiceLevelCreatedDate", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "RateServiceLevelCreatedDate";
			m_columns.Add(c);

            c = new esColumnMetadata("RateServiceLevelCreatedIdUser", 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "RateServiceLevelCreatedIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

            c = new esColumnMetadata("RateServiceLevelDefault", 6, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "RateServiceLevelDefault";
			m_columns.Add(c);

            c = new esColumnMetadata("RateServiceLevelStatus", 7, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "RateServiceLevelStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);

            c = new esColumnMetadata("RateServiceLevelTitle", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = "RateServiceLevelTitle";
			c.CharacterMaxLength = 100;
			m_columns.Add(c);

						
		}
		
		/// <summary>
		/// Returns the instance built during type initialization, so every caller gets the same
		/// object.
		/// </summary>
		static public RateServiceLevelMetadata Meta()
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
		
		#region MAP esDefault
		
		/// <summary>
		/// Only "esDefault" is ever registered; any other name makes the dictionary indexer throw
		/// KeyNotFoundException before the null check is reached.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(RateServiceLevelMetadata))
			{
                if (mapDelegates == null)
                {
                    mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
            
                if (RateServiceLevelMetadata.meta == null) 
				{
					RateServiceLevelMetadata.meta = new RateServiceLevelMetadata();
				}

				// The delegate is bound to the shared instance, so the map lands in that
				// instance's m_providerMetadataMaps; calling it at once fills the map before any
				// query asks for it.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the provider map on the first call and caches it under "esDefault"; later calls
		/// skip the build and return the same object. Each type map pairs a column with its SQL
		/// type and CLR type.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("IdRateServiceLevel", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdRateSchedule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdRate", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RateServiceLevelCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RateServiceLevelCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RateServiceLevelDefault", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("RateServiceLevelStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("RateServiceLevelTitle", new esTypeMap("varchar", "System.String"));			
				
				
				// Both reads and writes target the RateServiceLevel table.
				meta.Source = "RateServiceLevel";
				meta.Destination = "RateServiceLevel";
				
				// Stored procedure names for insert, update, delete, load-all and load-by-key.
				meta.spInsert = "proc_RateServiceLevelInsert";				
				meta.spUpdate = "proc_RateServiceLevelUpdate";		
				meta.spDelete = "proc_RateServiceLevelDelete";
				meta.spLoadAll = "proc_RateServiceLevelLoadAll";
				meta.spLoadByPrimaryKey = "proc_RateServiceLevelLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// Database column names, as used in the column metadata and the type map.
		/// </summary>
		public class ColumnNames
		{
			public const string IdRateServiceLevel = "IdRateServiceLevel";
			public const string IdRateSchedule = "IdRateSchedule";
			public const string IdRate = "IdRate";
			public const string IdClient = "IdClient";
			public const string RateServiceLevelCreatedDate = "RateServiceLevelCreatedDate";
			public const string RateServiceLevelCreatedIdUser = "RateServiceLevelCreatedIdUser";
			public const string RateServiceLevelDefault = "RateServiceLevelDefault";
			public const string RateServiceLevelStatus = "RateServiceLevelStatus";
			public const string RateServiceLevelTitle = "RateServiceLevelTitle";
		}
		
		/// <summary>
		/// Names set as each column's PropertyName; here they equal the column names.
		/// </summary>
		public class PropertyNames
		{
			public const string IdRateServiceLevel = "IdRateServiceLevel";
			public const string IdRateSchedule = "IdRateSchedule";
			public const string IdRate = "IdRate";
			public const string IdClient = "IdClient";
			public const string RateServiceLevelCreatedDate = "RateServiceLevelCreatedDate";
			public const string RateServiceLevelCreatedIdUser = "RateServiceLevelCreatedIdUser";
			public const string RateServiceLevelDefault = "RateServiceLevelDefault";
			public const string RateServiceLevelStatus = "RateServiceLevelStatus";
			public const string RateServiceLevelTitle = "RateServiceLevelTitle";
		}		
	}
}
