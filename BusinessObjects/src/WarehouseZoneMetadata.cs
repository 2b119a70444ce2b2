/*
 * Describes the WarehouseZone table to the EntitySpaces runtime: twelve columns with their
 * ordinals, CLR and esSystemType types, key, identity, nullability, precision and length limits,
 * plus the SQL type map, table name and stored procedure names for the default provider. One
 * shared instance is created when the class is first initialised, through the static _esDefault
 * initializer. That initializer also registers the esDefault map builder in mapDelegates and runs
 * it once, so the provider map is cached before any lookup. Queries and entities reach the
 * instance through Meta() and ask for provider details with GetProviderMetadata("esDefault").
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class WarehouseZoneMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Singleton returned by Meta(); it is set once inside RegisterDelegateesDefault, under the
		/// type lock.
		/// </summary>
		static private WarehouseZoneMetadata meta;
		/// <summary>
		/// Lookup from map name to builder, shared by the class. It holds only the "esDefault"
		/// entry, whose delegate is bound to the singleton, so provider maps are cached on that
		/// instance.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Exposed unchanged through MergeFieldList; nothing here adds to it, so it stays empty
		/// unless callers fill it.
		/// </summary>
		public List<String> mergeFieldList = new List<String>();
		
		/// <summary>
		/// Builds the column list in ordinal order 0 to 11; each entry's PropertyName is linked to
		/// its column name through the two constant classes below, so adding a column means adding
		/// it to both.
		/// </summary>
		public WarehouseZoneMetadata()
		{
			m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;
			c = new esColumnMetadata(WarehouseZoneMetadata.ColumnNames.IdWarehouseZone, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WarehouseZoneMetadata.PropertyNames.IdWarehouseZone;
			// IdWarehouseZone is the only key column and is auto-increment, so its value comes
			// from the database on insert rather than from the caller.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// Precision 19 is the digit count of the largest Int64 value; the Int32 columns below
			// use 10 for the same reason.
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(WarehouseZoneMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WarehouseZoneMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(WarehouseZoneMetadata.ColumnNames.IdWarehouse, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WarehouseZoneMetadata.PropertyNames.IdWarehouse;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// WarehouseZoneStatus, WarehouseZoneCreatedDate and WarehouseZoneTitle are the only
			// columns besides the key that are not marked IsNullable.
			c = new esColumnMetadata(WarehouseZoneMetadata.ColumnNames.WarehouseZoneStatus, 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = WarehouseZoneMetadata.PropertyNames.WarehouseZoneStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(WarehouseZoneMetadata.ColumnNames.WarehouseZoneCreatedIdUser, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WarehouseZoneMetadata.PropertyNames.WarehouseZoneCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(WarehouseZoneMetadata.ColumnNames.WarehouseZoneCreatedDate, 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = WarehouseZoneMetadata.PropertyNames.WarehouseZoneCreatedDate;
			m_columns.Add(c);
				
			c = new esColumnMetadata(WarehouseZoneMetadata.ColumnNames.WarehouseZoneTitle, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = WarehouseZoneMetadata.PropertyNames.WarehouseZoneTitle;
			// CharacterMaxLength carries the column width; the memo and aisle list below allow 500
			// and 1000 characters.
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
				
			c = new esColumnMetadata(WarehouseZoneMetadata.ColumnNames.WarehouseZoneMemo, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = WarehouseZoneMetadata.PropertyNames.WarehouseZoneMemo;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(WarehouseZoneMetadata.ColumnNames.WarehouseZoneAisleList, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = WarehouseZoneMetadata.PropertyNames.WarehouseZoneAisleList;
			c.CharacterMaxLength = 1000;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(WarehouseZoneMetadata.ColumnNames.WarehouseZoneMaxHeight, 9, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = WarehouseZoneMetadata.PropertyNames.WarehouseZoneMaxHeight;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(WarehouseZoneMetadata.ColumnNames.WarehouseZoneMaxPosition, 10, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = WarehouseZoneMetadata.PropertyNames.WarehouseZoneMaxPosition;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(WarehouseZoneMetadata.ColumnNames.WarehouseZoneDefaultIdWarehouseBinType, 11, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WarehouseZoneMetadata.PropertyNames.WarehouseZoneDefaultIdWarehouseBinType;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
		/// <summary>
		/// Returns the shared instance; reading the static field forces the static initializer to
		/// run first, so the instance has been built by the time this returns.
		/// </summary>
		static public WarehouseZoneMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		public bool MultiProviderMode
		{
			// Always false; only the single esDefault map is registered below.
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		public List<String> MergeFieldList
		{
			get	{ return mergeFieldList; }
		}
		
		#region ColumnNames
		/// <summary>
		/// Database column names used as keys into m_columns and query items. They equal
		/// PropertyNames here, but the constructor links the two sets explicitly through
		/// PropertyName.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdWarehouseZone = "IdWarehouseZone";
			 public const string IdClient = "IdClient";
			 public const string IdWarehouse = "IdWarehouse";
			 public const string WarehouseZoneStatus = "WarehouseZoneStatus";
			 public const string WarehouseZoneCreatedIdUser = "WarehouseZoneCreatedIdUser";
			 public const string WarehouseZoneCreatedDate = "WarehouseZoneCreatedDate";
			 public const string WarehouseZoneTitle = "WarehouseZoneTitle";
			 public const string WarehouseZoneMemo = "WarehouseZoneMemo";
			 public const string WarehouseZoneAisleList = "WarehouseZoneAisleList";
			 public const string WarehouseZoneMaxHeight = "WarehouseZoneMaxHeight";
			 public const string WarehouseZoneMaxPosition = "WarehouseZoneMaxPosition";
			 public const string WarehouseZoneDefaultIdWarehouseBinType = "WarehouseZoneDefaultIdWarehouseBinType";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdWarehouseZone = "IdWarehouseZone";
			 public const string IdClient = "IdClient";
			 public const string IdWarehouse = "IdWarehouse";
			 public const string WarehouseZoneStatus = "WarehouseZoneStatus";
			 public const string WarehouseZoneCreatedIdUser = "WarehouseZoneCreatedIdUser";
			 public const string WarehouseZoneCreatedDate = "WarehouseZoneCreatedDate";
			 public const string WarehouseZoneTitle = "WarehouseZoneTitle";
			 public const string WarehouseZoneMemo = "WarehouseZoneMemo";
			 public const string WarehouseZoneAisleList = "WarehouseZoneAisleList";
			 public const string WarehouseZoneMaxHeight = "WarehouseZoneMaxHeight";
			 public const string WarehouseZoneMaxPosition = "WarehouseZoneMaxPosition";
			 public const string WarehouseZoneDefaultIdWarehouseBinType = "WarehouseZoneDefaultIdWarehouseBinType";
		}
		#endregion	
		
	
		/// <summary>
		/// Looks the builder up by map name and invokes it. Only "esDefault" is registered, and an
		/// unregistered name throws KeyNotFoundException from the dictionary indexer before the
		/// null check is reached.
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
		/// Maps to WarehouseZone
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the provider map on the first call and stores it under "esDefault". Later
			// calls return the cached object, so any change to it affects every user of the
			// singleton.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each entry pairs a column with its SQL type name and CLR type, for example
				// bigint with System.Int64 for the key.
				meta.AddTypeMap("IdWarehouseZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdWarehouse", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("WarehouseZoneStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("WarehouseZoneCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("WarehouseZoneCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("WarehouseZoneTitle", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("WarehouseZoneMemo", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("WarehouseZoneAisleList", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("WarehouseZoneMaxHeight", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("WarehouseZoneMaxPosition", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("WarehouseZoneDefaultIdWarehouseBinType", new esTypeMap("bigint", "System.Int64"));			
				
				
				
				// Source and Destination name the table that is read from and written to.
				meta.Source = "WarehouseZone";
				meta.Destination = "WarehouseZone";
				
				// Procedure names the runtime uses when the connection's access type is stored
				// procedure rather than dynamic SQL.
				meta.spInsert = "proc_WarehouseZoneInsert";
				meta.spUpdate = "proc_WarehouseZoneUpdate";
				meta.spDelete = "proc_WarehouseZoneDelete";
				meta.spLoadAll = "proc_WarehouseZoneLoadAll";
				meta.spLoadByPrimaryKey = "proc_WarehouseZoneLoadByPrimaryKey";
				
				

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// Runs once, from the static _esDefault initializer; a second call would throw on the
		/// duplicate "esDefault" key. Under the type lock it creates the dictionary and singleton
		/// if missing, binds esDefault to that instance, registers it and calls it at once to prime
		/// the cache.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(WarehouseZoneMetadata))
			{
				if(WarehouseZoneMetadata.mapDelegates == null)
				{
					WarehouseZoneMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (WarehouseZoneMetadata.meta == null)
				{
					WarehouseZoneMetadata.meta = new WarehouseZoneMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}		
		
		/// <summary>
		/// The initializer exists for its side effect of populating meta and mapDelegates; its
		/// value 0 is not read here.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
	}
}
