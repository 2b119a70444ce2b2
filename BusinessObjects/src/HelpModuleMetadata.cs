/*
 * Describes the HelpModule table to EntitySpaces: the constructor builds the ordered list of
 * column descriptions, and a static initializer creates the one shared instance and registers the
 * "esDefault" provider map. GetProviderMetadata resolves a map name through mapDelegates to a
 * builder that returns database type names, the table name and stored procedure names. The builder
 * caches its result in m_providerMetadataMaps, so every caller gets the same object. Collections
 * and queries reach all of this through Meta().
 */
using System.Collections.Generic;
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
    [Serializable]
	public class HelpModuleMetadata : esMetadata, IMetadata
	{
		#region Constructor
		/// <summary>
		/// Each column gets its ordinal (0 to 11) explicitly, and the order of Add calls follows
		/// the same sequence, so a new column needs the next ordinal and a matching Add.
		/// </summary>
		public HelpModuleMetadata() 
		{
			this.m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			// The primary key is also flagged auto-increment, marking it as a value supplied by
			// the database on insert.
			c = new esColumnMetadata(ColumnNames.IdHelpModule, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdHelpModule;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// Precision 19 is the digit count of Int64.MaxValue; the Int32 columns below use 10,
			// the digit count of Int32.MaxValue.
			c.NumericPrecision = 19;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.HelpModuleStatus, 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.HelpModuleStatus;
			c.NumericPrecision = 10;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.HelpModuleType, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.HelpModuleType;
			c.NumericPrecision = 10;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.HelpModuleClass, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.HelpModuleClass;
			c.CharacterMaxLength = 50;
			// Only columns that set IsNullable here are marked nullable; Status, Type and Content
			// leave it unset.
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.HelpModuleContent, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.HelpModuleContent;
			// 2147483647 is Int32.MaxValue, used as the length for content with no practical
			// limit.
			c.CharacterMaxLength = 2147483647;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.HelpModuleIndex, 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.HelpModuleIndex;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.HelpModuleUniqueSharedId, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.HelpModuleUniqueSharedId;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.HelpModuleCrc, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.HelpModuleCrc;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.IdHelpMenu, 8, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdHelpMenu;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.IdPage, 9, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdPage;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.HelpModuleWidth, 10, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.HelpModuleWidth;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.HelpModuleTitle, 11, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.HelpModuleTitle;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
		}
		#endregion

        /// <summary>
        /// Returns the instance created by RegisterDelegateesDefault; reading the static field runs
        /// the static initializers first, so it is set by the time this returns.
        /// </summary>
        static public HelpModuleMetadata Meta()
        {
            return meta;
        }
		
		public Guid DataID 
		{
			get{ return base.m_dataID;}
		}
		
		/// <summary>
		/// Only the "esDefault" map is registered, so the class reports a single provider.
		/// </summary>
		public bool MultiProviderMode
		{
			get{ return false; }
		}
		
		public esColumnMetadataCollection Columns 
		{ 
			get{ return base.m_columns; }
		}
		
        #region ColumnNames
        public class ColumnNames
        {
             public const string IdHelpModule = "IdHelpModule";
			 public const string HelpModuleStatus = "HelpModuleStatus";
			 public const string HelpModuleType = "HelpModuleType";
			 public const string HelpModuleClass = "HelpModuleClass";
			 public const string HelpModuleContent = "HelpModuleContent";
			 public const string HelpModuleIndex = "HelpModuleIndex";
			 public const string HelpModuleUniqueSharedId = "HelpModuleUniqueSharedId";
			 public const string HelpModuleCrc = "HelpModuleCrc";
			 public const string IdHelpMenu = "IdHelpMenu";
			 public const string IdPage = "IdPage";
			 public const string HelpModuleWidth = "HelpModuleWidth";
			 public const string HelpModuleTitle = "HelpModuleTitle";
        }
        #endregion

        /// <summary>
        /// The public field and the property hand out the same list instance, so additions made
        /// through either are seen by both.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();
        public List<string> MergeFieldList
        {
            get { return mergeFieldList; }
        }


        #region PropertyNames
        public class PropertyNames
        {
             public const string IdHelpModule = "IdHelpModule";
			 public const string HelpModuleStatus = "HelpModuleStatus";
			 public const string HelpModuleType = "HelpModuleType";
			 public const string HelpModuleClass = "HelpModuleClass";
			 public const string HelpModuleContent = "HelpModuleContent";
			 public const string HelpModuleIndex = "HelpModuleIndex";
			 public const string HelpModuleUniqueSharedId = "HelpModuleUniqueSharedId";
			 public const string HelpModuleCrc = "HelpModuleCrc";
			 public const string IdHelpMenu = "IdHelpMenu";
			 public const string IdPage = "IdPage";
			 public const string HelpModuleWidth = "HelpModuleWidth";
			 public const string HelpModuleTitle = "HelpModuleTitle";
        }
        #endregion
		
		/// <summary>
		/// An unregistered map name throws KeyNotFoundException from the dictionary indexer instead
		/// of reaching the null branch; the null branch only covers a null delegate stored under a
		/// known name.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
            esMetadata.MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
		} 	  		

        #region MAP esDefault
        
		/// <summary>
		/// Runs from the static initializer of _esDefault and returns 0 only so it can set that int
		/// field. A second call would throw, because Dictionary.Add rejects the duplicate
		/// "esDefault" key.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(HelpModuleMetadata))
			{
                if(HelpModuleMetadata.mapDelegates == null)
                {
                    HelpModuleMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
				
				if (HelpModuleMetadata.meta == null)
				{
					HelpModuleMetadata.meta = new HelpModuleMetadata();
				}

                // The delegate is bound to the shared meta instance, so the cached map lives on
                // that instance rather than on whichever object later calls GetProviderMetadata.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                // Invoking the delegate once builds and caches the map during type initialization,
                // so the first real lookup doesn't pay for it.
                mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the map on the first call and stores it under "esDefault"; later calls with that
		/// name return the cached object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
            if(!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata providerMetadata = new esProviderSpecificMetadata();


                // Each entry pairs a column with its database type name and CLR type; these must
                // agree with the types given in the constructor.
                providerMetadata.AddTypeMap("IdHelpModule", new esTypeMap("bigint", "System.Int64"));
                providerMetadata.AddTypeMap("HelpModuleStatus", new esTypeMap("int", "System.Int32"));
                providerMetadata.AddTypeMap("HelpModuleType", new esTypeMap("int", "System.Int32"));
                providerMetadata.AddTypeMap("HelpModuleClass", new esTypeMap("varchar", "System.String"));
                providerMetadata.AddTypeMap("HelpModuleContent", new esTypeMap("varchar", "System.String"));
                providerMetadata.AddTypeMap("HelpModuleIndex", new esTypeMap("int", "System.Int32"));
                providerMetadata.AddTypeMap("HelpModuleUniqueSharedId", new esTypeMap("varchar", "System.String"));
                providerMetadata.AddTypeMap("HelpModuleCrc", new esTypeMap("varchar", "System.String"));
                providerMetadata.AddTypeMap("IdHelpMenu", new esTypeMap("bigint", "System.Int64"));
                providerMetadata.AddTypeMap("IdPage", new esTypeMap("bigint", "System.Int64"));
                providerMetadata.AddTypeMap("HelpModuleWidth", new esTypeMap("int", "System.Int32"));
                providerMetadata.AddTypeMap("HelpModuleTitle", new esTypeMap("varchar", "System.String"));			

				
				// The same table name serves as the source for reads and the destination for
				// writes.
				providerMetadata.Source = "HelpModule";
				providerMetadata.Destination = "HelpModule";
				
				// The collection's stored procedure load path reads these procedure names instead
				// of generating SQL.
				providerMetadata.spInsert = "proc_HelpModuleInsert";				
				providerMetadata.spUpdate = "proc_HelpModuleUpdate";		
				providerMetadata.spDelete = "proc_HelpModuleDelete";
				providerMetadata.spLoadAll = "proc_HelpModuleLoadAll";
				providerMetadata.spLoadByPrimaryKey = "proc_HelpModuleLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = providerMetadata;
            }

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion

		static private HelpModuleMetadata meta;
		static private int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// Declared without an initializer on purpose: static initializers run in textual order, so
		/// an initializer here would run after RegisterDelegateesDefault and replace the dictionary
		/// it had just filled.
		/// </summary>
		static protected Dictionary<string, esMetadata.MapToMeta> mapDelegates;
	}	
}
