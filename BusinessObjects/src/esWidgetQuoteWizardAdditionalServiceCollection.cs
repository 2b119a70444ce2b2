using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using System;
using System.ComponentModel;


namespace BusinessObjects
{
	/// <summary>
	/// Base collection of additional service rows. The group is forced on the collection, and a
	/// load passes that group on to each entity it returns.
	/// </summary>
	[Serializable]
	abstract public class esWidgetQuoteWizardAdditionalServiceCollection : esEntityCollection<WidgetQuoteWizardAdditionalService>
	{
		internal int forceDatabaseGroup = 0;

		private WidgetQuoteWizardAdditionalServiceQuery query;
		
		public esWidgetQuoteWizardAdditionalServiceCollection()
		{
            // Resolves the read-write connection name with group 0, as in the entity constructor.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizardAdditionalService", "Constructor");

		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizardAdditionalService", "ForceDataBaseGroup");
        }
		protected override IMetadata Meta
		{
			get
			{
			    return WidgetQuoteWizardAdditionalServiceMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Overriding the EntitySpaces's GetCollectionName() method
		/// for both DynamicSql and stored procedure navigation methods.
		/// </summary>
		/// <returns>A string to append to Load, LoadAll() function calls</returns>
		protected override string GetCollectionName()
		{
			// Name used to build the collection's load and load-all calls for both access methods.
			return "WidgetQuoteWizardAdditionalServiceCollection";
		}

        #region Dynamic Methods
		/// <summary>
		/// Loads a page of WidgetQuoteWizardAdditionalService records, optionally ordered.
		/// </summary>
		/// <param name="pageSize">The record count of a page.</param>
		/// <param name="pageNumber">The zero-based page number.</param>
		/// <returns>True if successful, false if not</returns>
		/// <example>
		/// Here is an example of a custom method added to the ProductCollection object.
		/// <code>
		/// public bool LoadPageBy(int pageSize, int pageNumber, esOrderByItem[] orderByItem)
		/// {
		///		ProductQuery query = new ProductQuery();
		///		query.es.PageSize = pageSize;
		///		query.es.PageNumber = pageNumber;
		///		
		///		if(orderByItem.Length != 0)
		///      query.OrderBy(orderByItem);
		///		
		///		return Load(query);
		/// }
		/// </code>
		/// </example>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// A new query starts on the read-only connection in group 0; Load gives it the
			// collection's forced group, if any.
			WidgetQuoteWizardAdditionalServiceQuery query = new WidgetQuoteWizardAdditionalServiceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// With no order items, rows come back in the database's own order, so which rows fall
			// on a page is not fixed.
			if(orderByItem.Length != 0)
				query.OrderBy(orderByItem);
			
			return Load(query);
		}
		
        /// <summary>
        /// Loads a page of records, ordered by the given column when one is named.
        /// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			WidgetQuoteWizardAdditionalServiceQuery query = new WidgetQuoteWizardAdditionalServiceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Only String.Empty skips the ordering. A null column name is passed to OrderBy.
			if(columnName != String.Empty)
				query.OrderBy(columnName, direction);
			
		    return Load(query);
		}
		
		
		/// <summary>
		/// Gets the total number of rows. GetRecordCount() makes a roundtrip to the database.
		/// </summary>
		/// <example>
		/// Here is an example of a custom method added to the ProductCollection object.
		/// <code>
		/// public bool HasASupplier()
		/// {
		///	    if(this.es.DynamicQuery == null)
		///	        this.es.DynamicQuery = new ProductQuery();
		/// 			
		///	    ProductQuery thisQuery = (ProductQuery)this.es.DynamicQuery;
		///	    thisQuery.Where(thisQuery.SupplierID != null);
		///		
		///	    return this.GetRecordCount() > 0;
		/// }
		/// </code>
		/// </example>
		public virtual int GetRecordCount()
		{
		     var sdt = DateTime.UtcNow;
			// Counts every row in the table and ignores any filter on the collection's query.
			WidgetQuoteWizardAdditionalServiceQuery query = new WidgetQuoteWizardAdditionalServiceQuery();
		    // Forcing the group also moves the count to the read-write connection.
		    query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
            var retval = (int) query.ExecuteScalar();
		    var edt = DateTime.UtcNow;
		    // The logged query text comes from this.Query, not the count query, so the log may not
		    // show the SQL that was actually run.
		    WidgetQuoteWizardAdditionalService.LogDatabasePerformance(sdt, edt, QueryTypes.RecordCount, retval, this.Query.es.LastQuery);		    
            return retval;
		}

