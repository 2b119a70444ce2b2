/*
 * An abstract EntitySpaces collection of RateLevy entities, loaded through RateLevyQuery with the
 * same SessionData connection naming and database-group forcing as the entity. The paging helpers
 * build a query and pass it to Load. Load reconciles the group between the collection and the
 * query, runs the query, logs the timing with the row count, and forces the group onto every
 * loaded entity.
 */
using System;
using System.Data;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateLevyCollection : esEntityCollection<RateLevy>
	{
		/// <summary>
		/// 0 means no group is forced. It is set by ForceDataBaseGroup or taken from the query
		/// during Load.
		/// </summary>
		internal int forceDatabaseGroup;
		private RateLevyQuery query;
		public esRateLevyCollection()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateLevy", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateLevy", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta
		{
			get
			{
				return RateLevyMetadata.Meta();
			}
		} 

		protected override string GetCollectionName()
		{
			return "RateLevyCollection";
		}
		
		#region LoadBy Methods
	
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The page query does not copy forceDatabaseGroup; Load gives it the collection's group.
			RateLevyQuery query = new RateLevyQuery();
			query.es.PageSize =  pageSize;
			query.es.PageNumber = pageNumber;
			// An empty params array leaves the page unordered.
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			RateLevyQuery query = new RateLevyQuery();
			query.es.PageSize =  pageSize;
			query.es.PageNumber = pageNumber;

			// An empty column name skips ordering.
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}

		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			RateLevyQuery query = new RateLevyQuery();
			// The count runs on a separate query that gets the collection's group and is not
			// cached.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			DateTime stop = DateTime.UtcNow;
			
			RateLevy.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
#endregion

		[System.ComponentModel.Browsable(false)]
		public RateLevyQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new RateLevyQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}

	    public bool Load(RateLevyQuery query)
	    {
			DateTime start = DateTime.UtcNow;
			this.query = query;
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group.
			if (forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(forceDatabaseGroup);
			// For example, with collection group 2 and query group 0, the query is forced to 2 and
			// the collection stays at 2. With query group 3, the collection becomes 3.
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool success = this.Query.Load();
			DateTime stop = DateTime.UtcNow;
			
			RateLevy.LogDatabasePerformance(start, stop, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			// Each entity gets the group, so its later LoadByPrimaryKey builds its query for the
			// same group.
			if (forceDatabaseGroup > 0)
			{
				foreach (RateLevy rateLevy in this)
					rateLevy.ForceDataBaseGroup(forceDatabaseGroup);
			}
			return success;
	    }

		/// <summary>
		/// Gives the framework a lazily created query that InitQuery has wired.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new RateLevyQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		protected void InitQuery(RateLevyQuery query)
		{
			query.OnLoadDelegate = base.OnQueryLoaded;
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast assumes the framework passes a RateLevyQuery, and throws
			// InvalidCastException otherwise.
			this.InitQuery((RateLevyQuery)query);
		}
	}
}
