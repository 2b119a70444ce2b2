/*
 * Describes the Suburbs table to EntitySpaces: ten columns with ordinal, .NET type, length, key
 * and nullability, and a provider map giving each column a SQL type and naming the table and its
 * insert, update, delete and load procedures. One shared instance is built during type
 * initialization, when the initializer of _esDefault calls RegisterDelegateesDefault. That method
 * creates the instance, registers esDefault under the name "esDefault" and runs it once, so the
 * provider map is cached before first use. Meta() hands out that instance, and GetProviderMetadata
 * runs the builder stored for a map name.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class SuburbsMetadata : esMetadata, IMetadata
	{
		#region Constructor

		/// <summary>
		/// Ordinals run 0 to 9 in the order the columns are added. IdSuburb is the auto-increment
		/// key, and IdSuburb, Suburb, Postcode and State are left not nullable. Names come from
		/// ColumnNames and PropertyNames, whose strings match the literals in esDefault, so
		/// renaming a column means changing all three together.
		/// </summary>
		public SuburbsMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(SuburbsMetadata.ColumnNames.IdSuburb, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = SuburbsMetadata.PropertyNames.IdSuburb;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// Precision 19 is the digit count of Int64.MaxValue, 9,223,372,036,854,775,807, in
			// line with the bigint mapping in esDefault.
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(SuburbsMetadata.ColumnNames.Suburb, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = SuburbsMetadata.PropertyNames.Suburb;
			// String lengths are recorded only here: 60 for Suburb, 20 for Postcode, 30 for State
			// and 12 each for SuburbLat and SuburbLong, while the provider map names varchar with
			// no size.
			c.CharacterMaxLength = 60;
			m_columns.Add(c);

			c = new esColumnMetadata(SuburbsMetadata.ColumnNames.Postcode, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = SuburbsMetadata.PropertyNames.Postcode;
			c.CharacterMaxLength = 20;
			m_columns.Add(c);

			c = new esColumnMetadata(SuburbsMetadata.ColumnNames.State, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = SuburbsMetadata.PropertyNames.State;
			c.CharacterMaxLength = 30;
			m_columns.Add(c);

			c = new esColumnMetadata(SuburbsMetadata.ColumnNames.IdCountry, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = SuburbsMetadata.PropertyNames.IdCountry;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(SuburbsMetadata.ColumnNames.LimitIdClient, 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = SuburbsMetadata.PropertyNames.LimitIdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(SuburbsMetadata.ColumnNames.SuburbLat, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = SuburbsMetadata.PropertyNames.SuburbLat;
			c.CharacterMaxLength = 12;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(SuburbsMetadata.ColumnNames.SuburbLong, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = SuburbsMetadata.PropertyNames.SuburbLong;
			c.CharacterMaxLength = 12;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(SuburbsMetadata.ColumnNames.SuburbLatLongSet, 8, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = SuburbsMetadata.PropertyNames.SuburbLatLongSet;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(SuburbsMetadata.ColumnNames.SuburbActive, 9, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = SuburbsMetadata.PropertyNames.SuburbActive;
			c.IsNullable = true;
			m_columns.Add(c);
		}

		#endregion

        public static SuburbsMetadata Meta()
        {
            return meta;
        }	
		
		public Guid DataID { get { return base.m_dataID; } }
		public bool MultiProviderMode{ get { return false; } }

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

        /// <summary>
        /// Called once, from the initializer of _esDefault; a second call would make Dictionary.Add
        /// throw ArgumentException on the duplicate "esDefault" key. The delegate is bound to the
        /// shared instance, and invoking it right away builds and caches that instance's provider
        /// map before Meta() can return it.
        /// </summary>
        private static int RegisterDelegateesDefault()
        {
        lock (typeof(SuburbsMetadata))
        {
            if (SuburbsMetadata.mapDelegates == null)
            {
                SuburbsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
            }
            if (meta == null)
            {
                meta = new SuburbsMetadata();
            }
    
            MapToMeta mapMethod = new MapToMeta(meta.esDefault);
            mapDelegates.Add("esDefault", mapMethod);
            mapMethod("esDefault");
            }
            return 0;
        }
        
        /// <summary>
        /// Builds the provider map on the first call for "esDefault" and stores it under that key;
        /// later calls return the same object.
        /// </summary>
        private esProviderSpecificMetadata esDefault(string mapName)
        {
            if(!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
                // Each column maps to a SQL type and a .NET type, bigint to Int64, varchar to
                // String and bit to Boolean, matching the esSystemType the constructor gives the
                // same column.
                meta.AddTypeMap("IdSuburb", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("Suburb", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("Postcode", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("State", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("IdCountry", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("LimitIdClient", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("SuburbLat", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("SuburbLong", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("SuburbLatLongSet", new esTypeMap("bit", "System.Boolean"));
                meta.AddTypeMap("SuburbActive", new esTypeMap("bit", "System.Boolean"));			
				
				
				meta.Source = "Suburbs";
				meta.Destination = "Suburbs";
				
				meta.spInsert = "proc_SuburbsInsert";				
				meta.spUpdate = "proc_SuburbsUpdate";		
				meta.spDelete = "proc_SuburbsDelete";
				meta.spLoadAll = "proc_SuburbsLoadAll";
				meta.spLoadByPrimaryKey = "proc_SuburbsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#region MergeFields
    	/// <summary>
    	/// Starts empty, and the property returns this same list, so anything added through either
    	/// is seen by every user of that instance.
    	/// </summary>
    	public List<string> mergeFieldList = new List<string>();
        public List<string> MergeFieldList
        {
            get { return mergeFieldList; }
        } 
		#endregion
	
		/// <summary>
		/// Both stay without initializers and declared before _esDefault: static initializers run
		/// in textual order, and one placed after _esDefault would replace what
		/// RegisterDelegateesDefault set up.
		/// </summary>
		static private SuburbsMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;

        #region GetProviderMetadata
        /// <summary>
        /// A name with no registered builder makes the dictionary indexer throw
        /// KeyNotFoundException before the null check is reached.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            MapToMeta m = (MapToMeta)mapDelegates[mapName];

            if (m != null)
            {
                return m(mapName);
            }
            else
            {
                return null;
            }
        }
        #endregion
						
        #region mapDelegates 	
        /// <summary>
        /// This initializer is what runs the registration, during type initialization of
        /// SuburbsMetadata.
        /// </summary>
        static private int _esDefault = SuburbsMetadata.RegisterDelegateesDefault();		
        #endregion
		
		#region Properties
			
		public class ColumnNames
		{
			public const string IdSuburb = "IdSuburb";
			public const string Suburb = "Suburb";
			public const string Postcode = "Postcode";
			public const string State = "State";
			public const string IdCountry = "IdCountry";
			public const string LimitIdClient = "LimitIdClient";
			public const string SuburbLat = "SuburbLat";
			public const string SuburbLong = "SuburbLong";
			public const string SuburbLatLongSet = "SuburbLatLongSet";
			public const string SuburbActive = "SuburbActive";
		}
			
		/// <summary>
		/// Every value equals the ColumnNames value of the same name.
		/// </summary>
		public class PropertyNames
		{
			public const string IdSuburb = "IdSuburb";
			public const string Suburb = "Suburb";
			public const string Postcode = "Postcode";
			public const string State = "State";
			public const string IdCountry = "IdCountry";
			public const string LimitIdClient = "LimitIdClient";
			public const string SuburbLat = "SuburbLat";
			public const string SuburbLong = "SuburbLong";
			public const string SuburbLatLongSet = "SuburbLatLongSet";
			public const string SuburbActive = "SuburbActive";
		}
		
		#endregion
		
	}
}
