/*
 * Base collection of FtpSentLog entities. It loads rows through FtpSentLogQuery objects: either a
 * caller's query, a paged query built here, or a count-only query. Each load is timed and reported
 * to FtpSentLog.LogDatabasePerformance. A database group forced on the loading query is kept by
 * the collection and passed on to every loaded entity, so later work on those entities uses the
 * same group.
 */
using System;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esFtpSentLogCollection : esEntityCollection<FtpSentLog>
	{
		public esFtpSentLogCollection()
		{
			// forceDatabaseGroup is still 0 here because its initializer runs before the
			// constructor body.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FtpSentLog", "Constructor");
		}

		internal int forceDatabaseGroup = 0;
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FtpSentLog", "ForceDataBaseGroup");
		}

		#region IMetadata

		protected override IMetadata Meta
		{
			get
			{
				return BusinessObjects.FtpSentLogMetadata.Meta();
			}
		}
		#endregion
		
		override protected string GetCollectionName()
		{
			return "FtpSentLogCollection";
		}

		#region QueryObjectProperty

		[BrowsableAttribute( false )]
		public FtpSentLogQuery Query
		{
			get
			{
			    if (query is null)
			    {
			        query = new FtpSentLogQuery();
			        InitQuery(query);
			    }

				return (FtpSentLogQuery)query;
			}
		}		
		#endregion
	
		
		public bool Load(FtpSentLogQuery query)
		{
		    DateTime startQuery = DateTime.UtcNow;

			this.query = query;
			// The collection adopts the query's group, which also drives the paging and count
			// queries built later.
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			InitQuery(this.query);
			
			bool success = this.Query.Load();

			DateTime endQuery = DateTime.UtcNow;

		    FtpSentLog.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Passing the group on means each entity's own later loads and saves use that group's
			// read-write connection.
			if(forceDatabaseGroup > 0)
			{
				foreach (FtpSentLog obj in this)
				{
					obj.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}

			return success;
		}
		
		/// <summary>
		/// The page queries take the collection's forced group, if any; without one they run
		/// read-only in the default group.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			FtpSentLogQuery query = new FtpSentLogQuery();
			if (forceDatabaseGroup > 0)
				query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
			// With no order items the page is loaded without an ORDER BY.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			return Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			FtpSentLogQuery query = new FtpSentLogQuery();
			if (forceDatabaseGroup > 0)
				query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

			// An empty column name skips ordering.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);

			return Load(query);
		}

		public virtual int GetRecordCount()
		{
		    DateTime startQuery = DateTime.UtcNow;
		
			FtpSentLogQuery query = new FtpSentLogQuery();
			// Called even when the group is 0, which moves the count from the query's default
			// read-only connection to the read-write one, unlike the page loads.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
		    int count = (int)query.ExecuteScalar();

		    DateTime endQuery = DateTime.UtcNow;

            FtpSentLog.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
		}

		override protected EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			// The framework asks for the query through this hook; it is created on demand and
			// wired like the one from the Query property.
			if (this.query is null)
			{
				this.query = new FtpSentLogQuery();
				InitQuery((FtpSentLogQuery)this.query);
			}
			return this.query;
		}		
	
		#region Query Logic
		protected void InitQuery(FtpSentLogQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
			
		}
		
		/// <summary>
		/// The cast requires the framework to pass an FtpSentLogQuery.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((FtpSentLogQuery)query);
		}
		
		#endregion

		private FtpSentLogQuery query;
	}
}
