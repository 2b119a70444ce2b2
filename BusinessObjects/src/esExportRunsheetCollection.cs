using System;
using System.Data;
using System.Data.SqlTypes;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using EntitySpaces.Core;

namespace BusinessObjects
{
	/// <summary>
	/// Collection of ExportRunsheet entities. It uses the same connection-name routing as the
	/// entity, and Load passes the query's forced group on to every loaded entity.
	/// </summary>
	[Serializable]
	abstract public class esExportRunsheetCollection : esEntityCollection<ExportRunsheet>
	{
	
		public esExportRunsheetCollection()
		{
			// forceDatabaseGroup is still zero here, so the default group is used.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportRunsheet", "Constructor");
		}	

		internal int forceDatabaseGroup;
	
		public void ForceDataBaseGroup (int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportRunsheet", "ForceDataBaseGroup");
		}	
		#region esIAccessControllable Members

		protected override IMetadata Meta
		{
			get
			{
				return ExportRunsheetMetadata.Meta();
			}
		}
		
		#endregion

		
		protected override string GetCollectionName()
		{
			return "ExportRunsheetCollection";
		}
		
		#region LoadPageBy

		/// <summary>
		/// Loads a page of ExportRunsheet records from the provided column name
		/// <br/><br/>
		/// pageSize == -1, disable paging support, all records are returned.
		/// pageNumber == -1, disable paging support, all records are returned.
		/// </summary>  
		public virtual bool LoadPageBy
			(int pageSize,
			 int pageNumber,
			 params esOrderByItem[] orderByItem)
		{
			// This query has no forced group, so Load resets this collection's forceDatabaseGroup
			// to the query's default value.
			ExportRunsheetQuery qry = new ExportRunsheetQuery();
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
		
			if (orderByItem.Length > 0)
			{
				qry.OrderBy(orderByItem);
			}
		
			return this.Load(qry);	
		}
		
		/// <summary>
		/// Loads a page of ExportRunsheet records from the provided column name
		/// <br/><br/>
		/// pageSize == -1, disable paging support, all records are returned.
		/// pageNumber == -1, disable paging support, all records are returned.
		/// </summary>  
		public virtual bool LoadPageBy
			(int pageSize,
			 int pageNumber,
			 string columnName, 
			 esOrderByDirection direction)
		{
			ExportRunsheetQuery qry = new ExportRunsheetQuery();
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
			// A null columnName is not equal to string.Empty, so it still reaches OrderBy. Only ""
			// skips the ordering.
			if (columnName != string.Empty)
			{
				qry.OrderBy(columnName, direction);
			}
				
			return this.Load(qry);	
		}

		/// <summary>
		/// Returns the number of records that make up the filter of this collection.<br/><br/>
		/// This method is useful when using Paging on a collection.  You can call load on the entire 
		/// data source and find out how many records are in bound by your filter without actually
		/// downloading all the records.
		/// </summary>
		public virtual int GetRecordCount()
		{
            DateTime dtStart = DateTime.UtcNow;
			ExportRunsheetQuery query = new ExportRunsheetQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			// The count query uses the forced group. The cast assumes ExecuteScalar returns an
			// Int32.
			int count = (int) query.ExecuteScalar();
            DateTime dtEnd = DateTime.UtcNow;
            // The logged SQL text comes from this.Query, the collection's cached query, and not
            // from the count query that was just run.
            ExportRunsheet.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		#endregion
		
		#region LoadPageByExportRunsheetCompleted

		/// <summary>
		/// Loads a page of ExportRunsheet records from the provided column name
		/// <br/><br/>
		/// pageSize == -1, disable paging support, all records are returned.
		/// pageNumber == -1, disable paging support, all records are returned.
		/// </summary>  
		public virtual bool LoadPageByExportRunsheetCompleted
			(System.Boolean exportRunsheetCompleted,
			 int pageSize,
			 int pageNumber,
			 params esOrderByItem[] orderByItem)
		{
			ExportRunsheetQuery qry = new ExportRunsheetQuery();
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
		
			if (orderByItem.Length > 0)
			{
				qry.OrderBy(orderByItem);
			}
		
			qry.Where(qry.ExportRunsheetCompleted.Equal(exportRunsheetCompleted));

			return this.Load(qry);	
		}
		
		/// <summary>
		/// Loads a page of ExportRunsheet records from the provided column name
		/// <br/><br/>
		/// pageSize == -1, disable paging support, all records are returned.
		/// pageNumber == -1, disable paging support, all records are returned.
		/// </summary>  
		public virtual bool LoadPageByExportRunsheetCompleted
			(System.Boolean exportRunsheetCompleted,
			 int pageSize,
			 int pageNumber,
			 string columnName, 
			 esOrderByDirection direction)
		{
			ExportRunsheetQuery qry = new ExportRunsheetQuery();
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				qry.OrderBy(columnName, direction);
			}
				
			qry.Where(qry.ExportRunsheetCompleted.Equal(exportRunsheetCompleted));

			return this.Load(qry);	
		}

