/*
 * Base collection of ExceptionLogs entities that loads rows through a query and times each load
 * for `ExceptionLogs.LogDatabasePerformance`. Like the entity, it takes its connection name from
 * `SessionData` with SQL2 and a database group. After a load it pushes a non-zero group onto every
 * loaded entity. Paging and counting each build a fresh query. `Query`, `GetDynamicQuery` and
 * `HookupQuery` all pass through `InitQuery`, which wires the load callback and the collection's
 * connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExceptionLogsCollection : esEntityCollection<ExceptionLogs>
	{
		internal int forceDatabaseGroup = 0;
		private ExceptionLogsQuery query;
		
		public esExceptionLogsCollection()
		{
			// Field initializers run before this body, so the name is resolved with group 0.
			this.es.Connection.Name = global::DataAccess.SessionData.Instance.GetSqlConnName(global::DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "ExceptionLogs", "Constructor");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = global::DataAccess.SessionData.Instance.GetSqlConnName(global::DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "ExceptionLogs", "ForceDataBaseGroup");
		}
		
	
		protected override IMetadata Meta
		{
			get
			{
				return ExceptionLogsMetadata.Meta();
			}
		}		
		
		protected override string GetCollectionName()
		{
			return "ExceptionLogsCollection";
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ExceptionLogsQuery qry = new ExceptionLogsQuery();
			// The fresh query keeps group 0, and `Load` copies that 0 into the collection. An
			// empty `orderByItem` array leaves the query unordered.
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;			
			if(orderByItem.Length > 0)
			{
				qry.OrderBy(orderByItem);
			}
			
			return this.Load(qry);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExceptionLogsQuery qry = new ExceptionLogsQuery();
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;			
			// Only an empty string skips ordering. The check does not guard against null.
			if(columnName != string.Empty)
			{
				qry.OrderBy(columnName, direction); 
			}
			
			return this.Load(qry);
		}
		
		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
		
			ExceptionLogsQuery query = new ExceptionLogsQuery();
			// The count runs on a separate query with this collection's group, and the
			// collection's own query is left alone. The scalar result is cast to int.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			
			int count = (int)query.ExecuteScalar();
			
			DateTime end = DateTime.UtcNow;
			ExceptionLogs.LogDatabasePerformance(start, end, global::DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		
		[BrowsableAttribute( false )]
		public ExceptionLogsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ExceptionLogsQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		/// <summary>
		/// The collection adopts the query's group. When that group is above 0, each loaded entity
		/// gets `ForceDataBaseGroup`, so its later loads and saves resolve to the same group. The
		/// logged row count is the collection's `Count` after the load.
		/// </summary>
		public bool Load(ExceptionLogsQuery query)
		{
			DateTime start = DateTime.UtcNow;
			
			this.query = query;
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			
			bool used = this.Query.Load();
			
			DateTime end = DateTime.UtcNow;
			ExceptionLogs.LogDatabasePerformance(start, end, global::DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			if(forceDatabaseGroup > 0)
			{
				foreach(ExceptionLogs entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}		
				
			return used;
		}

		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ExceptionLogsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}		
		
		protected void InitQuery(ExceptionLogsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				// Uses the collection's connection through the IEntityCollection interface, and
				// only when the query carries none.
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// The cast throws if the framework passes a query that is not an ExceptionLogsQuery.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((ExceptionLogsQuery)query);
		}		
	}
}
