using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;



namespace BusinessObjects
{
	[Serializable]
	abstract public class esConsignmentSubLookupCollection : esEntityCollection<ConsignmentSubLookup>
	{
        /// <summary>
        /// A value of 0 means no forced database group.
        /// </summary>
        internal Int32 forceDatabaseGroup = 0;
        private ConsignmentSubLookupQuery query;

        public esConsignmentSubLookupCollection()
        {
            // Field initializers run before this body, so forceDatabaseGroup is always 0 here. The
            // collection starts on the SQL1 connection, which ForceDataBaseGroup can later rename.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentSubLookup", "Constructor");
        }

        /// <summary>
        /// Must call before first use of DataTable propery.
        /// </summary>
        /// <param name="databaseGroupEnumVal"></param>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentSubLookup", "ForceDataBaseGroup");
        }

		protected override EntitySpaces.Interfaces.IMetadata  Meta
		{
			get { return ConsignmentSubLookupMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{
			return "ConsignmentSubLookupCollection";
		}	
		
		#region LoadPageBy functions
	
		/// <summary>
		/// Loads a page of ConsignmentSubLookup records using an order by.
		/// </summary>
		/// <param name="pageSize"> Size of each page.</param>
		/// <param name="pageNumber">One based with which page to get.</param>
		/// <param name="orderByItem">Order By clause items</param>
		/// <returns></returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{ 
			var qry = new ConsignmentSubLookupQuery();				
			// PageNumber is one based, so with PageSize 20 and PageNumber 3 the query returns rows
			// 41 to 60 of the ordered set.
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;

			// An empty params array adds no ORDER BY, so row order across pages is whatever the
			// database returns.
			if (orderByItem.Length > 0)
			{
				qry.OrderBy(orderByItem);
			}

			return this.Load(qry);
		}
		
		/// <summary>
		/// Loads a page of ConsignmentSubLookup records using a single column order by.
		/// </summary>
		/// <param name="pageSize"> Size of each page.</param>
		/// <param name="pageNumber">One based with which page to get.</param>
		/// <param name="columnName">Name of the column to order by.  Supports aggregates.</param>
		/// <param name="direction">Ascending or Descending</param>
		/// <returns></returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{ 
			var qry = new ConsignmentSubLookupQuery();
				
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
			
			// Only an empty string skips ordering. Any other value, null included, is passed to
			// OrderBy as it stands.
			if (columnName != String.Empty)
			{
				qry.OrderBy(columnName, direction);
			}
			
			return this.Load(qry);
		}

		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;

			ConsignmentSubLookupQuery qry = new ConsignmentSubLookupQuery();
            // The count query follows the collection's forced database group, so it runs against
            // the same database as the collection.
            qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			qry.es.CountAll = true;
            // ExecuteScalar returns object. A count above Int32.MaxValue, or a non-int scalar,
            // makes this cast throw.
            int count = (int)qry.ExecuteScalar();

