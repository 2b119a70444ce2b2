using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Base collection for RateServiceRoute rows. Each loader builds a fresh query, and Load adopts
	/// that query and its database group; a query with no forced group first takes the collection's.
	/// </summary>
	[Serializable]
	abstract public class esRateServiceRouteCollection : esEntityCollection<RateServiceRoute>
	{	
		/// <summary>
		/// Zero means no forced group. Load passes this to a query with no forced group, then copies
		/// the query's group back; only values above zero are pushed down to the loaded entities.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private RateServiceRouteQuery query;
		#region Constructor
		
		public esRateServiceRouteCollection()
		{
			// At construction forceDatabaseGroup is still zero, so the first connection name is
			// the default read-write one for the default group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "RateServiceRoute", "Constructor");
		}

		/// <summary>
		/// Changes the group for later work through this collection's own connection. The count
		/// methods pass it to their new queries, and Load passes it to a query with no forced group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The connection name has to be recomputed here, because it was fixed in the
			// constructor while the group was still zero.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "RateServiceRoute", "ForceDataBaseGroup");
		}

		#endregion
	
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return RateServiceRouteMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "RateServiceRouteCollection";
		}	
		
		#region Query Logic
		
		/// <summary>
		/// 	Loads a collection of RateServiceRoute object by calling the
		/// 	this.es.Connection.LoadPageBy.
		/// </summary>
		/// <param name="pageSize">
		/// 	The PageSize for this ad-hoc query.
		/// </param>
		/// <param name="pageNumber">
		/// 	The PageNumber for this ad-hoc query.
		/// </param>  
		/// <param name="orderByItem">
		/// 	An esOrderByItem can be passed to specify the ordering of the data.
		/// </param>
		/// <returns>
		/// 	A boolean true or false to signifying success or failure.
		/// </returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RateServiceRouteQuery qry = new RateServiceRouteQuery();

			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;

			// An empty params array means the rows come back with no ORDER BY, so the order inside
			// a page is whatever the database returns.
			if (orderByItem.Length > 0)
				qry.OrderBy(orderByItem);

			return this.Load(qry);
		}

		/// <summary>
		/// 	Loads a collection of RateServiceRoute object by calling the
		/// 	this.es.Connection.LoadPageBy.
		/// </summary>
		/// <param name="pageSize">
		/// 	The PageSize for this ad-hoc query.
		/// </param>
		/// <param name="pageNumber">
		/// 	The PageNumber for this ad-hoc query.
		/// </param>  
		/// <param name="columnName">
		/// 	A column name as a string that the .
		/// </param>
		/// <param name="direction">
		/// 	Either esOrderByDirection.Ascending or esOrderByDirection.Descending
		/// </param>  
		/// <returns>
		/// 	A boolean true or false to signifying success or failure.
		/// </returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			RateServiceRouteQuery qry = new RateServiceRouteQuery();

			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
			
			// Ordering is skipped only for an empty string. A null column name is not equal to
			// string.Empty and still reaches OrderBy.
			if (columnName != string.Empty)
				qry.OrderBy(columnName, direction);

			return this.Load(qry);
		}

		public virtual int GetRecordCount()
		{
			DateTime dtStart = DateTime.UtcNow;

			RateServiceRouteQuery qry = new RateServiceRouteQuery();
			// The count query takes the collection's group, as the filtered counts do.
			qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			qry.es.CountAll = true;
			// With CountAll set, ExecuteScalar returns the row count, and the cast assumes it fits
			// in an int.
			int count = (int)qry.ExecuteScalar();

			DateTime dtEnd = DateTime.UtcNow;

			// The SQL text logged here is taken from this.Query, which is the collection's last
			// loaded query and not qry. If no query has been loaded yet, the getter creates an
			// empty one.
			RateServiceRoute.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
				
			return count;
		}
		
		/// <summary>
		/// 	Loads a collection of RateServiceRoute object by calling the
		/// 	this.es.Connection.LoadPageBy.
		/// </summary>
		/// <param name="pageSize">
		/// 	The PageSize for this ad-hoc query.
		/// </param>
		/// <param name="pageNumber">
		/// 	The PageNumber for this ad-hoc query.
		/// </param>  
		/// <param name="orderByItem">
		/// 	An esOrderByItem can be passed to specify the ordering of the data.
		/// </param>
		/// <returns>
		/// 	A boolean true or false to signifying success or failure.
		/// </returns>
		public virtual bool LoadPageByIdRateServiceTypeFromIdZoneToIdZone(System.Int64 idRateServiceType, System.Int64 fromIdZone, System.Int64 toIdZone, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RateServiceRouteQuery qry = new RateServiceRouteQuery();

			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
				qry.OrderBy(orderByItem);

			// All three conditions go into one Where call, so they are combined with AND.
			qry.Where(qry.IdRateServiceType == idRateServiceType, qry.FromIdZone == fromIdZone, qry.ToIdZone == toIdZone);
				
			return this.Load(qry);
		}

		public virtual int GetRecordCountByIdRateServiceTypeFromIdZoneToIdZone(System.Int64 idRateServiceType, System.Int64 fromIdZone, System.Int64 toIdZone)
		{
			DateTime dtStart = DateTime.UtcNow;

			RateServiceRouteQuery qry = new RateServiceRouteQuery();
			
			qry.es.CountAll = true;
			
			if (this.forceDatabaseGroup > 0) qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			qry.Where(qry.IdRateServiceType == idRateServiceType, qry.FromIdZone == fromIdZone, qry.ToIdZone == toIdZone);
			
			int count = (int)qry.ExecuteScalar();

			DateTime dtEnd = DateTime.UtcNow;

			// As in GetRecordCount, the logged SQL comes from the collection's Query and not from
			// this count.
			RateServiceRoute.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
				
			return count;
		}
		
		/// <summary>
		/// 	Loads a collection of RateServiceRoute object by calling the
		/// 	this.es.Connection.LoadPageBy.
		/// </summary>
		/// <param name="pageSize">
		/// 	The PageSize for this ad-hoc query.
		/// </param>
		/// <param name="pageNumber">
		/// 	The PageNumber for this ad-hoc query.
		/// </param>  
		/// <param name="columnName">
		/// 	A column name as a string that the .
		/// </param>
		/// <param name="direction">
		/// 	Either esOrderByDirection.Ascending or esOrderByDirection.Descending
		/// </param>  
		/// <returns>
		/// 	A boolean true or false to signifying success or failure.
		/// </returns>
		public virtual bool LoadPageByIdRateServiceTypeFromIdZoneToIdZone(System.Int64 idRateServiceType, System.Int64 fromIdZone, System.Int64 toIdZone, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			RateServiceRouteQuery qry = new RateServiceRouteQuery();

			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
				qry.OrderBy(columnName, direction);

			qry.Where(qry.IdRateServiceType == idRateServiceType, qry.FromIdZone == fromIdZone, qry.ToIdZone == toIdZone);
				
			return this.Load(qry);
		}
		
		/// <summary>
		/// 	Loads a collection of RateServiceRoute object by calling the
		/// 	this.es.Connection.LoadByPrimaryKey.
		/// </summary>
        /// <param name="idRateServiceType"></param>
        /// <param name="fromIdZone"></param>
        /// <param name="toIdZone"></param>  
        /// <returns>
		/// 	A boolean true or false to signifying success or failure.
		/// </returns>
		public virtual bool LoadByIdRateServiceTypeFromIdZoneToIdZone(System.Int64 idRateServiceType, System.Int64 fromIdZone, System.Int64 toIdZone)
		{
			// Either access type ends in the same dynamic query, as no stored procedure loads by
			// these columns.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdRateServiceTypeFromIdZoneToIdZoneDynamic(idRateServiceType, fromIdZone, toIdZone);
			else
				return this.LoadByIdRateServiceTypeFromIdZoneToIdZoneStoredProcedure(idRateServiceType, fromIdZone, toIdZone);
		}
		
		private bool LoadByIdRateServiceTypeFromIdZoneToIdZoneDynamic(System.Int64 idRateServiceType, System.Int64 fromIdZone, System.Int64 toIdZone)
		{
			RateServiceRouteQuery qry = new RateServiceRouteQuery();
			
						qry.Where(qry.IdRateServiceType == idRateServiceType, qry.FromIdZone == fromIdZone, qry.ToIdZone == toIdZone);
			
			return this.Load(qry);
		}
		
		private bool LoadByIdRateServiceTypeFromIdZoneToIdZoneStoredProcedure(System.Int64 idRateServiceType, System.Int64 fromIdZone, System.Int64 toIdZone)
		{
			// These columns are not keys of the primary-key procedure, so the dynamic query is used.
			return this.LoadByIdRateServiceTypeFromIdZoneToIdZoneDynamic(idRateServiceType, fromIdZone, toIdZone);
		}
		
		/// <summary>
		/// 	Loads a collection of RateServiceRoute object by calling the
		/// 	this.es.Connection.LoadPageBy.
		/// </summary>
		/// <param name="pageSize">
		/// 	The PageSize for this ad-hoc query.
		/// </param>
		/// <param name="pageNumber">
		/// 	The PageNumber for this ad-hoc query.
		/// </param>  
		/// <param name="orderByItem">
		/// 	An esOrderByItem can be passed to specify the ordering of the data.
		/// </param>
		/// <returns>
		/// 	A boolean true or false to signifying success or failure.
		/// </returns>
		public virtual bool LoadPageByIdClientIdRateServiceTypeRateServiceRouteStatus(System.Int64 idClient, System.Int64 idRateServiceType, System.Int32 rateServiceRouteStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RateServiceRouteQuery qry = new RateServiceRouteQuery();

			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
				qry.OrderBy(orderByItem);

			qry.Where(qry.IdClient == idClient, qry.IdRateServiceType == idRateServiceType, qry.RateServiceRouteStatus == rateServiceRouteStatus);
				
			return this.Load(qry);
		}

		public virtual int GetRecordCountByIdClientIdRateServiceTypeRateServiceRouteStatus(System.Int64 idClient, System.Int64 idRateServiceType, System.Int32 rateServiceRouteStatus)
		{
			DateTime dtStart = DateTime.UtcNow;

			RateServiceRouteQuery qry = new RateServiceRouteQuery();
			
			qry.es.CountAll = true;
			
			if (this.forceDatabaseGroup > 0) qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			qry.Where(qry.IdClient == idClient, qry.IdRateServiceType == idRateServiceType, qry.RateServiceRouteStatus == rateServiceRouteStatus);
			
			int count = (int)qry.ExecuteScalar();

			DateTime dtEnd = DateTime.UtcNow;

			RateServiceRoute.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
				
			return count;
		}
		
		/// <summary>
		/// 	Loads a collection of RateServiceRoute object by calling the
		/// 	this.es.Connection.LoadPageBy.
		/// </summary>
		/// <param name="pageSize">
		/// 	The PageSize for this ad-hoc query.
		/// </param>
		/// <param name="pageNumber">
		/// 	The PageNumber for this ad-hoc query.
		/// </param>  
		/// <param name="columnName">
		/// 	A column name as a string that the .
		/// </param>
		/// <param name="direction">
		/// 	Either esOrderByDirection.Ascending or esOrderByDirection.Descending
		/// </param>  
		/// <returns>
		/// 	A boolean true or false to signifying success or failure.
		/// </returns>
		public virtual bool LoadPageByIdClientIdRateServiceTypeRateServiceRouteStatus(System.Int64 idClient, System.Int64 idRateServiceType, System.Int32 rateServiceRouteStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			RateServiceRouteQuery qry = new RateServiceRouteQuery();

			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
				qry.OrderBy(columnName, direction);

			qry.Where(qry.IdClient == idClient, qry.IdRateServiceType == idRateServiceType, qry.RateServiceRouteStatus == rateServiceRouteStatus);
				
			return this.Load(qry);
		}
		
		/// <summary>
		/// 	Loads a collection of RateServiceRoute object by calling the
		/// 	this.es.Connection.LoadByPrimaryKey.
		/// </summary>
        /// <param name="idClient"></param>
        /// <param name="idRateServiceType"></param>
        /// <param name="rateServiceRouteStatus"></param>  
        /// <returns>
		/// 	A boolean true or false to signifying success or failure.
		/// </returns>
		public virtual bool LoadByIdClientIdRateServiceTypeRateServiceRouteStatus(System.Int64 idClient, System.Int64 idRateServiceType, System.Int32 rateServiceRouteStatus)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientIdRateServiceTypeRateServiceRouteStatusDynamic(idClient, idRateServiceType, rateServiceRouteStatus);
			else
				return this.LoadByIdClientIdRateServiceTypeRateServiceRouteStatusStoredProcedure(idClient, idRateServiceType, rateServiceRouteStatus);
		}
		
		private bool LoadByIdClientIdRateServiceTypeRateServiceRouteStatusDynamic(System.Int64 idClient, System.Int64 idRateServiceType, System.Int32 rateServiceRouteStatus)
		{
			RateServiceRouteQuery qry = new RateServiceRouteQuery();
			
						qry.Where(qry.IdClient == idClient, qry.IdRateServiceType == idRateServiceType, qry.RateServiceRouteStatus == rateServiceRouteStatus);
			
			return this.Load(qry);
		}
		
		private bool LoadByIdClientIdRateServiceTypeRateServiceRouteStatusStoredProcedure(System.Int64 idClient, System.Int64 idRateServiceType, System.Int32 rateServiceRouteStatus)
		{
			// These columns are not keys of the primary-key procedure, so the dynamic query is used.
			return this.LoadByIdClientIdRateServiceTypeRateServiceRouteStatusDynamic(idClient, idRateServiceType, rateServiceRouteStatus);
		}
		
		/// <summary>
		/// 	Loads a collection of RateServiceRoute object by calling the
		/// 	this.es.Connection.LoadPageBy.
		/// </summary>
		/// <param name="pageSize">
		/// 	The PageSize for this ad-hoc query.
		/// </param>
		/// <param name="pageNumber">
		/// 	The PageNumber for this ad-hoc query.
		/// </param>  
		/// <param name="orderByItem">
		/// 	An esOrderByItem can be passed to specify the ordering of the data.
		/// </param>
		/// <returns>
		/// 	A boolean true or false to signifying success or failure.
		/// </returns>
		public virtual bool LoadPageByIdRateSchedule(System.Int64 idRateSchedule, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RateServiceRouteQuery qry = new RateServiceRouteQuery();

			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
				qry.OrderBy(orderByItem);

			qry.Where(qry.IdRateSchedule == idRateSchedule);
				
			return this.Load(qry);
		}

		public virtual int GetRecordCountByIdRateSchedule(System.Int64 idRateSchedule)
		{
			DateTime dtStart = DateTime.UtcNow;

			RateServiceRouteQuery qry = new RateServiceRouteQuery();
			
			qry.es.CountAll = true;
			
			if (this.forceDatabaseGroup > 0) qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			qry.Where(qry.IdRateSchedule == idRateSchedule);
			
			int count = (int)qry.ExecuteScalar();

			DateTime dtEnd = DateTime.UtcNow;

			RateServiceRoute.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
				
			return count;
		}
		
		/// <summary>
		/// 	Loads a collection of RateServiceRoute object by calling the
		/// 	this.es.Connection.LoadPageBy.
		/// </summary>
		/// <param name="pageSize">
		/// 	The PageSize for this ad-hoc query.
		/// </param>
		/// <param name="pageNumber">
		/// 	The PageNumber for this ad-hoc query.
		/// </param>  
		/// <param name="columnName">
		/// 	A column name as a string that the .
		/// </param>
		/// <param name="direction">
		/// 	Either esOrderByDirection.Ascending or esOrderByDirection.Descending
		/// </param>  
		/// <returns>
		/// 	A boolean true or false to signifying success or failure.
		/// </returns>
		public virtual bool LoadPageByIdRateSchedule(System.Int64 idRateSchedule, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			RateServiceRouteQuery qry = new RateServiceRouteQuery();

			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
				qry.OrderBy(columnName, direction);

			qry.Where(qry.IdRateSchedule == idRateSchedule);
				
			return this.Load(qry);
		}
		
		/// <summary>
		/// 	Loads a collection of RateServiceRoute object by calling the
		/// 	this.es.Connection.LoadByPrimaryKey.
		/// </summary>
        /// <param name="idRateSchedule"></param>  
        /// <returns>
		/// 	A boolean true or false to signifying success or failure.
		/// </returns>
		public virtual bool LoadByIdRateSchedule(System.Int64 idRateSchedule)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdRateScheduleDynamic(idRateSchedule);
			else
				return this.LoadByIdRateScheduleStoredProcedure(idRateSchedule);
		}
		
		private bool LoadByIdRateScheduleDynamic(System.Int64 idRateSchedule)
		{
			RateServiceRouteQuery qry = new RateServiceRouteQuery();
			
						qry.Where(qry.IdRateSchedule == idRateSchedule);
			
			return this.Load(qry);
		}
		
		private bool LoadByIdRateScheduleStoredProcedure(System.Int64 idRateSchedule)
		{
			// The schedule id is not a key of the primary-key procedure, so the dynamic query is used.
			return this.LoadByIdRateScheduleDynamic(idRateSchedule);
		}
		
		#endregion
		
		#region Dynamic Query
		[BrowsableAttribute( false )]
		public RateServiceRouteQuery Query
		{
			get
			{
				// Created lazily so that a collection that is never queried does not build a
				// query. The collection's connection is attached through InitQuery.
				if (this.query == null)
				{
					this.query = new RateServiceRouteQuery();
					this.InitQuery(this.query);
				}

				return this.query;				
			}
		}

		/// <summary>
		/// 	Loads a EntityCollection using a RateServiceRouteQuery.
		/// </summary>
		/// <param name="query">
		/// 	RateServiceRouteQuery to load the object.
		/// </param>  
		/// <returns>
		/// 	A boolean true or false to signifying success or failure.
		/// </returns>
		public bool Load(RateServiceRouteQuery query)
		{
 			// Timing starts before InitQuery, so any connection setup done there is counted in the
 			// logged duration.
 			DateTime dtStart = DateTime.UtcNow;

			// The given query replaces the stored one, so later reads of Query and LastQuery refer
			// to this load.
			this.query = query;
			
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group.
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			// InitQuery leaves the connection alone if the query already has one. The query's own
			// connection therefore wins over the collection's connection.
			this.InitQuery(this.query);
			bool loadResult = this.Query.Load();

			// Performance Logger
			DateTime dtEnd = DateTime.UtcNow;
			// The rows are counted after the load, so the logged count is the number of rows
			// actually in the collection.
			RateServiceRoute.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// force the database group on the objects inside the collection
			if (this.forceDatabaseGroup > 0)
			{
				// Each entity is given the group so that its later saves or reloads go to the same
				// database group it was read from.
				foreach (RateServiceRoute obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);						
				}
			}

			return loadResult;
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new RateServiceRouteQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}
	
		protected void InitQuery(RateServiceRouteQuery query)
		{
			// The load callback is what fills this collection from the query's results. Without
			// it, Load would not populate the collection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// The collection's connection is used only as a fallback when the query has none.
			if (!query.es2.HasConnection)
				query.es2.Connection = this.es.Connection;
		}
	
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((RateServiceRouteQuery)query);
		}
		
		
		#endregion # Dynamic Query
	}
}
