/*
 * Loads and counts ExportPod rows through an EntitySpaces collection. Each call builds a fresh
 * ExportPodQuery with equality filters on the completed flag, success date, consignment-pod id or
 * export-rule id, plus optional paging and ordering. Every load path ends in Load(query), which
 * adopts the query as the collection's own, copies its database group into forceDatabaseGroup,
 * wires it to the collection through InitQuery, runs it, and then pushes a positive group onto
 * each loaded entity. Count methods run their query as a scalar instead. Each load and count is
 * timed in UTC and reported through ExportPod.LogDatabasePerformance.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for the ExportPod collection. forceDatabaseGroup is shared state:
	/// ForceDataBaseGroup sets it, Load overwrites it from each query, and the count and Load
	/// methods read it. The checks written as greater than zero treat 0 or less as no forced group.
	/// </summary>
	[Serializable]
	abstract public class esExportPodCollection : esEntityCollection<ExportPod>
	{
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and the
		/// connection name is resolved for SQL1 with group 0.
		/// </summary>
		public esExportPodCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportPod", "Constructor");
		}
		
		// this method forces the collection to the database group provided
		// should be used in conjunction with SessionData.IsDatabaseInCluster(enumValue)
		// to change the database for this specific entity object (stock data)
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored before the name is resolved because the call reads the field. A
			// later Load replaces the field with the loading query's group, which is 0 for the
			// queries the LoadBy and LoadPageBy methods create, but leaves the connection name set
			// here unchanged.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportPod", "ForceDataBaseGroup");
		}
		/// <summary>
		/// Group number the collection is forced to; values above 0 switch the filtered count
		/// queries and the loaded entities to that group.
		/// </summary>
		internal int forceDatabaseGroup = 0;	

		/// <summary>
		/// The collection's current query. Load sets it, and GetDynamicQuery or Query create it
		/// lazily; later Query reads reuse it, including the log calls in the count methods.
		/// </summary>
		private ExportPodQuery query;
		
		#region Housekeeping methods
		override protected IMetadata Meta
		{
			get
			{
				// Column and table metadata for ExportPod, the same source the query class uses.
				return ExportPodMetadata.Meta();
			}
		}
		
		override protected string GetCollectionName()
		{			
			return "ExportPodCollection";
		}
		
		/// <summary>
		/// Loads one page of all rows. Called with no order items, the params array is empty and no
		/// ordering is added here.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ExportPodQuery query = new ExportPodQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy( orderByItem );
			}
			
			// Load makes this query the collection's query and copies its group, 0 for a fresh
			// query, into forceDatabaseGroup.
			return Load(query);
		}
		
		/// <summary>
		/// Single-column variant of the overload above. Only an empty string skips ordering; a null
		/// name is not equal to String.Empty and is handed to OrderBy.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportPodQuery query = new ExportPodQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != String.Empty)
			{
				query.OrderBy( columnName, direction );
			}
			
			return Load(query);
		}

		/// <summary>
		/// Counts every row. CountAll turns the query into a count, and the scalar result is
		/// unboxed to int.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime _utc1 = DateTime.UtcNow;
			
			ExportPodQuery query = new ExportPodQuery();
			// The count query is moved to this collection's forced group. The filtered count
			// methods below do this only when a group is forced.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			
			// The unboxing cast throws if the scalar comes back null or as another numeric type.
			int count = (int)query.ExecuteScalar();
			
		    DateTime _utc2 = DateTime.UtcNow;
            // The logged text is read from the collection's Query, not from the local count query.
            // Reading Query creates and wires a new query if the collection has none yet.
            ExportPod.LogDatabasePerformance(_utc1, _utc2, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;							
		}
		
		
		/// <summary>
		/// Pages through rows whose completed flag equals the argument. The filter is added to the
		/// same query that carries the page settings, so paging applies to the filtered rows.
		/// </summary>
		public virtual bool LoadPageByExportPodCompleted(bool exportPodCompleted, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ExportPodQuery query = new ExportPodQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy( orderByItem );
			}
			
			query.Where(
					query.ExportPodCompleted.Equal(exportPodCompleted)
				);

			return Load(query);
		}

		/// <summary>
		/// Counts rows with the given completed flag. With a group of 0 or less, the query keeps
		/// the SQL1RO connection its constructor chose; a positive group moves it to that group's
		/// SQL1 connection.
		/// </summary>
		public virtual int GetRecordCountByExportPodCompleted(bool exportPodCompleted)
		{
			DateTime _utc1 = DateTime.UtcNow;

			ExportPodQuery query = new ExportPodQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
        	query.es.CountAll = true;
        	
        	query.Where(
					query.ExportPodCompleted.Equal(exportPodCompleted)
				);
        	
            // Same unboxing as GetRecordCount: a null or non-int scalar throws here before
            // anything is logged.
            int count = (int)query.ExecuteScalar();
		    
			DateTime _utc2 = DateTime.UtcNow;
            ExportPod.LogDatabasePerformance(_utc1, _utc2, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;				
		}		
		
		/// <summary>
		/// Single-column ordering variant; as above, only an empty column name skips OrderBy.
		/// </summary>
		public virtual bool LoadPageByExportPodCompleted(bool exportPodCompleted, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportPodQuery query = new ExportPodQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != String.Empty)
			{
				query.OrderBy( columnName, direction );
			}
			
			query.Where(
					query.ExportPodCompleted.Equal(exportPodCompleted)
				);
			
			return Load(query);
		}				

		public virtual bool LoadByExportPodCompleted(bool exportPodCompleted)
		{
            // Dynamic SQL and stored-procedure connections both run the dynamic query, so both
            // paths return the same rows for the same arguments.
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByExportPodCompletedDynamic(exportPodCompleted);
            else
                return LoadByExportPodCompletedStoredProcedure(exportPodCompleted);
		}

		/// <summary>
		/// The == operator builds the same equality condition as Equal in the paging methods. No
		/// page size is set, so all matching rows are loaded into the collection.
		/// </summary>
		private bool LoadByExportPodCompletedDynamic(bool exportPodCompleted)
		{
			ExportPodQuery query = new ExportPodQuery();

			query.Where(
							 query.ExportPodCompleted == exportPodCompleted
				);
			
			return Load(query);
		}
		
		private bool LoadByExportPodCompletedStoredProcedure(bool exportPodCompleted)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByExportPodCompletedDynamic(exportPodCompleted);
		}		
		
		/// <summary>
		/// The two conditions are combined with AND, so a row must match both the flag and the
		/// exact success date. DateTime equality includes the time part: a row stamped 14:00 on a
		/// day does not match a midnight value for that day.
		/// </summary>
		public virtual bool LoadPageByExportPodCompletedExportPodSuccessDate(bool exportPodCompleted, DateTime exportPodSuccessDate, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ExportPodQuery query = new ExportPodQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy( orderByItem );
			}
			
			query.Where(
					query.ExportPodCompleted.Equal(exportPodCompleted),
				    query.ExportPodSuccessDate.Equal(exportPodSuccessDate)
				);


			return Load(query);
		}

		/// <summary>
		/// Applies the same two conditions as the paging method above, so its result can be used to
		/// work out how many pages that method has.
		/// </summary>
		public virtual int GetRecordCountByExportPodCompletedExportPodSuccessDate(bool exportPodCompleted, DateTime exportPodSuccessDate)
		{
			DateTime _utc1 = DateTime.UtcNow;

			ExportPodQuery query = new ExportPodQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
        	query.es.CountAll = true;
        	
        	query.Where(
					query.ExportPodCompleted.Equal(exportPodCompleted),
				    query.ExportPodSuccessDate.Equal(exportPodSuccessDate)
				);
        	
            int count = (int)query.ExecuteScalar();
		    
			DateTime _utc2 = DateTime.UtcNow;
            ExportPod.LogDatabasePerformance(_utc1, _utc2, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;				
		}		
		
		/// <summary>
		/// Same filter as the params overload, ordered by one named column unless the name is
		/// empty.
		/// </summary>
		public virtual bool LoadPageByExportPodCompletedExportPodSuccessDate(bool exportPodCompleted, DateTime exportPodSuccessDate, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportPodQuery query = new ExportPodQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != String.Empty)
			{
				query.OrderBy( columnName, direction );
			}
			
			query.Where(
					query.ExportPodCompleted.Equal(exportPodCompleted),
				    query.ExportPodSuccessDate.Equal(exportPodSuccessDate)
				);
			
			return Load(query);
		}				

		public virtual bool LoadByExportPodCompletedExportPodSuccessDate(bool exportPodCompleted, DateTime exportPodSuccessDate)
		{
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByExportPodCompletedExportPodSuccessDateDynamic(exportPodCompleted, exportPodSuccessDate);
            else
                return LoadByExportPodCompletedExportPodSuccessDateStoredProcedure(exportPodCompleted, exportPodSuccessDate);
		}

		/// <summary>
		/// Loads every row matching both the flag and the exact success date, with no paging.
		/// </summary>
		private bool LoadByExportPodCompletedExportPodSuccessDateDynamic(bool exportPodCompleted, DateTime exportPodSuccessDate)
		{
			ExportPodQuery query = new ExportPodQuery();

			query.Where(
							 query.ExportPodCompleted == exportPodCompleted,
							 query.ExportPodSuccessDate == exportPodSuccessDate
				);
			
			return Load(query);
		}
		
		private bool LoadByExportPodCompletedExportPodSuccessDateStoredProcedure(bool exportPodCompleted, DateTime exportPodSuccessDate)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByExportPodCompletedExportPodSuccessDateDynamic(exportPodCompleted, exportPodSuccessDate);
		}		
		
		/// <summary>
		/// Filters on consignment-pod id and export-rule id together; both arguments are long
		/// values compared for equality.
		/// </summary>
		public virtual bool LoadPageByIdConsignmentPodIdExportRule(long idConsignmentPod, long idExportRule, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ExportPodQuery query = new ExportPodQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy( orderByItem );
			}
			
			query.Where(
					query.IdConsignmentPod.Equal(idConsignmentPod),
				    query.IdExportRule.Equal(idExportRule)
				);


			return Load(query);
		}

		/// <summary>
		/// Counts rows for one consignment-pod and export-rule pair. As in the other filtered
		/// counts, the group is applied only when it is positive.
		/// </summary>
		public virtual int GetRecordCountByIdConsignmentPodIdExportRule(long idConsignmentPod, long idExportRule)
		{
			DateTime _utc1 = DateTime.UtcNow;

			ExportPodQuery query = new ExportPodQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
        	query.es.CountAll = true;
        	
        	query.Where(
					query.IdConsignmentPod.Equal(idConsignmentPod),
				    query.IdExportRule.Equal(idExportRule)
				);
        	
            int count = (int)query.ExecuteScalar();
		    
			DateTime _utc2 = DateTime.UtcNow;
            ExportPod.LogDatabasePerformance(_utc1, _utc2, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;				
		}		
		
		/// <summary>
		/// Single-column ordering variant of the consignment-pod and export-rule page load.
		/// </summary>
		public virtual bool LoadPageByIdConsignmentPodIdExportRule(long idConsignmentPod, long idExportRule, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportPodQuery query = new ExportPodQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != String.Empty)
			{
				query.OrderBy( columnName, direction );
			}
			
			query.Where(
					query.IdConsignmentPod.Equal(idConsignmentPod),
				    query.IdExportRule.Equal(idExportRule)
				);
			
			return Load(query);
		}				

		public virtual bool LoadByIdConsignmentPodIdExportRule(long idConsignmentPod, long idExportRule)
		{
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByIdConsignmentPodIdExportRuleDynamic(idConsignmentPod, idExportRule);
            else
                return LoadByIdConsignmentPodIdExportRuleStoredProcedure(idConsignmentPod, idExportRule);
		}

		/// <summary>
		/// Loads all rows for the id pair, with no paging and no ordering.
		/// </summary>
		private bool LoadByIdConsignmentPodIdExportRuleDynamic(long idConsignmentPod, long idExportRule)
		{
			ExportPodQuery query = new ExportPodQuery();

			query.Where(
							 query.IdConsignmentPod == idConsignmentPod,
							 query.IdExportRule == idExportRule
				);
			
			return Load(query);
		}
		
		private bool LoadByIdConsignmentPodIdExportRuleStoredProcedure(long idConsignmentPod, long idExportRule)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByIdConsignmentPodIdExportRuleDynamic(idConsignmentPod, idExportRule);
		}		
		
		/// <summary>
		/// Three conditions must all match: the flag, the exact success date including its time,
		/// and the export-rule id.
		/// </summary>
		public virtual bool LoadPageByExportPodCompletedExportPodSuccessDateIdExportRule(bool exportPodCompleted, DateTime exportPodSuccessDate, long idExportRule, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ExportPodQuery query = new ExportPodQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy( orderByItem );
			}
			
			query.Where(
					query.ExportPodCompleted.Equal(exportPodCompleted),
				    query.ExportPodSuccessDate.Equal(exportPodSuccessDate),
				    query.IdExportRule.Equal(idExportRule)
				);


			return Load(query);
		}

		/// <summary>
		/// Count twin of the three-condition page loads. It uses the same conditions, so the total
		/// matches the rows those pages walk through.
		/// </summary>
		public virtual int GetRecordCountByExportPodCompletedExportPodSuccessDateIdExportRule(bool exportPodCompleted, DateTime exportPodSuccessDate, long idExportRule)
		{
			DateTime _utc1 = DateTime.UtcNow;

			ExportPodQuery query = new ExportPodQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
        	query.es.CountAll = true;
        	
        	query.Where(
					query.ExportPodCompleted.Equal(exportPodCompleted),
				    query.ExportPodSuccessDate.Equal(exportPodSuccessDate),
				    query.IdExportRule.Equal(idExportRule)
				);
        	
            int count = (int)query.ExecuteScalar();
		    
			DateTime _utc2 = DateTime.UtcNow;
            ExportPod.LogDatabasePerformance(_utc1, _utc2, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;				
		}		
		
		public virtual bool LoadPageByExportPodCompletedExportPodSuccessDateIdExportRule(bool exportPodCompleted, DateTime exportPodSuccessDate, long idExportRule, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportPodQuery query = new ExportPodQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != String.Empty)
			{
				query.OrderBy( columnName, direction );
			}
			
			query.Where(
					query.ExportPodCompleted.Equal(exportPodCompleted),
				    query.ExportPodSuccessDate.Equal(exportPodSuccessDate),
				    query.IdExportRule.Equal(idExportRule)
				);
			
			return Load(query);
		}				

		public virtual bool LoadByExportPodCompletedExportPodSuccessDateIdExportRule(bool exportPodCompleted, DateTime exportPodSuccessDate, long idExportRule)
		{
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByExportPodCompletedExportPodSuccessDateIdExportRuleDynamic(exportPodCompleted, exportPodSuccessDate, idExportRule);
            else
                return LoadByExportPodCompletedExportPodSuccessDateIdExportRuleStoredProcedure(exportPodCompleted, exportPodSuccessDate, idExportRule);
		}

		/// <summary>
		/// Unpaged three-condition load; any row differing in one of the three values is excluded.
		/// </summary>
		private bool LoadByExportPodCompletedExportPodSuccessDateIdExportRuleDynamic(bool exportPodCompleted, DateTime exportPodSuccessDate, long idExportRule)
		{
			ExportPodQuery query = new ExportPodQuery();

			query.Where(
							 query.ExportPodCompleted == exportPodCompleted,
							 query.ExportPodSuccessDate == exportPodSuccessDate,
							 query.IdExportRule == idExportRule
				);
			
			return Load(query);
		}
		
		private bool LoadByExportPodCompletedExportPodSuccessDateIdExportRuleStoredProcedure(bool exportPodCompleted, DateTime exportPodSuccessDate, long idExportRule)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByExportPodCompletedExportPodSuccessDateIdExportRuleDynamic(exportPodCompleted, exportPodSuccessDate, idExportRule);
		}		
		
		/// <summary>
		/// Pages rows by completed flag and export-rule id, both required to match.
		/// </summary>
		public virtual bool LoadPageByExportPodCompletedIdExportRule(bool exportPodCompleted, long idExportRule, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ExportPodQuery query = new ExportPodQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy( orderByItem );
			}
			
			query.Where(
					query.ExportPodCompleted.Equal(exportPodCompleted),
				    query.IdExportRule.Equal(idExportRule)
				);


			return Load(query);
		}

		/// <summary>
		/// Counts rows by completed flag and export-rule id. The count is returned even after
		/// logging, and the log receives the same number.
		/// </summary>
		public virtual int GetRecordCountByExportPodCompletedIdExportRule(bool exportPodCompleted, long idExportRule)
		{
			DateTime _utc1 = DateTime.UtcNow;

			ExportPodQuery query = new ExportPodQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
        	query.es.CountAll = true;
        	
        	query.Where(
					query.ExportPodCompleted.Equal(exportPodCompleted),
				    query.IdExportRule.Equal(idExportRule)
				);
        	
            int count = (int)query.ExecuteScalar();
		    
			DateTime _utc2 = DateTime.UtcNow;
            ExportPod.LogDatabasePerformance(_utc1, _utc2, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;				
		}		
		
		public virtual bool LoadPageByExportPodCompletedIdExportRule(bool exportPodCompleted, long idExportRule, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportPodQuery query = new ExportPodQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != String.Empty)
			{
				query.OrderBy( columnName, direction );
			}
			
			query.Where(
					query.ExportPodCompleted.Equal(exportPodCompleted),
				    query.IdExportRule.Equal(idExportRule)
				);
			
			return Load(query);
		}				

		public virtual bool LoadByExportPodCompletedIdExportRule(bool exportPodCompleted, long idExportRule)
		{
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByExportPodCompletedIdExportRuleDynamic(exportPodCompleted, idExportRule);
            else
                return LoadByExportPodCompletedIdExportRuleStoredProcedure(exportPodCompleted, idExportRule);
		}

		/// <summary>
		/// Unpaged load of every row with the given flag and export-rule id.
		/// </summary>
		private bool LoadByExportPodCompletedIdExportRuleDynamic(bool exportPodCompleted, long idExportRule)
		{
			ExportPodQuery query = new ExportPodQuery();

			query.Where(
							 query.ExportPodCompleted == exportPodCompleted,
							 query.IdExportRule == idExportRule
				);
			
			return Load(query);
		}
		
		private bool LoadByExportPodCompletedIdExportRuleStoredProcedure(bool exportPodCompleted, long idExportRule)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByExportPodCompletedIdExportRuleDynamic(exportPodCompleted, idExportRule);
		}		
		
		
		#endregion
		
		#region IEnumerable<ExportPod> Members

		#region IEnumerable<ExportPod> Members

		/// <summary>
		/// Every load method in this class ends here. Returns the result of the query's Load call.
		/// </summary>
		public bool Load(ExportPodQuery query)
		{
			DateTime _utc1 = DateTime.UtcNow;

			// Order matters here. The query is stored first so the Query property returns it, and
			// its group is copied next. InitQuery must run before Load so the collection's
			// OnQueryLoaded delegate is attached before the query executes.
			this.query = query;
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			// this.Query returns the query stored above, since the field is no longer null.
			bool success = this.Query.Load();
			
			DateTime _utc2 = DateTime.UtcNow;
            // this.Count is the number of entities in the collection after the load, logged as the
            // row count.
            ExportPod.LogDatabasePerformance(_utc1, _utc2, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

            // Only a positive group is pushed down, so each loaded entity is switched to the same
            // group as the query that loaded it. A group of 0 leaves the entities as they were
            // created.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (ExportPod obj in this)
                {
                    obj.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }
			
            return success;
		}
		#endregion
		
		#endregion
		
		#region ICollectable Members

		/// <summary>
		/// Lazily creates and wires a query when none has been set, so the base class gets a query
		/// bound to this collection even before any Load.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ExportPodQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		#endregion
		
		#region IEnumerable Members
		/// <summary>
		/// Attaches OnQueryLoaded as the query's load callback. Only when the query has no
		/// connection of its own does it receive the collection's connection; a query that already
		/// has one keeps it.
		/// </summary>
		protected void InitQuery(ExportPodQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the base passes a query of any other type.
			this.InitQuery((ExportPodQuery)query);
		}
		#endregion
		
		#region This Collection's Query Object
		/// <summary>
		/// Hidden from property grids. The getter creates and wires a query on first read, so
		/// reading it has that side effect.
		/// </summary>
		[BrowsableAttribute( false )]
		public ExportPodQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ExportPodQuery();
					InitQuery(this.query);
				}

				return this.query;
			}
		}
		#endregion
	}
}
