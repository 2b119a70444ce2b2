/*
 * Describes the ConsignmentManifest table to EntitySpaces: one shared instance holds the ten
 * column descriptors and a cache of provider metadata. The static initializer of _esDefault runs
 * once during type initialization. It creates the delegate dictionary and the singleton, whose
 * constructor builds the columns, then registers and immediately calls esDefault. That call caches
 * the SQL type maps, the source and destination table, and the stored procedure names. After that,
 * Meta() hands out the singleton, and GetProviderMetadata resolves a map name through the
 * dictionary to that cached object.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class ConsignmentManifestMetadata : esMetadata, IMetadata
	{
		#region Private Static Fields

		/// <summary>
		/// Shared instance returned by Meta(); RegisterDelegateesDefault creates it once, and it
		/// owns both the column collection and the provider metadata cache.
		/// </summary>
		private static ConsignmentManifestMetadata meta;
		/// <summary>
		/// Map name to builder delegate; RegisterDelegateesDefault fills it with the single key
		/// "esDefault".
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty and nothing here adds to it; MergeFieldList returns this same list object,
		/// so changes made by one caller are seen by every caller of the singleton.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		#endregion

		#region Public Properties
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Fixed at false, so the single "esDefault" mapping is the only provider metadata used.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get { return  base.m_columns; }
		}

		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		#endregion

		
		/// <summary>
		/// Reading the static field triggers type initialization first, so the singleton built by
		/// the _esDefault initializer exists before this returns.
		/// </summary>
		static public ConsignmentManifestMetadata Meta()
		{
			return meta;
		}
		
		/// <summary>
		/// The Dictionary indexer throws KeyNotFoundException for a name that was never registered;
		/// "esDefault" resolves to the delegate bound to the singleton, which returns the cached
		/// metadata.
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
        /// Called only from the _esDefault field initializer; running it a second time would make
        /// Dictionary.Add throw ArgumentException because "esDefault" is already present.
        /// </summary>
        private static int RegisterDelegateesDefault()
        {
        	// This is only executed once per the life of the application
        	lock (typeof(ConsignmentManifestMetadata))
            {
                if(ConsignmentManifestMetadata.mapDelegates == null)
                {
                    ConsignmentManifestMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
                
                if (ConsignmentManifestMetadata.meta == null)
                {
                	ConsignmentManifestMetadata.meta = new ConsignmentManifestMetadata();
                }
                
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate now builds the provider metadata eagerly, so later
				// GetProviderMetadata calls only read the cache.
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the metadata only on the first call and stores it under the fixed key
		/// "esDefault", whatever mapName is; every later call returns that same object. The local
		/// meta shadows the static field.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each entry pairs a column with its SQL type and CLR type; these must match the
				// types given to the same columns in the constructor.
				meta.AddTypeMap("IdConsignmentManifest", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentManifestNumber", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentManifestType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ConsignmentManifestCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentManifestNumberAlternate", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentManifestDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentBatchIdentifier", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentManifestStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ConsignmentCreatedIdUser", new esTypeMap("bigint", "System.Int64"));			
				


				// Reads use Source and writes use Destination; both point at the same table.
				meta.Source = "ConsignmentManifest";
				meta.Destination = "ConsignmentManifest";
				
				// Procedure names used when an entity runs with stored-procedure access instead of
				// dynamic SQL.
				meta.spInsert = "proc_ConsignmentManifestInsert";				
				meta.spUpdate = "proc_ConsignmentManifestUpdate";		
				meta.spDelete = "proc_ConsignmentManifestDelete";
				meta.spLoadAll = "proc_ConsignmentManifestLoadAll";
				meta.spLoadByPrimaryKey = "proc_ConsignmentManifestLoadByPrimaryKey";
				

				base.m_providerMetadataMaps["esDefault"] = meta;
			}

			return base.m_providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// The stored value 0 is never read; the initializer exists only to run
		/// RegisterDelegateesDefault during type initialization.
		/// </summary>
		static private int _esDefault = ConsignmentManifestMetadata.RegisterDelegateesDefault();
		#endregion
		
		/// <summary>
		/// Adds the columns with ordinals 0 to 9 in table order. Properties that are not set keep
		/// the esColumnMetadata defaults.
		/// </summary>
		public ConsignmentManifestMetadata()
		{

			base.m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;


			// The key is marked auto-increment, so the database assigns it on insert; a precision
			// of 19 digits covers Int64.
			c = new esColumnMetadata("IdConsignmentManifest", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdConsignmentManifest";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			
			
			base.m_columns.Add(c);

				
			c = new esColumnMetadata("ConsignmentManifestNumber", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConsignmentManifestNumber";
			c.CharacterMaxLength = 50;
			
			
			base.m_columns.Add(c);

				
			c = new esColumnMetadata("ConsignmentManifestType", 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ConsignmentManifestType";
			c.NumericPrecision = 10;
			
			
			base.m_columns.Add(c);

				
			c = new esColumnMetadata("ConsignmentManifestCreatedDate", 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ConsignmentManifestCreatedDate";
			
			
			base.m_columns.Add(c);

				
			// Only four columns are marked nullable: this one, ConsignmentBatchIdentifier,
			// IdClient and ConsignmentCreatedIdUser.
			c = new esColumnMetadata("ConsignmentManifestNumberAlternate", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConsignmentManifestNumberAlternate";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			
			
			base.m_columns.Add(c);

				
			c = new esColumnMetadata("ConsignmentManifestDate", 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ConsignmentManifestDate";
			
			
			base.m_columns.Add(c);

				
			c = new esColumnMetadata("ConsignmentBatchIdentifier", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConsignmentBatchIdentifier";
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			
			
			base.m_columns.Add(c);

				
			c = new esColumnMetadata("IdClient", 7, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			
			
			base.m_columns.Add(c);

				
			c = new esColumnMetadata("ConsignmentManifestStatus", 8, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ConsignmentManifestStatus";
			c.NumericPrecision = 10;
			
			
			base.m_columns.Add(c);

				
			c = new esColumnMetadata("ConsignmentCreatedIdUser", 9, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ConsignmentCreatedIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			
			
			base.m_columns.Add(c);

		}
		
		#region ColumnNames

		/// <summary>
		/// ColumnNames and PropertyNames hold identical strings, so each database column name
		/// equals its entity property name.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdConsignmentManifest = "IdConsignmentManifest";
			 public const string ConsignmentManifestNumber = "ConsignmentManifestNumber";
			 public const string ConsignmentManifestType = "ConsignmentManifestType";
			 public const string ConsignmentManifestCreatedDate = "ConsignmentManifestCreatedDate";
			 public const string ConsignmentManifestNumberAlternate = "ConsignmentManifestNumberAlternate";
			 public const string ConsignmentManifestDate = "ConsignmentManifestDate";
			 public const string ConsignmentBatchIdentifier = "ConsignmentBatchIdentifier";
			 public const string IdClient = "IdClient";
			 public const string ConsignmentManifestStatus = "ConsignmentManifestStatus";
			 public const string ConsignmentCreatedIdUser = "ConsignmentCreatedIdUser";
		}
		#endregion	
	
		#region PropertyNames

		public class PropertyNames
		{ 
			 public const string IdConsignmentManifest = "IdConsignmentManifest";
			 public const string ConsignmentManifestNumber = "ConsignmentManifestNumber";
			 public const string ConsignmentManifestType = "ConsignmentManifestType";
			 public const string ConsignmentManifestCreatedDate = "ConsignmentManifestCreatedDate";
			 public const string ConsignmentManifestNumberAlternate = "ConsignmentManifestNumberAlternate";
			 public const string ConsignmentManifestDate = "ConsignmentManifestDate";
			 public const string ConsignmentBatchIdentifier = "ConsignmentBatchIdentifier";
			 public const string IdClient = "IdClient";
			 public const string ConsignmentManifestStatus = "ConsignmentManifestStatus";
			 public const string ConsignmentCreatedIdUser = "ConsignmentCreatedIdUser";
		}
		#endregion	
	}
}
