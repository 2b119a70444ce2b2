/*
 * Generated EntitySpaces data access for the EmailSent table, in three parts. A collection base
 * loads rows, either all of them or one page at a time, optionally filtered by status, created
 * date or file location. A query base picks read-only or read-write connection names and exposes
 * each column as a query item. A metadata class describes the eleven columns and their SQL types.
 * Each collection method builds a fresh EmailSentQuery, sets paging, ordering and a Where clause,
 * and passes it to Load, which makes it the collection's current query. A group set with
 * ForceDataBaseGroup flows from the collection to its query and to the loaded entities.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for the EmailSent collection; it holds one current query and a forced database
	/// group that Load keeps in step with that query.
	/// </summary>
	[Serializable]
	abstract public class esEmailSentCollection : esEntityCollection<EmailSent>
	{
		public esEmailSentCollection()
		{
			// Field initializers run before this body, so forceDatabaseGroup is still 0 here and
			// the collection starts on the read-write SQL1 connection name for the default group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "EmailSent", "Constructor");
		}



        /// <summary>
        /// Zero means no group is forced; Load treats only values above zero as a forced group to
        /// pass on to queries and entities.
        /// </summary>
        internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Used to set the SQL Database Group to use to another DataBase Group.
		/// <para>		
		/// See Also:
		/// DataAccess.SessionData.CAREEnum.
		/// </para>
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{            
            // The field is stored first because the connection name on the next line is computed
            // from it.
            forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "EmailSent", "ForceDataBaseGroup");
		}

		#region Query Logic
		/// <summary>
		/// Returns the single shared EmailSentMetadata instance built by that class's static
		/// initializer.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return EmailSentMetadata.Meta();
			}
		}	

		override protected string GetCollectionName()
		{
			return "EmailSentCollection";
		}
		
        #region LoadPageBy - 0

        /// <summary>
        /// Pages over all rows with no Where clause; pageSize and pageNumber go to the query
        /// unchanged, with no range check here.
        /// </summary>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            EmailSentQuery query = new EmailSentQuery();

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            // With no order items passed, the params array is empty rather than null, so the query
            // is left unordered.
            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            return this.Load(query);
        }
        /// <summary>
        /// Same paging as the overload above, but ordered by a single column name and direction.
        /// </summary>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            EmailSentQuery query = new EmailSentQuery();

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            // Only an exactly empty string skips ordering; a null name is not equal to
            // string.Empty and still reaches OrderBy.
            if (columnName != string.Empty)
            {
                query.OrderBy(columnName, direction);
            }

            return this.Load(query);
        }

        /// <summary>
        /// Counts every row in the table through a separate query, so the collection's own loaded
        /// rows and current query filters play no part in the result.
        /// </summary>
        public virtual int GetRecordCount()
        {
            DateTime queryStart = DateTime.UtcNow;
            
            EmailSentQuery query = new EmailSentQuery();
            // Puts the count on the same database group as the collection; the filtered counts
            // below do not do this, so they run on the read-only name their query constructor
            // chose.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            
            query.es.CountAll = true;

            // The unboxing cast needs the scalar to be a boxed int; any other boxed type throws
            // InvalidCastException.
            int count = (int)query.ExecuteScalar();

            DateTime queryStop = DateTime.UtcNow;
            
            // Reading this.Query creates and initializes the collection's stored query if it has
            // none yet.
            EmailSent.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
        }
        #endregion

        #region LoadPageByEmailSentStatus - 0X

        /// <summary>
        /// Pages over only the rows whose EmailSentStatus equals the given value; ordering is
        /// optional exactly as in LoadPageBy.
        /// </summary>
        public virtual bool LoadPageByEmailSentStatus(int emailSentStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            EmailSentQuery query = new EmailSentQuery();

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            query.Where(query.EmailSentStatus.Equal(emailSentStatus));

            return this.Load(query);
        }
        /// <summary>
        /// Counts rows with the given status without forcing a database group, so a collection
        /// forced onto another group still counts on the default group.
        /// </summary>
        public virtual int GetRecordCountByEmailSentStatus(int emailSentStatus)
        {
            DateTime queryStart = DateTime.UtcNow;
            
            EmailSentQuery query = new EmailSentQuery();

            query.es.CountAll = true;
            query.Where(query.EmailSentStatus.Equal(emailSentStatus));

            int count = (int)query.ExecuteScalar();

            DateTime queryStop = DateTime.UtcNow;
            
            EmailSent.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
        }

        /// <summary>
        /// Column-name ordering variant of the status page load; the empty-string check behaves as
        /// in LoadPageBy.
        /// </summary>
        public virtual bool LoadPageByEmailSentStatus(int emailSentStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            EmailSentQuery query = new EmailSentQuery();

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (columnName != string.Empty)
            {
                query.OrderBy(columnName, direction);
            }

            query.Where(query.EmailSentStatus.Equal(emailSentStatus));
            return this.Load(query);
        }
        #endregion
        #region LoadByEmailSentStatus - X

        /// <summary>
        /// Loads the EmailSentCollection collection from the database.
        /// LoadByEmailSentStatus is an esLoadByX method. Accepts - (	int emailSentStatus ).
        /// </summary>
        /// <param name="emailSentStatus">The EmailSentStatus value.</param>
        public virtual bool LoadByEmailSentStatus(int emailSentStatus)
        {
            // Either access type ends in the same dynamic query, as no stored procedure loads by
            // this column.
            if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
            {
                return LoadByEmailSentStatusDynamic(emailSentStatus);
            }
            else
            {
                return LoadByEmailSentStatusStoredProcedure(emailSentStatus);
            }
        }

        /// <summary>
        /// Builds an equality condition on EmailSentStatus and loads every matching row, without
        /// paging.
        /// </summary>
        private bool LoadByEmailSentStatusDynamic(int emailSentStatus)
        {
            EmailSentQuery query = new EmailSentQuery();
            query.Where(query.EmailSentStatus == emailSentStatus);
            return Load(query);
        }

        /// <summary>
        /// Delegates to the dynamic path, so the access type never changes the SQL that is run.
        /// </summary>
        private bool LoadByEmailSentStatusStoredProcedure(int emailSentStatus)
        {
            return LoadByEmailSentStatusDynamic(emailSentStatus);
        }
        #endregion
        #region LoadPageByEmailSentCreatedDate - 0X

        /// <summary>
        /// Filters by exact equality, so a DateTime with a time of day matches only rows stored at
        /// that same instant, and a midnight value does not select a whole day.
        /// </summary>
        public virtual bool LoadPageByEmailSentCreatedDate(DateTime emailSentCreatedDate, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            EmailSentQuery query = new EmailSentQuery();

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            query.Where(query.EmailSentCreatedDate.Equal(emailSentCreatedDate));

            return this.Load(query);
        }
        /// <summary>
        /// Counts rows whose created date equals the value exactly; like the other filtered counts,
        /// it does not force the collection's group.
        /// </summary>
        public virtual int GetRecordCountByEmailSentCreatedDate(DateTime emailSentCreatedDate)
        {
            DateTime queryStart = DateTime.UtcNow;
            
            EmailSentQuery query = new EmailSentQuery();

            query.es.CountAll = true;
            query.Where(query.EmailSentCreatedDate.Equal(emailSentCreatedDate));

            int count = (int)query.ExecuteScalar();

            DateTime queryStop = DateTime.UtcNow;
            
            EmailSent.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
        }

        /// <summary>
        /// Column-name ordering variant of the created-date page load, with the same exact-match
        /// filter.
        /// </summary>
        public virtual bool LoadPageByEmailSentCreatedDate(DateTime emailSentCreatedDate, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            EmailSentQuery query = new EmailSentQuery();

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (columnName != string.Empty)
            {
                query.OrderBy(columnName, direction);
            }

            query.Where(query.EmailSentCreatedDate.Equal(emailSentCreatedDate));
            return this.Load(query);
        }
        #endregion
        #region LoadByEmailSentCreatedDate - X

        /// <summary>
        /// Loads the EmailSentCollection collection from the database.
        /// LoadByEmailSentCreatedDate is an esLoadByX method. Accepts - (	DateTime emailSentCreatedDate ).
        /// </summary>
        /// <param name="emailSentCreatedDate">The EmailSentCreatedDate value.</param>
        public virtual bool LoadByEmailSentCreatedDate(DateTime emailSentCreatedDate)
        {
            // Both branches end in LoadByEmailSentCreatedDateDynamic, so the access-type check
            // chooses no different query.
            if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
            {
                return LoadByEmailSentCreatedDateDynamic(emailSentCreatedDate);
            }
            else
            {
                return LoadByEmailSentCreatedDateStoredProcedure(emailSentCreatedDate);
            }
        }

        /// <summary>
        /// Loads every row whose created date equals the value exactly, without paging.
        /// </summary>
        private bool LoadByEmailSentCreatedDateDynamic(DateTime emailSentCreatedDate)
        {
            EmailSentQuery query = new EmailSentQuery();
            query.Where(query.EmailSentCreatedDate == emailSentCreatedDate);
            return Load(query);
        }

        private bool LoadByEmailSentCreatedDateStoredProcedure(DateTime emailSentCreatedDate)
        {
            return LoadByEmailSentCreatedDateDynamic(emailSentCreatedDate);
        }
        #endregion
        #region LoadPageByIdFileLocation - 0X

        /// <summary>
        /// IdFileLocation is nullable, and under SQL equality rows holding NULL there are never
        /// matched by this filter.
        /// </summary>
        public virtual bool LoadPageByIdFileLocation(long idFileLocation, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            EmailSentQuery query = new EmailSentQuery();

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            query.Where(query.IdFileLocation.Equal(idFileLocation));

            return this.Load(query);
        }
        /// <summary>
        /// Counts rows linked to the given file location; rows with a NULL IdFileLocation are not
        /// counted.
        /// </summary>
        public virtual int GetRecordCountByIdFileLocation(long idFileLocation)
        {
            DateTime queryStart = DateTime.UtcNow;
            
            EmailSentQuery query = new EmailSentQuery();

            query.es.CountAll = true;
            query.Where(query.IdFileLocation.Equal(idFileLocation));

            int count = (int)query.ExecuteScalar();

            DateTime queryStop = DateTime.UtcNow;
            
            EmailSent.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
        }

        /// <summary>
        /// Column-name ordering variant of the file-location page load.
        /// </summary>
        public virtual bool LoadPageByIdFileLocation(long idFileLocation, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            EmailSentQuery query = new EmailSentQuery();

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (columnName != string.Empty)
            {
                query.OrderBy(columnName, direction);
            }

            query.Where(query.IdFileLocation.Equal(idFileLocation));
            return this.Load(query);
        }
        #endregion
        #region LoadByIdFileLocation - X

        /// <summary>
        /// Loads the EmailSentCollection collection from the database.
        /// LoadByIdFileLocation is an esLoadByX method. Accepts - (	long idFileLocation ).
        /// </summary>
        /// <param name="idFileLocation">The IdFileLocation value.</param>
        public virtual bool LoadByIdFileLocation(long idFileLocation)
        {
            if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
            {
                return LoadByIdFileLocationDynamic(idFileLocation);
            }
            else
            {
                return LoadByIdFileLocationStoredProcedure(idFileLocation);
            }
        }

        /// <summary>
        /// Loads all rows for one file location, unpaged.
        /// </summary>
        private bool LoadByIdFileLocationDynamic(long idFileLocation)
        {
            EmailSentQuery query = new EmailSentQuery();
            query.Where(query.IdFileLocation == idFileLocation);
            return Load(query);
        }

        /// <summary>
        /// Delegates to the dynamic path for either access type.
        /// </summary>
        private bool LoadByIdFileLocationStoredProcedure(long idFileLocation)
        {
            return LoadByIdFileLocationDynamic(idFileLocation);
        }
        #endregion
		#endregion
		
		#region esDefault
		
		#region esLoadDefault
		
		/// <summary>
		/// This one call can take the place of all the above methods
		/// </summary>
		public bool Load(EmailSentQuery query)
		{
            DateTime queryStart = DateTime.UtcNow;
            
			// Storing the query makes it the collection's Query from here on, replacing any
			// earlier one.
			this.query = query;

            // A query that was never forced takes the collection's forced group; otherwise the
            // query's database group replaces the collection's own.
            if (this.query.forceDatabaseGroup == 0 && this.forceDatabaseGroup > 0)
            {
                this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
            }
            // Traced: collection 3 and query 0 gives query 3 and collection 3; collection 3 and
            // query 5 leaves the query at 5 and moves the collection to 5; both at 0 leaves both
            // at 0.
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			
		    // Must run before Load so the query reports its rows back to this collection and has a
		    // connection.
		    InitQuery(this.query);
		    bool retval = Query.Load();

            DateTime queryStop = DateTime.UtcNow;
            
            // Logs the load with the number of entities now held as the row count.
            EmailSent.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

            // Pushes the group onto each loaded entity so every entity uses the same group as the
            // collection that loaded it.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (EmailSent entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }

            return retval;
        }
        #endregion
        
        #region esLoad Overrides
                
        /// <summary>
        /// Supplies the framework with the current query, creating and initializing an empty one on
        /// first use so it is never null.
        /// </summary>
        override protected esDynamicQuery GetDynamicQuery()
        {
		    if (this.query == null)
		    {
				this.query = new EmailSentQuery();
				InitQuery(this.query);
			}
			
			return this.query;
        }
        #endregion       
        
        /// <summary>
        /// Wires a query to this collection; both Load and the lazy creators call it.
        /// </summary>
        protected void InitQuery(EmailSentQuery query)
        {
            // Routes the query's loaded data into this collection through OnQueryLoaded.
            query.OnLoadDelegate = OnQueryLoaded;

            // A query that already carries a connection keeps it; only otherwise is the
            // collection's connection shared with it.
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = this.Connection;
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if the framework passes any query that is not an
        /// EmailSentQuery.
        /// </summary>
        protected override void HookupQuery(esDynamicQuery query)
        {
            this.InitQuery((EmailSentQuery)query);
        }

		#region QueryItem Convenience Accessors

		/// <summary>
		/// Used to explicitly Query against the database, lets you set all properties of
		/// the query before executing.
		/// </summary>
		[BrowsableAttribute( false )]
		public EmailSentQuery Query
		{	
			// Lazily creates the same initialized query that GetDynamicQuery would, so reading
			// Query before any Load is allowed.
			get
			{
				if (this.query == null)
				{
					this.query = new EmailSentQuery();
					InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		#endregion
				
		/// <summary>
		/// The collection's current query; every Load replaces it with the query passed in.
		/// </summary>
		private EmailSentQuery query = null;
		#endregion
	}



	/// <summary>
	/// Abstract base for EmailSent queries; each connection method rewrites the same
	/// Connection.Name, so whichever of them is called last decides the connection.
	/// </summary>
	[Serializable]
	abstract public class esEmailSentQuery : esDynamicQuery
	{
		public esEmailSentQuery()
		{
			// A new query starts on the read-only SQL1RO name with group 0, since the field
			// initializer has already run.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "EmailSent", "Constructor");
		}
		
        #region Generated Methods

		/// <summary>
		/// Used to explicitly use default connection Read/Write connection
		/// rather than the default Read/Only connection.
		/// </summary>
		public void ReadWriteDb()
		{
			// Switches to the read-write SQL1 name but keeps any group already forced on this
			// query.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "EmailSent", "ReadWriteDb");
		}

		/// <summary>
		/// Used to explicitly use the Forced Read/Only connection
		/// </summary>
		public void ReadOnlyForceDb()
		{
			// Keeps the forced group but selects the SQL1RO_Force name instead.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "EmailSent", "ReadOnlyForceDb");
		}

        /// <summary>
        /// Group used when building this query's connection names; Load reads it to decide the
        /// collection's group.
        /// </summary>
        internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Used to set the SQL Database Group to use to another DataBase Group.
		/// <para>		
		/// See Also:
		/// DataAccess.SessionData.CAREEnum.
		/// </para>
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{            
            forceDatabaseGroup = databaseGroupEnumVal;
			// Forcing a group also moves the query to the read-write SQL1 name, so a query forced
			// by Load or GetRecordCount no longer uses its read-only default.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "EmailSent", "ForceDataBaseGroup");
		}

		/// <summary>
		/// PRAGMA: CAREWHENUSED - Could cause block/gridlock and slow performance.
		/// Only used in the Generated code. Used to explicitly use the Forced Read/Only connection
		/// Try not to use this method. *** Try not to use this method. ***
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes 0 rather than forceDatabaseGroup, so any group forced earlier is ignored for
			// this connection name.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "EmailSent", "ForceSQL1CAREWHENUSED");
		}

		protected override IMetadata Meta
		{
			get
			{
				return EmailSentMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Counts rows matching this query's current conditions, then puts the query back in
		/// row-loading mode.
		/// </summary>
		public int GetRecordCount()
		{
            DateTime queryStart = DateTime.UtcNow;
            
			this.es.CountAll = true;

			int count = (int)ExecuteScalar();
			
			// The reset lets the same query load rows afterwards; if ExecuteScalar throws, it is
			// skipped and CountAll stays true.
			this.es.CountAll = false;


            DateTime queryStop = DateTime.UtcNow;
            
            EmailSent.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;                         
		}

		/// <summary>
		/// Each column accessor returns a new esQueryItem bound to this query, carrying the column
		/// name and its framework type.
		/// </summary>
		public esQueryItem IdEmailSent
		{
			get
			{
				return new esQueryItem(this, EmailSentMetadata.ColumnNames.IdEmailSent, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, EmailSentMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 
		
		public esQueryItem EmailSentStatus
		{
			get
			{
				return new esQueryItem(this, EmailSentMetadata.ColumnNames.EmailSentStatus, esSystemType.Int32);
			}
		} 
		
		public esQueryItem EmailSentCreatedDate
		{
			get
			{
				return new esQueryItem(this, EmailSentMetadata.ColumnNames.EmailSentCreatedDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem EmailSentCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, EmailSentMetadata.ColumnNames.EmailSentCreatedIdUser, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdFileLocation
		{
			get
			{
				return new esQueryItem(this, EmailSentMetadata.ColumnNames.IdFileLocation, esSystemType.Int64);
			}
		} 
		
		public esQueryItem EmailSentBody
		{
			get
			{
				return new esQueryItem(this, EmailSentMetadata.ColumnNames.EmailSentBody, esSystemType.String);
			}
		} 
		
		public esQueryItem EmailSentTo
		{
			get
			{
				return new esQueryItem(this, EmailSentMetadata.ColumnNames.EmailSentTo, esSystemType.String);
			}
		} 
		
		public esQueryItem EmailSentSubject
		{
			get
			{
				return new esQueryItem(this, EmailSentMetadata.ColumnNames.EmailSentSubject, esSystemType.String);
			}
		} 
		
		public esQueryItem IdClientEmailSmtpMap
		{
			get
			{
				return new esQueryItem(this, EmailSentMetadata.ColumnNames.IdClientEmailSmtpMap, esSystemType.Int64);
			}
		} 
		
		public esQueryItem EmailSystemSmtpAccounts
		{
			get
			{
				return new esQueryItem(this, EmailSentMetadata.ColumnNames.EmailSystemSmtpAccounts, esSystemType.Int32);
			}
		} 
		
		#endregion
		
	}



	/// <summary>
	/// Column and provider metadata for EmailSent, shared as one static instance that the
	/// collection and query Meta properties return.
	/// </summary>
	[Serializable]
	public class EmailSentMetadata : esMetadata, IMetadata
	{
		#region Private Fields
		/// <summary>
		/// The single instance; it is created inside RegisterDelegateesDefault during static
		/// initialization.
		/// </summary>
		private static EmailSentMetadata meta;
		/// <summary>
		/// Starts empty and nothing here adds to it; MergeFieldList exposes the same list.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		/// <summary>
		/// Maps a provider map name to the method that builds its metadata; only "esDefault" is
		/// registered.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		#endregion
		
		#region Static Constructor
		/// <summary>
		/// Runs once, through the static _esDefault initializer, under a lock on the type object.
		/// </summary>
		static int RegisterDelegateesDefault()
		{
			lock (typeof(EmailSentMetadata))
			{
				if (mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (meta == null)
				{
					meta = new EmailSentMetadata();
				}
		
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				
				// Dictionary.Add throws on a duplicate key, so this relies on the method running
				// only once.
				mapDelegates.Add("esDefault", mapMethod);
				// Builds and caches the default provider metadata right away instead of waiting
				// for the first lookup.
				mapMethod("esDefault");
			}
			return 0;
		}
		#endregion
		
		/// <summary>
		/// Registers the eleven columns with ordinals 0 to 10 in table order; columns not marked
		/// IsNullable are left at the framework default.
		/// </summary>
		public EmailSentMetadata()
		{
			
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			
			c = new esColumnMetadata(EmailSentMetadata.ColumnNames.IdEmailSent, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = EmailSentMetadata.PropertyNames.IdEmailSent;
	
			// IdEmailSent is the sole key and is auto-incremented, so its value comes from the
			// database on insert.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// 19 is the digit count of Int64.MaxValue, 9223372036854775807; the Int32 columns use
			// 10, the digit count of 2147483647.
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(EmailSentMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = EmailSentMetadata.PropertyNames.IdClient;
	
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(EmailSentMetadata.ColumnNames.EmailSentStatus, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = EmailSentMetadata.PropertyNames.EmailSentStatus;
	
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(EmailSentMetadata.ColumnNames.EmailSentCreatedDate, 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = EmailSentMetadata.PropertyNames.EmailSentCreatedDate;
	
			m_columns.Add(c);
				
			c = new esColumnMetadata(EmailSentMetadata.ColumnNames.EmailSentCreatedIdUser, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = EmailSentMetadata.PropertyNames.EmailSentCreatedIdUser;
	
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(EmailSentMetadata.ColumnNames.IdFileLocation, 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = EmailSentMetadata.PropertyNames.IdFileLocation;
	
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(EmailSentMetadata.ColumnNames.EmailSentBody, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = EmailSentMetadata.PropertyNames.EmailSentBody;
	
			// Length limits for the strings: 500 for body and recipient, 150 for subject, matching
			// varchar columns in the type map.
			c.CharacterMaxLength = 500;
			m_columns.Add(c);
				
			c = new esColumnMetadata(EmailSentMetadata.ColumnNames.EmailSentTo, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = EmailSentMetadata.PropertyNames.EmailSentTo;
	
			c.CharacterMaxLength = 500;
			m_columns.Add(c);
				
			c = new esColumnMetadata(EmailSentMetadata.ColumnNames.EmailSentSubject, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = EmailSentMetadata.PropertyNames.EmailSentSubject;
	
			c.CharacterMaxLength = 150;
			m_columns.Add(c);
				
			c = new esColumnMetadata(EmailSentMetadata.ColumnNames.IdClientEmailSmtpMap, 9, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = EmailSentMetadata.PropertyNames.IdClientEmailSmtpMap;
	
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(EmailSentMetadata.ColumnNames.EmailSystemSmtpAccounts, 10, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = EmailSentMetadata.PropertyNames.EmailSystemSmtpAccounts;
	
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
		}
		
		/// <summary>
		/// The static initializer has already set meta before any static member can be used, so
		/// this does not return null after type initialization.
		/// </summary>
		static public EmailSentMetadata Meta()
		{
			return meta;
		}
		
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Always false; only the single esDefault map is ever provided.
		/// </summary>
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
		/// Database column names, used to build query items and column metadata.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdEmailSent = "IdEmailSent";
			 public const string IdClient = "IdClient";
			 public const string EmailSentStatus = "EmailSentStatus";
			 public const string EmailSentCreatedDate = "EmailSentCreatedDate";
			 public const string EmailSentCreatedIdUser = "EmailSentCreatedIdUser";
			 public const string IdFileLocation = "IdFileLocation";
			 public const string EmailSentBody = "EmailSentBody";
			 public const string EmailSentTo = "EmailSentTo";
			 public const string EmailSentSubject = "EmailSentSubject";
			 public const string IdClientEmailSmtpMap = "IdClientEmailSmtpMap";
			 public const string EmailSystemSmtpAccounts = "EmailSystemSmtpAccounts";
		}
		#endregion	

		#region PropertyNames
		/// <summary>
		/// Entity property names; each one here equals its column name.
		/// </summary>
		public class PropertyNames
		{ 
			 public const string IdEmailSent = "IdEmailSent";
			 public const string IdClient = "IdClient";
			 public const string EmailSentStatus = "EmailSentStatus";
			 public const string EmailSentCreatedDate = "EmailSentCreatedDate";
			 public const string EmailSentCreatedIdUser = "EmailSentCreatedIdUser";
			 public const string IdFileLocation = "IdFileLocation";
			 public const string EmailSentBody = "EmailSentBody";
			 public const string EmailSentTo = "EmailSentTo";
			 public const string EmailSentSubject = "EmailSentSubject";
			 public const string IdClientEmailSmtpMap = "IdClientEmailSmtpMap";
			 public const string EmailSystemSmtpAccounts = "EmailSystemSmtpAccounts";
		}
		#endregion	
		
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for a name other than "esDefault", so
		/// the null branch is reached only if a null delegate were stored.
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
		/// Maps to EmailSent.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// First call builds the map and later calls return the cached one; it is stored and
			// read under "esDefault" whatever mapName is passed.
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				// Each entry pairs a column's SQL Server type with its CLR type, for example
				// bigint with System.Int64.
				meta.AddTypeMap("IdEmailSent", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("EmailSentStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("EmailSentCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("EmailSentCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdFileLocation", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("EmailSentBody", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("EmailSentTo", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("EmailSentSubject", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdClientEmailSmtpMap", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("EmailSystemSmtpAccounts", new esTypeMap("int", "System.Int32"));
						
	
				// Reads and writes both go to the EmailSent table.
				meta.Source = "EmailSent";
				meta.Destination = "EmailSent";
				
				// Stored procedure names the framework uses for insert, update, delete, load-all
				// and load-by-key.
				meta.spInsert = "proc_EmailSentInsert";				
				meta.spUpdate = "proc_EmailSentUpdate";		
				meta.spDelete = "proc_EmailSentDelete";
				meta.spLoadAll = "proc_EmailSentLoadAll";
				meta.spLoadByPrimaryKey = "proc_EmailSentLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
	
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// A static field initializer whose only job is to run the registration once when the type
		/// is first used.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		
	}

}
