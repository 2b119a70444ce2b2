/*
 * Loads RateServiceType rows into a typed collection, either by page with optional ordering or
 * filtered on schedule, service level and status, and counts rows with the same filter. Every load
 * goes through Load(RateServiceTypeQuery). That method hooks the query to this collection, settles
 * which database group the query and the collection use, runs the query, logs its timing through
 * RateServiceType.LogDatabasePerformance, and passes a forced group on to each loaded entity. The
 * collection starts on the read-write SQL1 connection for group 0, and ForceDataBaseGroup resolves
 * the name again whenever the group changes.
 */
using DataAccess;
using System;
using System.Data;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateServiceTypeCollection : esEntityCollection<RateServiceType>
	{
		/// <summary>
		/// Zero means no forced group; any positive value is pushed to queries and to loaded
		/// entities.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private RateServiceTypeQuery query;

		public esRateServiceTypeCollection()
		{
			// Field initializers run before this body, so the name is resolved here for group 0.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServiceType", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// Resolves the connection name again for the new group. Entities already loaded are
			// not touched by this call.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServiceType", "ForceDataBaseGroup");
		}

		#region Meta

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return RateServiceTypeMetadata.Meta(); }
		}

		#endregion

		protected override string GetCollectionName()
		{
			return "RateServiceTypeCollection";
		}

		/// <summary>
		/// An empty orderByItem array leaves the query unordered. The page still goes through Load,
		/// so group handling and logging apply.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RateServiceTypeQuery query = new RateServiceTypeQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			RateServiceTypeQuery query = new RateServiceTypeQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only the empty string skips ordering; a null column name is still passed to OrderBy.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}

		public virtual Int32 GetRecordCount()
		{
			DateTime dtStarted = System.DateTime.UtcNow;

			RateServiceTypeQuery query = new RateServiceTypeQuery();
			// This call happens even for group 0, and it switches the count query from its
			// read-only default to the read-write SQL1 name.
			query.ForceDataBaseGroup(forceDatabaseGroup);

			// With CountAll set, ExecuteScalar returns the row count, which is cast here to Int32.
			query.es.CountAll = true;
			Int32 recordCount = (Int32)query.ExecuteScalar();

			DateTime dtStopped = System.DateTime.UtcNow;
			RateServiceType.LogDatabasePerformance(
				dtStarted,
				dtStopped,
				QueryTypes.RecordCount,
				recordCount,
				Query.es.LastQuery);


			return recordCount;
		}



		#region LoadByIdRateScheduleIdRateServiceLevelRateServiceTypeStatus

		public virtual bool LoadPageByIdRateScheduleIdRateServiceLevelRateServiceTypeStatus(long idRateSchedule, long idRateServiceLevel, int rateServiceTypeStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RateServiceTypeQuery query = new RateServiceTypeQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}


			// All three Where conditions must match; paging and ordering apply to the rows that
			// remain.
			query.Where(query.IdRateSchedule == idRateSchedule, query.IdRateServiceLevel == idRateServiceLevel, query.RateServiceTypeStatus == rateServiceTypeStatus);
			return this.Load(query);
		}

		/// <summary>
		/// This count forwards forceDatabaseGroup to its query, so it runs on the same group as
		/// the collection's loads.
		/// </summary>
		public virtual Int32 GetRecordCountByIdRateScheduleIdRateServiceLevelRateServiceTypeStatus(long idRateSchedule, long idRateServiceLevel, int rateServiceTypeStatus)
		{
			DateTime dtStarted = System.DateTime.UtcNow;

			RateServiceTypeQuery query = new RateServiceTypeQuery();
			// Unlike GetRecordCount, a group of 0 is not forwarded here, so this count stays on
			// the query's read-only connection.
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);

			query.es.CountAll = true;
			query.Where(query.IdRateSchedule == idRateSchedule, query.IdRateServiceLevel == idRateServiceLevel, query.RateServiceTypeStatus == rateServiceTypeStatus);

			Int32 recordCount = (Int32)query.ExecuteScalar();

			DateTime dtStopped = System.DateTime.UtcNow;
			RateServiceType.LogDatabasePerformance(
				dtStarted,
				dtStopped,
				QueryTypes.RecordCount,
				recordCount,
				Query.es.LastQuery);


			return recordCount;
		}

		public virtual bool LoadPageByIdRateScheduleIdRateServiceLevelRateServiceTypeStatus(long idRateSchedule, long idRateServiceLevel, int rateServiceTypeStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			RateServiceTypeQuery query = new RateServiceTypeQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.IdRateSchedule == idRateSchedule, query.IdRateServiceLevel == idRateServiceLevel, query.RateServiceTypeStatus == rateServiceTypeStatus);
			return this.Load(query);
		}

		public virtual bool LoadByIdRateScheduleIdRateServiceLevelRateServiceTypeStatus(long idRateSchedule, long idRateServiceLevel, int rateServiceTypeStatus)
		{
			// Dynamic SQL builds the filtered query. Any other access type calls the procedure
			// named by spLoadByPrimaryKey with the three values as named parameters.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdRateScheduleIdRateServiceLevelRateServiceTypeStatusDynamic(idRateSchedule, idRateServiceLevel, rateServiceTypeStatus);
			else
				return LoadByIdRateScheduleIdRateServiceLevelRateServiceTypeStatusStoredProcedure(idRateSchedule, idRateServiceLevel, rateServiceTypeStatus);
		}

		private bool LoadByIdRateScheduleIdRateServiceLevelRateServiceTypeStatusDynamic(long idRateSchedule, long idRateServiceLevel, int rateServiceTypeStatus)
		{
			RateServiceTypeQuery query = new RateServiceTypeQuery();
			query.Where(query.IdRateSchedule == idRateSchedule, query.IdRateServiceLevel == idRateServiceLevel, query.RateServiceTypeStatus == rateServiceTypeStatus);
			return Load(query);
		}

		private bool LoadByIdRateScheduleIdRateServiceLevelRateServiceTypeStatusStoredProcedure(long idRateSchedule, long idRateServiceLevel, int rateServiceTypeStatus)
		{
			esParameters parms = new esParameters();
			// The parameter names match the column names in RateServiceTypeMetadata.
			parms.Add("IdRateSchedule", idRateSchedule);
			parms.Add("IdRateServiceLevel", idRateServiceLevel);
			parms.Add("RateServiceTypeStatus", rateServiceTypeStatus);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion

		#region Query Logic
		[BrowsableAttribute(false)]
		public RateServiceTypeQuery Query
		{
			get
			{
				// Created lazily and hooked to this collection on first use; Load replaces it with
				// the query it is given.
				if (this.query == null)
				{
					this.query = new RateServiceTypeQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		public bool Load(RateServiceTypeQuery query)
		{
			DateTime dtStarted = System.DateTime.UtcNow;

			// Stored first so that the Query property used below runs and logs this query rather
			// than an older one.
			this.query = query;
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group.
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// Example: collection group 2 with query group 0 gives 2 for both; collection 0 with
			// query 3 leaves both at 3; collection 2 with query 3 ends at 3 for both, because the
			// query's value wins.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			// Sets the load delegate, and lends this collection's connection only when the query
			// has none of its own.
			InitQuery(this.query);
			bool retVal = Query.Load();
			DateTime dtStopped = System.DateTime.UtcNow;
			// The logged row count is this.Count, the number of rows now in the collection.
			RateServiceType.LogDatabasePerformance(
				dtStarted,
				dtStopped,
				QueryTypes.Load,
				this.Count,
				Query.es.LastQuery);

			// Each loaded entity is given the same forced group, so it carries the group its row
			// was read from.
			if ((forceDatabaseGroup > 0))
			{
				foreach (RateServiceType entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}

			return retVal;
		}

		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			// Same lazy creation as the Query property, used by the base class.
			if (this.query == null)
			{
				this.query = new RateServiceTypeQuery();
				this.InitQuery(query);
			}

			return query;
		}

		protected void InitQuery(RateServiceTypeQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if any other query type is passed in.
			this.InitQuery((RateServiceTypeQuery)query);
		}
		#endregion

	}
}
