/*
 * Describes the AddressLookup table to the EntitySpaces framework. The constructor builds the
 * column list, with each column's position, .NET type, length, key flags and nullability. When the
 * type is initialized, the static initializer of _esDefault runs RegisterDelegateesDefault. That
 * creates the shared instance returned by Meta() and the delegate dictionary, registers one
 * "esDefault" map, and invokes it once so the provider type maps, table names and stored procedure
 * names are cached. GetProviderMetadata later finds the delegate by map name and returns that
 * cached provider metadata.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace BusinessObjects
{

	[Serializable]
	public partial class AddressLookupMetadata : esMetadata, IMetadata
	{
		#region AddressLookupMetadata_Delegates
        static private AddressLookupMetadata meta;
		/// <summary>
		/// This must stay declared above _esDefault: static initializers run in text order, so
		/// moving it below would reset the dictionary to null after registration had filled it.
		/// </summary>
		static protected Dictionary<string, esMetadata.MapToMeta> mapDelegates = null;
        #endregion AddressLookupMetadata_Delegates

        /// <summary>
        /// Each instance starts with an empty list, exposed through MergeFieldList; nothing in this
        /// class adds entries to it.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();

        #region MetadataInit

        /// <summary>
        /// Ordinals 0 to 8 follow the order the columns are added. Only IdAddressLookup is part of
        /// the primary key and auto-incremented. AddressLatLongDiscovery is the one non-key column
        /// not marked nullable.
        /// </summary>
        public AddressLookupMetadata()
		{
            #region Columns

            m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;
            c = new esColumnMetadata("IdAddressLookup", 0, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdAddressLookup";
            c.IsInPrimaryKey = true;
            c.IsAutoIncrement = true;
            // The precision of 19 is the number of digits in Int64.MaxValue, 9223372036854775807.
            c.NumericPrecision = 19;
            m_columns.Add(c);

            c = new esColumnMetadata("Address1", 1, typeof(System.String), esSystemType.String);
            c.PropertyName = "Address1";
            c.CharacterMaxLength = 120;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("IdSuburbs", 2, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdSuburbs";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("AddressLat", 3, typeof(System.String), esSystemType.String);
            c.PropertyName = "AddressLat";
            // Coordinates are stored as text of at most 12 characters; for example "-33.86882000"
            // uses all 12.
            c.CharacterMaxLength = 12;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("AddressLong", 4, typeof(System.String), esSystemType.String);
            c.PropertyName = "AddressLong";
            c.CharacterMaxLength = 12;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("AddressHash", 5, typeof(System.String), esSystemType.String);
            c.PropertyName = "AddressHash";
            c.CharacterMaxLength = 50;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("AddressRemoteId", 6, typeof(System.String), esSystemType.String);
            c.PropertyName = "AddressRemoteId";
            c.CharacterMaxLength = 50;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("IdCountry", 7, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdCountry";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("AddressLatLongDiscovery", 8, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = "AddressLatLongDiscovery";
            m_columns.Add(c);

            #endregion
        }
        #endregion
		
		/// <summary>
		/// Calling this triggers type initialization, which runs RegisterDelegateesDefault first,
		/// so the shared instance is already set when it is returned.
		/// </summary>
		static public AddressLookupMetadata Meta()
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

        #region ColumnNames
        public class ColumnNames
        {
            public const string IdAddressLookup = "IdAddressLookup";
            public const string Address1 = "Address1";
            public const string IdSuburbs = "IdSuburbs";
            public const string AddressLat = "AddressLat";
            public const string AddressLong = "AddressLong";
            public const string AddressHash = "AddressHash";
            public const string AddressRemoteId = "AddressRemoteId";
            public const string IdCountry = "IdCountry";
            public const string AddressLatLongDiscovery = "AddressLatLongDiscovery";
        }
        #endregion

        #region PropertyNames
        public class PropertyNames
        {
            public const string IdAddressLookup = "IdAddressLookup";
            public const string Address1 = "Address1";
            public const string IdSuburbs = "IdSuburbs";
            public const string AddressLat = "AddressLat";
            public const string AddressLong = "AddressLong";
            public const string AddressHash = "AddressHash";
            public const string AddressRemoteId = "AddressRemoteId";
            public const string IdCountry = "IdCountry";
            public const string AddressLatLongDiscovery = "AddressLatLongDiscovery";
        }
        #endregion
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
            // The Dictionary indexer throws KeyNotFoundException for a name that was never
            // registered, so the null branch is reached only if a null delegate was stored. Only
            // "esDefault" is registered here.
            MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// The int return value exists only so this can initialize the static field _esDefault. A
		/// second call would make Dictionary.Add throw ArgumentException for the duplicate
		/// "esDefault" key, so it relies on running once during type initialization.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(AddressLookupMetadata))
			{
                if (AddressLookupMetadata.mapDelegates == null)
                {
                    AddressLookupMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (AddressLookupMetadata.meta == null)
				{
					AddressLookupMetadata.meta = new AddressLookupMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the map right away builds and caches the provider metadata on the
				// shared instance, so later lookups only read it.
				mapMethod("esDefault");
			}
            return 0;
		}

        private esProviderSpecificMetadata esDefault(string mapName)
        {
            // The cache is checked under mapName but filled and read under "esDefault"; with the
            // only registered name being "esDefault", the two keys coincide.
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


                // Each entry pairs a column with its database type name and its .NET type, for
                // example bigint with System.Int64 and bit with System.Boolean.
                meta.AddTypeMap("IdAddressLookup", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("Address1", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("IdSuburbs", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("AddressLat", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("AddressLong", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("AddressHash", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("AddressRemoteId", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("IdCountry", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("AddressLatLongDiscovery", new esTypeMap("bit", "System.Boolean"));


                // Reads (Source) and writes (Destination) both go to the same AddressLookup table.
                meta.Source = "AddressLookup";
                meta.Destination = "AddressLookup";

                // These names cover insert, update, delete, load-all and load-by-key for this
                // table.
                meta.spInsert = "proc_AddressLookupInsert";
                meta.spUpdate = "proc_AddressLookupUpdate";
                meta.spDelete = "proc_AddressLookupDelete";
                meta.spLoadAll = "proc_AddressLookupLoadAll";
                meta.spLoadByPrimaryKey = "proc_AddressLookupLoadByPrimaryKey";


                this.m_providerMetadataMaps["esDefault"] = meta;
            }
            return this.m_providerMetadataMaps["esDefault"];
        }

        /// <summary>
        /// Declaring this field is what runs the registration when the type is initialized; its
        /// value of 0 is otherwise unused.
        /// </summary>
        static private int _esDefault = RegisterDelegateesDefault();
		#endregion

	}
}
