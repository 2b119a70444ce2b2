/*
 * Defines the column metadata for the VersionControl table: nine columns, each with an ordinal, a
 * .NET type and, where set, a precision, a maximum length or nullability. The static field
 * initializer runs RegisterDelegateesDefault when the type is initialized. That call creates the
 * single shared instance that Meta() returns and registers the "esDefault" mapping delegate.
 * GetProviderMetadata looks up a delegate by map name and runs it. The delegate builds the
 * provider-specific metadata once per instance and caches it: SQL type maps, the source and
 * destination table, and the stored procedure names.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class VersionControlMetadata : esMetadata, IMetadata
	{		
		/// <summary>
		/// The shared instance returned by Meta(). It is assigned inside RegisterDelegateesDefault,
		/// so it is set once type initialization has finished.
		/// </summary>
		private static VersionControlMetadata meta;
		/// <summary>
		/// Maps a map name to the delegate that builds that map's provider metadata; the only key
		/// this class adds is "esDefault".
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty. MergeFieldList returns this same list object, so callers that add to it
		/// change this instance.
		/// </summary>
		public	List<string>  mergeFieldList = new List<string>();

		/// <summary>
		/// The stored value is always 0; the initializer exists to run the registration during type
		/// initialization.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();
	
		public VersionControlMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// Columns are added in ordinal order, 0 to 8. The precision of 19 is the digit count
			// of Int64.MaxValue (9223372036854775807).
			c = new esColumnMetadata("IdVersionControl", 0, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = "IdVersionControl";
			c.IsInPrimaryKey = true;
		c.IsAutoIncrement = true;
		c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata("VersionNumber", 1, typeof(System.String), esSystemType.String);			
			c.PropertyName = "VersionNumber";
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			c = new esColumnMetadata("VersionCreatedDate", 2, typeof(System.DateTime), esSystemType.DateTime);			
			c.PropertyName = "VersionCreatedDate";
			m_columns.Add(c);
				
			c = new esColumnMetadata("VersionCreatedIdUser", 3, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = "VersionCreatedIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("VersionControlStatus", 4, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = "VersionControlStatus";
			// A precision of 10 is the digit count of Int32.MaxValue (2147483647).
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata("VersionControlSummary", 5, typeof(System.String), esSystemType.String);			
			c.PropertyName = "VersionControlSummary";
			c.CharacterMaxLength = 1000;
			m_columns.Add(c);
				
			c = new esColumnMetadata("VersionControlDetail", 6, typeof(System.String), esSystemType.String);			
			c.PropertyName = "VersionControlDetail";
			// The length equals Int32.MaxValue, the largest value an int length can hold.
			c.CharacterMaxLength = 2147483647;
			m_columns.Add(c);
				
			c = new esColumnMetadata("VersionReleaseDate", 7, typeof(System.DateTime), esSystemType.DateTime);			
			c.PropertyName = "VersionReleaseDate";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("VersionControlShortSummary", 8, typeof(System.String), esSystemType.String);			
			c.PropertyName = "VersionControlShortSummary";
			c.CharacterMaxLength = 140;
			c.IsNullable = true;
			m_columns.Add(c);
		}

		public static VersionControlMetadata Meta()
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

	    public List<String> MergeFieldList
        {
            get { return mergeFieldList; }
        }


		#region ColumnNames
		public class ColumnNames
		{ 
			public const string IdVersionControl = "IdVersionControl";
			public const string VersionNumber = "VersionNumber";
			public const string VersionCreatedDate = "VersionCreatedDate";
			public const string VersionCreatedIdUser = "VersionCreatedIdUser";
			public const string VersionControlStatus = "VersionControlStatus";
			public const string VersionControlSummary = "VersionControlSummary";
			public const string VersionControlDetail = "VersionControlDetail";
			public const string VersionReleaseDate = "VersionReleaseDate";
			public const string VersionControlShortSummary = "VersionControlShortSummary";
		}
		#endregion
	
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdVersionControl = "IdVersionControl";
			public const string VersionNumber = "VersionNumber";
			public const string VersionCreatedDate = "VersionCreatedDate";
			public const string VersionCreatedIdUser = "VersionCreatedIdUser";
			public const string VersionControlStatus = "VersionControlStatus";
			public const string VersionControlSummary = "VersionControlSummary";
			public const string VersionControlDetail = "VersionControlDetail";
			public const string VersionReleaseDate = "VersionReleaseDate";
			public const string VersionControlShortSummary = "VersionControlShortSummary";
		}
		#endregion

        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            // The Dictionary indexer throws KeyNotFoundException for a name that was never
            // registered, so the null branch below is reached only when a registered entry holds a
            // null delegate.
            MapToMeta mapDelegate = mapDelegates[mapName];

            if (mapDelegate != null)
                return mapDelegate(mapName);
            else
                return null;
        }

		#region MAP esDefault	
		
		static private int RegisterDelegateesDefault()
		{
			// Locks on the type object so concurrent registrations cannot create the dictionary or
			// the shared instance twice.
			lock (typeof(VersionControlMetadata))
			{
				if(VersionControlMetadata.mapDelegates == null)
				{
                    VersionControlMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				// This will force the setting of the Meta property
				if (VersionControlMetadata.meta == null)
				{
					VersionControlMetadata.meta = new VersionControlMetadata();
				}

            	MapToMeta mapDelegate = new MapToMeta(VersionControlMetadata.meta.esDefault); 
				// Dictionary.Add throws ArgumentException if "esDefault" is already present, so
				// this method must run only once.
				mapDelegates.Add("esDefault", mapDelegate);
            	// Calling the delegate right away builds and caches the esDefault metadata before
            	// any query asks for it.
            	mapDelegate("esDefault");
			}
			
			return 0;
		}		
		
        /// <summary>
        /// Builds the provider metadata on the first call and stores it under "esDefault"; later
        /// calls return that cached object.
        /// </summary>
        private esProviderSpecificMetadata esDefault(string mapName)
        {
             if(!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


                meta.AddTypeMap("IdVersionControl", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("VersionNumber", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("VersionCreatedDate", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("VersionCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("VersionControlStatus", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("VersionControlSummary", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("VersionControlDetail", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("VersionReleaseDate", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("VersionControlShortSummary", new esTypeMap("varchar", "System.String"));			
				
				
				
				// Reads and writes both target the VersionControl table.
				meta.Source = "VersionControl";
				meta.Destination = "VersionControl";
				
				// The stored procedures used for insert, update, delete, load-all and
				// load-by-primary-key.
				meta.spInsert = "proc_VersionControlInsert";				
				meta.spUpdate = "proc_VersionControlUpdate";		
				meta.spDelete = "proc_VersionControlDelete";
				meta.spLoadAll = "proc_VersionControlLoadAll";
				meta.spLoadByPrimaryKey = "proc_VersionControlLoadByPrimaryKey";
				
				// Caching here is what lets the ContainsKey check above skip the rebuild on later
				// calls.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
	}
}
