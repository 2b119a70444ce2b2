/*
 * Loads ConsignmentOnDevice rows from the database in three ways: whole filtered sets, pages, or
 * row counts over the same filters. Each loader builds a fresh ConsignmentOnDeviceQuery, sets
 * paging, ordering and equality filters on it, and passes it to Load. Load makes it the
 * collection's current query, settles which database group it runs against, wires it to this
 * collection and runs it. The collection and its current query share the forceDatabaseGroup value.
 * A group forced on the collection is pushed into queries that have none; after a load, the
 * collection adopts the query's group and stamps it on every loaded entity. Count methods run
 * their own scalar query instead of going through Load. Every load and count made through these
 * methods is timed and reported to ConsignmentOnDevice.LogDatabasePerformance.
 */
using System;
using System.Data;
using System.Linq.Expressions;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base collection of ConsignmentOnDevice entities. All row loading funnels through
	/// Load(ConsignmentOnDeviceQuery), so changes to how queries are prepared or run belong there
	/// rather than in the individual LoadBy and LoadPageBy methods.
	/// </summary>
	[Serializable]
	abstract public class esConsignmentOnDeviceCollection : esEntityCollection<ConsignmentOnDevice>
	{
		#region Constructor

		/// <summary>
		/// Database group forced on this collection; zero means none. Load treats only values above
		/// zero as forced, and it overwrites this field with the group of each query it runs.
		/// Example: with the field at 2, loading a query whose group is 0 pushes 2 into the query
		/// and keeps 2. Loading a query already forced to 3 changes this field to 3.
		/// </summary>
		internal int forceDatabaseGroup;

		/// <summary>
		/// forceDatabaseGroup has no initialiser and nothing assigns it before this line, so it is
		/// zero here and the connection name is resolved with no forced group. A later
		/// ForceDataBaseGroup call resolves the name again with the chosen group.
		/// </summary>
		public esConsignmentOnDeviceCollection()
		{
			// default to main (if not already specified)
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentOnDevice", "Constructor");
		}

		/// <summary>
		/// Records the group and recomputes the connection name for it. Queries built afterwards by
		/// the loaders start with no group of their own and receive this one inside Load.
		/// GetRecordCount passes it to its query directly.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;

			// Must follow the assignment above, because the lookup reads the field, not the
			// parameter; swapping the two lines would resolve the name for the previous group.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentOnDevice", "ForceDataBaseGroup");
		}
		#endregion
		
		/// <summary>
		/// Metadata for ConsignmentOnDevice, fetched from ConsignmentOnDeviceMetadata on each
		/// access rather than cached in this collection.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return ConsignmentOnDeviceMetadata.Meta(); }
		}
		
		#region Query Logic
		/// <summary>
		/// Returns a fixed name for this collection; it does not vary with the connection or the
		/// forced database group.
		/// </summary>
		override protected string GetCollectionName()
		{
		    return "ConsignmentOnDeviceCollection";
		}
				
		/// <summary>
		/// Loads one page of rows with no filter. A call with no order items sends an empty params
		/// array, which skips OrderBy; passing null explicitly throws NullReferenceException at the
		/// Length check. The new query carries no forced group, so Load gives it the collection's.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			// PageSize and PageNumber only configure the query; no rows are fetched until Load
			// runs it.
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			// Load supplies the forced group, the connection and the load callback, so the query
			// needs none of them set here.
			return Load(query);
		}

		/// <summary>
		/// Same page load as the params overload, but ordered by a single named column and
		/// direction.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only an exactly empty column name skips ordering; the page is then returned in
			// whatever order the database produces.
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return Load(query);
		}

		/// <summary>
		/// Counts all rows without touching the collection's contents. Counts run through
		/// ExecuteScalar and never reach Load, where loaders receive the group, so this method
		/// forces the collection's group onto its query itself.
		/// </summary>
		public virtual int GetRecordCount()
		{
			// Start time for the performance log; the measured span covers building and running
			// the count query.
			DateTime queryDateTime = DateTime.UtcNow;

			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			// Must come before ExecuteScalar so that the count runs with the forced group.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			// CountAll turns the query into a count of matching rows, returned as one scalar
			// instead of loaded rows.
			query.es.CountAll = true;
			// The cast unboxes, so it succeeds only when the provider returns the count as an int.
			int count = (int)query.ExecuteScalar();

			DateTime stopDateTime = DateTime.UtcNow;

			// The count doubles as the row figure in the log entry, tagged as a RecordCount query.
			ConsignmentOnDevice.LogDatabasePerformance(queryDateTime, stopDateTime, QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Loads one page of rows whose IdConsignment, IdClient and Status all equal the given
		/// values; the conditions given to one Where call must all hold. Ordering is applied only
		/// when order items are passed, and Load adds the collection's forced group.
		/// </summary>
		public virtual bool LoadPageByIdConsignmentIdClientStatus(long idConsignment, long idClient, int status, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.IdConsignment == idConsignment, query.IdClient == idClient, query.Status == status);
			return Load(query);
		}
		
		/// <summary>
		/// Pairs with LoadPageByIdConsignmentIdClientStatus: with the same filter values, the count
		/// gives the page total. For example, 45 matches at a page size of 20 make 3 pages, the
		/// last holding 5. The collection's loaded rows are left as they were.
		/// </summary>
		public virtual int GetRecordCountByIdConsignmentIdClientStatus(long idConsignment, long idClient, int status)
		{
			DateTime queryDateTime = DateTime.UtcNow;

			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.CountAll = true;
			query.Where(query.IdConsignment == idConsignment, query.IdClient == idClient, query.Status == status);
			int count = (int)query.ExecuteScalar();

			DateTime stopDateTime = DateTime.UtcNow;

			ConsignmentOnDevice.LogDatabasePerformance(queryDateTime, stopDateTime, QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Same filter and paging as the params overload, ordered by one named column unless the
		/// name is empty.
		/// </summary>
		public virtual bool LoadPageByIdConsignmentIdClientStatus(long idConsignment, long idClient, int status, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.IdConsignment == idConsignment, query.IdClient == idClient, query.Status == status);
			return Load(query);
		}
		
		/// <summary>
		/// Whatever the connection's access type, an ad-hoc WHERE query is run; no stored procedure
		/// loads by these columns. It returns true only when rows were loaded.
		/// </summary>
		public virtual bool LoadByIdConsignmentIdClientStatus(long idConsignment, long idClient, int status)
		{
			// Either branch reaches Load, so the collection's forced group and the performance log
			// apply whichever access type the connection reports.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdConsignmentIdClientStatusDynamic(idConsignment, idClient, status);
			else
				return LoadByIdConsignmentIdClientStatusStoredProcedure(idConsignment, idClient, status);
		}
		
		/// <summary>
		/// No paging or ordering is set, so every matching row is loaded, in whatever order the
		/// database returns them.
		/// </summary>
		private bool LoadByIdConsignmentIdClientStatusDynamic(long idConsignment, long idClient, int status)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.Where(query.IdConsignment == idConsignment, query.IdClient == idClient, query.Status == status);
			return Load(query);
		}

		/// <summary>
		/// Runs the dynamic query with the same filter.
		/// </summary>
		private bool LoadByIdConsignmentIdClientStatusStoredProcedure(long idConsignment, long idClient, int status)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByIdConsignmentIdClientStatusDynamic(idConsignment, idClient, status);
		}
		
		/// <summary>
		/// Page load filtered on DateCreated together with Status and ConsignmentOnDevicePickupReq.
		/// The date comparison is plain equality on the full DateTime, so a value holding midnight
		/// does not match a row whose stored time falls later that same day.
		/// </summary>
		public virtual bool LoadPageByDateCreatedStatusConsignmentOnDevicePickupReq(System.DateTime dateCreated, int status, bool consignmentOnDevicePickupReq, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.DateCreated == dateCreated, query.Status == status, query.ConsignmentOnDevicePickupReq == consignmentOnDevicePickupReq);
			return Load(query);
		}
		
		/// <summary>
		/// Counts rows under the same filter as the matching page load; the exact-equality rule on
		/// DateCreated applies here too.
		/// </summary>
		public virtual int GetRecordCountByDateCreatedStatusConsignmentOnDevicePickupReq(System.DateTime dateCreated, int status, bool consignmentOnDevicePickupReq)
		{
			DateTime queryDateTime = DateTime.UtcNow;

			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.CountAll = true;
			query.Where(query.DateCreated == dateCreated, query.Status == status, query.ConsignmentOnDevicePickupReq == consignmentOnDevicePickupReq);
			int count = (int)query.ExecuteScalar();

			DateTime stopDateTime = DateTime.UtcNow;

			ConsignmentOnDevice.LogDatabasePerformance(queryDateTime, stopDateTime, QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Named-column overload of the DateCreated, Status and pickup-flag page load; an empty
		/// column name leaves the page unordered.
		/// </summary>
		public virtual bool LoadPageByDateCreatedStatusConsignmentOnDevicePickupReq(System.DateTime dateCreated, int status, bool consignmentOnDevicePickupReq, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.DateCreated == dateCreated, query.Status == status, query.ConsignmentOnDevicePickupReq == consignmentOnDevicePickupReq);
			return Load(query);
		}
		
		/// <summary>
		/// Dispatches on the connection's access type, but both helpers build the same DateCreated,
		/// Status and ConsignmentOnDevicePickupReq filter and load it through Load.
		/// </summary>
		public virtual bool LoadByDateCreatedStatusConsignmentOnDevicePickupReq(System.DateTime dateCreated, int status, bool consignmentOnDevicePickupReq)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByDateCreatedStatusConsignmentOnDevicePickupReqDynamic(dateCreated, status, consignmentOnDevicePickupReq);
			else
				return LoadByDateCreatedStatusConsignmentOnDevicePickupReqStoredProcedure(dateCreated, status, consignmentOnDevicePickupReq);
		}
		
		/// <summary>
		/// Loads every row matching all three values, with no paging or order; DateCreated must
		/// equal the stored value exactly.
		/// </summary>
		private bool LoadByDateCreatedStatusConsignmentOnDevicePickupReqDynamic(System.DateTime dateCreated, int status, bool consignmentOnDevicePickupReq)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.Where(query.DateCreated == dateCreated, query.Status == status, query.ConsignmentOnDevicePickupReq == consignmentOnDevicePickupReq);
			return Load(query);
		}

		private bool LoadByDateCreatedStatusConsignmentOnDevicePickupReqStoredProcedure(System.DateTime dateCreated, int status, bool consignmentOnDevicePickupReq)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByDateCreatedStatusConsignmentOnDevicePickupReqDynamic(dateCreated, status, consignmentOnDevicePickupReq);
		}
		
		/// <summary>
		/// Page of rows for one client, one user and one status; any order items are applied to the
		/// query before the filter is added.
		/// </summary>
		public virtual bool LoadPageByIdClientIdUserStatus(long idClient, long idUser, int status, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.IdClient == idClient, query.IdUser == idUser, query.Status == status);
			return Load(query);
		}
		
		/// <summary>
		/// Count for the same client, user and status filter. It runs at once through ExecuteScalar
		/// and leaves the collection's rows untouched.
		/// </summary>
		public virtual int GetRecordCountByIdClientIdUserStatus(long idClient, long idUser, int status)
		{
			DateTime queryDateTime = DateTime.UtcNow;

			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.CountAll = true;
			query.Where(query.IdClient == idClient, query.IdUser == idUser, query.Status == status);
			int count = (int)query.ExecuteScalar();

			DateTime stopDateTime = DateTime.UtcNow;

			ConsignmentOnDevice.LogDatabasePerformance(queryDateTime, stopDateTime, QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Named-column overload of the client, user and status page load.
		/// </summary>
		public virtual bool LoadPageByIdClientIdUserStatus(long idClient, long idUser, int status, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.IdClient == idClient, query.IdUser == idUser, query.Status == status);
			return Load(query);
		}
		
		/// <summary>
		/// Both branches end in the same client, user and status query run through Load.
		/// </summary>
		public virtual bool LoadByIdClientIdUserStatus(long idClient, long idUser, int status)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdClientIdUserStatusDynamic(idClient, idUser, status);
			else
				return LoadByIdClientIdUserStatusStoredProcedure(idClient, idUser, status);
		}
		
		/// <summary>
		/// Loads all rows for the client, user and status, unpaged and unordered.
		/// </summary>
		private bool LoadByIdClientIdUserStatusDynamic(long idClient, long idUser, int status)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.Where(query.IdClient == idClient, query.IdUser == idUser, query.Status == status);
			return Load(query);
		}

		private bool LoadByIdClientIdUserStatusStoredProcedure(long idClient, long idUser, int status)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByIdClientIdUserStatusDynamic(idClient, idUser, status);
		}
		
		/// <summary>
		/// Page of rows with one ConsignmentOnDeviceServiceStatus value, the only filter in this
		/// group of methods.
		/// </summary>
		public virtual bool LoadPageByConsignmentOnDeviceServiceStatus(int consignmentOnDeviceServiceStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.ConsignmentOnDeviceServiceStatus == consignmentOnDeviceServiceStatus);
			return Load(query);
		}
		
		/// <summary>
		/// Count of rows with the given service status. The int is compared by plain equality, so
		/// each status value is counted separately and no range of statuses is covered.
		/// </summary>
		public virtual int GetRecordCountByConsignmentOnDeviceServiceStatus(int consignmentOnDeviceServiceStatus)
		{
			DateTime queryDateTime = DateTime.UtcNow;

			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.CountAll = true;
			query.Where(query.ConsignmentOnDeviceServiceStatus == consignmentOnDeviceServiceStatus);
			int count = (int)query.ExecuteScalar();

			DateTime stopDateTime = DateTime.UtcNow;

			ConsignmentOnDevice.LogDatabasePerformance(queryDateTime, stopDateTime, QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Named-column overload of the service-status page load.
		/// </summary>
		public virtual bool LoadPageByConsignmentOnDeviceServiceStatus(int consignmentOnDeviceServiceStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.ConsignmentOnDeviceServiceStatus == consignmentOnDeviceServiceStatus);
			return Load(query);
		}
		
		/// <summary>
		/// Both branches load through the same single-column service-status query.
		/// </summary>
		public virtual bool LoadByConsignmentOnDeviceServiceStatus(int consignmentOnDeviceServiceStatus)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByConsignmentOnDeviceServiceStatusDynamic(consignmentOnDeviceServiceStatus);
			else
				return LoadByConsignmentOnDeviceServiceStatusStoredProcedure(consignmentOnDeviceServiceStatus);
		}
		
		/// <summary>
		/// Loads every row with this service status, unpaged and unordered.
		/// </summary>
		private bool LoadByConsignmentOnDeviceServiceStatusDynamic(int consignmentOnDeviceServiceStatus)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.Where(query.ConsignmentOnDeviceServiceStatus == consignmentOnDeviceServiceStatus);
			return Load(query);
		}

		private bool LoadByConsignmentOnDeviceServiceStatusStoredProcedure(int consignmentOnDeviceServiceStatus)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByConsignmentOnDeviceServiceStatusDynamic(consignmentOnDeviceServiceStatus);
		}
		
		/// <summary>
		/// Page filter on DateCreated, Status and IdConsignment. Unlike the consignment, client and
		/// status methods, it does not restrict the client, and DateCreated must match exactly.
		/// </summary>
		public virtual bool LoadPageByDateCreatedStatusIdConsignment(System.DateTime dateCreated, int status, long idConsignment, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.DateCreated == dateCreated, query.Status == status, query.IdConsignment == idConsignment);
			return Load(query);
		}
		
		/// <summary>
		/// Count under the DateCreated, Status and IdConsignment filter, without paging.
		/// </summary>
		public virtual int GetRecordCountByDateCreatedStatusIdConsignment(System.DateTime dateCreated, int status, long idConsignment)
		{
			DateTime queryDateTime = DateTime.UtcNow;

			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.CountAll = true;
			query.Where(query.DateCreated == dateCreated, query.Status == status, query.IdConsignment == idConsignment);
			int count = (int)query.ExecuteScalar();

			DateTime stopDateTime = DateTime.UtcNow;

			ConsignmentOnDevice.LogDatabasePerformance(queryDateTime, stopDateTime, QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}
		
		public virtual bool LoadPageByDateCreatedStatusIdConsignment(System.DateTime dateCreated, int status, long idConsignment, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.DateCreated == dateCreated, query.Status == status, query.IdConsignment == idConsignment);
			return Load(query);
		}
		
		/// <summary>
		/// Both branches run the same DateCreated, Status and IdConsignment query through Load.
		/// </summary>
		public virtual bool LoadByDateCreatedStatusIdConsignment(System.DateTime dateCreated, int status, long idConsignment)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByDateCreatedStatusIdConsignmentDynamic(dateCreated, status, idConsignment);
			else
				return LoadByDateCreatedStatusIdConsignmentStoredProcedure(dateCreated, status, idConsignment);
		}
		
		private bool LoadByDateCreatedStatusIdConsignmentDynamic(System.DateTime dateCreated, int status, long idConsignment)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.Where(query.DateCreated == dateCreated, query.Status == status, query.IdConsignment == idConsignment);
			return Load(query);
		}

		private bool LoadByDateCreatedStatusIdConsignmentStoredProcedure(System.DateTime dateCreated, int status, long idConsignment)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByDateCreatedStatusIdConsignmentDynamic(dateCreated, status, idConsignment);
		}
		
		/// <summary>
		/// Page of rows whose ConsignmentOnDeviceExportCheckRequired flag equals the given bool.
		/// Passing false selects rows where the flag is false, not all rows. If the column allows
		/// null, such rows match neither value under SQL equality.
		/// </summary>
		public virtual bool LoadPageByConsignmentOnDeviceExportCheckRequired(bool consignmentOnDeviceExportCheckRequired, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.ConsignmentOnDeviceExportCheckRequired == consignmentOnDeviceExportCheckRequired);
			return Load(query);
		}
		
		/// <summary>
		/// Counts rows with the given export-check flag; calling once with true and once with false
		/// splits the non-null rows between the two counts.
		/// </summary>
		public virtual int GetRecordCountByConsignmentOnDeviceExportCheckRequired(bool consignmentOnDeviceExportCheckRequired)
		{
			DateTime queryDateTime = DateTime.UtcNow;

			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.CountAll = true;
			query.Where(query.ConsignmentOnDeviceExportCheckRequired == consignmentOnDeviceExportCheckRequired);
			int count = (int)query.ExecuteScalar();

			DateTime stopDateTime = DateTime.UtcNow;

			ConsignmentOnDevice.LogDatabasePerformance(queryDateTime, stopDateTime, QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}
		
		public virtual bool LoadPageByConsignmentOnDeviceExportCheckRequired(bool consignmentOnDeviceExportCheckRequired, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.ConsignmentOnDeviceExportCheckRequired == consignmentOnDeviceExportCheckRequired);
			return Load(query);
		}
		
		/// <summary>
		/// Both branches load through the same export-check flag query.
		/// </summary>
		public virtual bool LoadByConsignmentOnDeviceExportCheckRequired(bool consignmentOnDeviceExportCheckRequired)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByConsignmentOnDeviceExportCheckRequiredDynamic(consignmentOnDeviceExportCheckRequired);
			else
				return LoadByConsignmentOnDeviceExportCheckRequiredStoredProcedure(consignmentOnDeviceExportCheckRequired);
		}
		
		private bool LoadByConsignmentOnDeviceExportCheckRequiredDynamic(bool consignmentOnDeviceExportCheckRequired)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.Where(query.ConsignmentOnDeviceExportCheckRequired == consignmentOnDeviceExportCheckRequired);
			return Load(query);
		}

		private bool LoadByConsignmentOnDeviceExportCheckRequiredStoredProcedure(bool consignmentOnDeviceExportCheckRequired)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByConsignmentOnDeviceExportCheckRequiredDynamic(consignmentOnDeviceExportCheckRequired);
		}
		
		/// <summary>
		/// Four-column page filter: client, user, status and consignment must all match.
		/// </summary>
		public virtual bool LoadPageByIdClientIdUserStatusIdConsignment(long idClient, long idUser, int status, long idConsignment, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.IdClient == idClient, query.IdUser == idUser, query.Status == status, query.IdConsignment == idConsignment);
			return Load(query);
		}
		
		/// <summary>
		/// Count under the same four equalities as the matching page load.
		/// </summary>
		public virtual int GetRecordCountByIdClientIdUserStatusIdConsignment(long idClient, long idUser, int status, long idConsignment)
		{
			DateTime queryDateTime = DateTime.UtcNow;

			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.CountAll = true;
			query.Where(query.IdClient == idClient, query.IdUser == idUser, query.Status == status, query.IdConsignment == idConsignment);
			int count = (int)query.ExecuteScalar();

			DateTime stopDateTime = DateTime.UtcNow;

			ConsignmentOnDevice.LogDatabasePerformance(queryDateTime, stopDateTime, QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}
		
		public virtual bool LoadPageByIdClientIdUserStatusIdConsignment(long idClient, long idUser, int status, long idConsignment, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.IdClient == idClient, query.IdUser == idUser, query.Status == status, query.IdConsignment == idConsignment);
			return Load(query);
		}
		
		/// <summary>
		/// Both branches run the same four-column query through Load.
		/// </summary>
		public virtual bool LoadByIdClientIdUserStatusIdConsignment(long idClient, long idUser, int status, long idConsignment)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdClientIdUserStatusIdConsignmentDynamic(idClient, idUser, status, idConsignment);
			else
				return LoadByIdClientIdUserStatusIdConsignmentStoredProcedure(idClient, idUser, status, idConsignment);
		}
		
		private bool LoadByIdClientIdUserStatusIdConsignmentDynamic(long idClient, long idUser, int status, long idConsignment)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.Where(query.IdClient == idClient, query.IdUser == idUser, query.Status == status, query.IdConsignment == idConsignment);
			return Load(query);
		}

		private bool LoadByIdClientIdUserStatusIdConsignmentStoredProcedure(long idClient, long idUser, int status, long idConsignment)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByIdClientIdUserStatusIdConsignmentDynamic(idClient, idUser, status, idConsignment);
		}
		
		/// <summary>
		/// Filter on the client and the ConsignmentOnDeviceParentPickupIdCon value; both are longs
		/// compared by equality.
		/// </summary>
		public virtual bool LoadPageByIdClientConsignmentOnDeviceParentPickupIdCon(long idClient, long consignmentOnDeviceParentPickupIdCon, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.IdClient == idClient, query.ConsignmentOnDeviceParentPickupIdCon == consignmentOnDeviceParentPickupIdCon);
			return Load(query);
		}
		
		/// <summary>
		/// Count of rows for the client and parent pickup value, with no paging.
		/// </summary>
		public virtual int GetRecordCountByIdClientConsignmentOnDeviceParentPickupIdCon(long idClient, long consignmentOnDeviceParentPickupIdCon)
		{
			DateTime queryDateTime = DateTime.UtcNow;

			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.CountAll = true;
			query.Where(query.IdClient == idClient, query.ConsignmentOnDeviceParentPickupIdCon == consignmentOnDeviceParentPickupIdCon);
			int count = (int)query.ExecuteScalar();

			DateTime stopDateTime = DateTime.UtcNow;

			ConsignmentOnDevice.LogDatabasePerformance(queryDateTime, stopDateTime, QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}
		
		public virtual bool LoadPageByIdClientConsignmentOnDeviceParentPickupIdCon(long idClient, long consignmentOnDeviceParentPickupIdCon, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.IdClient == idClient, query.ConsignmentOnDeviceParentPickupIdCon == consignmentOnDeviceParentPickupIdCon);
			return Load(query);
		}
		
		/// <summary>
		/// Both branches load through the same client and parent pickup query.
		/// </summary>
		public virtual bool LoadByIdClientConsignmentOnDeviceParentPickupIdCon(long idClient, long consignmentOnDeviceParentPickupIdCon)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdClientConsignmentOnDeviceParentPickupIdConDynamic(idClient, consignmentOnDeviceParentPickupIdCon);
			else
				return LoadByIdClientConsignmentOnDeviceParentPickupIdConStoredProcedure(idClient, consignmentOnDeviceParentPickupIdCon);
		}
		
		private bool LoadByIdClientConsignmentOnDeviceParentPickupIdConDynamic(long idClient, long consignmentOnDeviceParentPickupIdCon)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.Where(query.IdClient == idClient, query.ConsignmentOnDeviceParentPickupIdCon == consignmentOnDeviceParentPickupIdCon);
			return Load(query);
		}

		private bool LoadByIdClientConsignmentOnDeviceParentPickupIdConStoredProcedure(long idClient, long consignmentOnDeviceParentPickupIdCon)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByIdClientConsignmentOnDeviceParentPickupIdConDynamic(idClient, consignmentOnDeviceParentPickupIdCon);
		}
		
		/// <summary>
		/// Five equalities: consignment, client, pickup flag, status and exact DateCreated; a row
		/// must match all five to appear on the page.
		/// </summary>
		public virtual bool LoadPageByIdConsignmentIdClientConsignmentOnDevicePickupReqStatusDateCreated(long idConsignment, long idClient, bool consignmentOnDevicePickupReq, int status, System.DateTime dateCreated, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.IdConsignment == idConsignment, query.IdClient == idClient, query.ConsignmentOnDevicePickupReq == consignmentOnDevicePickupReq, query.Status == status, query.DateCreated == dateCreated);
			return Load(query);
		}
		
		/// <summary>
		/// Count under the same five equalities, so it can size the pages of the matching page
		/// load.
		/// </summary>
		public virtual int GetRecordCountByIdConsignmentIdClientConsignmentOnDevicePickupReqStatusDateCreated(long idConsignment, long idClient, bool consignmentOnDevicePickupReq, int status, System.DateTime dateCreated)
		{
			DateTime queryDateTime = DateTime.UtcNow;

			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.CountAll = true;
			query.Where(query.IdConsignment == idConsignment, query.IdClient == idClient, query.ConsignmentOnDevicePickupReq == consignmentOnDevicePickupReq, query.Status == status, query.DateCreated == dateCreated);
			int count = (int)query.ExecuteScalar();

			DateTime stopDateTime = DateTime.UtcNow;

			ConsignmentOnDevice.LogDatabasePerformance(queryDateTime, stopDateTime, QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}
		
		public virtual bool LoadPageByIdConsignmentIdClientConsignmentOnDevicePickupReqStatusDateCreated(long idConsignment, long idClient, bool consignmentOnDevicePickupReq, int status, System.DateTime dateCreated, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.IdConsignment == idConsignment, query.IdClient == idClient, query.ConsignmentOnDevicePickupReq == consignmentOnDevicePickupReq, query.Status == status, query.DateCreated == dateCreated);
			return Load(query);
		}
		
		/// <summary>
		/// Both branches run the same five-column query through Load.
		/// </summary>
		public virtual bool LoadByIdConsignmentIdClientConsignmentOnDevicePickupReqStatusDateCreated(long idConsignment, long idClient, bool consignmentOnDevicePickupReq, int status, System.DateTime dateCreated)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdConsignmentIdClientConsignmentOnDevicePickupReqStatusDateCreatedDynamic(idConsignment, idClient, consignmentOnDevicePickupReq, status, dateCreated);
			else
				return LoadByIdConsignmentIdClientConsignmentOnDevicePickupReqStatusDateCreatedStoredProcedure(idConsignment, idClient, consignmentOnDevicePickupReq, status, dateCreated);
		}
		
		private bool LoadByIdConsignmentIdClientConsignmentOnDevicePickupReqStatusDateCreatedDynamic(long idConsignment, long idClient, bool consignmentOnDevicePickupReq, int status, System.DateTime dateCreated)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.Where(query.IdConsignment == idConsignment, query.IdClient == idClient, query.ConsignmentOnDevicePickupReq == consignmentOnDevicePickupReq, query.Status == status, query.DateCreated == dateCreated);
			return Load(query);
		}

		private bool LoadByIdConsignmentIdClientConsignmentOnDevicePickupReqStatusDateCreatedStoredProcedure(long idConsignment, long idClient, bool consignmentOnDevicePickupReq, int status, System.DateTime dateCreated)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByIdConsignmentIdClientConsignmentOnDevicePickupReqStatusDateCreatedDynamic(idConsignment, idClient, consignmentOnDevicePickupReq, status, dateCreated);
		}
		
		/// <summary>
		/// Five equalities including SortIndex. Because SortIndex is fixed by equality, any order
		/// items passed here only order rows that share that one SortIndex value.
		/// </summary>
		public virtual bool LoadPageByIdClientIdUserStatusDateCreatedSortIndex(long idClient, long idUser, int status, System.DateTime dateCreated, int sortIndex, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.IdClient == idClient, query.IdUser == idUser, query.Status == status, query.DateCreated == dateCreated, query.SortIndex == sortIndex);
			return Load(query);
		}
		
		/// <summary>
		/// Count under the client, user, status, DateCreated and SortIndex filter.
		/// </summary>
		public virtual int GetRecordCountByIdClientIdUserStatusDateCreatedSortIndex(long idClient, long idUser, int status, System.DateTime dateCreated, int sortIndex)
		{
			DateTime queryDateTime = DateTime.UtcNow;

			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.CountAll = true;
			query.Where(query.IdClient == idClient, query.IdUser == idUser, query.Status == status, query.DateCreated == dateCreated, query.SortIndex == sortIndex);
			int count = (int)query.ExecuteScalar();

			DateTime stopDateTime = DateTime.UtcNow;

			ConsignmentOnDevice.LogDatabasePerformance(queryDateTime, stopDateTime, QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}
		
		public virtual bool LoadPageByIdClientIdUserStatusDateCreatedSortIndex(long idClient, long idUser, int status, System.DateTime dateCreated, int sortIndex, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.IdClient == idClient, query.IdUser == idUser, query.Status == status, query.DateCreated == dateCreated, query.SortIndex == sortIndex);
			return Load(query);
		}
		
		/// <summary>
		/// Both branches load through the same five-column query, unpaged and unordered.
		/// </summary>
		public virtual bool LoadByIdClientIdUserStatusDateCreatedSortIndex(long idClient, long idUser, int status, System.DateTime dateCreated, int sortIndex)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdClientIdUserStatusDateCreatedSortIndexDynamic(idClient, idUser, status, dateCreated, sortIndex);
			else
				return LoadByIdClientIdUserStatusDateCreatedSortIndexStoredProcedure(idClient, idUser, status, dateCreated, sortIndex);
		}
		
		private bool LoadByIdClientIdUserStatusDateCreatedSortIndexDynamic(long idClient, long idUser, int status, System.DateTime dateCreated, int sortIndex)
		{
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			query.Where(query.IdClient == idClient, query.IdUser == idUser, query.Status == status, query.DateCreated == dateCreated, query.SortIndex == sortIndex);
			return Load(query);
		}

		private bool LoadByIdClientIdUserStatusDateCreatedSortIndexStoredProcedure(long idClient, long idUser, int status, System.DateTime dateCreated, int sortIndex)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByIdClientIdUserStatusDateCreatedSortIndexDynamic(idClient, idUser, status, dateCreated, sortIndex);
		}
		#endregion
		
		#region Query Logic

		/// <summary>
		/// Browsable(false) hides this property from designer property grids. It returns the
		/// collection's current query, creating and hooking one up on first access; after Load, it
		/// returns the query that Load was given.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public ConsignmentOnDeviceQuery Query
		{
			get
			{
				// A newly created query must pass through InitQuery, so that it has the load
				// callback and the collection's connection before anything runs it.
				if(query == null)
				{
					query = new ConsignmentOnDeviceQuery();
					InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// Runs a query and fills this collection with its rows. The steps run in a fixed order:
		/// adopt the query as current, reconcile the database group, hook the query up, run it,
		/// log, then stamp the group on each loaded entity. Because the query is stored first,
		/// Query and GetDynamicQuery return it from then on, even if running it throws.
		/// </summary>
		public bool Load(ConsignmentOnDeviceQuery query)
		{
			// start our stopwatch that'll keep track of how long the query takes to execute
			DateTime queryDateTime = DateTime.UtcNow;

			// Stored before anything else, so that the Query property used below resolves to this
			// same instance rather than creating a new one.
			this.query = query;

			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group.
			if (forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(forceDatabaseGroup);
			// The collection follows the query even when the query carried a different group, so
			// the stamping loop below and later loads use the query's group. Example: collection
			// at 2 with a query at 3 leaves both at 3. Collection at 0 with a query at 0 leaves
			// both at 0 and skips the loop.
			forceDatabaseGroup = this.query.forceDatabaseGroup;

			// Hook up the Query to this Collection
			InitQuery(this.query);

			// Query now returns this.query, so this runs the query just prepared; its
			// OnLoadDelegate, set by InitQuery, points at this collection's OnQueryLoaded.
			bool result = Query.Load();

			// stop our query stopwatch
			DateTime stopDateTime = DateTime.UtcNow;

			// The row figure is this.Count, the number of entities in the collection after the
			// load.
			ConsignmentOnDevice.LogDatabasePerformance(
				queryDateTime, stopDateTime, 
				QueryTypes.Load, this.Count, Query.es.LastQuery);

			// Only a forced group is copied onto the loaded entities; after an unforced load, the
			// entities are left as they are.
			if (forceDatabaseGroup > 0)
			{
				foreach (ConsignmentOnDevice o in this)
				{
					o.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}

			return result;
		}

		/// <summary>
		/// Override of the base collection's dynamic-query accessor. It lazily creates and hooks up
		/// the query exactly as Query does, so both share the same field and instance.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new ConsignmentOnDeviceQuery();
				InitQuery(query);
			}
			return query;
		}

		#endregion

		#region Private Methods

		
		/// <summary>
		/// Hooks a query to this collection. Its load callback is pointed at OnQueryLoaded, and it
		/// takes the collection's connection only if it has none yet, so a connection already set
		/// on the query is kept. Running this twice on one query reassigns the same callback and
		/// changes nothing else.
		/// </summary>
		protected void InitQuery(ConsignmentOnDeviceQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		/// <summary>
		/// Base-class entry point for hooking up a query. The cast throws InvalidCastException for
		/// any query that is not a ConsignmentOnDeviceQuery, and a null query fails inside
		/// InitQuery when its callback is set.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			InitQuery((ConsignmentOnDeviceQuery)query);
		}
		
		#endregion
		
		/// <summary>
		/// Current query shared by Query, GetDynamicQuery and Load; null until first accessed or
		/// assigned by Load. Load's parameter of the same name shadows it, which is why Load
		/// reaches the field through this.query.
		/// </summary>
		private ConsignmentOnDeviceQuery query;

	}
}
