/*
 * Loads pages, counts and filtered sets of export rows for customer service ticket notes through
 * EntitySpaces dynamic queries, on a connection name that SessionData picks from a database group.
 * Each load method builds a fresh query, sets paging, optional ordering and a Where on the
 * completed flag (and optionally the success date), then hands it to Load. Load adopts that query,
 * copies its database group, times and logs the call, and pushes a positive group onto every
 * loaded entity. Count methods run a CountAll scalar and log its timing the same way.
 */
namespace BusinessObjects
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.ComponentModel;
	using System.Linq;
	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;

	using DataAccess;

	[Serializable]
	abstract public class esExportCustomerServiceTicketNotesCollection : esEntityCollection<BusinessObjects.ExportCustomerServiceTicketNotes>
	{
		#region Constructor

		/// <summary>
		/// Database group used to resolve connection names, with zero as the default group. Load
		/// overwrites it from the adopted query, and when it is above zero it is copied to each
		/// loaded entity.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Field initializers run before this body, so the name here is always resolved for group 0
		/// on SQL1; ForceDataBaseGroup recomputes it later.
		/// </summary>
		public esExportCustomerServiceTicketNotesCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportCustomerServiceTicketNotes", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Stored before the lookup below, which reads the field, and kept so GetRecordCount
			// can pass it on to its own query.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportCustomerServiceTicketNotes", "ForceDataBaseGroup");
		}

		#endregion

		#region Query Logic
		protected override IMetadata Meta
		{
			get { return ExportCustomerServiceTicketNotesMetadata.Meta(); }
		}

		protected override String GetCollectionName()
		{
			return "ExportCustomerServiceTicketNotesCollection";
		}

		/// <summary>
		/// Pages come from the query's PageSize and PageNumber. A call with no order items sends no
		/// OrderBy, leaving row order to the database. The new query carries group 0 from its
		/// constructor, and Load copies that 0 into this collection's group.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            var query = new ExportCustomerServiceTicketNotesQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return Load(query);
        }

		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
            var query = new ExportCustomerServiceTicketNotesQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
			// Only an empty string skips ordering; any other value is passed to OrderBy as given.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return Load(query);
		}

		public virtual Int32 GetRecordCount()
		{
			// The timing brackets only the scalar call, and the count is logged along with it.
			DateTime dtStart = DateTime.UtcNow;
			ExportCustomerServiceTicketNotesQuery query = new ExportCustomerServiceTicketNotesQuery();
			// This is called even for group 0, which moves the query from its read-only default
			// name to the SQL1 name; the filtered count methods below switch only when the group
			// is above zero.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// CountAll makes ExecuteScalar return the number of matching rows rather than the
			// rows; the result is cast to int.
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			BusinessObjects.ExportCustomerServiceTicketNotes.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}

		virtual public bool LoadPageByExportCustomerServiceTicketNotesCompleted(bool exportCustomerServiceTicketNotesCompleted, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            var query = new ExportCustomerServiceTicketNotesQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			// This is a plain equality test, so under SQL rules rows whose flag is NULL match
			// neither true nor false.
			query.Where(query.ExportCustomerServiceTicketNotesCompleted == exportCustomerServiceTicketNotesCompleted);
			return Load(query);
        }

		public virtual Int32 GetRecordCountByExportCustomerServiceTicketNotesCompleted(bool exportCustomerServiceTicketNotesCompleted)
		{
			DateTime dtStart = DateTime.UtcNow;
			ExportCustomerServiceTicketNotesQuery query = new ExportCustomerServiceTicketNotesQuery();
			// Zero or below keeps the read-only name set by the query's constructor.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.ExportCustomerServiceTicketNotesCompleted == exportCustomerServiceTicketNotesCompleted);
			int count = (int)query.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			BusinessObjects.ExportCustomerServiceTicketNotes.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}

		virtual public bool LoadPageByExportCustomerServiceTicketNotesCompleted(bool exportCustomerServiceTicketNotesCompleted, int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
		{
            var query = new ExportCustomerServiceTicketNotesQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.ExportCustomerServiceTicketNotesCompleted == exportCustomerServiceTicketNotesCompleted);
			return Load(query);
		}

		/// <summary>
		/// Either SqlAccessType ends in the same dynamic query with a Where clause, as no stored
		/// procedure loads by this column.
		/// </summary>
		public virtual bool LoadByExportCustomerServiceTicketNotesCompleted(bool exportCustomerServiceTicketNotesCompleted)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByExportCustomerServiceTicketNotesCompletedDynamic(exportCustomerServiceTicketNotesCompleted);
			else
				return LoadByExportCustomerServiceTicketNotesCompletedStoredProcedure(exportCustomerServiceTicketNotesCompleted);
		}

		private bool LoadByExportCustomerServiceTicketNotesCompletedDynamic(bool exportCustomerServiceTicketNotesCompleted)
		{
			ExportCustomerServiceTicketNotesQuery query = new ExportCustomerServiceTicketNotesQuery();
			query.Where(query.ExportCustomerServiceTicketNotesCompleted == exportCustomerServiceTicketNotesCompleted);
			return Load(query);
		}

		private bool LoadByExportCustomerServiceTicketNotesCompletedStoredProcedure(bool exportCustomerServiceTicketNotesCompleted)
		{
			return LoadByExportCustomerServiceTicketNotesCompletedDynamic(exportCustomerServiceTicketNotesCompleted);
		}

		virtual public bool LoadPageByExportCustomerServiceTicketNotesCompletedExportCustomerServiceTicketNotesSuccessDate(bool exportCustomerServiceTicketNotesCompleted, DateTime exportCustomerServiceTicketNotesSuccessDate, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            var query = new ExportCustomerServiceTicketNotesQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			// Both conditions must hold, and the date is compared exactly, including any
			// time-of-day part, so a value with a time set matches only rows stored with that same
			// time.
			query.Where( query.ExportCustomerServiceTicketNotesCompleted == exportCustomerServiceTicketNotesCompleted, query.ExportCustomerServiceTicketNotesSuccessDate == exportCustomerServiceTicketNotesSuccessDate);
			return Load(query);
        }

		public virtual Int32 GetRecordCountByExportCustomerServiceTicketNotesCompletedExportCustomerServiceTicketNotesSuccessDate(bool exportCustomerServiceTicketNotesCompleted, DateTime exportCustomerServiceTicketNotesSuccessDate)
		{
			DateTime dtStart = DateTime.UtcNow;
			ExportCustomerServiceTicketNotesQuery query = new ExportCustomerServiceTicketNotesQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.ExportCustomerServiceTicketNotesCompleted == exportCustomerServiceTicketNotesCompleted, query.ExportCustomerServiceTicketNotesSuccessDate == exportCustomerServiceTicketNotesSuccessDate);
			int count = (int)query.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			BusinessObjects.ExportCustomerServiceTicketNotes.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}

		virtual public bool LoadPageByExportCustomerServiceTicketNotesCompletedExportCustomerServiceTicketNotesSuccessDate(bool exportCustomerServiceTicketNotesCompleted, DateTime exportCustomerServiceTicketNotesSuccessDate, int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
		{
            var query = new ExportCustomerServiceTicketNotesQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.ExportCustomerServiceTicketNotesCompleted == exportCustomerServiceTicketNotesCompleted, query.ExportCustomerServiceTicketNotesSuccessDate == exportCustomerServiceTicketNotesSuccessDate);
			return Load(query);
		}

		public virtual bool LoadByExportCustomerServiceTicketNotesCompletedExportCustomerServiceTicketNotesSuccessDate(bool exportCustomerServiceTicketNotesCompleted, DateTime exportCustomerServiceTicketNotesSuccessDate)
		{
			// This dispatches the same way as the single-column load, and both branches end in the
			// dynamic query.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByExportCustomerServiceTicketNotesCompletedExportCustomerServiceTicketNotesSuccessDateDynamic(exportCustomerServiceTicketNotesCompleted, exportCustomerServiceTicketNotesSuccessDate);
			else
				return LoadByExportCustomerServiceTicketNotesCompletedExportCustomerServiceTicketNotesSuccessDateStoredProcedure(exportCustomerServiceTicketNotesCompleted, exportCustomerServiceTicketNotesSuccessDate);
		}

		private bool LoadByExportCustomerServiceTicketNotesCompletedExportCustomerServiceTicketNotesSuccessDateDynamic(bool exportCustomerServiceTicketNotesCompleted, DateTime exportCustomerServiceTicketNotesSuccessDate)
		{
			ExportCustomerServiceTicketNotesQuery query = new ExportCustomerServiceTicketNotesQuery();
			query.Where(query.ExportCustomerServiceTicketNotesCompleted == exportCustomerServiceTicketNotesCompleted, query.ExportCustomerServiceTicketNotesSuccessDate == exportCustomerServiceTicketNotesSuccessDate);
			return Load(query);
		}

		private bool LoadByExportCustomerServiceTicketNotesCompletedExportCustomerServiceTicketNotesSuccessDateStoredProcedure(bool exportCustomerServiceTicketNotesCompleted, DateTime exportCustomerServiceTicketNotesSuccessDate)
		{
			return LoadByExportCustomerServiceTicketNotesCompletedExportCustomerServiceTicketNotesSuccessDateDynamic(exportCustomerServiceTicketNotesCompleted, exportCustomerServiceTicketNotesSuccessDate);
		}

		#endregion

		/// <summary>
		/// Holds the last query adopted by Load or created lazily by Query or GetDynamicQuery;
		/// count and load logging read its LastQuery.
		/// </summary>
		private ExportCustomerServiceTicketNotesQuery query;

		#region casting code for Load() methods

		[BrowsableAttribute(false)]
		public ExportCustomerServiceTicketNotesQuery Query
		{
			get
			{
				// Created on first access and wired through InitQuery, so a caller can add Where
				// clauses to it before loading.
				if(this.query == null)
				{
					this.query = new ExportCustomerServiceTicketNotesQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}

		/// <summary>
		/// Replaces the held query with the one given, so Query, GetDynamicQuery and the logging
		/// below all refer to it from then on.
		/// </summary>
		public bool Load(ExportCustomerServiceTicketNotesQuery query) 
		{
			var dtStart = DateTime.UtcNow;

			this.query = query;
			// The collection takes the query's group whatever it is, so a group set earlier
			// through this collection's ForceDataBaseGroup is replaced.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			// This must run before the load so the query reports back to this collection and has a
			// connection to use.
			this.InitQuery(this.query);

            // Query returns the query just assigned here, since the field is no longer null.
            var result = Query.Load();

			DateTime dtEnd = DateTime.UtcNow;
			// this.Count is read after the load, so the logged count is the number of rows the
			// collection now holds.
			BusinessObjects.ExportCustomerServiceTicketNotes.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// With group 0, entities keep their own default connection; a positive group reaches
			// each loaded entity through its own ForceDataBaseGroup.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (ExportCustomerServiceTicketNotes entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			return result;
		}

		#endregion

		#region Linq

		/// <summary>
		/// The base collection calls this when it needs a query, for example for LINQ; it shares
		/// the lazily created field with Query.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ExportCustomerServiceTicketNotesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

 		protected void InitQuery(ExportCustomerServiceTicketNotesQuery query)
 		{
			// Routes the query's load callback to this collection's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A connection the query already has is kept; only a query without one borrows this
			// collection's connection.
			if (!query.es2.HasConnection)
				query.es2.Connection = this.Connection;
 		}

		protected override void HookupQuery(esDynamicQuery query)
		{
 			// The cast throws InvalidCastException for a query of any other type.
 			InitQuery((ExportCustomerServiceTicketNotesQuery)query);
		}

		#endregion

	}
}
