/*
 * Holds a collection of User entities that are loaded through a UserQuery, with paged loading and
 * record counts, and logs the timing of each database call. The connection name comes from session
 * data, built from a connection kind and a database group number. The constructor uses group 0,
 * and ForceDataBaseGroup changes it. Load keeps the given query as the collection's own, takes its
 * group, wires it up through InitQuery, runs it and logs the time taken. Query and GetDynamicQuery
 * create that shared query on demand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esUserCollection : esEntityCollection<User>
	{
		/// <summary>
		/// Group number passed to GetSqlConnName. It is 0 at construction and is overwritten by
		/// ForceDataBaseGroup and by Load.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private UserQuery query;
	
		public esUserCollection()
		{
			// Field initializers run before this body, so the group here is always 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "User", "Constructor");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "User", "ForceDataBaseGroup");
		}
		
		protected override IMetadata Meta
		{
			get	{ return UserMetadata.Meta(); }
		}	
		
		protected override string GetCollectionName()
		{
			return "UserCollection";
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			UserQuery entityCollectionSelectQuery = new UserQuery();
			entityCollectionSelectQuery.es.PageSize = pageSize;
			entityCollectionSelectQuery.es.PageNumber = pageNumber;
			
			// With no order items, this method adds no ordering to the paged query.
			if (orderByItem.Length > 0)
				entityCollectionSelectQuery.OrderBy(orderByItem);
				
			return this.Load(entityCollectionSelectQuery);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			UserQuery entityCollectionSelectQuery = new UserQuery();
			entityCollectionSelectQuery.es.PageSize = pageSize;
			entityCollectionSelectQuery.es.PageNumber = pageNumber;
			
			// Only an exact empty string skips ordering. A null column name is not equal to
			// String.Empty, so it is still passed to OrderBy.
			if (columnName != String.Empty)
				entityCollectionSelectQuery.OrderBy(columnName, direction);
			
			return this.Load(entityCollectionSelectQuery);
		}
		
		// Calculate the record count used for paging
		public virtual int GetRecordCount()
		{
			DateTime utc0 = DateTime.UtcNow;
			UserQuery entityCollectionSelectQuery = new UserQuery();
			// Gives the count query the collection's group so it uses a matching connection name.
			entityCollectionSelectQuery.ForceDataBaseGroup(forceDatabaseGroup);
			entityCollectionSelectQuery.es.CountAll = true;
			int temp = (int)entityCollectionSelectQuery.ExecuteScalar();
			
			DateTime utc1 = DateTime.UtcNow;
			// Reading Query here creates and initialises the stored query if none exists yet.
			BusinessObjects.User.LogDatabasePerformance(utc0, utc1, DataAccess.QueryTypes.RecordCount, temp, this.Query.es.LastQuery);
			return temp;
		}
		
		[Browsable(false)]
		public UserQuery Query
		{
			get
			{			
				if (this.query == null)
				{
					this.query = new UserQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
			
		public bool Load(UserQuery query)
		{			
			DateTime utc0 = DateTime.UtcNow;
			this.query = query;
			// The query's group replaces the collection's. A query left at group 0 therefore
			// resets an earlier ForceDataBaseGroup, though the collection's connection name is not
			// renamed here.
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			// Query now returns the query just stored, so the passed query is the one that runs.
			bool ret = this.Query.Load();
			
			DateTime utc1 = DateTime.UtcNow;
			BusinessObjects.User.LogDatabasePerformance(utc0, utc1, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			

			// Preload user db group into entitiy to speed up updates
			if (forceDatabaseGroup > 0)
			{
				// Each loaded entity gets the same positive group. With group 0 the entities keep
				// their own setting.
				foreach(var item in this)
				{				
					item.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			return ret;	
		}
		
		#region IEnumerable<User> Members
		
		/// <summary>
		/// This method is present to re-enforce our strong-typing, shouldn't be called on the esUserCollection
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new UserQuery();
				this.InitQuery(query);
			}
			
			return query;
		}
		
		protected void InitQuery(UserQuery query)
		{
			// Rows loaded by the query reach this collection through OnQueryLoaded. A connection
			// the query already has is left in place; otherwise it shares the collection's
			// connection.
			query.OnLoadDelegate = OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// Any query that is not a UserQuery makes this cast throw InvalidCastException.
			this.InitQuery((UserQuery)query);
		}
		#endregion		
		
	}
}
