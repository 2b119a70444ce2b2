/*
 * Describes the PageHistory table to the EntitySpaces framework. The constructor builds eleven
 * column descriptors, each with its ordinal, type, key flags, nullability and length rules. A
 * provider map supplies the database type names, the table source and destination, and the stored
 * procedure names. Loading the class runs a static initializer that creates the one shared
 * instance, registers the "esDefault" map delegate in a static dictionary, and invokes it once so
 * the map is cached before first use. Meta() hands out that shared instance, and
 * GetProviderMetadata resolves a map name through the dictionary to its delegate.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	public class PageHistoryMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(). It stays null until the static registration at the
		/// end of the class creates it, so Meta() relies on that initializer having run.
		/// </summary>
		static private PageHistoryMetadata meta;
		/// <summary>
		/// Table from map name to delegate, filled under a type lock. In this class only
		/// "esDefault" is registered.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;

		#region Constructors
		
		public PageHistoryMetadata()
		{
			
			// Columns are added in ordinal order 0 to 10, and each ordinal matches the position
			// passed to esColumnMetadata. PropertyName ties the column to its entity property,
			// whose name here is identical to the column name.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
					
			// The primary key is a database-generated 64-bit value. Precision 19 is the digit
			// count of a bigint.
			c = new esColumnMetadata( PageHistoryMetadata.ColumnNames.IdPageHistory, 0, typeof(System.Int64), esSystemType.Int64 );
			c.PropertyName = PageHistoryMetadata.PropertyNames.IdPageHistory;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add( c );
				
			c = new esColumnMetadata( PageHistoryMetadata.ColumnNames.IdPage, 1, typeof(System.Int64), esSystemType.Int64 );
			c.PropertyName = PageHistoryMetadata.PropertyNames.IdPage;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );
				
			c = new esColumnMetadata( PageHistoryMetadata.ColumnNames.IdUser, 2, typeof(System.Int64), esSystemType.Int64 );
			c.PropertyName = PageHistoryMetadata.PropertyNames.IdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );
				
			// Not marked nullable. The key, time, size and load-tick columns are required, while
			// the Id links, request size and the three strings accept null.
			c = new esColumnMetadata( PageHistoryMetadata.ColumnNames.PageHistoryTime, 3, typeof(System.DateTime), esSystemType.DateTime );
			c.PropertyName = PageHistoryMetadata.PropertyNames.PageHistoryTime;
			m_columns.Add( c );
				
			c = new esColumnMetadata( PageHistoryMetadata.ColumnNames.PageHistorySize, 4, typeof(System.Int64), esSystemType.Int64 );
			c.PropertyName = PageHistoryMetadata.PropertyNames.PageHistorySize;
			c.NumericPrecision = 19;
			m_columns.Add( c );
				
			c = new esColumnMetadata( PageHistoryMetadata.ColumnNames.PageHistoryLoadTimeTicks, 5, typeof(System.Int64), esSystemType.Int64 );
			c.PropertyName = PageHistoryMetadata.PropertyNames.PageHistoryLoadTimeTicks;
			c.NumericPrecision = 19;
			m_columns.Add( c );
				
			c = new esColumnMetadata( PageHistoryMetadata.ColumnNames.IdClient, 6, typeof(System.Int64), esSystemType.Int64 );
			c.PropertyName = PageHistoryMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );
				
			c = new esColumnMetadata( PageHistoryMetadata.ColumnNames.PageHistoryRequestSize, 7, typeof(System.Int64), esSystemType.Int64 );
			c.PropertyName = PageHistoryMetadata.PropertyNames.PageHistoryRequestSize;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );
				
			c = new esColumnMetadata( PageHistoryMetadata.ColumnNames.PageHistorySubPath, 8, typeof(System.String), esSystemType.String );
			c.PropertyName = PageHistoryMetadata.PropertyNames.PageHistorySubPath;
			// CharacterMaxLength caps the value length: 500 for the sub-path and comment columns,
			// 50 for the request IP column.
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add( c );
				
			c = new esColumnMetadata( PageHistoryMetadata.ColumnNames.PageHistoryUserComment, 9, typeof(System.String), esSystemType.String );
			c.PropertyName = PageHistoryMetadata.PropertyNames.PageHistoryUserComment;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add( c );
				
			c = new esColumnMetadata( PageHistoryMetadata.ColumnNames.PageRequestFromIP, 10, typeof(System.String), esSystemType.String );
			c.PropertyName = PageHistoryMetadata.PropertyNames.PageRequestFromIP;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add( c );
		}
		
		#endregion
		
		static public PageHistoryMetadata Meta()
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
			public const string IdPageHistory = "IdPageHistory";
			public const string IdPage = "IdPage";
			public const string IdUser = "IdUser";
			public const string PageHistoryTime = "PageHistoryTime";
			public const string PageHistorySize = "PageHistorySize";
			public const string PageHistoryLoadTimeTicks = "PageHistoryLoadTimeTicks";
			public const string IdClient = "IdClient";
			public const string PageHistoryRequestSize = "PageHistoryRequestSize";
			public const string PageHistorySubPath = "PageHistorySubPath";
			public const string PageHistoryUserComment = "PageHistoryUserComment";
			public const string PageRequestFromIP = "PageRequestFromIP";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdPageHistory = "IdPageHistory";
			public const string IdPage = "IdPage";
			public const string IdUser = "IdUser";
			public const string PageHistoryTime = "PageHistoryTime";
			public const string PageHistorySize = "PageHistorySize";
			public const string PageHistoryLoadTimeTicks = "PageHistoryLoadTimeTicks";
			public const string IdClient = "IdClient";
			public const string PageHistoryRequestSize = "PageHistoryRequestSize";
			public const string PageHistorySubPath = "PageHistorySubPath";
			public const string PageHistoryUserComment = "PageHistoryUserComment";
			public const string PageRequestFromIP = "PageRequestFromIP";
		}
		#endregion
        /// <summary>
        /// Starts empty and is exposed by reference through MergeFieldList, so callers add to the
        /// very list this instance holds.
        /// </summary>
        public List<string> mergeFieldList = new System.Collections.Generic.List<string>();
        public List<string> MergeFieldList
        {
            get { return this.mergeFieldList; }
        }

        /// <summary>
        /// Indexing the dictionary with a name that was never registered throws
        /// KeyNotFoundException, so only "esDefault" resolves. The null branch applies to a key
        /// registered with a null delegate.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}


        #region MAP esDefault
        /// <summary>
        /// Runs from the static field initializer at the end of the class, so it executes during
        /// type initialization. The lock guards the lazy creation of the dictionary and the shared
        /// instance. Add throws ArgumentException if "esDefault" is already present.
        /// </summary>
        static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(PageHistoryMetadata))
			{
				if (PageHistoryMetadata.mapDelegates == null)
				{
					PageHistoryMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (PageHistoryMetadata.meta == null)
				{
					PageHistoryMetadata.meta = new PageHistoryMetadata();
				}

				// The delegate is bound to the shared instance, so every lookup fills and reads
				// that one instance's map cache.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking it here builds and caches the provider metadata eagerly, so later
				// lookups only read the cache.
				mapMethod("esDefault");
			}
			return 0;
		}	
	
		/// <summary>
		/// Builds the map once per instance. It holds the column-to-database type pairs, the table
		/// used for reads and writes, and the stored procedure names for insert, update, delete,
		/// load-all and load-by-key. The result is cached and read back under the "esDefault" key
		/// whatever mapName is passed.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			

				meta.AddTypeMap("IdPageHistory", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdPage", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PageHistoryTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("PageHistorySize", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PageHistoryLoadTimeTicks", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PageHistoryRequestSize", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PageHistorySubPath", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PageHistoryUserComment", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PageRequestFromIP", new esTypeMap("varchar", "System.String"));			
				
				
				
				meta.Source = "PageHistory";
				meta.Destination = "PageHistory";
				
				meta.spInsert = "proc_PageHistoryInsert";				
				meta.spUpdate = "proc_PageHistoryUpdate";		
				meta.spDelete = "proc_PageHistoryDelete";
				meta.spLoadAll = "proc_PageHistoryLoadAll";
				meta.spLoadByPrimaryKey = "proc_PageHistoryLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion 
		
		/// <summary>
		/// Static field initializers run in textual order, and meta and mapDelegates have none, so
		/// this last initializer is what triggers registration.
		/// </summary>
		static private int _esDefault = PageHistoryMetadata.RegisterDelegateesDefault();
	}
}
