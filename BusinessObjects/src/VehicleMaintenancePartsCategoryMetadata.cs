/*
 * Describes the VehicleMaintenancePartsCategory table to EntitySpaces: five columns with their
 * ordinals, types and limits, plus a provider map that names the table and its stored procedures.
 * The static initializer builds one shared instance. It also registers the "esDefault" map
 * delegate and runs it once, so the map is cached before first use. Entities and queries reach
 * this instance through Meta(). GetProviderMetadata finds a map by name through the registered
 * delegates.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class VehicleMaintenancePartsCategoryMetadata : esMetadata, IMetadata
	{
		#region Constructor
		/// <summary>
		/// Builds the column list for each new instance. Ordinals 0 to 4 follow the order of the
		/// Add calls. Each PropertyName comes from PropertyNames, so FindByPropertyName lookups
		/// find these entries.
		/// </summary>
		public VehicleMaintenancePartsCategoryMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
	
			// The primary key is generated by the database; precision 19 is the digit count of the
			// largest Int64 value.
			c = new esColumnMetadata(VehicleMaintenancePartsCategoryMetadata.ColumnNames.IdVehicleMaintenancePartsCategory, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = VehicleMaintenancePartsCategoryMetadata.PropertyNames.IdVehicleMaintenancePartsCategory;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			// IdClient is the only column marked nullable, which matches the entity exposing it as
			// Int64?.
			c = new esColumnMetadata(VehicleMaintenancePartsCategoryMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = VehicleMaintenancePartsCategoryMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleMaintenancePartsCategoryMetadata.ColumnNames.VehicleMaintenancePartsCategoryTitle, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMaintenancePartsCategoryMetadata.PropertyNames.VehicleMaintenancePartsCategoryTitle;
			// The entity's Title setter reads this 200 back and truncates longer values to it.
			c.CharacterMaxLength = 200;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleMaintenancePartsCategoryMetadata.ColumnNames.VehicleMaintenancePartsCategoryGroup, 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = VehicleMaintenancePartsCategoryMetadata.PropertyNames.VehicleMaintenancePartsCategoryGroup;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleMaintenancePartsCategoryMetadata.ColumnNames.VehicleMaintenancePartsCategoryStatus, 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = VehicleMaintenancePartsCategoryMetadata.PropertyNames.VehicleMaintenancePartsCategoryStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
		}
		#endregion
		
		/// <summary>
		/// Returns the shared instance; touching the class first runs its static initializers, so
		/// meta has already been set by RegisterDelegateesDefault.
		/// </summary>
		static public VehicleMaintenancePartsCategoryMetadata Meta()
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
		
		#region ColumnNames
		public class ColumnNames
		{ 
			 public const string IdVehicleMaintenancePartsCategory = "IdVehicleMaintenancePartsCategory";
			 public const string IdClient = "IdClient";
			 public const string VehicleMaintenancePartsCategoryTitle = "VehicleMaintenancePartsCategoryTitle";
			 public const string VehicleMaintenancePartsCategoryGroup = "VehicleMaintenancePartsCategoryGroup";
			 public const string VehicleMaintenancePartsCategoryStatus = "VehicleMaintenancePartsCategoryStatus";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdVehicleMaintenancePartsCategory = "IdVehicleMaintenancePartsCategory";
			 public const string IdClient = "IdClient";
			 public const string VehicleMaintenancePartsCategoryTitle = "VehicleMaintenancePartsCategoryTitle";
			 public const string VehicleMaintenancePartsCategoryGroup = "VehicleMaintenancePartsCategoryGroup";
			 public const string VehicleMaintenancePartsCategoryStatus = "VehicleMaintenancePartsCategoryStatus";
		}
		#endregion	
		
		/// <summary>
		/// Starts empty and belongs to the instance, but Meta() hands out one shared instance, so
		/// anything added through it is seen by every user of that instance.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		public List<string> MergeFieldList { get { return mergeFieldList; } }

		/// <summary>
		/// Finds the delegate registered for mapName and runs it. The Dictionary indexer throws
		/// KeyNotFoundException for a name that was never registered, and only "esDefault" is
		/// registered here.
		/// </summary>
		public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// Maps to VehicleMaintenancePartsCategory
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(VehicleMaintenancePartsCategoryMetadata))
			{
				// Static fields initialize in textual order, so meta and mapDelegates are still
				// null when the _esDefault initializer calls this method; both are created here.
				if(VehicleMaintenancePartsCategoryMetadata.mapDelegates == null)
				{
					VehicleMaintenancePartsCategoryMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (VehicleMaintenancePartsCategoryMetadata.meta == null)
				{
					VehicleMaintenancePartsCategoryMetadata.meta = new VehicleMaintenancePartsCategoryMetadata();
				}
				
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws on a duplicate key, so this relies on running once, from
				// the static field initializer.
				mapDelegates.Add("esDefault", mapDelegate);
				// Invoking the delegate now builds and caches the provider map ahead of the first
				// real request.
				mapDelegate("esDefault");
			}
			return 0;
		}	
			
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map on the first call and stores it in m_providerMetadataMaps under
			// "esDefault"; later calls return the cached object.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Each entry pairs a column name with its database type and its CLR type.
				meta.AddTypeMap("IdVehicleMaintenancePartsCategory", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("VehicleMaintenancePartsCategoryTitle", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("VehicleMaintenancePartsCategoryGroup", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("VehicleMaintenancePartsCategoryStatus", new esTypeMap("int", "System.Int32"));			
				
				
				
				// Source and Destination name the table read from and written to; the sp fields
				// name the stored procedure for each operation.
				meta.Source = "VehicleMaintenancePartsCategory";
				meta.Destination = "VehicleMaintenancePartsCategory";
				
				meta.spInsert = "proc_VehicleMaintenancePartsCategoryInsert";				
				meta.spUpdate = "proc_VehicleMaintenancePartsCategoryUpdate";		
				meta.spDelete = "proc_VehicleMaintenancePartsCategoryDelete";
				meta.spLoadAll = "proc_VehicleMaintenancePartsCategoryLoadAll";
				meta.spLoadByPrimaryKey = "proc_VehicleMaintenancePartsCategoryLoadByPrimaryKey";
				
	
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		

		private static VehicleMaintenancePartsCategoryMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// This initializer exists to run RegisterDelegateesDefault during type initialization; the
		/// value it stores is always 0.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		#endregion
		
	}
	

}
