/*
 * Describes the CustomerServiceFileLink table to EntitySpaces. It lists nine columns with their
 * ordinals, types, key flags and nullability, plus one provider map named "esDefault". That map
 * ties the columns to SQL types, the table name and the stored procedure names. The _esDefault
 * field initializer builds one shared instance during type initialization, then registers and runs
 * the esDefault map builder so the map is cached before any caller asks. The collection and query
 * classes reach the instance through Meta(). GetProviderMetadata looks up a builder by map name
 * and returns its cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	#region CustomerServiceFileLinkMetadata
	
	/// <summary>
	/// The shared instance lives in the static meta field, and the delegates in mapDelegates are
	/// bound to that instance's esDefault. Constructing another instance builds another column list
	/// but registers no maps.
	/// </summary>
	[Serializable]
	public class CustomerServiceFileLinkMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Set once, under the lock in RegisterDelegateesDefault; Meta() returns it.
		/// </summary>
		static private CustomerServiceFileLinkMetadata meta;
		/// <summary>
		/// Keyed by map name and holding only "esDefault" here. Adding the same key twice would
		/// throw ArgumentException, so registration must run only once.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;
	
		#region Constructor

		public CustomerServiceFileLinkMetadata()
		{						
			// Ordinals run from 0 to 8 in the order the columns are added, so a new column takes
			// the next ordinal in that position. NumericPrecision is the decimal digit count of
			// the type's largest value: Int64 max 9,223,372,036,854,775,807 has 19 digits, and
			// Int32 max 2,147,483,647 has 10.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

            c = new esColumnMetadata(CustomerServiceFileLinkMetadata.ColumnNames.IdCustomerServiceFileLink, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerServiceFileLinkMetadata.PropertyNames.IdCustomerServiceFileLink;
			// The key column is marked auto-increment, meaning the database generates its value on
			// insert.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);				
		
            c = new esColumnMetadata(CustomerServiceFileLinkMetadata.ColumnNames.IdCustomerServiceTicket, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerServiceFileLinkMetadata.PropertyNames.IdCustomerServiceTicket;	
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				
		
            c = new esColumnMetadata(CustomerServiceFileLinkMetadata.ColumnNames.IdFileLocation, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerServiceFileLinkMetadata.PropertyNames.IdFileLocation;	
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				
		
            // Status and the created date do not set IsNullable, unlike the foreign id and text
            // columns.
            c = new esColumnMetadata(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkStatus, 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CustomerServiceFileLinkMetadata.PropertyNames.CustomerServiceFileLinkStatus;	
			c.NumericPrecision = 10;
			m_columns.Add(c);				
		
            c = new esColumnMetadata(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkCreatedIdUser, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerServiceFileLinkMetadata.PropertyNames.CustomerServiceFileLinkCreatedIdUser;	
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				
		
            c = new esColumnMetadata(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkCreatedDate, 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CustomerServiceFileLinkMetadata.PropertyNames.CustomerServiceFileLinkCreatedDate;	
			m_columns.Add(c);				
		
            // The notes column allows up to 1000 characters and the title up to 100, matching
            // their varchar type maps in esDefault.
            c = new esColumnMetadata(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkNotes, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = CustomerServiceFileLinkMetadata.PropertyNames.CustomerServiceFileLinkNotes;
			c.CharacterMaxLength = 1000;		
			c.IsNullable = true;
			m_columns.Add(c);				
		
            c = new esColumnMetadata(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkTitle, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = CustomerServiceFileLinkMetadata.PropertyNames.CustomerServiceFileLinkTitle;
			c.CharacterMaxLength = 100;		
			c.IsNullable = true;
			m_columns.Add(c);				
		
            c = new esColumnMetadata(CustomerServiceFileLinkMetadata.ColumnNames.IdClient, 8, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerServiceFileLinkMetadata.PropertyNames.IdClient;	
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				
		
		}
		#endregion		
				
		#region Static Meta Properties
		
		/// <summary>
		/// Reading the static meta field means the static initializers, including _esDefault, have
		/// already run, so the instance and its esDefault map exist when this returns.
		/// </summary>
		static public CustomerServiceFileLinkMetadata Meta()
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
            public const string IdCustomerServiceFileLink = "IdCustomerServiceFileLink";
            public const string IdCustomerServiceTicket = "IdCustomerServiceTicket";
            public const string IdFileLocation = "IdFileLocation";
            public const string CustomerServiceFileLinkStatus = "CustomerServiceFileLinkStatus";
            public const string CustomerServiceFileLinkCreatedIdUser = "CustomerServiceFileLinkCreatedIdUser";
            public const string CustomerServiceFileLinkCreatedDate = "CustomerServiceFileLinkCreatedDate";
            public const string CustomerServiceFileLinkNotes = "CustomerServiceFileLinkNotes";
            public const string CustomerServiceFileLinkTitle = "CustomerServiceFileLinkTitle";
            public const string IdClient = "IdClient";
        }
        #endregion

        #region PropertyNames
        public class PropertyNames
        {
            public const string IdCustomerServiceFileLink = "IdCustomerServiceFileLink";
            public const string IdCustomerServiceTicket = "IdCustomerServiceTicket";
            public const string IdFileLocation = "IdFileLocation";
            public const string CustomerServiceFileLinkStatus = "CustomerServiceFileLinkStatus";
            public const string CustomerServiceFileLinkCreatedIdUser = "CustomerServiceFileLinkCreatedIdUser";
            public const string CustomerServiceFileLinkCreatedDate = "CustomerServiceFileLinkCreatedDate";
            public const string CustomerServiceFileLinkNotes = "CustomerServiceFileLinkNotes";
            public const string CustomerServiceFileLinkTitle = "CustomerServiceFileLinkTitle";
            public const string IdClient = "IdClient";
        }
        #endregion

        /// <summary>
        /// The public field and MergeFieldList return the same list object. It starts empty and
        /// nothing here fills it.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();
        public List<string> MergeFieldList
        {
            get {   return mergeFieldList; }
        }
	
        /// <summary>
        /// The Dictionary indexer throws KeyNotFoundException for a map name that was never
        /// registered, so only "esDefault" succeeds here. The null branch is reached only if a null
        /// delegate was stored under the name.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            MapToMeta mapDelegate = mapDelegates[mapName];

		    if (mapDelegate != null)
			{
				return mapDelegate(mapName);
			}
			else
			{
				return null;
			}
        }		
	
		#endregion
        
        #region Provider Registration
		
		/// <summary>
		/// Called only from the _esDefault static field initializer. Static fields initialize in
		/// textual order and meta and mapDelegates have no initializers, so both are still null
		/// here and get created before use.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(CustomerServiceFileLinkMetadata))
			{				
				if(CustomerServiceFileLinkMetadata.mapDelegates == null)
				{
					CustomerServiceFileLinkMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CustomerServiceFileLinkMetadata.meta == null)
				{
					CustomerServiceFileLinkMetadata.meta = new CustomerServiceFileLinkMetadata();
				}
				
				// The delegate is bound to the shared instance, so the map it builds is cached on
				// meta. Calling it at once fills m_providerMetadataMaps["esDefault"] while still
				// under the lock.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			
			return 0;
		}	
						
		#region esDefault
	
		/// <summary>
		/// Builds the map only when mapName is not yet a key, then stores and returns the entry
		/// under "esDefault". With mapName "esDefault", the first call builds the map and each
		/// later call returns the same cached object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{		
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{			
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();			
                // Each type map pairs a column with its database type name and its .NET type,
                // matching the esSystemType given in the constructor.
                meta.AddTypeMap(CustomerServiceFileLinkMetadata.ColumnNames.IdCustomerServiceFileLink, new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap(CustomerServiceFileLinkMetadata.ColumnNames.IdCustomerServiceTicket, new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap(CustomerServiceFileLinkMetadata.ColumnNames.IdFileLocation, new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkStatus, new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkCreatedIdUser, new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkCreatedDate, new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkNotes, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkTitle, new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap(CustomerServiceFileLinkMetadata.ColumnNames.IdClient, new esTypeMap("bigint", "System.Int64"));			
				
				
				
				// Source and Destination name the same table, so reads and writes target one
				// table.
				meta.Source = "CustomerServiceFileLink";
				meta.Destination = "CustomerServiceFileLink";
				
				// These stored procedure names are used when the connection is not in dynamic SQL
				// mode. The collection's stored-procedure loads read spLoadByPrimaryKey.
				meta.spInsert = "proc_CustomerServiceFileLinkInsert";				
				meta.spUpdate = "proc_CustomerServiceFileLinkUpdate";		
				meta.spDelete = "proc_CustomerServiceFileLinkDelete";
				meta.spLoadAll = "proc_CustomerServiceFileLinkLoadAll";
				meta.spLoadByPrimaryKey = "proc_CustomerServiceFileLinkLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		/// <summary>
		/// The returned 0 is never read; the field exists so that its initializer performs
		/// registration during type initialization.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
        
		#endregion	
	}
	
	#endregion
}
