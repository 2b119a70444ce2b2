/*
 * Describes the RouteTableLink table to EntitySpaces: seven columns with their .NET types, key and
 * nullability, plus the SQL type of each column, the table name and the stored procedure names.
 * Static initialization calls RegisterDelegateesDefault, which creates the single shared instance,
 * registers its "esDefault" map delegate and runs it once so the provider metadata is built and
 * cached. Meta() then hands out that instance, and GetProviderMetadata finds the map by name and
 * returns the cached metadata.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class RouteTableLinkMetadata : esMetadata, IMetadata
	{
		private static RouteTableLinkMetadata meta;
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		public List<string> mergeFieldList = new List<string>();
		/// <summary>
		/// Only present so RegisterDelegateesDefault runs during static initialization; the stored
		/// value is always 0.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();

		/// <summary>
		/// Column ordinals 0 to 6 follow the table's column order. IdRouteTableLink is the
		/// auto-increment primary key, and only IdRouteTable and LinkIdRouteTable are marked
		/// nullable.
		/// </summary>
		public RouteTableLinkMetadata()
		{
			m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;
			c = new esColumnMetadata("IdRouteTableLink", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdRouteTableLink";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
			
			c = new esColumnMetadata("IdRouteTable", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdRouteTable";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("RouteTableLinkPriority", 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "RouteTableLinkPriority";
			c.NumericPrecision = 10;
			m_columns.Add(c);
			
			c = new esColumnMetadata("RouteTableLinkStatus", 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "RouteTableLinkStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);
			
			c = new esColumnMetadata("RouteTableLinkCreatedDate", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "RouteTableLinkCreatedDate";
			m_columns.Add(c);
			
			c = new esColumnMetadata("RouteTableLinkCreatedIdUser", 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "RouteTableLinkCreatedIdUser";
			c.NumericPrecision = 19;
			m_columns.Add(c);
			
			c = new esColumnMetadata("LinkIdRouteTable", 6, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "LinkIdRouteTable";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			

		}
		
		/// <summary>
		/// Returns the instance created during static initialization, so every caller shares one
		/// set of column and provider metadata.
		/// </summary>
		public static RouteTableLinkMetadata Meta()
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
			get { return base.m_columns; }
		}

		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		#region ColumnNames
		/// <summary>
		/// Each column's PropertyName equals its column name, so ColumnNames and PropertyNames hold
		/// the same strings.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdRouteTableLink = "IdRouteTableLink";
			public const string IdRouteTable = "IdRouteTable";
			public const string RouteTableLinkPriority = "RouteTableLinkPriority";
			public const string RouteTableLinkStatus = "RouteTableLinkStatus";
			public const string RouteTableLinkCreatedDate = "RouteTableLinkCreatedDate";
			public const string RouteTableLinkCreatedIdUser = "RouteTableLinkCreatedIdUser";
			public const string LinkIdRouteTable = "LinkIdRouteTable";
		}
		#endregion
	
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdRouteTableLink = "IdRouteTableLink";
			public const string IdRouteTable = "IdRouteTable";
			public const string RouteTableLinkPriority = "RouteTableLinkPriority";
			public const string RouteTableLinkStatus = "RouteTableLinkStatus";
			public const string RouteTableLinkCreatedDate = "RouteTableLinkCreatedDate";
			public const string RouteTableLinkCreatedIdUser = "RouteTableLinkCreatedIdUser";
			public const string LinkIdRouteTable = "LinkIdRouteTable";
		}
		#endregion	

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for a name that was never registered;
		/// only "esDefault" is registered here. The null branch applies only if a null delegate was
		/// stored under that name.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault

		static private int RegisterDelegateesDefault()
		{
			// The null checks let this run correctly even if another path has already created the
			// dictionary or the instance.
			lock (typeof(RouteTableLinkMetadata))
			{
				if (RouteTableLinkMetadata.mapDelegates == null)
				{
					RouteTableLinkMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (RouteTableLinkMetadata.meta == null)
				{
					RouteTableLinkMetadata.meta = new RouteTableLinkMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Add throws ArgumentException if "esDefault" is already present. This is called
				// only from the static field initializer, which runs once per type.
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the delegate immediately builds the provider metadata, so later lookups
				// only read the cache.
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the provider metadata on the first call and stores it in m_providerMetadataMaps
		/// under "esDefault". Later calls return that same cached object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				


				// Each entry pairs a SQL Server type name with the .NET type, matching the types
				// given in the constructor.
				meta.AddTypeMap("IdRouteTableLink", new esTypeMap("bigint", "System.Int64"));

				meta.AddTypeMap("IdRouteTable", new esTypeMap("bigint", "System.Int64"));

				meta.AddTypeMap("RouteTableLinkPriority", new esTypeMap("int", "System.Int32"));

				meta.AddTypeMap("RouteTableLinkStatus", new esTypeMap("int", "System.Int32"));

				meta.AddTypeMap("RouteTableLinkCreatedDate", new esTypeMap("datetime", "System.DateTime"));

				meta.AddTypeMap("RouteTableLinkCreatedIdUser", new esTypeMap("bigint", "System.Int64"));

				meta.AddTypeMap("LinkIdRouteTable", new esTypeMap("bigint", "System.Int64"));
				

				// Source and Destination are the same table, so both reads and writes target
				// RouteTableLink.
				meta.Source = "RouteTableLink";
				meta.Destination = "RouteTableLink";

				// Names of the stored procedures used for insert, update, delete, load-all and
				// load-by-primary-key.
				meta.spInsert = "proc_RouteTableLinkInsert";
				meta.spUpdate = "proc_RouteTableLinkUpdate";
				meta.spDelete = "proc_RouteTableLinkDelete";
				meta.spLoadAll = "proc_RouteTableLinkLoadAll";
				meta.spLoadByPrimaryKey = "proc_RouteTableLinkLoadByPrimaryKey";
				

				m_providerMetadataMaps["esDefault"] = meta;
			}

			return m_providerMetadataMaps["esDefault"];
		}
		#endregion

	}
}
