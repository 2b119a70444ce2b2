/*
 * Describes the VehicleLoginHistory table to EntitySpaces. It records the column list with types,
 * key, nullability and sizes, and a provider map that ties each column to its SQL type and names
 * the source table and the insert, update, delete and load procedures. A static field initializer
 * runs RegisterDelegateesDefault once when the type initializes. That method creates the delegate
 * dictionary and the single shared instance returned by Meta(), registers the esDefault map
 * builder, and calls it at once so the map is cached. GetProviderMetadata later finds that builder
 * by name and returns the cached map.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;

using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;


namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'VehicleLoginHistory' table
	/// </summary>

	[Serializable]
	public partial class VehicleLoginHistoryMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The single shared instance; it is null until RegisterDelegateesDefault sets it during
		/// static initialization.
		/// </summary>
		private static VehicleLoginHistoryMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;
		public List<String> mergeFieldList = new List<String>();

		public VehicleLoginHistoryMetadata()
		{
			#region Columns

			m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;

			// The second constructor argument is the column's ordinal, 0 to 8 in the order added.
			// The key is auto-increment, so the database supplies its value on insert.
			c = new esColumnMetadata("IdVehicleLoginHistory", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdVehicleLoginHistory";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("IdDevice", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdDevice";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("IdUser", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// The date-time, status and key columns are the only ones not marked nullable.
			c = new esColumnMetadata("VehicleLoginHistoryDateTime", 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "VehicleLoginHistoryDateTime";
			m_columns.Add(c);

			// Latitude and longitude are kept as strings of at most 50 characters and mapped to
			// varchar below, not stored as numbers.
			c = new esColumnMetadata("VehicleLoginHistoryLat", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "VehicleLoginHistoryLat";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("VehicleLoginHistoryLong", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "VehicleLoginHistoryLong";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("VehicleLoginHistoryStatus", 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "VehicleLoginHistoryStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata("IdClient", 7, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("IdVehicle", 8, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdVehicle";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			#endregion
		}

		static public VehicleLoginHistoryMetadata Meta()
		{
			return meta;
		}
		
		public System.Guid DataID
		{
			get
			{
				return m_dataID;
			}
		}

		public bool MultiProviderMode
		{
			get
			{
				return false;
			}
		}

		public esColumnMetadataCollection Columns
		{
			get
			{
				return  m_columns; 
			}
		}
		
		public List<String> MergeFieldList
		{
			get
			{
				return mergeFieldList; 
			}
		}

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// Only "esDefault" is ever registered. Any other name makes the Dictionary indexer
			// throw KeyNotFoundException before the null check is reached.
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(VehicleLoginHistoryMetadata))
			{
                if(VehicleLoginHistoryMetadata.mapDelegates == null)
                {
                    VehicleLoginHistoryMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (meta == null)
                {
                    meta = new VehicleLoginHistoryMetadata();
                }
				
				// Invoking the builder right after registering it fills the cache, so later
				// GetProviderMetadata calls return the stored map without rebuilding it.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}

			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
            // The map is built on the first call only. It is stored and read back under the fixed
            // "esDefault" key, which is the only name this delegate is registered under.
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                // This local meta is the provider map; it hides the static singleton field of the
                // same name.
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
                	meta.AddTypeMap("IdVehicleLoginHistory", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdDevice", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("VehicleLoginHistoryDateTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("VehicleLoginHistoryLat", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("VehicleLoginHistoryLong", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("VehicleLoginHistoryStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdVehicle", new esTypeMap("bigint", "System.Int64"));			
				

				meta.Source = "VehicleLoginHistory";
				meta.Destination = "VehicleLoginHistory";
				
				meta.spInsert = "proc_VehicleLoginHistoryInsert";				
				meta.spUpdate = "proc_VehicleLoginHistoryUpdate";		
				meta.spDelete = "proc_VehicleLoginHistoryDelete";
				meta.spLoadAll = "proc_VehicleLoginHistoryLoadAll";
				meta.spLoadByPrimaryKey = "proc_VehicleLoginHistoryLoadByPrimaryKey";

                this.m_providerMetadataMaps["esDefault"] = meta;
            }

            return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// meta and mapDelegates have no initializers, so both are null when this runs and
		/// RegisterDelegateesDefault creates them; the returned 0 is only stored here.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

	}
}
