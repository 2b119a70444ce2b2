/*
 * Describes the WarehouseStockMovement table to the EntitySpaces framework. The instance
 * constructor lists its fourteen columns with ordinals, types and constraints, and a per-provider
 * map adds the database type names, the table name and the stored procedure names. A single shared
 * instance is built during type initialization, when the static _esDefault initializer calls
 * RegisterDelegateesDefault. That method creates the instance, registers its esDefault builder
 * under the name "esDefault" and runs it once, so the map is cached before any query or collection
 * asks for it. Meta() hands out that instance, and GetProviderMetadata looks maps up by name
 * through the registered delegates.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class WarehouseStockMovementMetadata : esMetadata, IMetadata
	{
		#region Private Constructors
		/// <summary>
		/// Shared instance returned by Meta(); it stays null until RegisterDelegateesDefault runs
		/// during type initialization.
		/// </summary>
		private static WarehouseStockMovementMetadata meta;
		/// <summary>
		/// Maps a provider map name to its builder delegate; only RegisterDelegateesDefault fills
		/// it, adding the single "esDefault" entry.
		/// </summary>
		protected static System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		#endregion

		/// <summary>
		/// Starts empty for every instance and is returned as-is by MergeFieldList; nothing in this
		/// class adds to it.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		#region Public Constructors
		/// <summary>
		/// Builds the column list in table order; the second constructor argument is the column
		/// ordinal, 0 through 13. Every column except the key, the created date, the status and the
		/// type is marked nullable.
		/// </summary>
		public WarehouseStockMovementMetadata()
		{	
			this.m_columns = new esColumnMetadataCollection();

			esColumnMetadata m;

			// Primary key filled by the database on insert; precision 19 is the digit count of the
			// largest Int64 value, 9,223,372,036,854,775,807.
			m = new esColumnMetadata(WarehouseStockMovementMetadata.ColumnNames.IdWarehouseStockMovement, 0, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = WarehouseStockMovementMetadata.PropertyNames.IdWarehouseStockMovement;
			m.IsInPrimaryKey = true;	m.IsAutoIncrement = true;			m.NumericPrecision = 19;
			m_columns.Add(m);

			m = new esColumnMetadata(WarehouseStockMovementMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = WarehouseStockMovementMetadata.PropertyNames.IdClient;	m.NumericPrecision = 19;
			m.IsNullable = true; 
			m_columns.Add(m);

			m = new esColumnMetadata(WarehouseStockMovementMetadata.ColumnNames.IdWarehouseStockMovementBatch, 2, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = WarehouseStockMovementMetadata.PropertyNames.IdWarehouseStockMovementBatch;	m.NumericPrecision = 19;
			m.IsNullable = true; 
			m_columns.Add(m);

			m = new esColumnMetadata(WarehouseStockMovementMetadata.ColumnNames.IdStockServiceItem, 3, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = WarehouseStockMovementMetadata.PropertyNames.IdStockServiceItem;	m.NumericPrecision = 19;
			m.IsNullable = true; 
			m_columns.Add(m);

			m = new esColumnMetadata(WarehouseStockMovementMetadata.ColumnNames.IdOrder, 4, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = WarehouseStockMovementMetadata.PropertyNames.IdOrder;	m.NumericPrecision = 19;
			m.IsNullable = true; 
			m_columns.Add(m);

			m = new esColumnMetadata(WarehouseStockMovementMetadata.ColumnNames.IdWarehouseStockBinFrom, 5, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = WarehouseStockMovementMetadata.PropertyNames.IdWarehouseStockBinFrom;	m.NumericPrecision = 19;
			m.IsNullable = true; 
			m_columns.Add(m);

			m = new esColumnMetadata(WarehouseStockMovementMetadata.ColumnNames.IdWarehouseStockBinTo, 6, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = WarehouseStockMovementMetadata.PropertyNames.IdWarehouseStockBinTo;	m.NumericPrecision = 19;
			m.IsNullable = true; 
			m_columns.Add(m);

			m = new esColumnMetadata(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementCreatedBy, 7, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementCreatedBy;	m.NumericPrecision = 19;
			m.IsNullable = true; 
			m_columns.Add(m);

			// Not marked nullable, so the created date is treated as a required value.
			m = new esColumnMetadata(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementCreatedDate, 8, typeof(System.DateTime), esSystemType.DateTime);
			m.PropertyName = WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementCreatedDate;
			m_columns.Add(m);

			// Precision 10 matches the ten digits of Int32.MaxValue, 2,147,483,647; status and
			// type are both required integers.
			m = new esColumnMetadata(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementStatus, 9, typeof(System.Int32), esSystemType.Int32);
			m.PropertyName = WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementStatus;	m.NumericPrecision = 10;
			m_columns.Add(m);

			m = new esColumnMetadata(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementType, 10, typeof(System.Int32), esSystemType.Int32);
			m.PropertyName = WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementType;	m.NumericPrecision = 10;
			m_columns.Add(m);

			// Decimal quantity with precision 19, mapped to the "money" provider type in
			// esDefault.
			m = new esColumnMetadata(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementUnitQuanity, 11, typeof(System.Decimal), esSystemType.Decimal);
			m.PropertyName = WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementUnitQuanity;	m.NumericPrecision = 19;
			m.IsNullable = true; 
			m_columns.Add(m);

			// Comment and barcode share a 500-character limit, matching their varchar mapping in
			// esDefault.
			m = new esColumnMetadata(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementComment, 12, typeof(System.String), esSystemType.String);
			m.PropertyName = WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementComment;
			m.CharacterMaxLength = 500;
			m.IsNullable = true; 
			m_columns.Add(m);

			m = new esColumnMetadata(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementBarcode, 13, typeof(System.String), esSystemType.String);
			m.PropertyName = WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementBarcode;
			m.CharacterMaxLength = 500;
			m.IsNullable = true; 
			m_columns.Add(m);

		}
		#endregion

		/// <summary>
		/// Returns the instance created during type initialization, so every caller gets the same
		/// object and its cached provider map.
		/// </summary>
		static public WarehouseStockMovementMetadata Meta()
		{
			return meta;
		}	

		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always false, because only the "esDefault" provider map is registered.
		/// </summary>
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
		/// Database column names used by the column metadata and by every esQueryItem in the query
		/// class.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdWarehouseStockMovement = "IdWarehouseStockMovement";
			 public const string IdClient = "IdClient";
			 public const string IdWarehouseStockMovementBatch = "IdWarehouseStockMovementBatch";
			 public const string IdStockServiceItem = "IdStockServiceItem";
			 public const string IdOrder = "IdOrder";
			 public const string IdWarehouseStockBinFrom = "IdWarehouseStockBinFrom";
			 public const string IdWarehouseStockBinTo = "IdWarehouseStockBinTo";
			 public const string WarehouseStockMovementCreatedBy = "WarehouseStockMovementCreatedBy";
			 public const string WarehouseStockMovementCreatedDate = "WarehouseStockMovementCreatedDate";
			 public const string WarehouseStockMovementStatus = "WarehouseStockMovementStatus";
			 public const string WarehouseStockMovementType = "WarehouseStockMovementType";
			 public const string WarehouseStockMovementUnitQuanity = "WarehouseStockMovementUnitQuanity";
			 public const string WarehouseStockMovementComment = "WarehouseStockMovementComment";
			 public const string WarehouseStockMovementBarcode = "WarehouseStockMovementBarcode";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// Entity property names, assigned to each column through PropertyName in the constructor;
		/// each one currently equals its column name.
		/// </summary>
		public class PropertyNames
		{ 
			 public const string IdWarehouseStockMovement = "IdWarehouseStockMovement";
			 public const string IdClient = "IdClient";
			 public const string IdWarehouseStockMovementBatch = "IdWarehouseStockMovementBatch";
			 public const string IdStockServiceItem = "IdStockServiceItem";
			 public const string IdOrder = "IdOrder";
			 public const string IdWarehouseStockBinFrom = "IdWarehouseStockBinFrom";
			 public const string IdWarehouseStockBinTo = "IdWarehouseStockBinTo";
			 public const string WarehouseStockMovementCreatedBy = "WarehouseStockMovementCreatedBy";
			 public const string WarehouseStockMovementCreatedDate = "WarehouseStockMovementCreatedDate";
			 public const string WarehouseStockMovementStatus = "WarehouseStockMovementStatus";
			 public const string WarehouseStockMovementType = "WarehouseStockMovementType";
			 public const string WarehouseStockMovementUnitQuanity = "WarehouseStockMovementUnitQuanity";
			 public const string WarehouseStockMovementComment = "WarehouseStockMovementComment";
			 public const string WarehouseStockMovementBarcode = "WarehouseStockMovementBarcode";
		}
		#endregion
		
		/// <summary>
		/// An unknown map name makes the Dictionary indexer throw KeyNotFoundException, so null is
		/// returned only when a registered entry holds a null delegate.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
			{
				return mapDelegate(mapName);
			}
			else
			{
				return null;
			}
		}
		
		#region MAP esDefault
		/// <summary>
		/// Runs from the static initializer of _esDefault, under a lock on the type. It creates
		/// mapDelegates and meta when they are null, registers esDefault, and calls it so the
		/// "esDefault" map is built eagerly. Dictionary.Add throws ArgumentException if "esDefault"
		/// is already present, so a second call would fail. The returned 0 is stored in _esDefault
		/// and is not otherwise read in this class.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(WarehouseStockMovementMetadata))
			{
                if (WarehouseStockMovementMetadata.mapDelegates == null)
                {
                    WarehouseStockMovementMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (WarehouseStockMovementMetadata.meta == null)
				{
					WarehouseStockMovementMetadata.meta = new WarehouseStockMovementMetadata();
				}

				// The delegate is bound to the shared meta instance, so the cached map lives in
				// that object's m_providerMetadataMaps.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");

			}
			return 0;
		}
		
		/// <summary>
		/// Builds the provider map on the first call and stores it under "esDefault"; later calls
		/// skip the build and return the stored map.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				// Each entry pairs a column name with its database type and its .NET type; the
				// names must match ColumnNames exactly.
				meta.AddTypeMap("IdWarehouseStockMovement",  new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("IdClient",  new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("IdWarehouseStockMovementBatch",  new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("IdStockServiceItem",  new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("IdOrder",  new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("IdWarehouseStockBinFrom",  new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("IdWarehouseStockBinTo",  new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("WarehouseStockMovementCreatedBy",  new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("WarehouseStockMovementCreatedDate",  new esTypeMap("datetime", "System.DateTime"));				
				meta.AddTypeMap("WarehouseStockMovementStatus",  new esTypeMap("int", "System.Int32"));				
				meta.AddTypeMap("WarehouseStockMovementType",  new esTypeMap("int", "System.Int32"));				
				meta.AddTypeMap("WarehouseStockMovementUnitQuanity",  new esTypeMap("money", "System.Decimal"));				
				meta.AddTypeMap("WarehouseStockMovementComment",  new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("WarehouseStockMovementBarcode",  new esTypeMap("varchar", "System.String"));			
				
				
				
				// Table that rows are read from and written to.
				meta.Source = "WarehouseStockMovement";
				meta.Destination = "WarehouseStockMovement";
				
				// Procedure names used by the stored-procedure access path, such as the
				// collection's es.spLoadByPrimaryKey load.
				meta.spInsert = "proc_WarehouseStockMovementInsert";				
				meta.spUpdate = "proc_WarehouseStockMovementUpdate";		
				meta.spDelete = "proc_WarehouseStockMovementDelete";
				meta.spLoadAll = "proc_WarehouseStockMovementLoadAll";
				meta.spLoadByPrimaryKey = "proc_WarehouseStockMovementLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		/// <summary>
		/// Static field initializers run in declaration order when the type is first used. meta and
		/// mapDelegates have no initializers, so they are null at this point, and
		/// RegisterDelegateesDefault creates them.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