            DateTime stop = DateTime.UtcNow;
            ConsignmentSubLookup.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}


     #endregion
     	
		#region LoadPageByIdClientConsignmentPossibleNumber functions
	
		/// <summary>
		/// Loads a page of ConsignmentSubLookup records using an order by.
		/// </summary>
        /// <param name="idClient">System.Int64 - esNull.ThrowException, esNull.SetToZero, esNull.SetToNull, esNull.SetToEmpty</param>
        /// <param name="consignmentPossibleNumber">System.String - esNull.ThrowException, esNull.SetToZero, esNull.SetToNull, esNull.SetToEmpty</param>
		/// <param name="pageSize"> Size of each page.</param>
		/// <param name="pageNumber">One based with which page to get.</param>
		/// <param name="orderByItem">Order By clause items</param>
		/// <returns></returns>
		public virtual bool LoadPageByIdClientConsignmentPossibleNumber(Int64 idClient, String consignmentPossibleNumber, int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{ 
			var qry = new ConsignmentSubLookupQuery();				
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				qry.OrderBy(orderByItem);
			}

			// Both conditions are joined with AND, so a row must match the client and the number
			// together. A null number compares with SQL equality, which matches no row.
			qry.Where
			(
				qry.IdClient.Equal(idClient), 
				qry.ConsignmentPossibleNumber.Equal(consignmentPossibleNumber)
			);
			
			return this.Load(qry);
		}
		
		/// <summary>
		/// Counts the ConsignmentSubLookup records for a client and possible consignment number.
		/// </summary>
        /// <param name="idClient">System.Int64 - esNull.ThrowException, esNull.SetToZero, esNull.SetToNull, esNull.SetToEmpty</param>
        /// <param name="consignmentPossibleNumber">System.String - esNull.ThrowException, esNull.SetToZero, esNull.SetToNull, esNull.SetToEmpty</param>
		public virtual int GetRecordCountByIdClientConsignmentPossibleNumber(Int64 idClient, String consignmentPossibleNumber)
		{
			DateTime start = DateTime.UtcNow;

			ConsignmentSubLookupQuery qry = new ConsignmentSubLookupQuery();
			qry.es.CountAll = true;

			qry.Where
			(
				qry.IdClient.Equal(idClient), 
				qry.ConsignmentPossibleNumber.Equal(consignmentPossibleNumber)
			);
			
            int count = (int)qry.ExecuteScalar();

            DateTime stop = DateTime.UtcNow;
            ConsignmentSubLookup.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Loads a page of ConsignmentSubLookup records using a single column order by.
		/// </summary>
        /// <param name="idClient">System.Int64 - esNull.ThrowException, esNull.SetToZero, esNull.SetToNull, esNull.SetToEmpty</param>
        /// <param name="consignmentPossibleNumber">System.String - esNull.ThrowException, esNull.SetToZero, esNull.SetToNull, esNull.SetToEmpty</param>
		/// <param name="pageSize"> Size of each page.</param>
		/// <param name="pageNumber">One based with which page to get.</param>
		/// <param name="columnName">Name of the column to order by.  Supports aggregates.</param>
		/// <param name="direction">Ascending or Descending</param>
		/// <returns></returns>
		public virtual bool LoadPageByIdClientConsignmentPossibleNumber(Int64 idClient, String consignmentPossibleNumber, int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{ 
			var qry = new ConsignmentSubLookupQuery();
				
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
			
			if (columnName != String.Empty)
			{
				qry.OrderBy(columnName, direction);
			}
			
			qry.Where
			(
				qry.IdClient.Equal(idClient), 
				qry.ConsignmentPossibleNumber.Equal(consignmentPossibleNumber)
			);
			
			return this.Load(qry);
		}

        public virtual bool LoadByIdClientConsignmentPossibleNumber(Int64 idClient, String consignmentPossibleNumber)
        {
            // The connection's SqlAccessType picks the path. Both build a WHERE clause, because
            // the primary-key procedure named in the metadata cannot filter by these columns.
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByIdClientConsignmentPossibleNumberDynamic(idClient, consignmentPossibleNumber);
            else
                return this.LoadByIdClientConsignmentPossibleNumberStoredProcedure(idClient, consignmentPossibleNumber);
        }

        /// <summary>
        /// Loads a collection of ConsignmentSubLookup objects.
        /// </summary>
        /// <param name="idClient">System.Int64 - esNull.ThrowException, esNull.SetToZero, esNull.SetToNull, esNull.SetToEmpty</param>
        /// <param name="consignmentPossibleNumber">System.String - esNull.ThrowException, esNull.SetToZero, esNull.SetToNull, esNull.SetToEmpty</param>
        private bool LoadByIdClientConsignmentPossibleNumberDynamic(Int64 idClient, String consignmentPossibleNumber)
        {

            ConsignmentSubLookupQuery query = new ConsignmentSubLookupQuery();
            query.Where(query.IdClient == idClient, query.ConsignmentPossibleNumber == consignmentPossibleNumber);
            return this.Load(query);
        }

        /// <summary>
        /// Loads a collection of ConsignmentSubLookup objects.
        /// </summary>
        /// <param name="idClient">System.Int64 - esNull.ThrowException, esNull.SetToZero, esNull.SetToNull, esNull.SetToEmpty</param>
        /// <param name="consignmentPossibleNumber">System.String - esNull.ThrowException, esNull.SetToZero, esNull.SetToNull, esNull.SetToEmpty</param>
        private bool LoadByIdClientConsignmentPossibleNumberStoredProcedure(Int64 idClient, String consignmentPossibleNumber)
        {
            return this.LoadByIdClientConsignmentPossibleNumberDynamic(idClient, consignmentPossibleNumber);
        }

     #endregion
     	
		#region LoadPageByIdConsignment functions
	
		/// <summary>
		/// Loads a page of ConsignmentSubLookup records using an order by.
		/// </summary>
        /// <param name="idConsignment">System.Int64 - esNull.ThrowException, esNull.SetToZero, esNull.SetToNull, esNull.SetToEmpty</param>
		/// <param name="pageSize"> Size of each page.</param>
		/// <param name="pageNumber">One based with which page to get.</param>
		/// <param name="orderByItem">Order By clause items</param>
		/// <returns></returns>
		public virtual bool LoadPageByIdConsignment(Int64 idConsignment, int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{ 
			var qry = new ConsignmentSubLookupQuery();				
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				qry.OrderBy(orderByItem);
			}

			qry.Where(qry.IdConsignment.Equal(idConsignment));
			
			return this.Load(qry);
		}
		
		/// <summary>
		/// Counts the ConsignmentSubLookup records for a consignment.
		/// </summary>
        /// <param name="idConsignment">System.Int64 - esNull.ThrowException, esNull.SetToZero, esNull.SetToNull, esNull.SetToEmpty</param>
		public virtual int GetRecordCountByIdConsignment(Int64 idConsignment)
		{
			DateTime start = DateTime.UtcNow;

			ConsignmentSubLookupQuery qry = new ConsignmentSubLookupQuery();
			qry.es.CountAll = true;

			qry.Where(qry.IdConsignment.Equal(idConsignment));
			
            int count = (int)qry.ExecuteScalar();

            DateTime stop = DateTime.UtcNow;
            ConsignmentSubLookup.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Loads a page of ConsignmentSubLookup records using a single column order by.
		/// </summary>
        /// <param name="idConsignment">System.Int64 - esNull.ThrowException, esNull.SetToZero, esNull.SetToNull, esNull.SetToEmpty</param>
		/// <param name="pageSize"> Size of each page.</param>
		/// <param name="pageNumber">One based with which page to get.</param>
		/// <param name="columnName">Name of the column to order by.  Supports aggregates.</param>
		/// <param name="direction">Ascending or Descending</param>
		/// <returns></returns>
		public virtual bool LoadPageByIdConsignment(Int64 idConsignment, int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{ 
			var qry = new ConsignmentSubLookupQuery();
				
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
			
			if (columnName != String.Empty)
			{
				qry.OrderBy(columnName, direction);
			}
			
			qry.Where(qry.IdConsignment.Equal(idConsignment));
			
			return this.Load(qry);
		}

        public virtual bool LoadByIdConsignment(Int64 idConsignment)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByIdConsignmentDynamic(idConsignment);
            else
                return this.LoadByIdConsignmentStoredProcedure(idConsignment);
        }

        /// <summary>
        /// Loads a collection of ConsignmentSubLookup objects.
        /// </summary>
        /// <param name="idConsignment">System.Int64 - esNull.ThrowException, esNull.SetToZero, esNull.SetToNull, esNull.SetToEmpty</param>
        private bool LoadByIdConsignmentDynamic(Int64 idConsignment)
        {

            ConsignmentSubLookupQuery query = new ConsignmentSubLookupQuery();
            query.Where(query.IdConsignment == idConsignment);
            return this.Load(query);
        }

        /// <summary>
        /// Loads a collection of ConsignmentSubLookup objects.
        /// </summary>
        /// <param name="idConsignment">System.Int64 - esNull.ThrowException, esNull.SetToZero, esNull.SetToNull, esNull.SetToEmpty</param>
        private bool LoadByIdConsignmentStoredProcedure(Int64 idConsignment)
        {
            return this.LoadByIdConsignmentDynamic(idConsignment);
        }

     #endregion

		[BrowsableAttribute( false )]
		public ConsignmentSubLookupQuery Query
		{
			get
			{
				// The query is made lazily and wired to the collection on first access, so Query
				// is never null.
				if(this.query==null)
				{
					this.query = new ConsignmentSubLookupQuery();
					InitQuery(this.query);
				}
				return this.query;
			}
		}
		
		public bool Load(ConsignmentSubLookupQuery query)
		{
            DateTime start = DateTime.UtcNow;
			// The given query replaces any earlier one, so the Query property and GetDynamicQuery
			// return this instance after Load.
			this.query = query;
            // The collection takes its database group from the query it loads. Whatever
            // ForceDataBaseGroup set on the collection is overwritten, and the entities below are
            // tagged with the query's group.
            forceDatabaseGroup = this.query.forceDatabaseGroup;
			// This must run before Load so that OnQueryLoaded fills this collection. It also lends
			// the collection's connection to a query that has none of its own.
			InitQuery(this.query);
			bool val = this.Query.Load();
            DateTime stop = DateTime.UtcNow;

            ConsignmentSubLookup.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);

            // Only a positive group is passed to the loaded entities. With 0 or a negative value,
            // each entity keeps the connection it chose for itself.
            if (forceDatabaseGroup > 0)
            {
                foreach (ConsignmentSubLookup entity in this)
                {
                    entity.ForceDataBaseGroup(forceDatabaseGroup);
                }
            }

			return val;
		}

		override protected esDynamicQuery GetDynamicQuery()
		{
			// This follows the same lazy rule as the Query property, so the base class always gets
			// a query wired to this collection.
			if(this.query==null)
			{
				this.query = new ConsignmentSubLookupQuery();
				InitQuery(this.query);
			}
			return this.query;
		}
		protected void InitQuery(ConsignmentSubLookupQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A query that already has a connection keeps it. This is how a read-only or forced
			// query stays on its own database when a collection loads it.
			if(!query.es2.HasConnection && ((IEntityCollection)this).Connection != null)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		/// <summary>
		/// The base class calls this for queries it builds itself. The cast throws for any query of
		/// another type.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query) { InitQuery((ConsignmentSubLookupQuery)query); }
    }



	[Serializable]
	abstract public class esConsignmentSubLookupQuery : esDynamicQuery
	{
        /// <summary>
        /// A value of 0 means no forced database group. The read and write methods below pass this
        /// value on when they name the connection.
        /// </summary>
        internal Int32 forceDatabaseGroup = 0;

        public esConsignmentSubLookupQuery()
		{
			// The query's forceDatabaseGroup is still 0 at this point. A new query starts on the
			// SQL1RO connection, while a new collection starts on SQL1.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "ConsignmentSubLookup", "Constructor");
		}
		
		public void ReadWriteDb()
		{
            // The connection is renamed using the current database group, so call
            // ForceDataBaseGroup first if a group is needed.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentSubLookup", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "ConsignmentSubLookup", "ReadOnlyForceDb");
		}

        /// <summary>
        /// Must call before first use of DataTable propery.
        /// </summary>
        /// <param name="databaseGroupEnumVal"></param>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            // The database group is stored first because the connection name is worked out from
            // it. Calling this after the query has run does not move the rows already read.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentSubLookup", "ForceDataBaseGroup");
        }


        /// <summary>
        /// Gets All Query for Config Purposes, Directs to ReadOnly, Use sparingly and for legitimate cross-database queries ONLY!
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            // Group 0 is always passed here, whatever forceDatabaseGroup holds, so this query goes
            // to the plain read-only forced database.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ConsignmentSubLookup", "ForceSQL1CAREWHENUSED");
        }

		protected override EntitySpaces.Interfaces.IMetadata  Meta
		{
			get { return ConsignmentSubLookupMetadata.Meta(); }
		}
		
		public int GetRecordCount()
		{
            DateTime start = DateTime.UtcNow;
			
			// CountAll is switched on only for this call and reset straight after, so the same
			// query object can still be loaded as rows. If ExecuteScalar throws, the reset is
			// skipped and the flag stays on.
			this.es.CountAll = true;
            int count = (int)this.ExecuteScalar();
            this.es.CountAll = false;

            DateTime stop = DateTime.UtcNow;
            ConsignmentSubLookup.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}
		 
		/// <summary>
		/// Each getter returns a new esQueryItem bound to this query. Conditions built from it
		/// belong to this query only.
		/// </summary>
		public esQueryItem IdConsignmentSubLookup
		{
			get { return new esQueryItem(this, ConsignmentSubLookupMetadata.ColumnNames.IdConsignmentSubLookup, esSystemType.Int64); }
		} 
		
		public esQueryItem IdConsignment
		{
			get { return new esQueryItem(this, ConsignmentSubLookupMetadata.ColumnNames.IdConsignment, esSystemType.Int64); }
		} 
		
		public esQueryItem ConsignmentSubLookupCreatedDate
		{
			get { return new esQueryItem(this, ConsignmentSubLookupMetadata.ColumnNames.ConsignmentSubLookupCreatedDate, esSystemType.DateTime); }
		} 
		
		public esQueryItem ConsignmentPossibleNumber
		{
			get { return new esQueryItem(this, ConsignmentSubLookupMetadata.ColumnNames.ConsignmentPossibleNumber, esSystemType.String); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, ConsignmentSubLookupMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		} 
		
		public esQueryItem ConsignmentSubLookupEnabled
		{
			get { return new esQueryItem(this, ConsignmentSubLookupMetadata.ColumnNames.ConsignmentSubLookupEnabled, esSystemType.Boolean); }
		} 
		
	}



    [Serializable]
	public class ConsignmentSubLookupMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor

        private static ConsignmentSubLookupMetadata meta;
        protected static Dictionary<string, MapToMeta> mapDelegates;
        /// <summary>
        /// Each metadata instance has its own list, but Meta() always hands out the one shared
        /// static instance.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();

        public ConsignmentSubLookupMetadata()
        {
            m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;


            // The ordinals 0 to 5 give the column order. They must match the order of the table's
            // columns and of the ColumnNames constants.
            c = new esColumnMetadata(ColumnNames.IdConsignmentSubLookup, 0, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = PropertyNames.IdConsignmentSubLookup;
            // The primary key is an identity column, so inserts must not supply it. Its value is
            // read back from the database.
            c.IsInPrimaryKey = true;
            c.IsAutoIncrement = true;
            // Precision 19 is the number of digits in a bigint, which matches the Int64 CLR type.
            c.NumericPrecision = 19;
            m_columns.Add(c);

            c = new esColumnMetadata(ColumnNames.IdConsignment, 1, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = PropertyNames.IdConsignment;
            c.NumericPrecision = 19;
            // IdConsignment, ConsignmentPossibleNumber and IdClient are nullable. CreatedDate and
            // Enabled are not marked nullable.
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata(ColumnNames.ConsignmentSubLookupCreatedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = PropertyNames.ConsignmentSubLookupCreatedDate;
            m_columns.Add(c);

            c = new esColumnMetadata(ColumnNames.ConsignmentPossibleNumber, 3, typeof(System.String), esSystemType.String);
            c.PropertyName = PropertyNames.ConsignmentPossibleNumber;
            // The text is limited to 100 characters, and esDefault maps it to varchar, so only
            // single-byte text is kept intact.
            c.CharacterMaxLength = 100;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata(ColumnNames.IdClient, 4, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = PropertyNames.IdClient;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata(ColumnNames.ConsignmentSubLookupEnabled, 5, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = PropertyNames.ConsignmentSubLookupEnabled;
            m_columns.Add(c);

        }
		#endregion
		
        /// <summary>
        /// This returns the single instance created during type initialization. It is never null
        /// once the type is loaded.
        /// </summary>
        static public ConsignmentSubLookupMetadata Meta()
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
            get { return base.m_columns; }
        }

        public List<string> MergeFieldList
        {
            get { return mergeFieldList; }
        }

        #region ColumnNames
        public class ColumnNames
        {
            public const string IdConsignmentSubLookup = "IdConsignmentSubLookup";
            public const string IdConsignment = "IdConsignment";
            public const string ConsignmentSubLookupCreatedDate = "ConsignmentSubLookupCreatedDate";
            public const string ConsignmentPossibleNumber = "ConsignmentPossibleNumber";
            public const string IdClient = "IdClient";
            public const string ConsignmentSubLookupEnabled = "ConsignmentSubLookupEnabled";
        }
        #endregion

        #region PropertyNames
        public class PropertyNames
        {
            public const string IdConsignmentSubLookup = "IdConsignmentSubLookup";
            public const string IdConsignment = "IdConsignment";
            public const string ConsignmentSubLookupCreatedDate = "ConsignmentSubLookupCreatedDate";
            public const string ConsignmentPossibleNumber = "ConsignmentPossibleNumber";
            public const string IdClient = "IdClient";
            public const string ConsignmentSubLookupEnabled = "ConsignmentSubLookupEnabled";
        }
        #endregion

        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            // The dictionary indexer throws KeyNotFoundException for a map name that was never
            // registered. The null test covers only a registered null delegate.
            MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
        }

        #region MAP esDefault

        static private int RegisterDelegateesDefault()
        {
            // This is only executed once per the life of the application
            lock (typeof(ConsignmentSubLookupMetadata))
            {
                if (ConsignmentSubLookupMetadata.mapDelegates == null)
                {
                    ConsignmentSubLookupMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (ConsignmentSubLookupMetadata.meta == null)
                {
                    ConsignmentSubLookupMetadata.meta = new ConsignmentSubLookupMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                // The map is built at once here, so the first data call does not pay for it.
                mapMethod("esDefault");
            }
            return 0;
        }

        private esProviderSpecificMetadata esDefault(string mapName)
        {
            // The result is built once and then cached. Whatever name is passed in, the metadata
            // is stored and returned under the "esDefault" key.
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


                meta.AddTypeMap("IdConsignmentSubLookup", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("IdConsignment", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("ConsignmentSubLookupCreatedDate", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("ConsignmentPossibleNumber", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("ConsignmentSubLookupEnabled", new esTypeMap("bit", "System.Boolean"));



                // Source and Destination are the same table, so reads and writes use the same
                // name.
                meta.Source = "ConsignmentSubLookup";
                meta.Destination = "ConsignmentSubLookup";
                
                meta.spInsert = "proc_ConsignmentSubLookupInsert";                
                meta.spUpdate = "proc_ConsignmentSubLookupUpdate";        
                meta.spDelete = "proc_ConsignmentSubLookupDelete";
                meta.spLoadAll = "proc_ConsignmentSubLookupLoadAll";
                meta.spLoadByPrimaryKey = "proc_ConsignmentSubLookupLoadByPrimaryKey";
                

                m_providerMetadataMaps["esDefault"] = meta;
            }

            return m_providerMetadataMaps["esDefault"];
        }

        #endregion

        /// <summary>
        /// This static initializer runs once per AppDomain when the type is first used. It builds
        /// the shared metadata and registers the esDefault map before Meta() can be called. The int
        /// it stores is not used.
        /// </summary>
        static private int _esDefault = RegisterDelegateesDefault();
	}



}
