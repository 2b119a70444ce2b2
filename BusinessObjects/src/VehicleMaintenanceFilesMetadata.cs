/*
 * Describes one database table to the EntitySpaces framework: the column metadata, plus a default
 * mapping from columns to SQL types, table name and stored procedures. When the class is first
 * initialized, the static field _esDefault runs RegisterDelegateesDefault. That creates the shared
 * delegate dictionary and the singleton returned by Meta(). It then registers the instance's
 * esDefault builder under "esDefault" and calls it once, so the cached provider metadata exists
 * before any lookup. GetProviderMetadata later finds that builder by map name and returns the
 * cached result.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	public class VehicleMaintenanceFilesMetadata : esMetadata, IMetadata
	{
		private static VehicleMaintenanceFilesMetadata meta;
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty and is exposed through MergeFieldList; nothing in this file adds entries.
		/// </summary>
		public List <string> mergeFieldList = new List<string>();

		public VehicleMaintenanceFilesMetadata()
		{

			
			// Columns are added with ordinals 0 to 7 in table order; only CreatedDate and Status
			// are not marked nullable here.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	
			
			// NumericPrecision 19 is the digit count of Int64.MaxValue
			// (9,223,372,036,854,775,807); this column alone is the auto-incrementing primary key.
			c = new esColumnMetadata("IdVehicleMaintenanceFiles", 0, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "IdVehicleMaintenanceFiles";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			
			
			c = new esColumnMetadata("IdVehicleMaintenance", 1, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "IdVehicleMaintenance";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
			
			c = new esColumnMetadata("IdFileLocation", 2, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "IdFileLocation";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
			
			c = new esColumnMetadata("VehicleMaintenanceFileTitle", 3, typeof(System.String), esSystemType.String);	
			c.PropertyName = "VehicleMaintenanceFileTitle";
			// Title allows up to 100 characters; Notes below allows 1000.
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
			
			c = new esColumnMetadata("VehicleMaintenanceFileNotes", 4, typeof(System.String), esSystemType.String);	
			c.PropertyName = "VehicleMaintenanceFileNotes";
			c.CharacterMaxLength = 1000;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
			
			c = new esColumnMetadata("VehicleMaintenanceFileCreatedDate", 5, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = "VehicleMaintenanceFileCreatedDate";
			m_columns.Add(c);
				
			
			
			c = new esColumnMetadata("VehicleMaintenanceFileCreatedIdUser", 6, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "VehicleMaintenanceFileCreatedIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
			
			c = new esColumnMetadata("VehicleMaintenanceFileStatus", 7, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = "VehicleMaintenanceFileStatus";
			// Precision 10 is the digit count of Int32.MaxValue (2,147,483,647).
			c.NumericPrecision = 10;
			m_columns.Add(c);
				


		}
		
		/// <summary>
		/// Returns the instance built during static registration, so it is set once the class has
		/// been initialized.
		/// </summary>
		public static VehicleMaintenanceFilesMetadata Meta()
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
		/// The dictionary indexer throws KeyNotFoundException for an unregistered name; null comes
		/// back only if a null delegate was stored under that name.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if ((mapMethod != null))
				return mapMethod(mapName);
			else
				return null;
		}


		/// <summary>
		/// Initializing this static field runs the registration during type initialization; the
		/// returned 0 is not read elsewhere here.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application			
			lock (typeof(VehicleMaintenanceFilesMetadata))
			{	
                // The null checks keep any dictionary or singleton that already exists rather than
                // replacing it.
                if(VehicleMaintenanceFilesMetadata.mapDelegates == null)
                {
					VehicleMaintenanceFilesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

                if(VehicleMaintenanceFilesMetadata.meta == null)
                {
	                VehicleMaintenanceFilesMetadata.meta = new VehicleMaintenanceFilesMetadata();
				}
				
				// The delegate is bound to the singleton, so the metadata it builds is cached in
				// that instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws on a duplicate key, so this registration must run only
				// once.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate here builds the "esDefault" metadata up front instead of on
				// the first lookup.
				mapMethod("esDefault");
			}
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{ 
			// The first call builds the map and stores it under "esDefault"; later calls return
			// the cached object unchanged.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				// Each entry pairs a column with its SQL Server type name and CLR type, matching
				// the types given in the constructor.
				meta.AddTypeMap("IdVehicleMaintenanceFiles", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdVehicleMaintenance", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdFileLocation", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("VehicleMaintenanceFileTitle", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("VehicleMaintenanceFileNotes", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("VehicleMaintenanceFileCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("VehicleMaintenanceFileCreatedIdUser", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("VehicleMaintenanceFileStatus", new esTypeMap("int", "System.Int32"));			
				
				
				
				// Reads and writes both target the same table name.
				meta.Source = "VehicleMaintenanceFiles";
				meta.Destination = "VehicleMaintenanceFiles";
				
				// Insert, update, delete and load operations go through these named stored
				// procedures rather than generated SQL.
				meta.spInsert = "proc_VehicleMaintenanceFilesInsert";				
				meta.spUpdate = "proc_VehicleMaintenanceFilesUpdate";		
				meta.spDelete = "proc_VehicleMaintenanceFilesDelete";
				meta.spLoadAll = "proc_VehicleMaintenanceFilesLoadAll";
				meta.spLoadByPrimaryKey = "proc_VehicleMaintenanceFilesLoadByPrimaryKey";
								
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// These constants equal the PropertyNames values because every column's PropertyName was
		/// set to its column name.
		/// </summary>
		public class ColumnNames
		{
			public const string IdVehicleMaintenanceFiles = "IdVehicleMaintenanceFiles";
			public const string IdVehicleMaintenance = "IdVehicleMaintenance";
			public const string IdFileLocation = "IdFileLocation";
			public const string VehicleMaintenanceFileTitle = "VehicleMaintenanceFileTitle";
			public const string VehicleMaintenanceFileNotes = "VehicleMaintenanceFileNotes";
			public const string VehicleMaintenanceFileCreatedDate = "VehicleMaintenanceFileCreatedDate";
			public const string VehicleMaintenanceFileCreatedIdUser = "VehicleMaintenanceFileCreatedIdUser";
			public const string VehicleMaintenanceFileStatus = "VehicleMaintenanceFileStatus";
		}
		
		public class PropertyNames
		{
			public const string IdVehicleMaintenanceFiles = "IdVehicleMaintenanceFiles";
			public const string IdVehicleMaintenance = "IdVehicleMaintenance";
			public const string IdFileLocation = "IdFileLocation";
			public const string VehicleMaintenanceFileTitle = "VehicleMaintenanceFileTitle";
			public const string VehicleMaintenanceFileNotes = "VehicleMaintenanceFileNotes";
			public const string VehicleMaintenanceFileCreatedDate = "VehicleMaintenanceFileCreatedDate";
			public const string VehicleMaintenanceFileCreatedIdUser = "VehicleMaintenanceFileCreatedIdUser";
			public const string VehicleMaintenanceFileStatus = "VehicleMaintenanceFileStatus";
		}
	}
}
