/*
 * Describes the Country table to EntitySpaces. The constructor lists nine columns with their
 * types, lengths and nullability, and a provider map adds database type names, the table name and
 * stored procedure names. One shared instance is built during type initialization: the static
 * field _esDefault runs RegisterDelegateesDefault, which creates the instance, registers esDefault
 * as the map delegate and calls it once so the provider map is cached before first use. Meta()
 * hands out that instance, and GetProviderMetadata resolves a map name through the shared delegate
 * dictionary.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class CountryMetadata : esMetadata, IMetadata
	{

        /// <summary>
        /// Shared instance returned by Meta(); it stays null until RegisterDelegateesDefault sets
        /// it during type initialization.
        /// </summary>
        private static CountryMetadata meta;

        /// <summary>
        /// Maps a map name to the delegate that builds provider metadata; RegisterDelegateesDefault
        /// fills it and adds only the key esDefault.
        /// </summary>
        static protected System.Collections.Generic.Dictionary<string, MapToMeta> mapDelegates;

        static public CountryMetadata Meta()
        {
            return meta;
        }

   
		public System.Guid DataID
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

        /// <summary>
        /// Database column names, used as the first argument of each esColumnMetadata and by the
        /// query items in esCountryQuery.
        /// </summary>
        public class ColumnNames
        {
		    public const string IdCountry = "IdCountry";
		    public const string CountryName = "CountryName";
		    public const string CountryShortName = "CountryShortName";
		    public const string DefaultIdTimeZone = "DefaultIdTimeZone";
		    public const string CountryDefaultValues = "CountryDefaultValues";
		    public const string CountryDefaultCulture = "CountryDefaultCulture";
		    public const string CountryGs1Code = "CountryGs1Code";
		    public const string Country3Alpha = "Country3Alpha";
		    public const string CountryNumericCode = "CountryNumericCode";
        }

        #endregion

        #region PropertyNames

        /// <summary>
        /// Entity property names; each matches its column name, and the constructor links the two
        /// through PropertyName.
        /// </summary>
        public class PropertyNames
        {
		    public const string IdCountry = "IdCountry";
		    public const string CountryName = "CountryName";
		    public const string CountryShortName = "CountryShortName";
		    public const string DefaultIdTimeZone = "DefaultIdTimeZone";
		    public const string CountryDefaultValues = "CountryDefaultValues";
		    public const string CountryDefaultCulture = "CountryDefaultCulture";
		    public const string CountryGs1Code = "CountryGs1Code";
		    public const string Country3Alpha = "Country3Alpha";
		    public const string CountryNumericCode = "CountryNumericCode";
        }

        #endregion     
        
		/// <summary>
		/// The public field and MergeFieldList return the same list object, so an item added
		/// through either shows in both; it starts empty.
		/// </summary>
		public System.Collections.Generic.List<string> mergeFieldList = new System.Collections.Generic.List<string>();
        public System.Collections.Generic.List<string> MergeFieldList
        {
            get { return mergeFieldList; }
        } 

		/// <summary>
		/// Builds the column list in ordinal order 0 to 8, where the second argument of each
		/// esColumnMetadata is that position.
		/// </summary>
		public CountryMetadata()
		{

			m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;		

			// The key is an auto-increment bigint; precision 19 is the digit count of
			// Int64.MaxValue (9223372036854775807).
			c = new esColumnMetadata(CountryMetadata.ColumnNames.IdCountry, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CountryMetadata.PropertyNames.IdCountry;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			// CountryName is the only column after the key that does not set IsNullable.
			c = new esColumnMetadata(CountryMetadata.ColumnNames.CountryName, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = CountryMetadata.PropertyNames.CountryName;
			c.CharacterMaxLength = 80;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CountryMetadata.ColumnNames.CountryShortName, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = CountryMetadata.PropertyNames.CountryShortName;
			c.CharacterMaxLength = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CountryMetadata.ColumnNames.DefaultIdTimeZone, 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CountryMetadata.PropertyNames.DefaultIdTimeZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CountryMetadata.ColumnNames.CountryDefaultValues, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = CountryMetadata.PropertyNames.CountryDefaultValues;
			c.CharacterMaxLength = 5000;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CountryMetadata.ColumnNames.CountryDefaultCulture, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = CountryMetadata.PropertyNames.CountryDefaultCulture;
			c.CharacterMaxLength = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CountryMetadata.ColumnNames.CountryGs1Code, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = CountryMetadata.PropertyNames.CountryGs1Code;
			c.CharacterMaxLength = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CountryMetadata.ColumnNames.Country3Alpha, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = CountryMetadata.PropertyNames.Country3Alpha;
			c.CharacterMaxLength = 3;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CountryMetadata.ColumnNames.CountryNumericCode, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = CountryMetadata.PropertyNames.CountryNumericCode;
			c.CharacterMaxLength = 3;
			c.IsNullable = true;
			m_columns.Add(c);
		}

        #region Singleton Implementation

        /// <summary>
        /// Looks up the delegate registered for mapName and calls it; esDefault is the only name
        /// this class registers.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
        }

        #region MapDelegates

        /// <summary>
        /// Runs once, from the initializer of _esDefault; a second call would throw, because
        /// Dictionary.Add rejects the existing esDefault key.
        /// </summary>
        static private int RegisterDelegateesDefault()
		{
            // This is only executed once per the life of the application
			lock (typeof(CountryMetadata))
			{
                if(CountryMetadata.mapDelegates == null)
                {
                    CountryMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
                }
				
				if (CountryMetadata.meta == null)
				{
					CountryMetadata.meta = new CountryMetadata();
				}
				
				// The delegate is bound to the shared instance meta, so every lookup fills and
				// reads that instance's provider map.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling it here builds and caches the esDefault provider map before any query
				// asks for it; the returned value is discarded.
				mapMethod("esDefault");

            }
			return 0;
		}

		/// <summary>
		/// Builds the provider metadata on the first call and stores it in m_providerMetadataMaps
		/// under esDefault; later calls return that cached object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!this.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// Each type map pairs a property with its database type name and CLR type; bigint
				// goes with the Int64 columns.
				meta.AddTypeMap("IdCountry", new esTypeMap("bigint", "System.Int64"));				
                meta.AddTypeMap("CountryName", new esTypeMap("varchar", "System.String"));				
                meta.AddTypeMap("CountryShortName", new esTypeMap("varchar", "System.String"));				
                meta.AddTypeMap("DefaultIdTimeZone", new esTypeMap("bigint", "System.Int64"));				
                meta.AddTypeMap("CountryDefaultValues", new esTypeMap("varchar", "System.String"));				
                meta.AddTypeMap("CountryDefaultCulture", new esTypeMap("varchar", "System.String"));				
                meta.AddTypeMap("CountryGs1Code", new esTypeMap("varchar", "System.String"));				
                meta.AddTypeMap("Country3Alpha", new esTypeMap("varchar", "System.String"));				
                meta.AddTypeMap("CountryNumericCode", new esTypeMap("varchar", "System.String"));
				meta.Source = "Country";
				meta.Destination = "Country";
				
				// Stored procedure names for insert, update, delete, load-all and load-by-key.
				meta.spInsert = "proc_CountryInsert";				
				meta.spUpdate = "proc_CountryUpdate";		
				meta.spDelete = "proc_CountryDelete";
				meta.spLoadAll = "proc_CountryLoadAll";
				meta.spLoadByPrimaryKey = "proc_CountryLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];			
		}

        #endregion
        
        /// <summary>
        /// Static fields initialize in textual order, and meta and mapDelegates have no
        /// initializers, so both are null when this runs; the stored value is always 0.
        /// </summary>
        static private int _esDefault = RegisterDelegateesDefault();
	
        #endregion

	}
}
