/*
 * Loads sets of AspNetUserRoles rows and counts matching rows: either all rows or those matching
 * one RoleId or UserId, optionally one page at a time. Every load builds a fresh
 * AspNetUserRolesQuery and hands it to Load. Load stores it as the collection's current query,
 * takes over the query's database group and runs it. It then times the call through
 * AspNetUserRoles.LogDatabasePerformance and passes a nonzero group on to each loaded entity. The
 * connection name comes from SessionData, chosen by the SQL1 kind and the forceDatabaseGroup
 * value, and is recomputed whenever the group changes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Linq.Expressions;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esAspNetUserRolesCollection : esEntityCollection<AspNetUserRoles>
	{
		#region Convenience Methods
		
		public esAspNetUserRolesCollection()
		{
			// forceDatabaseGroup is still 0 here, since field initializers run before the
			// constructor body; ForceDataBaseGroup recomputes the name with the chosen group.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetUserRoles", "Constructor");
		}
		internal int forceDatabaseGroup = 0;
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetUserRoles", "ForceDataBaseGroup");
		}
		
		#endregion

		#region Query Logic

		private AspNetUserRolesQuery query;

		protected override IMetadata Meta
		{
			get
			{
				return AspNetUserRolesMetadata.Meta();
			}
		}	

		protected override string GetCollectionName()
		{
			return "AspNetUserRolesCollection";
		}

        #region LoadPageBy
		
		public virtual bool LoadPageBy( int pageSize, int pageNumber, params esOrderByItem[] orderByItem )
		{
            AspNetUserRolesQuery q = new AspNetUserRolesQuery();
            q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
            // An empty array adds no ordering. Load replaces the collection's group with q's, and
            // q is never given this collection's group here, so a group set earlier by
            // ForceDataBaseGroup is not used for this load.
            if (orderByItem.Length > 0) q.OrderBy(orderByItem);
            return this.Load(q);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
            AspNetUserRolesQuery q = new AspNetUserRolesQuery();
            q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
            // Only the empty string skips ordering; a null name still reaches OrderBy.
            if (columnName != string.Empty) q.OrderBy(columnName, direction);
            return this.Load(q);
		}
		
		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			
            AspNetUserRolesQuery q = new AspNetUserRolesQuery();
			// Unlike the paged loads and the filtered counts, this count query is sent to the same
			// database group as the collection.
			q.ForceDataBaseGroup(this.forceDatabaseGroup);
            q.es.CountAll = true;
			// CountAll turns the query into a row count, so ExecuteScalar yields the number of
			// rows; the cast requires the provider to return an int.
			int val = (int)q.ExecuteScalar();

            DateTime end = DateTime.UtcNow;
			AspNetUserRoles.LogDatabasePerformance(start, end, QueryTypes.RecordCount, val, Query.es.LastQuery);
			
			return val;
		}

        #endregion
		
        #region LoadPageByRoleId
		public virtual bool LoadPageByRoleId(string roleId , int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            AspNetUserRolesQuery q = new AspNetUserRolesQuery();
            q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0) q.OrderBy(orderByItem);

            // The filter narrows the rows before paging splits them; as in LoadPageBy, q gets no
            // database group.
            q.Where(q.RoleId.Equal(roleId));

            return this.Load(q);
		}
				
		public virtual int GetRecordCountByRoleId(string roleId)
		{
            DateTime start = DateTime.UtcNow;

        	AspNetUserRolesQuery q = new AspNetUserRolesQuery();
            // Counts only rows with the given RoleId, on a query that has no database group set.
            q.es.CountAll = true;
			q.Where(q.RoleId.Equal(roleId));

            int val = (int)q.ExecuteScalar();

			DateTime end = DateTime.UtcNow;
			AspNetUserRoles.LogDatabasePerformance(start, end, QueryTypes.RecordCount, val, Query.es.LastQuery);
			
			return val;
		}

		public virtual bool LoadPageByRoleId(string roleId ,int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
            AspNetUserRolesQuery q = new AspNetUserRolesQuery();
            q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
            if (columnName != string.Empty) q.OrderBy(columnName, direction);

            q.Where(q.RoleId.Equal(roleId));

            return this.Load(q);
		}		
        #endregion
		
		/// <summary>
		/// Either connection access type ends in the same dynamic query filtered on RoleId, as no
		/// stored procedure loads by it.
		/// </summary>
		public virtual bool LoadByRoleId(string roleId)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByRoleIdDynamic(roleId);
			}
			else
			{
				return this.LoadByRoleIdStoredProcedure(roleId);
			}
		}
		
		private bool LoadByRoleIdDynamic(string roleId)
		{
            AspNetUserRolesQuery q = new AspNetUserRolesQuery();
            // The == operator on the query item builds a WHERE condition for the query, not a
            // string comparison.
            q.Where(q.RoleId == roleId);
            return this.Load(q);
		}
		
		private bool LoadByRoleIdStoredProcedure(string roleId)
		{
			return this.LoadByRoleIdDynamic(roleId);
		}
        #region LoadPageByUserId
		public virtual bool LoadPageByUserId(string userId , int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            AspNetUserRolesQuery q = new AspNetUserRolesQuery();
            q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0) q.OrderBy(orderByItem);

            q.Where(q.UserId.Equal(userId));

            return this.Load(q);
		}
				
		public virtual int GetRecordCountByUserId(string userId)
		{
            DateTime start = DateTime.UtcNow;

        	AspNetUserRolesQuery q = new AspNetUserRolesQuery();
            q.es.CountAll = true;
			q.Where(q.UserId.Equal(userId));

            int val = (int)q.ExecuteScalar();

			DateTime end = DateTime.UtcNow;
			AspNetUserRoles.LogDatabasePerformance(start, end, QueryTypes.RecordCount, val, Query.es.LastQuery);
			
			return val;
		}

		public virtual bool LoadPageByUserId(string userId ,int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
            AspNetUserRolesQuery q = new AspNetUserRolesQuery();
            q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
            if (columnName != string.Empty) q.OrderBy(columnName, direction);

            q.Where(q.UserId.Equal(userId));

            return this.Load(q);
		}		
        #endregion
		
		public virtual bool LoadByUserId(string userId)
		{
			// As with LoadByRoleId, both access types end in the same dynamic UserId query,
			// because LoadByUserIdStoredProcedure calls LoadByUserIdDynamic.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByUserIdDynamic(userId);
			}
			else
			{
				return this.LoadByUserIdStoredProcedure(userId);
			}
		}
		
		private bool LoadByUserIdDynamic(string userId)
		{
            AspNetUserRolesQuery q = new AspNetUserRolesQuery();
            q.Where(q.UserId == userId);
            return this.Load(q);
		}
		
		private bool LoadByUserIdStoredProcedure(string userId)
		{
			return this.LoadByUserIdDynamic(userId);
		}
		
		[BrowsableAttribute( false )]
		public AspNetUserRolesQuery Query
		{
			get
			{
				// Created lazily, so Query.es.LastQuery can be read before any load; Load replaces
				// this instance with the query it is given.
				if (null == query)
				{
					query = new AspNetUserRolesQuery();
					InitQuery(query);
				}
				return query;
			}
		}
		
		public bool Load(AspNetUserRolesQuery query)
		{
			DateTime start = DateTime.UtcNow;
			
			// The passed query becomes the collection's current one, so Query and GetDynamicQuery
			// return it afterwards and its LastQuery is the one logged.
			this.query = query;
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			
			// this.Query returns the query just stored, so this runs the caller's query; the
			// results reach the collection through the OnQueryLoaded delegate wired by InitQuery.
			bool val =  this.Query.Load();
			
			DateTime end = DateTime.UtcNow;
			AspNetUserRoles.LogDatabasePerformance(start, end, QueryTypes.Load, this.Count, Query.es.LastQuery);
			
			// With group 0 the loaded entities keep their own connection names; with a nonzero
			// group, say 2, every loaded entity has its connection name resolved with group 2 as
			// well.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (AspNetUserRoles me in this)
				{
					me.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			return val;
		}

		/// <summary>
		/// Same lazy creation as Query, for the base class when it needs a query object.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (null == this.query)
			{
				this.query = new AspNetUserRolesQuery();
				this.InitQuery(query);
			}
			return this.query as AspNetUserRolesQuery;
		}
		
		protected void InitQuery(AspNetUserRolesQuery query)
		{
			// Hands the query's load result to this collection's OnQueryLoaded; the collection's
			// connection is given only to a query that has none of its own.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
		
		override protected void HookupQuery(esDynamicQuery query)
		{
			// The as cast yields null for any other query type, and InitQuery would then fail with
			// a NullReferenceException.
			this.InitQuery(query as AspNetUserRolesQuery);
		}
		#endregion
	}
}
