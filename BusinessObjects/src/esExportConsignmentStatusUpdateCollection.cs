/*
 * Loads sets of ExportConsignmentStatusUpdate rows into an EntitySpaces collection and counts
 * matching rows. Rows can be loaded whole, filtered on one to three columns, or one page at a
 * time. Each LoadBy and LoadPageBy method builds a fresh ExportConsignmentStatusUpdateQuery, adds
 * paging, ordering and equality filters, and passes it to Load. Load stores the query as the
 * collection's current query, wires it to this collection, runs it and logs the elapsed time. The
 * constructor and ForceDataBaseGroup use forceDatabaseGroup to name the connection, Load copies it
 * from the query, and a positive value is pushed onto every loaded entity.
 */
#region Using directives

using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

#endregion

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates a collection of <see cref="ExportConsignmentStatusUpdate"/> objects.
	/// </summary>
	[Serializable]
	abstract public class esExportConsignmentStatusUpdateCollection : esEntityCollection<ExportConsignmentStatusUpdate>
	{
		/// <summary>
		/// Database group used when naming the connection; it is 0 until ForceDataBaseGroup or Load
		/// changes it, and only a value above 0 makes Load pass the group on to each loaded entity.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// Current query of the collection; null until Query, GetDynamicQuery or Load sets it, and
		/// replaced by every call to Load.
		/// </summary>
		private ExportConsignmentStatusUpdateQuery query = null;

		/// <summary>
		/// Field initializers run before this body, so the connection name is always built with
		/// group 0 here; the collection asks for the SQL1 list, while the query class's constructor
		/// asks for SQL1RO.
		/// </summary>
		public esExportConsignmentStatusUpdateCollection()
		{
			((IEntityCollection)this).Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportConsignmentStatusUpdate", "Constructor");
		}

		/// <summary>
		/// Stores the group and renames the collection's connection for it; GetRecordCount carries
		/// it into its query, but the loaders build queries with group 0, and Load copies that 0
		/// back over this field.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			((IEntityCollection)this).Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportConsignmentStatusUpdate", "ForceDataBaseGroup");
		}

		#region Protected IMetadata Overrides
		
		/// <summary>
		/// The base collection reads column definitions through this property.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return ExportConsignmentStatusUpdateMetadata.Meta();
			}
		}
		
		#endregion
		
		protected override String GetCollectionName()
		{
			return "ExportConsignmentStatusUpdateCollection";
		}

		#region LoadPageBy - Pagination Wrappers
			
		/// <summary>
		/// Loads the collection page by page using dynamic query.
		/// </summary>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		/// <returns></returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
		    // A fresh query starts with group 0 and the connection name chosen in the query
		    // constructor; Load will copy that group into forceDatabaseGroup.
		    var qry = new ExportConsignmentStatusUpdateQuery();
		
			// pageSize sets the rows per page and pageNumber selects the page; no range check is
			// made here, so out-of-range values reach the query unchanged.
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
		
		    // An empty params array leaves the order to the query's defaults; a null array passed
		    // explicitly would throw on Length.
		    if (orderByItem.Length > 0) qry.OrderBy(orderByItem);
		
			// Load stores qry as this collection's query and returns the query's success flag.
			return this.Load(qry);
		}
		
		/// <summary>
		/// Loads the collection page by page using dynamic query.
		/// </summary>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns></returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
		    var qry = new ExportConsignmentStatusUpdateQuery();
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
		
		    // Only the exact empty string skips ordering; any other columnName is passed as given
		    // together with the direction.
		    if (columnName != string.Empty) qry.OrderBy(columnName, direction);
		
			return this.Load(qry);
		}
		/// <summary>
		/// Gets the number of records in corresponding database view
		/// </summary>
		/// <returns>number of records</returns>
		public virtual Int32 GetRecordCount()
		{
			// Start and end times taken around query setup and ExecuteScalar are handed to the
			// performance log.
			DateTime before = DateTime.UtcNow;
			ExportConsignmentStatusUpdateQuery qry = new ExportConsignmentStatusUpdateQuery();
			// Unlike the filtered count methods, this one carries the collection's forced group
			// into the query, which also moves that query to the SQL1 connection list.
			qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			// CountAll makes the query return a row count instead of rows, so ExecuteScalar yields
			// a single number.
			qry.es.CountAll = true;
			// Unboxing requires the scalar to be boxed as exactly Int32; any other numeric type
			// throws InvalidCastException.
			Int32 count = (Int32)qry.ExecuteScalar();
			DateTime after = DateTime.UtcNow;
			// The SQL text logged comes from the collection's Query property, not from qry; if no
			// load has run yet, that property creates a new, unexecuted query.
			ExportConsignmentStatusUpdate.LogDatabasePerformance(before, after, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}
		
		#endregion
		
			
		#region LoadPageByExportConsignmentStatusUpdateComplete
			
		/// <summary>
		/// Loads the collection page by page by filtering on ExportConsignmentStatusUpdateComplete.
		/// </summary>
		/// <param name="exportConsignmentStatusUpdateComplete"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		/// <returns>ExportConsignmentStatusUpdateCollection</returns>
		public virtual bool LoadPageByExportConsignmentStatusUpdateComplete(bool exportConsignmentStatusUpdateComplete, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
		    var qry = new ExportConsignmentStatusUpdateQuery();
		
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
		
		    if (orderByItem.Length > 0) qry.OrderBy(orderByItem);
		
			qry.Where(qry.ExportConsignmentStatusUpdateComplete == exportConsignmentStatusUpdateComplete);
		
			return this.Load(qry);
		}
		
		/// <summary>
		/// Gets the number of records in corresponding database view
		/// </summary>
		/// <param name="exportConsignmentStatusUpdateComplete"></param>
		/// <returns></returns>
		public virtual Int32 GetRecordCountByExportConsignmentStatusUpdateComplete(bool exportConsignmentStatusUpdateComplete)
		{
			// Counts with one equality filter, but the query keeps its constructor's connection
			// and group 0, since ForceDataBaseGroup is not called.
			DateTime before = DateTime.UtcNow;
			ExportConsignmentStatusUpdateQuery qry = new ExportConsignmentStatusUpdateQuery();
			qry.es.CountAll = true;
			qry.Where(qry.ExportConsignmentStatusUpdateComplete == exportConsignmentStatusUpdateComplete);
			Int32 count = (Int32)qry.ExecuteScalar();
			DateTime after = DateTime.UtcNow;
			ExportConsignmentStatusUpdate.LogDatabasePerformance(before, after, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}
		
		/// <summary>
		/// Loads the collection page by page by filtering on ExportConsignmentStatusUpdateComplete.
		/// </summary>
		/// <param name="exportConsignmentStatusUpdateComplete"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns>ExportConsignmentStatusUpdateCollection</returns>
		public virtual bool LoadPageByExportConsignmentStatusUpdateComplete(bool exportConsignmentStatusUpdateComplete, Int32 pageSize, Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
		    var qry = new ExportConsignmentStatusUpdateQuery();
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
		
		    if (columnName != string.Empty) qry.OrderBy(columnName, direction);
		
			qry.Where(qry.ExportConsignmentStatusUpdateComplete == exportConsignmentStatusUpdateComplete);
		
			return this.Load(qry);
		}
		
		/// <summary>
		/// Loads the collection by a list of items by filtering on ExportConsignmentStatusUpdateComplete.
		/// </summary>
		/// <param name="exportConsignmentStatusUpdateComplete"></param>
		/// <returns>ExportConsignmentStatusUpdateCollection</returns>
		public virtual bool LoadByExportConsignmentStatusUpdateComplete(bool exportConsignmentStatusUpdateComplete)
		{
			// Either access type ends in the same dynamic query, as no stored procedure loads by
			// this column.
			if (((IEntityCollection)this).Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByExportConsignmentStatusUpdateCompleteDynamic(exportConsignmentStatusUpdateComplete);
			else
				return this.LoadByExportConsignmentStatusUpdateCompleteStoredProcedure(exportConsignmentStatusUpdateComplete);
		}
		
		/// <summary>
		/// Unpaged, unordered load of every row whose complete flag equals the argument; the query
		/// becomes the collection's current query.
		/// </summary>
		private bool LoadByExportConsignmentStatusUpdateCompleteDynamic(bool exportConsignmentStatusUpdateComplete)
		{
		    var qry = new ExportConsignmentStatusUpdateQuery();
			qry.Where(qry.ExportConsignmentStatusUpdateComplete == exportConsignmentStatusUpdateComplete);
		    return this.Load(qry);
		}
		
		private bool LoadByExportConsignmentStatusUpdateCompleteStoredProcedure(bool exportConsignmentStatusUpdateComplete)
		{
		    return this.LoadByExportConsignmentStatusUpdateCompleteDynamic(exportConsignmentStatusUpdateComplete);
		}
		#endregion
		
			
		#region LoadPageByExportConsignmentStatusUpdateCompleteExportConsignmentStatusUpdateSuccessDate
			
		/// <summary>
		/// Loads the collection page by page by filtering on ExportConsignmentStatusUpdateComplete, ExportConsignmentStatusUpdateSuccessDate.
		/// </summary>
		/// <param name="exportConsignmentStatusUpdateComplete"></param>
		/// <param name="exportConsignmentStatusUpdateSuccessDate"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		/// <returns>ExportConsignmentStatusUpdateCollection</returns>
		public virtual bool LoadPageByExportConsignmentStatusUpdateCompleteExportConsignmentStatusUpdateSuccessDate(bool exportConsignmentStatusUpdateComplete, DateTime exportConsignmentStatusUpdateSuccessDate, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
		    var qry = new ExportConsignmentStatusUpdateQuery();
		
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
		
		    if (orderByItem.Length > 0) qry.OrderBy(orderByItem);
		
			// The Where arguments are combined with AND, and the date must equal the stored value
			// exactly, including its time; a stored 10:15:00 does not match a midnight argument
			// for the same day.
			qry.Where(qry.ExportConsignmentStatusUpdateComplete == exportConsignmentStatusUpdateComplete,
			          qry.ExportConsignmentStatusUpdateSuccessDate == exportConsignmentStatusUpdateSuccessDate);
		
			return this.Load(qry);
		}
		
		/// <summary>
		/// Gets the number of records in corresponding database view
		/// </summary>
		/// <param name="exportConsignmentStatusUpdateComplete"></param>
		/// <param name="exportConsignmentStatusUpdateSuccessDate"></param>
		/// <returns></returns>
		public virtual Int32 GetRecordCountByExportConsignmentStatusUpdateCompleteExportConsignmentStatusUpdateSuccessDate(bool exportConsignmentStatusUpdateComplete, DateTime exportConsignmentStatusUpdateSuccessDate)
		{
			// Counts with the same two filters as the loaders in this region, on the query's
			// default connection rather than a forced group.
			DateTime before = DateTime.UtcNow;
			ExportConsignmentStatusUpdateQuery qry = new ExportConsignmentStatusUpdateQuery();
			qry.es.CountAll = true;
			qry.Where(qry.ExportConsignmentStatusUpdateComplete == exportConsignmentStatusUpdateComplete,
						qry.ExportConsignmentStatusUpdateSuccessDate == exportConsignmentStatusUpdateSuccessDate);
			Int32 count = (Int32)qry.ExecuteScalar();
			DateTime after = DateTime.UtcNow;
			ExportConsignmentStatusUpdate.LogDatabasePerformance(before, after, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}
		
		/// <summary>
		/// Loads the collection page by page by filtering on ExportConsignmentStatusUpdateComplete, ExportConsignmentStatusUpdateSuccessDate.
		/// </summary>
		/// <param name="exportConsignmentStatusUpdateComplete"></param>
		/// <param name="exportConsignmentStatusUpdateSuccessDate"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns>ExportConsignmentStatusUpdateCollection</returns>
		public virtual bool LoadPageByExportConsignmentStatusUpdateCompleteExportConsignmentStatusUpdateSuccessDate(bool exportConsignmentStatusUpdateComplete, DateTime exportConsignmentStatusUpdateSuccessDate, Int32 pageSize, Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
		    var qry = new ExportConsignmentStatusUpdateQuery();
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
		
		    if (columnName != string.Empty) qry.OrderBy(columnName, direction);
		
			qry.Where(qry.ExportConsignmentStatusUpdateComplete == exportConsignmentStatusUpdateComplete,
			          qry.ExportConsignmentStatusUpdateSuccessDate == exportConsignmentStatusUpdateSuccessDate);
		
			return this.Load(qry);
		}
		
		/// <summary>
		/// Loads the collection by a list of items by filtering on ExportConsignmentStatusUpdateComplete, ExportConsignmentStatusUpdateSuccessDate.
		/// </summary>
		/// <param name="exportConsignmentStatusUpdateComplete"></param>
		/// <param name="exportConsignmentStatusUpdateSuccessDate"></param>
		/// <returns>ExportConsignmentStatusUpdateCollection</returns>
		public virtual bool LoadByExportConsignmentStatusUpdateCompleteExportConsignmentStatusUpdateSuccessDate(bool exportConsignmentStatusUpdateComplete, DateTime exportConsignmentStatusUpdateSuccessDate)
		{
			// As with the single-column loader, both branches end in the same dynamic query.
			if (((IEntityCollection)this).Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByExportConsignmentStatusUpdateCompleteExportConsignmentStatusUpdateSuccessDateDynamic(exportConsignmentStatusUpdateComplete, exportConsignmentStatusUpdateSuccessDate);
			else
				return this.LoadByExportConsignmentStatusUpdateCompleteExportConsignmentStatusUpdateSuccessDateStoredProcedure(exportConsignmentStatusUpdateComplete, exportConsignmentStatusUpdateSuccessDate);
		}
		
		/// <summary>
		/// Unpaged load of rows matching both the flag and the exact date and time.
		/// </summary>
		private bool LoadByExportConsignmentStatusUpdateCompleteExportConsignmentStatusUpdateSuccessDateDynamic(bool exportConsignmentStatusUpdateComplete, DateTime exportConsignmentStatusUpdateSuccessDate)
		{
		    var qry = new ExportConsignmentStatusUpdateQuery();
			qry.Where(qry.ExportConsignmentStatusUpdateComplete == exportConsignmentStatusUpdateComplete,
			          	qry.ExportConsignmentStatusUpdateSuccessDate == exportConsignmentStatusUpdateSuccessDate);
		    return this.Load(qry);
		}
		
		/// <summary>
		/// Has no stored procedure of its own and returns whatever the dynamic loader returns.
		/// </summary>
		private bool LoadByExportConsignmentStatusUpdateCompleteExportConsignmentStatusUpdateSuccessDateStoredProcedure(bool exportConsignmentStatusUpdateComplete, DateTime exportConsignmentStatusUpdateSuccessDate)
		{
		    return this.LoadByExportConsignmentStatusUpdateCompleteExportConsignmentStatusUpdateSuccessDateDynamic(exportConsignmentStatusUpdateComplete, exportConsignmentStatusUpdateSuccessDate);
		}
		#endregion
		
			
		#region LoadPageByIdConsignmentStatusChange
			
		/// <summary>
		/// Loads the collection page by page by filtering on IdConsignmentStatusChange.
		/// </summary>
		/// <param name="idConsignmentStatusChange"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		/// <returns>ExportConsignmentStatusUpdateCollection</returns>
		public virtual bool LoadPageByIdConsignmentStatusChange(System.Int64 idConsignmentStatusChange, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
		    var qry = new ExportConsignmentStatusUpdateQuery();
		
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
		
		    if (orderByItem.Length > 0) qry.OrderBy(orderByItem);
		
			qry.Where(qry.IdConsignmentStatusChange == idConsignmentStatusChange);
		
			return this.Load(qry);
		}
		
		/// <summary>
		/// Gets the number of records in corresponding database view
		/// </summary>
		/// <param name="idConsignmentStatusChange"></param>
		/// <returns></returns>
		public virtual Int32 GetRecordCountByIdConsignmentStatusChange(System.Int64 idConsignmentStatusChange)
		{
			// Count for one IdConsignmentStatusChange value; as with the other filtered counts, no
			// forced group is applied.
			DateTime before = DateTime.UtcNow;
			ExportConsignmentStatusUpdateQuery qry = new ExportConsignmentStatusUpdateQuery();
			qry.es.CountAll = true;
			qry.Where(qry.IdConsignmentStatusChange == idConsignmentStatusChange);
			Int32 count = (Int32)qry.ExecuteScalar();
			DateTime after = DateTime.UtcNow;
			ExportConsignmentStatusUpdate.LogDatabasePerformance(before, after, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}
		
		/// <summary>
		/// Loads the collection page by page by filtering on IdConsignmentStatusChange.
		/// </summary>
		/// <param name="idConsignmentStatusChange"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns>ExportConsignmentStatusUpdateCollection</returns>
		public virtual bool LoadPageByIdConsignmentStatusChange(System.Int64 idConsignmentStatusChange, Int32 pageSize, Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
		    var qry = new ExportConsignmentStatusUpdateQuery();
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
		
		    if (columnName != string.Empty) qry.OrderBy(columnName, direction);
		
			qry.Where(qry.IdConsignmentStatusChange == idConsignmentStatusChange);
		
			return this.Load(qry);
		}
		
		/// <summary>
		/// Loads the collection by a list of items by filtering on IdConsignmentStatusChange.
		/// </summary>
		/// <param name="idConsignmentStatusChange"></param>
		/// <returns>ExportConsignmentStatusUpdateCollection</returns>
		public virtual bool LoadByIdConsignmentStatusChange(System.Int64 idConsignmentStatusChange)
		{
			// Either branch runs LoadByIdConsignmentStatusChangeDynamic.
			if (((IEntityCollection)this).Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdConsignmentStatusChangeDynamic(idConsignmentStatusChange);
			else
				return this.LoadByIdConsignmentStatusChangeStoredProcedure(idConsignmentStatusChange);
		}
		
		/// <summary>
		/// Loads every row with the given IdConsignmentStatusChange, without paging or ordering.
		/// </summary>
		private bool LoadByIdConsignmentStatusChangeDynamic(System.Int64 idConsignmentStatusChange)
		{
		    var qry = new ExportConsignmentStatusUpdateQuery();
			qry.Where(qry.IdConsignmentStatusChange == idConsignmentStatusChange);
		    return this.Load(qry);
		}
		
		private bool LoadByIdConsignmentStatusChangeStoredProcedure(System.Int64 idConsignmentStatusChange)
		{
		    return this.LoadByIdConsignmentStatusChangeDynamic(idConsignmentStatusChange);
		}
		#endregion
		
			
		#region LoadPageByExportConsignmentStatusUpdateCompleteExportConsignmentStatusUpdateSuccessDateIdExportRule
			
		/// <summary>
		/// Loads the collection page by page by filtering on ExportConsignmentStatusUpdateComplete ExportConsignmentStatusUpdateSuccessDate IdExportRule.
		/// </summary>
		/// <param name="exportConsignmentStatusUpdateComplete"></param>
		/// <param name="exportConsignmentStatusUpdateSuccessDate"></param>
		/// <param name="idExportRule"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		/// <returns>ExportConsignmentStatusUpdateCollection</returns>
		public virtual bool LoadPageByExportConsignmentStatusUpdateCompleteExportConsignmentStatusUpdateSuccessDateIdExportRule(bool exportConsignmentStatusUpdateComplete, DateTime exportConsignmentStatusUpdateSuccessDate, System.Int64 idExportRule, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
		    var qry = new ExportConsignmentStatusUpdateQuery();
		
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
		
		    if (orderByItem.Length > 0) qry.OrderBy(orderByItem);
		
			// All three equality conditions must hold, and the date again has to match down to the
			// time.
			qry.Where(qry.ExportConsignmentStatusUpdateComplete == exportConsignmentStatusUpdateComplete,
			          qry.ExportConsignmentStatusUpdateSuccessDate == exportConsignmentStatusUpdateSuccessDate,
			          qry.IdExportRule == idExportRule);
		
			return this.Load(qry);
		}
		
		/// <summary>
		/// Gets the number of records in corresponding database view
		/// </summary>
		/// <param name="exportConsignmentStatusUpdateComplete"></param>
		/// <param name="exportConsignmentStatusUpdateSuccessDate"></param>
		/// <param name="idExportRule"></param>
		/// <returns></returns>
		public virtual Int32 GetRecordCountByExportConsignmentStatusUpdateCompleteExportConsignmentStatusUpdateSuccessDateIdExportRule(bool exportConsignmentStatusUpdateComplete, DateTime exportConsignmentStatusUpdateSuccessDate, System.Int64 idExportRule)
		{
			// Three-filter count on the query's default connection, using the same conditions as
			// the loaders in this region.
			DateTime before = DateTime.UtcNow;
			ExportConsignmentStatusUpdateQuery qry = new ExportConsignmentStatusUpdateQuery();
			qry.es.CountAll = true;
			qry.Where(qry.ExportConsignmentStatusUpdateComplete == exportConsignmentStatusUpdateComplete,
						qry.ExportConsignmentStatusUpdateSuccessDate == exportConsignmentStatusUpdateSuccessDate,
						qry.IdExportRule == idExportRule);
			Int32 count = (Int32)qry.ExecuteScalar();
			DateTime after = DateTime.UtcNow;
			ExportConsignmentStatusUpdate.LogDatabasePerformance(before, after, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}
		
		/// <summary>
		/// Loads the collection page by page by filtering on ExportConsignmentStatusUpdateComplete ExportConsignmentStatusUpdateSuccessDate IdExportRule.
		/// </summary>
		/// <param name="exportConsignmentStatusUpdateComplete"></param>
		/// <param name="exportConsignmentStatusUpdateSuccessDate"></param>
		/// <param name="idExportRule"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns>ExportConsignmentStatusUpdateCollection</returns>
		public virtual bool LoadPageByExportConsignmentStatusUpdateCompleteExportConsignmentStatusUpdateSuccessDateIdExportRule(bool exportConsignmentStatusUpdateComplete, DateTime exportConsignmentStatusUpdateSuccessDate, System.Int64 idExportRule, Int32 pageSize, Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
		    var qry = new ExportConsignmentStatusUpdateQuery();
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
		
		    if (columnName != string.Empty) qry.OrderBy(columnName, direction);
		
			qry.Where(qry.ExportConsignmentStatusUpdateComplete == exportConsignmentStatusUpdateComplete,
			          qry.ExportConsignmentStatusUpdateSuccessDate == exportConsignmentStatusUpdateSuccessDate,
			          qry.IdExportRule == idExportRule);
		
			return this.Load(qry);
		}
		
		/// <summary>
		/// Loads the collection by a list of items by filtering on ExportConsignmentStatusUpdateComplete, ExportConsignmentStatusUpdateSuccessDate, IdExportRule.
		/// </summary>
		/// <param name="exportConsignmentStatusUpdateComplete"></param>
		/// <param name="exportConsignmentStatusUpdateSuccessDate"></param>
		/// <param name="idExportRule"></param>
		/// <returns>ExportConsignmentStatusUpdateCollection</returns>
		public virtual bool LoadByExportConsignmentStatusUpdateCompleteExportConsignmentStatusUpdateSuccessDateIdExportRule(bool exportConsignmentStatusUpdateComplete, DateTime exportConsignmentStatusUpdateSuccessDate, System.Int64 idExportRule)
		{
			// Both branches reach the same dynamic three-filter query.
			if (((IEntityCollection)this).Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByExportConsignmentStatusUpdateCompleteExportConsignmentStatusUpdateSuccessDateIdExportRuleDynamic(exportConsignmentStatusUpdateComplete, exportConsignmentStatusUpdateSuccessDate, idExportRule);
			else
				return this.LoadByExportConsignmentStatusUpdateCompleteExportConsignmentStatusUpdateSuccessDateIdExportRuleStoredProcedure(exportConsignmentStatusUpdateComplete, exportConsignmentStatusUpdateSuccessDate, idExportRule);
		}
		
		private bool LoadByExportConsignmentStatusUpdateCompleteExportConsignmentStatusUpdateSuccessDateIdExportRuleDynamic(bool exportConsignmentStatusUpdateComplete, DateTime exportConsignmentStatusUpdateSuccessDate, System.Int64 idExportRule)
		{
		    var qry = new ExportConsignmentStatusUpdateQuery();
			qry.Where(qry.ExportConsignmentStatusUpdateComplete == exportConsignmentStatusUpdateComplete,
			          	qry.ExportConsignmentStatusUpdateSuccessDate == exportConsignmentStatusUpdateSuccessDate,
			          	qry.IdExportRule == idExportRule);
		    return this.Load(qry);
		}
		
		/// <summary>
		/// Delegates to the dynamic loader and returns its result unchanged.
		/// </summary>
		private bool LoadByExportConsignmentStatusUpdateCompleteExportConsignmentStatusUpdateSuccessDateIdExportRuleStoredProcedure(bool exportConsignmentStatusUpdateComplete, DateTime exportConsignmentStatusUpdateSuccessDate, System.Int64 idExportRule)
		{
		    return this.LoadByExportConsignmentStatusUpdateCompleteExportConsignmentStatusUpdateSuccessDateIdExportRuleDynamic(exportConsignmentStatusUpdateComplete, exportConsignmentStatusUpdateSuccessDate, idExportRule);
		}
		#endregion

		#region Dynamic Query Hooks
		
		/// <summary>
		/// Hidden from designers; returns the current query, creating and wiring one on first
		/// access so callers can add conditions to it directly.
		/// </summary>
		[Browsable(false)]
		public ExportConsignmentStatusUpdateQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ExportConsignmentStatusUpdateQuery();
					// Wiring sets the query's load callback to this collection's OnQueryLoaded and
					// gives it a connection if it lacks one.
					this.InitQuery(query);
				}
				return this.query;
			}
		}

		/// <summary>
		/// Takes over the given query: stores it, adopts its forced group, wires it to this
		/// collection, runs it, logs the time and resulting Count, and returns the query's success
		/// flag.
		/// </summary>
		public bool Load(ExportConsignmentStatusUpdateQuery query)
		{
			DateTime before = DateTime.UtcNow;
			// Replaces any earlier query, so Query and its LastQuery afterwards refer to this one.
			this.query = query;
			// The query's group overrides the collection's; a query built without
			// ForceDataBaseGroup resets this field to 0.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			// Must run before the load so the query's callback points at this collection.
			this.InitQuery(this.query);
			// Query returns the stored query here, since it was just set and is not null.
			bool b = this.Query.Load();
			DateTime after = DateTime.UtcNow;
			// Count is read after the load, so the log records the number of rows now in the
			// collection.
			ExportConsignmentStatusUpdate.LogDatabasePerformance(before, after, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);
			// Only a positive group is pushed onto the entities; with 0 they are left as loaded.
			if (this.forceDatabaseGroup > 0)
				foreach (ExportConsignmentStatusUpdate entity in this)
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
			return b;
		}
		
		#endregion
		
		/// <summary>
		/// Same lazy creation and wiring as Query; the base class obtains the collection's query
		/// through this override.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ExportConsignmentStatusUpdateQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		protected void InitQuery(ExportConsignmentStatusUpdateQuery query)
		{
			// Rows produced by the query are delivered through this callback to the collection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// Only a query without a connection of its own borrows the collection's, so a
			// connection already set on the query is not overwritten.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Called by the base class with a query to wire up; a query of any other type fails the
		/// cast with InvalidCastException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ExportConsignmentStatusUpdateQuery)query);
		}
	}
}
