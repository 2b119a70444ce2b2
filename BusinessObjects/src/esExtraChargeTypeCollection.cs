using System;
using System.Data.SqlTypes;
using System.Data;
using System.ComponentModel;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Base collection for ExtraChargeType rows. The database group chosen here is carried into the
	/// queries it runs and into the entities it loads, so related reads stay on the same group.
	/// </summary>
	[Serializable]
	abstract public class esExtraChargeTypeCollection : esEntityCollection<ExtraChargeType>
	{
		/// <summary>
		/// Zero means no group has been forced. Load copies this from the query, and only a value
		/// above zero is pushed down to the loaded entities.
		/// </summary>
		internal int forceDatabaseGroup;

		/// <summary>
		/// The connection name is set from SQL1 while forceDatabaseGroup is still zero.
		/// ForceDataBaseGroup resolves it again once a group is known.
		/// </summary>
		public esExtraChargeTypeCollection()
		{	
			
			#region .es.Connection.Name
			
			// This section can be overridden in inherited classes
			
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExtraChargeType", "Constructor");
			
			#endregion
		} 

		/// <summary>
		/// Sets the group and resolves the connection name again, because the constructor already
		/// resolved it with group zero.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			
			#region .es.Connection.Name
			// This section can be overridden in inherited classes

			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExtraChargeType", "ForceDataBaseGroup");

			#endregion
		}

        protected override IMetadata Meta
        {
            get { return ExtraChargeTypeMetadata.Meta(); }
        }

		
		#region GetCollectionName
		
		protected override string GetCollectionName()
		{
			return "ExtraChargeTypeCollection";
		}
		#endregion
		
					
		#region LoadPageBy
		
		/// <summary>
        /// 	<para>Loads one page of the collection.</para>
		/// </summary>
		/// <param name="pageSize">
		///		<para>Number of records that compose a page.</para>
		/// </param>
		/// <param name="pageNumber">
		///		<para>Indexed as 1..N.</para>
		/// </param>
		/// <param name="orderByItem">
		///		<para>Optional items to order the records by.</para>
		/// </param>
		/// <returns>bool - True = success, False = failure</returns>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{	
			
			// The new query is given any group forced on this collection, so Load copies that
			// group back into forceDatabaseGroup.
			ExtraChargeTypeQuery tmp = new ExtraChargeTypeQuery();
			if (this.forceDatabaseGroup > 0) tmp.ForceDataBaseGroup(this.forceDatabaseGroup);
			
				tmp.es.PageSize = pageSize;
				tmp.es.PageNumber = pageNumber;
				// OrderBy is only called when at least one item is passed, so an empty params
				// array leaves the order unset.
				if (orderByItem.Length > 0)
				{
					tmp.OrderBy(orderByItem);
				}
			
		    return Load(tmp);
		}
		
		#endregion
		
		#region (overridable) LoadPageBy
		/// <summary>
        /// 	<para>Loads one page of the collection.</para>
		/// </summary>
		/// <param name="pageSize">
		///		<para>Number of records that compose a page.</para>
		/// </param>
		/// <param name="pageNumber">
		///		<para>Indexed as 1..N.</para>
		/// </param>
		/// <param name="columnName">
		///		<para>Specifies the column name to order the items by. An empty string leaves the order unset.</para>
		/// </param>
		/// <param name="direction">
		///		<para>Specifies the direction to order in.</para>
		/// </param>
		/// <returns>bool - True = success, False = failure</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName,  esOrderByDirection direction)
		{	
			ExtraChargeTypeQuery tmp = new ExtraChargeTypeQuery();
			if (this.forceDatabaseGroup > 0) tmp.ForceDataBaseGroup(this.forceDatabaseGroup);
			tmp.es.PageSize = pageSize;
			tmp.es.PageNumber = pageNumber;
			
			// This checks only for the empty string. A null columnName is not equal to
			// string.Empty and still reaches OrderBy.
			if (columnName != string.Empty) tmp.OrderBy(columnName, direction);
				
			return Load(tmp);
			
		}
		#endregion	
		#region Helper Functions
		public virtual int GetRecordCount()
		{
            DateTime dtStart = DateTime.UtcNow;

            ExtraChargeTypeQuery tmp = new ExtraChargeTypeQuery();
			// The count query starts on the read-only name set by its constructor. This call moves
			// it to SQL1 under this collection's group.
			tmp.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			tmp.es.CountAll = true;
            object temp = tmp.ExecuteScalar();
            // This is a direct cast from object, so it works only when the scalar comes back boxed
            // as an int. A long or DBNull throws InvalidCastException.
            int val = (int)temp;

            DateTime dtEnd = DateTime.UtcNow;
            // The logged query text comes from Query, not from tmp. Reading Query creates and
            // initialises a query object if none exists yet.
            ExtraChargeType.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, val, Query.es.LastQuery);

            return val;                       
		}
		#endregion	
		
		
				
		#region Query Object
		
		ExtraChargeTypeQuery query;
		
		/// <summary>
		/// The 'query' object is useful to setup various properties
		/// on the DynamicQuery object that will affect the loading of the collection.
		/// 
		/// Such properties are:  Aggregates, Sorting and Grouping.
		/// 
		/// The 'query' properties get reset after the collections is loaded,
		/// so it can be changed before each use of this collection.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public ExtraChargeTypeQuery Query
		{
			get
			{
				// The query is created on first access. Load replaces it, so later reads of Query
				// return the query used by the last load.
				if (query == null)
				{
				    query = new ExtraChargeTypeQuery();
				    InitQuery(query);
				}
				
				return query;
			}
		}
		
		#endregion
		#region .NET Load functions
		
		/// <summary>
		///	Loads the collection using the passed in ExtraChargeTypeQuery object for the query.
		/// </summary>
		public bool Load(ExtraChargeTypeQuery query)
		{
            DateTime dtStart = DateTime.UtcNow;

            // The passed query becomes the collection's query object, so GetDynamicQuery and Query
            // return it afterwards.
            this.query = query;
			
			// The group is taken from the query before InitQuery and Load run, so a later reset of
			// the query's database settings cannot lose it.
			forceDatabaseGroup = this.query.forceDatabaseGroup;  // avoid unexpected reset problems on .Query.es.Database
								
			// InitQuery runs before Load so OnQueryLoaded is hooked up and a missing connection is
			// filled from the collection.
			InitQuery(this.query);
		    
		    bool ret = Query.Load();

            DateTime dtEnd = DateTime.UtcNow;
            ExtraChargeType.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Load, this.Count, Query.es.LastQuery);

            if (forceDatabaseGroup > 0)
            {
                foreach (ExtraChargeType o in this)
                {
					// Each entity gets the group pushed down, so the child objects it loads
					// resolve to the same database group.
					o.ForceDataBaseGroup(forceDatabaseGroup);  // force each object so their lower LVL children default to the right database group as well
                }
            }
            
            return ret;
		}

		/// <summary>
    	/// Gets the dynamic query object that was used to hydrate the collection or an empty query able to perform a load
    	/// </summary>
        /// <returns></returns>
        protected override esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
				this.query = new ExtraChargeTypeQuery();
				InitQuery(this.query);
			}

            return this.query;
        }
		
		/// <summary>
		/// A query's own connection is never replaced. The collection's connection is used only
		/// when the query has none.
		/// </summary>
		protected void InitQuery(ExtraChargeTypeQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
        protected override void HookupQuery(esDynamicQuery query)
        {
            // This cast throws InvalidCastException if the framework passes any query type other
            // than ExtraChargeTypeQuery.
            this.InitQuery((ExtraChargeTypeQuery)query);
        }
		#endregion
    }
}
