/*
 * Describes the OrderStatusChange table to the EntitySpaces runtime: its sixteen columns with .NET
 * types, key, nullability and sizes, plus a provider map giving each column's SQL type, the source
 * and destination table, and stored procedure names. Type initialization runs the registration
 * step once. That step creates the shared delegate dictionary and the single metadata instance,
 * then invokes the esDefault builder so the map is cached before any caller asks for it. Callers
 * reach that instance through Meta() and fetch a map by name through GetProviderMetadata.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	#region OrderStatusChangeMetadata
	
	[Serializable]
	public class OrderStatusChangeMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Single shared instance, assigned inside the registration lock and read back by Meta().
		/// </summary>
		private static OrderStatusChangeMetadata meta;
		/// <summary>
		/// Maps a provider map name to the method that builds that map; only the esDefault entry is
		/// added in this class.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty and nothing here adds to it; the MergeFieldList property hands out this
		/// same list object.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		/// <summary>
		/// Builds the column list in ordinal order 0 to 15, where each ordinal is the column's
		/// position, so inserting a column means renumbering those after it. NumericPrecision is
		/// the decimal digit count of the type's largest value: 19 for Int64 (9223372036854775807)
		/// and 10 for Int32 (2147483647).
		/// </summary>
		public OrderStatusChangeMetadata()
		{
	
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			// The sole primary-key column, also flagged auto-increment.
			c = new esColumnMetadata("IdOrderStatusChange", 0, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = "IdOrderStatusChange";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdOrder", 1, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = "IdOrder";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// This column, OrderLastStatus, OrderCurrentStatus and OrderStatusChangeStatus are the
			// non-key columns that leave IsNullable unset.
			c = new esColumnMetadata("OrderStatusChangeDate", 2, typeof(System.DateTime), esSystemType.DateTime);			
			c.PropertyName = "OrderStatusChangeDate";
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderLastStatus", 3, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = "OrderLastStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderCurrentStatus", 4, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = "OrderCurrentStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderTriggeredByIdUser", 5, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = "OrderTriggeredByIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderStatusChangeStatus", 6, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = "OrderStatusChangeStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdClient", 7, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderStatusReplicateStatus", 8, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = "OrderStatusReplicateStatus";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The CharacterMaxLength values of the three string columns (100, 500 and 50) pair
			// with their varchar type maps in esDefault.
			c = new esColumnMetadata("OrderStatusByUsername", 9, typeof(System.String), esSystemType.String);			
			c.PropertyName = "OrderStatusByUsername";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderStatusChangeNotes", 10, typeof(System.String), esSystemType.String);			
			c.PropertyName = "OrderStatusChangeNotes";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderStatusInternalImport", 11, typeof(System.Boolean), esSystemType.Boolean);			
			c.PropertyName = "OrderStatusInternalImport";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderStatusIdImportRule", 12, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = "OrderStatusIdImportRule";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderStatusApiImportTag", 13, typeof(System.String), esSystemType.String);			
			c.PropertyName = "OrderStatusApiImportTag";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderStatusChangeDateIdTimeZone", 14, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = "OrderStatusChangeDateIdTimeZone";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderStatusAgentIdClient", 15, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = "OrderStatusAgentIdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
		/// <summary>
		/// Reading the static field meta triggers type initialization if it has not yet run, so
		/// this returns the instance created by the registration step.
		/// </summary>
		static public OrderStatusChangeMetadata Meta()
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
		
		#region ColumnNames
		/// <summary>
		/// Database column names; each matches the name passed to esColumnMetadata in the
		/// constructor.
		/// </summary>
		public class ColumnNames
		{ 
            public const string IdOrderStatusChange = "IdOrderStatusChange";
            public const string IdOrder = "IdOrder";
            public const string OrderStatusChangeDate = "OrderStatusChangeDate";
            public const string OrderLastStatus = "OrderLastStatus";
            public const string OrderCurrentStatus = "OrderCurrentStatus";
            public const string OrderTriggeredByIdUser = "OrderTriggeredByIdUser";
            public const string OrderStatusChangeStatus = "OrderStatusChangeStatus";
            public const string IdClient = "IdClient";
            public const string OrderStatusReplicateStatus = "OrderStatusReplicateStatus";
            public const string OrderStatusByUsername = "OrderStatusByUsername";
            public const string OrderStatusChangeNotes = "OrderStatusChangeNotes";
            public const string OrderStatusInternalImport = "OrderStatusInternalImport";
            public const string OrderStatusIdImportRule = "OrderStatusIdImportRule";
            public const string OrderStatusApiImportTag = "OrderStatusApiImportTag";
            public const string OrderStatusChangeDateIdTimeZone = "OrderStatusChangeDateIdTimeZone";
            public const string OrderStatusAgentIdClient = "OrderStatusAgentIdClient";
        }
		#endregion	

		#region PropertyNames
		/// <summary>
		/// Entity property names; in this class each equals its column name, because the
		/// constructor sets PropertyName to the same string.
		/// </summary>
		public class PropertyNames
		{ 
            public const string IdOrderStatusChange = "IdOrderStatusChange";
            public const string IdOrder = "IdOrder";
            public const string OrderStatusChangeDate = "OrderStatusChangeDate";
            public const string OrderLastStatus = "OrderLastStatus";
            public const string OrderCurrentStatus = "OrderCurrentStatus";
            public const string OrderTriggeredByIdUser = "OrderTriggeredByIdUser";
            public const string OrderStatusChangeStatus = "OrderStatusChangeStatus";
            public const string IdClient = "IdClient";
            public const string OrderStatusReplicateStatus = "OrderStatusReplicateStatus";
            public const string OrderStatusByUsername = "OrderStatusByUsername";
            public const string OrderStatusChangeNotes = "OrderStatusChangeNotes";
            public const string OrderStatusInternalImport = "OrderStatusInternalImport";
            public const string OrderStatusIdImportRule = "OrderStatusIdImportRule";
            public const string OrderStatusApiImportTag = "OrderStatusApiImportTag";
            public const string OrderStatusChangeDateIdTimeZone = "OrderStatusChangeDateIdTimeZone";
            public const string OrderStatusAgentIdClient = "OrderStatusAgentIdClient";
        }
		#endregion
		
		/// <summary>
		/// Looks the name up in mapDelegates and runs the stored builder. The Dictionary indexer
		/// throws KeyNotFoundException for a name never registered, so only esDefault resolves
		/// here. A null result comes back only if a null delegate was stored under that name.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			return (mapMethod != null) ? mapMethod(mapName) : null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Runs once, as the initializer of _esDefault. It creates the dictionary and the instance
		/// if absent, registers the esDefault builder, and calls it at once so the map is cached
		/// before first use. Dictionary.Add throws on a repeated key, so the esDefault entry can be
		/// added only once.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// Locks on the Type object so that creating meta and mapDelegates and adding the
			// delegate happen as one step.
			lock (typeof(OrderStatusChangeMetadata))
			{
				if(OrderStatusChangeMetadata.mapDelegates == null)
				{
					OrderStatusChangeMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(OrderStatusChangeMetadata.meta == null)
				{
					OrderStatusChangeMetadata.meta = new OrderStatusChangeMetadata();
				}
					
				// Binds the builder to the shared instance, so the built map is cached in that
				// instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(OrderStatusChangeMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the map on the first call and caches it, and later calls return the cached
		/// object. The presence test uses mapName, but the store and the return use the literal
		/// esDefault key. Registration passes esDefault, so both keys coincide.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// Each entry pairs a column with its SQL type name and .NET type, matching the
				// esSystemType given for that column in the constructor.
				meta.AddTypeMap("IdOrderStatusChange", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdOrder", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("OrderStatusChangeDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("OrderLastStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("OrderCurrentStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("OrderTriggeredByIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("OrderStatusChangeStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("OrderStatusReplicateStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("OrderStatusByUsername", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderStatusChangeNotes", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderStatusInternalImport", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("OrderStatusIdImportRule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("OrderStatusApiImportTag", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderStatusChangeDateIdTimeZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("OrderStatusAgentIdClient", new esTypeMap("bigint", "System.Int64"));			
				
				
				
				// Source and Destination name the same table, so reads and writes both target
				// OrderStatusChange.
				meta.Source = "OrderStatusChange";
				meta.Destination = "OrderStatusChange";
				
				meta.spInsert = "proc_OrderStatusChangeInsert";				
				meta.spUpdate = "proc_OrderStatusChangeUpdate";		
				meta.spDelete = "proc_OrderStatusChangeDelete";
				meta.spLoadAll = "proc_OrderStatusChangeLoadAll";
				meta.spLoadByPrimaryKey = "proc_OrderStatusChangeLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// Static field initializers run in textual order, and meta and mapDelegates have none, so
		/// this call is what fills them. The returned 0 is only stored so that the call has a field
		/// to initialize.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
	#endregion

}

#pragma warning restore 1591
