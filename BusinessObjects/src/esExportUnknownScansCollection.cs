/*
 * Collection of ExportUnknownScans entities that loads itself from the database through
 * ExportUnknownScansQuery. Each paging, filter and count method builds a fresh query, sets page
 * size, sort order and WHERE conditions, then passes it to Load(query) or runs ExecuteScalar.
 * Load(query) settles which database group the query and the collection share, wires the query's
 * load callback to this collection, and logs timing. It then gives the group to every loaded
 * entity. The LoadBy methods pick dynamic SQL or a stored procedure from the connection's
 * SqlAccessType.
 */
using System; 
using System.Data; 
using System.Data.SqlTypes; 
using DataAccess; 
using System.Xml.Serialization;
using EntitySpaces.Interfaces; 
using EntitySpaces.Core; 
using EntitySpaces.DynamicQuery; 

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportUnknownScansCollection : esEntityCollection<ExportUnknownScans>
	{
		/// <summary>
		/// Zero means no group is forced; Load, the count methods and ForceDataBaseGroup compare
		/// against or pass on this value.
		/// </summary>
		internal int forceDatabaseGroup;
		private ExportUnknownScansQuery query;

		public esExportUnknownScansCollection()
		{
			// The field is still 0 here, so the read-write SQL1 name is resolved for no forced
			// group; ForceDataBaseGroup resolves it again later.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ExportUnknownScans", "Constructor");
		}
		#region ForceDataBaseGroup

		/// <summary>
		/// <para>Force a data base group for runtime database selection.</para>
		/// <param name="databaseGroupEnumVal">Please use the provided enumeration type DataAccess.DBGroups</param>
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Only the collection's own connection and field change here; a query gets the group
			// later, when Load or a count method passes it on.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportUnknownScans", "ForceDataBaseGroup");
		}

		#endregion


		protected override IMetadata Meta
		{
			get { return ExportUnknownScansMetadata.Meta(); }
		}

		
		protected override string GetCollectionName()
		{
			return "ExportUnknownScansCollection";
		}

		#region LoadPageBy Functions

		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem) 
		{
			ExportUnknownScansQuery q = new ExportUnknownScansQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			// An empty orderByItem array adds no ORDER BY, leaving row order to the database.
			if (orderByItem.Length > 0)
				q.OrderBy(orderByItem);
			return this.Load(q);
		} 

		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{
			ExportUnknownScansQuery q = new ExportUnknownScansQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			// Only the empty string skips ordering; a null columnName is not equal to string.Empty
			// and is passed on to OrderBy.
			if (columnName != string.Empty)
				q.OrderBy(columnName, direction);
			return this.Load(q);
		} 
		#endregion
		
		#region GetRecordCount Functions
		#region GetRecordCount - Full Table
		virtual public int GetRecordCount()
		{
			// UTC start and end times bracket the scalar call, and both go to
			// LogDatabasePerformance together with the count.
			DateTime dtStart = DateTime.UtcNow;

			ExportUnknownScansQuery q = new ExportUnknownScansQuery();
			// Like the filtered counts below, this full-table count carries the forced
			// group onto its own query.
			q.ForceDataBaseGroup(this.forceDatabaseGroup);
			// CountAll makes ExecuteScalar return a row count instead of loading rows; the (int)
			// cast unboxes that scalar.
			q.es.CountAll = true;
			
			int count = (int)q.ExecuteScalar();

			DateTime dtEnd = DateTime.UtcNow;
			ExportUnknownScans.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		#endregion 
		#endregion 		
		
		#region LoadPageByExportUnknownScanComplete Functions
		virtual public bool LoadPageByExportUnknownScanComplete(bool exportUnknownScanComplete, int pageSize, int pageNumber, params esOrderByItem[] orderByItem) 
		{
			ExportUnknownScansQuery q = new ExportUnknownScansQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
				q.OrderBy(orderByItem);
			// The filter is added after paging and ordering, but all three are properties of the
			// same query, so the order of these calls does not change the SQL.
			q.Where(q.ExportUnknownScanComplete.Equal(exportUnknownScanComplete));
			return this.Load(q);
		} 

		#region GetRecordCountByExportUnknownScanComplete
		virtual public int GetRecordCountByExportUnknownScanComplete(bool exportUnknownScanComplete)
		{
			DateTime dtStart = DateTime.UtcNow;

			ExportUnknownScansQuery q = new ExportUnknownScansQuery();
			// Unlike GetRecordCount, a group of 0 is not passed on, so this count keeps the
			// read-only SQL1RO name set by the query constructor.
			if (this.forceDatabaseGroup > 0) q.ForceDataBaseGroup(this.forceDatabaseGroup);
			q.es.CountAll = true;
			q.Where(q.ExportUnknownScanComplete.Equal(exportUnknownScanComplete));
			
			int count = (int)q.ExecuteScalar();

			DateTime dtEnd = DateTime.UtcNow;
			ExportUnknownScans.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		#endregion 

		virtual public bool LoadPageByExportUnknownScanComplete(bool exportUnknownScanComplete, int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{
			ExportUnknownScansQuery q = new ExportUnknownScansQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
				q.OrderBy(columnName, direction);
			q.Where(q.ExportUnknownScanComplete.Equal(exportUnknownScanComplete));
			return this.Load(q);
		} 

		virtual public bool LoadByExportUnknownScanComplete(bool exportUnknownScanComplete) 
		{
			// Only DynamicSQL builds a query here; any other access type goes to the
			// stored-procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByExportUnknownScanCompleteDynamic(exportUnknownScanComplete);
			else
				return LoadByExportUnknownScanCompleteStoredProcedure(exportUnknownScanComplete);
		}
		
		private bool LoadByExportUnknownScanCompleteDynamic(bool exportUnknownScanComplete)
		{

			ExportUnknownScansQuery q = new ExportUnknownScansQuery();
			
			// The overloaded == builds a comparison item just as Equal does in the paging methods;
			// no paging is set, so all matching rows load.
			q.Where(q.ExportUnknownScanComplete == exportUnknownScanComplete); 
			return Load(q);
		}

		private bool LoadByExportUnknownScanCompleteStoredProcedure(bool exportUnknownScanComplete)
		{
			esParameters parms = new esParameters();
			
			// The parameter name matches the column name in
			// ExportUnknownScansMetadata.ColumnNames.
			parms.Add("ExportUnknownScanComplete",exportUnknownScanComplete);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region LoadPageByIdScanEventIdExportRule Functions
		virtual public bool LoadPageByIdScanEventIdExportRule(long idScanEvent, long idExportRule, int pageSize, int pageNumber, params esOrderByItem[] orderByItem) 
		{
			ExportUnknownScansQuery q = new ExportUnknownScansQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
				q.OrderBy(orderByItem);
			// The two conditions are passed in one Where call, and EntitySpaces joins them with
			// AND, so a row must match both ids.
			q.Where(q.IdScanEvent.Equal(idScanEvent),
					q.IdExportRule.Equal(idExportRule));
			return this.Load(q);
		} 

		#region GetRecordCountByIdScanEventIdExportRule
		virtual public int GetRecordCountByIdScanEventIdExportRule(long idScanEvent, long idExportRule)
		{
			DateTime dtStart = DateTime.UtcNow;

			ExportUnknownScansQuery q = new ExportUnknownScansQuery();
			// Same rule as the other filtered counts: the group is passed on only when one was
			// forced.
			if (this.forceDatabaseGroup > 0) q.ForceDataBaseGroup(this.forceDatabaseGroup);
			q.es.CountAll = true;
			q.Where(q.IdScanEvent.Equal(idScanEvent),
					q.IdExportRule.Equal(idExportRule));
			
			int count = (int)q.ExecuteScalar();

			DateTime dtEnd = DateTime.UtcNow;
			ExportUnknownScans.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		#endregion 

		virtual public bool LoadPageByIdScanEventIdExportRule(long idScanEvent, long idExportRule, int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{
			ExportUnknownScansQuery q = new ExportUnknownScansQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
				q.OrderBy(columnName, direction);
			q.Where(q.IdScanEvent.Equal(idScanEvent),
					q.IdExportRule.Equal(idExportRule));
			return this.Load(q);
		} 

		virtual public bool LoadByIdScanEventIdExportRule(long idScanEvent, long idExportRule) 
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdScanEventIdExportRuleDynamic(idScanEvent, idExportRule);
			else
				return LoadByIdScanEventIdExportRuleStoredProcedure(idScanEvent, idExportRule);
		}
		
		private bool LoadByIdScanEventIdExportRuleDynamic(long idScanEvent, long idExportRule)
		{

			ExportUnknownScansQuery q = new ExportUnknownScansQuery();
			
			// Both equality conditions are ANDed; no paging is set, so every row matching the pair
			// is loaded.
			q.Where(q.IdScanEvent == idScanEvent,
					q.IdExportRule == idExportRule); 
			return Load(q);
		}

		private bool LoadByIdScanEventIdExportRuleStoredProcedure(long idScanEvent, long idExportRule)
		{
			esParameters parms = new esParameters();
			
			// Parameters are added one at a time in this order: IdScanEvent first, then
			// IdExportRule.
			parms.Add("IdScanEvent",idScanEvent);
			parms.Add("IdExportRule",idExportRule);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region LoadPageByExportUnknownScanCompleteExportUnknownScanSuccessDate Functions
		virtual public bool LoadPageByExportUnknownScanCompleteExportUnknownScanSuccessDate(bool exportUnknownScanComplete, System.DateTime exportUnknownScanSuccessDate, int pageSize, int pageNumber, params esOrderByItem[] orderByItem) 
		{
			ExportUnknownScansQuery q = new ExportUnknownScansQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
				q.OrderBy(orderByItem);
			q.Where(q.ExportUnknownScanComplete.Equal(exportUnknownScanComplete),
					q.ExportUnknownScanSuccessDate.Equal(exportUnknownScanSuccessDate));
			return this.Load(q);
		} 

		#region GetRecordCountByExportUnknownScanCompleteExportUnknownScanSuccessDate
		virtual public int GetRecordCountByExportUnknownScanCompleteExportUnknownScanSuccessDate(bool exportUnknownScanComplete, System.DateTime exportUnknownScanSuccessDate)
		{
			DateTime dtStart = DateTime.UtcNow;

			ExportUnknownScansQuery q = new ExportUnknownScansQuery();
			// With no group forced, the count runs against the read-only SQL1RO name set by the
			// query constructor.
			if (this.forceDatabaseGroup > 0) q.ForceDataBaseGroup(this.forceDatabaseGroup);
			q.es.CountAll = true;
			q.Where(q.ExportUnknownScanComplete.Equal(exportUnknownScanComplete),
					q.ExportUnknownScanSuccessDate.Equal(exportUnknownScanSuccessDate));
			
			int count = (int)q.ExecuteScalar();

			DateTime dtEnd = DateTime.UtcNow;
			ExportUnknownScans.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		#endregion 

		virtual public bool LoadPageByExportUnknownScanCompleteExportUnknownScanSuccessDate(bool exportUnknownScanComplete, System.DateTime exportUnknownScanSuccessDate, int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{
			ExportUnknownScansQuery q = new ExportUnknownScansQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
				q.OrderBy(columnName, direction);
			q.Where(q.ExportUnknownScanComplete.Equal(exportUnknownScanComplete),
					q.ExportUnknownScanSuccessDate.Equal(exportUnknownScanSuccessDate));
			return this.Load(q);
		} 

		virtual public bool LoadByExportUnknownScanCompleteExportUnknownScanSuccessDate(bool exportUnknownScanComplete, System.DateTime exportUnknownScanSuccessDate) 
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByExportUnknownScanCompleteExportUnknownScanSuccessDateDynamic(exportUnknownScanComplete, exportUnknownScanSuccessDate);
			else
				return LoadByExportUnknownScanCompleteExportUnknownScanSuccessDateStoredProcedure(exportUnknownScanComplete, exportUnknownScanSuccessDate);
		}
		
		private bool LoadByExportUnknownScanCompleteExportUnknownScanSuccessDateDynamic(bool exportUnknownScanComplete, System.DateTime exportUnknownScanSuccessDate)
		{

			ExportUnknownScansQuery q = new ExportUnknownScansQuery();
			
			// Both comparisons are ANDed: the Complete flag and the exact SuccessDate must match.
			q.Where(q.ExportUnknownScanComplete == exportUnknownScanComplete,
					q.ExportUnknownScanSuccessDate == exportUnknownScanSuccessDate); 
			return Load(q);
		}

		private bool LoadByExportUnknownScanCompleteExportUnknownScanSuccessDateStoredProcedure(bool exportUnknownScanComplete, System.DateTime exportUnknownScanSuccessDate)
		{
			esParameters parms = new esParameters();
			
			// Both values are bound by column name and passed to the procedure named by
			// es.spLoadByPrimaryKey.
			parms.Add("ExportUnknownScanComplete",exportUnknownScanComplete);
			parms.Add("ExportUnknownScanSuccessDate",exportUnknownScanSuccessDate);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region Query functionality

		[System.ComponentModel.Browsable(false)]
		public ExportUnknownScansQuery Query 
		{
			get
			{
				// Built lazily and hooked up once; after Load(query) runs, this returns the query
				// most recently loaded.
				if(this.query == null)
				{
					this.query = new ExportUnknownScansQuery();
					InitQuery(this.query);
				}

				return this.query;
			}

		}	
		#region Dynamic Query methods

		/// <summary>
		/// Method loads a collection based on a ExportUnknownScansQuery instance.
		/// </summary>
		/// <param name="query">A valid ExportUnknownScansQuery instance</param> 
		/// <returns>A System.Boolean instance</returns>
		
		public bool Load(ExportUnknownScansQuery query)
		{
			DateTime dtStart = DateTime.UtcNow;
		
			// Replacing the stored query means Query and GetDynamicQuery return this caller's
			// query from now on.
			this.query = query;
			// A group already set on the query wins; otherwise the collection's group is pushed
			// onto it. For example, a query with group 0 and a collection with group 3 both end
			// with 3, while a query with group 2 makes the collection adopt 2.
			if (this.query.forceDatabaseGroup == 0 && this.forceDatabaseGroup > 0)
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			// The query is hooked up again because a caller-built query has not yet had its load
			// callback set to this collection.
			InitQuery(this.query);

			bool success = this.Query.Load();

			DateTime dtEnd = DateTime.UtcNow;
			// The count logged is the collection's row count after loading, and this.Count
			// includes rows the load added.
			ExportUnknownScans.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

		    // Each entity gets the same group, so later operations on it resolve to the same
		    // database group as the load.
		    if (this.forceDatabaseGroup > 0)
		    {
		        foreach (ExportUnknownScans obj in this)
		        {
		            obj.ForceDataBaseGroup(this.forceDatabaseGroup);
		        }
		    }

			return success;
		}

		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ExportUnknownScansQuery();
				InitQuery(this.query);
			}
			
			return this.query;
		}

		protected void InitQuery(ExportUnknownScansQuery query)
		{
			// OnQueryLoaded is the callback through which the query's results fill this
			// collection.
			query.OnLoadDelegate = OnQueryLoaded;
			
			// A query that already has a connection keeps it, so read-only or forced names set on
			// the query are not overwritten.
			if(!query.es2.HasConnection)
               query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Called back by esDynamicQuery object if it is used to load this collection.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if any query type other than
			// ExportUnknownScansQuery is passed in.
			InitQuery((ExportUnknownScansQuery)query);
		}
		#endregion
		
	
		#endregion
		
	}
}
