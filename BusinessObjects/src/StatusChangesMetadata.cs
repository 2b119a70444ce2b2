/*
 * Describes a StatusChanges table to EntitySpaces: nine columns with their CLR and database types,
 * the table name and the stored procedures used for insert, update, delete and loads. A static
 * field initializer runs RegisterDelegateesDefault once when the class is initialized. That call
 * creates the singleton that Meta() returns and registers the esDefault builder in a dictionary
 * keyed by map name. GetProviderMetadata looks up the builder by name, and esDefault builds the
 * provider metadata once and caches it in the base class's map collection.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class StatusChangesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Singleton set during static registration; Meta() returns null only if read before
		/// RegisterDelegateesDefault has run.
		/// </summary>
		private static StatusChangesMetadata meta;
        /// <summary>
        /// Map name to builder delegate; it holds only "esDefault", added once under a lock.
        /// </summary>
        protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		public List<string> mergeFieldList = new List<string>();

		public StatusChangesMetadata()
		{
			// The second constructor argument is the column ordinal, 0 through 8 in declaration
			// order, matching the order of the type maps in esDefault.
			m_columns = new esColumnMetadataCollection();	
			esColumnMetadata c;
			c = new esColumnMetadata("IdStatusChanges", 0, typeof(System.Int64), esSystemType.Int64);
		c.PropertyName = "IdStatusChanges";
		c.IsInPrimaryKey = true;
		c.IsAutoIncrement = true;
		c.NumericPrecision = 19;
		m_columns.Add(c);
			c = new esColumnMetadata("StatusChangePK", 1, typeof(System.Int64), esSystemType.Int64);
		c.PropertyName = "StatusChangePK";
		c.NumericPrecision = 19;
		m_columns.Add(c);
			c = new esColumnMetadata("StatusChangeTable", 2, typeof(System.String), esSystemType.String);
		c.PropertyName = "StatusChangeTable";
		// Table and field names allow 100 characters, while the old and new values below allow
		// only 50.
		c.CharacterMaxLength = 100;
		m_columns.Add(c);
			c = new esColumnMetadata("StatusChangeDateTime", 3, typeof(System.DateTime), esSystemType.DateTime);
		c.PropertyName = "StatusChangeDateTime";
		m_columns.Add(c);
			c = new esColumnMetadata("StatusChangeFieldName", 4, typeof(System.String), esSystemType.String);
		c.PropertyName = "StatusChangeFieldName";
		c.CharacterMaxLength = 100;
		m_columns.Add(c);
			c = new esColumnMetadata("StatusChangeOldValue", 5, typeof(System.String), esSystemType.String);
		c.PropertyName = "StatusChangeOldValue";
		c.CharacterMaxLength = 50;
		m_columns.Add(c);
			c = new esColumnMetadata("StatusChangeNewValue", 6, typeof(System.String), esSystemType.String);
		c.PropertyName = "StatusChangeNewValue";
		c.CharacterMaxLength = 50;
		m_columns.Add(c);
			c = new esColumnMetadata("StatusChangeCreatedByIdUser", 7, typeof(System.Int64), esSystemType.Int64);
		c.PropertyName = "StatusChangeCreatedByIdUser";
		c.NumericPrecision = 19;
		// Only the two creator id columns are nullable; every other column is required.
		c.IsNullable = true;
		m_columns.Add(c);
			c = new esColumnMetadata("StatusChangeCreateIdClient", 8, typeof(System.Int64), esSystemType.Int64);
		c.PropertyName = "StatusChangeCreateIdClient";
		c.NumericPrecision = 19;
		c.IsNullable = true;
		m_columns.Add(c);
		
		}

		public static StatusChangesMetadata Meta()
		{
			return meta;
		}	

		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		public bool MultiProviderMode
		{
			// Always false, since a single provider map, "esDefault", is registered.
			get { return false; }
		}

        public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		public List<String> MergeFieldList
		{
			get { return mergeFieldList; }
		}

        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            // Only "esDefault" is registered, so any other name throws KeyNotFoundException from
            // the dictionary indexer before the null check is reached.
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
			lock (typeof(StatusChangesMetadata))
			{
                // Both statics are created lazily inside the lock because their declarations have
                // no initializers and are still null when this runs.
                if(StatusChangesMetadata.mapDelegates == null)
                {
                    StatusChangesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
                if (StatusChangesMetadata.meta == null)
                {
                    StatusChangesMetadata.meta = new StatusChangesMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                // Dictionary.Add throws on a duplicate key, so this must run only once; the static
                // initializer guarantees that per application domain.
                mapDelegates.Add("esDefault", mapMethod);
                // Invoked eagerly so the provider metadata is already cached before the first
                // GetProviderMetadata call.
                mapMethod("esDefault");
            }
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The first call builds and stores the metadata, and later calls skip to the return
			// and get the same cached instance. The result is stored and read under the literal
			// "esDefault", whatever name was passed in.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("IdStatusChanges", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("StatusChangePK", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("StatusChangeTable", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("StatusChangeDateTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("StatusChangeFieldName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("StatusChangeOldValue", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("StatusChangeNewValue", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("StatusChangeCreatedByIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("StatusChangeCreateIdClient", new esTypeMap("bigint", "System.Int64"));			


				// Source and Destination name the same table, so reads and writes target one
				// table.
				meta.Source = "StatusChanges";
				meta.Destination = "StatusChanges";
				
				meta.spInsert = "proc_StatusChangesInsert";				
				meta.spUpdate = "proc_StatusChangesUpdate";		
				meta.spDelete = "proc_StatusChangesDelete";
				meta.spLoadAll = "proc_StatusChangesLoadAll";
				meta.spLoadByPrimaryKey = "proc_StatusChangesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		/// <summary>
		/// The returned 0 is unused; the field exists so that class initialization triggers
		/// registration, and it runs after meta and mapDelegates are declared.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		#region ColumnNames
		/// <summary>
		/// Column names used in queries; each constant matches its column's name in the
		/// constructor.
		/// </summary>
		public class ColumnNames
		{ 
            public const string IdStatusChanges = "IdStatusChanges";
            public const string StatusChangePK = "StatusChangePK";
            public const string StatusChangeTable = "StatusChangeTable";
            public const string StatusChangeDateTime = "StatusChangeDateTime";
            public const string StatusChangeFieldName = "StatusChangeFieldName";
            public const string StatusChangeOldValue = "StatusChangeOldValue";
            public const string StatusChangeNewValue = "StatusChangeNewValue";
            public const string StatusChangeCreatedByIdUser = "StatusChangeCreatedByIdUser";
            public const string StatusChangeCreateIdClient = "StatusChangeCreateIdClient";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// Property names equal the column names here, because the constructor sets each
		/// PropertyName to its column name.
		/// </summary>
		public class PropertyNames
		{ 
            public const string IdStatusChanges = "IdStatusChanges";
            public const string StatusChangePK = "StatusChangePK";
            public const string StatusChangeTable = "StatusChangeTable";
            public const string StatusChangeDateTime = "StatusChangeDateTime";
            public const string StatusChangeFieldName = "StatusChangeFieldName";
            public const string StatusChangeOldValue = "StatusChangeOldValue";
            public const string StatusChangeNewValue = "StatusChangeNewValue";
            public const string StatusChangeCreatedByIdUser = "StatusChangeCreatedByIdUser";
            public const string StatusChangeCreateIdClient = "StatusChangeCreateIdClient";
		}
		#endregion		
	}
}
