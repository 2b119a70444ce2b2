/*
 * Loads sets of CloudPrintJob rows through EntitySpaces queries and counts them. Rows can be taken
 * whole, by printer with a status or a creation date, or by file location, optionally one page at
 * a time. Each load or count builds a fresh CloudPrintJobQuery, adds paging, ordering and equality
 * filters, and hands it to Load or ExecuteScalar. Load keeps the given query as the collection's
 * current query, links it to this collection through InitQuery, runs it, logs the timing and
 * pushes a non-zero database group onto every loaded entity. The group number lives in
 * forceDatabaseGroup and is passed to SessionData when naming the connection.
 */
using System;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using EntitySpaces.Core;
namespace BusinessObjects
{

	[Serializable]
	abstract public class esCloudPrintJobCollection : esEntityCollection<CloudPrintJob>
	{
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and the
		/// connection name comes from the SQL1 key with group 0.
		/// </summary>
		public esCloudPrintJobCollection()
		{
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CloudPrintJob", "Constructor");			
		}
		
		/// <summary>
		/// Database group passed to SessionData when naming connections. It starts at 0, and Load
		/// overwrites it with the group of whatever query it runs.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Stores the group and renames the collection's connection at once. A later Load
		/// overwrites the field with that query's own group but leaves this connection name as it
		/// is.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{			
			forceDatabaseGroup = databaseGroupEnumVal;			
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CloudPrintJob", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta { get { return CloudPrintJobMetadata.Meta(); } }
		
		protected override string GetCollectionName()
		{            
			return "CloudPrintJobCollection";
		}	
			
		/// <summary>
		/// Builds an unfiltered page query, and when no order items are passed no ordering is
		/// added. The new query's group is 0, so Load resets forceDatabaseGroup to 0.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			CloudPrintJobQuery query = new CloudPrintJobQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			return this.Load(query);
		}

