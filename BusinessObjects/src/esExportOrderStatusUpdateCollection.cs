/*
 * Base collection of ExportOrderStatusUpdate entities that builds filtered, paged or counting
 * queries and chooses its connection name through SessionData by database group.
 * forceDatabaseGroup starts at 0 and is changed either by ForceDataBaseGroup or by copying a
 * query's group inside Load. The dynamic-query load methods go through Load(query), which makes
 * the passed query the current one, wires it with InitQuery so loaded rows land in this
 * collection, and logs timing through ExportOrderStatusUpdate.LogDatabasePerformance. The count
 * methods run a count-all query with ExecuteScalar instead of loading rows.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using BusinessObjects;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportOrderStatusUpdateCollection : esEntityCollection<ExportOrderStatusUpdate>
	{
        /// <summary>
        /// 0 means no forced group. Load pushes the group to queries and entities only when the
        /// value is above 0.
        /// </summary>
        internal int forceDatabaseGroup;
		/// <summary>
		/// The current query. Query and GetDynamicQuery create it lazily, and Load replaces it with
		/// the query passed in.
		/// </summary>
		private ExportOrderStatusUpdateQuery query;

		#region Constructor

		public esExportOrderStatusUpdateCollection()
		{
            // Nothing has set forceDatabaseGroup yet, so group 0 is passed here. The collection
            // uses the SQL1 name, while a new query starts on the read-only name.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportOrderStatusUpdate", "Constructor");
		}

		#endregion

        /// <summary>
        /// This function forces the base object to specific database group.
        /// Will be ignored if not called.
        /// </summary> 
        /// <param name="databaseGroupEnumVal">DatabaseGroupEnum</param>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = (int)databaseGroupEnumVal;
            // Resolves the connection name again so that later loads and saves use the connection
            // for the given group.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportOrderStatusUpdate", "ForceDataBaseGroup");
        }

		override protected IMetadata Meta
		{
			get { return ExportOrderStatusUpdateMetadata.Meta();	}
		}
		
		override protected string GetCollectionName() 
		{
			return "ExportOrderStatusUpdateCollection";
		}

		#region  Dynamic Query Convenience Methods

		/// <summary>
		/// Builds a fresh query on every call, so filters set earlier on the collection's Query are
		/// not carried over. An empty orderByItem array adds no ordering.
		/// </summary>
		public virtual bool LoadPageBy(
			int pageSize, 
			int pageNumber, 
			params esOrderByItem[] orderByItem)
		{
			ExportOrderStatusUpdateQuery query = new ExportOrderStatusUpdateQuery();

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}

		public virtual bool LoadPageBy(
			int pageSize, 
			int pageNumber, 
			string columnName, esOrderByDirection direction )
		{
			ExportOrderStatusUpdateQuery query = new ExportOrderStatusUpdateQuery();

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
			
			// Only an exactly empty string skips ordering.
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}

		public virtual int GetRecordCount()
		{
            // The timing starts before the query is built and ends after the result arrives; both
            // times feed the performance log.
            DateTime start = DateTime.UtcNow;
            
            ExportOrderStatusUpdateQuery query = new ExportOrderStatusUpdateQuery();
            // Only this count passes the forced group to its query. The other counts build queries
            // that keep the read-only connection chosen by the query constructor; page methods
            // get the group when Load runs.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			
			// ExecuteScalar returns object. The cast unboxes it and throws InvalidCastException if
			// the count does not come back as an Int32.
			int count = (int)query.ExecuteScalar();
            
            DateTime stop = DateTime.UtcNow;
            
            // The logged query text is read from the collection's Query property, which creates a
            // query if none exists yet.
            ExportOrderStatusUpdate.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            
            return count;
		}

		public virtual bool LoadPageByExportOrderStatusUpdateComplete(
		    System.Boolean exportOrderStatusUpdateComplete,
			int pageSize, 
			int pageNumber, 
			params esOrderByItem[] orderByItem)
		{
			ExportOrderStatusUpdateQuery query = new ExportOrderStatusUpdateQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			// Equality on the bit column, so true and false each select one of the two groups of
			// rows.
			query.Where(query.ExportOrderStatusUpdateComplete == exportOrderStatusUpdateComplete);

			return this.Load(query);
		}

		public virtual int GetRecordCountByExportOrderStatusUpdateComplete(
		    System.Boolean exportOrderStatusUpdateComplete)
		{
            DateTime start = DateTime.UtcNow;
            ExportOrderStatusUpdateQuery query = new ExportOrderStatusUpdateQuery();
			query.es.CountAll = true;
			query.Where(query.ExportOrderStatusUpdateComplete == exportOrderStatusUpdateComplete);
			
			int count = (int)query.ExecuteScalar();
            
            DateTime stop = DateTime.UtcNow;
            ExportOrderStatusUpdate.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}

		public virtual bool LoadPageByExportOrderStatusUpdateComplete(
		    System.Boolean exportOrderStatusUpdateComplete,
			int pageSize, 
			int pageNumber, 
			string columnName, esOrderByDirection direction)
		{
			ExportOrderStatusUpdateQuery query = new ExportOrderStatusUpdateQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.ExportOrderStatusUpdateComplete == exportOrderStatusUpdateComplete);

			return this.Load(query);
		}

		/// <summary>
		/// Chooses the path by the connection's access type. Dynamic SQL builds a query; any other
		/// access type calls the stored procedure.
		/// </summary>
		public virtual bool LoadByExportOrderStatusUpdateComplete(		    System.Boolean exportOrderStatusUpdateComplete)
		{
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
            {
                return LoadByExportOrderStatusUpdateCompleteDynamic(exportOrderStatusUpdateComplete);
            }
            else
            {
                return LoadByExportOrderStatusUpdateCompleteStoredProcedure(exportOrderStatusUpdateComplete);
            }
		}
			
		private bool LoadByExportOrderStatusUpdateCompleteDynamic(
		    System.Boolean exportOrderStatusUpdateComplete)
		{
            ExportOrderStatusUpdateQuery query = new ExportOrderStatusUpdateQuery();
            query.Where(query.ExportOrderStatusUpdateComplete == exportOrderStatusUpdateComplete);
            return this.Load(query);
		}

		private bool LoadByExportOrderStatusUpdateCompleteStoredProcedure(
		    System.Boolean exportOrderStatusUpdateComplete)
		{
			// This path does not go through Load(ExportOrderStatusUpdateQuery), so the group
			// handling and timing in that method do not apply.
			esParameters parms = new esParameters();
			parms.Add("ExportOrderStatusUpdateComplete",exportOrderStatusUpdateComplete);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		public virtual bool LoadPageByExportOrderStatusUpdateCompleteExportOrderStatusUpdateSuccessDate(
		    System.Boolean exportOrderStatusUpdateComplete,
		    System.DateTime exportOrderStatusUpdateSuccessDate,
			int pageSize, 
			int pageNumber, 
			params esOrderByItem[] orderByItem)
		{
			ExportOrderStatusUpdateQuery query = new ExportOrderStatusUpdateQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			// Matches only rows whose success date equals the given DateTime exactly, time of day
			// included. Under SQL equality, rows with a null success date never match.
			query.Where(query.ExportOrderStatusUpdateComplete == exportOrderStatusUpdateComplete, query.ExportOrderStatusUpdateSuccessDate == exportOrderStatusUpdateSuccessDate);

			return this.Load(query);
		}

		public virtual int GetRecordCountByExportOrderStatusUpdateCompleteExportOrderStatusUpdateSuccessDate(
		    System.Boolean exportOrderStatusUpdateComplete,
		    System.DateTime exportOrderStatusUpdateSuccessDate)
		{
            DateTime start = DateTime.UtcNow;
            ExportOrderStatusUpdateQuery query = new ExportOrderStatusUpdateQuery();
			query.es.CountAll = true;
			query.Where(query.ExportOrderStatusUpdateComplete == exportOrderStatusUpdateComplete, query.ExportOrderStatusUpdateSuccessDate == exportOrderStatusUpdateSuccessDate);
			
			int count = (int)query.ExecuteScalar();
            
            DateTime stop = DateTime.UtcNow;
            ExportOrderStatusUpdate.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}

		public virtual bool LoadPageByExportOrderStatusUpdateCompleteExportOrderStatusUpdateSuccessDate(
		    System.Boolean exportOrderStatusUpdateComplete,
		    System.DateTime exportOrderStatusUpdateSuccessDate,
			int pageSize, 
			int pageNumber, 
			string columnName, esOrderByDirection direction)
		{
			ExportOrderStatusUpdateQuery query = new ExportOrderStatusUpdateQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.ExportOrderStatusUpdateComplete == exportOrderStatusUpdateComplete, query.ExportOrderStatusUpdateSuccessDate == exportOrderStatusUpdateSuccessDate);

			return this.Load(query);
		}

		/// <summary>
		/// Same dispatch on access type as the single-flag version, with both values passed along.
		/// </summary>
		public virtual bool LoadByExportOrderStatusUpdateCompleteExportOrderStatusUpdateSuccessDate(		    System.Boolean exportOrderStatusUpdateComplete, 		    System.DateTime exportOrderStatusUpdateSuccessDate)
		{
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
            {
                return LoadByExportOrderStatusUpdateCompleteExportOrderStatusUpdateSuccessDateDynamic(exportOrderStatusUpdateComplete, exportOrderStatusUpdateSuccessDate);
            }
            else
            {
                return LoadByExportOrderStatusUpdateCompleteExportOrderStatusUpdateSuccessDateStoredProcedure(exportOrderStatusUpdateComplete, exportOrderStatusUpdateSuccessDate);
            }
		}
			
		private bool LoadByExportOrderStatusUpdateCompleteExportOrderStatusUpdateSuccessDateDynamic(
		    System.Boolean exportOrderStatusUpdateComplete, 
		    System.DateTime exportOrderStatusUpdateSuccessDate)
		{
            ExportOrderStatusUpdateQuery query = new ExportOrderStatusUpdateQuery();
            query.Where(query.ExportOrderStatusUpdateComplete == exportOrderStatusUpdateComplete, query.ExportOrderStatusUpdateSuccessDate == exportOrderStatusUpdateSuccessDate);
            return this.Load(query);
		}

		private bool LoadByExportOrderStatusUpdateCompleteExportOrderStatusUpdateSuccessDateStoredProcedure(
		    System.Boolean exportOrderStatusUpdateComplete, 
		    System.DateTime exportOrderStatusUpdateSuccessDate)
		{
			// Like the single-flag stored-procedure path, this skips the group handling and
			// logging in Load(query).
			esParameters parms = new esParameters();
			parms.Add("ExportOrderStatusUpdateComplete",exportOrderStatusUpdateComplete);			parms.Add("ExportOrderStatusUpdateSuccessDate",exportOrderStatusUpdateSuccessDate);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region Query Logic
		[BrowsableAttribute( false )]
		public ExportOrderStatusUpdateQuery Query
		{
			get
			{
				// Created on first access and wired with InitQuery so that it loads into this
				// collection.
				if(this.query == null)
				{
					this.query = new ExportOrderStatusUpdateQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		public bool Load(ExportOrderStatusUpdateQuery query)
		{
            DateTime start = DateTime.UtcNow;
            // The passed query replaces the current one, so this.Query below returns it.
            this.query = query;

            // A query with no forced group first takes the group set earlier on the collection;
            // the collection then takes the query's group. Both happen before loading so that the
            // entities created by this load can be tied to the same group.
            if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
                this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			this.InitQuery(this.query);
			// Query.Load fills this collection through the OnLoadDelegate set in InitQuery.
			bool retVal = this.Query.Load();
            
            DateTime stop = DateTime.UtcNow;
            
            // this.Count is the number of entities after the load.
            ExportOrderStatusUpdate.LogDatabasePerformance(start, stop, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Runs after loading so each newly created entity gets the same group. With group 0
			// the entities keep their default connection.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (ExportOrderStatusUpdate entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
            				
			return retVal;
		}
		
		/// <summary>
		/// Query Factory for ExportOrderStatusUpdateQuery.
		/// </summary>
		/// <returns>A reference to a ExportOrderStatusUpdateQuery.</returns>
		override protected esDynamicQuery GetDynamicQuery()
		{
			// Same lazy creation as the Query getter, so both hand out the same instance.
			if(this.query == null)
			{
				this.query = new ExportOrderStatusUpdateQuery();				
				this.InitQuery(this.query);
			}
			
			return this.query;
		}
						
		protected void InitQuery(ExportOrderStatusUpdateQuery query)
		{
			// Sends loaded rows into this collection through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A query that already has a connection keeps it; otherwise it takes the collection's
			// connection.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}			
			
		override protected void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if a query of another type is passed in.
			this.InitQuery((ExportOrderStatusUpdateQuery)query);
		}
		#endregion
	}
}
