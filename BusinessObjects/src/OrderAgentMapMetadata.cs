/*
 * Describes the OrderAgentMap table to the EntitySpaces layer. It holds eleven columns with their
 * ordinals, CLR types and key flags, plus a provider map giving SQL types, the source table and
 * stored procedure names. Loading the type runs the _esDefault initializer. That initializer
 * builds the single shared instance, registers its esDefault builder in mapDelegates and calls it
 * once, so Meta() and GetProviderMetadata work before any caller touches them. Callers read
 * Columns for per-column rules and ask GetProviderMetadata("esDefault") for the SQL mapping.
 * ColumnNames and PropertyNames hold the string keys both sides use.
 */
using System;
using System.Collections.Generic;

using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	public class OrderAgentMapMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Single shared instance, created by RegisterDelegateesDefault during type initialization
		/// and handed out by Meta().
		/// </summary>
		private static OrderAgentMapMetadata meta;
		/// <summary>
		/// Maps a provider map name to the delegate that builds its metadata; after type
		/// initialization it holds one entry, "esDefault".
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
	
		/// <summary>
		/// Builds the column list in ordinal order 0 to 10, each ordinal matching the column's
		/// position in the list; the column name is reused as PropertyName because the two coincide
		/// for every column here.
		/// </summary>
		public OrderAgentMapMetadata()
		{
			#region ColumnsCollection

			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			// 'IdOrderAgentMap'
			c = new esColumnMetadata("IdOrderAgentMap", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdOrderAgentMap";
			// The auto-increment primary key and the only column flagged IsInPrimaryKey, so it
			// alone identifies a row.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// Precision 19 is the digit count of Int64 (bigint); the Int32 column below uses 10.
			c.NumericPrecision = 19;
			this.m_columns.Add(c);
			
			// 'ParentIdOrder'
			c = new esColumnMetadata("ParentIdOrder", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ParentIdOrder";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// 'ChildIdOrder'
			c = new esColumnMetadata("ChildIdOrder", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ChildIdOrder";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// 'OrderAgentMapStatus'
			c = new esColumnMetadata("OrderAgentMapStatus", 3, typeof(System.Int32), esSystemType.Int32);
			// Like the key, the status and creation columns leave IsNullable unset, while every
			// other column marks itself nullable.
			c.PropertyName = "OrderAgentMapStatus";
			c.NumericPrecision = 10;
			this.m_columns.Add(c);
			
			// 'OrderAgentMapCreated'
			c = new esColumnMetadata("OrderAgentMapCreated", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "OrderAgentMapCreated";
			this.m_columns.Add(c);
			
			// 'OrderAgentMapIdUser'
			c = new esColumnMetadata("OrderAgentMapIdUser", 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "OrderAgentMapIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// 'AgentIdClient'
			c = new esColumnMetadata("AgentIdClient", 6, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "AgentIdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// 'IdClientParent'
			c = new esColumnMetadata("IdClientParent", 7, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClientParent";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// 'CustomerIdClient'
			c = new esColumnMetadata("CustomerIdClient", 8, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "CustomerIdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// 'IdClientChild'
			c = new esColumnMetadata("IdClientChild", 9, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClientChild";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// 'OrderExportCheckRequired'
			c = new esColumnMetadata("OrderExportCheckRequired", 10, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "OrderExportCheckRequired";
			// The only Boolean column; the provider map gives it the SQL type bit.
			c.IsNullable = true;
			this.m_columns.Add(c);			
	
		
			#endregion		
		}
		
		public Guid DataID
		{
			get
			{
				// The identifier is kept by the esMetadata base; this class only exposes it.
				return base.m_dataID;
			}
		}
		
		public bool MultiProviderMode
		{
			get
			{
				// Fixed false: this metadata serves a single provider mapping, esDefault.
				return false;
			}
		}
		
		public esColumnMetadataCollection Columns
		{
			get
			{
				return base.m_columns;
			}
		}
		
		#region MergeFieldList
		
		public List<string> MergeFieldList
		{
			get
			{
				return mergeFieldList;
			}
		}		
		/// <summary>
		/// Public list that starts empty, and nothing in this class adds to it; MergeFieldList
		/// returns this same instance, so changes through either are shared.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		#endregion		
		
		static public OrderAgentMapMetadata Meta()
		{
			// Non-null once the static initializer of _esDefault has run, which happens before any
			// static member is used.
			return meta;
		}	
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// Only names present in mapDelegates resolve; any other name makes the dictionary
			// indexer throw KeyNotFoundException before the null check is reached.
			MapToMeta mapMethod = mapDelegates[mapName];
			return (mapMethod != null) ? mapMethod(mapName) : null;
		}
		
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(OrderAgentMapMetadata))
			{
				// Creates the registry only when absent; a second call would reuse it and then
				// throw ArgumentException on the duplicate "esDefault" key in Add.
				if(OrderAgentMapMetadata.mapDelegates == null)
				{
					OrderAgentMapMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (meta == null)
				{
					meta = new OrderAgentMapMetadata();
				}
				
				// Binds the builder to the shared instance so it fills that instance's
				// m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Running the builder now fills the cache eagerly, so later GetProviderMetadata
				// calls only read it.
				mapMethod("esDefault");
			}
			return 0;
		}			
				
		#region esDefault
		
		/// <summary>
		/// Evaluating this static initializer is what triggers the registration; the returned 0 is
		/// not otherwise used.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// Builds the provider metadata on the first request and caches it under "esDefault"; later
		/// calls skip construction and return the cached object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (false == m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				
				
				// Each entry pairs a column with its SQL Server type and CLR type; the names must
				// match the column metadata built in the constructor.
				meta.AddTypeMap("IdOrderAgentMap", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ParentIdOrder", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ChildIdOrder", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("OrderAgentMapStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("OrderAgentMapCreated", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("OrderAgentMapIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("AgentIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClientParent", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CustomerIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClientChild", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("OrderExportCheckRequired", new esTypeMap("bit", "System.Boolean"));			
				
				
				
				// Source is the table read from and Destination the table written to, both the
				// same table here.
				meta.Source = "OrderAgentMap";
				meta.Destination = "OrderAgentMap";
				
				// Stored procedure names used when an entity loads or saves through stored
				// procedures instead of dynamic SQL.
				meta.spInsert = "proc_OrderAgentMapInsert";				
				meta.spUpdate = "proc_OrderAgentMapUpdate";		
				meta.spDelete = "proc_OrderAgentMapDelete";
				meta.spLoadAll = "proc_OrderAgentMapLoadAll";
				meta.spLoadByPrimaryKey = "proc_OrderAgentMapLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion

		/// <summary>
		/// Database column names, for use instead of string literals when reading or writing column
		/// values.
		/// </summary>
		public class ColumnNames
		{
			public const string IdOrderAgentMap = "IdOrderAgentMap";
			public const string ParentIdOrder = "ParentIdOrder";
			public const string ChildIdOrder = "ChildIdOrder";
			public const string OrderAgentMapStatus = "OrderAgentMapStatus";
			public const string OrderAgentMapCreated = "OrderAgentMapCreated";
			public const string OrderAgentMapIdUser = "OrderAgentMapIdUser";
			public const string AgentIdClient = "AgentIdClient";
			public const string IdClientParent = "IdClientParent";
			public const string CustomerIdClient = "CustomerIdClient";
			public const string IdClientChild = "IdClientChild";
			public const string OrderExportCheckRequired = "OrderExportCheckRequired";
		}

		/// <summary>
		/// Keys for change notifications and property lookups; the values equal ColumnNames here,
		/// but the two sets stay separate.
		/// </summary>
		public class PropertyNames
		{
			public const string IdOrderAgentMap = "IdOrderAgentMap";
			public const string ParentIdOrder = "ParentIdOrder";
			public const string ChildIdOrder = "ChildIdOrder";
			public const string OrderAgentMapStatus = "OrderAgentMapStatus";
			public const string OrderAgentMapCreated = "OrderAgentMapCreated";
			public const string OrderAgentMapIdUser = "OrderAgentMapIdUser";
			public const string AgentIdClient = "AgentIdClient";
			public const string IdClientParent = "IdClientParent";
			public const string CustomerIdClient = "CustomerIdClient";
			public const string IdClientChild = "IdClientChild";
			public const string OrderExportCheckRequired = "OrderExportCheckRequired";
		}		
	}
}