		public virtual bool LoadPageByIdWidgetQuoteWizardWidgetQuoteWizardAddditionalServiceStatus(long idWidgetQuoteWizard, int widgetQuoteWizardAddditionalServiceStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			WidgetQuoteWizardAdditionalServiceQuery query = new WidgetQuoteWizardAdditionalServiceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length != 0)
				query.OrderBy(orderByItem);
			
			// Both conditions must hold: the rows for one quote that have the given status.
			query.Where(query.IdWidgetQuoteWizard == idWidgetQuoteWizard, query.WidgetQuoteWizardAddditionalServiceStatus == widgetQuoteWizardAddditionalServiceStatus);
			
			return Load(query);
		}
		
		public virtual int GetRecordCountByIdWidgetQuoteWizardWidgetQuoteWizardAddditionalServiceStatus(long idWidgetQuoteWizard, int widgetQuoteWizardAddditionalServiceStatus)
		{
		     var sdt = DateTime.UtcNow;
			WidgetQuoteWizardAdditionalServiceQuery query = new WidgetQuoteWizardAdditionalServiceQuery();
			// This count keeps the default group and the read-only connection, unlike
			// GetRecordCount.
			query.es.CountAll = true;
			query.Where(query.IdWidgetQuoteWizard == idWidgetQuoteWizard, query.WidgetQuoteWizardAddditionalServiceStatus == widgetQuoteWizardAddditionalServiceStatus);
            var retval = (int) query.ExecuteScalar();
		    var edt = DateTime.UtcNow;
		    WidgetQuoteWizardAdditionalService.LogDatabasePerformance(sdt, edt, QueryTypes.RecordCount, retval, this.Query.es.LastQuery);		    
            return retval;
		}
		
		public virtual bool LoadPageByIdWidgetQuoteWizardWidgetQuoteWizardAddditionalServiceStatus(long idWidgetQuoteWizard, int widgetQuoteWizardAddditionalServiceStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			WidgetQuoteWizardAdditionalServiceQuery query = new WidgetQuoteWizardAdditionalServiceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(columnName != String.Empty)
				query.OrderBy(columnName, direction);
			
			query.Where(query.IdWidgetQuoteWizard == idWidgetQuoteWizard, query.WidgetQuoteWizardAddditionalServiceStatus == widgetQuoteWizardAddditionalServiceStatus);
			
		    return Load(query);
		}
		
		public virtual bool LoadByIdWidgetQuoteWizardWidgetQuoteWizardAddditionalServiceStatus(long idWidgetQuoteWizard, int widgetQuoteWizardAddditionalServiceStatus)
		{
			// The collection's own connection access type decides between dynamic SQL and the
			// stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdWidgetQuoteWizardWidgetQuoteWizardAddditionalServiceStatusDynamic(idWidgetQuoteWizard, widgetQuoteWizardAddditionalServiceStatus);
			else
				return this.LoadByIdWidgetQuoteWizardWidgetQuoteWizardAddditionalServiceStatusStoredProcedure(idWidgetQuoteWizard, widgetQuoteWizardAddditionalServiceStatus);
		}
		
