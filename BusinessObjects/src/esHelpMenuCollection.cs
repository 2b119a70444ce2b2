using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esHelpMenuCollection : esEntityCollection<HelpMenu>
	{
		/// <summary>
		/// Stays zero until ForceDataBaseGroup is called or a loaded query carries a group.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esHelpMenuCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "HelpMenu", "Constructor");
		}

		/// <summary>
		/// Forces the LoadFromSql() method to target a secondary database group. Used only for 
		/// applications which require two databases with the same identical schema (read/write i.e. PROD + SBX).
		/// The valid Enum values are DatabaseGroupEnum.Prod and DatabaseGroupEnum.Sbx.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "HelpMenu", "ForceDataBaseGroup");
		}
		
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return HelpMenuMetadata.Meta();
			}
		}
		
		override protected string GetCollectionName()
		{
			return "HelpMenuCollection";
		}	
		
		#region LoadPageBy - Overload
		
		public virtual bool LoadPageBy(
			int pageSize,
			int pageNumber,
			params esOrderByItem[] orderByItem)
		{
			// Paged queries are created without the forced group; Load below gives them the
			// collection's group.
			HelpMenuQuery query = new HelpMenuQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			
			return this.Load(query);
		}
		
		public virtual bool LoadPageBy(
			int pageSize,
			int pageNumber,
			
			string columnName, esOrderByDirection direction)
		{
			HelpMenuQuery query = new HelpMenuQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty column name means unsorted; null is not empty and goes through to OrderBy.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
			
			return this.Load(query);
		}
		
				
        public virtual int GetRecordCount()
        {
            System.DateTime start = System.DateTime.UtcNow;
			HelpMenuQuery query = new HelpMenuQuery();
			// The count honours the forced group.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			// The cast assumes the scalar comes back as a boxed Int32; a larger integer type
			// throws here.
			int count = (int)query.ExecuteScalar();
            System.DateTime stop = System.DateTime.UtcNow;
            // The logged SQL comes from the collection's own query, not the count query just run.
            HelpMenu.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
        }
        #endregion
		
		#region LoadPageByParentIdHelpMenu
		public virtual bool LoadPageByParentIdHelpMenu(System.Int64 parentIdHelpMenu,
			int pageSize,
			int pageNumber,
			
			params esOrderByItem[] orderByItem)
		{
			HelpMenuQuery query = new HelpMenuQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;	
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			query.Where(query.ParentIdHelpMenu == parentIdHelpMenu);
			
			return this.Load(query);
		}
		
		public virtual int GetRecordCountByParentIdHelpMenu(System.Int64 parentIdHelpMenu)
		{
			System.DateTime start = System.DateTime.UtcNow;
			HelpMenuQuery query = new HelpMenuQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
            query.es.CountAll = true;
			query.Where(query.ParentIdHelpMenu == parentIdHelpMenu);
			int count = (int)query.ExecuteScalar();
			System.DateTime stop = System.DateTime.UtcNow;
			HelpMenu.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count,  this.Query.es.LastQuery);
			return count;
		}
		
		public virtual bool LoadPageByParentIdHelpMenu(System.Int64 parentIdHelpMenu,
			int pageSize,
			int pageNumber,
			
			string columnName, esOrderByDirection direction)
		{
			HelpMenuQuery query = new HelpMenuQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;	
			
			if (columnName != string.Empty)
			    query.OrderBy(columnName, direction);
			query.Where(query.ParentIdHelpMenu == parentIdHelpMenu);
			
			return this.Load(query);
		}
		#endregion
		
		#region LoadByParentIdHelpMenu
		
		/// <summary>
		/// Loads a collection of HelpMenu objects from the database.
		/// </summary>
		/// <param name="parentIdHelpMenu">System.Int64</param>
		/// <returns>bool</returns>		
		public virtual bool LoadByParentIdHelpMenu(System.Int64 parentIdHelpMenu)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByParentIdHelpMenuDynamic(parentIdHelpMenu);
			else
				return LoadByParentIdHelpMenuStoredProcedure(parentIdHelpMenu);
						
		}
		
		private bool LoadByParentIdHelpMenuDynamic(System.Int64 parentIdHelpMenu)
		{
			HelpMenuQuery query = new HelpMenuQuery();
			query.Where(query.ParentIdHelpMenu== parentIdHelpMenu);
			
			return this.Load(query);
		}
		
		private  bool LoadByParentIdHelpMenuStoredProcedure(System.Int64 parentIdHelpMenu)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByParentIdHelpMenuDynamic(parentIdHelpMenu);
		}
		

		#endregion
		
		#region HelpMenuQuery Query
		
		/// <summary>
		/// The query used to load this collection.
		/// </summary>
		[Browsable(false)]
		public HelpMenuQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new HelpMenuQuery();
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		
		/// <summary>
		/// 	Loads this collection with the given query and logs the query timing.
		/// </summary>
		
		public bool Load(HelpMenuQuery query)
		{
			System.DateTime start = System.DateTime.UtcNow;
			this.query = query;
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group.
			if (forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(forceDatabaseGroup);
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
			System.DateTime stop = System.DateTime.UtcNow;
			// Logging runs after the load, so the count is the number of rows actually loaded.
			HelpMenu.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// propagate the forceDatabase to each member entity in the collection
			if (forceDatabaseGroup > 0)
			{
				foreach (HelpMenu entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			return retVal;
		}
		
		override protected EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new HelpMenuQuery();
				this.InitQuery(query);
			}
		
			return query;
		}
		
		protected void InitQuery(HelpMenuQuery query)
		{
			query.OnLoadDelegate = base.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				// Queries that already own a connection keep it; otherwise the collection's
				// connection is shared.
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		override protected void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query) 
		{
			InitQuery((HelpMenuQuery)query);
		}
		
		#endregion		
		
		private HelpMenuQuery query;
		

	}
}
