/*
 * Collection counterpart of esExportOrder, loading and counting export-order rows, with paged,
 * filtered and stored-procedure variants. The dynamic loads build a fresh ExportOrderQuery and
 * pass it to Load(query), which reconciles the database group between the collection and the
 * query, runs and logs the query, and then pushes a nonzero group onto every loaded entity. The
 * single query field is shared by Query, GetDynamicQuery and Load, and each call to Load replaces
 * it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportOrderCollection : esEntityCollection<ExportOrder>
	{
		/// <summary>
		/// 0 selects the default group; Load gives a nonzero value to a query that has none, takes
		/// the query's value, and passes a nonzero one on to each loaded entity.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// The connection name is recomputed from the stored field; Load, GetRecordCount and the
		/// loaded entities later reuse this group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) {
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup , "ExportOrder", "ForceDataBaseGroup");
		}
        
		/// <summary>
		/// The group field is still 0 here, so the connection name is resolved for group 0.
		/// </summary>
		public esExportOrderCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup , "ExportOrder", "Constructor");
		}

		#region Convenience Methods
        override protected IMetadata Meta
        {
            get { return ExportOrderMetadata.Meta(); }
        }

        /// <summary>
        /// Fixed name that the base collection requests through this override.
        /// </summary>
        override protected String GetCollectionName()
        {
            return "ExportOrderCollection";
        }

        /// <summary>
        /// The fresh query carries no group, so Load gives it the collection's group; ordering is
        /// added only when at least one item is passed.
        /// </summary>
        virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            ExportOrderQuery qry = new ExportOrderQuery();
        
            qry.es.PageSize   = pageSize;
            qry.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
                qry.OrderBy(orderByItem);

            return this.Load(qry);
        }

        /// <summary>
        /// Only an exact String.Empty skips ordering; a null column name is still passed to
        /// OrderBy.
        /// </summary>
        virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            ExportOrderQuery qry = new ExportOrderQuery();
        
            qry.es.PageSize   = pageSize;
            qry.es.PageNumber = pageNumber;

            if (columnName != String.Empty)
                qry.OrderBy(columnName, direction);

            return this.Load(qry);
        }

        /// <summary>
        /// Forces the collection's group on the count query so the count is taken from the same
        /// database group that Load uses; the scalar is cast to int and logged as the row count.
        /// </summary>
        virtual public int GetRecordCount()
        {
			DateTime startTime = DateTime.UtcNow;
            ExportOrderQuery qry = new ExportOrderQuery();
            // set to flag query for count(column)
            qry.es.CountAll = true;
            qry.ForceDataBaseGroup(forceDatabaseGroup);

            int total = (int)qry.ExecuteScalar();
			DateTime endTime = DateTime.UtcNow;
			ExportOrder.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, total, Query.es.LastQuery);
            return total;
        }

        /// <summary>
        /// Paging and ordering are set up as in LoadPageBy, with an equality filter on the
        /// completion flag added before loading.
        /// </summary>
        virtual public bool LoadPageByExportOrderComplete(System.Boolean exportOrderComplete, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            ExportOrderQuery qry = new ExportOrderQuery();
        
            qry.es.PageSize   = pageSize;
            qry.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
                qry.OrderBy(orderByItem);

            qry.Where(qry.ExportOrderComplete.Equal(exportOrderComplete));

            return this.Load(qry);
        }

        virtual public int GetRecordCountByExportOrderComplete(System.Boolean exportOrderComplete)
        {
			DateTime startTime = DateTime.UtcNow;
            ExportOrderQuery qry = new ExportOrderQuery();
            // set to flag query for count(column)
            qry.es.CountAll = true;

            qry.Where(qry.ExportOrderComplete.Equal(exportOrderComplete));
            int total = (int)qry.ExecuteScalar();
			DateTime endTime = DateTime.UtcNow;
			ExportOrder.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, total, Query.es.LastQuery);
            return total;
        }

        virtual public bool LoadPageByExportOrderComplete(System.Boolean exportOrderComplete, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            ExportOrderQuery qry = new ExportOrderQuery();
        
            qry.es.PageSize   = pageSize;
            qry.es.PageNumber = pageNumber;

            if (columnName != String.Empty)
                qry.OrderBy(columnName, direction);

            qry.Where(qry.ExportOrderComplete.Equal(exportOrderComplete));

            return this.Load(qry);
        }

		/// <summary>
		/// Any access type other than DynamicSQL takes the stored-procedure path.
		/// </summary>
		public virtual bool LoadByExportOrderComplete(System.Boolean exportOrderComplete)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByExportOrderCompleteDynamic(exportOrderComplete);
			else
				return LoadByExportOrderCompleteStoredProcedure(exportOrderComplete);
		}
		
		/// <summary>
		/// In EntitySpaces, == on a query column builds a where condition rather than comparing
		/// values.
		/// </summary>
		private bool LoadByExportOrderCompleteDynamic(System.Boolean exportOrderComplete)
		{
			ExportOrderQuery qry = new ExportOrderQuery();
			qry.Where(qry.ExportOrderComplete == exportOrderComplete);
 			return this.Load(qry);
		}
		
		/// <summary>
		/// Goes straight to base.Load with the flag as a parameter, bypassing the group handling
		/// and logging in Load(query).
		/// </summary>
		private bool LoadByExportOrderCompleteStoredProcedure(System.Boolean exportOrderComplete)
		{
			esParameters parms = new esParameters();
			parms.Add("ExportOrderComplete",exportOrderComplete);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

        /// <summary>
        /// Both conditions are passed in one Where call; the date filter is an equality match on
        /// the full DateTime, time included.
        /// </summary>
        virtual public bool LoadPageByExportOrderCompleteExportOrderSuccessDate(System.Boolean exportOrderComplete, System.DateTime exportOrderSuccessDate, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            ExportOrderQuery qry = new ExportOrderQuery();
        
            qry.es.PageSize   = pageSize;
            qry.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
                qry.OrderBy(orderByItem);

            qry.Where(qry.ExportOrderComplete.Equal(exportOrderComplete),
                      qry.ExportOrderSuccessDate.Equal(exportOrderSuccessDate));

            return this.Load(qry);
        }

        virtual public int GetRecordCountByExportOrderCompleteExportOrderSuccessDate(System.Boolean exportOrderComplete, System.DateTime exportOrderSuccessDate)
        {
			DateTime startTime = DateTime.UtcNow;
            ExportOrderQuery qry = new ExportOrderQuery();
            // set to flag query for count(column)
            qry.es.CountAll = true;

            qry.Where(qry.ExportOrderComplete.Equal(exportOrderComplete), 
                      qry.ExportOrderSuccessDate.Equal(exportOrderSuccessDate));
            int total = (int)qry.ExecuteScalar();
			DateTime endTime = DateTime.UtcNow;
			ExportOrder.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, total, Query.es.LastQuery);
            return total;
        }

        virtual public bool LoadPageByExportOrderCompleteExportOrderSuccessDate(System.Boolean exportOrderComplete, System.DateTime exportOrderSuccessDate, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            ExportOrderQuery qry = new ExportOrderQuery();
        
            qry.es.PageSize   = pageSize;
            qry.es.PageNumber = pageNumber;

            if (columnName != String.Empty)
                qry.OrderBy(columnName, direction);

            qry.Where(qry.ExportOrderComplete.Equal(exportOrderComplete), 
                      qry.ExportOrderSuccessDate.Equal(exportOrderSuccessDate));

            return this.Load(qry);
        }

		public virtual bool LoadByExportOrderCompleteExportOrderSuccessDate(System.Boolean exportOrderComplete, System.DateTime exportOrderSuccessDate)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByExportOrderCompleteExportOrderSuccessDateDynamic(exportOrderComplete, exportOrderSuccessDate);
			else
				return LoadByExportOrderCompleteExportOrderSuccessDateStoredProcedure(exportOrderComplete, exportOrderSuccessDate);
		}
		
		private bool LoadByExportOrderCompleteExportOrderSuccessDateDynamic(System.Boolean exportOrderComplete, System.DateTime exportOrderSuccessDate)
		{
			ExportOrderQuery qry = new ExportOrderQuery();
			qry.Where(qry.ExportOrderComplete == exportOrderComplete, qry.ExportOrderSuccessDate == exportOrderSuccessDate);
 			return this.Load(qry);
		}
		
		private bool LoadByExportOrderCompleteExportOrderSuccessDateStoredProcedure(System.Boolean exportOrderComplete, System.DateTime exportOrderSuccessDate)
		{
			esParameters parms = new esParameters();
			parms.Add("ExportOrderComplete",exportOrderComplete);
			parms.Add("ExportOrderSuccessDate",exportOrderSuccessDate);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

        #endregion

		#region Query Logic
        /// <summary>
        /// Unlike the entity's Query, no connection name is copied here; InitQuery supplies the
        /// collection's connection only when the query has none.
        /// </summary>
        [BrowsableAttribute( false )]
		public ExportOrderQuery Query 
		{
			get
			{
                if(this.query == null)
				{
					this.query = new ExportOrderQuery();
					InitQuery(query);
				}
				return this.query;
			}
		}

        public bool Load(ExportOrderQuery query) {
            DateTime startTime = DateTime.UtcNow;
            this.query = query;
            // A query with no forced group first takes the group set earlier on the collection;
            // the collection then takes the query's group, so a later GetRecordCount uses it too.
            if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
                this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
            // The connection is attached only after the group settles, so a query that resolved
            // its connection from the group keeps it.
            this.InitQuery(query);
            bool loaded = this.Query.Load();
            DateTime endTime = DateTime.UtcNow;
            // Logs the number of rows now in the collection together with the SQL text of the last
            // query.
            ExportOrder.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);
            // With group 2 on the collection and 0 on the query, the query gets 2 and each entity
            // is forced to 2; a query already on 3 makes the collection and every entity use 3.
            if (this.forceDatabaseGroup > 0) {
                foreach (ExportOrder entity in this) {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }
            return loaded;
        }

		/// <summary>
		/// Returns the same field as Query, so the base class and callers always work with one
		/// query object.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new ExportOrderQuery();
				InitQuery(query);
			}
			return this.query;
		}
		
		/// <summary>
		/// The cast throws InvalidCastException for any query that is not an ExportOrderQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			InitQuery((ExportOrderQuery)query);
		}

		protected void InitQuery(ExportOrderQuery query)
		{
			// Loaded rows flow back through OnQueryLoaded into this collection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection) {
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		#endregion
		
		/// <summary>
		/// Shared by Query, GetDynamicQuery and Load, and replaced by the query given to each Load.
		/// </summary>
		private ExportOrderQuery query;
	}
}
