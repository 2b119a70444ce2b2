/*
 * Loads ScanEvent rows into a typed collection and counts matching rows, with optional paging and
 * ordering, for several fixed sets of filter columns. Each filter set has two paged loaders
 * (ordered by a list of esOrderByItem or by one column name), a count, and an unpaged loader that
 * runs dynamic SQL or a stored procedure depending on the connection's SqlAccessType. Every
 * dynamic load ends in Load(ScanEventQuery). That method settles the database group between the
 * collection and the query, wires the query to the collection through InitQuery, runs it, logs the
 * timing, and pushes the group onto each loaded item. Count methods skip Load: they apply the
 * group to their own query and run a scalar. The collection's state is forceDatabaseGroup and the
 * query field, which Load overwrites, so Query afterwards returns the query that was last loaded.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract, so it can only be created through a derived class; the Serializable attribute lets
	/// the runtime serialize instances, including the pinned group and the query field.
	/// </summary>
	[Serializable]
	abstract public class esScanEventCollection : esEntityCollection<ScanEvent>
	{
		/// <summary>
		/// Zero means no pinned group. Load() gives this group to a query that carries none, then
		/// takes the group of the query it is given.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// The query the collection runs. It is null until Query, GetDynamicQuery or Load sets it.
		/// Each call to Load(ScanEventQuery) replaces it with the query passed in, so it always
		/// reflects the most recent dynamic load.
		/// </summary>
		private ScanEventQuery query;
		#region Convenience Methods

		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and the
		/// connection name is looked up with no pinned group. Calling ForceDataBaseGroup, or
		/// loading a query that carries a group, is the only way to change it later.
		/// </summary>
		public esScanEventCollection()
		{
				this.es.Connection.Name = SessionData.Instance.GetSqlConnName((SessionData.SQL1), forceDatabaseGroup, "ScanEvent", "Constructor");
		}

		// This method forces usage of a particular database group for the current instance of esScanEventCollection.
		// It has no impact on other entities and other instances.
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field is set before the lookup on the next line because that lookup reads it,
			// and later Load and count calls compare against it.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Items that are already loaded keep their previous group; only the next
			// Load(ScanEventQuery) pushes the new value onto them.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName((SessionData.SQL1), this.forceDatabaseGroup, "ScanEvent", "ForceDataBaseGroup");
		}

		#endregion
		
		#region Query Logic
		/// <summary>
		/// Column metadata for ScanEvent, which the base collection uses to map rows to properties.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return ScanEventMetadata.Meta();
			}
		}

		/// <summary>
		/// Fixed name that the base collection uses for this collection type.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "ScanEventCollection";
		}

		/// <summary>
		/// Loads one unfiltered page. The query gets no group here; Load(ScanEventQuery) gives it
		/// the collection's pinned group if one is set.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Calling with no order items produces a zero-length params array, so this branch is
			// skipped and row order is left to the database.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return this.Load(query);
		}

		/// <summary>
		/// Single-column variant of the unfiltered page load; all group handling happens in Load.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty column name skips ordering, so a caller can page without choosing a sort
			// column.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return this.Load(query);
		}
		
		/// <summary>
		/// Counts every row in the table. It does not touch the loaded items and does not go
		/// through Load.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime startTime = System.DateTime.UtcNow;
			ScanEventQuery query = new ScanEventQuery();
			// Unlike the filtered counts, this one passes the group to the query even when it is
			// 0.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			// The unboxing cast (int) succeeds only if the scalar comes back as a boxed Int32; any
			// other boxed numeric type throws InvalidCastException.
			int count = (int)query.ExecuteScalar();
			DateTime endTime = System.DateTime.UtcNow;
			// Elapsed time is taken from the two UTC stamps. The query text logged is LastQuery of
			// the collection's Query property, and reading that property creates and initialises a
			// query if the collection has none yet.
			ScanEvent.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Loads one page of rows that match all four values, ordered by the given items when any
		/// are passed.
		/// </summary>
		public virtual bool LoadPageByScanDateIdClientScanTypeScanValue(System.DateTime scanDate, Int64 idClient, System.String scanType, System.String scanValue, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			// Each value is compared with Equal, so only exact matches are loaded, including on
			// the full DateTime value of scanDate.
			query.Where(query.ScanDate.Equal(scanDate), query.IdClient.Equal(idClient), query.ScanType.Equal(scanType), query.ScanValue.Equal(scanValue));
			return this.Load(query);
		}

		/// <summary>
		/// This count query is given the pinned database group, so it reads from the same database
		/// group as this collection.
		/// </summary>
		public virtual int GetRecordCountByScanDateIdClientScanTypeScanValue(System.DateTime scanDate, Int64 idClient, System.String scanType, System.String scanValue)
		{
			// Timing starts before the query is built, so the logged duration includes building
			// the query as well as executing it.
			DateTime startTime = System.DateTime.UtcNow;
			ScanEventQuery query = new ScanEventQuery();
			// When the collection has no pinned group (0), the count query is left as constructed
			// rather than given group 0.
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.ScanDate.Equal(scanDate), query.IdClient.Equal(idClient), query.ScanType.Equal(scanType), query.ScanValue.Equal(scanValue));
			// Same unboxing rule as the unfiltered count: the scalar must be a boxed Int32.
			int count = (int)query.ExecuteScalar();
			DateTime endTime = System.DateTime.UtcNow;
			ScanEvent.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Single-column variant of the four-value page load; an empty column name leaves the rows
		/// unordered.
		/// </summary>
		public virtual bool LoadPageByScanDateIdClientScanTypeScanValue(System.DateTime scanDate, Int64 idClient, System.String scanType, System.String scanValue, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.ScanDate.Equal(scanDate), query.IdClient.Equal(idClient), query.ScanType.Equal(scanType), query.ScanValue.Equal(scanValue));
			return this.Load(query);
		}
		
		/// <summary>
		/// Only DynamicSQL takes the query path; every other SqlAccessType value falls through to
		/// the stored procedure branch.
		/// </summary>
		public virtual bool LoadByScanDateIdClientScanTypeScanValue(System.DateTime scanDate, Int64 idClient, System.String scanType, System.String scanValue)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByScanDateIdClientScanTypeScanValueDynamic(scanDate,idClient,scanType,scanValue);
			else
				return this.LoadByScanDateIdClientScanTypeScanValueStoredProcedure(scanDate,idClient,scanType,scanValue);
		}
		
		/// <summary>
		/// Unpaged dynamic load. The column == operators build the filter items, and Load applies
		/// the group and propagates it to the loaded items.
		/// </summary>
		private bool LoadByScanDateIdClientScanTypeScanValueDynamic(System.DateTime scanDate, Int64 idClient, System.String scanType, System.String scanValue)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.Where(query.ScanDate == scanDate, query.IdClient == idClient, query.ScanType == scanType, query.ScanValue == scanValue);
			return this.Load(query);
		}

		/// <summary>
		/// Calls the base Load with the procedure named by es.spLoadByPrimaryKey and these named
		/// parameters. The names must match the procedure's parameter names. This path skips
		/// Load(ScanEventQuery), so it does no timing log and does not push the group onto items.
		/// </summary>
		private bool LoadByScanDateIdClientScanTypeScanValueStoredProcedure(System.DateTime scanDate, Int64 idClient, System.String scanType, System.String scanValue)
		{
			esParameters parms = new esParameters();
			parms.Add("ScanDate", scanDate);
			parms.Add("IdClient", idClient);
			parms.Add("ScanType", scanType);
			parms.Add("ScanValue", scanValue);
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Page of rows matching the created date, scan type and consignment id, ordered by the
		/// given items when any are passed.
		/// </summary>
		public virtual bool LoadPageByScanEventCreatedDateScanTypeIdConsignment(System.DateTime scanEventCreatedDate, System.String scanType, Int64 idConsignment, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.ScanEventCreatedDate.Equal(scanEventCreatedDate), query.ScanType.Equal(scanType), query.IdConsignment.Equal(idConsignment));
			return this.Load(query);
		}

		/// <summary>
		/// Count for the same three values; the group is applied only when positive, and the result
		/// is logged with the collection's last query text.
		/// </summary>
		public virtual int GetRecordCountByScanEventCreatedDateScanTypeIdConsignment(System.DateTime scanEventCreatedDate, System.String scanType, Int64 idConsignment)
		{
			DateTime startTime = System.DateTime.UtcNow;
			ScanEventQuery query = new ScanEventQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.ScanEventCreatedDate.Equal(scanEventCreatedDate), query.ScanType.Equal(scanType), query.IdConsignment.Equal(idConsignment));
			int count = (int)query.ExecuteScalar();
			DateTime endTime = System.DateTime.UtcNow;
			ScanEvent.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Single-column variant of the created-date, type and consignment page load.
		/// </summary>
		public virtual bool LoadPageByScanEventCreatedDateScanTypeIdConsignment(System.DateTime scanEventCreatedDate, System.String scanType, Int64 idConsignment, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.ScanEventCreatedDate.Equal(scanEventCreatedDate), query.ScanType.Equal(scanType), query.IdConsignment.Equal(idConsignment));
			return this.Load(query);
		}
		
		/// <summary>
		/// Chooses dynamic or stored procedure loading for the created-date, type and consignment
		/// filter from the connection's access type.
		/// </summary>
		public virtual bool LoadByScanEventCreatedDateScanTypeIdConsignment(System.DateTime scanEventCreatedDate, System.String scanType, Int64 idConsignment)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByScanEventCreatedDateScanTypeIdConsignmentDynamic(scanEventCreatedDate,scanType,idConsignment);
			else
				return this.LoadByScanEventCreatedDateScanTypeIdConsignmentStoredProcedure(scanEventCreatedDate,scanType,idConsignment);
		}
		
		/// <summary>
		/// Dynamic path: all three values must match. The group is handled in Load.
		/// </summary>
		private bool LoadByScanEventCreatedDateScanTypeIdConsignmentDynamic(System.DateTime scanEventCreatedDate, System.String scanType, Int64 idConsignment)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.Where(query.ScanEventCreatedDate == scanEventCreatedDate, query.ScanType == scanType, query.IdConsignment == idConsignment);
			return this.Load(query);
		}

		/// <summary>
		/// Stored procedure path with three named parameters; no timing log and no group
		/// propagation to items.
		/// </summary>
		private bool LoadByScanEventCreatedDateScanTypeIdConsignmentStoredProcedure(System.DateTime scanEventCreatedDate, System.String scanType, Int64 idConsignment)
		{
			esParameters parms = new esParameters();
			parms.Add("ScanEventCreatedDate", scanEventCreatedDate);
			parms.Add("ScanType", scanType);
			parms.Add("IdConsignment", idConsignment);
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// Page of rows with the given replicate status value; the status is compared exactly as an
		/// Int32.
		/// </summary>
		public virtual bool LoadPageByScanEventReplicateStatus(System.Int32 scanEventReplicateStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.ScanEventReplicateStatus.Equal(scanEventReplicateStatus));
			return this.Load(query);
		}

		/// <summary>
		/// Counts rows with this replicate status, on the pinned group when one is set.
		/// </summary>
		public virtual int GetRecordCountByScanEventReplicateStatus(System.Int32 scanEventReplicateStatus)
		{
			DateTime startTime = System.DateTime.UtcNow;
			ScanEventQuery query = new ScanEventQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.ScanEventReplicateStatus.Equal(scanEventReplicateStatus));
			int count = (int)query.ExecuteScalar();
			DateTime endTime = System.DateTime.UtcNow;
			ScanEvent.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Single-column variant of the replicate status page load.
		/// </summary>
		public virtual bool LoadPageByScanEventReplicateStatus(System.Int32 scanEventReplicateStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.ScanEventReplicateStatus.Equal(scanEventReplicateStatus));
			return this.Load(query);
		}
		
		/// <summary>
		/// Unpaged replicate status load, dispatched on SqlAccessType like the other LoadBy
		/// methods.
		/// </summary>
		public virtual bool LoadByScanEventReplicateStatus(System.Int32 scanEventReplicateStatus)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByScanEventReplicateStatusDynamic(scanEventReplicateStatus);
			else
				return this.LoadByScanEventReplicateStatusStoredProcedure(scanEventReplicateStatus);
		}
		
		/// <summary>
		/// Dynamic replicate status load through Load, so loaded items receive the pinned group.
		/// </summary>
		private bool LoadByScanEventReplicateStatusDynamic(System.Int32 scanEventReplicateStatus)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.Where(query.ScanEventReplicateStatus == scanEventReplicateStatus);
			return this.Load(query);
		}

		/// <summary>
		/// The stored procedure receives a single parameter named ScanEventReplicateStatus.
		/// </summary>
		private bool LoadByScanEventReplicateStatusStoredProcedure(System.Int32 scanEventReplicateStatus)
		{
			esParameters parms = new esParameters();
			parms.Add("ScanEventReplicateStatus", scanEventReplicateStatus);
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Three-value page load on scan date, client id and scan type, with no scan value filter.
		/// </summary>
		public virtual bool LoadPageByScanDateIdClientScanType(System.DateTime scanDate, Int64 idClient, System.String scanType, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.ScanDate.Equal(scanDate), query.IdClient.Equal(idClient), query.ScanType.Equal(scanType));
			return this.Load(query);
		}

		/// <summary>
		/// Count for scan date, client id and scan type; zero rows returns 0.
		/// </summary>
		public virtual int GetRecordCountByScanDateIdClientScanType(System.DateTime scanDate, Int64 idClient, System.String scanType)
		{
			DateTime startTime = System.DateTime.UtcNow;
			ScanEventQuery query = new ScanEventQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.ScanDate.Equal(scanDate), query.IdClient.Equal(idClient), query.ScanType.Equal(scanType));
			int count = (int)query.ExecuteScalar();
			DateTime endTime = System.DateTime.UtcNow;
			ScanEvent.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Single-column variant of the scan date, client and type page load.
		/// </summary>
		public virtual bool LoadPageByScanDateIdClientScanType(System.DateTime scanDate, Int64 idClient, System.String scanType, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.ScanDate.Equal(scanDate), query.IdClient.Equal(idClient), query.ScanType.Equal(scanType));
			return this.Load(query);
		}
		
		/// <summary>
		/// Unpaged load on scan date, client id and scan type; any access type other than
		/// DynamicSQL uses the procedure.
		/// </summary>
		public virtual bool LoadByScanDateIdClientScanType(System.DateTime scanDate, Int64 idClient, System.String scanType)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByScanDateIdClientScanTypeDynamic(scanDate,idClient,scanType);
			else
				return this.LoadByScanDateIdClientScanTypeStoredProcedure(scanDate,idClient,scanType);
		}
		
		/// <summary>
		/// Dynamic path for the three-value filter.
		/// </summary>
		private bool LoadByScanDateIdClientScanTypeDynamic(System.DateTime scanDate, Int64 idClient, System.String scanType)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.Where(query.ScanDate == scanDate, query.IdClient == idClient, query.ScanType == scanType);
			return this.Load(query);
		}

		/// <summary>
		/// Procedure path with parameters ScanDate, IdClient and ScanType.
		/// </summary>
		private bool LoadByScanDateIdClientScanTypeStoredProcedure(System.DateTime scanDate, Int64 idClient, System.String scanType)
		{
			esParameters parms = new esParameters();
			parms.Add("ScanDate", scanDate);
			parms.Add("IdClient", idClient);
			parms.Add("ScanType", scanType);
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Page of scan events for one consignment id.
		/// </summary>
		public virtual bool LoadPageByIdConsignment(Int64 idConsignment, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.IdConsignment.Equal(idConsignment));
			return this.Load(query);
		}

		/// <summary>
		/// Number of scan events for one consignment id, on the pinned group when it is positive.
		/// </summary>
		public virtual int GetRecordCountByIdConsignment(Int64 idConsignment)
		{
			DateTime startTime = System.DateTime.UtcNow;
			ScanEventQuery query = new ScanEventQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdConsignment.Equal(idConsignment));
			int count = (int)query.ExecuteScalar();
			DateTime endTime = System.DateTime.UtcNow;
			ScanEvent.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Single-column variant of the consignment page load.
		/// </summary>
		public virtual bool LoadPageByIdConsignment(Int64 idConsignment, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.IdConsignment.Equal(idConsignment));
			return this.Load(query);
		}
		
		/// <summary>
		/// Unpaged consignment load, dispatched on SqlAccessType.
		/// </summary>
		public virtual bool LoadByIdConsignment(Int64 idConsignment)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdConsignmentDynamic(idConsignment);
			else
				return this.LoadByIdConsignmentStoredProcedure(idConsignment);
		}
		
		/// <summary>
		/// Dynamic consignment load; the pinned group reaches each loaded item through Load.
		/// </summary>
		private bool LoadByIdConsignmentDynamic(Int64 idConsignment)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.Where(query.IdConsignment == idConsignment);
			return this.Load(query);
		}

		/// <summary>
		/// Procedure consignment load with one IdConsignment parameter.
		/// </summary>
		private bool LoadByIdConsignmentStoredProcedure(Int64 idConsignment)
		{
			esParameters parms = new esParameters();
			parms.Add("IdConsignment", idConsignment);
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Page of rows for one consignment with an exactly matching created date.
		/// </summary>
		public virtual bool LoadPageByIdConsignmentScanEventCreatedDate(Int64 idConsignment, System.DateTime scanEventCreatedDate, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.IdConsignment.Equal(idConsignment), query.ScanEventCreatedDate.Equal(scanEventCreatedDate));
			return this.Load(query);
		}

		/// <summary>
		/// Count of rows for a consignment and exact created date.
		/// </summary>
		public virtual int GetRecordCountByIdConsignmentScanEventCreatedDate(Int64 idConsignment, System.DateTime scanEventCreatedDate)
		{
			DateTime startTime = System.DateTime.UtcNow;
			ScanEventQuery query = new ScanEventQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdConsignment.Equal(idConsignment), query.ScanEventCreatedDate.Equal(scanEventCreatedDate));
			int count = (int)query.ExecuteScalar();
			DateTime endTime = System.DateTime.UtcNow;
			ScanEvent.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Single-column variant of the consignment and created-date page load.
		/// </summary>
		public virtual bool LoadPageByIdConsignmentScanEventCreatedDate(Int64 idConsignment, System.DateTime scanEventCreatedDate, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.IdConsignment.Equal(idConsignment), query.ScanEventCreatedDate.Equal(scanEventCreatedDate));
			return this.Load(query);
		}
		
		/// <summary>
		/// Unpaged consignment and created-date load, dispatched on SqlAccessType.
		/// </summary>
		public virtual bool LoadByIdConsignmentScanEventCreatedDate(Int64 idConsignment, System.DateTime scanEventCreatedDate)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdConsignmentScanEventCreatedDateDynamic(idConsignment,scanEventCreatedDate);
			else
				return this.LoadByIdConsignmentScanEventCreatedDateStoredProcedure(idConsignment,scanEventCreatedDate);
		}
		
		/// <summary>
		/// Dynamic path: both values must match.
		/// </summary>
		private bool LoadByIdConsignmentScanEventCreatedDateDynamic(Int64 idConsignment, System.DateTime scanEventCreatedDate)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.Where(query.IdConsignment == idConsignment, query.ScanEventCreatedDate == scanEventCreatedDate);
			return this.Load(query);
		}

		/// <summary>
		/// Procedure path with IdConsignment and ScanEventCreatedDate parameters.
		/// </summary>
		private bool LoadByIdConsignmentScanEventCreatedDateStoredProcedure(Int64 idConsignment, System.DateTime scanEventCreatedDate)
		{
			esParameters parms = new esParameters();
			parms.Add("IdConsignment", idConsignment);
			parms.Add("ScanEventCreatedDate", scanEventCreatedDate);
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Page of rows whose ScanDate equals the given DateTime exactly, time part included.
		/// </summary>
		public virtual bool LoadPageByScanDate(System.DateTime scanDate, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.ScanDate.Equal(scanDate));
			return this.Load(query);
		}

		/// <summary>
		/// Count of rows with exactly this scan date.
		/// </summary>
		public virtual int GetRecordCountByScanDate(System.DateTime scanDate)
		{
			DateTime startTime = System.DateTime.UtcNow;
			ScanEventQuery query = new ScanEventQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.ScanDate.Equal(scanDate));
			int count = (int)query.ExecuteScalar();
			DateTime endTime = System.DateTime.UtcNow;
			ScanEvent.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Single-column variant of the scan date page load.
		/// </summary>
		public virtual bool LoadPageByScanDate(System.DateTime scanDate, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.ScanDate.Equal(scanDate));
			return this.Load(query);
		}
		
		/// <summary>
		/// Unpaged scan date load, dispatched on SqlAccessType.
		/// </summary>
		public virtual bool LoadByScanDate(System.DateTime scanDate)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByScanDateDynamic(scanDate);
			else
				return this.LoadByScanDateStoredProcedure(scanDate);
		}
		
		/// <summary>
		/// Dynamic scan date load through Load.
		/// </summary>
		private bool LoadByScanDateDynamic(System.DateTime scanDate)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.Where(query.ScanDate == scanDate);
			return this.Load(query);
		}

		/// <summary>
		/// Procedure scan date load with one ScanDate parameter.
		/// </summary>
		private bool LoadByScanDateStoredProcedure(System.DateTime scanDate)
		{
			esParameters parms = new esParameters();
			parms.Add("ScanDate", scanDate);
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Page of rows with the given scan status string.
		/// </summary>
		public virtual bool LoadPageByScanStatus(System.String scanStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.ScanStatus.Equal(scanStatus));
			return this.Load(query);
		}

		/// <summary>
		/// Count of rows with this scan status.
		/// </summary>
		public virtual int GetRecordCountByScanStatus(System.String scanStatus)
		{
			DateTime startTime = System.DateTime.UtcNow;
			ScanEventQuery query = new ScanEventQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.ScanStatus.Equal(scanStatus));
			int count = (int)query.ExecuteScalar();
			DateTime endTime = System.DateTime.UtcNow;
			ScanEvent.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Single-column variant of the scan status page load.
		/// </summary>
		public virtual bool LoadPageByScanStatus(System.String scanStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.ScanStatus.Equal(scanStatus));
			return this.Load(query);
		}
		
		/// <summary>
		/// Unpaged scan status load, dispatched on SqlAccessType.
		/// </summary>
		public virtual bool LoadByScanStatus(System.String scanStatus)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByScanStatusDynamic(scanStatus);
			else
				return this.LoadByScanStatusStoredProcedure(scanStatus);
		}
		
		/// <summary>
		/// Dynamic scan status load; the string is compared with the column == operator.
		/// </summary>
		private bool LoadByScanStatusDynamic(System.String scanStatus)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.Where(query.ScanStatus == scanStatus);
			return this.Load(query);
		}

		/// <summary>
		/// Procedure scan status load with one ScanStatus parameter.
		/// </summary>
		private bool LoadByScanStatusStoredProcedure(System.String scanStatus)
		{
			esParameters parms = new esParameters();
			parms.Add("ScanStatus", scanStatus);
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Page of rows matching scan date, status and client id together.
		/// </summary>
		public virtual bool LoadPageByScanDateScanStatusIdClient(System.DateTime scanDate, System.String scanStatus, Int64 idClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.ScanDate.Equal(scanDate), query.ScanStatus.Equal(scanStatus), query.IdClient.Equal(idClient));
			return this.Load(query);
		}

		/// <summary>
		/// Count for scan date, status and client id, on the pinned group when positive.
		/// </summary>
		public virtual int GetRecordCountByScanDateScanStatusIdClient(System.DateTime scanDate, System.String scanStatus, Int64 idClient)
		{
			DateTime startTime = System.DateTime.UtcNow;
			ScanEventQuery query = new ScanEventQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.ScanDate.Equal(scanDate), query.ScanStatus.Equal(scanStatus), query.IdClient.Equal(idClient));
			int count = (int)query.ExecuteScalar();
			DateTime endTime = System.DateTime.UtcNow;
			ScanEvent.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Single-column variant of the scan date, status and client page load.
		/// </summary>
		public virtual bool LoadPageByScanDateScanStatusIdClient(System.DateTime scanDate, System.String scanStatus, Int64 idClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.ScanDate.Equal(scanDate), query.ScanStatus.Equal(scanStatus), query.IdClient.Equal(idClient));
			return this.Load(query);
		}
		
		/// <summary>
		/// Unpaged scan date, status and client load, dispatched on SqlAccessType.
		/// </summary>
		public virtual bool LoadByScanDateScanStatusIdClient(System.DateTime scanDate, System.String scanStatus, Int64 idClient)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByScanDateScanStatusIdClientDynamic(scanDate,scanStatus,idClient);
			else
				return this.LoadByScanDateScanStatusIdClientStoredProcedure(scanDate,scanStatus,idClient);
		}
		
		/// <summary>
		/// Dynamic path with three equality filters.
		/// </summary>
		private bool LoadByScanDateScanStatusIdClientDynamic(System.DateTime scanDate, System.String scanStatus, Int64 idClient)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.Where(query.ScanDate == scanDate, query.ScanStatus == scanStatus, query.IdClient == idClient);
			return this.Load(query);
		}

		/// <summary>
		/// Procedure path with ScanDate, ScanStatus and IdClient parameters.
		/// </summary>
		private bool LoadByScanDateScanStatusIdClientStoredProcedure(System.DateTime scanDate, System.String scanStatus, Int64 idClient)
		{
			esParameters parms = new esParameters();
			parms.Add("ScanDate", scanDate);
			parms.Add("ScanStatus", scanStatus);
			parms.Add("IdClient", idClient);
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Page of rows matching all five values: device id, scan date, scan value, client id and
		/// scan type.
		/// </summary>
		public virtual bool LoadPageByIdDeviceScanDateScanValueIdClientScanType(System.Int64 idDevice, System.DateTime scanDate, System.String scanValue, Int64 idClient, System.String scanType, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.IdDevice.Equal(idDevice), query.ScanDate.Equal(scanDate), query.ScanValue.Equal(scanValue), query.IdClient.Equal(idClient), query.ScanType.Equal(scanType));
			return this.Load(query);
		}

		/// <summary>
		/// Count for the five-value filter. Like the other counts, it builds its own query and
		/// leaves the collection's items unchanged.
		/// </summary>
		public virtual int GetRecordCountByIdDeviceScanDateScanValueIdClientScanType(System.Int64 idDevice, System.DateTime scanDate, System.String scanValue, Int64 idClient, System.String scanType)
		{
			DateTime startTime = System.DateTime.UtcNow;
			ScanEventQuery query = new ScanEventQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdDevice.Equal(idDevice), query.ScanDate.Equal(scanDate), query.ScanValue.Equal(scanValue), query.IdClient.Equal(idClient), query.ScanType.Equal(scanType));
			int count = (int)query.ExecuteScalar();
			DateTime endTime = System.DateTime.UtcNow;
			ScanEvent.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Single-column variant of the five-value page load.
		/// </summary>
		public virtual bool LoadPageByIdDeviceScanDateScanValueIdClientScanType(System.Int64 idDevice, System.DateTime scanDate, System.String scanValue, Int64 idClient, System.String scanType, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.IdDevice.Equal(idDevice), query.ScanDate.Equal(scanDate), query.ScanValue.Equal(scanValue), query.IdClient.Equal(idClient), query.ScanType.Equal(scanType));
			return this.Load(query);
		}
		
		/// <summary>
		/// Unpaged five-value load, dispatched on SqlAccessType.
		/// </summary>
		public virtual bool LoadByIdDeviceScanDateScanValueIdClientScanType(System.Int64 idDevice, System.DateTime scanDate, System.String scanValue, Int64 idClient, System.String scanType)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdDeviceScanDateScanValueIdClientScanTypeDynamic(idDevice,scanDate,scanValue,idClient,scanType);
			else
				return this.LoadByIdDeviceScanDateScanValueIdClientScanTypeStoredProcedure(idDevice,scanDate,scanValue,idClient,scanType);
		}
		
		/// <summary>
		/// Dynamic five-value load through Load, which applies and propagates the pinned group.
		/// </summary>
		private bool LoadByIdDeviceScanDateScanValueIdClientScanTypeDynamic(System.Int64 idDevice, System.DateTime scanDate, System.String scanValue, Int64 idClient, System.String scanType)
		{
			ScanEventQuery query = new ScanEventQuery();
			query.Where(query.IdDevice == idDevice, query.ScanDate == scanDate, query.ScanValue == scanValue, query.IdClient == idClient, query.ScanType == scanType);
			return this.Load(query);
		}

		/// <summary>
		/// Procedure five-value load; the five parameters are added in the same order as the
		/// method's arguments.
		/// </summary>
		private bool LoadByIdDeviceScanDateScanValueIdClientScanTypeStoredProcedure(System.Int64 idDevice, System.DateTime scanDate, System.String scanValue, Int64 idClient, System.String scanType)
		{
			esParameters parms = new esParameters();
			parms.Add("IdDevice", idDevice);
			parms.Add("ScanDate", scanDate);
			parms.Add("ScanValue", scanValue);
			parms.Add("IdClient", idClient);
			parms.Add("ScanType", scanType);
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
			
		/// <summary>
		/// Hidden from designer property grids. The getter creates and initialises a query on first
		/// use; after any Load it returns the query that was loaded.
		/// </summary>
		[BrowsableAttribute( false )]
		public ScanEventQuery Query
		{
			get
			{
				// Lazy creation. InitQuery is run only when the query is created, so a query set
				// by Load is not re-initialised here.
				if(this.query == null)
				{
					this.query = new ScanEventQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}

		// load method by query as input for business objects
		public bool Load(ScanEventQuery query)
		{
			// The start time is taken before the group is settled, so the logged time covers
			// setup, the load and nothing after the log call.
			DateTime startTime = System.DateTime.UtcNow;
			// The passed query becomes the collection's query before anything else, because the
			// group check, InitQuery and the Query getter below all read this field.
			this.query = query;
			// A query carrying 0 takes the collection's group; any other group on the query
			// replaces the collection's group.
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0) this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// Example: collection 3 with query 0 gives both 3; collection 3 with query 5 makes the
			// collection 5; collection 0 with query 0 leaves both at 0.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			// This must follow the group step so the load callback and connection are attached to
			// the final query. A connection the query already has is kept.
			this.InitQuery(this.query);
			// Query returns the field assigned above, so this runs the passed query.
			bool retVal = Query.Load();
			DateTime endTime = System.DateTime.UtcNow;
			// After the load, Count equals the number of rows loaded, and that is logged with the
			// query text.
			ScanEvent.LogDatabasePerformance(startTime, endTime, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// With no pinned group, the loaded items are left exactly as the load produced them.
			if (forceDatabaseGroup > 0)
			{
				// Only items present after this load are updated; items added to the collection
				// later do not get the group from here.
				foreach (ScanEvent item in this)
				{
					// Each item gets the collection's group, so later work done through that item
					// uses the same database group.
					item.ForceDataBaseGroup(forceDatabaseGroup);
				}
				// above action propagates sharding across all items belonging to collection. User must however still reload collection whenever required.
			}
			return retVal;
		}
		
		/// <summary>
		/// Called by the base collection when it needs a query. It creates one the same way as the
		/// Query getter, so both always return the same object.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			// Only the first call creates a query; later calls return the existing one.
			if(this.query == null)
			{
				this.query = new ScanEventQuery();
				this.InitQuery(query);
			}

			return this.query;	
		}

		/// <summary>
		/// Ties a query to this collection. Every query the collection creates or loads passes
		/// through here.
		/// </summary>
		protected void InitQuery(ScanEventQuery query)
		{
			// Routes the query's load callback to this collection's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// The collection's connection is copied only when the query has none, so a connection
			// set on the query earlier takes precedence.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// The cast throws InvalidCastException if the base class hands over a query that is not a
		/// ScanEventQuery.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((ScanEventQuery)query);
		}

		#endregion	
	}
}
