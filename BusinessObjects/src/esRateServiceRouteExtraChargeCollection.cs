using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using System;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel;

namespace BusinessObjects
{	
	[Serializable]
	abstract public class esRateServiceRouteExtraChargeCollection : esEntityCollection<RateServiceRouteExtraCharge>
	{
		public esRateServiceRouteExtraChargeCollection()
		{
			// The field initializer has already run, so the group passed here is always 0. The
			// collection starts on the read-write connection, while a new query starts on the
			// read-only one.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServiceRouteExtraCharge", "Constructor");
		}

		internal int forceDatabaseGroup = 0;

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field is set before the name is rebuilt because the lookup reads it. Any query
			// built later by the paging and filter methods is not given this group, and Load
			// overwrites it with the query's value.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServiceRouteExtraCharge", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta
		{
			get
			{
				return RateServiceRouteExtraChargeMetadata.Meta();
			}
		}

		override protected string GetCollectionName()
		{
			return "RateServiceRouteExtraChargeCollection";
		}

		#region Convenience Methods
		
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RateServiceRouteExtraChargeQuery query = new RateServiceRouteExtraChargeQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// An empty array, which params gives when no items are passed, leaves the page
			// unsorted.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			return this.Load(query);
		}

		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			RateServiceRouteExtraChargeQuery query = new RateServiceRouteExtraChargeQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only an exact empty string skips sorting. Any other value, including null, is passed
			// to OrderBy.
			if (columnName != String.Empty)
				query.OrderBy(columnName, direction);