		/// <summary>
		/// Returns the number of records that make up the filter of this collection.<br/><br/>
		/// This method is useful when using Paging on a collection.  You can call load on the entire 
		/// data source and find out how many records are in bound by your filter without actually
		/// downloading all the records.
		/// </summary>
		public virtual int GetRecordCountByExportRunsheetCompleted(System.Boolean exportRunsheetCompleted)
		{
			// This count query does not call ForceDataBaseGroup, so it uses the default group even
			// when the collection has one forced.
			DateTime dtStart = DateTime.UtcNow;
			ExportRunsheetQuery query = new ExportRunsheetQuery();
			
			query.es.CountAll = true;			
			query.Where(query.ExportRunsheetCompleted.Equal(exportRunsheetCompleted));
            int count = (int) query.ExecuteScalar();
            DateTime dtEnd = DateTime.UtcNow;
            ExportRunsheet.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		#endregion

		#region LoadByExportRunsheetCompleted
		
		public virtual bool LoadByExportRunsheetCompleted(System.Boolean exportRunsheetCompleted)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByExportRunsheetCompletedDynamic(exportRunsheetCompleted);
			else
				return LoadByExportRunsheetCompletedStoredProcedure(exportRunsheetCompleted);
		}
		
		private bool LoadByExportRunsheetCompletedDynamic(System.Boolean exportRunsheetCompleted)
		{
			
			ExportRunsheetQuery query = new ExportRunsheetQuery();
			
			query.Where(query.ExportRunsheetCompleted == exportRunsheetCompleted);
			
			return this.Load(query);
		}
		
		private bool LoadByExportRunsheetCompletedStoredProcedure(System.Boolean exportRunsheetCompleted)
		{
			// Loads through the dynamic query, which filters on the completed flag.
			return LoadByExportRunsheetCompletedDynamic(exportRunsheetCompleted);
		}		
		#endregion
		
		#region LoadPageByExportRunsheetCompletedExportRunsheetSuccessDate

		/// <summary>
		/// Loads a page of ExportRunsheet records from the provided column name
		/// <br/><br/>
		/// pageSize == -1, disable paging support, all records are returned.
		/// pageNumber == -1, disable paging support, all records are returned.
		/// </summary>  
		public virtual bool LoadPageByExportRunsheetCompletedExportRunsheetSuccessDate
			(System.Boolean exportRunsheetCompleted, System.DateTime exportRunsheetSuccessDate,
			 int pageSize,
			 int pageNumber,
			 params esOrderByItem[] orderByItem)
		{
			ExportRunsheetQuery qry = new ExportRunsheetQuery();
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
		
			if (orderByItem.Length > 0)
			{
				qry.OrderBy(orderByItem);
			}
		 
			// Both conditions are combined with AND. The success date is compared for exact
			// equality, including the time part, so rows whose dates differ only in time do not
			// match.
			qry.Where(qry.ExportRunsheetCompleted.Equal(exportRunsheetCompleted), qry.ExportRunsheetSuccessDate.Equal(exportRunsheetSuccessDate));

			return this.Load(qry);	
		}
		
