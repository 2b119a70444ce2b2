using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Linq.Expressions;

namespace BusinessObjects
{
	/// <summary>
	/// Base collection of export-invoice rows; each load takes its database group from the query it
	/// runs and passes it on to the loaded entities.
	/// </summary>
	[Serializable]
	abstract public class esExportInvoiceCollection : esEntityCollection<ExportInvoice>
	{
		internal int forceDatabaseGroup = 0;
		public esExportInvoiceCollection()
		{
			// forceDatabaseGroup is zero at construction, so the collection starts on the default
			// group's connection.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportInvoice", "Constructor");
		}
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportInvoice", "ForceDataBaseGroup");
		}
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get {return ExportInvoiceMetadata.Meta();}
		}
		
		protected override string GetCollectionName()
		{
			return "ExportInvoiceCollection";
		}

		/// <summary>
		///  This functions lets you perform a LoadLoadAll query on a specified page
		///  and a specific sort order
		/// 
		///		int pageSize = x;
		///		int pageNumber = n
		///		esOrderByItem[] orderByItem =  new esOrderByItem[n];
		///		customerColl.LoadPageBy(pageSize, pageNumber, orderByItem);
		/// 
		/// </summary>
		/// <param name="pageSize">Number of rows to return in the page</param>
		/// <param name="pageNumber">The page in the recordset to load</param>
		/// <param name="orderByItem">Array of 1 or more esOrderByItem</param>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Load gives this query the collection's group, so a paged load keeps any forced
			// group.
			ExportInvoiceQuery query = new ExportInvoiceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Without order items the page is read in the server's order, which may differ between
			// pages.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return this.Load(query);
		}

		/// <summary>
		///  This functions lets you perform a LoadLoadAll query on a specified page
		///  and a specific sort order
		/// 
		///		int pageSize = x;
		///		int pageNumber = n;
		///		string columnName = "CustomerID"; // column to sort by
		///		esOrderByDirection direction = esOrderByDirection.Ascending;
		/// 
		///		customerColl.LoadPageBy(pageSize, pageNumber, columnName, direction);
		/// 
		/// </summary>
		/// <param name="pageSize">Number of rows to return in the page</param>
		/// <param name="pageNumber">The page in the recordset to load</param>
		/// <param name="columnName">The column name to sort by</param>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportInvoiceQuery query = new ExportInvoiceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only the empty string skips ordering; a null column name is passed on to OrderBy.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, (esOrderByDirection)direction);
			}
			return this.Load(query);
		}
				
		public virtual int GetRecordCount()
		{
			DateTime startime = DateTime.UtcNow;
			ExportInvoiceQuery query = new ExportInvoiceQuery();
			// Unlike the filtered counts below, this count honours the forced group.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			// The scalar is cast straight to int, so a null or non-int result throws.
			int count = (int)query.ExecuteScalar();
			DateTime stopTime = DateTime.UtcNow;
			// The logged query text comes from the collection's cached Query, not from the count
			// query just run.
			ExportInvoice.LogDatabasePerformance(startime, stopTime, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		
		/// <summary>
		///  This functions lets you perform a LoadLoadAll query on a specified page
		///  and a specific sort order
		/// 
		///		int pageSize = x;
		///		int pageNumber = n
		///		esOrderByItem[] orderByItem =  new esOrderByItem[n];
		///		customerColl.LoadPageByExportInvoiceCompleted(pageSize, pageNumber, orderByItem);
		/// 
		/// </summary>
		/// <param name="pageSize">Number of rows to return in the page</param>
		/// <param name="pageNumber">The page in the recordset to load</param>
		/// <param name="orderByItem">Array of 1 or more esOrderByItem</param>
		public virtual bool LoadPageByExportInvoiceCompleted(System.Boolean exportInvoiceCompleted, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ExportInvoiceQuery query = new ExportInvoiceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}			
			// Filter is added after ordering; both end up on the same query regardless of order.
			query.Where(query.ExportInvoiceCompleted == exportInvoiceCompleted);
			return this.Load(query);
		}

		/// <summary>
		///  This functions lets you perform a LoadLoadAll query on a specified page
		///  and a specific sort order
		/// 
		///		int pageSize = x;
		///		int pageNumber = n;
		///		string columnName = "CustomerID"; // column to sort by
		///		esOrderByDirection direction = esOrderByDirection.Ascending;
		/// 
		///		customerColl.LoadPageByExportInvoiceCompleted(pageSize, pageNumber, columnName, direction);
		/// 
		/// </summary>
		/// <param name="pageSize">Number of rows to return in the page</param>
		/// <param name="pageNumber">The page in the recordset to load</param>
		/// <param name="columnName">The column name to sort by</param>
		public virtual bool LoadPageByExportInvoiceCompleted(System.Boolean exportInvoiceCompleted, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportInvoiceQuery query = new ExportInvoiceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, (esOrderByDirection)direction);
			}			
			query.Where(query.ExportInvoiceCompleted == exportInvoiceCompleted);
			return this.Load(query);
		}
	 
		/// <summary>
		///  Counts the number of rows ExportInvoiceCompleted
		///  and a specific sort order ExportInvoiceCollection.LoadByExportInvoiceCompleted()
		/// 
		///		int count = customerColl.GetRecordCountByExportInvoiceCompleted(System.Boolean exportInvoiceCompleted);
		/// 
		/// </summary>
		public virtual int GetRecordCountByExportInvoiceCompleted(System.Boolean exportInvoiceCompleted)
		{
			DateTime startime = DateTime.UtcNow;
			// The collection's group is forced here, so the count runs on that group's connection.
			ExportInvoiceQuery query = new ExportInvoiceQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.ExportInvoiceCompleted == exportInvoiceCompleted);
			int count = (int)query.ExecuteScalar();
			DateTime stopTime = DateTime.UtcNow;
			// The count query is not stored on the collection, so the logged text belongs to the
			// last query loaded.
			ExportInvoice.LogDatabasePerformance(startime, stopTime, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		
		/// <summary>
		/// Loads the ExportInvoice collection based on the value of the field ExportInvoiceCompleted. 
		/// </summary>
		public virtual bool LoadByExportInvoiceCompleted(System.Boolean exportInvoiceCompleted)
		{
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByExportInvoiceCompletedDynamic(exportInvoiceCompleted);
			else
				return LoadByExportInvoiceCompletedStoredProcedure(exportInvoiceCompleted);
		}
        
		private bool LoadByExportInvoiceCompletedDynamic(System.Boolean exportInvoiceCompleted)
        {
            // Load gives this query the collection's group, so any group forced earlier is kept.
            ExportInvoiceQuery query = new ExportInvoiceQuery();
            query.Where(query.ExportInvoiceCompleted == exportInvoiceCompleted);
            return Load(query);
        }

		private bool LoadByExportInvoiceCompletedStoredProcedure(System.Boolean exportInvoiceCompleted)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByExportInvoiceCompletedDynamic(exportInvoiceCompleted);
		}
		
		/// <summary>
		///  This functions lets you perform a LoadLoadAll query on a specified page
		///  and a specific sort order
		/// 
		///		int pageSize = x;
		///		int pageNumber = n
		///		esOrderByItem[] orderByItem =  new esOrderByItem[n];
		///		customerColl.LoadPageByExportInvoiceCompletedExportInvoiceSuccessDate(pageSize, pageNumber, orderByItem);
		/// 
		/// </summary>
		/// <param name="pageSize">Number of rows to return in the page</param>
		/// <param name="pageNumber">The page in the recordset to load</param>
		/// <param name="orderByItem">Array of 1 or more esOrderByItem</param>
		public virtual bool LoadPageByExportInvoiceCompletedExportInvoiceSuccessDate(System.Boolean exportInvoiceCompleted, System.DateTime exportInvoiceSuccessDate, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ExportInvoiceQuery query = new ExportInvoiceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}			
			// The date must match exactly, including the time part.
			query.Where(query.ExportInvoiceCompleted == exportInvoiceCompleted, query.ExportInvoiceSuccessDate == exportInvoiceSuccessDate);
			return this.Load(query);
		}

		/// <summary>
		///  This functions lets you perform a LoadLoadAll query on a specified page
		///  and a specific sort order
		/// 
		///		int pageSize = x;
		///		int pageNumber = n;
		///		string columnName = "CustomerID"; // column to sort by
		///		esOrderByDirection direction = esOrderByDirection.Ascending;
		/// 
		///		customerColl.LoadPageByExportInvoiceCompletedExportInvoiceSuccessDate(pageSize, pageNumber, columnName, direction);
		/// 
		/// </summary>
		/// <param name="pageSize">Number of rows to return in the page</param>
		/// <param name="pageNumber">The page in the recordset to load</param>
		/// <param name="columnName">The column name to sort by</param>
		public virtual bool LoadPageByExportInvoiceCompletedExportInvoiceSuccessDate(System.Boolean exportInvoiceCompleted, System.DateTime exportInvoiceSuccessDate, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportInvoiceQuery query = new ExportInvoiceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, (esOrderByDirection)direction);
			}			
			query.Where(query.ExportInvoiceCompleted == exportInvoiceCompleted, query.ExportInvoiceSuccessDate == exportInvoiceSuccessDate);
			return this.Load(query);
		}
	 
		/// <summary>
		///  Counts the number of rows ExportInvoiceCompleted, ExportInvoiceSuccessDate
		///  and a specific sort order ExportInvoiceCollection.LoadByExportInvoiceCompletedExportInvoiceSuccessDate()
		/// 
		///		int count = customerColl.GetRecordCountByExportInvoiceCompletedExportInvoiceSuccessDate(System.Boolean exportInvoiceCompleted, System.DateTime exportInvoiceSuccessDate);
		/// 
		/// </summary>
		public virtual int GetRecordCountByExportInvoiceCompletedExportInvoiceSuccessDate(System.Boolean exportInvoiceCompleted, System.DateTime exportInvoiceSuccessDate)
		{
			DateTime startime = DateTime.UtcNow;
			ExportInvoiceQuery query = new ExportInvoiceQuery();
			// The collection's group is forced on this count as well.
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.ExportInvoiceCompleted == exportInvoiceCompleted, query.ExportInvoiceSuccessDate == exportInvoiceSuccessDate);
			int count = (int)query.ExecuteScalar();
			DateTime stopTime = DateTime.UtcNow;
			ExportInvoice.LogDatabasePerformance(startime, stopTime, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		
		/// <summary>
		/// Loads the ExportInvoice collection based on the values of the fields ExportInvoiceCompleted, ExportInvoiceSuccessDate. 
		/// </summary>
		public virtual bool LoadByExportInvoiceCompletedExportInvoiceSuccessDate(System.Boolean exportInvoiceCompleted, System.DateTime exportInvoiceSuccessDate)
		{
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByExportInvoiceCompletedExportInvoiceSuccessDateDynamic(exportInvoiceCompleted, exportInvoiceSuccessDate);
			else
				return LoadByExportInvoiceCompletedExportInvoiceSuccessDateStoredProcedure(exportInvoiceCompleted, exportInvoiceSuccessDate);
		}
        
		private bool LoadByExportInvoiceCompletedExportInvoiceSuccessDateDynamic(System.Boolean exportInvoiceCompleted, System.DateTime exportInvoiceSuccessDate)
        {
            ExportInvoiceQuery query = new ExportInvoiceQuery();
            query.Where(query.ExportInvoiceCompleted == exportInvoiceCompleted, query.ExportInvoiceSuccessDate == exportInvoiceSuccessDate);
            return Load(query);
        }

		private bool LoadByExportInvoiceCompletedExportInvoiceSuccessDateStoredProcedure(System.Boolean exportInvoiceCompleted, System.DateTime exportInvoiceSuccessDate)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByExportInvoiceCompletedExportInvoiceSuccessDateDynamic(exportInvoiceCompleted, exportInvoiceSuccessDate);
		}

		#region Query Logic
		[Browsable (false)]
		public ExportInvoiceQuery Query
		{
			get
			{
				// Built lazily with no group, on the collection's current connection.
				if (query == null)
				{
					query = new ExportInvoiceQuery();
					InitQuery(query);
				}
				return this.query;
			}
		}
		
		/// <summary>
		/// Load an object from the database based on a dynamic query.
		/// </summary>
		/// <param name="query">ExportInvoiceQuery accessor class used to load the object.</param>
		/// <returns>Returns true if the query succeeded in finding a record, otherwise false</returns>
		public bool Load(ExportInvoiceQuery query)
		{
			DateTime startime = DateTime.UtcNow;
			this.query = query;
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group, so entities loaded here can be
			// re-pointed below.
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool success = this.Query.Load(); 
			DateTime stopTime = DateTime.UtcNow;
			// The logged count is the number of rows actually loaded.
			ExportInvoice.LogDatabasePerformance(startime, stopTime, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Only a group above zero is pushed to each entity, so later saves or reloads of a row
			// go to the database it came from.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (ExportInvoice entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return success;

		}
		/// <summary>
		/// Shares the lazily built query with Query so the framework and callers work on the same
		/// object.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new ExportInvoiceQuery();
				InitQuery(query);
			}
			return query;
		}
		protected void InitQuery(ExportInvoiceQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = this.Connection;
		}
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// The cast throws if a query of another type is hooked up.
			this.InitQuery((ExportInvoiceQuery)query);		
		}
		private ExportInvoiceQuery query;
	
		#endregion
		
	}
}
