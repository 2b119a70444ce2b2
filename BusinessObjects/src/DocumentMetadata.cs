/*
 * Describes the Document table to EntitySpaces through one shared DocumentMetadata instance: ten
 * column descriptions, plus a provider map named "esDefault" with database type names, source and
 * destination table, and stored procedure names. Static initialization calls
 * RegisterDelegateesDefault, which creates that instance, registers esDefault as a MapToMeta
 * delegate and runs it once, so the map is cached before any lookup. Meta() gives the shared
 * instance to the collection and query classes. GetProviderMetadata reaches the cached map through
 * the registered delegate.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    [Serializable]
    public class DocumentMetadata : esMetadata, IMetadata
    {
        #region Static Meta Properties
        /// <summary>
        /// Returns the single instance built during static initialization, so every caller shares
        /// it.
        /// </summary>
        public static DocumentMetadata Meta()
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
            get { return base.m_columns; }
        }

        public List<string> MergeFieldList
        {
            get { return mergeFieldList; }
        }

        /// <summary>
        /// The Dictionary indexer throws KeyNotFoundException for a name that was never added, and
        /// only "esDefault" is registered. The null branch is therefore reached only when a null
        /// delegate is stored.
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

        /// <summary>
        /// Runs from the static field initializer _esDefault, so it finishes before any static
        /// member is used. The null checks keep a value that is already present. Calling mapMethod
        /// at the end builds and caches the provider map up front.
        /// </summary>
        static private int RegisterDelegateesDefault()
        {
            // This is only executed once per the life of the application
            lock (typeof(DocumentMetadata))
            {
                if (DocumentMetadata.mapDelegates == null)
                {
                    DocumentMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (DocumentMetadata.meta == null)
                {
                    DocumentMetadata.meta = new DocumentMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                // Dictionary.Add throws ArgumentException if "esDefault" is already present, so
                // this registration relies on the method running a single time.
                mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
            }
            return 0;
        }

        /// <summary>
        /// Builds the map only on the first call and stores it under "esDefault". Later calls skip
        /// the block and return that cached object, so every caller sees the same instance.
        /// </summary>
        private esProviderSpecificMetadata esDefault(string mapName)
        {
            if(!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                // Each entry pairs a column with its database type name and CLR type, matching the
                // types the constructor gives the same columns.
                meta.AddTypeMap("IdDocument", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("IdFileLocation", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("DocumentPK", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("DocumentTable", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("DocumentTag", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("DocumentSecurity", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("DocumentStatus", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("DocumentCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("DocumentCreatedDateTime", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				
				
				
                meta.Source = "Document";
                meta.Destination = "Document";
                meta.spInsert = "proc_DocumentInsert";				
                meta.spUpdate = "proc_DocumentUpdate";		
                meta.spDelete = "proc_DocumentDelete";
                meta.spLoadAll = "proc_DocumentLoadAll";
                meta.spLoadByPrimaryKey = "proc_DocumentLoadByPrimaryKey";
                
                this.m_providerMetadataMaps["esDefault"] = meta;
            }

            return this.m_providerMetadataMaps["esDefault"];
        }

		
		
		/// <summary>
		/// Static initializers run in textual order. meta and mapDelegates have no initializer of
		/// their own, so the values RegisterDelegateesDefault assigns to them are not overwritten
		/// afterwards. The stored 0 is not read in this class.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
        static private DocumentMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
        /// <summary>
        /// Created empty for each instance, and nothing in this class adds to it; MergeFieldList
        /// returns this same list.
        /// </summary>
        public List<string>  mergeFieldList = new List<string>();

		/// <summary>
		/// Builds the columns in ordinal order 0 to 9, and each ordinal matches the column's
		/// position in m_columns. IdDocument is the only column that is in the primary key,
		/// auto-increments and is not nullable; every other column allows null.
		/// </summary>
		public DocumentMetadata()
		{
			

			m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;

            c = new esColumnMetadata("IdDocument", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdDocument";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// 19 is the digit count of the largest Int64 value, 9,223,372,036,854,775,807. The
			// Int32 columns use 10, for 2,147,483,647.
			c.NumericPrecision = 19;
			m_columns.Add(c);

            c = new esColumnMetadata("IdFileLocation", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdFileLocation";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

            c = new esColumnMetadata("DocumentPK", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "DocumentPK";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

            c = new esColumnMetadata("DocumentTable", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "DocumentTable";
			// DocumentTable is capped at 100 characters; DocumentTag below is capped at 50.
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

            c = new esColumnMetadata("DocumentTag", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "DocumentTag";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

            c = new esColumnMetadata("DocumentSecurity", 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "DocumentSecurity";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

            c = new esColumnMetadata("DocumentStatus", 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "DocumentStatus";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

            c = new esColumnMetadata("DocumentCreatedIdUser", 7, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "DocumentCreatedIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

            c = new esColumnMetadata("DocumentCreatedDateTime", 8, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "DocumentCreatedDateTime";
			c.IsNullable = true;
			m_columns.Add(c);

            c = new esColumnMetadata("IdClient", 9, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		}

		
		
		/// <summary>
		/// The query class reads these names to build its column items.
		/// </summary>
		public  class ColumnNames
        {
			public const string IdDocument = "IdDocument";
			public const string IdFileLocation = "IdFileLocation";
			public const string DocumentPK = "DocumentPK";
			public const string DocumentTable = "DocumentTable";
			public const string DocumentTag = "DocumentTag";
			public const string DocumentSecurity = "DocumentSecurity";
			public const string DocumentStatus = "DocumentStatus";
			public const string DocumentCreatedIdUser = "DocumentCreatedIdUser";
			public const string DocumentCreatedDateTime = "DocumentCreatedDateTime";
			public const string IdClient = "IdClient";
        }
        
        /// <summary>
        /// Each value equals the matching ColumnNames entry and the PropertyName set in the
        /// constructor.
        /// </summary>
        public  class PropertyNames
        {
			public const string IdDocument = "IdDocument";
			public const string IdFileLocation = "IdFileLocation";
			public const string DocumentPK = "DocumentPK";
			public const string DocumentTable = "DocumentTable";
			public const string DocumentTag = "DocumentTag";
			public const string DocumentSecurity = "DocumentSecurity";
			public const string DocumentStatus = "DocumentStatus";
			public const string DocumentCreatedIdUser = "DocumentCreatedIdUser";
			public const string DocumentCreatedDateTime = "DocumentCreatedDateTime";
			public const string IdClient = "IdClient";
        }
	}
}