		/// <summary>
		/// Loads a page of ExportRunsheet records from the provided column name
		/// <br/><br/>
		/// pageSize == -1, disable paging support, all records are returned.
		/// pageNumber == -1, disable paging support, all records are returned.
		/// </summary>  
		public virtual bool LoadPageByExportRunsheetCompletedExportRunsheetSuccessDate
			(System.Boolean exportRunsheetCompleted, System.DateTime exportRunsheetSuccessDate,
			 int pageSize,
			 int pageNumber,
			 string columnName, 
			 esOrderByDirection direction)
		{
			ExportRunsheetQuery qry = new ExportRunsheetQuery();
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				qry.OrderBy(columnName, direction);
			}
				
			qry.Where(qry.ExportRunsheetCompleted.Equal(exportRunsheetCompleted), qry.ExportRunsheetSuccessDate.Equal(exportRunsheetSuccessDate));

			return this.Load(qry);	
		}

		/// <summary>
		/// Returns the number of records that make up the filter of this collection.<br/><br/>
		/// This method is useful when using Paging on a collection.  You can call load on the entire 
		/// data source and find out how many records are in bound by your filter without actually
		/// downloading all the records.
		/// </summary>
		public virtual int GetRecordCountByExportRunsheetCompletedExportRunsheetSuccessDate(System.Boolean exportRunsheetCompleted, System.DateTime exportRunsheetSuccessDate)
		{
			DateTime dtStart = DateTime.UtcNow;
			ExportRunsheetQuery query = new ExportRunsheetQuery();
			
			query.es.CountAll = true;			
			query.Where(query.ExportRunsheetCompleted.Equal(exportRunsheetCompleted), query.ExportRunsheetSuccessDate.Equal(exportRunsheetSuccessDate));
            int count = (int) query.ExecuteScalar();
            DateTime dtEnd = DateTime.UtcNow;
            ExportRunsheet.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		#endregion

		#region LoadByExportRunsheetCompletedExportRunsheetSuccessDate
		
		public virtual bool LoadByExportRunsheetCompletedExportRunsheetSuccessDate(System.Boolean exportRunsheetCompleted, System.DateTime exportRunsheetSuccessDate)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByExportRunsheetCompletedExportRunsheetSuccessDateDynamic(exportRunsheetCompleted,  exportRunsheetSuccessDate);
			else
				return LoadByExportRunsheetCompletedExportRunsheetSuccessDateStoredProcedure(exportRunsheetCompleted, exportRunsheetSuccessDate);
		}
		
		private bool LoadByExportRunsheetCompletedExportRunsheetSuccessDateDynamic(System.Boolean exportRunsheetCompleted, System.DateTime exportRunsheetSuccessDate)
		{
			
			ExportRunsheetQuery query = new ExportRunsheetQuery();
			
			query.Where(query.ExportRunsheetCompleted == exportRunsheetCompleted, query.ExportRunsheetSuccessDate == exportRunsheetSuccessDate);
			
			return this.Load(query);
		}
		
		private bool LoadByExportRunsheetCompletedExportRunsheetSuccessDateStoredProcedure(System.Boolean exportRunsheetCompleted, System.DateTime exportRunsheetSuccessDate)
		{
			return LoadByExportRunsheetCompletedExportRunsheetSuccessDateDynamic(exportRunsheetCompleted, exportRunsheetSuccessDate);
		}		
		#endregion

		private ExportRunsheetQuery query;

		#region Query Logic
		protected void InitQuery(ExportRunsheetQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ExportRunsheetQuery)query);
		}
		#endregion
		
		[BrowsableAttribute(false)]
		public ExportRunsheetQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new ExportRunsheetQuery();
					InitQuery(query);
				}

				return query;
			}
		}
		
		/// <summary>
		/// The collection takes its group from the query. A query without a forced group resets it
		/// to the query's value and turns off the push down to entities.
		/// </summary>
		public bool Load(ExportRunsheetQuery query)
		{
			DateTime dtStart = DateTime.UtcNow;
			this.query = query;
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
			DateTime dtEnd = DateTime.UtcNow;
			// Count is read after the load, so the log records how many rows were returned.
			ExportRunsheet.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// Each loaded entity is switched to the forced group, so its later saves and reloads
			// use the same database the collection read from.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (var entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			
			return retVal;
		}
		
		/// <summary>
		/// Gives the base class the cached query, creating one if needed, so that the base-class
		/// query paths still go through InitQuery.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ExportRunsheetQuery();
				InitQuery(this.query);
			}
			
			return this.query;		
		}
		
    }
}
