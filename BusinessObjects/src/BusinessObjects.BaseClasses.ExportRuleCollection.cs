/*
 * Loads sets of ExportRule rows through EntitySpaces a page at a time, by client and status, or by
 * next run time, and counts rows with the same filters. Every loader builds an ExportRuleQuery and
 * hands it to Load. Load stores the query as the collection's query, reconciles the database group
 * between collection and query, runs it, logs timing through ExportRule.LogDatabasePerformance and
 * passes a forced group on to each loaded entity. The forceDatabaseGroup field is shared state:
 * ForceDataBaseGroup sets it and repoints the connection, and Load may overwrite it from the
 * query. The Query property and GetDynamicQuery create and initialise a query on first use when
 * none has been loaded.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;


namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportRuleCollection : EntitySpaces.Core.esEntityCollection<ExportRule>
	{
		public esExportRuleCollection()
		{
			// The field is still zero while the constructor runs, so a new collection starts on
			// the SQL1 connection name of group 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
               DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportRule", "Constructor");
		}

		/// <summary>
		/// Sets the database connection of this collection to the connection
		/// defined for the given database group
		/// </summary>		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Stored before the lookup because GetSqlConnName below reads the field; Load later
			// also pushes this group onto queries and loaded entities.
			forceDatabaseGroup = databaseGroupEnumVal;

			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
               DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportRule", "ForceDataBaseGroup");
		}
		
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return BusinessObjects.ExportRuleMetadata.Meta(); }
		}

		override protected string GetCollectionName()
		{
			return "ExportRuleCollection";
		}

#region LoadPageBy

		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ExportRuleQuery query = new ExportRuleQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Ordering is applied only when items are given; with none the rows come back in
			// whatever order the database returns.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportRuleQuery query = new ExportRuleQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty column name means unsorted, and direction is then ignored.
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);
			return this.Load(query);
		}

#endregion

#region GetRecordCount

		/// <summary>
		/// Counts all rows of the table on a fresh query forced to the collection's group, without
		/// loading any rows into the collection.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime queryStartTime = System.DateTime.UtcNow;
            
			ExportRuleQuery query = new ExportRuleQuery();
			// Even with group 0 this call moves the new query from its default SQL1RO connection
			// name to SQL1 for that group.
			query.ForceDataBaseGroup(forceDatabaseGroup);

			query.es.CountAll = true;
			// Unboxing needs the scalar to be a boxed Int32; any other type throws
			// InvalidCastException.
			int count = (int)query.ExecuteScalar();

			DateTime queryStopTime = System.DateTime.UtcNow;

			ExportRule.LogDatabasePerformance(
				queryStartTime, queryStopTime, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);			
					
			return count;
		}
		
#endregion		

#region LoadPageByIdClientExportRuleStatus

		/// <summary>
		/// Same paging as LoadPageBy, but only rows whose IdClient and ExportRuleStatus both equal
		/// the given values are loaded.
		/// </summary>
		public virtual bool LoadPageByIdClientExportRuleStatus(long idClient, string exportRuleStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ExportRuleQuery query = new ExportRuleQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			query.Where(query.IdClient.Equal(idClient), query.ExportRuleStatus.Equal(exportRuleStatus));
			return this.Load(query);
		}

		/// <summary>
		/// No group is forced here, so the count runs on the query's default connection name for
		/// group 0.
		/// </summary>
		public virtual int GetRecordCountByIdClientExportRuleStatus(long idClient, string exportRuleStatus)
		{
			DateTime queryStartTime = System.DateTime.UtcNow;
            
			ExportRuleQuery query = new ExportRuleQuery();
			query.es.CountAll = true;
			query.Where(query.IdClient.Equal(idClient), query.ExportRuleStatus.Equal(exportRuleStatus));
			int count = (int)query.ExecuteScalar();

			DateTime queryStopTime = System.DateTime.UtcNow;

			ExportRule.LogDatabasePerformance(
				queryStartTime, queryStopTime, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);			
					
			return count;
		}
		
		public virtual bool LoadPageByIdClientExportRuleStatus(long idClient, string exportRuleStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportRuleQuery query = new ExportRuleQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);
			query.Where(query.IdClient.Equal(idClient), query.ExportRuleStatus.Equal(exportRuleStatus));
			return this.Load(query);
		}

		/// <summary>
		/// Loads a collection of ExportRule objects from the database matching
		/// the given IdClient and ExportRuleStatus.
		/// </summary>        
		public virtual bool LoadByIdClientExportRuleStatus(long idClient, string exportRuleStatus)
		{
			// Dynamic SQL and stored-procedure connections both run the built query with the same
			// two values.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdClientExportRuleStatusDynamic(idClient, exportRuleStatus);
			else
				return LoadByIdClientExportRuleStatusStoredProcedure(idClient, exportRuleStatus);
		}

		/// <summary>
		/// Used internally by the LoadByIdClientExportRuleStatus method. 
		/// </summary>        
		private bool LoadByIdClientExportRuleStatusDynamic(long idClient, string exportRuleStatus)
		{
			ExportRuleQuery query = new ExportRuleQuery();
			query.Where(query.IdClient == idClient, query.ExportRuleStatus == exportRuleStatus);

			return Load(query);
		}
	
		/// <summary>
		/// Used internally by the LoadByIdClientExportRuleStatus method. 
		/// </summary>        
		private bool LoadByIdClientExportRuleStatusStoredProcedure(long idClient, string exportRuleStatus)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByIdClientExportRuleStatusDynamic(idClient, exportRuleStatus);
		}

#endregion		

#region LoadPageByExportRuleNextRunTime

		/// <summary>
		/// Rows must match exportRuleNextRunTime exactly; this is an equality test, not a range.
		/// </summary>
		public virtual bool LoadPageByExportRuleNextRunTime(DateTime exportRuleNextRunTime, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ExportRuleQuery query = new ExportRuleQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			query.Where(query.ExportRuleNextRunTime.Equal(exportRuleNextRunTime));
			return this.Load(query);
		}

		public virtual int GetRecordCountByExportRuleNextRunTime(DateTime exportRuleNextRunTime)
		{
			DateTime queryStartTime = System.DateTime.UtcNow;
            
			ExportRuleQuery query = new ExportRuleQuery();
			query.es.CountAll = true;
			query.Where(query.ExportRuleNextRunTime.Equal(exportRuleNextRunTime));
			int count = (int)query.ExecuteScalar();

			DateTime queryStopTime = System.DateTime.UtcNow;

			ExportRule.LogDatabasePerformance(
				queryStartTime, queryStopTime, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);			
					
			return count;
		}
		
		public virtual bool LoadPageByExportRuleNextRunTime(DateTime exportRuleNextRunTime, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportRuleQuery query = new ExportRuleQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);
			query.Where(query.ExportRuleNextRunTime.Equal(exportRuleNextRunTime));
			return this.Load(query);
		}

		/// <summary>
		/// Loads a collection of ExportRule objects from the database matching
		/// the given ExportRuleNextRunTime.
		/// </summary>        
		public virtual bool LoadByExportRuleNextRunTime(DateTime exportRuleNextRunTime)
		{
			// Either access type ends in the dynamic query, so the result does not depend on
			// SqlAccessType.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByExportRuleNextRunTimeDynamic(exportRuleNextRunTime);
			else
				return LoadByExportRuleNextRunTimeStoredProcedure(exportRuleNextRunTime);
		}

		/// <summary>
		/// Used internally by the LoadByExportRuleNextRunTime method. 
		/// </summary>        
		private bool LoadByExportRuleNextRunTimeDynamic(DateTime exportRuleNextRunTime)
		{
			ExportRuleQuery query = new ExportRuleQuery();
			query.Where(query.ExportRuleNextRunTime == exportRuleNextRunTime);

			return Load(query);
		}
	
		/// <summary>
		/// Used internally by the LoadByExportRuleNextRunTime method. 
		/// </summary>        
		private bool LoadByExportRuleNextRunTimeStoredProcedure(DateTime exportRuleNextRunTime)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByExportRuleNextRunTimeDynamic(exportRuleNextRunTime);
		}

#endregion		
	
#region Query Logic
		/// <summary>
		/// Makes every query the collection runs report back through OnQueryLoaded; a query without
		/// a connection borrows the collection's, while one that has a connection keeps it.
		/// </summary>
		protected void InitQuery(ExportRuleQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// Replaces the stored query, so the Query property and later calls see this one.
		/// </summary>
		public bool Load(ExportRuleQuery query)
		{
			DateTime queryStartTime = System.DateTime.UtcNow;
			
			this.query = query;

			// A query with no forced group first takes the collection's group, so it reads from
			// that group's database. The collection then takes on the query's forced group.
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// Example: collection 3 and query 0 end with both at 3; collection 0 and query 5 end
			// with both at 5; collection 3 and query 5 also end with both at 5.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			// Must run before Query.Load so the load callback is attached and a missing connection
			// is filled.
			InitQuery(this.query);
            
			// this.Query returns the query stored above, so no new query is created here.
			bool success = this.Query.Load();

			DateTime queryStopTime = System.DateTime.UtcNow;

			ExportRule.LogDatabasePerformance(
				queryStartTime, queryStopTime, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Group 0 means no forced group, so the entities keep their own connection; otherwise
			// each loaded ExportRule is forced to the same group.
			if (this.forceDatabaseGroup > 0)
				foreach (ExportRule el in this)
					el.ForceDataBaseGroup(this.forceDatabaseGroup);

			return success;
		}

		/// <summary>
		/// Creates and initialises a query only when none is stored yet, so repeated calls return
		/// the same instance.
		/// </summary>
		override protected EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new ExportRuleQuery();
				InitQuery(query);
			}
			return query;
		}
		
		override protected void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((ExportRuleQuery)query);
		}

	/// <summary>
	/// Hidden from designers; like GetDynamicQuery it creates the query on first read and returns
	/// the stored one afterwards.
	/// </summary>
	[System.ComponentModel.Browsable(false)]		
		public ExportRuleQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new ExportRuleQuery();
					this.InitQuery(query);
				}

				return query;
			}
		}
		
		/// <summary>
		/// Null until Load, Query or GetDynamicQuery sets it; each call to Load replaces the
		/// earlier query.
		/// </summary>
		private ExportRuleQuery query;
#endregion

		/// <summary>
		/// Zero means no forced group; any value above zero is passed on by Load to its query and
		/// to every loaded entity.
		/// </summary>
		internal int forceDatabaseGroup;
	}
}
