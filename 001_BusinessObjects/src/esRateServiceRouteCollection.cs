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
	/// that query and its database group, so the collection's connection follows whatever query was
	/// loaded last.
	/// </summary>
	[Serializable]
	abstract public class esRateServiceRouteCollection : esEntityCollection<RateServiceRoute>
	{	
		/// <summary>
		/// Zero means no forced group. Load copies this from the query it is given, and only values
		/// above zero are pushed down to the loaded entities.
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
		/// Changes the group for later work through this collection's own connection. The paging
		/// and count loaders build new queries that keep group zero, and Load then overwrites this
		/// field from that query.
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
			// This is the only count method that passes the collection's group on to its query.
			// The other counts run on the default group of a new query.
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
			// Dynamic SQL builds a WHERE clause. Any other access type calls the table's
			// load-by-primary-key procedure with the three values as named parameters.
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
			esParameters parms = new esParameters();
			parms.Add("IdRateServiceType", idRateServiceType);			parms.Add("FromIdZone", fromIdZone);			parms.Add("ToIdZone", toIdZone);			
			// The parameter names must match the stored procedure's parameter names exactly.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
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
			esParameters parms = new esParameters();
			parms.Add("IdClient", idClient);			parms.Add("IdRateServiceType", idRateServiceType);			parms.Add("RateServiceRouteStatus", rateServiceRouteStatus);			
			// This runs the same spLoadByPrimaryKey procedure, but with client, service type and
			// status parameters. It relies on that procedure accepting these names.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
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
			esParameters parms = new esParameters();
			parms.Add("IdRateSchedule", idRateSchedule);			
			// The same procedure is called here with only IdRateSchedule.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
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
			
			// The group is taken from the query even when it is zero, which clears any group set
			// earlier with ForceDataBaseGroup.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			// InitQuery leaves the connection alone if the query already has one. The query's own
			// read-only connection therefore wins over the collection's connection.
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
