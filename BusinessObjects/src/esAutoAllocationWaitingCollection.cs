/*
 * Loads sets of AutoAllocationWaiting rows through EntitySpaces queries, either all at once or one
 * page at a time. The rows can be filtered by status and trigger time, by consignment, by client,
 * consignment and status, or by client and status, and the class also counts matching rows. Every
 * load method builds a fresh AutoAllocationWaitingQuery and hands it to Load. Load makes it the
 * collection's current query, wires it to this collection's connection and load callback, runs it,
 * logs the elapsed time and row count, and passes any forced database group on to the loaded
 * entities. The forced group is shared state: ForceDataBaseGroup sets it along with the connection
 * name, and each Load replaces it with the group carried by the query it runs. The count methods
 * run a separate scalar COUNT query and leave the loaded rows alone.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base of the AutoAllocationWaiting collection; table metadata comes from
	/// AutoAllocationWaitingMetadata and filters are built with AutoAllocationWaitingQuery.
	/// </summary>
	[Serializable]
	abstract public class esAutoAllocationWaitingCollection : esEntityCollection<AutoAllocationWaiting>
	{		
		/// <summary>
		/// Database group forced on the connection and on loaded entities; 0 means none is forced.
		/// Load overwrites it with the group of the query it runs, so a group set here lasts only
		/// until the next load unless that query carries it too.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Current query, created lazily by Query or GetDynamicQuery and replaced by each call to
		/// Load.
		/// </summary>
		private AutoAllocationWaitingQuery query;
		
		public esAutoAllocationWaitingCollection()
			: base()
		{
			// The field is still 0 here, so the name is resolved on SQL1 for group 0; call
			// ForceDataBaseGroup afterwards to pick another group.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AutoAllocationWaiting", "Constructor");
		}
		
		/// <summary>
		/// Stores the group and re-resolves the read-write SQL1 connection name for it. The paged
		/// and filtered load methods build queries left at group 0, and Load copies that 0 back
		/// into this field.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AutoAllocationWaiting", "ForceDataBaseGroup");
		}	
		
		protected override IMetadata Meta
		{
			get
			{
				return AutoAllocationWaitingMetadata.Meta();
			}
		}		
		
		
		override protected string GetCollectionName()
		{
			return "AutoAllocationWaitingCollection";
		}			

		
		#region LoadPageBy InLineORderBy Functions
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The query's paging settings make it return only the rows of the requested page.
			AutoAllocationWaitingQuery q = new AutoAllocationWaitingQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			
			// An empty params array skips OrderBy, so no ordering is added to the query.
			if (orderByItem.Length > 0)
			{
				q.OrderBy(orderByItem);
			}					
			return Load(q);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			AutoAllocationWaitingQuery q = new AutoAllocationWaitingQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			
			// Only an empty string skips ordering; any other name is passed to OrderBy as it
			// stands.
			if (columnName != String.Empty)
			{
				q.OrderBy(columnName, direction);
			}
			return Load(q);
		}
		
		/// <summary>
		/// Counts every row in the table. Forcing the collection's group also switches the query
		/// from its read-only default connection to SQL1, and CountAll makes ExecuteScalar return a
		/// count instead of rows.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			
			AutoAllocationWaitingQuery q = new AutoAllocationWaitingQuery();
			q.ForceDataBaseGroup(forceDatabaseGroup);
			q.es.CountAll = true;
			// The scalar result is cast straight to int.
			int count = (int)q.ExecuteScalar();
			DateTime end = DateTime.UtcNow;
			BusinessObjects.AutoAllocationWaiting.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		
		#endregion
			
		#region LoadPageByAutoAllocationWaitingStatusAutoAllocationWaitingTriggerTime - PageRange_Page_PK - esDefault - PageRange_Page_desc_PK - PageRange_Page_enumerable_PK - PageRange_Page_PK_BusRules
		
		/// <summary>
		/// Both conditions in the single Where call must hold, and the trigger time must equal the
		/// given DateTime exactly.
		/// </summary>
		public virtual bool LoadPageByAutoAllocationWaitingStatusAutoAllocationWaitingTriggerTime(int autoAllocationWaitingStatus, System.DateTime autoAllocationWaitingTriggerTime, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			AutoAllocationWaitingQuery q = new AutoAllocationWaitingQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				q.OrderBy(orderByItem);
			}						
			q.Where(q.AutoAllocationWaitingStatus == autoAllocationWaitingStatus, q.AutoAllocationWaitingTriggerTime == autoAllocationWaitingTriggerTime);
			return Load(q);
		}
		
		/// <summary>
		/// Unlike GetRecordCount, this count query is not forced to the collection's group, so it
		/// runs on the read-only SQL1RO name that the query's constructor resolved for group 0.
		/// </summary>
		public virtual int GetRecordCountByAutoAllocationWaitingStatusAutoAllocationWaitingTriggerTime(int autoAllocationWaitingStatus, System.DateTime autoAllocationWaitingTriggerTime)
		{
			DateTime start = DateTime.UtcNow;

			AutoAllocationWaitingQuery q = new AutoAllocationWaitingQuery();
			q.es.CountAll = true;
			q.Where(q.AutoAllocationWaitingStatus == autoAllocationWaitingStatus, q.AutoAllocationWaitingTriggerTime == autoAllocationWaitingTriggerTime);
			int count = (int)q.ExecuteScalar();
			
			DateTime end = DateTime.UtcNow;
			BusinessObjects.AutoAllocationWaiting.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
			
		}
		
		public virtual bool LoadPageByAutoAllocationWaitingStatusAutoAllocationWaitingTriggerTime(int autoAllocationWaitingStatus, System.DateTime autoAllocationWaitingTriggerTime, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			AutoAllocationWaitingQuery q = new AutoAllocationWaitingQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			
			if (columnName != String.Empty)
			{
				q.OrderBy(columnName, direction);
			}
			q.Where(q.AutoAllocationWaitingStatus == autoAllocationWaitingStatus, q.AutoAllocationWaitingTriggerTime == autoAllocationWaitingTriggerTime);
			return Load(q);
		}

		
		/// <summary>
		/// Loads every matching row with no paging or ordering and returns Load's result.
		/// </summary>
		public virtual bool LoadByAutoAllocationWaitingStatusAutoAllocationWaitingTriggerTime(int autoAllocationWaitingStatus, System.DateTime autoAllocationWaitingTriggerTime)
		{
			// The load path depends on the connection's access type: dynamic SQL builds a WHERE
			// clause, and any other type goes through the stored-procedure method, which builds the
			// same filter.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByAutoAllocationWaitingStatusAutoAllocationWaitingTriggerTimeDynamic(autoAllocationWaitingStatus, autoAllocationWaitingTriggerTime);
			else
				return LoadByAutoAllocationWaitingStatusAutoAllocationWaitingTriggerTimeStoredProcedure(autoAllocationWaitingStatus, autoAllocationWaitingTriggerTime);
		}
		
		/// <summary>
		/// Builds the unpaged, unordered filter query; the dynamic route and the stored-procedure
		/// route both end here.
		/// </summary>
		private bool LoadByAutoAllocationWaitingStatusAutoAllocationWaitingTriggerTimeDynamic(int autoAllocationWaitingStatus, System.DateTime autoAllocationWaitingTriggerTime)
		{
			AutoAllocationWaitingQuery q = new AutoAllocationWaitingQuery();
			q.Where(q.AutoAllocationWaitingStatus == autoAllocationWaitingStatus, q.AutoAllocationWaitingTriggerTime == autoAllocationWaitingTriggerTime);
			return Load(q);
		}				
		
		/// <summary>
		/// The primary-key procedure does not take these filter columns, so the load runs the same
		/// filtered query as the dynamic path.
		/// </summary>
		private bool LoadByAutoAllocationWaitingStatusAutoAllocationWaitingTriggerTimeStoredProcedure(int autoAllocationWaitingStatus, System.DateTime autoAllocationWaitingTriggerTime)
		{
			return LoadByAutoAllocationWaitingStatusAutoAllocationWaitingTriggerTimeDynamic(autoAllocationWaitingStatus, autoAllocationWaitingTriggerTime);
		}

		#endregion

		#region LoadPageByIdConsignment - PageRange_Page_PK - esDefault - PageRange_Page_desc_PK - PageRange_Page_enumerable_PK - PageRange_Page_PK_BusRules
		
		/// <summary>
		/// Selects rows with the given consignment id; the paging and ordering rules are those of
		/// LoadPageBy.
		/// </summary>
		public virtual bool LoadPageByIdConsignment(long idConsignment, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			AutoAllocationWaitingQuery q = new AutoAllocationWaitingQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				q.OrderBy(orderByItem);
			}						
			q.Where(q.IdConsignment == idConsignment);
			return Load(q);
		}
		
		/// <summary>
		/// Counts the rows of one consignment on the query's own read-only connection, like the
		/// other filtered counts.
		/// </summary>
		public virtual int GetRecordCountByIdConsignment(long idConsignment)
		{
			DateTime start = DateTime.UtcNow;

			AutoAllocationWaitingQuery q = new AutoAllocationWaitingQuery();
			q.es.CountAll = true;
			q.Where(q.IdConsignment == idConsignment);
			int count = (int)q.ExecuteScalar();
			
			DateTime end = DateTime.UtcNow;
			BusinessObjects.AutoAllocationWaiting.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
			
		}
		
		public virtual bool LoadPageByIdConsignment(long idConsignment, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			AutoAllocationWaitingQuery q = new AutoAllocationWaitingQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			
			if (columnName != String.Empty)
			{
				q.OrderBy(columnName, direction);
			}
			q.Where(q.IdConsignment == idConsignment);
			return Load(q);
		}

		
		/// <summary>
		/// Both branches run the same WHERE query, so the SqlAccessType setting does not change
		/// which rows load.
		/// </summary>
		public virtual bool LoadByIdConsignment(long idConsignment)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdConsignmentDynamic(idConsignment);
			else
				return LoadByIdConsignmentStoredProcedure(idConsignment);
		}
		
		private bool LoadByIdConsignmentDynamic(long idConsignment)
		{
			AutoAllocationWaitingQuery q = new AutoAllocationWaitingQuery();
			q.Where(q.IdConsignment == idConsignment);
			return Load(q);
		}				
		
		private bool LoadByIdConsignmentStoredProcedure(long idConsignment)
		{
			return LoadByIdConsignmentDynamic(idConsignment);
		}

		#endregion

		#region LoadPageByIdClientIdConsignmentAutoAllocationWaitingStatus - PageRange_Page_PK - esDefault - PageRange_Page_desc_PK - PageRange_Page_enumerable_PK - PageRange_Page_PK_BusRules
		
		public virtual bool LoadPageByIdClientIdConsignmentAutoAllocationWaitingStatus(long idClient, long idConsignment, int autoAllocationWaitingStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			AutoAllocationWaitingQuery q = new AutoAllocationWaitingQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				q.OrderBy(orderByItem);
			}						
			// All three equalities must hold: client 7, consignment 42 and status 1 returns only
			// rows with exactly those three values.
			q.Where(q.IdClient == idClient, q.IdConsignment == idConsignment, q.AutoAllocationWaitingStatus == autoAllocationWaitingStatus);
			return Load(q);
		}
		
		public virtual int GetRecordCountByIdClientIdConsignmentAutoAllocationWaitingStatus(long idClient, long idConsignment, int autoAllocationWaitingStatus)
		{
			DateTime start = DateTime.UtcNow;

			AutoAllocationWaitingQuery q = new AutoAllocationWaitingQuery();
			q.es.CountAll = true;
			q.Where(q.IdClient == idClient, q.IdConsignment == idConsignment, q.AutoAllocationWaitingStatus == autoAllocationWaitingStatus);
			int count = (int)q.ExecuteScalar();
			
			DateTime end = DateTime.UtcNow;
			BusinessObjects.AutoAllocationWaiting.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
			
		}
		
		public virtual bool LoadPageByIdClientIdConsignmentAutoAllocationWaitingStatus(long idClient, long idConsignment, int autoAllocationWaitingStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			AutoAllocationWaitingQuery q = new AutoAllocationWaitingQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			
			if (columnName != String.Empty)
			{
				q.OrderBy(columnName, direction);
			}
			q.Where(q.IdClient == idClient, q.IdConsignment == idConsignment, q.AutoAllocationWaitingStatus == autoAllocationWaitingStatus);
			return Load(q);
		}

		
		public virtual bool LoadByIdClientIdConsignmentAutoAllocationWaitingStatus(long idClient, long idConsignment, int autoAllocationWaitingStatus)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdClientIdConsignmentAutoAllocationWaitingStatusDynamic(idClient, idConsignment, autoAllocationWaitingStatus);
			else
				return LoadByIdClientIdConsignmentAutoAllocationWaitingStatusStoredProcedure(idClient, idConsignment, autoAllocationWaitingStatus);
		}
		
		private bool LoadByIdClientIdConsignmentAutoAllocationWaitingStatusDynamic(long idClient, long idConsignment, int autoAllocationWaitingStatus)
		{
			AutoAllocationWaitingQuery q = new AutoAllocationWaitingQuery();
			q.Where(q.IdClient == idClient, q.IdConsignment == idConsignment, q.AutoAllocationWaitingStatus == autoAllocationWaitingStatus);
			return Load(q);
		}				
		
		private bool LoadByIdClientIdConsignmentAutoAllocationWaitingStatusStoredProcedure(long idClient, long idConsignment, int autoAllocationWaitingStatus)
		{
			// The primary-key procedure takes none of these parameters, so the load runs the
			// filtered query of the dynamic path.
			return LoadByIdClientIdConsignmentAutoAllocationWaitingStatusDynamic(idClient, idConsignment, autoAllocationWaitingStatus);
		}

		#endregion

		#region LoadPageByIdClientAutoAllocationWaitingStatus - PageRange_Page_PK - esDefault - PageRange_Page_desc_PK - PageRange_Page_enumerable_PK - PageRange_Page_PK_BusRules
		
		/// <summary>
		/// Follows the same pattern, filtered on client and status only.
		/// </summary>
		public virtual bool LoadPageByIdClientAutoAllocationWaitingStatus(long idClient, int autoAllocationWaitingStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			AutoAllocationWaitingQuery q = new AutoAllocationWaitingQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				q.OrderBy(orderByItem);
			}						
			q.Where(q.IdClient == idClient, q.AutoAllocationWaitingStatus == autoAllocationWaitingStatus);
			return Load(q);
		}
		
		public virtual int GetRecordCountByIdClientAutoAllocationWaitingStatus(long idClient, int autoAllocationWaitingStatus)
		{
			DateTime start = DateTime.UtcNow;

			AutoAllocationWaitingQuery q = new AutoAllocationWaitingQuery();
			q.es.CountAll = true;
			q.Where(q.IdClient == idClient, q.AutoAllocationWaitingStatus == autoAllocationWaitingStatus);
			int count = (int)q.ExecuteScalar();
			
			DateTime end = DateTime.UtcNow;
			BusinessObjects.AutoAllocationWaiting.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
			
		}
		
		public virtual bool LoadPageByIdClientAutoAllocationWaitingStatus(long idClient, int autoAllocationWaitingStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			AutoAllocationWaitingQuery q = new AutoAllocationWaitingQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			
			if (columnName != String.Empty)
			{
				q.OrderBy(columnName, direction);
			}
			q.Where(q.IdClient == idClient, q.AutoAllocationWaitingStatus == autoAllocationWaitingStatus);
			return Load(q);
		}

		
		public virtual bool LoadByIdClientAutoAllocationWaitingStatus(long idClient, int autoAllocationWaitingStatus)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdClientAutoAllocationWaitingStatusDynamic(idClient, autoAllocationWaitingStatus);
			else
				return LoadByIdClientAutoAllocationWaitingStatusStoredProcedure(idClient, autoAllocationWaitingStatus);
		}
		
		private bool LoadByIdClientAutoAllocationWaitingStatusDynamic(long idClient, int autoAllocationWaitingStatus)
		{
			AutoAllocationWaitingQuery q = new AutoAllocationWaitingQuery();
			q.Where(q.IdClient == idClient, q.AutoAllocationWaitingStatus == autoAllocationWaitingStatus);
			return Load(q);
		}				
		
		private bool LoadByIdClientAutoAllocationWaitingStatusStoredProcedure(long idClient, int autoAllocationWaitingStatus)
		{
			return LoadByIdClientAutoAllocationWaitingStatusDynamic(idClient, autoAllocationWaitingStatus);
		}

		#endregion

		#region Query Logic
		
		/// <summary>
		/// Hidden from designers. Reading it creates and wires a blank query if none exists yet;
		/// after a Load it returns the query that was loaded.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public AutoAllocationWaitingQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new AutoAllocationWaitingQuery();
					InitQuery(this.query);
				}
				return this.query;
			}
		}
		
		
		/// <summary>
		/// Runs the given query as the collection's current query, replacing any earlier one, and
		/// returns the provider's load result.
		/// </summary>
		public bool Load(AutoAllocationWaitingQuery query)
		{
			DateTime start = DateTime.UtcNow;
			this.query = query;
			// For example, a query forced to group 3 sets this field to 3, and every loaded entity
			// then gets ForceDataBaseGroup(3). A query left at 0 sets the field to 0, and the
			// entities are left as loaded.
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);
			// Query returns the object assigned above, because it is no longer null.
			bool loaded = Query.Load();
			DateTime end = DateTime.UtcNow;
			// Count is read after the load, so the log records how many entities the collection
			// now holds.
			BusinessObjects.AutoAllocationWaiting.LogDatabasePerformance(start, end, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			if (forceDatabaseGroup > 0)
			{
				foreach (AutoAllocationWaiting entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			return loaded;
		}
		
		/// <summary>
		/// The base class asks for the query here; it is created and wired on first use, like the
		/// Query property.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new AutoAllocationWaitingQuery();
				InitQuery(this.query);
			}
			return query;
		}
		
		protected void InitQuery(AutoAllocationWaitingQuery query)
		{
			// Points the query's load callback at this collection's OnQueryLoaded handler.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A query that already has a connection keeps it; only a query without one borrows the
			// collection's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}		
		}

        /// <summary>
        /// The base class passes a general esDynamicQuery; the cast throws InvalidCastException if
        /// it is not an AutoAllocationWaitingQuery.
        /// </summary>
        protected override void HookupQuery(esDynamicQuery query)
        {
            InitQuery((AutoAllocationWaitingQuery)query);
        }
		
		#endregion
	}


}
