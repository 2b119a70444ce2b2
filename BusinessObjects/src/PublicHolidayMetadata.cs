/*
 * Describes the PublicHoliday table to the EntitySpaces framework. It lists nine columns with
 * their position, .NET type, key flags, nullability and size limits, and builds a provider map
 * that names the SQL types, the source table and the stored procedures. A static field initializer
 * runs the registration once, when the type is initialized. That registration creates the shared
 * instance and the delegate dictionary, then builds the "esDefault" map right away. Callers reach
 * the instance through Meta() and fetch the cached map by name through GetProviderMetadata.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	public partial class PublicHolidayMetadata : esMetadata, IMetadata
	{
		#region Static State
		/// <summary>
		/// Shared instance, created once during static initialization by RegisterDelegateesDefault
		/// and returned by Meta.
		/// </summary>
		private static PublicHolidayMetadata meta;
		/// <summary>
		/// Maps a map name to a builder delegate bound to the shared instance; registration adds
		/// only the "esDefault" key.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		#endregion

		#region Public State
		/// <summary>
		/// Starts empty, and this class adds nothing to it; MergeFieldList returns this same list.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		#endregion

		#region Public Properties
		public Guid DataID 
		{ 
			get { return this.m_dataID; } 
		}
		
		/// <summary>
		/// Fixed at false for this metadata.
		/// </summary>
		public bool MultiProviderMode 
		{ 
			get { return false; } 
		}
		
		public esColumnMetadataCollection Columns 
		{ 
			get { return this.m_columns; } 
		}

		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		#endregion
	
		#region Public Constructor
		
		/// <summary>
		/// The index given to each column matches its order in the collection, from 0 to 8.
		/// IdPublicHoliday is the only primary key column and is auto-incremented. Only IdCountry,
		/// IdClient and CountryStateLimit are marked nullable.
		/// </summary>
		public PublicHolidayMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata m;

			m = new esColumnMetadata("IdPublicHoliday", 0, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = "IdPublicHoliday";
			m.IsInPrimaryKey = true;
			m.IsAutoIncrement = true;
			m.NumericPrecision = 19;
			m_columns.Add(m);
			m = new esColumnMetadata("PublicHolidayTitle", 1, typeof(System.String), esSystemType.String);
			m.PropertyName = "PublicHolidayTitle";
			m.CharacterMaxLength = 100;
			m_columns.Add(m);
			m = new esColumnMetadata("PublicHolidayDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			m.PropertyName = "PublicHolidayDate";
			m.CharacterMaxLength = 10;
			m_columns.Add(m);
			m = new esColumnMetadata("PublicHolidayCreatedIdUser", 3, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = "PublicHolidayCreatedIdUser";
			m.NumericPrecision = 19;
			m_columns.Add(m);
			m = new esColumnMetadata("PublicHolidayCreatedDate", 4, typeof(System.DateTime), esSystemType.DateTime);
			m.PropertyName = "PublicHolidayCreatedDate";
			m_columns.Add(m);
			m = new esColumnMetadata("IdCountry", 5, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = "IdCountry";
			m.NumericPrecision = 19;
			m.IsNullable = true;
			m_columns.Add(m);
			m = new esColumnMetadata("IdClient", 6, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = "IdClient";
			m.NumericPrecision = 19;
			m.IsNullable = true;
			m_columns.Add(m);
			m = new esColumnMetadata("PublicHolidayStatus", 7, typeof(System.Int32), esSystemType.Int32);
			m.PropertyName = "PublicHolidayStatus";
			m.NumericPrecision = 10;
			m_columns.Add(m);
			m = new esColumnMetadata("CountryStateLimit", 8, typeof(System.String), esSystemType.String);
			m.PropertyName = "CountryStateLimit";
			m.CharacterMaxLength = 300;
			m.IsNullable = true;
			m_columns.Add(m);		
		
		}
		#endregion		

		static public PublicHolidayMetadata Meta()
		{
			return meta;
		}	

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for a name that was never registered,
		/// so the null branch applies only when a null delegate was stored under that name.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// Runs inside a lock on the type, so concurrent first use cannot create two dictionaries
		/// or two instances. Dictionary.Add throws if "esDefault" is already present, so this must
		/// run exactly once. Invoking the delegate right after adding it builds the map eagerly.
		/// The return value exists only so a static field initializer can call this method.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(PublicHolidayMetadata))
			{
                if(PublicHolidayMetadata.mapDelegates == null)
                {
                    PublicHolidayMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (PublicHolidayMetadata.meta == null)
				{
					PublicHolidayMetadata.meta = new PublicHolidayMetadata();
				}

       			MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the provider map on first use and caches it in m_providerMetadataMaps. The check
		/// uses mapName but the store and return use the literal "esDefault". So a call with
		/// "esDefault" builds the map once and reuses it, while any other name rebuilds the map on
		/// every call.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local hides the static field meta inside this block.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Pairs each column with its database type name and its .NET type, matching the
				// types given in the constructor.
				meta.AddTypeMap("IdPublicHoliday", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PublicHolidayTitle", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PublicHolidayDate", new esTypeMap("date", "System.DateTime"));
				meta.AddTypeMap("PublicHolidayCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PublicHolidayCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("IdCountry", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PublicHolidayStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("CountryStateLimit", new esTypeMap("varchar", "System.String"));
						
				// Reads and writes both target the same PublicHoliday table.
				meta.Source = "PublicHoliday";
				meta.Destination = "PublicHoliday";
				
				// Stored procedure names for insert, update, delete, load-all and load-by-key.
				meta.spInsert = "proc_PublicHolidayInsert";
				meta.spUpdate = "proc_PublicHolidayUpdate";
				meta.spDelete = "proc_PublicHolidayDelete";
				meta.spLoadAll = "proc_PublicHolidayLoadAll";
				meta.spLoadByPrimaryKey = "proc_PublicHolidayLoadByPrimaryKey";

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		/// <summary>
		/// The field's initializer runs registration during type initialization, so meta and
		/// mapDelegates are set before any static member of this class is used.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

        /// <summary>
        /// Holds the name of the columns that are defined 
        /// in the corresponding table for this object. 
        /// </summary>
        public class ColumnNames
       {
            /// <summary>
            /// Each constant equals the column name passed to the constructor.
            /// </summary>
            public const string IdPublicHoliday = "IdPublicHoliday";
            public const string PublicHolidayTitle = "PublicHolidayTitle";
            public const string PublicHolidayDate = "PublicHolidayDate";
            public const string PublicHolidayCreatedIdUser = "PublicHolidayCreatedIdUser";
            public const string PublicHolidayCreatedDate = "PublicHolidayCreatedDate";
            public const string IdCountry = "IdCountry";
            public const string IdClient = "IdClient";
            public const string PublicHolidayStatus = "PublicHolidayStatus";
            public const string CountryStateLimit = "CountryStateLimit";
       }
        /// <summary>
        /// Holds the properties that are defined 
        /// in the corresponding object for this object. 
        /// </summary>
        public class PropertyNames
       {
            /// <summary>
            /// Property names here are identical to the column names.
            /// </summary>
            public const string IdPublicHoliday = "IdPublicHoliday";
            public const string PublicHolidayTitle = "PublicHolidayTitle";
            public const string PublicHolidayDate = "PublicHolidayDate";
            public const string PublicHolidayCreatedIdUser = "PublicHolidayCreatedIdUser";
            public const string PublicHolidayCreatedDate = "PublicHolidayCreatedDate";
            public const string IdCountry = "IdCountry";
            public const string IdClient = "IdClient";
            public const string PublicHolidayStatus = "PublicHolidayStatus";
            public const string CountryStateLimit = "CountryStateLimit";
        }
	}
}
