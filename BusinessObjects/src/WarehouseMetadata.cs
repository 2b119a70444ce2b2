/*
 * Describes the Warehouse table for the EntitySpaces runtime. It holds fourteen columns, each with
 * its CLR type, precision, length and nullability. A provider map ties each column to a SQL type
 * and also names the table and the stored procedures. A static field initializer builds one shared
 * instance during type initialization, registers that instance's esDefault method under
 * "esDefault" in mapDelegates, and calls it once so the provider map is cached before Meta()
 * returns the instance. The collection and query classes reach this shared instance only through
 * Meta().
 */
using System;
using System.Collections.Generic;
using DataAccess;
using BusinessObjects;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Columns are built by every instance's constructor, but the provider map is filled only on
	/// the shared instance that RegisterDelegateesDefault creates.
	/// </summary>
	[Serializable]
	public class WarehouseMetadata : esMetadata, IMetadata
	{
		#region Constructor

		public WarehouseMetadata()
		{
			// The ordinal passed to each esColumnMetadata (0 to 13) matches the order of the Add
			// calls. A new column needs the next ordinal plus matching entries in ColumnNames,
			// PropertyNames, the esDefault type map and esWarehouseQuery.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// The database fills this key on insert (auto-increment). Precision 19 is the digit
			// count of Int64.MaxValue, 9223372036854775807.
			c = new esColumnMetadata(WarehouseMetadata.ColumnNames.IdWarehouse, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WarehouseMetadata.PropertyNames.IdWarehouse;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(WarehouseMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WarehouseMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// Precision 10 is the digit count of Int32.MaxValue, 2147483647. IsNullable is not set
			// for this column, nor for the created date or the title.
			c = new esColumnMetadata(WarehouseMetadata.ColumnNames.WarehouseStatus, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = WarehouseMetadata.PropertyNames.WarehouseStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(WarehouseMetadata.ColumnNames.WarehouseCreatedDate, 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = WarehouseMetadata.PropertyNames.WarehouseCreatedDate;
			m_columns.Add(c);

			c = new esColumnMetadata(WarehouseMetadata.ColumnNames.WarehouseCreatedBy, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WarehouseMetadata.PropertyNames.WarehouseCreatedBy;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// The metadata length of 100 goes with the varchar mapping that esDefault gives this
			// column. The two other strings allow 800 and 1000 characters.
			c = new esColumnMetadata(WarehouseMetadata.ColumnNames.WarehouseTitle, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = WarehouseMetadata.PropertyNames.WarehouseTitle;
			c.CharacterMaxLength = 100;
			m_columns.Add(c);

			c = new esColumnMetadata(WarehouseMetadata.ColumnNames.WarehouseAka, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = WarehouseMetadata.PropertyNames.WarehouseAka;
			c.CharacterMaxLength = 800;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(WarehouseMetadata.ColumnNames.IdVehicle, 7, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WarehouseMetadata.PropertyNames.IdVehicle;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(WarehouseMetadata.ColumnNames.IdZone, 8, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WarehouseMetadata.PropertyNames.IdZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(WarehouseMetadata.ColumnNames.WarehouseAisleList, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = WarehouseMetadata.PropertyNames.WarehouseAisleList;
			c.CharacterMaxLength = 1000;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(WarehouseMetadata.ColumnNames.WarehouseMaxHeight, 10, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = WarehouseMetadata.PropertyNames.WarehouseMaxHeight;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(WarehouseMetadata.ColumnNames.WarehouseMaxPosition, 11, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = WarehouseMetadata.PropertyNames.WarehouseMaxPosition;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			// A Boolean carries no precision or length; esDefault maps it to the SQL bit type.
			c = new esColumnMetadata(WarehouseMetadata.ColumnNames.WarehouseIsDefault, 12, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = WarehouseMetadata.PropertyNames.WarehouseIsDefault;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(WarehouseMetadata.ColumnNames.WarehouseDefaultIdWarehouseBinType, 13, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WarehouseMetadata.PropertyNames.WarehouseDefaultIdWarehouseBinType;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		}

		#endregion

		#region Meta Methods
		
		/// <summary>
		/// Shared instance returned by Meta(); RegisterDelegateesDefault assigns it only when it is
		/// still null.
		/// </summary>
		static WarehouseMetadata meta;

		/// <summary>
		/// Maps a provider map name to the method that builds that map's metadata; the only name
		/// registered here is "esDefault".
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;
		
		public static WarehouseMetadata Meta()
		{
			return WarehouseMetadata.meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// A fixed false; GetProviderMetadata still looks maps up by name.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}
		
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		/// <summary>
		/// Returns the live mergeFieldList instance, so changes made through either the property or
		/// the field are seen through both.
		/// </summary>
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		/// <summary>
		/// Looks up the delegate by name and invokes it; for "esDefault" this returns the map
		/// cached at type initialization. An unregistered name makes the dictionary indexer throw
		/// KeyNotFoundException, so the null branch is reached only for a key registered with a
		/// null delegate.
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

		public List<string> mergeFieldList = new List<string>();
		
		/// <summary>
		/// Static field initializers run during type initialization, so RegisterDelegateesDefault
		/// has filled meta before Meta() can read it. meta and mapDelegates have no initializers,
		/// so nothing resets them afterwards.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();
		
		#region MAP esDefault
		
		/// <summary>
		/// Creates the dictionary and the shared instance if they are absent, then binds esDefault
		/// to that instance. Add throws ArgumentException when "esDefault" is already a key, so a
		/// second run would fail here.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(WarehouseMetadata))
			{
				if(WarehouseMetadata.mapDelegates == null)
				{
					WarehouseMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (WarehouseMetadata.meta == null)
				{
					WarehouseMetadata.meta = new WarehouseMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate now builds and caches the map, so later GetProviderMetadata
				// calls only return it.
				mapMethod("esDefault");
			}
			return 0;
		}	

		/// <summary>
		/// Builds the provider metadata when m_providerMetadataMaps lacks mapName, stores it under
		/// "esDefault" and returns that entry. The only registered caller passes "esDefault", so
		/// the lookup key and the storage key are the same.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Each entry pairs a column name with its SQL type and CLR type. For example,
				// IdWarehouse is bigint in the database and System.Int64 in .NET, the same CLR
				// type as its esColumnMetadata in the constructor.
				meta.AddTypeMap("IdWarehouse", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("WarehouseStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("WarehouseCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("WarehouseCreatedBy", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("WarehouseTitle", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("WarehouseAka", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdVehicle", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("WarehouseAisleList", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("WarehouseMaxHeight", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("WarehouseMaxPosition", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("WarehouseIsDefault", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("WarehouseDefaultIdWarehouseBinType", new esTypeMap("bigint", "System.Int64"));			
				
				// Source and Destination both name the Warehouse table. The sp fields name the
				// procedures for insert, update, delete, load-all and load-by-primary-key.
				meta.Source = "Warehouse";
				meta.Destination = "Warehouse";
				
				meta.spInsert = "proc_WarehouseInsert";				
				meta.spUpdate = "proc_WarehouseUpdate";		
				meta.spDelete = "proc_WarehouseDelete";
				meta.spLoadAll = "proc_WarehouseLoadAll";
				meta.spLoadByPrimaryKey = "proc_WarehouseLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
	
		#region ColumnNames
		
		/// <summary>
		/// Database column names used by esColumnMetadata and esQueryItem; each equals the matching
		/// PropertyNames value.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdWarehouse = "IdWarehouse";
			 public const string IdClient = "IdClient";
			 public const string WarehouseStatus = "WarehouseStatus";
			 public const string WarehouseCreatedDate = "WarehouseCreatedDate";
			 public const string WarehouseCreatedBy = "WarehouseCreatedBy";
			 public const string WarehouseTitle = "WarehouseTitle";
			 public const string WarehouseAka = "WarehouseAka";
			 public const string IdVehicle = "IdVehicle";
			 public const string IdZone = "IdZone";
			 public const string WarehouseAisleList = "WarehouseAisleList";
			 public const string WarehouseMaxHeight = "WarehouseMaxHeight";
			 public const string WarehouseMaxPosition = "WarehouseMaxPosition";
			 public const string WarehouseIsDefault = "WarehouseIsDefault";
			 public const string WarehouseDefaultIdWarehouseBinType = "WarehouseDefaultIdWarehouseBinType";
		}
		#endregion	
	
		#region PropertyNames
		
		/// <summary>
		/// Entity property names assigned to esColumnMetadata.PropertyName. They are the same
		/// strings as ColumnNames, so renaming one side alone makes the column and property names
		/// differ.
		/// </summary>
		public class PropertyNames
		{ 
			 public const string IdWarehouse = "IdWarehouse";
			 public const string IdClient = "IdClient";
			 public const string WarehouseStatus = "WarehouseStatus";
			 public const string WarehouseCreatedDate = "WarehouseCreatedDate";
			 public const string WarehouseCreatedBy = "WarehouseCreatedBy";
			 public const string WarehouseTitle = "WarehouseTitle";
			 public const string WarehouseAka = "WarehouseAka";
			 public const string IdVehicle = "IdVehicle";
			 public const string IdZone = "IdZone";
			 public const string WarehouseAisleList = "WarehouseAisleList";
			 public const string WarehouseMaxHeight = "WarehouseMaxHeight";
			 public const string WarehouseMaxPosition = "WarehouseMaxPosition";
			 public const string WarehouseIsDefault = "WarehouseIsDefault";
			 public const string WarehouseDefaultIdWarehouseBinType = "WarehouseDefaultIdWarehouseBinType";
		}
		#endregion	
	
	}
}
