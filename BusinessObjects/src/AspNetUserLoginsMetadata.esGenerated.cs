/*
 * Describes the AspNetUserLogins table for the data layer. Its three string columns UserId,
 * LoginProvider and ProviderKey together form the primary key. The "esDefault" provider map gives
 * their SQL types, the table name and the stored-procedure names. A static field initializer runs
 * RegisterDelegateesDefault when the type is first used. That call creates the single shared
 * instance, registers the map builder and builds the map once. Meta() and GetProviderMetadata then
 * serve that instance and its cached map.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
    [Serializable]
    public class AspNetUserLoginsMetadata : esMetadata, IMetadata
    {
        /// <summary>
        /// Shared instance, assigned only inside RegisterDelegateesDefault.
        /// </summary>
        static AspNetUserLoginsMetadata meta;
        /// <summary>
        /// Map name to builder delegate; "esDefault" is the only name registered here.
        /// </summary>
        protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// Starts empty and is exposed through MergeFieldList; nothing here adds to it.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
    	
        /// <summary>
        /// Each column gets its ordinal position (0, 1, 2) in the order it is added.
        /// </summary>
        public AspNetUserLoginsMetadata()
        {
            m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;	
    		
    		c = new esColumnMetadata(AspNetUserLoginsMetadata.ColumnNames.UserId, 0, typeof(System.String), esSystemType.String);
            c.PropertyName = AspNetUserLoginsMetadata.PropertyNames.UserId;
    		// UserId, LoginProvider and ProviderKey are all flagged as key columns, so the key is
    		// composite.
    		c.IsInPrimaryKey = true;
            c.CharacterMaxLength = 128;
            m_columns.Add(c);
    			
            c = new esColumnMetadata(AspNetUserLoginsMetadata.ColumnNames.LoginProvider, 1, typeof(System.String), esSystemType.String);
            c.PropertyName = AspNetUserLoginsMetadata.PropertyNames.LoginProvider;
    		c.IsInPrimaryKey = true;
            c.CharacterMaxLength = 128;
            m_columns.Add(c);
    			
            c = new esColumnMetadata(AspNetUserLoginsMetadata.ColumnNames.ProviderKey, 2, typeof(System.String), esSystemType.String);
            c.PropertyName = AspNetUserLoginsMetadata.PropertyNames.ProviderKey;
    		c.IsInPrimaryKey = true;
            c.CharacterMaxLength = 128;
            m_columns.Add(c);
    			
    		
        }
        
        /// <summary>
        /// The static initializer for _esDefault has run before this returns, so the shared
        /// instance is already set.
        /// </summary>
        static public AspNetUserLoginsMetadata Meta()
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
            public const string UserId = "UserId";
            public const string LoginProvider = "LoginProvider";
            public const string ProviderKey = "ProviderKey";
        }
        #endregion
    	
    	#region PropertyNames
        /// <summary>
        /// Property names match the column names one for one here.
        /// </summary>
        public class PropertyNames
        {
            public const string UserId = "UserId";
            public const string LoginProvider = "LoginProvider";
            public const string ProviderKey = "ProviderKey";
        }
        #endregion
        
        #region Properties	
    	public esProviderSpecificMetadata GetProviderMetadata(string mapName)
    	{
    		// The dictionary indexer throws KeyNotFoundException for an unregistered name, so the
    		// null branch only matters if a null delegate were stored.
    		MapToMeta mapMethod = mapDelegates[mapName];
    
    		if (mapMethod != null)
    			return mapMethod(mapName);
    		else
    			return null;
    	}
        #endregion

    	
    	#region MAP esDefault
    	
    	/// <summary>
    	/// Maps to AspNetUserLogins.
    	/// </summary>
    	private static int RegisterDelegateesDefault()
    	{
    		// This is only executed once per the life of the application
    		lock (typeof(AspNetUserLoginsMetadata))
    		{
                if (AspNetUserLoginsMetadata.mapDelegates == null)
                {
                    AspNetUserLoginsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (AspNetUserLoginsMetadata.meta == null)
                {
                    AspNetUserLoginsMetadata.meta = new AspNetUserLoginsMetadata();
                }
    			
    			// The delegate is bound to the shared instance, so the maps it builds are cached
    			// on that instance.
    			MapToMeta mapMethod = new MapToMeta(meta.esDefault);
    			// Add throws if "esDefault" is already registered, so this path can run only once
    			// per type.
    			mapDelegates.Add("esDefault", mapMethod);
    			// Invoking the delegate builds and caches the map now, before any caller asks for
    			// it.
    			mapMethod("esDefault");
            }
    		return 0;
    	}
    	
    	/// <summary>
    	/// Maps to AspNetUserLogins.
    	/// </summary>
    	private esProviderSpecificMetadata esDefault(string mapName)
    	{
    		// Builds the map once and stores it under "esDefault"; for the only registered name,
    		// the checked key and the stored key are the same.
    		if(!m_providerMetadataMaps.ContainsKey(mapName))
    		{
    			esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
    			
    			
    			meta.AddTypeMap("UserId", new esTypeMap("nvarchar", "System.String"));
    			meta.AddTypeMap("LoginProvider", new esTypeMap("nvarchar", "System.String"));
    			meta.AddTypeMap("ProviderKey", new esTypeMap("nvarchar", "System.String"));			
    			
    			
    			
    			// Source and Destination both name the AspNetUserLogins table, for reads and for
    			// writes.
    			meta.Source = "AspNetUserLogins";
    			meta.Destination = "AspNetUserLogins";
    			
    			meta.spInsert = "proc_AspNetUserLoginsInsert";				
    			meta.spUpdate = "proc_AspNetUserLoginsUpdate";		
    			meta.spDelete = "proc_AspNetUserLoginsDelete";
    			meta.spLoadAll = "proc_AspNetUserLoginsLoadAll";
    			// Used when a connection uses stored procedures, as in the collection's
    			// LoadByUserIdStoredProcedure through es.spLoadByPrimaryKey.
    			meta.spLoadByPrimaryKey = "proc_AspNetUserLoginsLoadByPrimaryKey";
    				
    			this.m_providerMetadataMaps["esDefault"] = meta;
    		}
    		
    		return this.m_providerMetadataMaps["esDefault"];
    	}
    	
    	#endregion
    	
    	/// <summary>
    	/// The initializer exists only to run the registration when the type is initialized; the
    	/// returned 0 is not used.
    	/// </summary>
    	static private int _esDefault = AspNetUserLoginsMetadata.RegisterDelegateesDefault();
    }
}