		/// <summary>
		/// Only an exact empty string skips ordering; any other value, null included, is handed to
		/// OrderBy.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			CloudPrintJobQuery query = new CloudPrintJobQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);			
			return this.Load(query);
		}

		/// <summary>
		/// Counts rows with CountAll and ExecuteScalar instead of loading them, so the collection's
		/// contents are left unchanged. This count also applies the collection's group to its
		/// query.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime queryStart = DateTime.UtcNow;
			
			CloudPrintJobQuery query = new CloudPrintJobQuery();
            query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			
			int result = (int)query.ExecuteScalar();
			
			DateTime queryStop = DateTime.UtcNow;
			// Timing covers only the scalar call, and the logged row figure is the count itself.
			CloudPrintJob.LogDatabasePerformance(queryStart, queryStop, QueryTypes.RecordCount, result, this.Query.es.LastQuery);
			
			return result;
		}

		/// <summary>
		/// Both equality conditions go into one Where call, so a row must match the status and the
		/// printer id to be in the page.
		/// </summary>
		public virtual bool LoadPageByCloudPrintJobStatusIdCloudPrinter(int cloudPrintJobStatus, long idCloudPrinter, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			CloudPrintJobQuery query = new CloudPrintJobQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			query.Where(query.CloudPrintJobStatus.Equal(cloudPrintJobStatus), query.IdCloudPrinter.Equal(idCloudPrinter));
			return this.Load(query);
		}

		/// <summary>
		/// Uses the same two filters as the paged load without paging, so the total matches the
		/// rows those pages are cut from.
		/// </summary>
		public virtual int GetRecordCountByCloudPrintJobStatusIdCloudPrinter(int cloudPrintJobStatus, long idCloudPrinter)
		{
			DateTime queryStart = DateTime.UtcNow;
			
			CloudPrintJobQuery query = new CloudPrintJobQuery();
			query.es.CountAll = true;
			
			query.Where(query.CloudPrintJobStatus.Equal(cloudPrintJobStatus), query.IdCloudPrinter.Equal(idCloudPrinter));
			
			int result = (int)query.ExecuteScalar();
			
			DateTime queryStop = DateTime.UtcNow;
			CloudPrintJob.LogDatabasePerformance(queryStart, queryStop, QueryTypes.RecordCount, result, this.Query.es.LastQuery);
			
			return result;
		}

		public virtual bool LoadPageByCloudPrintJobStatusIdCloudPrinter(int cloudPrintJobStatus, long idCloudPrinter, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			CloudPrintJobQuery query = new CloudPrintJobQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);			
			query.Where(query.CloudPrintJobStatus.Equal(cloudPrintJobStatus), query.IdCloudPrinter.Equal(idCloudPrinter));
			return this.Load(query);
		}

		public virtual bool LoadByCloudPrintJobStatusIdCloudPrinter(int cloudPrintJobStatus, long idCloudPrinter)
		{
			// The connection's access type picks the path. Dynamic SQL builds a filtered query;
			// any other type also builds that filtered query, as no stored procedure takes these values.
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByCloudPrintJobStatusIdCloudPrinterDynamic(cloudPrintJobStatus, idCloudPrinter);
			else
				return LoadByCloudPrintJobStatusIdCloudPrinterStoredProcedure(cloudPrintJobStatus, idCloudPrinter);
		}

		private bool LoadByCloudPrintJobStatusIdCloudPrinterDynamic(int cloudPrintJobStatus, long idCloudPrinter)
		{
			CloudPrintJobQuery query = new CloudPrintJobQuery();
			// The == operators on query items build the same equality conditions as Equal does in
			// the paged loads.
			query.Where(query.CloudPrintJobStatus == cloudPrintJobStatus, query.IdCloudPrinter == idCloudPrinter);			
			return Load(query);
		}
		
		private bool LoadByCloudPrintJobStatusIdCloudPrinterStoredProcedure(int cloudPrintJobStatus, long idCloudPrinter)
		{            
            return LoadByCloudPrintJobStatusIdCloudPrinterDynamic(cloudPrintJobStatus, idCloudPrinter);
		}

		/// <summary>
		/// Equality on a DateTime matches only rows stored with that exact timestamp. For example,
		/// passing a date at midnight finds no job created at 09:30 that day.
		/// </summary>
		public virtual bool LoadPageByCloudPrintJobCreatedDateIdCloudPrinter(System.DateTime cloudPrintJobCreatedDate, long idCloudPrinter, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			CloudPrintJobQuery query = new CloudPrintJobQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			query.Where(query.CloudPrintJobCreatedDate.Equal(cloudPrintJobCreatedDate), query.IdCloudPrinter.Equal(idCloudPrinter));
			return this.Load(query);
		}

		public virtual int GetRecordCountByCloudPrintJobCreatedDateIdCloudPrinter(System.DateTime cloudPrintJobCreatedDate, long idCloudPrinter)
		{
			DateTime queryStart = DateTime.UtcNow;
			
			CloudPrintJobQuery query = new CloudPrintJobQuery();
			query.es.CountAll = true;
			
			query.Where(query.CloudPrintJobCreatedDate.Equal(cloudPrintJobCreatedDate), query.IdCloudPrinter.Equal(idCloudPrinter));
			
			int result = (int)query.ExecuteScalar();
			
			DateTime queryStop = DateTime.UtcNow;
			CloudPrintJob.LogDatabasePerformance(queryStart, queryStop, QueryTypes.RecordCount, result, this.Query.es.LastQuery);
			
			return result;
		}

		public virtual bool LoadPageByCloudPrintJobCreatedDateIdCloudPrinter(System.DateTime cloudPrintJobCreatedDate, long idCloudPrinter, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			CloudPrintJobQuery query = new CloudPrintJobQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);			
			query.Where(query.CloudPrintJobCreatedDate.Equal(cloudPrintJobCreatedDate), query.IdCloudPrinter.Equal(idCloudPrinter));
			return this.Load(query);
		}

		public virtual bool LoadByCloudPrintJobCreatedDateIdCloudPrinter(System.DateTime cloudPrintJobCreatedDate, long idCloudPrinter)
		{
			// Both branches end in the same filtered dynamic query, as for the status and printer
			// pair.
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByCloudPrintJobCreatedDateIdCloudPrinterDynamic(cloudPrintJobCreatedDate, idCloudPrinter);
			else
				return LoadByCloudPrintJobCreatedDateIdCloudPrinterStoredProcedure(cloudPrintJobCreatedDate, idCloudPrinter);
		}

		private bool LoadByCloudPrintJobCreatedDateIdCloudPrinterDynamic(System.DateTime cloudPrintJobCreatedDate, long idCloudPrinter)
		{
			CloudPrintJobQuery query = new CloudPrintJobQuery();
			query.Where(query.CloudPrintJobCreatedDate == cloudPrintJobCreatedDate, query.IdCloudPrinter == idCloudPrinter);			
			return Load(query);
		}
		
		private bool LoadByCloudPrintJobCreatedDateIdCloudPrinterStoredProcedure(System.DateTime cloudPrintJobCreatedDate, long idCloudPrinter)
		{            
            return LoadByCloudPrintJobCreatedDateIdCloudPrinterDynamic(cloudPrintJobCreatedDate, idCloudPrinter);
		}

		/// <summary>
		/// Filters on file location alone; ordering and paging behave as in LoadPageBy.
		/// </summary>
		public virtual bool LoadPageByIdFileLocation(long idFileLocation, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			CloudPrintJobQuery query = new CloudPrintJobQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			query.Where(query.IdFileLocation.Equal(idFileLocation));
			return this.Load(query);
		}

		public virtual int GetRecordCountByIdFileLocation(long idFileLocation)
		{
			DateTime queryStart = DateTime.UtcNow;
			
			CloudPrintJobQuery query = new CloudPrintJobQuery();
			query.es.CountAll = true;
			
			query.Where(query.IdFileLocation.Equal(idFileLocation));
			
			int result = (int)query.ExecuteScalar();
			
			DateTime queryStop = DateTime.UtcNow;
			CloudPrintJob.LogDatabasePerformance(queryStart, queryStop, QueryTypes.RecordCount, result, this.Query.es.LastQuery);
			
			return result;
		}

		public virtual bool LoadPageByIdFileLocation(long idFileLocation, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			CloudPrintJobQuery query = new CloudPrintJobQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);			
			query.Where(query.IdFileLocation.Equal(idFileLocation));
			return this.Load(query);
		}

		public virtual bool LoadByIdFileLocation(long idFileLocation)
		{
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdFileLocationDynamic(idFileLocation);
			else
				return LoadByIdFileLocationStoredProcedure(idFileLocation);
		}

		private bool LoadByIdFileLocationDynamic(long idFileLocation)
		{
			CloudPrintJobQuery query = new CloudPrintJobQuery();
			query.Where(query.IdFileLocation == idFileLocation);			
			return Load(query);
		}
		
		private bool LoadByIdFileLocationStoredProcedure(long idFileLocation)
		{            
            return LoadByIdFileLocationDynamic(idFileLocation);
		}

		/// <summary>
		/// The collection's current query. Load sets it, or the Query getter and GetDynamicQuery
		/// create it lazily, and each path runs InitQuery on it.
		/// </summary>
		private CloudPrintJobQuery query;
		
		[System.ComponentModel.Browsable(false)]
		public CloudPrintJobQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new CloudPrintJobQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// Order matters here. The query is stored first so the Query getter returns it rather than
		/// building a new one. Its group is copied before loading so the entity loop uses the group
		/// the query was built with.
		/// </summary>
		public bool Load(CloudPrintJobQuery query)
		{
		    DateTime queryStart = DateTime.UtcNow;

			this.query = query;		
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			this.InitQuery(this.query);
			// Runs through the Query property, which now returns the query just stored.
			bool result = this.Query.Load();

			DateTime queryStop = DateTime.UtcNow;
			// Logs this.Count, the number of entities the collection holds after the load.
			CloudPrintJob.LogDatabasePerformance(queryStart, queryStop, QueryTypes.Load, this.Count , this.Query.es.LastQuery);
			
			// With group 0 the loop is skipped and entities are left as loaded.
			if (forceDatabaseGroup > 0)
			{
				foreach (CloudPrintJob entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			
			return result;
		}

		/// <summary>
		/// Performs the same lazy creation as the Query getter, for library code that asks for the
		/// query through the base type.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new CloudPrintJobQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		
		/// <summary>
		/// Routes load results back to this collection via OnQueryLoaded. It gives the query the
		/// collection's connection only when the query has none, so a connection the query already
		/// has is kept.
		/// </summary>
		protected void InitQuery(CloudPrintJobQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
	    /// <summary>
	    /// The cast throws InvalidCastException for any query that is not a CloudPrintJobQuery.
	    /// </summary>
	    protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
	    {
	    	this.InitQuery((CloudPrintJobQuery)query);
	    }
	}
}
