/*
 * Base collection of Trace rows, loaded through TraceQuery objects that its paging, counting and
 * date-filter methods build. Its connection name comes from GetSqlConnName with the SQL2 setting
 * and its database group. Load is the shared exit point. It keeps the query, copies the query's
 * database group, attaches the query to this collection's delegate and connection, runs it, and
 * logs timing and row count. It then passes any nonzero group down to each loaded entity. Query,
 * GetDynamicQuery and HookupQuery all share the single stored query field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esTraceCollection : esEntityCollection<Trace>
	{
		/// <summary>
		/// Group used for connection names; Load overwrites it with the group of whichever query it
		/// runs.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public esTraceCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "Trace", "Constructor");
		}
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "Trace", "ForceDataBaseGroup");
		}
		
		
		
		#region Delegates
		
		#endregion
		
		#region Event Handlers
		
		#endregion
		
		#region Overrides
		
		protected override IMetadata Meta
		{
			get { return TraceMetadata.Meta(); }
		}
		
		protected override string GetCollectionName()
		{
			return "TraceCollection";
		}
		#endregion
		
		#region LoadPageBy...
		/// <summary>
		/// PageSize and PageNumber select the slice; an empty orderByItem array adds no ordering.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			TraceQuery query = new TraceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length>0)
			{
				query.OrderBy(orderByItem);
			}
			return Load(query);
		}
		/// <summary>
		/// An empty columnName skips ordering; a null one is not equal to string.Empty, so it
		/// reaches OrderBy.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			TraceQuery query = new TraceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return Load(query);
		}
		/// <summary>
		/// A fresh query carrying the collection's group is used, so the count ignores the stored
		/// Query's filters; with CountAll set, ExecuteScalar's result is cast to int as the count.
		/// </summary>
		virtual public int GetRecordCount() 
		{
			DateTime dtStart = DateTime.UtcNow;
			TraceQuery query = new TraceQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			Trace.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}
		/// <summary>
		/// The filter is an exact TraceCreatedDateTime match, so rows that differ by any fraction
		/// of a second are left out.
		/// </summary>
		virtual public bool LoadPageByTraceCreatedDateTime(System.DateTime traceCreatedDateTime, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			TraceQuery query = new TraceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length>0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where(query.TraceCreatedDateTime.Equal(traceCreatedDateTime));
			return Load(query);
		}
		/// <summary>
		/// Counts only rows whose TraceCreatedDateTime equals the argument exactly.
		/// </summary>
		virtual public int GetRecordCountByTraceCreatedDateTime(System.DateTime traceCreatedDateTime) 
		{
			DateTime dtStart = DateTime.UtcNow;
			TraceQuery query = new TraceQuery();
			query.es.CountAll = true;
			query.Where(query.TraceCreatedDateTime.Equal(traceCreatedDateTime));
			int count = (int)query.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			Trace.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}
		virtual public bool LoadPageByTraceCreatedDateTime(System.DateTime traceCreatedDateTime, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			TraceQuery query = new TraceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.TraceCreatedDateTime.Equal(traceCreatedDateTime));
			return Load(query);
		}
		#endregion
		
		// -- INDEX BEGIN --
		#region By Index
		#region LoadByTraceCreatedDateTime
		virtual public bool LoadByTraceCreatedDateTime(System.DateTime traceCreatedDateTime)
		{
			// The collection's connection setting picks the path; both run the same filtered query.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByTraceCreatedDateTimeDynamic(traceCreatedDateTime);
			else
				return LoadByTraceCreatedDateTimeStoredProcedure(traceCreatedDateTime);
		}
		
		/// <summary>
		/// The == operator on the query item builds the same equality condition that Equal builds
		/// in the paging methods.
		/// </summary>
		private bool LoadByTraceCreatedDateTimeDynamic(System.DateTime traceCreatedDateTime)
		{
			TraceQuery query = new TraceQuery();
			query.Where(query.TraceCreatedDateTime == traceCreatedDateTime);
			return Load(query);
		}

        private bool LoadByTraceCreatedDateTimeStoredProcedure(System.DateTime traceCreatedDateTime)
		{
			// No procedure filters by TraceCreatedDateTime, so this path runs the same filtered
			// query as the dynamic path.
			return LoadByTraceCreatedDateTimeDynamic(traceCreatedDateTime);
		}
		#endregion
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Built lazily and hooked to this collection's delegate and connection; Load replaces it
		/// with the caller's query.
		/// </summary>
		[BrowsableAttribute(false)]
		public TraceQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new TraceQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Sets the connection only when the query has none, so a query built with its own
		/// connection name keeps it.
		/// </summary>
		protected void InitQuery(TraceQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		#endregion
		
		private TraceQuery query = null;
		
		/// <summary>
		/// Example: for a query given ForceDataBaseGroup(3), this collection's group becomes 3, and
		/// after loading each Trace entity is given ForceDataBaseGroup(3) too. With group 0, the
		/// entities keep their own setting.
		/// </summary>
		public bool Load(TraceQuery query)
		{
			DateTime dtStart = DateTime.UtcNow;
			this.query = query;
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			this.InitQuery(this.query);
			bool retVal = Query.Load();
			DateTime dtEnd = DateTime.UtcNow;
			// base.Count is the number of rows just loaded, and it is logged as the row count.
			Trace.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.Load, base.Count, Query.es.LastQuery);
			if (this.forceDatabaseGroup > 0)
			{
				foreach (Trace entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			return retVal;
		}
		

		#region IEnumerable<Trace> Members

		/// <summary>
		/// Hands the stored query to the base class, creating and hooking one first when none
		/// exists.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TraceQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		/// <summary>
		/// The cast throws InvalidCastException for any query that is not a TraceQuery.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((TraceQuery)query);
		}

		#endregion
	}
}