        /// <summary>
        /// Loads a collection of WidgetQuoteWizardAdditionalService using a 
        /// 'WHERE' clause.
		/// 
		/// NOTE: Records marked for Deletion will not be Requeryed.
        /// </summary>
		/// <param name="idWidgetQuoteWizard"></param>
		/// <param name="widgetQuoteWizardAddditionalServiceStatus"></param>
		/// <returns>Returns bool</returns>
		private bool LoadByIdWidgetQuoteWizardWidgetQuoteWizardAddditionalServiceStatusDynamic(long idWidgetQuoteWizard, int widgetQuoteWizardAddditionalServiceStatus)
		{
            WidgetQuoteWizardAdditionalServiceQuery query = new WidgetQuoteWizardAdditionalServiceQuery();

			query.Where(query.IdWidgetQuoteWizard == idWidgetQuoteWizard, query.WidgetQuoteWizardAddditionalServiceStatus == widgetQuoteWizardAddditionalServiceStatus);
		
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads a collection of WidgetQuoteWizardAdditionalService using a 
		/// stored procedure.
		/// </summary>
		/// <remarks>
		/// NOTE: Records marked for Deletion will not be Requeryed.
		/// </remarks>
		/// <param name="idWidgetQuoteWizard"></param>
		/// <param name="widgetQuoteWizardAddditionalServiceStatus"></param>
		/// <returns>Returns bool</returns>
		private bool LoadByIdWidgetQuoteWizardWidgetQuoteWizardAddditionalServiceStatusStoredProcedure(long idWidgetQuoteWizard, int widgetQuoteWizardAddditionalServiceStatus)
		{
			esParameters parms = new esParameters();
			parms.Add("IdWidgetQuoteWizard",idWidgetQuoteWizard);
			parms.Add("WidgetQuoteWizardAddditionalServiceStatus",widgetQuoteWizardAddditionalServiceStatus);
			
			// Runs spLoadByPrimaryKey with the quote id and status as parameters.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
	    }

        #endregion
		
		/// <summary>
		/// Created on first use. InitQuery fills the connection only if the query does not already
		/// have one.
		/// </summary>
		[BrowsableAttribute(false)]
		public WidgetQuoteWizardAdditionalServiceQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new WidgetQuoteWizardAdditionalServiceQuery();
                    InitQuery(this.query);
				}
                return this.query;
			}
		}
		
		/// <summary>
		/// Loads this collection.
		/// </summary>
		/// <remarks>
		/// </remarks>
		/// <param name="query">WidgetQuoteWizardAdditionalServiceQuery.</param>
		/// <returns>Returns true if the load was successful.</returns>
	    public bool Load(WidgetQuoteWizardAdditionalServiceQuery query)
	    {
		    var sdt = DateTime.UtcNow;
            this.query = query;

            // A query built without forcing a group takes the collection's forced group; the
            // collection then takes its group from the query.
            if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0) this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
            
            InitQuery(this.query);
		    
		    var queryLoaded = Query.Load();
		    var edt = DateTime.UtcNow;
		    WidgetQuoteWizardAdditionalService.LogDatabasePerformance(sdt, edt, QueryTypes.Load, this.Count, Query.es.LastQuery);
		    
		    // Group 0 is the default, so entities are given a forced group only when it is greater
		    // than zero.
		    if(this.forceDatabaseGroup > 0)
            {
                foreach (WidgetQuoteWizardAdditionalService entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }
		    return queryLoaded;
	    }
		
        #region IDynamicSql
		
		/// <summary>
		/// Used by EntitySpaces to get the collection's query. It is created on first use like
		/// Query.
		/// </summary>
		override protected EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new WidgetQuoteWizardAdditionalServiceQuery();
                InitQuery(this.query);
            }
            return this.query;
        }
		#endregion
		
		#region Query Logic
		protected void InitQuery(WidgetQuoteWizardAdditionalServiceQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = this.Connection;				

		}
		#endregion
		
		
    /// <summary>
    /// Lets EntitySpaces attach queries it creates itself. The cast throws for any other query
    /// type.
    /// </summary>
    protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
    {
        InitQuery((WidgetQuoteWizardAdditionalServiceQuery)query);
    }

    }
}
