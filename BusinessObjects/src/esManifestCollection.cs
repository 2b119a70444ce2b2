/*
 * Loads and counts Manifest rows for a collection. Each call builds a fresh ManifestQuery with
 * equality filters on one or more columns, optional paging and optional ordering. Every load
 * method ends in Load(ManifestQuery). That method stores the query as the collection's current
 * one, reconciles the database-group number between collection and query, wires the query to the
 * collection through InitQuery, runs it, logs the elapsed time and pushes a positive group down to
 * each loaded Manifest. The counting methods run a CountAll scalar query instead and log their
 * timing the same way. The forceDatabaseGroup field is the state they all share: it picks the
 * connection name, is copied onto count queries and is overwritten by the group of the last loaded
 * query.
 */
using System;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract, so only a subclass is instantiated. Serializable, so its instance fields,
	/// including the current query and the group number, take part in runtime serialization.
	/// </summary>
	[Serializable]
	abstract public class esManifestCollection : esEntityCollection<Manifest>
	{
		/// <summary>
		/// Database group number used for the connection-name lookup and passed on to queries and
		/// entities. The conditional checks in this class treat only values above 0 as set, so 0
		/// means no group is forced. It stays 0 until ForceDataBaseGroup or Load assigns it, and it
		/// is internal so other code in the assembly can read it.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// Current query of the collection. Query or GetDynamicQuery create it lazily, and Load
		/// replaces it with whatever query it is given. The count methods never store their queries
		/// here.
		/// </summary>
		private ManifestQuery query;

		#region Constructor
		public esManifestCollection()
		{
			// The field has no initializer and no caller can set it before this runs, so
			// forceDatabaseGroup is still 0 and the connection name is looked up for group 0.
			// ForceDataBaseGroup repeats the same lookup with the chosen group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Manifest", "Constructor");
		}
		#endregion

		#region EntityFactory

		/// <summary>
		/// Call this before loading or counting. It stores the group and recomputes the connection
		/// name for it. Queries built afterwards pick up the group in Load or in the count methods,
		/// but entities that are already loaded are not updated by this call.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Manifest", "ForceDataBaseGroup");
		}

		#endregion

		#region esMetadataAware properties


		/// <summary>
		/// Metadata for this collection comes from ManifestMetadata.Meta(), which is called on each
		/// read of the property.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return ManifestMetadata.Meta(); }
		}

		#endregion

		protected override string GetCollectionName()
		{
			return "ManifestCollection";
		}

		#region LoadPageBy
		
		/// <summary>
		/// Loads one page of Manifest rows with no filter. The group is not set on the query here;
		/// Load applies the collection's group when the query carries none. For example, pageSize
		/// 20 and pageNumber 3 are passed unchanged to the query layer, which does the paging, and
		/// neither value is range-checked.
		/// </summary>
		virtual public bool LoadPageBy(Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			ManifestQuery query = new ManifestQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// An empty params array adds no OrderBy. The array itself must not be null, because
			// its Length is read directly.
			if (orderByItem.Length > 0)
			query.OrderBy(orderByItem);
		
			return this.Load(query);
		}

		/// <summary>
		/// Same as the params overload, but sorts by one column name. Only the exact empty string
		/// skips sorting. A null name is not equal to string.Empty, so it is passed to OrderBy.
		/// </summary>
		virtual public bool LoadPageBy(Int32 pageSize, Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			ManifestQuery query = new ManifestQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
			query.OrderBy(columnName, direction);
		
			return this.Load(query);
		}
		#endregion

		#region GetRecordCount

		/// <summary>
		/// Counts every Manifest row with a scalar CountAll query instead of loading rows. Nothing
		/// is added to this collection, and the call is timed in UTC.
		/// </summary>
		virtual public Int32 GetRecordCount()
		{
			DateTime startTime = DateTime.UtcNow;

			ManifestQuery query = new ManifestQuery();
			// Unlike the filtered counts below, this passes the group even when it is 0.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			// The unboxing cast needs the scalar to come back as a boxed Int32. A null or any
			// other numeric type throws at this cast.
			Int32 count = (Int32) query.ExecuteScalar();

			DateTime endTime = DateTime.UtcNow;

			// Query here is the collection's property, not the local count query, so the logged
			// text comes from the collection's current query. If no query exists yet, reading the
			// property creates and initialises one.
			Manifest.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}

		#endregion

		#region LoadByManifestNumberIdClient
		
		/// <summary>
		/// Pages through rows that match both the manifest number and the client id. The two
		/// conditions go into one Where call, which EntitySpaces joins with AND by default.
		/// </summary>
		virtual public Boolean LoadPageByManifestNumberIdClient(string manifestNumber, Int64 idClient, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			ManifestQuery query = new ManifestQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Ordering is optional, as in LoadPageBy. Paging and filtering are both set on the
			// same query before Load runs it.
			if (orderByItem.Length > 0)
			query.OrderBy(orderByItem);
		
			query.Where(query.ManifestNumber == manifestNumber, query.IdClient == idClient);
		
			return this.Load(query);
		}

		/// <summary>
		/// Column-name variant of the method above. An empty string adds no ordering, and the
		/// filters are the same.
		/// </summary>
		virtual public Boolean LoadPageByManifestNumberIdClient(string manifestNumber, Int64 idClient, Int32 pageSize, Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			ManifestQuery query = new ManifestQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
			query.OrderBy(columnName, direction);
		
			query.Where(query.ManifestNumber == manifestNumber, query.IdClient == idClient);
		
			return this.Load(query);
		}
		#endregion

		#region GetRecordCountByManifestNumberIdClient

		/// <summary>
		/// Counts the matching rows without loading them. The group is copied to the query only
		/// when it is positive; otherwise the query keeps its own default.
		/// </summary>
		virtual public Int32 GetRecordCountByManifestNumberIdClient(string manifestNumber, Int64 idClient)
		{
			DateTime startTime = DateTime.UtcNow;

			ManifestQuery query = new ManifestQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.ManifestNumber == manifestNumber, query.IdClient == idClient);
			Int32 count = (Int32) query.ExecuteScalar();

			DateTime endTime = DateTime.UtcNow;

			// Logged as RecordCount with the counted number. The collection's own rows and Count
			// are left as they were.
			Manifest.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}

		#endregion

		#region LoadByManifestNumberIdClient
		
		/// <summary>
		/// Dynamic SQL and stored-procedure connections both run the generated query. Both
		/// branches fill this collection and return the result of Load.
		/// </summary>
		virtual public Boolean LoadByManifestNumberIdClient(string manifestNumber, Int64 idClient)
		{
			// The access type is read from the collection's connection each time this is called.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByManifestNumberIdClientDynamic(manifestNumber, idClient);
			else
				return this.LoadByManifestNumberIdClientStoredProcedure(manifestNumber, idClient);
		}
		
		/// <summary>
		/// Loads every matching row. No paging or ordering is set, and the group is reconciled
		/// inside Load.
		/// </summary>
		private Boolean LoadByManifestNumberIdClientDynamic(string manifestNumber, Int64 idClient)
		{
			ManifestQuery query = new ManifestQuery();
			query.Where(query.ManifestNumber == manifestNumber, query.IdClient == idClient);
						
			return this.Load(query);
		}

		/// <summary>
		/// Both dispatch branches of the public method reach the same query through this method.
		/// </summary>
		private Boolean LoadByManifestNumberIdClientStoredProcedure(string manifestNumber, Int64 idClient)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByManifestNumberIdClientDynamic(manifestNumber, idClient);
		}
		#endregion

		#region LoadPageByManifestStatusManifestType
		
		/// <summary>
		/// manifestStatus and manifestType are compared as plain integers, and no mapping to named
		/// values happens here.
		/// </summary>
		virtual public Boolean LoadPageByManifestStatusManifestType(Int32 manifestStatus, Int32 manifestType, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			ManifestQuery query = new ManifestQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			query.OrderBy(orderByItem);
		
			query.Where(query.ManifestStatus == manifestStatus, query.ManifestType == manifestType);
		
			return this.Load(query);
		}

		/// <summary>
		/// Column-name ordering variant. Only the exact empty string skips the OrderBy call.
		/// </summary>
		virtual public Boolean LoadPageByManifestStatusManifestType(Int32 manifestStatus, Int32 manifestType, Int32 pageSize, Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			ManifestQuery query = new ManifestQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
			query.OrderBy(columnName, direction);
		
			query.Where(query.ManifestStatus == manifestStatus, query.ManifestType == manifestType);
		
			return this.Load(query);
		}
		#endregion

		#region GetRecordCountByManifestStatusManifestType

		/// <summary>
		/// Positive groups only, as in the other filtered counts. The result counts rows where both
		/// integers match exactly.
		/// </summary>
		virtual public Int32 GetRecordCountByManifestStatusManifestType(Int32 manifestStatus, Int32 manifestType)
		{
			DateTime startTime = DateTime.UtcNow;

			ManifestQuery query = new ManifestQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.ManifestStatus == manifestStatus, query.ManifestType == manifestType);
			Int32 count = (Int32) query.ExecuteScalar();

			DateTime endTime = DateTime.UtcNow;

			Manifest.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}

		#endregion

		#region LoadByManifestStatusManifestType
		
		/// <summary>
		/// Chooses the branch from the connection's SqlAccessType. The filter is the same in either
		/// branch.
		/// </summary>
		virtual public Boolean LoadByManifestStatusManifestType(Int32 manifestStatus, Int32 manifestType)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByManifestStatusManifestTypeDynamic(manifestStatus, manifestType);
			else
				return this.LoadByManifestStatusManifestTypeStoredProcedure(manifestStatus, manifestType);
		}
		
		/// <summary>
		/// Unpaged load of every row with this status and type.
		/// </summary>
		private Boolean LoadByManifestStatusManifestTypeDynamic(Int32 manifestStatus, Int32 manifestType)
		{
			ManifestQuery query = new ManifestQuery();
			query.Where(query.ManifestStatus == manifestStatus, query.ManifestType == manifestType);
						
			return this.Load(query);
		}

		private Boolean LoadByManifestStatusManifestTypeStoredProcedure(Int32 manifestStatus, Int32 manifestType)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByManifestStatusManifestTypeDynamic(manifestStatus, manifestType);
		}
		#endregion

		#region LoadPageByIdClient
		
		/// <summary>
		/// Single-condition filter on the client id. For example, idClient 42 with pageSize 50
		/// loads at most 50 rows, all with IdClient 42.
		/// </summary>
		virtual public Boolean LoadPageByIdClient(Int64 idClient, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			ManifestQuery query = new ManifestQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			query.OrderBy(orderByItem);
		
			query.Where(query.IdClient == idClient);
		
			return this.Load(query);
		}

		/// <summary>
		/// Column-name variant. A non-empty columnName that is not a valid column is passed to
		/// OrderBy unchecked.
		/// </summary>
		virtual public Boolean LoadPageByIdClient(Int64 idClient, Int32 pageSize, Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			ManifestQuery query = new ManifestQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
			query.OrderBy(columnName, direction);
		
			query.Where(query.IdClient == idClient);
		
			return this.Load(query);
		}
		#endregion

		#region GetRecordCountByIdClient

		/// <summary>
		/// Count of rows for one client. The group is applied only when it is positive.
		/// </summary>
		virtual public Int32 GetRecordCountByIdClient(Int64 idClient)
		{
			DateTime startTime = DateTime.UtcNow;

			ManifestQuery query = new ManifestQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdClient == idClient);
			Int32 count = (Int32) query.ExecuteScalar();

			DateTime endTime = DateTime.UtcNow;

			Manifest.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}

		#endregion

		#region LoadByIdClient
		
		/// <summary>
		/// Loads all rows for one client, with no paging.
		/// </summary>
		virtual public Boolean LoadByIdClient(Int64 idClient)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientDynamic(idClient);
			else
				return this.LoadByIdClientStoredProcedure(idClient);
		}
		
		/// <summary>
		/// Builds a new query on each call, so no filter from an earlier load carries over.
		/// </summary>
		private Boolean LoadByIdClientDynamic(Int64 idClient)
		{
			ManifestQuery query = new ManifestQuery();
			query.Where(query.IdClient == idClient);
						
			return this.Load(query);
		}

		private Boolean LoadByIdClientStoredProcedure(Int64 idClient)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByIdClientDynamic(idClient);
		}
		#endregion

		#region LoadPageByManifestCreatedIdUserManifestDate
		
		/// <summary>
		/// manifestDate is compared for equality, so the full DateTime, including its time part,
		/// must equal the stored value. A midnight value does not match rows stored with a time of
		/// day.
		/// </summary>
		virtual public Boolean LoadPageByManifestCreatedIdUserManifestDate(Int64 manifestCreatedIdUser, DateTime manifestDate, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			ManifestQuery query = new ManifestQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			query.OrderBy(orderByItem);
		
			query.Where(query.ManifestCreatedIdUser == manifestCreatedIdUser, query.ManifestDate == manifestDate);
		
			return this.Load(query);
		}

		/// <summary>
		/// Column-name ordering variant with the same user-and-date filter.
		/// </summary>
		virtual public Boolean LoadPageByManifestCreatedIdUserManifestDate(Int64 manifestCreatedIdUser, DateTime manifestDate, Int32 pageSize, Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			ManifestQuery query = new ManifestQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
			query.OrderBy(columnName, direction);
		
			query.Where(query.ManifestCreatedIdUser == manifestCreatedIdUser, query.ManifestDate == manifestDate);
		
			return this.Load(query);
		}
		#endregion

		#region GetRecordCountByManifestCreatedIdUserManifestDate

		/// <summary>
		/// Counts rows for the creating user on the exact DateTime given.
		/// </summary>
		virtual public Int32 GetRecordCountByManifestCreatedIdUserManifestDate(Int64 manifestCreatedIdUser, DateTime manifestDate)
		{
			DateTime startTime = DateTime.UtcNow;

			ManifestQuery query = new ManifestQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.ManifestCreatedIdUser == manifestCreatedIdUser, query.ManifestDate == manifestDate);
			Int32 count = (Int32) query.ExecuteScalar();

			DateTime endTime = DateTime.UtcNow;

			Manifest.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}

		#endregion

		#region LoadByManifestCreatedIdUserManifestDate
		
		/// <summary>
		/// Both branches load by user id and exact date.
		/// </summary>
		virtual public Boolean LoadByManifestCreatedIdUserManifestDate(Int64 manifestCreatedIdUser, DateTime manifestDate)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByManifestCreatedIdUserManifestDateDynamic(manifestCreatedIdUser, manifestDate);
			else
				return this.LoadByManifestCreatedIdUserManifestDateStoredProcedure(manifestCreatedIdUser, manifestDate);
		}
		
		/// <summary>
		/// Unpaged load filtered on the user id and the exact DateTime.
		/// </summary>
		private Boolean LoadByManifestCreatedIdUserManifestDateDynamic(Int64 manifestCreatedIdUser, DateTime manifestDate)
		{
			ManifestQuery query = new ManifestQuery();
			query.Where(query.ManifestCreatedIdUser == manifestCreatedIdUser, query.ManifestDate == manifestDate);
						
			return this.Load(query);
		}

		private Boolean LoadByManifestCreatedIdUserManifestDateStoredProcedure(Int64 manifestCreatedIdUser, DateTime manifestDate)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByManifestCreatedIdUserManifestDateDynamic(manifestCreatedIdUser, manifestDate);
		}
		#endregion

		#region LoadPageByIdClientManifestStatusManifestType
		
		/// <summary>
		/// All three conditions must hold. For example, idClient 7, status 2 and type 1 select only
		/// rows with all three of those values.
		/// </summary>
		virtual public Boolean LoadPageByIdClientManifestStatusManifestType(Int64 idClient, Int32 manifestStatus, Int32 manifestType, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			ManifestQuery query = new ManifestQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			query.OrderBy(orderByItem);
		
			query.Where(query.IdClient == idClient, query.ManifestStatus == manifestStatus, query.ManifestType == manifestType);
		
			return this.Load(query);
		}

		/// <summary>
		/// Column-name ordering variant of the three-condition paged load.
		/// </summary>
		virtual public Boolean LoadPageByIdClientManifestStatusManifestType(Int64 idClient, Int32 manifestStatus, Int32 manifestType, Int32 pageSize, Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			ManifestQuery query = new ManifestQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
			query.OrderBy(columnName, direction);
		
			query.Where(query.IdClient == idClient, query.ManifestStatus == manifestStatus, query.ManifestType == manifestType);
		
			return this.Load(query);
		}
		#endregion

		#region GetRecordCountByIdClientManifestStatusManifestType

		/// <summary>
		/// Three-condition count. The group is copied only when it is positive.
		/// </summary>
		virtual public Int32 GetRecordCountByIdClientManifestStatusManifestType(Int64 idClient, Int32 manifestStatus, Int32 manifestType)
		{
			DateTime startTime = DateTime.UtcNow;

			ManifestQuery query = new ManifestQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdClient == idClient, query.ManifestStatus == manifestStatus, query.ManifestType == manifestType);
			Int32 count = (Int32) query.ExecuteScalar();

			DateTime endTime = DateTime.UtcNow;

			Manifest.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}

		#endregion

		#region LoadByIdClientManifestStatusManifestType
		
		/// <summary>
		/// Chooses a branch by access type; each branch ends in the dynamic three-condition query.
		/// </summary>
		virtual public Boolean LoadByIdClientManifestStatusManifestType(Int64 idClient, Int32 manifestStatus, Int32 manifestType)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientManifestStatusManifestTypeDynamic(idClient, manifestStatus, manifestType);
			else
				return this.LoadByIdClientManifestStatusManifestTypeStoredProcedure(idClient, manifestStatus, manifestType);
		}
		
		/// <summary>
		/// Unpaged three-condition load.
		/// </summary>
		private Boolean LoadByIdClientManifestStatusManifestTypeDynamic(Int64 idClient, Int32 manifestStatus, Int32 manifestType)
		{
			ManifestQuery query = new ManifestQuery();
			query.Where(query.IdClient == idClient, query.ManifestStatus == manifestStatus, query.ManifestType == manifestType);
						
			return this.Load(query);
		}

		private Boolean LoadByIdClientManifestStatusManifestTypeStoredProcedure(Int64 idClient, Int32 manifestStatus, Int32 manifestType)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByIdClientManifestStatusManifestTypeDynamic(idClient, manifestStatus, manifestType);
		}
		#endregion

		#region LoadPageByIdClientManifestCreatedIdUserManifestTypeManifestDateManifestIdConsignmentLink
		
		/// <summary>
		/// All five conditions must hold, so a mismatch on any one excludes the row, including a
		/// DateTime that differs only in its time part.
		/// </summary>
		virtual public Boolean LoadPageByIdClientManifestCreatedIdUserManifestTypeManifestDateManifestIdConsignmentLink(Int64 idClient, Int64 manifestCreatedIdUser, Int32 manifestType, DateTime manifestDate, Int64 manifestIdConsignmentLink, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			ManifestQuery query = new ManifestQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			query.OrderBy(orderByItem);
		
			query.Where(query.IdClient == idClient, query.ManifestCreatedIdUser == manifestCreatedIdUser, query.ManifestType == manifestType, query.ManifestDate == manifestDate, query.ManifestIdConsignmentLink == manifestIdConsignmentLink);
		
			return this.Load(query);
		}

		/// <summary>
		/// Column-name ordering variant of the five-condition paged load.
		/// </summary>
		virtual public Boolean LoadPageByIdClientManifestCreatedIdUserManifestTypeManifestDateManifestIdConsignmentLink(Int64 idClient, Int64 manifestCreatedIdUser, Int32 manifestType, DateTime manifestDate, Int64 manifestIdConsignmentLink, Int32 pageSize, Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			ManifestQuery query = new ManifestQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
			query.OrderBy(columnName, direction);
		
			query.Where(query.IdClient == idClient, query.ManifestCreatedIdUser == manifestCreatedIdUser, query.ManifestType == manifestType, query.ManifestDate == manifestDate, query.ManifestIdConsignmentLink == manifestIdConsignmentLink);
		
			return this.Load(query);
		}
		#endregion

		#region GetRecordCountByIdClientManifestCreatedIdUserManifestTypeManifestDateManifestIdConsignmentLink

		/// <summary>
		/// Five-condition count, timed and logged like the other counts.
		/// </summary>
		virtual public Int32 GetRecordCountByIdClientManifestCreatedIdUserManifestTypeManifestDateManifestIdConsignmentLink(Int64 idClient, Int64 manifestCreatedIdUser, Int32 manifestType, DateTime manifestDate, Int64 manifestIdConsignmentLink)
		{
			DateTime startTime = DateTime.UtcNow;

			ManifestQuery query = new ManifestQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdClient == idClient, query.ManifestCreatedIdUser == manifestCreatedIdUser, query.ManifestType == manifestType, query.ManifestDate == manifestDate, query.ManifestIdConsignmentLink == manifestIdConsignmentLink);
			Int32 count = (Int32) query.ExecuteScalar();

			DateTime endTime = DateTime.UtcNow;

			Manifest.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}

		#endregion

		#region LoadByIdClientManifestCreatedIdUserManifestTypeManifestDateManifestIdConsignmentLink
		
		/// <summary>
		/// Five-condition load without paging.
		/// </summary>
		virtual public Boolean LoadByIdClientManifestCreatedIdUserManifestTypeManifestDateManifestIdConsignmentLink(Int64 idClient, Int64 manifestCreatedIdUser, Int32 manifestType, DateTime manifestDate, Int64 manifestIdConsignmentLink)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientManifestCreatedIdUserManifestTypeManifestDateManifestIdConsignmentLinkDynamic(idClient, manifestCreatedIdUser, manifestType, manifestDate, manifestIdConsignmentLink);
			else
				return this.LoadByIdClientManifestCreatedIdUserManifestTypeManifestDateManifestIdConsignmentLinkStoredProcedure(idClient, manifestCreatedIdUser, manifestType, manifestDate, manifestIdConsignmentLink);
		}
		
		/// <summary>
		/// The five equality conditions go into a single Where call on a fresh query.
		/// </summary>
		private Boolean LoadByIdClientManifestCreatedIdUserManifestTypeManifestDateManifestIdConsignmentLinkDynamic(Int64 idClient, Int64 manifestCreatedIdUser, Int32 manifestType, DateTime manifestDate, Int64 manifestIdConsignmentLink)
		{
			ManifestQuery query = new ManifestQuery();
			query.Where(query.IdClient == idClient, query.ManifestCreatedIdUser == manifestCreatedIdUser, query.ManifestType == manifestType, query.ManifestDate == manifestDate, query.ManifestIdConsignmentLink == manifestIdConsignmentLink);
						
			return this.Load(query);
		}

		private Boolean LoadByIdClientManifestCreatedIdUserManifestTypeManifestDateManifestIdConsignmentLinkStoredProcedure(Int64 idClient, Int64 manifestCreatedIdUser, Int32 manifestType, DateTime manifestDate, Int64 manifestIdConsignmentLink)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByIdClientManifestCreatedIdUserManifestTypeManifestDateManifestIdConsignmentLinkDynamic(idClient, manifestCreatedIdUser, manifestType, manifestDate, manifestIdConsignmentLink);
		}
		#endregion

		#region LoadPageByManifestCalculateReportableCost
		
		/// <summary>
		/// Boolean filter: true and false each select the rows that store that value.
		/// </summary>
		virtual public Boolean LoadPageByManifestCalculateReportableCost(Boolean manifestCalculateReportableCost, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			ManifestQuery query = new ManifestQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			query.OrderBy(orderByItem);
		
			query.Where(query.ManifestCalculateReportableCost == manifestCalculateReportableCost);
		
			return this.Load(query);
		}

		/// <summary>
		/// Column-name ordering variant of the Boolean filter.
		/// </summary>
		virtual public Boolean LoadPageByManifestCalculateReportableCost(Boolean manifestCalculateReportableCost, Int32 pageSize, Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			ManifestQuery query = new ManifestQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
			query.OrderBy(columnName, direction);
		
			query.Where(query.ManifestCalculateReportableCost == manifestCalculateReportableCost);
		
			return this.Load(query);
		}
		#endregion

		#region GetRecordCountByManifestCalculateReportableCost

		/// <summary>
		/// Counts the rows whose flag equals the given Boolean.
		/// </summary>
		virtual public Int32 GetRecordCountByManifestCalculateReportableCost(Boolean manifestCalculateReportableCost)
		{
			DateTime startTime = DateTime.UtcNow;

			ManifestQuery query = new ManifestQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.ManifestCalculateReportableCost == manifestCalculateReportableCost);
			Int32 count = (Int32) query.ExecuteScalar();

			DateTime endTime = DateTime.UtcNow;

			Manifest.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}

		#endregion

		#region LoadByManifestCalculateReportableCost
		
		/// <summary>
		/// Unpaged load by the Boolean flag.
		/// </summary>
		virtual public Boolean LoadByManifestCalculateReportableCost(Boolean manifestCalculateReportableCost)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByManifestCalculateReportableCostDynamic(manifestCalculateReportableCost);
			else
				return this.LoadByManifestCalculateReportableCostStoredProcedure(manifestCalculateReportableCost);
		}
		
		/// <summary>
		/// A fresh query is filtered on the flag alone.
		/// </summary>
		private Boolean LoadByManifestCalculateReportableCostDynamic(Boolean manifestCalculateReportableCost)
		{
			ManifestQuery query = new ManifestQuery();
			query.Where(query.ManifestCalculateReportableCost == manifestCalculateReportableCost);
						
			return this.Load(query);
		}

		private Boolean LoadByManifestCalculateReportableCostStoredProcedure(Boolean manifestCalculateReportableCost)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByManifestCalculateReportableCostDynamic(manifestCalculateReportableCost);
		}
		#endregion

		#region LoadPageByIdClientManifestTypeManifestDate
		
		/// <summary>
		/// The client, the type and the exact DateTime must all match.
		/// </summary>
		virtual public Boolean LoadPageByIdClientManifestTypeManifestDate(Int64 idClient, Int32 manifestType, DateTime manifestDate, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			ManifestQuery query = new ManifestQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			query.OrderBy(orderByItem);
		
			query.Where(query.IdClient == idClient, query.ManifestType == manifestType, query.ManifestDate == manifestDate);
		
			return this.Load(query);
		}

		/// <summary>
		/// Column-name ordering variant of the client, type and date filter.
		/// </summary>
		virtual public Boolean LoadPageByIdClientManifestTypeManifestDate(Int64 idClient, Int32 manifestType, DateTime manifestDate, Int32 pageSize, Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			ManifestQuery query = new ManifestQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
			query.OrderBy(columnName, direction);
		
			query.Where(query.IdClient == idClient, query.ManifestType == manifestType, query.ManifestDate == manifestDate);
		
			return this.Load(query);
		}
		#endregion

		#region GetRecordCountByIdClientManifestTypeManifestDate

		/// <summary>
		/// Counts by client, type and exact date.
		/// </summary>
		virtual public Int32 GetRecordCountByIdClientManifestTypeManifestDate(Int64 idClient, Int32 manifestType, DateTime manifestDate)
		{
			DateTime startTime = DateTime.UtcNow;

			ManifestQuery query = new ManifestQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdClient == idClient, query.ManifestType == manifestType, query.ManifestDate == manifestDate);
			Int32 count = (Int32) query.ExecuteScalar();

			DateTime endTime = DateTime.UtcNow;

			Manifest.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}

		#endregion

		#region LoadByIdClientManifestTypeManifestDate
		
		/// <summary>
		/// Both branches load by client, type and date.
		/// </summary>
		virtual public Boolean LoadByIdClientManifestTypeManifestDate(Int64 idClient, Int32 manifestType, DateTime manifestDate)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientManifestTypeManifestDateDynamic(idClient, manifestType, manifestDate);
			else
				return this.LoadByIdClientManifestTypeManifestDateStoredProcedure(idClient, manifestType, manifestDate);
		}
		
		/// <summary>
		/// Unpaged three-condition load.
		/// </summary>
		private Boolean LoadByIdClientManifestTypeManifestDateDynamic(Int64 idClient, Int32 manifestType, DateTime manifestDate)
		{
			ManifestQuery query = new ManifestQuery();
			query.Where(query.IdClient == idClient, query.ManifestType == manifestType, query.ManifestDate == manifestDate);
						
			return this.Load(query);
		}

		private Boolean LoadByIdClientManifestTypeManifestDateStoredProcedure(Int64 idClient, Int32 manifestType, DateTime manifestDate)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByIdClientManifestTypeManifestDateDynamic(idClient, manifestType, manifestDate);
		}
		#endregion

		#region LoadPageByManifestNumberIdClientManifestStatus
		
		/// <summary>
		/// Manifest number, client and status must all match. The string comparison uses the
		/// database's own collation.
		/// </summary>
		virtual public Boolean LoadPageByManifestNumberIdClientManifestStatus(string manifestNumber, Int64 idClient, Int32 manifestStatus, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			ManifestQuery query = new ManifestQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			query.OrderBy(orderByItem);
		
			query.Where(query.ManifestNumber == manifestNumber, query.IdClient == idClient, query.ManifestStatus == manifestStatus);
		
			return this.Load(query);
		}

		/// <summary>
		/// Column-name ordering variant of the number, client and status filter.
		/// </summary>
		virtual public Boolean LoadPageByManifestNumberIdClientManifestStatus(string manifestNumber, Int64 idClient, Int32 manifestStatus, Int32 pageSize, Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			ManifestQuery query = new ManifestQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
			query.OrderBy(columnName, direction);
		
			query.Where(query.ManifestNumber == manifestNumber, query.IdClient == idClient, query.ManifestStatus == manifestStatus);
		
			return this.Load(query);
		}
		#endregion

		#region GetRecordCountByManifestNumberIdClientManifestStatus

		/// <summary>
		/// Counts rows that match the manifest number, client and status.
		/// </summary>
		virtual public Int32 GetRecordCountByManifestNumberIdClientManifestStatus(string manifestNumber, Int64 idClient, Int32 manifestStatus)
		{
			DateTime startTime = DateTime.UtcNow;

			ManifestQuery query = new ManifestQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.ManifestNumber == manifestNumber, query.IdClient == idClient, query.ManifestStatus == manifestStatus);
			Int32 count = (Int32) query.ExecuteScalar();

			DateTime endTime = DateTime.UtcNow;

			Manifest.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}

		#endregion

		#region LoadByManifestNumberIdClientManifestStatus
		
		/// <summary>
		/// Chooses a branch by access type for the number, client and status load.
		/// </summary>
		virtual public Boolean LoadByManifestNumberIdClientManifestStatus(string manifestNumber, Int64 idClient, Int32 manifestStatus)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByManifestNumberIdClientManifestStatusDynamic(manifestNumber, idClient, manifestStatus);
			else
				return this.LoadByManifestNumberIdClientManifestStatusStoredProcedure(manifestNumber, idClient, manifestStatus);
		}
		
		/// <summary>
		/// Unpaged load of every row matching the three values.
		/// </summary>
		private Boolean LoadByManifestNumberIdClientManifestStatusDynamic(string manifestNumber, Int64 idClient, Int32 manifestStatus)
		{
			ManifestQuery query = new ManifestQuery();
			query.Where(query.ManifestNumber == manifestNumber, query.IdClient == idClient, query.ManifestStatus == manifestStatus);
						
			return this.Load(query);
		}

		private Boolean LoadByManifestNumberIdClientManifestStatusStoredProcedure(string manifestNumber, Int64 idClient, Int32 manifestStatus)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByManifestNumberIdClientManifestStatusDynamic(manifestNumber, idClient, manifestStatus);
		}
		#endregion
		
		/// <summary>
		/// Hidden from design-time property browsing by BrowsableAttribute(false).
		/// </summary>
		[BrowsableAttribute( false )]
		public ManifestQuery Query
		{
			get
			{
				// Creates and initialises the query on the first read, so this property never
				// returns null. It shares the field with Load and GetDynamicQuery.
				if(null == query)
				{
					query = new ManifestQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}
		
		
		
		/// <summary>
		/// Central loader used by every load method here. Group reconciliation, traced: a
		/// collection group of 3 with a query group of 0 leaves both at 3. A collection group of 3
		/// with a query group of 5 leaves the query at 5 and sets the collection field to 5. A
		/// collection group of 0 with a query group of 0 leaves both at 0.
		/// </summary>
		public bool Load(ManifestQuery query)
		{
			DateTime startTime = DateTime.UtcNow;

			// Stored first, so that Query and GetDynamicQuery return this query from now on.
			this.query = query;
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group.
			if (forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(forceDatabaseGroup);
			// Assigned directly, not through ForceDataBaseGroup, so es.Connection.Name keeps the
			// name computed for the earlier group.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			// Hooks OnQueryLoaded and gives the query the collection's connection when it has
			// none, which has to happen before the query runs.
			this.InitQuery(this.query);
			// this.Query returns the query just stored, because the field is no longer null.
			bool success = this.Query.Load();
			
			DateTime endTime = DateTime.UtcNow;

			// The logged row count is this.Count, the size of the collection after the load.
			Manifest.LogDatabasePerformance(startTime, endTime, QueryTypes.Load, this.Count, Query.es.LastQuery);

			// Only a positive group is pushed down. With 0, the loaded entities keep their own
			// setting.
			if(this.forceDatabaseGroup > 0)
			{
				// Need to migrate down to the EntityCollection
				foreach (Manifest entity in this)
					entity.ForceDataBaseGroup(forceDatabaseGroup);
			}
			// Returns the query's Load result unchanged. The timing log is written whether that
			// result is true or false.
			return success;
		}
		
		#region QUERY MANAGEMENT
		
		/// <summary>
		/// Gives the base class the collection's current query, creating and initialising one when
		/// none exists, the same way Query does.
		/// </summary>
		override protected EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if(null == this.query)
			{
				this.query = new ManifestQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		
		/// <summary>
		/// Called for every query the collection runs or hands out, so each one reports its loads
		/// to the collection's OnQueryLoaded.
		/// </summary>
		protected void InitQuery(ManifestQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A query that already has a connection keeps it; only a query without one takes the
			// collection's connection.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// The base class passes an esDynamicQuery, which must be a ManifestQuery. Otherwise
			// the as-cast yields null and InitQuery dereferences it.
			this.InitQuery(query as ManifestQuery);
		}
		#endregion
	}
}
