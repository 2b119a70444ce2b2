using System;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;


namespace BusinessObjects
{
	/// <summary>
	/// Base collection of ExportFrameworkVisible rows, with paging, counting and database group
	/// handling like the single entity.
	/// </summary>
	[Serializable]
	abstract public class esExportFrameworkVisibleCollection : esEntityCollection<ExportFrameworkVisible>
	{
		public esExportFrameworkVisibleCollection()
		{
			// As in the entity, forceDatabaseGroup is zero when this first connection name is
			// resolved.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,this.forceDatabaseGroup,"ExportFrameworkVisible", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,this.forceDatabaseGroup,"ExportFrameworkVisible", "ForceDataBaseGroup");
		}

		internal int forceDatabaseGroup;

		private ExportFrameworkVisibleQuery query;

		#region Convenience Methods
		
		#region LoadPageBy - Paging Methods
		
		/// <summary>
		/// Loads a collection based on a set number of records per page and a specific page to display.
		/// </summary>
		/// <param name="pageSize">The number of records to return per page.</param>
		/// <param name="pageNumber">The page to return.</param>
		/// <param name="orderByItem">The items to order the data by.</param>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)        
		{   		
			// This query is given the collection's forced group, if any, which Load then copies
			// back to the collection.
			ExportFrameworkVisibleQuery query = new ExportFrameworkVisibleQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// With no order items the page order is left to the database.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
				
			return Load(query);
		}
		
		/// <summary>
		/// Loads a collection based on a set number of records per page and a specific page to display.
		/// </summary>
		/// <param name="pageSize">The number of records to return per page.</param>
		/// <param name="pageNumber">The page to return.</param>
		/// <param name="columnName">The column name to order the results by.</param>
		/// <param name="direction">The direction.</param>		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportFrameworkVisibleQuery query = new ExportFrameworkVisibleQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Only an empty string skips ordering; a null column name is still passed to OrderBy.
			if (columnName != String.Empty)
				query.OrderBy(columnName, direction);
			
			return Load(query);
		}
		#endregion
		
		#region GetRecordCount
		
		/// <summary>
		/// Gets the record count based on the current state of the collection.
		/// </summary>
		public virtual int GetRecordCount()
		{
			
			DateTime dtStart = DateTime.UtcNow;
		
			ExportFrameworkVisibleQuery query = new ExportFrameworkVisibleQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// The count is cast to int, so a table with more rows than int.MaxValue would not fit.
			int count = (int)query.ExecuteScalar();
			
			DateTime dtEnd = DateTime.UtcNow;
			
			// The logged query text comes from the collection's own Query, not from the query that
			// ran the count.
			ExportFrameworkVisible.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		#endregion
		#endregion
		
		override protected IMetadata Meta
		{
			get { return ExportFrameworkVisibleMetadata.Meta(); }
		}
		
		
		#region ICollectionOnSingleTable Members

		protected override string GetCollectionName()
		{
			return "ExportFrameworkVisibleCollection";
		}

		#region Dynamic Query Related
		
		[BrowsableAttribute( false )]
		public ExportFrameworkVisibleQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new ExportFrameworkVisibleQuery();
					this.InitQuery(query);
				}
				return this.query;
		
			}
		}
				
		#endregion

		#region Save & Delete
		
		/// <summary>
		/// Allows you to Load a collection with the specified query.
		/// Useful in async situations.
		/// </summary>
		/// <param name="query">ExportFrameworkVisibleQuery.</param>
		public bool Load(ExportFrameworkVisibleQuery query)
		{
		
			DateTime dtStart = DateTime.UtcNow;
			
			this.query = query;
			
			// The collection takes the query's group so the rows it loads can be moved to that
			// group below.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			this.InitQuery(this.query);
			
			bool success = Query.Load();			
			
            DateTime dtEnd = DateTime.UtcNow;
            
            ExportFrameworkVisible.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
            // Group zero means no forcing, so rows keep the connection their constructors chose.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (ExportFrameworkVisible obj in this)
                {
                    obj.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }

			return success;
		}

		#endregion

		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ExportFrameworkVisibleQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		protected void InitQuery(ExportFrameworkVisibleQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Queries supplied from outside get the same load callback and fallback connection as ones
		/// made here.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ExportFrameworkVisibleQuery)query);
		}

		#endregion

    }

	
	
	
}
