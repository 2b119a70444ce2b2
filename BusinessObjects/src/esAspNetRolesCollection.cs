/*
 * Loads sets of AspNetRoles rows into a typed entity collection whose connection is named through
 * DataAccess.SessionData with the SQL1 kind and a database group. Each load goes through
 * Load(AspNetRolesQuery), which adopts the query and its group, wires it to OnQueryLoaded and logs
 * timing with the collection's Count. It then pushes any forced group down to every loaded entity.
 * Paging and counting build fresh queries, and the framework reaches the cached query through
 * GetDynamicQuery and HookupQuery.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esAspNetRolesCollection : esEntityCollection<AspNetRoles>
	{
		internal int forceDatabaseGroup = 0;

		private AspNetRolesQuery query;

		public esAspNetRolesCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AspNetRoles", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AspNetRoles", "ForceDataBaseGroup");
		}

		override protected IMetadata Meta{ get { return AspNetRolesMetadata.Meta(); } } 

	
		override protected string GetCollectionName()
		{
			return "AspNetRolesCollection";
		}
	
		#region Wants count
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			AspNetRolesQuery query = new AspNetRolesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Ordering is added only when at least one item is passed.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return this.Load(query);
		}
		
	
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			AspNetRolesQuery query = new AspNetRolesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// An empty column name skips ordering.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}
		
		public virtual int GetRecordCount()
		{
		    System.DateTime start = System.DateTime.UtcNow;

			AspNetRolesQuery query = new AspNetRolesQuery();
			// Counting uses a separate query in the collection's group with CountAll set, and the
			// scalar result is cast to int.
			query.ForceDataBaseGroup( this.forceDatabaseGroup );
			
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();

			System.DateTime stop = System.DateTime.UtcNow;
			AspNetRoles.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}		
		#endregion
	
		
		[System.ComponentModel.Browsable(false)]
		public AspNetRolesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new AspNetRolesQuery();
					this.InitQuery(query);
				}
		    
				return this.query;
			}
		}
		
		public bool Load(AspNetRolesQuery query)
		{
		    System.DateTime start = System.DateTime.UtcNow;

			bool success = false;
			this.query = query;
			// The query's group replaces the collection's, so loading with a group-0 query clears
			// a group forced earlier.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(query);
			success = this.Query.Load();

			System.DateTime stop = System.DateTime.UtcNow;
			AspNetRoles.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Only a positive group is pushed down: with group 3, each loaded AspNetRoles gets
			// ForceDataBaseGroup(3) and recomputes its own SQL1 connection name.
			if (forceDatabaseGroup > 0)
			{
				foreach (AspNetRoles e in this)
				{
					e.ForceDataBaseGroup( this.forceDatabaseGroup );
				}			
			}

			return success;
		}
		
		override protected esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new AspNetRolesQuery();
				this.InitQuery(query);
			}
		    
			return this.query;
		}

		protected void InitQuery(AspNetRolesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		override protected void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any query that is not an AspNetRolesQuery.
			this.InitQuery((AspNetRolesQuery)query);
		}
	}
}