			return this.Load(query);
		}

		/// <summary>
		/// Gets the count of all records in the database table.
		/// </summary>
		/// <example>
		/// int count = Collection.GetRecordCount();
		/// </example>
		virtual public int GetRecordCount()
		{
			DateTime dt1 = DateTime.UtcNow;
			RateServiceRouteExtraChargeQuery query = new RateServiceRouteExtraChargeQuery();
			// Only this count passes the collection's group to its query. The filtered counts
			// below use the query's default read-only connection.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			// With CountAll set, ExecuteScalar returns the row count. The cast to int throws if
			// the scalar is not a boxed int.
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			DateTime dt2 = DateTime.UtcNow;
			RateServiceRouteExtraCharge.LogDatabasePerformance(dt1, dt2,
				QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}

		/// <summary>
		/// Loads a page of the collection based on the values passed in
		/// </summary>		
		/// <param name="idRateServiceRoute">System.Int64.</param>
		/// <param name="idExtraChargeType">System.Int64.</param>
		/// <param name="rateServiceRouteExtraChargeStatus">System.Int32.</param>
		/// <param name="pageSize">Size of the page.</param>
		/// <param name="pageNumber">The page number.</param>
        /// <param name="orderByItem">The optional list of esOrderByItem to use when sorting, None by default.</param>
		virtual public bool LoadPageByIdRateServiceRouteIdExtraChargeTypeRateServiceRouteExtraChargeStatus(long idRateServiceRoute, long idExtraChargeType, int rateServiceRouteExtraChargeStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RateServiceRouteExtraChargeQuery query = new RateServiceRouteExtraChargeQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			
			// The three conditions passed together to Where are combined with AND, so a row must
			// match the route, the charge type and the status.
			query.Where( query.IdRateServiceRoute.Equal(idRateServiceRoute) ,  query.IdExtraChargeType.Equal(idExtraChargeType) ,  query.RateServiceRouteExtraChargeStatus.Equal(rateServiceRouteExtraChargeStatus) );
			
			return this.Load(query);
		}

		/// <summary>
		/// Gets the count of the records in the database matching the values passed in.
		/// </summary>
		/// <example>
		/// int count = Collection.GetRecordCountByIdRateServiceRouteIdExtraChargeTypeRateServiceRouteExtraChargeStatus(idRateServiceRoute, idExtraChargeType, status);
		/// </example>
		virtual public int GetRecordCountByIdRateServiceRouteIdExtraChargeTypeRateServiceRouteExtraChargeStatus(long idRateServiceRoute, long idExtraChargeType, int rateServiceRouteExtraChargeStatus)
		{
			DateTime dt1 = DateTime.UtcNow;
			RateServiceRouteExtraChargeQuery query = new RateServiceRouteExtraChargeQuery();
			query.es.CountAll = true;
			query.Where( query.IdRateServiceRoute.Equal(idRateServiceRoute) ,  query.IdExtraChargeType.Equal(idExtraChargeType) ,  query.RateServiceRouteExtraChargeStatus.Equal(rateServiceRouteExtraChargeStatus) );
			int count = (int)query.ExecuteScalar();
			DateTime dt2 = DateTime.UtcNow;
			RateServiceRouteExtraCharge.LogDatabasePerformance(dt1, dt2,
				QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}

		/// <summary>
		/// Loads a page of RateServiceRouteExtraCharge objects from the database based on the values passed in and a specific Order and Sort.
		/// </summary>
		/// <param name="pageNumber">The page number.</param>
		/// <param name="pageSize">Gets the specified page size.</param>
		/// <param name="columnName">The database column name.</param>
		/// <param name="direction">The sort direction.  Either esOrderDirection.Ascending or esOrderDirection.Desending.</param>
		/// <param name="idRateServiceRoute">System.Int64.</param>
		/// <param name="idExtraChargeType">System.Int64.</param>
		/// <param name="rateServiceRouteExtraChargeStatus">System.Int32.</param>
		virtual public bool LoadPageByIdRateServiceRouteIdExtraChargeTypeRateServiceRouteExtraChargeStatus(long idRateServiceRoute, long idExtraChargeType, int rateServiceRouteExtraChargeStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			RateServiceRouteExtraChargeQuery query = new RateServiceRouteExtraChargeQuery();;
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != String.Empty)
				query.OrderBy(columnName, direction);
			
			
			query.Where( query.IdRateServiceRoute.Equal(idRateServiceRoute) ,  query.IdExtraChargeType.Equal(idExtraChargeType) ,  query.RateServiceRouteExtraChargeStatus.Equal(rateServiceRouteExtraChargeStatus) );
			
			return this.Load(query);
		}

		/// <summary>
		/// Loads a collection of RateServiceRouteExtraCharge objects from the database and on success is returned for usage.
		/// </summary>
        /// <param name="idRateServiceRoute">System.Int64.</param>
        /// <param name="idExtraChargeType">System.Int64.</param>
        /// <param name="rateServiceRouteExtraChargeStatus">System.Int32.</param>
		/// <returns>Success</returns>
		virtual public bool LoadByIdRateServiceRouteIdExtraChargeTypeRateServiceRouteExtraChargeStatus(long idRateServiceRoute, long idExtraChargeType, int rateServiceRouteExtraChargeStatus)
		{
			// Either access type ends in the same generated SELECT, as no stored procedure loads by
			// these columns.
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByIdRateServiceRouteIdExtraChargeTypeRateServiceRouteExtraChargeStatusDynamic(idRateServiceRoute, idExtraChargeType, rateServiceRouteExtraChargeStatus);
            else
                return this.LoadByIdRateServiceRouteIdExtraChargeTypeRateServiceRouteExtraChargeStatusStoredProcedure(idRateServiceRoute, idExtraChargeType, rateServiceRouteExtraChargeStatus);
		}
        
		/// <summary>
		/// Loads a collection of RateServiceRouteExtraCharge objects from the database using a dynamic query and on success is returned for usage.
		/// </summary>
        /// <param name="idRateServiceRoute">System.Int64.</param>
        /// <param name="idExtraChargeType">System.Int64.</param>
        /// <param name="rateServiceRouteExtraChargeStatus">System.Int32.</param>
		/// <returns>Success</returns>
		private bool LoadByIdRateServiceRouteIdExtraChargeTypeRateServiceRouteExtraChargeStatusDynamic(long idRateServiceRoute, long idExtraChargeType, int rateServiceRouteExtraChargeStatus)
		{
			RateServiceRouteExtraChargeQuery query = new RateServiceRouteExtraChargeQuery();
			
			// The == operators on query items build SQL conditions; they do not compare in C#.
			query.Where( query.IdRateServiceRoute == idRateServiceRoute,  query.IdExtraChargeType == idExtraChargeType,  query.RateServiceRouteExtraChargeStatus == rateServiceRouteExtraChargeStatus );
			
			return Load(query);
		}
		
		/// <summary>
		/// Loads a collection of RateServiceRouteExtraCharge objects for a stored-procedure connection through the dynamic query, as no procedure loads by these columns.
		/// </summary>
        /// <param name="idRateServiceRoute">System.Int64.</param>
        /// <param name="idExtraChargeType">System.Int64.</param>
        /// <param name="rateServiceRouteExtraChargeStatus">System.Int32.</param>
		/// <returns>Success</returns>
		private bool LoadByIdRateServiceRouteIdExtraChargeTypeRateServiceRouteExtraChargeStatusStoredProcedure(long idRateServiceRoute, long idExtraChargeType, int rateServiceRouteExtraChargeStatus)
		{
			return this.LoadByIdRateServiceRouteIdExtraChargeTypeRateServiceRouteExtraChargeStatusDynamic(idRateServiceRoute, idExtraChargeType, rateServiceRouteExtraChargeStatus);
		}

		/// <summary>
		/// Loads a page of the collection based on the values passed in
		/// </summary>		
		/// <param name="idRateSchedule">System.Int64.</param>
		/// <param name="idExtraChargeType">System.Int64.</param>
		/// <param name="pageSize">Size of the page.</param>
		/// <param name="pageNumber">The page number.</param>
        /// <param name="orderByItem">The optional list of esOrderByItem to use when sorting, None by default.</param>
		virtual public bool LoadPageByIdRateScheduleIdExtraChargeType(long idRateSchedule, long idExtraChargeType, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RateServiceRouteExtraChargeQuery query = new RateServiceRouteExtraChargeQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			
			// This filters on the schedule, not the route, so one result can cover charges from
			// several routes under that schedule.
			query.Where( query.IdRateSchedule.Equal(idRateSchedule) ,  query.IdExtraChargeType.Equal(idExtraChargeType) );
			
			return this.Load(query);
		}

		/// <summary>
		/// Gets the count of the records in the database matching the values passed in.
		/// </summary>
		/// <example>
		/// int count = Collection.GetRecordCountByIdRateScheduleIdExtraChargeType(idRateSchedule, idExtraChargeType);
		/// </example>
		virtual public int GetRecordCountByIdRateScheduleIdExtraChargeType(long idRateSchedule, long idExtraChargeType)
		{
			DateTime dt1 = DateTime.UtcNow;
			RateServiceRouteExtraChargeQuery query = new RateServiceRouteExtraChargeQuery();
			query.es.CountAll = true;
			query.Where( query.IdRateSchedule.Equal(idRateSchedule) ,  query.IdExtraChargeType.Equal(idExtraChargeType) );
			int count = (int)query.ExecuteScalar();
			DateTime dt2 = DateTime.UtcNow;
			RateServiceRouteExtraCharge.LogDatabasePerformance(dt1, dt2,
				QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}

		/// <summary>
		/// Loads a page of RateServiceRouteExtraCharge objects from the database based on the values passed in and a specific Order and Sort.
		/// </summary>
		/// <param name="pageNumber">The page number.</param>
		/// <param name="pageSize">Gets the specified page size.</param>
		/// <param name="columnName">The database column name.</param>
		/// <param name="direction">The sort direction.  Either esOrderDirection.Ascending or esOrderDirection.Desending.</param>
		/// <param name="idRateSchedule">System.Int64.</param>
		/// <param name="idExtraChargeType">System.Int64.</param>
		virtual public bool LoadPageByIdRateScheduleIdExtraChargeType(long idRateSchedule, long idExtraChargeType, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			RateServiceRouteExtraChargeQuery query = new RateServiceRouteExtraChargeQuery();;
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != String.Empty)
				query.OrderBy(columnName, direction);
			
			
			query.Where( query.IdRateSchedule.Equal(idRateSchedule) ,  query.IdExtraChargeType.Equal(idExtraChargeType) );
			
			return this.Load(query);
		}

		/// <summary>
		/// Loads a collection of RateServiceRouteExtraCharge objects from the database and on success is returned for usage.
		/// </summary>
        /// <param name="idRateSchedule">System.Int64.</param>
        /// <param name="idExtraChargeType">System.Int64.</param>
		/// <returns>Success</returns>
		virtual public bool LoadByIdRateScheduleIdExtraChargeType(long idRateSchedule, long idExtraChargeType)
		{
			// As in the route-based load, either access type ends in the same generated SELECT.
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByIdRateScheduleIdExtraChargeTypeDynamic(idRateSchedule, idExtraChargeType);
            else
                return this.LoadByIdRateScheduleIdExtraChargeTypeStoredProcedure(idRateSchedule, idExtraChargeType);
		}
        
		/// <summary>
		/// Loads a collection of RateServiceRouteExtraCharge objects from the database using a dynamic query and on success is returned for usage.
		/// </summary>
        /// <param name="idRateSchedule">System.Int64.</param>
        /// <param name="idExtraChargeType">System.Int64.</param>
		/// <returns>Success</returns>
		private bool LoadByIdRateScheduleIdExtraChargeTypeDynamic(long idRateSchedule, long idExtraChargeType)
		{
			RateServiceRouteExtraChargeQuery query = new RateServiceRouteExtraChargeQuery();
			
			query.Where( query.IdRateSchedule == idRateSchedule,  query.IdExtraChargeType == idExtraChargeType );
			
			return Load(query);
		}
		
		/// <summary>
		/// Loads a collection of RateServiceRouteExtraCharge objects for a stored-procedure connection through the dynamic query, as no procedure loads by these columns.
		/// </summary>
        /// <param name="idRateSchedule">System.Int64.</param>
        /// <param name="idExtraChargeType">System.Int64.</param>
		/// <returns>Success</returns>
		private bool LoadByIdRateScheduleIdExtraChargeTypeStoredProcedure(long idRateSchedule, long idExtraChargeType)
		{
			return this.LoadByIdRateScheduleIdExtraChargeTypeDynamic(idRateSchedule, idExtraChargeType);
		}

		#endregion
		
		#region Query Logic
		private RateServiceRouteExtraChargeQuery query;

		[BrowsableAttribute(false)]
		public RateServiceRouteExtraChargeQuery Query
		{
			get
			{
				// The query is created on first access and kept, so later reads of Query return
				// the last query loaded, including its filters and paging.
				if(this.query == null)
				{
					this.query = new RateServiceRouteExtraChargeQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
        		
		public bool Load(RateServiceRouteExtraChargeQuery query)
		{
			DateTime dt1 = DateTime.UtcNow;
			this.query = query;
			// The query's database group replaces whatever this collection held, so a group set
			// through the collection's own ForceDataBaseGroup is lost unless the query carries the
			// same value.
			this.forceDatabaseGroup = query.forceDatabaseGroup;
			// This runs after the query is stored so the load callback points at this collection.
			// The collection's connection is attached only when the query has none, so a query
			// routed to read-only or a forced group keeps that routing.
			this.InitQuery(this.query);
			// This reads the field just set, so the lazy getter never builds a second query here.
			bool loaded = Query.Load();
			DateTime dt2 = DateTime.UtcNow;
			// Time is measured in UTC, so a clock change during the call cannot skew the logged
			// duration. The logged row count is this.Count after the load.
			RateServiceRouteExtraCharge.LogDatabasePerformance(dt1, dt2, QueryTypes.Load,
				this.Count, this.Query.es.LastQuery);
			// Each loaded entity gets the same group, so later work through an entity uses the
			// group the rows were read from. Zero, the default, leaves the entities untouched.
			if (forceDatabaseGroup > 0)
				foreach (RateServiceRouteExtraCharge ent in this)
					ent.ForceDataBaseGroup(forceDatabaseGroup);
			return loaded;
		}

		// N Tier Load Members
		protected override esDynamicQuery GetDynamicQuery()
		{
			// This shares the lazy field with the Query property so both always hand out the same
			// instance.
			if(this.query == null)
			{
				this.query = new RateServiceRouteExtraChargeQuery();
				this.InitQuery(query);
			}

			return this.query;
		}

		protected void InitQuery(RateServiceRouteExtraChargeQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			// An existing connection is left alone, so the read-only name set by the query
			// constructor is not replaced by the collection's read-write one.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if a query of another type is passed in.
			this.InitQuery((RateServiceRouteExtraChargeQuery)query);
		}
		
		#endregion
   }
}
