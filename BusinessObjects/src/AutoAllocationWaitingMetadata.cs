/*
 * Describes the AutoAllocationWaiting table to EntitySpaces: its ten columns, how each maps to a
 * database type, and the stored procedures that load and save rows. When the type is initialized,
 * a static field initializer runs RegisterDelegateesDefault. That call creates the one shared
 * instance, registers its esDefault method under the key "esDefault", and invokes it once so the
 * provider map is built and cached. Callers reach that instance through Meta() and request maps by
 * name through GetProviderMetadata, which runs the registered delegate.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Data.SqlClient;
using System.Data.Common;

namespace BusinessObjects
{
	[Serializable]
	public class AutoAllocationWaitingMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Holds the shared instance that Meta() returns; it is set inside
		/// RegisterDelegateesDefault during type initialization.
		/// </summary>
		private static AutoAllocationWaitingMetadata meta;

		/// <summary>
		/// Maps a map name to the method that builds its provider metadata;
		/// RegisterDelegateesDefault fills it with the single entry "esDefault".
		/// </summary>
		protected  static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
        /// <summary>
        /// Starts empty, and this class never adds to it; it is exposed through MergeFieldList.
        /// </summary>
        public List<string> mergeFieldList = new List<string>(); 
		public AutoAllocationWaitingMetadata()
		{
			// Each column's ordinal (0 to 9) follows the order of adding. NumericPrecision is the
			// digit count of the type's maximum: 19 for Int64 (9223372036854775807) and 10 for
			// Int32 (2147483647). Only the identity column is a primary key, is auto-increment and
			// is left non-nullable; every other column is nullable.
			m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;	

			c = new esColumnMetadata("IdAutoAllocationWaiting", 0, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "IdAutoAllocationWaiting";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

				
			c = new esColumnMetadata("IdClient", 1, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "IdClient";			
			c.NumericPrecision = 19;
			c.IsNullable = true;	
			m_columns.Add(c);

				
			c = new esColumnMetadata("IdConsignment", 2, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "IdConsignment";			
			c.NumericPrecision = 19;
			c.IsNullable = true;	
			m_columns.Add(c);

				
			c = new esColumnMetadata("AutoAllocationWaitingStatus", 3, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = "AutoAllocationWaitingStatus";			
			c.NumericPrecision = 10;
			c.IsNullable = true;	
			m_columns.Add(c);

				
			c = new esColumnMetadata("AutoAllocationWaitingType", 4, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = "AutoAllocationWaitingType";			
			c.NumericPrecision = 10;
			c.IsNullable = true;	
			m_columns.Add(c);

				
			c = new esColumnMetadata("AutoAllocationAgentUserId", 5, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "AutoAllocationAgentUserId";			
			c.NumericPrecision = 19;
			c.IsNullable = true;	
			m_columns.Add(c);

				
			c = new esColumnMetadata("AutoAllocationWaitingTriggerTime", 6, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = "AutoAllocationWaitingTriggerTime";			
			c.IsNullable = true;	
			m_columns.Add(c);

				
			c = new esColumnMetadata("AutoAllocationWaitingIsPickup", 7, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = "AutoAllocationWaitingIsPickup";			
			c.IsNullable = true;	
			m_columns.Add(c);

				
			c = new esColumnMetadata("AutoAllocationCreatedIdUser", 8, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "AutoAllocationCreatedIdUser";			
			c.NumericPrecision = 19;
			c.IsNullable = true;	
			m_columns.Add(c);

				
			c = new esColumnMetadata("AutoAllocationCreatedDateTime", 9, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = "AutoAllocationCreatedDateTime";			
			c.IsNullable = true;	
			m_columns.Add(c);
		}

		public static AutoAllocationWaitingMetadata Meta()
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
		    get { return mergeFieldList; }
		}

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so such a name does not reach the null branch.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(AutoAllocationWaitingMetadata))
			{
                if (meta == null)
				{
					meta = new AutoAllocationWaitingMetadata();
				}
	
				if(mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				// The delegate is bound to the shared instance, so the map it builds is cached in
				// that instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                // Dictionary.Add throws ArgumentException if "esDefault" is already present, so
                // this method must run only once; the static initializer below is its only caller.
                mapDelegates.Add("esDefault", mapMethod);
                // Calling the delegate now builds and caches the map, so later GetProviderMetadata
                // calls get the stored object.
                mapMethod("esDefault");
			}
			return 0;
		}	
	
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// With mapName "esDefault", only the first call builds the map; later calls skip
			// straight to the return below.
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local shadows the static field meta; within this block the name refers to
				// the new provider map.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();		
								
				meta.AddTypeMap("IdAutoAllocationWaiting", new esTypeMap("bigint", "System.Int64"));
							
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
							
				meta.AddTypeMap("IdConsignment", new esTypeMap("bigint", "System.Int64"));
							
				meta.AddTypeMap("AutoAllocationWaitingStatus", new esTypeMap("int", "System.Int32"));
							
				meta.AddTypeMap("AutoAllocationWaitingType", new esTypeMap("int", "System.Int32"));
							
				meta.AddTypeMap("AutoAllocationAgentUserId", new esTypeMap("bigint", "System.Int64"));
							
				meta.AddTypeMap("AutoAllocationWaitingTriggerTime", new esTypeMap("datetime", "System.DateTime"));
							
				meta.AddTypeMap("AutoAllocationWaitingIsPickup", new esTypeMap("bit", "System.Boolean"));
							
				meta.AddTypeMap("AutoAllocationCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
							
				meta.AddTypeMap("AutoAllocationCreatedDateTime", new esTypeMap("datetime", "System.DateTime"));
						
				// Reads and writes both target the same table, and each CRUD operation goes
				// through the stored procedure named below it.
				meta.Source = "AutoAllocationWaiting";
				meta.Destination = "AutoAllocationWaiting";
				meta.spInsert = "proc_AutoAllocationWaitingInsert";				
				meta.spUpdate = "proc_AutoAllocationWaitingUpdate";		
				meta.spDelete = "proc_AutoAllocationWaitingDelete";
				meta.spLoadAll = "proc_AutoAllocationWaitingLoadAll";
				meta.spLoadByPrimaryKey = "proc_AutoAllocationWaitingLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// The returned 0 has no other use; the assignment is what runs the registration when the
		/// type initializes.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		
		#endregion

		/// <summary>
		/// Each constant equals the column name passed to esColumnMetadata, so it can be used
		/// wherever a database column name is expected.
		/// </summary>
		public class ColumnNames
		{
			public const string IdAutoAllocationWaiting = "IdAutoAllocationWaiting";
			public const string IdClient = "IdClient";
			public const string IdConsignment = "IdConsignment";
			public const string AutoAllocationWaitingStatus = "AutoAllocationWaitingStatus";
			public const string AutoAllocationWaitingType = "AutoAllocationWaitingType";
			public const string AutoAllocationAgentUserId = "AutoAllocationAgentUserId";
			public const string AutoAllocationWaitingTriggerTime = "AutoAllocationWaitingTriggerTime";
			public const string AutoAllocationWaitingIsPickup = "AutoAllocationWaitingIsPickup";
			public const string AutoAllocationCreatedIdUser = "AutoAllocationCreatedIdUser";
			public const string AutoAllocationCreatedDateTime = "AutoAllocationCreatedDateTime";
        }
	
		/// <summary>
		/// These values match ColumnNames because the constructor sets each PropertyName to the
		/// same string as its column name.
		/// </summary>
		public class PropertyNames
		{
			public const string IdAutoAllocationWaiting = "IdAutoAllocationWaiting";
			public const string IdClient = "IdClient";
			public const string IdConsignment = "IdConsignment";
			public const string AutoAllocationWaitingStatus = "AutoAllocationWaitingStatus";
			public const string AutoAllocationWaitingType = "AutoAllocationWaitingType";
			public const string AutoAllocationAgentUserId = "AutoAllocationAgentUserId";
			public const string AutoAllocationWaitingTriggerTime = "AutoAllocationWaitingTriggerTime";
			public const string AutoAllocationWaitingIsPickup = "AutoAllocationWaitingIsPickup";
			public const string AutoAllocationCreatedIdUser = "AutoAllocationCreatedIdUser";
			public const string AutoAllocationCreatedDateTime = "AutoAllocationCreatedDateTime";
        }
	}
}
