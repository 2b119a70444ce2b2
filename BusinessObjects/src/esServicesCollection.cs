/*
 * Loads Services entities as a collection, through a ServicesQuery that is either built for each
 * call or supplied by the caller. forceDatabaseGroup picks the database group for the connection
 * name. Load takes the group from the supplied query and passes it on to each loaded entity, so
 * their own later loads stay on that group. Loads and counts are timed and logged through
 * Services.LogDatabasePerformance.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esServicesCollection : esEntityCollectionWAuditLog<Services>
	{
		/// <summary>
		/// Starts at 0, so the constructor always resolves SQL1 for group 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esServicesCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Services", "Constructor");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Services", "ForceDataBaseGroup");
		}
		

		
		#region ISerializable Members
		
		protected override IMetadata Meta
		{
			get
			{
				return ServicesMetadata.Meta();
			}
		}
		
		protected override string GetCollectionName()
		{
			return "ServicesCollection";
		}
		#endregion
		
		/// <summary>
		/// Paging is set on a new query that is given the collection's forced group, so it runs on
		/// that group's connection.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ServicesQuery query = new ServicesQuery();
			// Only a positive group is forced; otherwise the query keeps the SQL1RO name its
			// constructor chose.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// OrderBy is applied only when at least one item is given.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
				
			return this.Load(query);
		}
		
		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ServicesQuery query = new ServicesQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// An empty column name skips ordering.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);

			return this.Load(query);
		}
		
		virtual public int GetRecordCount()
		{
			DateTime t1 = DateTime.UtcNow;
			ServicesQuery query = new ServicesQuery();
			// Unlike LoadPageBy, the group is forced even when it is 0, which moves the query to
			// the SQL1 name.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);

			query.es.CountAll = true;

			// With CountAll set, ExecuteScalar returns the row count, which is cast to int.
			int count = (int)query.ExecuteScalar();

			DateTime t2 = DateTime.UtcNow;
			Services.LogDatabasePerformance(t1, t2, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				query = new ServicesQuery();
				this.InitQuery(query);
			}
			return query;
		}
		
		private ServicesQuery query;

		[System.ComponentModel.Browsable(false)]
		public ServicesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ServicesQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Loads this collection with data retrieved from the database as specified by the query.
		/// </summary>
		public bool Load(ServicesQuery query)
		{
			DateTime t1 = DateTime.UtcNow;
			this.query = query;
			// The collection adopts the query's group: a query forced to group 3 leaves every
			// loaded entity forced to group 3 as well.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);

			bool success = this.Query.Load();

			DateTime t2 = DateTime.UtcNow;
			Services.LogDatabasePerformance(t1, t2, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Only a positive group is passed down; with group 0, each entity keeps the connection
			// its constructor chose.
			if (forceDatabaseGroup > 0)
			{
				foreach (Services obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			return success;
		}

		protected void InitQuery(ServicesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A connection the query already has is kept.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any query that is not a ServicesQuery.
			this.InitQuery((ServicesQuery)query);
		}
	}
}
