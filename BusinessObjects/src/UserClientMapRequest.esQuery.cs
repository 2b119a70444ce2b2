/*
 * Defines the query and column metadata for the UserClientMapRequest table.
 * esUserClientMapRequestQuery picks a named connection for its queries through SessionData, counts
 * matching rows with timing logged, and exposes one typed column handle per table column for
 * building Where and OrderBy expressions. UserClientMapRequestMetadata describes the nine columns
 * in ordinal order and holds one shared static instance, built once while the type is initialised.
 * That initialisation also registers and eagerly builds the "esDefault" provider map, which
 * records SQL types, the table name and stored procedure names. Query, entity and collection code
 * reach that instance through Meta().
 */
using System;
using System.Collections.Generic;
using BusinessObjects;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'UserClientMapRequest' table
	/// </summary>

	[Serializable]
	public abstract class esUserClientMapRequestQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group handed to every GetSqlConnName call; it stays 0 until ForceDataBaseGroup
		/// changes it.
		/// </summary>
		internal int forceDatabaseGroup = 0;		
		override protected IMetadata Meta
		{
			get { return UserClientMapRequestMetadata.Meta(); }
		}	
		
        public esUserClientMapRequestQuery()
        {
            // The field initialiser has already run, so the constructor always passes group 0 with
            // the SQL1RO tier; callers that need another tier or group call one of the methods
            // below afterwards.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "UserClientMapRequest", "Constructor");
        }

        public void ReadWriteDb()
        {
            // Recomputes the connection name with the SQL1 tier, keeping whatever group
            // ForceDataBaseGroup stored.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "UserClientMapRequest", "ReadWriteDb");
        }
        public void ReadOnlyForceDb()
        {
            // Same recomputation with the SQL1RO_Force tier and the current group.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "UserClientMapRequest", "ReadOnlyForceDb");
        }
        /// <summary>
        /// For updates only and never Selects!
        /// </summary>
        /// <param name="databaseGroupEnumVal">0=db1, 1=db2, 2=db3, 3=db4, 4=db5</param>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            //Remark: When ForceDataBaseGroup is used all ReadOnly DB transactions are routed to read/write.
            this.forceDatabaseGroup = databaseGroupEnumVal;
            // The new group is stored before this call so the name is built from it; the tier is
            // always SQL1 here, so forcing a group also replaces a read-only name set earlier.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "UserClientMapRequest", "ForceDataBaseGroup");
        }

        /// <summary>
        /// This class should never directly connect with SQL 0 (the default sql connection)
        /// Rarely the ForceSQL0() function of derived BusinessEntitys to a SQL 0 connection in scenarios where
        /// the default connection should not be switched from SQL 1.
        /// If this functionality is used you will want to place a ReadWriteDb() after the arbitrary sql call.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            // Passes group 0 directly rather than forceDatabaseGroup, so a group forced earlier is
            // ignored for this name but stays in the field for later calls.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "UserClientMapRequest", "ForceSQL1CAREWHENUSED");
        }
				
		#region Aggregate 

        public int GetRecordCount()
        {
            // Wall-clock UTC timestamps bracket only the scalar call, and both go to the
            // performance log.
            DateTime dtPreCall = DateTime.UtcNow;
            // CountAll makes ExecuteScalar return a row count for the current criteria instead of
            // a column value; it is cleared straight after so later loads on this query return
            // rows again.
            es.CountAll = true;
            // There is no try/finally: if ExecuteScalar throws, CountAll stays true and no timing
            // is logged.
            int count = (int)this.ExecuteScalar();
            es.CountAll = false;

            DateTime dtPostCall = DateTime.UtcNow;

            // Lets log how long this call took...
            UserClientMapRequest.LogDatabasePerformance(dtPreCall, dtPostCall,
                                                QueryTypes.RecordCount, count, es.LastQuery);
            return count;
        }
				
		#endregion
		
		#region Parameters
		
		public esQueryItem IdUserClientMapRequests
		{
			get
			{	
				// Each access builds a new esQueryItem bound to this query, the column name
				// constant and its Int64 type; comparing it with a value, as in IdUser == 5,
				// yields a where-clause expression.
				return new esQueryItem(this, UserClientMapRequestMetadata.ColumnNames.IdUserClientMapRequests, esSystemType.Int64);
			}	
		}
		
		public esQueryItem IdUser
		{
			get
			{	
				return new esQueryItem(this, UserClientMapRequestMetadata.ColumnNames.IdUser, esSystemType.Int64);
			}	
		}
		
		public esQueryItem IdClient
		{
			get
			{	
				return new esQueryItem(this, UserClientMapRequestMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}	
		}
		
		public esQueryItem UserClientMapRequestCreatedDate
		{
			get
			{	
				// Typed as DateTime, so comparisons against this item are built as date
				// comparisons.
				return new esQueryItem(this, UserClientMapRequestMetadata.ColumnNames.UserClientMapRequestCreatedDate, esSystemType.DateTime);
			}	
		}
		
		public esQueryItem UserClientMapRequestStatus
		{
			get
			{	
				// The status column is Int32, unlike the Int64 id columns above.
				return new esQueryItem(this, UserClientMapRequestMetadata.ColumnNames.UserClientMapRequestStatus, esSystemType.Int32);
			}	
		}
		
		public esQueryItem UserClientMapRequestComment
		{
			get
			{	
				// The string items (this one and the two below) correspond to varchar columns in
				// the esDefault map.
				return new esQueryItem(this, UserClientMapRequestMetadata.ColumnNames.UserClientMapRequestComment, esSystemType.String);
			}	
		}
		
		public esQueryItem UserClientMapResponseComment
		{
			get
			{	
				return new esQueryItem(this, UserClientMapRequestMetadata.ColumnNames.UserClientMapResponseComment, esSystemType.String);
			}	
		}
		
		public esQueryItem UserClientMapResponseBy
		{
			get
			{	
				return new esQueryItem(this, UserClientMapRequestMetadata.ColumnNames.UserClientMapResponseBy, esSystemType.String);
			}	
		}
		
		public esQueryItem UserClientMapResponseDate
		{
			get
			{	
				return new esQueryItem(this, UserClientMapRequestMetadata.ColumnNames.UserClientMapResponseDate, esSystemType.DateTime);
			}	
		}
		
		#endregion
		
	}



	[Serializable]
	public class UserClientMapRequestMetadata : esMetadata, IMetadata
	{
		#region Constructors
		
		public UserClientMapRequestMetadata()
		{
			// The column collection lives in the base class field m_columns; the local m_Columns,
			// which differs only in case, holds the column currently being configured.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata  m_Columns = null;

			// The second argument is the column ordinal; the nine columns take positions 0 to 8 in
			// table order.
			m_Columns = new esColumnMetadata("IdUserClientMapRequests", 0, typeof(System.Int64), esSystemType.Int64);
			m_columns.Add(m_Columns);
				m_Columns.PropertyName = "IdUserClientMapRequests";
				// The primary key is also marked auto-increment, so its value is assigned by the
				// database.
				m_Columns.IsInPrimaryKey = true;	
				m_Columns.IsAutoIncrement = true;
					m_Columns.NumericPrecision = 19;

			
			m_Columns = new esColumnMetadata("IdUser", 1, typeof(System.Int64), esSystemType.Int64);
			m_columns.Add(m_Columns);
				m_Columns.PropertyName = "IdUser";
	            m_Columns.NumericPrecision = 19;
				// IdUser and IdClient are nullable; the created date and status below are not
				// marked nullable.
				m_Columns.IsNullable = true;
			
			m_Columns = new esColumnMetadata("IdClient", 2, typeof(System.Int64), esSystemType.Int64);
			m_columns.Add(m_Columns);
				m_Columns.PropertyName = "IdClient";
	            m_Columns.NumericPrecision = 19;
				m_Columns.IsNullable = true;
			
			m_Columns = new esColumnMetadata("UserClientMapRequestCreatedDate", 3, typeof(System.DateTime), esSystemType.DateTime);
			m_columns.Add(m_Columns);
				m_Columns.PropertyName = "UserClientMapRequestCreatedDate";
			
			m_Columns = new esColumnMetadata("UserClientMapRequestStatus", 4, typeof(System.Int32), esSystemType.Int32);
			m_columns.Add(m_Columns);
				m_Columns.PropertyName = "UserClientMapRequestStatus";
	            m_Columns.NumericPrecision = 10;
			
			m_Columns = new esColumnMetadata("UserClientMapRequestComment", 5, typeof(System.String), esSystemType.String);
			m_columns.Add(m_Columns);
				m_Columns.PropertyName = "UserClientMapRequestComment";
				// Character limits are 500 for both comment columns and 100 for
				// UserClientMapResponseBy.
				m_Columns.CharacterMaxLength = 500;
				m_Columns.IsNullable = true;
			
			m_Columns = new esColumnMetadata("UserClientMapResponseComment", 6, typeof(System.String), esSystemType.String);
			m_columns.Add(m_Columns);
				m_Columns.PropertyName = "UserClientMapResponseComment";
				m_Columns.CharacterMaxLength = 500;
				m_Columns.IsNullable = true;
			
			m_Columns = new esColumnMetadata("UserClientMapResponseBy", 7, typeof(System.String), esSystemType.String);
			m_columns.Add(m_Columns);
				m_Columns.PropertyName = "UserClientMapResponseBy";
				m_Columns.CharacterMaxLength = 100;
				m_Columns.IsNullable = true;
			
			m_Columns = new esColumnMetadata("UserClientMapResponseDate", 8, typeof(System.DateTime), esSystemType.DateTime);
			m_columns.Add(m_Columns);
				m_Columns.PropertyName = "UserClientMapResponseDate";
				m_Columns.IsNullable = true;

		}
		#endregion	

        /// <summary>
        ///  This method was created to be used with Serialization and the
        ///  new .NET 2.0 DataConversion.SerializeTo( &amp; DeserializeTo() methods.
        /// </summary>
        /// <returns>UserClientMapRequestMetadata</returns>
        static public UserClientMapRequestMetadata Meta()
        {
            // Returns the static instance created by RegisterDelegateesDefault while the type is
            // initialised, so every caller shares one metadata object.
            return meta;
        }	
        
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
	    public Boolean MultiProviderMode
		{
		    // Always false: only the single "esDefault" provider map exists.
		    get { return false;	}
	    }

        public esColumnMetadataCollection Columns
		{
            // Exposes the collection filled in the constructor, in ordinal order.
            get	{ return base.m_columns; }
        }

	    #region ColumnNames
		public class ColumnNames
		{ 
			/// <summary>
			/// Column names and the property names below use identical strings, so each column maps
			/// to a property of the same name.
			/// </summary>
			public const string IdUserClientMapRequests = "IdUserClientMapRequests";
			public const string IdUser = "IdUser";
			public const string IdClient = "IdClient";
			public const string UserClientMapRequestCreatedDate = "UserClientMapRequestCreatedDate";
			public const string UserClientMapRequestStatus = "UserClientMapRequestStatus";
			public const string UserClientMapRequestComment = "UserClientMapRequestComment";
			public const string UserClientMapResponseComment = "UserClientMapResponseComment";
			public const string UserClientMapResponseBy = "UserClientMapResponseBy";
			public const string UserClientMapResponseDate = "UserClientMapResponseDate";
		}
		#endregion
		
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdUserClientMapRequests = "IdUserClientMapRequests";
			public const string IdUser = "IdUser";
			public const string IdClient = "IdClient";
			public const string UserClientMapRequestCreatedDate = "UserClientMapRequestCreatedDate";
			public const string UserClientMapRequestStatus = "UserClientMapRequestStatus";
			public const string UserClientMapRequestComment = "UserClientMapRequestComment";
			public const string UserClientMapResponseComment = "UserClientMapResponseComment";
			public const string UserClientMapResponseBy = "UserClientMapResponseBy";
			public const string UserClientMapResponseDate = "UserClientMapResponseDate";
		}
		#endregion	

	
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for an unregistered name, so the
			// null test only covers a null stored under a registered key; "esDefault" is the only
			// key added.
			MapToMeta mapMethod = mapDelegates[mapName];
            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
        }

        #region MAP esDefault
        
        /// <summary>
        /// Runs once, through the static field _esDefault at the end of the class; it returns 0
        /// only so it can serve as that field's initialiser.
        /// </summary>
        static private int RegisterDelegateesDefault()
        {
            // This is only executed once per the life of the application
            lock (typeof(UserClientMapRequestMetadata))
            {
                // meta and mapDelegates have no initialisers of their own, so they are created
                // here under a lock on the type.
                if (UserClientMapRequestMetadata.mapDelegates == null)
                {
                    UserClientMapRequestMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (UserClientMapRequestMetadata.meta == null)
                {
                    UserClientMapRequestMetadata.meta = new UserClientMapRequestMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                // Dictionary.Add throws if "esDefault" is already present, so this depends on the
                // method running only once.
                mapDelegates.Add("esDefault", mapMethod);
                // Invoking the delegate right away builds and caches the provider map during type
                // initialisation instead of on first lookup.
                mapMethod("esDefault");
            }
            return 0;
        }	

        private esProviderSpecificMetadata esDefault(string mapName)
        {
            // Builds the map only on the first call. Because it is stored under the literal
            // "esDefault", a different mapName would never be found and would rebuild and
            // overwrite the entry on each call.
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
                // Each entry pairs a column with its SQL Server type and CLR type; for example
                // "bigint" maps to System.Int64.
                meta.AddTypeMap("IdUserClientMapRequests", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("UserClientMapRequestCreatedDate", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("UserClientMapRequestStatus", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("UserClientMapRequestComment", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("UserClientMapResponseComment", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("UserClientMapResponseBy", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("UserClientMapResponseDate", new esTypeMap("datetime", "System.DateTime"));			
				
				// Source and Destination both name the table, for reading and for writing.
				meta.Source = "UserClientMapRequest";
				meta.Destination = "UserClientMapRequest";
				
				// These procedures are used when a load or save runs with stored-procedure access
				// rather than dynamic SQL.
				meta.spInsert = "proc_UserClientMapRequestInsert";				
				meta.spUpdate = "proc_UserClientMapRequestUpdate";		
				meta.spDelete = "proc_UserClientMapRequestDelete";
				meta.spLoadAll = "proc_UserClientMapRequestLoadAll";
				meta.spLoadByPrimaryKey = "proc_UserClientMapRequestLoadByPrimaryKey";
				
				
				
                this.m_providerMetadataMaps["esDefault"] = meta;
            }

            return this.m_providerMetadataMaps["esDefault"];
        }
         
        #endregion
        
        static private UserClientMapRequestMetadata meta;
        static protected Dictionary<string, MapToMeta> mapDelegates;

	    // Used on the esColumns Indexer
	    public List<String> mergeFieldList = new List<String>();

        public List<string> MergeFieldList
        {
            get { return mergeFieldList; }
        }       


        /// <summary>
        /// Static initialisers run in textual order, and this is the only one that builds meta and
        /// mapDelegates, so it must stay after their declarations.
        /// </summary>
        static private int _esDefault = RegisterDelegateesDefault();
	}
}
