/*
 * Describes one database table to the EntitySpaces runtime: its seven columns with their types,
 * key, nullability and lengths, plus a provider map naming the source table, the destination table
 * and the stored procedures. Static initialization builds the one shared instance, registers its
 * "esDefault" map builder in a name-keyed delegate table, and runs that builder once so the map is
 * cached before first use. Callers reach the instance through Meta() and the map through
 * GetProviderMetadata.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class CustomerInstalledPackageLoginMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The single shared instance, created by RegisterDelegateesDefault during type
		/// initialization and returned by Meta().
		/// </summary>
		private static CustomerInstalledPackageLoginMetadata meta;
		/// <summary>
		/// Maps a provider map name to the method that builds its metadata; only "esDefault" is
		/// registered here.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty and is handed out unchanged by MergeFieldList, so callers share and can
		/// modify this same list.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		/// <summary>
		/// Ordinals 0 to 6 follow the order in which the columns are added; each reuses the local c
		/// for the next column.
		/// </summary>
		public CustomerInstalledPackageLoginMetadata()
		{
			
			// ColumnCollection
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// The only primary key column; being auto-increment, its value is assigned by the
			// database on insert.
			c = new esColumnMetadata("IdCustomerInstalledPackageLogin", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdCustomerInstalledPackageLogin";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// 19 is the decimal digit count of a 64-bit integer, and 10 (used for the Int32 column
			// below) that of a 32-bit one.
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("IdClient", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("CustomerLoginUsername", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "CustomerLoginUsername";
			// Upper bound on the username length in characters.
			c.CharacterMaxLength = 300;
			m_columns.Add(c);

			c = new esColumnMetadata("CustomerLoginUsernameStatus", 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "CustomerLoginUsernameStatus";
			c.NumericPrecision = 10;
			c.Description = "-nl-";
			m_columns.Add(c);

			c = new esColumnMetadata("CustomerLoginEquipmentControlEnabledInWeek", 4, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "CustomerLoginEquipmentControlEnabledInWeek";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("CustomerLoginVehicleMonitorControlEnabledInWeek", 5, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "CustomerLoginVehicleMonitorControlEnabledInWeek";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("CustomerLoginRouteOptimizeEnabledInWeek", 6, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "CustomerLoginRouteOptimizeEnabledInWeek";
			c.IsNullable = true;
			m_columns.Add(c);
		}

		/// <summary>
		/// Never null once the class is initialized, because the static initializer of _esDefault
		/// creates the instance first.
		/// </summary>
		static public CustomerInstalledPackageLoginMetadata Meta()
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

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for a name other than "esDefault",
		/// before the null check is reached.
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
		
		/// <summary>
		/// The lock on the type object keeps the null checks and the creation steps from
		/// interleaving. Because Add throws on a duplicate key, this method relies on running only
		/// once, from the _esDefault initializer.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(CustomerInstalledPackageLoginMetadata))
			{
				if(CustomerInstalledPackageLoginMetadata.mapDelegates == null)
				{
					CustomerInstalledPackageLoginMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (CustomerInstalledPackageLoginMetadata.meta == null)
				{
					CustomerInstalledPackageLoginMetadata.meta = new CustomerInstalledPackageLoginMetadata();
				}

				// Binding the delegate to the meta instance means later calls fill that instance's
				// provider map cache.
				MapToMeta mapMethod = new MapToMeta(CustomerInstalledPackageLoginMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Called once here so the map is built during type initialization; its return
				// value is discarded.
				mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is built on the first call only; later calls return the cached entry stored
			// under "esDefault".
			if(!this.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("IdCustomerInstalledPackageLogin", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("CustomerLoginUsername", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("CustomerLoginUsernameStatus", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("CustomerLoginEquipmentControlEnabledInWeek", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("CustomerLoginVehicleMonitorControlEnabledInWeek", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("CustomerLoginRouteOptimizeEnabledInWeek", new esTypeMap("bit", "System.Boolean"));			
				
				
				
				// Reads and writes both target the same table.
				meta.Source = "CustomerInstalledPackageLogin";
				meta.Destination = "CustomerInstalledPackageLogin";
				
				// These procedure names are used when the connection runs in stored-procedure mode
				// instead of dynamic SQL.
				meta.spInsert = "proc_CustomerInstalledPackageLoginInsert";				
				meta.spUpdate = "proc_CustomerInstalledPackageLoginUpdate";		
				meta.spDelete = "proc_CustomerInstalledPackageLoginDelete";
				meta.spLoadAll = "proc_CustomerInstalledPackageLoginLoadAll";
				meta.spLoadByPrimaryKey = "proc_CustomerInstalledPackageLoginLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion

		/// <summary>
		/// Static fields are initialized in textual order, so this line runs after meta and
		/// mapDelegates exist (both still null) and triggers the registration that fills them.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		#region ColumnNames
		/// <summary>
		/// Database column names; these match PropertyNames here, but entity code uses this set for
		/// column access and PropertyNames for change notifications.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdCustomerInstalledPackageLogin = "IdCustomerInstalledPackageLogin";
			public const string IdClient = "IdClient";
			public const string CustomerLoginUsername = "CustomerLoginUsername";
			public const string CustomerLoginUsernameStatus = "CustomerLoginUsernameStatus";
			public const string CustomerLoginEquipmentControlEnabledInWeek = "CustomerLoginEquipmentControlEnabledInWeek";
			public const string CustomerLoginVehicleMonitorControlEnabledInWeek = "CustomerLoginVehicleMonitorControlEnabledInWeek";
			public const string CustomerLoginRouteOptimizeEnabledInWeek = "CustomerLoginRouteOptimizeEnabledInWeek";
		}
		#endregion

		#region PropertyNames
		/// <summary>
		/// Entity property names passed to change notifications and to FindByPropertyName lookups.
		/// </summary>
		public class PropertyNames
		{ 
			public const string IdCustomerInstalledPackageLogin = "IdCustomerInstalledPackageLogin";
			public const string IdClient = "IdClient";
			public const string CustomerLoginUsername = "CustomerLoginUsername";
			public const string CustomerLoginUsernameStatus = "CustomerLoginUsernameStatus";
			public const string CustomerLoginEquipmentControlEnabledInWeek = "CustomerLoginEquipmentControlEnabledInWeek";
			public const string CustomerLoginVehicleMonitorControlEnabledInWeek = "CustomerLoginVehicleMonitorControlEnabledInWeek";
			public const string CustomerLoginRouteOptimizeEnabledInWeek = "CustomerLoginRouteOptimizeEnabledInWeek";
		}
		#endregion
	}
}
