/*
 * Loads sets of ImportFile rows in full, by page, or as a row count, each filtered on one of
 * several column combinations. Dynamic loads build an ImportFileQuery and pass it to
 * Load(ImportFileQuery). That method makes the query the collection's current one, settles the
 * forced database group between collection and query, times the load, logs it through
 * ImportFile.LogDatabasePerformance and hands the group to every loaded entity. Stored-procedure
 * loads go to the base class's Load overload instead, and the count methods run their own query
 * through ExecuteScalar and log the time it took. The connection name comes from SessionData with
 * the forced group, once at construction and again in ForceDataBaseGroup, so that call belongs
 * before any load meant for that group.
 */
using System;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Marked serializable, so its instance fields, including the stored query, travel with it when
	/// serialized; being abstract, it is only ever used through a derived collection class.
	/// </summary>
	[Serializable]
	abstract public class esImportFileCollection : esEntityCollection<ImportFile>
	{
		/// <summary>
		/// The field has no initializer, so at construction forceDatabaseGroup is still 0 and the
		/// connection name is chosen for no forced group.
		/// </summary>
		public esImportFileCollection()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ImportFile", "Constructor");
		}

		/// <summary>
		/// The field is written before the connection name is recomputed, so GetSqlConnName sees
		/// the new group. Load later copies this value onto queries that carry no group of their
		/// own and onto each loaded entity, so call it before loading.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ImportFile", "ForceDataBaseGroup");
		}

		#region Protected Overridden Members

		/// <summary>
		/// Supplies the ImportFile column metadata the EntitySpaces base relies on to map rows into
		/// entities.
		/// </summary>
		protected override global::EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return ImportFileMetadata.Meta();
			}
		}

    	/// <summary>
    	/// A fixed name handed back to the base class; it does not change with the forced group.
    	/// </summary>
    	protected override string GetCollectionName()
		{
			return "ImportFileCollection";
		}

		#endregion

		#region LoadPageByPaged
		
		/// <summary>
		/// The query starts with no forced group, so Load gives it the collection's group when one
		/// is set. pageSize and pageNumber go to the query unchecked, and with no order items the
		/// query keeps its default order.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ImportFileQuery query = new ImportFileQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			return this.Load(query);
		}

		/// <summary>
		/// Only string.Empty skips ordering; the test compares by value, so a null or whitespace
		/// column name still reaches OrderBy.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ImportFileQuery query = new ImportFileQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			return this.Load(query);
		}

		/// <summary>
		/// Counts all rows with CountAll and, unlike the filtered counts below, first gives the
		/// count query the collection's forced group.
		/// </summary>
		public virtual int GetRecordCount()
		{
			// The start time is taken before the query is built, so the logged span covers
			// building and executing it.
			DateTime queryStarted = DateTime.UtcNow;
			
			ImportFileQuery query = new ImportFileQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			
			// The unboxing cast works only if the scalar comes back as a boxed int; a boxed long
			// or decimal would throw InvalidCastException.
			int val = (int)query.ExecuteScalar();

			DateTime queryFinished = DateTime.UtcNow;
			
			// Logged as a RecordCount with the count itself as the row figure, and the text taken
			// from the collection's Query property.
			ImportFile.LogDatabasePerformance(queryStarted, queryFinished, QueryTypes.RecordCount, val, this.Query.es.LastQuery);
			
			return val;
		}

		#endregion

		#region LoadPageByImportFileStatus

		/// <summary>
		/// Same paging rules as LoadPageBy, plus an equality filter on ImportFileStatus; a status
		/// with no rows yields an empty collection.
		/// </summary>
		public virtual bool LoadPageByImportFileStatus(int importFileStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ImportFileQuery query = new ImportFileQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where(query.ImportFileStatus == importFileStatus);

			return this.Load(query);
		}

		/// <summary>
		/// Uses the same filter as the paged loaders, so a caller can derive the page count from
		/// it: 45 matching rows at pageSize 20 gives 45/20 rounded up, 3 pages. This query is not
		/// given the collection's forced group.
		/// </summary>
		public virtual int GetRecordCountByImportFileStatus(int importFileStatus)
		{
			DateTime queryStarted = DateTime.UtcNow;
			
			ImportFileQuery query = new ImportFileQuery();			
			query.es.CountAll = true;
										
			query.Where(query.ImportFileStatus == importFileStatus);
			int val = (int)query.ExecuteScalar();

			DateTime queryFinished = DateTime.UtcNow;
			
			ImportFile.LogDatabasePerformance(queryStarted, queryFinished, QueryTypes.RecordCount, val, this.Query.es.LastQuery);
			
			return val;
		}

		/// <summary>
		/// String-ordered variant of the status pager; an empty columnName leaves the rows in
		/// default order.
		/// </summary>
		public virtual bool LoadPageByImportFileStatus(int importFileStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ImportFileQuery query = new ImportFileQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.ImportFileStatus == importFileStatus);

			return this.Load(query);
		}

		/// <summary>
		/// Any access type other than DynamicSQL, not only a stored-procedure setting, takes the
		/// stored-procedure path.
		/// </summary>
		public virtual bool LoadByImportFileStatus(int importFileStatus) 
		{
			if (this.es.Connection.SqlAccessType == global::EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
			{
				return this.LoadByImportFileStatusDynamic(importFileStatus);
			}

			return this.LoadByImportFileStatusStoredProcedure(importFileStatus);
		}
		
		/// <summary>
		/// No paging here: every row with the given status is loaded through Load(ImportFileQuery).
		/// </summary>
		private bool LoadByImportFileStatusDynamic(int importFileStatus)
		{
			ImportFileQuery query = new ImportFileQuery();
			
			query.Where(query.ImportFileStatus == importFileStatus);

			return this.Load(query);
		}

		/// <summary>
		/// The parameter name is the column name. This path calls the base Load overload with
		/// es.spLoadByPrimaryKey, so it skips the group settling, logging and entity group hand-off
		/// done in Load(ImportFileQuery).
		/// </summary>
		private bool LoadByImportFileStatusStoredProcedure(int importFileStatus)
		{
			global::EntitySpaces.Interfaces.esParameters parms = new global::EntitySpaces.Interfaces.esParameters();
			parms.Add("ImportFileStatus", importFileStatus);

			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region LoadPageByIdImportRuleIdClientImportFileOriginalFileName

		/// <summary>
		/// The three conditions are passed to Where together, and EntitySpaces joins them with AND,
		/// so a row must match rule, client and original file name at once.
		/// </summary>
		public virtual bool LoadPageByIdImportRuleIdClientImportFileOriginalFileName(long idImportRule, long idClient, string importFileOriginalFileName, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ImportFileQuery query = new ImportFileQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where
			(
				query.IdImportRule == idImportRule,
				query.IdClient == idClient,
				query.ImportFileOriginalFileName == importFileOriginalFileName
			);

			return this.Load(query);
		}

		/// <summary>
		/// Counts with the same three conditions as the matching pager, so its result is the total
		/// that pages of that pager add up to.
		/// </summary>
		public virtual int GetRecordCountByIdImportRuleIdClientImportFileOriginalFileName(long idImportRule, long idClient, string importFileOriginalFileName)
		{
			DateTime queryStarted = DateTime.UtcNow;
			
			ImportFileQuery query = new ImportFileQuery();			
			query.es.CountAll = true;
										
			query.Where
			(
				query.IdImportRule == idImportRule,
				query.IdClient == idClient,
				query.ImportFileOriginalFileName == importFileOriginalFileName
			);
			int val = (int)query.ExecuteScalar();

			DateTime queryFinished = DateTime.UtcNow;
			
			ImportFile.LogDatabasePerformance(queryStarted, queryFinished, QueryTypes.RecordCount, val, this.Query.es.LastQuery);
			
			return val;
		}

		/// <summary>
		/// Ordered by column name rather than by order items; the filter is the same three-way
		/// match.
		/// </summary>
		public virtual bool LoadPageByIdImportRuleIdClientImportFileOriginalFileName(long idImportRule, long idClient, string importFileOriginalFileName, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ImportFileQuery query = new ImportFileQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where
			(
				query.IdImportRule == idImportRule,
				query.IdClient == idClient,
				query.ImportFileOriginalFileName == importFileOriginalFileName
			);

			return this.Load(query);
		}

		/// <summary>
		/// Dispatches on the connection's SqlAccessType exactly as LoadByImportFileStatus does.
		/// </summary>
		public virtual bool LoadByIdImportRuleIdClientImportFileOriginalFileName(long idImportRule, long idClient, string importFileOriginalFileName) 
		{
			if (this.es.Connection.SqlAccessType == global::EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
			{
				return this.LoadByIdImportRuleIdClientImportFileOriginalFileNameDynamic(idImportRule, idClient, importFileOriginalFileName);
			}

			return this.LoadByIdImportRuleIdClientImportFileOriginalFileNameStoredProcedure(idImportRule, idClient, importFileOriginalFileName);
		}
		
		/// <summary>
		/// Loads every matching row without paging; the file name has to match exactly as stored.
		/// </summary>
		private bool LoadByIdImportRuleIdClientImportFileOriginalFileNameDynamic(long idImportRule, long idClient, string importFileOriginalFileName)
		{
			ImportFileQuery query = new ImportFileQuery();
			
			query.Where
			(
				query.IdImportRule == idImportRule,
				query.IdClient == idClient,
				query.ImportFileOriginalFileName == importFileOriginalFileName
			);

			return this.Load(query);
		}

		/// <summary>
		/// Three named parameters, added in the order rule, client, file name, go to the procedure
		/// named by es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByIdImportRuleIdClientImportFileOriginalFileNameStoredProcedure(long idImportRule, long idClient, string importFileOriginalFileName)
		{
			global::EntitySpaces.Interfaces.esParameters parms = new global::EntitySpaces.Interfaces.esParameters();
			parms.Add("IdImportRule", idImportRule);
			parms.Add("IdClient", idClient);
			parms.Add("ImportFileOriginalFileName", importFileOriginalFileName);

			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion

		#region LoadPageByIdFileLocation

		/// <summary>
		/// Filters on IdFileLocation alone; paging and ordering follow LoadPageBy.
		/// </summary>
		public virtual bool LoadPageByIdFileLocation(long idFileLocation, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ImportFileQuery query = new ImportFileQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where(query.IdFileLocation == idFileLocation);

			return this.Load(query);
		}

		/// <summary>
		/// Counts the rows at one file location, without the collection's forced group.
		/// </summary>
		public virtual int GetRecordCountByIdFileLocation(long idFileLocation)
		{
			DateTime queryStarted = DateTime.UtcNow;
			
			ImportFileQuery query = new ImportFileQuery();			
			query.es.CountAll = true;
										
			query.Where(query.IdFileLocation == idFileLocation);
			int val = (int)query.ExecuteScalar();

			DateTime queryFinished = DateTime.UtcNow;
			
			ImportFile.LogDatabasePerformance(queryStarted, queryFinished, QueryTypes.RecordCount, val, this.Query.es.LastQuery);
			
			return val;
		}

		/// <summary>
		/// String-ordered pager for one file location; an empty columnName leaves ordering unset.
		/// </summary>
		public virtual bool LoadPageByIdFileLocation(long idFileLocation, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ImportFileQuery query = new ImportFileQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdFileLocation == idFileLocation);

			return this.Load(query);
		}

		/// <summary>
		/// Any access type other than DynamicSQL falls through to the stored-procedure path.
		/// </summary>
		public virtual bool LoadByIdFileLocation(long idFileLocation) 
		{
			if (this.es.Connection.SqlAccessType == global::EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
			{
				return this.LoadByIdFileLocationDynamic(idFileLocation);
			}

			return this.LoadByIdFileLocationStoredProcedure(idFileLocation);
		}
		
		/// <summary>
		/// Loads all rows at the location through Load(ImportFileQuery), so the forced group
		/// reaches every entity.
		/// </summary>
		private bool LoadByIdFileLocationDynamic(long idFileLocation)
		{
			ImportFileQuery query = new ImportFileQuery();
			
			query.Where(query.IdFileLocation == idFileLocation);

			return this.Load(query);
		}

		/// <summary>
		/// One parameter, named after the column, passed to the base Load overload.
		/// </summary>
		private bool LoadByIdFileLocationStoredProcedure(long idFileLocation)
		{
			global::EntitySpaces.Interfaces.esParameters parms = new global::EntitySpaces.Interfaces.esParameters();
			parms.Add("IdFileLocation", idFileLocation);

			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region LoadPageByImportFileStatusImportRuleTypeImportFileAttemptImportFileLastFailedReaonsImportFileDate

		/// <summary>
		/// All five conditions must hold at once. ImportFileDate is compared with ==, so the time
		/// of day must equal the stored value to whatever precision the column keeps; a date-only
		/// value matches only rows stored at midnight.
		/// </summary>
		public virtual bool LoadPageByImportFileStatusImportRuleTypeImportFileAttemptImportFileLastFailedReaonsImportFileDate(int importFileStatus, int importRuleType, int importFileAttempt, string importFileLastFailedReaons, System.DateTime importFileDate, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ImportFileQuery query = new ImportFileQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where
			(
				query.ImportFileStatus == importFileStatus,
				query.ImportRuleType == importRuleType,
				query.ImportFileAttempt == importFileAttempt,
				query.ImportFileLastFailedReaons == importFileLastFailedReaons,
				query.ImportFileDate == importFileDate
			);

			return this.Load(query);
		}

		/// <summary>
		/// Counts under the same five exact-match conditions, including the exact DateTime match.
		/// </summary>
		public virtual int GetRecordCountByImportFileStatusImportRuleTypeImportFileAttemptImportFileLastFailedReaonsImportFileDate(int importFileStatus, int importRuleType, int importFileAttempt, string importFileLastFailedReaons, System.DateTime importFileDate)
		{
			DateTime queryStarted = DateTime.UtcNow;
			
			ImportFileQuery query = new ImportFileQuery();			
			query.es.CountAll = true;
										
			query.Where
			(
				query.ImportFileStatus == importFileStatus,
				query.ImportRuleType == importRuleType,
				query.ImportFileAttempt == importFileAttempt,
				query.ImportFileLastFailedReaons == importFileLastFailedReaons,
				query.ImportFileDate == importFileDate
			);
			int val = (int)query.ExecuteScalar();

			DateTime queryFinished = DateTime.UtcNow;
			
			ImportFile.LogDatabasePerformance(queryStarted, queryFinished, QueryTypes.RecordCount, val, this.Query.es.LastQuery);
			
			return val;
		}

		/// <summary>
		/// Same five-column filter as the order-item pager, ordered by a column name instead.
		/// </summary>
		public virtual bool LoadPageByImportFileStatusImportRuleTypeImportFileAttemptImportFileLastFailedReaonsImportFileDate(int importFileStatus, int importRuleType, int importFileAttempt, string importFileLastFailedReaons, System.DateTime importFileDate, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ImportFileQuery query = new ImportFileQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where
			(
				query.ImportFileStatus == importFileStatus,
				query.ImportRuleType == importRuleType,
				query.ImportFileAttempt == importFileAttempt,
				query.ImportFileLastFailedReaons == importFileLastFailedReaons,
				query.ImportFileDate == importFileDate
			);

			return this.Load(query);
		}

		/// <summary>
		/// Chooses the dynamic or stored-procedure path from the connection's SqlAccessType.
		/// </summary>
		public virtual bool LoadByImportFileStatusImportRuleTypeImportFileAttemptImportFileLastFailedReaonsImportFileDate(int importFileStatus, int importRuleType, int importFileAttempt, string importFileLastFailedReaons, System.DateTime importFileDate) 
		{
			if (this.es.Connection.SqlAccessType == global::EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
			{
				return this.LoadByImportFileStatusImportRuleTypeImportFileAttemptImportFileLastFailedReaonsImportFileDateDynamic(importFileStatus, importRuleType, importFileAttempt, importFileLastFailedReaons, importFileDate);
			}

			return this.LoadByImportFileStatusImportRuleTypeImportFileAttemptImportFileLastFailedReaonsImportFileDateStoredProcedure(importFileStatus, importRuleType, importFileAttempt, importFileLastFailedReaons, importFileDate);
		}
		
		/// <summary>
		/// Loads every row matching all five values, with no paging.
		/// </summary>
		private bool LoadByImportFileStatusImportRuleTypeImportFileAttemptImportFileLastFailedReaonsImportFileDateDynamic(int importFileStatus, int importRuleType, int importFileAttempt, string importFileLastFailedReaons, System.DateTime importFileDate)
		{
			ImportFileQuery query = new ImportFileQuery();

			query.Where
			(
				query.ImportFileStatus == importFileStatus,
				query.ImportRuleType == importRuleType,
				query.ImportFileAttempt == importFileAttempt,
				query.ImportFileLastFailedReaons == importFileLastFailedReaons,
				query.ImportFileDate == importFileDate
			);

			return this.Load(query);
		}

		/// <summary>
		/// Five named parameters are passed, in column order, to the procedure named by
		/// es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByImportFileStatusImportRuleTypeImportFileAttemptImportFileLastFailedReaonsImportFileDateStoredProcedure(int importFileStatus, int importRuleType, int importFileAttempt, string importFileLastFailedReaons, System.DateTime importFileDate)
		{
			global::EntitySpaces.Interfaces.esParameters parms = new global::EntitySpaces.Interfaces.esParameters();
			parms.Add("ImportFileStatus", importFileStatus);
			parms.Add("ImportRuleType", importRuleType);
			parms.Add("ImportFileAttempt", importFileAttempt);
			parms.Add("ImportFileLastFailedReaons", importFileLastFailedReaons);
			parms.Add("ImportFileDate", importFileDate);

			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region LoadPageByIdImportRuleIdManifest

		/// <summary>
		/// Filters on rule and manifest together; both must match.
		/// </summary>
		public virtual bool LoadPageByIdImportRuleIdManifest(long idImportRule, long idManifest, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ImportFileQuery query = new ImportFileQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where
			(
				query.IdImportRule == idImportRule,
				query.IdManifest == idManifest
			);

			return this.Load(query);
		}

		/// <summary>
		/// Counts rows for one rule and manifest pair, without the collection's forced group.
		/// </summary>
		public virtual int GetRecordCountByIdImportRuleIdManifest(long idImportRule, long idManifest)
		{
			DateTime queryStarted = DateTime.UtcNow;
			
			ImportFileQuery query = new ImportFileQuery();			
			query.es.CountAll = true;
										
			query.Where
			(
				query.IdImportRule == idImportRule,
				query.IdManifest == idManifest
			);
			int val = (int)query.ExecuteScalar();

			DateTime queryFinished = DateTime.UtcNow;
			
			ImportFile.LogDatabasePerformance(queryStarted, queryFinished, QueryTypes.RecordCount, val, this.Query.es.LastQuery);
			
			return val;
		}

		/// <summary>
		/// String-ordered pager for the rule and manifest pair.
		/// </summary>
		public virtual bool LoadPageByIdImportRuleIdManifest(long idImportRule, long idManifest, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ImportFileQuery query = new ImportFileQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where
			(
				query.IdImportRule == idImportRule,
				query.IdManifest == idManifest
			);

			return this.Load(query);
		}

		/// <summary>
		/// Any access type other than DynamicSQL takes the stored-procedure path.
		/// </summary>
		public virtual bool LoadByIdImportRuleIdManifest(long idImportRule, long idManifest) 
		{
			if (this.es.Connection.SqlAccessType == global::EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
			{
				return this.LoadByIdImportRuleIdManifestDynamic(idImportRule, idManifest);
			}

			return this.LoadByIdImportRuleIdManifestStoredProcedure(idImportRule, idManifest);
		}
		
		/// <summary>
		/// Loads all rows for the pair through Load(ImportFileQuery).
		/// </summary>
		private bool LoadByIdImportRuleIdManifestDynamic(long idImportRule, long idManifest)
		{
			ImportFileQuery query = new ImportFileQuery();
			
			query.Where
			(
				query.IdImportRule == idImportRule,
				query.IdManifest == idManifest
			);

			return this.Load(query);
		}

		/// <summary>
		/// Two named parameters go to the base Load overload, which bypasses the logging in
		/// Load(ImportFileQuery).
		/// </summary>
		private bool LoadByIdImportRuleIdManifestStoredProcedure(long idImportRule, long idManifest)
		{
			global::EntitySpaces.Interfaces.esParameters parms = new global::EntitySpaces.Interfaces.esParameters();
			parms.Add("IdImportRule", idImportRule);
			parms.Add("IdManifest", idManifest);

			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region LoadPageByIdImportRuleIdClientImportFileStatusImportFileDate

		/// <summary>
		/// Four conditions combined with AND. The date comparison is exact, as in the five-column
		/// filter above.
		/// </summary>
		public virtual bool LoadPageByIdImportRuleIdClientImportFileStatusImportFileDate(long idImportRule, long idClient, int importFileStatus, System.DateTime importFileDate, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ImportFileQuery query = new ImportFileQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where
			(
				query.IdImportRule == idImportRule,
				query.IdClient == idClient,
				query.ImportFileStatus == importFileStatus,
				query.ImportFileDate == importFileDate
			);

			return this.Load(query);
		}

		/// <summary>
		/// Counts rows matching all four values, without the collection's forced group.
		/// </summary>
		public virtual int GetRecordCountByIdImportRuleIdClientImportFileStatusImportFileDate(long idImportRule, long idClient, int importFileStatus, System.DateTime importFileDate)
		{
			DateTime queryStarted = DateTime.UtcNow;
			
			ImportFileQuery query = new ImportFileQuery();			
			query.es.CountAll = true;
										
			query.Where
			(
				query.IdImportRule == idImportRule,
				query.IdClient == idClient,
				query.ImportFileStatus == importFileStatus,
				query.ImportFileDate == importFileDate
			);
			int val = (int)query.ExecuteScalar();

			DateTime queryFinished = DateTime.UtcNow;
			
			ImportFile.LogDatabasePerformance(queryStarted, queryFinished, QueryTypes.RecordCount, val, this.Query.es.LastQuery);
			
			return val;
		}

		/// <summary>
		/// String-ordered pager over the same four conditions; an empty columnName skips ordering.
		/// </summary>
		public virtual bool LoadPageByIdImportRuleIdClientImportFileStatusImportFileDate(long idImportRule, long idClient, int importFileStatus, System.DateTime importFileDate, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ImportFileQuery query = new ImportFileQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where
			(
				query.IdImportRule == idImportRule,
				query.IdClient == idClient,
				query.ImportFileStatus == importFileStatus,
				query.ImportFileDate == importFileDate
			);

			return this.Load(query);
		}

		/// <summary>
		/// Dispatches on SqlAccessType like the other LoadBy methods.
		/// </summary>
		public virtual bool LoadByIdImportRuleIdClientImportFileStatusImportFileDate(long idImportRule, long idClient, int importFileStatus, System.DateTime importFileDate) 
		{
			if (this.es.Connection.SqlAccessType == global::EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
			{
				return this.LoadByIdImportRuleIdClientImportFileStatusImportFileDateDynamic(idImportRule, idClient, importFileStatus, importFileDate);
			}

			return this.LoadByIdImportRuleIdClientImportFileStatusImportFileDateStoredProcedure(idImportRule, idClient, importFileStatus, importFileDate);
		}
		
		/// <summary>
		/// Loads every row matching the four values, with no paging.
		/// </summary>
		private bool LoadByIdImportRuleIdClientImportFileStatusImportFileDateDynamic(long idImportRule, long idClient, int importFileStatus, System.DateTime importFileDate)
		{
			ImportFileQuery query = new ImportFileQuery();

			query.Where
			(
				query.IdImportRule == idImportRule,
				query.IdClient == idClient,
				query.ImportFileStatus == importFileStatus,
				query.ImportFileDate == importFileDate
			);

			return this.Load(query);
		}

		/// <summary>
		/// Four named parameters, in column order, passed to the procedure named by
		/// es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByIdImportRuleIdClientImportFileStatusImportFileDateStoredProcedure(long idImportRule, long idClient, int importFileStatus, System.DateTime importFileDate)
		{
			global::EntitySpaces.Interfaces.esParameters parms = new global::EntitySpaces.Interfaces.esParameters();
			parms.Add("IdImportRule", idImportRule);
			parms.Add("IdClient", idClient);
			parms.Add("ImportFileStatus", importFileStatus);
			parms.Add("ImportFileDate", importFileDate);

			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		

		/// <summary>
		/// Hidden from designer property grids. The query is built lazily and shares its field with
		/// GetDynamicQuery, so whichever runs first creates it; a later Load replaces it with the
		/// query passed in.
		/// </summary>
		[BrowsableAttribute( false )]
		public ImportFileQuery Query
		{
			get
			{
				// A freshly made query is wired through InitQuery before it is returned, so it has
				// its load delegate and a connection.
				if(query == null)
				{
					query = new ImportFileQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}

		/// <summary>
		/// Loads whatever the query selects and makes it the collection's current query. The order
		/// matters: the query is stored first so that Query and GetDynamicQuery return it, and the
		/// database groups are settled before InitQuery and the load run. A query with no group
		/// takes the one set earlier by ForceDataBaseGroup on this collection.
		/// </summary>
		public bool Load(ImportFileQuery query)
		{
			DateTime queryStarted = DateTime.UtcNow;
			
			this.query = query;
			
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group.
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			this.InitQuery(this.query);

			// By now this.query holds the passed query, so the property returns it instead of
			// building a new one.
			bool val = this.Query.Load();
			
			DateTime queryFinished = DateTime.UtcNow;
			
			// The row figure logged is the collection's Count after loading.
			ImportFile.LogDatabasePerformance(queryStarted, queryFinished, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Only a positive group is pushed down; with group 0 each entity keeps its own
			// setting.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (ImportFile entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			
			return val;
		}
		
		/// <summary>
		/// The base class reaches the current query through here; it is created and wired the same
		/// way as in Query.
		/// </summary>
		override protected global::EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new ImportFileQuery();
				this.InitQuery(query);
			}
			return query;
		}
		/// <summary>
		/// The load delegate is set on every call, but the connection only when the query has none,
		/// so a query that already carries its own connection keeps it.
		/// </summary>
		protected void InitQuery(ImportFileQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		/// <summary>
		/// The cast throws InvalidCastException if the base passes a query that is not an
		/// ImportFileQuery.
		/// </summary>
		protected override void HookupQuery(global::EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((ImportFileQuery)query);
		}
		#region Fields

		/// <summary>
		/// Defaults to 0. It is set by ForceDataBaseGroup and replaced by the query's value on a
		/// Load whose query carries a forced group.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// Holds the collection's current query: null until Query or GetDynamicQuery first runs,
		/// then replaced on each Load(ImportFileQuery).
		/// </summary>
		private ImportFileQuery query;

		#endregion
	}
}
