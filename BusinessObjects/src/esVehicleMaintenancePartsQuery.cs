/*
 * Describes the VehicleMaintenanceParts table for EntitySpaces: a query base class that exposes
 * each column as an esQueryItem and picks its connection by name, and a metadata class that lists
 * twelve columns with ordinals, types, key and nullability. The metadata is a single static
 * instance built when the type is initialized, as the _esDefault initializer calls
 * RegisterDelegateesDefault. That call creates the instance, registers its esDefault method under
 * the name "esDefault" and runs it once, so the provider type map, table names and stored
 * procedure names are cached. Meta() and GetProviderMetadata read that shared state afterwards.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esVehicleMaintenancePartsQuery : esDynamicQuery
	{
	    /// <summary>
	    /// Group number used when resolving connection names; it is set only through
	    /// ForceDataBaseGroup and is read by the collection's Load.
	    /// </summary>
	    internal int forceDatabaseGroup = 0; // Used to force database group for read/write		
		/// <summary>
		/// New queries start on the SQL1RO setting with group 0, unlike the collection constructor,
		/// which uses SQL1.
		/// </summary>
		public esVehicleMaintenancePartsQuery() 
		{	base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "VehicleMaintenanceParts", "Constructor"); }
		/// <summary>
		/// Each of these connection methods replaces the query's connection name, so the last one
		/// called before execution wins. ReadWriteDb resolves from SQL1 and ReadOnlyForceDb from
		/// SQL1RO_Force, both with the current group.
		/// </summary>
		public void ReadWriteDb() { base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleMaintenanceParts", "ReadWriteDb"); }
		public void ReadOnlyForceDb() { base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "VehicleMaintenanceParts", "ReadOnlyForceDb"); }
		/// <summary>
		/// Setting the group also switches to SQL1; calling ReadOnlyForceDb afterwards keeps the
		/// group but resolves from SQL1RO_Force.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) { forceDatabaseGroup = databaseGroupEnumVal;
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleMaintenanceParts", "ForceDataBaseGroup"); }
		/// <summary>
		/// Resolves from SQL1RO_Force with group 0 whatever forceDatabaseGroup holds, and the field
		/// itself is left unchanged.
		/// </summary>
		public void ForceSQL1CAREWHENUSED() { base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "VehicleMaintenanceParts", "ForceSQL1CAREWHENUSED"); }
		
		
		#region MetaData
		override protected IMetadata Meta { get { return VehicleMaintenancePartsMetadata.Meta(); } }
		#endregion
		
        /// <summary>
        /// Counts the rows matching this query's current conditions without building a new query.
        /// </summary>
        public int GetRecordCount()
        {
            DateTime dtStart = DateTime.UtcNow;
            base.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
            // CountAll is reset after the scalar call so the same query can still load rows
            // afterwards.
            base.es.CountAll = false;

            DateTime dtStop = DateTime.UtcNow;
            VehicleMaintenanceParts.LogDatabasePerformance(dtStart, dtStop, QueryTypes.RecordCount, count, base.es.LastQuery);

            return count;
        }
		
		#region Columns Enum
		/// <summary>
		/// Each column getter returns a new esQueryItem tied to this query, the column name and its
		/// esSystemType, so a condition such as IdClient.Equal(x) attaches to the query that
		/// produced it.
		/// </summary>
		public esQueryItem IdVehicleMaintenanceParts
		{
			get { return new esQueryItem(this, VehicleMaintenancePartsMetadata.ColumnNames.IdVehicleMaintenanceParts, esSystemType.Int64); }
		} 
		
		public esQueryItem IdVehicleMaintenance
		{
			get { return new esQueryItem(this, VehicleMaintenancePartsMetadata.ColumnNames.IdVehicleMaintenance, esSystemType.Int64); }
		} 
		
		public esQueryItem VehicleMaintenancePartsCreatedDate
		{
			get { return new esQueryItem(this, VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsCreatedDate, esSystemType.DateTime); }
		} 
		
		public esQueryItem VehicleMaintenancePartsCreatedIdUser
		{
			get { return new esQueryItem(this, VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsCreatedIdUser, esSystemType.Int64); }
		} 
		
		public esQueryItem VehicleMaintenancePartsCostExTax
		{
			get { return new esQueryItem(this, VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsCostExTax, esSystemType.Decimal); }
		} 
		
		public esQueryItem VehicleMaintenancePartsTax
		{
			get { return new esQueryItem(this, VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsTax, esSystemType.Decimal); }
		} 
		
		public esQueryItem VehicleMaintenancePartsTotal
		{
			get { return new esQueryItem(this, VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsTotal, esSystemType.Decimal); }
		} 
		
		public esQueryItem VehicleMaintenancePartsTitle
		{
			get { return new esQueryItem(this, VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsTitle, esSystemType.String); }
		} 
		
		public esQueryItem VehicleMaintenancePartsDescription
		{
			get { return new esQueryItem(this, VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsDescription, esSystemType.String); }
		} 
		
		public esQueryItem VehicleMaintenancePartsStatus
		{
			get { return new esQueryItem(this, VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsStatus, esSystemType.Int32); }
		} 
		
		public esQueryItem IdVehicleMaintenancePartsCategory
		{
			get { return new esQueryItem(this, VehicleMaintenancePartsMetadata.ColumnNames.IdVehicleMaintenancePartsCategory, esSystemType.Int64); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, VehicleMaintenancePartsMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		} 
		#endregion
		
	}



	/// <summary>
	/// Column metadata for the table, held as one shared instance reached through Meta().
	/// </summary>
	[Serializable]
	public class VehicleMaintenancePartsMetadata : esMetadata, IMetadata
	{
		#region Public Constructor
		public VehicleMaintenancePartsMetadata()
		{
			// Columns are added in the order of the ordinals 0 to 11 passed to each
			// esColumnMetadata.
			this.m_columns = new esColumnMetadataCollection();
            
			esColumnMetadata c;
			#region IdVehicleMaintenanceParts
			c = new esColumnMetadata(VehicleMaintenancePartsMetadata.ColumnNames.IdVehicleMaintenanceParts, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = VehicleMaintenancePartsMetadata.PropertyNames.IdVehicleMaintenanceParts;
			// This is the only primary key column, and it is auto increment, so the database
			// supplies its value.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			this.m_columns.Add(c);
				
			#endregion
			
			#region IdVehicleMaintenance
			c = new esColumnMetadata(VehicleMaintenancePartsMetadata.ColumnNames.IdVehicleMaintenance, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = VehicleMaintenancePartsMetadata.PropertyNames.IdVehicleMaintenance;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			#endregion
			
			#region VehicleMaintenancePartsCreatedDate
			c = new esColumnMetadata(VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsCreatedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = VehicleMaintenancePartsMetadata.PropertyNames.VehicleMaintenancePartsCreatedDate;
			// CreatedDate is not marked nullable, and neither are Title and Status; every other
			// column except the key sets IsNullable.
			this.m_columns.Add(c);
				
			#endregion
			
			#region VehicleMaintenancePartsCreatedIdUser
			c = new esColumnMetadata(VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsCreatedIdUser, 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = VehicleMaintenancePartsMetadata.PropertyNames.VehicleMaintenancePartsCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			#endregion
			
			#region VehicleMaintenancePartsCostExTax
			c = new esColumnMetadata(VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsCostExTax, 4, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = VehicleMaintenancePartsMetadata.PropertyNames.VehicleMaintenancePartsCostExTax;
			// Precision 19 goes with the money type that esDefault gives the three decimal
			// columns.
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			#endregion
			
			#region VehicleMaintenancePartsTax
			c = new esColumnMetadata(VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsTax, 5, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = VehicleMaintenancePartsMetadata.PropertyNames.VehicleMaintenancePartsTax;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			#endregion
			
			#region VehicleMaintenancePartsTotal
			c = new esColumnMetadata(VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsTotal, 6, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = VehicleMaintenancePartsMetadata.PropertyNames.VehicleMaintenancePartsTotal;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			#endregion
			
			#region VehicleMaintenancePartsTitle
			c = new esColumnMetadata(VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsTitle, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMaintenancePartsMetadata.PropertyNames.VehicleMaintenancePartsTitle;
			// 200 and 2000 are the character limits for Title and Description, both mapped to
			// varchar in esDefault.
			c.CharacterMaxLength = 200;
			this.m_columns.Add(c);
				
			#endregion
			
			#region VehicleMaintenancePartsDescription
			c = new esColumnMetadata(VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsDescription, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMaintenancePartsMetadata.PropertyNames.VehicleMaintenancePartsDescription;
			c.CharacterMaxLength = 2000;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			#endregion
			
			#region VehicleMaintenancePartsStatus
			c = new esColumnMetadata(VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsStatus, 9, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = VehicleMaintenancePartsMetadata.PropertyNames.VehicleMaintenancePartsStatus;
			// Precision 10 for the int status column, against 19 for the bigint and money columns.
			c.NumericPrecision = 10;
			this.m_columns.Add(c);
				
			#endregion
			
			#region IdVehicleMaintenancePartsCategory
			c = new esColumnMetadata(VehicleMaintenancePartsMetadata.ColumnNames.IdVehicleMaintenancePartsCategory, 10, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = VehicleMaintenancePartsMetadata.PropertyNames.IdVehicleMaintenancePartsCategory;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			#endregion
			
			#region IdClient
			c = new esColumnMetadata(VehicleMaintenancePartsMetadata.ColumnNames.IdClient, 11, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = VehicleMaintenancePartsMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			#endregion
			
		}
		#endregion
		
		/// <summary>
		/// Returns the static instance created by RegisterDelegateesDefault during type
		/// initialization; no call creates a new one.
		/// </summary>
		static public VehicleMaintenancePartsMetadata Meta()
		{
			return meta;
		}
		
		/// <summary>
		/// Returns the identifier held by the esMetadata base.
		/// </summary>
		public Guid DataID { get { return base.m_dataID; } }
		public bool MultiProviderMode { get { return false; } }
		
		#region Property Descriptors
		public esColumnMetadataCollection Columns
		{
            get	{ return base.m_columns; }
		}
		#endregion
		
		#region ColumnNames
		/// <summary>
		/// ColumnNames and PropertyNames hold identical strings, so every column name is also its
		/// property name; changing only one set would separate them.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdVehicleMaintenanceParts = "IdVehicleMaintenanceParts";
			 public const string IdVehicleMaintenance = "IdVehicleMaintenance";
			 public const string VehicleMaintenancePartsCreatedDate = "VehicleMaintenancePartsCreatedDate";
			 public const string VehicleMaintenancePartsCreatedIdUser = "VehicleMaintenancePartsCreatedIdUser";
			 public const string VehicleMaintenancePartsCostExTax = "VehicleMaintenancePartsCostExTax";
			 public const string VehicleMaintenancePartsTax = "VehicleMaintenancePartsTax";
			 public const string VehicleMaintenancePartsTotal = "VehicleMaintenancePartsTotal";
			 public const string VehicleMaintenancePartsTitle = "VehicleMaintenancePartsTitle";
			 public const string VehicleMaintenancePartsDescription = "VehicleMaintenancePartsDescription";
			 public const string VehicleMaintenancePartsStatus = "VehicleMaintenancePartsStatus";
			 public const string IdVehicleMaintenancePartsCategory = "IdVehicleMaintenancePartsCategory";
			 public const string IdClient = "IdClient";
		}
		#endregion
	
		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdVehicleMaintenanceParts = "IdVehicleMaintenanceParts";
			 public const string IdVehicleMaintenance = "IdVehicleMaintenance";
			 public const string VehicleMaintenancePartsCreatedDate = "VehicleMaintenancePartsCreatedDate";
			 public const string VehicleMaintenancePartsCreatedIdUser = "VehicleMaintenancePartsCreatedIdUser";
			 public const string VehicleMaintenancePartsCostExTax = "VehicleMaintenancePartsCostExTax";
			 public const string VehicleMaintenancePartsTax = "VehicleMaintenancePartsTax";
			 public const string VehicleMaintenancePartsTotal = "VehicleMaintenancePartsTotal";
			 public const string VehicleMaintenancePartsTitle = "VehicleMaintenancePartsTitle";
			 public const string VehicleMaintenancePartsDescription = "VehicleMaintenancePartsDescription";
			 public const string VehicleMaintenancePartsStatus = "VehicleMaintenancePartsStatus";
			 public const string IdVehicleMaintenancePartsCategory = "IdVehicleMaintenancePartsCategory";
			 public const string IdClient = "IdClient";
		}
		#endregion
		
		#region Properties

		/// <summary>
		/// The public field and MergeFieldList expose the same list instance, so additions through
		/// either one are seen by both.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		#endregion

		/// <summary>
		/// Looks up the map delegate by name and invokes it; only "esDefault" is registered, and
		/// the Dictionary indexer throws KeyNotFoundException for any other name.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
	
		#region Private Methods
		/// <summary>
		/// The null checks create the dictionary and the instance only when they are absent;
		/// Dictionary.Add throws ArgumentException if "esDefault" is already registered, so this
		/// must run only once.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(VehicleMaintenancePartsMetadata))
			{
                if (VehicleMaintenancePartsMetadata.mapDelegates == null)
				{
					VehicleMaintenancePartsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
                if (VehicleMaintenancePartsMetadata.meta == null)
				{
					VehicleMaintenancePartsMetadata.meta = new VehicleMaintenancePartsMetadata();
				}

				// The delegate is bound to the shared instance, and calling it here builds and
				// caches the esDefault provider metadata up front.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
            // Builds the provider metadata only when no map is cached under that name yet; later
            // calls return the stored object.
            if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Each entry pairs a column with its database type and .NET type, for example
				// IdClient with bigint and System.Int64.
				meta.AddTypeMap("IdVehicleMaintenanceParts", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdVehicleMaintenance", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("VehicleMaintenancePartsCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("VehicleMaintenancePartsCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("VehicleMaintenancePartsCostExTax", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("VehicleMaintenancePartsTax", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("VehicleMaintenancePartsTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("VehicleMaintenancePartsTitle", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("VehicleMaintenancePartsDescription", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("VehicleMaintenancePartsStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("IdVehicleMaintenancePartsCategory", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				
				
				
				// Reads and writes both go to the same table name.
				meta.Source = "VehicleMaintenanceParts";
				meta.Destination = "VehicleMaintenanceParts";
				
				// Stored procedure names for insert, update, delete, load-all and load-by-key; the
				// collection's stored procedure route reads spLoadByPrimaryKey.
				meta.spInsert = "proc_VehicleMaintenancePartsInsert";				
				meta.spUpdate = "proc_VehicleMaintenancePartsUpdate";		
				meta.spDelete = "proc_VehicleMaintenancePartsDelete";
				meta.spLoadAll = "proc_VehicleMaintenancePartsLoadAll";
				meta.spLoadByPrimaryKey = "proc_VehicleMaintenancePartsLoadByPrimaryKey";
				
                this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// Static initializer that triggers registration when the type is first initialized; its
		/// value is always 0.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#endregion
		
		/// <summary>
		/// These fields have no initializers, so when static fields are initialized in textual
		/// order they do not overwrite the instance and dictionary that the _esDefault call has
		/// already set.
		/// </summary>
		static private VehicleMaintenancePartsMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;		
	}
}
