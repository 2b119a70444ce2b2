/*
 * Provides the EntitySpaces data-access layer for RateServicePriceRow records: an abstract
 * collection that loads rows through paged, filtered or stored-procedure queries, an abstract
 * query type exposing typed column items, and a metadata class describing the thirteen columns and
 * their SQL types. Connection names come from SessionData.Instance.GetSqlConnName: the collection
 * and every ForceDataBaseGroup call use SQL1, while a new query starts on SQL1RO and can be
 * switched. Dynamic loads pass through Load(query), which reconciles the database group between
 * collection and query, wires the query to the collection via InitQuery, times the call and logs
 * it, then pushes the group onto each loaded entity. The metadata is a single shared instance
 * created by a static initializer that also registers and builds the esDefault map.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.ComponentModel;
using DataAccess;

namespace BusinessObjects
{	
	
	[Serializable]
	abstract public class esRateServicePriceRowCollection : esEntityCollection<RateServicePriceRow>
	{
		/// <summary>
		/// forceDatabaseGroup has not been assigned yet, so the read-write SQL1 connection name is
		/// resolved with group 0; ForceDataBaseGroup resolves it again once a group is chosen.
		/// </summary>
		public esRateServicePriceRowCollection()
		{
	
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServicePriceRow", "Constructor");
		}

		/// <summary>
		/// Database group this collection targets; 0 means no group is forced, and Load passes a
		/// value on to the query and to loaded entities only when it is above 0.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// Call this before Load so that a query without its own group inherits this one; the
		/// connection name is resolved again for the new group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServicePriceRow", "ForceDataBaseGroup");
		}
	
		/// <summary>
		/// Returns the same shared metadata instance that the query type's Meta returns.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return RateServicePriceRowMetadata.Meta(); }
		}
		
		protected override  string GetCollectionName() 
		{
			return "RateServicePriceRowCollection";
		}
			
		
		#region LoadPageByFromDynamic
		
		/// <summary>
		/// Loads the results from the database using the specified page size and 
		/// page number.
		/// </summary>
		/// <param name="pageSize">The number of records each page should have.</param>
		/// <param name="pageNumber">The page number to return. The first page
		/// being 0, the second being 1, etc.</param>
		/// <param name="orderByItem">An unlimited list of esOrderByItem objects.</param>
		/// <returns></returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// A fresh query is built on every call, and Load then makes it the collection's query,
			// replacing any earlier one; for example, pageSize 50 and pageNumber 2 give rows 101
			// to 150 under the zero-based numbering above.
			RateServicePriceRowQuery query = new RateServicePriceRowQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// With an empty list no OrderBy is added, so the row order within the page is whatever
			// the database returns.
			if(orderByItem.Length > 0) query.OrderBy(orderByItem);
			
			return this.Load(query);
		}

		/// <summary>
		/// Loads the results from the database using the specified page size and 
		/// page number.
		/// </summary>
		/// <param name="pageSize">The number of records each page should have.</param>
		/// <param name="pageNumber">The page number to return. The first page
		/// being 0, the second being 1, etc.</param>
		/// <param name="columnName">A string column name you want to sort on.</param>
		/// <param name="direction">The sort direction, ASC or DESC.</param>
		/// <returns></returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			RateServicePriceRowQuery query = new RateServicePriceRowQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only the empty string skips sorting; any other name is passed to OrderBy unchanged.
			if(columnName != String.Empty) query.OrderBy(columnName, direction);

			return this.Load(query);
		}
		#endregion

		#region GetRecordCount
		/// <summary>
		/// Counts with a separate query, so the collection's own query and its loaded rows are left
		/// untouched.
		/// </summary>
		public virtual int GetRecordCount()
		{
		    DateTime dtStart = DateTime.UtcNow;

			RateServicePriceRowQuery query = new RateServicePriceRowQuery();
			// ForceDataBaseGroup switches the count query from its default SQL1RO name to SQL1,
			// even when the group is 0.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// Return a count regardless of where clause
			query.es.CountAll = true;

		    // The cast unboxes the scalar, so the provider must return an Int32 for the count.
		    int j = (Int32)query.ExecuteScalar();

		    DateTime dtEnd = DateTime.UtcNow;

		    // The UTC timestamps taken around the call give the duration; the count is logged as
		    // the row figure together with the text of this.Query's last query, and reading
		    // this.Query creates and initializes the collection's query if it has none yet.
		    RateServicePriceRow.LogDatabasePerformance(
		            dtStart,
		            dtEnd,
		            QueryTypes.RecordCount,
		            j,
		            this.Query.es.LastQuery);

			return j;
		}
		#endregion		
		
		#region LoadPage by with where parameters expanded
		/// <summary>
		/// Both equality conditions are passed together to one Where call; the paging and ordering
		/// rules are the same as in LoadPageBy.
		/// </summary>
		public virtual bool LoadPageByIdRateServicePriceRateServicePriceRowStatus(long idRateServicePrice, int rateServicePriceRowStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RateServicePriceRowQuery query = new RateServicePriceRowQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0) query.OrderBy(orderByItem);
			
			query.Where(query.IdRateServicePrice == idRateServicePrice, query.RateServicePriceRowStatus == rateServicePriceRowStatus);
			return this.Load(query);
		}

		/// <summary>
		/// The count query keeps the connection name its constructor resolves, SQL1RO with group 0,
		/// because no group is forced on it here.
		/// </summary>
		public virtual int GetRecordCountByIdRateServicePriceRateServicePriceRowStatus(long idRateServicePrice, int rateServicePriceRowStatus)
		{
		    DateTime dtStart = DateTime.UtcNow;

			RateServicePriceRowQuery query = new RateServicePriceRowQuery();
			query.es.CountAll = true;
			query.Where(query.IdRateServicePrice == idRateServicePrice, query.RateServicePriceRowStatus == rateServicePriceRowStatus);
            Int32 intRecords = (Int32)query.ExecuteScalar();

		    DateTime dtEnd = DateTime.UtcNow;

		    RateServicePriceRow.LogDatabasePerformance(
		            dtStart,
		            dtEnd,
		            QueryTypes.RecordCount,
		            intRecords,
		            this.Query.es.LastQuery);

			return intRecords;
		}

		/// <summary>
		/// Same filter as the overload above, with the column-name sort; an empty column name
		/// leaves the query unordered.
		/// </summary>
		public virtual bool LoadPageByIdRateServicePriceRateServicePriceRowStatus(long idRateServicePrice, int rateServicePriceRowStatus, int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			RateServicePriceRowQuery query = new RateServicePriceRowQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(columnName != String.Empty)query.OrderBy(columnName, direction);
			query.Where(query.IdRateServicePrice == idRateServicePrice, query.RateServicePriceRowStatus == rateServicePriceRowStatus);
			return this.Load(query);
		}
		#endregion		

		#region LoadByIdRateServicePriceRateServicePriceRowStatus
		/// <summary>
		/// DynamicSQL builds a query in code; every other access type falls through to the
		/// stored-procedure path.
		/// </summary>
		public virtual bool LoadByIdRateServicePriceRateServicePriceRowStatus(long idRateServicePrice, int rateServicePriceRowStatus)
		{
			switch (this.es.Connection.SqlAccessType)
			{
				case esSqlAccessType.DynamicSQL:
					return this.LoadByIdRateServicePriceRateServicePriceRowStatusDynamic(idRateServicePrice, rateServicePriceRowStatus);
				default:
					return this.LoadByIdRateServicePriceRateServicePriceRowStatusStoredProcedure(idRateServicePrice, rateServicePriceRowStatus);
			}
		}

		/// <summary>
		/// Goes through Load(RateServicePriceRowQuery), so group reconciliation, entity tagging and
		/// timing logs all apply.
		/// </summary>
		private bool LoadByIdRateServicePriceRateServicePriceRowStatusDynamic(long idRateServicePrice, int rateServicePriceRowStatus)
		{
			RateServicePriceRowQuery query = new RateServicePriceRowQuery();
			query.Where(query.IdRateServicePrice == idRateServicePrice, query.RateServicePriceRowStatus == rateServicePriceRowStatus);
			return this.Load(query);
		}

		/// <summary>
		/// Uses the base Load(esQueryType, ...) overload rather than
		/// Load(RateServicePriceRowQuery), so that method's group handling and performance logging
		/// do not run on this path.
		/// </summary>
		private bool LoadByIdRateServicePriceRateServicePriceRowStatusStoredProcedure(long idRateServicePrice, int rateServicePriceRowStatus)
		{
			esParameters parms = new esParameters();
			// The parameter names match the column names, which is what the procedure named by
			// es.spLoadByPrimaryKey receives.
			parms.Add("IdRateServicePrice", idRateServicePrice);		parms.Add("RateServicePriceRowStatus", rateServicePriceRowStatus);		
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion

		/// <summary>
		/// For example, with the collection forced to group 3 and a query at 0, the query is forced
		/// to 3 and every loaded entity is tagged 3; a query forced to 5 instead sets the
		/// collection to 5.
		/// </summary>
		public bool Load(RateServicePriceRowQuery query)
		{
		    DateTime dtStart = DateTime.UtcNow;

			this.query = query;
			// Adopts the query's database group, when it has one; a query with none is given this
			// collection's group, so the rows are read from and later saved to the same group.
			if(this.query.forceDatabaseGroup > 0) this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			else if(this.forceDatabaseGroup > 0) this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// InitQuery must run before Load so that the loaded rows reach the collection through
			// OnQueryLoaded and the query has a connection.
			this.InitQuery(this.query);
		    // this.Query returns the query just assigned, since the field is no longer null.
		    bool r = this.Query.Load();

		    DateTime dtEnd = DateTime.UtcNow;

		    // Count, read after the load, is the number of rows the query returned.
		    RateServicePriceRow.LogDatabasePerformance(
		            dtStart,
		            dtEnd,
		            QueryTypes.Load,
		            this.Count,
		            this.query.es.LastQuery);

			// Tagging each entity makes its later saves use the same group the rows were read
			// from.
			if(this.forceDatabaseGroup > 0)
			{
				foreach (RateServicePriceRow entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return r;
		}
	
		/// <summary>
		/// Creates and initializes the query lazily, exactly as the Query getter does, so both
		/// always return the same instance.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new RateServicePriceRowQuery();
				this.InitQuery(query);
			}
			return query;
		}
		
		/// <summary>
		/// OnLoadDelegate routes the query's loaded data into this collection; the connection is
		/// copied only when the query reports none, so a query that already has one keeps it.
		/// </summary>
		protected void InitQuery(RateServicePriceRowQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast requires the query to be a RateServicePriceRowQuery and throws
			// InvalidCastException for any other type.
			this.InitQuery((RateServicePriceRowQuery)query);
		}
		
		#region Query Logic
		/// <summary>
		/// Hidden from designer property grids; the getter creates the query on first access.
		/// </summary>
		[BrowsableAttribute( false )]
		public RateServicePriceRowQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new RateServicePriceRowQuery();
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}
		#endregion
	
		/// <summary>
		/// Current query of the collection, set by Load or created lazily by Query and
		/// GetDynamicQuery.
		/// </summary>
		private RateServicePriceRowQuery query;


	}



	[Serializable]
	abstract public class esRateServicePriceRowQuery : esDynamicQuery
	{

		/// <summary>
		/// Group used when resolving the query's connection names; it is still 0 when the
		/// constructor runs.
		/// </summary>
		internal int forceDatabaseGroup;
		public esRateServicePriceRowQuery()
		{
			// New queries default to the read-only SQL1RO connection with group 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "RateServicePriceRow", "Constructor");
		}

		public void ReadWriteDb()
		{
			// Switches to the read-write SQL1 name while keeping the current group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServicePriceRow", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			// Switches to SQL1RO_Force with the current group, so call ForceDataBaseGroup first if
			// both are needed, because ForceDataBaseGroup resets the name to SQL1.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "RateServicePriceRow", "ReadOnlyForceDb");
		}
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Stores the group and always resolves the SQL1 read-write name, undoing any earlier
			// read-only choice.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServicePriceRow", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Resolves SQL1RO_Force with group 0 passed explicitly; the stored forceDatabaseGroup
			// field is left unchanged.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "RateServicePriceRow", "ForceSQL1CAREWHENUSED");
		}

		protected override IMetadata Meta
		{
			get { return RateServicePriceRowMetadata.Meta(); }
		}

		
		/// <summary>
		/// Sets CountAll for a single scalar call and clears it afterwards so the same query can
		/// still be loaded; if ExecuteScalar throws, the reset line is not reached and CountAll
		/// stays true.
		/// </summary>
		public int GetRecordCount()
		{
		    DateTime dtStart = DateTime.UtcNow;

			this.es.CountAll = true;
			int j = (Int32)this.ExecuteScalar();
			this.es.CountAll = false;

		    DateTime dtEnd = DateTime.UtcNow;

		    RateServicePriceRow.LogDatabasePerformance(
		            dtStart,
		            dtEnd,
		            QueryTypes.RecordCount,
		            j,
		            this.es.LastQuery);

			return j;
		}

		/// <summary>
		/// Each access returns a new esQueryItem bound to this query, carrying the column name and
		/// type used when building Where and OrderBy expressions.
		/// </summary>
		public esQueryItem IdRateServicePriceRow
		{
			get { return new esQueryItem(this, RateServicePriceRowMetadata.ColumnNames.IdRateServicePriceRow, esSystemType.Int64); }
		} 
		
		public esQueryItem IdRateServicePrice
		{
			get { return new esQueryItem(this, RateServicePriceRowMetadata.ColumnNames.IdRateServicePrice, esSystemType.Int64); }
		} 
		
		public esQueryItem IdRateServiceRoute
		{
			get { return new esQueryItem(this, RateServicePriceRowMetadata.ColumnNames.IdRateServiceRoute, esSystemType.Int64); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, RateServicePriceRowMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		} 
		
		public esQueryItem IdRate
		{
			get { return new esQueryItem(this, RateServicePriceRowMetadata.ColumnNames.IdRate, esSystemType.Int64); }
		} 
		
		public esQueryItem IdRateServiceType
		{
			get { return new esQueryItem(this, RateServicePriceRowMetadata.ColumnNames.IdRateServiceType, esSystemType.Int64); }
		} 
		
		public esQueryItem RateServicePriceRowCreatedDate
		{
			get { return new esQueryItem(this, RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowCreatedDate, esSystemType.DateTime); }
		} 
		
		public esQueryItem RateServicePriceRowCreatedIdUser
		{
			get { return new esQueryItem(this, RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowCreatedIdUser, esSystemType.Int64); }
		} 
		
		public esQueryItem RateServicePriceRowRate
		{
			get { return new esQueryItem(this, RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowRate, esSystemType.Decimal); }
		} 
		
		public esQueryItem RateServicePriceRowStatus
		{
			get { return new esQueryItem(this, RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowStatus, esSystemType.Int32); }
		} 
		
		public esQueryItem RateServicePriceRowRangeFrom
		{
			get { return new esQueryItem(this, RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowRangeFrom, esSystemType.Decimal); }
		} 
		
		public esQueryItem RateServicePriceRowRangeTo
		{
			get { return new esQueryItem(this, RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowRangeTo, esSystemType.Decimal); }
		} 
		
		public esQueryItem RateServicePriceRowUniqueIdIgnoreSchedule
		{
			get { return new esQueryItem(this, RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowUniqueIdIgnoreSchedule, esSystemType.Guid); }
		} 
		
	}



	[Serializable]
	public class RateServicePriceRowMetadata : esMetadata, IMetadata
	{	
		#region Constructor
		/// <summary>
		/// Ordinals run from 0 to 12 in column order; only IdRateServicePriceRow is a primary key
		/// and auto-increment, and every column except it, RateServicePriceRowCreatedDate and
		/// RateServicePriceRowRate is marked nullable.
		/// </summary>
		public RateServicePriceRowMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	
			
			c = new esColumnMetadata(RateServicePriceRowMetadata.ColumnNames.IdRateServicePriceRow, 0, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = RateServicePriceRowMetadata.PropertyNames.IdRateServicePriceRow;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// Precision 19 is used for the Int64 and Decimal columns, and 10 for the Int32 status
			// column.
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RateServicePriceRowMetadata.ColumnNames.IdRateServicePrice, 1, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = RateServicePriceRowMetadata.PropertyNames.IdRateServicePrice;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RateServicePriceRowMetadata.ColumnNames.IdRateServiceRoute, 2, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = RateServicePriceRowMetadata.PropertyNames.IdRateServiceRoute;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RateServicePriceRowMetadata.ColumnNames.IdClient, 3, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = RateServicePriceRowMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RateServicePriceRowMetadata.ColumnNames.IdRate, 4, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = RateServicePriceRowMetadata.PropertyNames.IdRate;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RateServicePriceRowMetadata.ColumnNames.IdRateServiceType, 5, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = RateServicePriceRowMetadata.PropertyNames.IdRateServiceType;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowCreatedDate, 6, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = RateServicePriceRowMetadata.PropertyNames.RateServicePriceRowCreatedDate;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowCreatedIdUser, 7, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = RateServicePriceRowMetadata.PropertyNames.RateServicePriceRowCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowRate, 8, typeof(System.Decimal), esSystemType.Decimal);	
			c.PropertyName = RateServicePriceRowMetadata.PropertyNames.RateServicePriceRowRate;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowStatus, 9, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = RateServicePriceRowMetadata.PropertyNames.RateServicePriceRowStatus;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowRangeFrom, 10, typeof(System.Decimal), esSystemType.Decimal);	
			c.PropertyName = RateServicePriceRowMetadata.PropertyNames.RateServicePriceRowRangeFrom;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowRangeTo, 11, typeof(System.Decimal), esSystemType.Decimal);	
			c.PropertyName = RateServicePriceRowMetadata.PropertyNames.RateServicePriceRowRangeTo;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowUniqueIdIgnoreSchedule, 12, typeof(System.Guid), esSystemType.Guid);	
			c.PropertyName = RateServicePriceRowMetadata.PropertyNames.RateServicePriceRowUniqueIdIgnoreSchedule;
			c.IsNullable = true;
			m_columns.Add(c);
				
		}
		#endregion
		
		/// <summary>
		/// Returns the static instance created by RegisterDelegateesDefault during static
		/// initialization.
		/// </summary>
		static public RateServicePriceRowMetadata Meta()
		{
			return meta;
		}	
		

		/// <summary>
		/// Exposes the base class's data identifier through IMetadata.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always false, so only the single esDefault map is expected.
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
		/// Every column name here is identical to its property name in PropertyNames, so entity
		/// properties map one-to-one onto columns.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdRateServicePriceRow = "IdRateServicePriceRow";
			 public const string IdRateServicePrice = "IdRateServicePrice";
			 public const string IdRateServiceRoute = "IdRateServiceRoute";
			 public const string IdClient = "IdClient";
			 public const string IdRate = "IdRate";
			 public const string IdRateServiceType = "IdRateServiceType";
			 public const string RateServicePriceRowCreatedDate = "RateServicePriceRowCreatedDate";
			 public const string RateServicePriceRowCreatedIdUser = "RateServicePriceRowCreatedIdUser";
			 public const string RateServicePriceRowRate = "RateServicePriceRowRate";
			 public const string RateServicePriceRowStatus = "RateServicePriceRowStatus";
			 public const string RateServicePriceRowRangeFrom = "RateServicePriceRowRangeFrom";
			 public const string RateServicePriceRowRangeTo = "RateServicePriceRowRangeTo";
			 public const string RateServicePriceRowUniqueIdIgnoreSchedule = "RateServicePriceRowUniqueIdIgnoreSchedule";
		}
		#endregion
		
		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdRateServicePriceRow = "IdRateServicePriceRow";
			 public const string IdRateServicePrice = "IdRateServicePrice";
			 public const string IdRateServiceRoute = "IdRateServiceRoute";
			 public const string IdClient = "IdClient";
			 public const string IdRate = "IdRate";
			 public const string IdRateServiceType = "IdRateServiceType";
			 public const string RateServicePriceRowCreatedDate = "RateServicePriceRowCreatedDate";
			 public const string RateServicePriceRowCreatedIdUser = "RateServicePriceRowCreatedIdUser";
			 public const string RateServicePriceRowRate = "RateServicePriceRowRate";
			 public const string RateServicePriceRowStatus = "RateServicePriceRowStatus";
			 public const string RateServicePriceRowRangeFrom = "RateServicePriceRowRangeFrom";
			 public const string RateServicePriceRowRangeTo = "RateServicePriceRowRangeTo";
			 public const string RateServicePriceRowUniqueIdIgnoreSchedule = "RateServicePriceRowUniqueIdIgnoreSchedule";
		}
		#endregion

		/// <summary>
		/// The list starts empty for each instance, and nothing in this class adds to it.
		/// </summary>
		public List<string> MergeFieldList { get { return mergeFieldList; } }
		public System.Collections.Generic.List<string> mergeFieldList = new System.Collections.Generic.List<string>();

		/// <summary>
		/// The Dictionary indexer throws KeyNotFoundException for an unregistered name, so the null
		/// branch is reached only if a null delegate was stored; only "esDefault" is registered
		/// here.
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
		/// MAP esDefault maps to DataSource
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(RateServicePriceRowMetadata))
			{
                // Static fields are initialized in textual order, so both meta and mapDelegates
                // are still null when _esDefault's initializer calls this method, and both are
                // created here.
                if (RateServicePriceRowMetadata.mapDelegates == null)
                {
                    RateServicePriceRowMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (RateServicePriceRowMetadata.meta == null)
                {
                    RateServicePriceRowMetadata.meta = new RateServicePriceRowMetadata();
                }

                // The delegate is bound to the shared meta instance, and invoking it once builds
                // and caches the esDefault map before any query needs it.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException on a duplicate key, so this registration
				// may run only once.
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}		
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the provider map only on the first call for this instance; later calls return
			// the cached map.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			
				// Each entry pairs a column's SQL Server type with its .NET type, for example
				// money with System.Decimal and uniqueidentifier with System.Guid.
				meta.AddTypeMap("IdRateServicePriceRow", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdRateServicePrice", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdRateServiceRoute", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdRate", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdRateServiceType", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("RateServicePriceRowCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("RateServicePriceRowCreatedIdUser", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("RateServicePriceRowRate", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("RateServicePriceRowStatus", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("RateServicePriceRowRangeFrom", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("RateServicePriceRowRangeTo", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("RateServicePriceRowUniqueIdIgnoreSchedule", new esTypeMap("uniqueidentifier", "System.Guid"));			
				


				// Reads and writes both target the RateServicePriceRow table.
				meta.Source = "RateServicePriceRow";
				meta.Destination = "RateServicePriceRow";
				
				// Names of the procedures used under stored-procedure access, including the
				// primary-key load used by the stored-procedure load path above.
				meta.spInsert = "proc_RateServicePriceRowInsert";				
				meta.spUpdate = "proc_RateServicePriceRowUpdate";		
				meta.spDelete = "proc_RateServicePriceRowDelete";
				meta.spLoadAll = "proc_RateServicePriceRowLoadAll";
				meta.spLoadByPrimaryKey = "proc_RateServicePriceRowLoadByPrimaryKey";
				
						
				// Cached under "esDefault", which is the key the final return reads.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion

		static private RateServicePriceRowMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Declared after meta and mapDelegates, so its initializer runs last and fills both of
		/// them when the class is first used.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
