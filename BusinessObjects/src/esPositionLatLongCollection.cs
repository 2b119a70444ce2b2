using System;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Base for the generated PositionLatLong collection. Collections open on the read-write
	/// connection (SQL2), while queries built here open on the read-only one (SQL2RO) until a query
	/// is pointed elsewhere.
	/// </summary>
	[Serializable]
	abstract public class esPositionLatLongCollection : esEntityCollection<PositionLatLong>
	{
		public esPositionLatLongCollection()
		{
            // forceDatabaseGroup is still 0 here, because field initialisers run before the
            // constructor body, so the connection name is always resolved for the default group.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2,forceDatabaseGroup,"PositionLatLong","Constructor");
		}
        /// <summary>
        /// Zero means no forced group. Load copies this from the query it runs when that query has
        /// a group of its own; otherwise the query is given this group.
        /// </summary>
        internal int forceDatabaseGroup = 0;
        private PositionLatLongQuery query;
        /// <summary>
        /// Set this before loading, since it renames the connection that InitQuery hands to queries
        /// which have none of their own.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2,forceDatabaseGroup,"PositionLatLong","ForceDataBaseGroup");
        }

		protected override IMetadata Meta
		{
			get
			{
				return PositionLatLongMetadata.Meta();
			}
		}

		override protected string GetCollectionName()
		{
			return "PositionLatLongCollection";
		}

		#region LoadPageBy Overloads

		/// <summary>
		/// Just a handy helper method for getting a page
		/// by pageSize and PageNumber.
		/// </summary>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		/// <returns></returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// A fresh query is created without ForceDataBaseGroup, so Load gives it the group
			// forced on this collection.
			PositionLatLongQuery query = new PositionLatLongQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty params array leaves the page unordered, so the database decides which rows
			// fall on each page.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return this.Load(query);
		}

		/// <summary>
		/// Just a handy helper method for getting a page
		/// by pageSize and PageNumber. You can just pass in a columnName as a string
		/// and the an esOrderByDirection.
		/// </summary>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns></returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			PositionLatLongQuery query = new PositionLatLongQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only the exact empty string skips ordering. A null column name is passed on to
			// OrderBy.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return this.Load(query);
		}

		#endregion
		
		#region RecordCount
		/// <summary>
		/// Get us a count without having to oad the collection with data.
		/// This is a ful SELECT Count(*) FROM Table' version of RecordCount.
		/// </summary>
		/// <returns></returns>
		public virtual int GetRecordCount()
		{
			#region InstrumentationDatabaseMethod
            
			DateTime startTime = DateTime.UtcNow;
			
			// Like the filtered counts below, this count copies the forced group onto its query.
			PositionLatLongQuery query = new PositionLatLongQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			// The cast assumes the scalar comes back as an Int32. If the provider returns another
			// numeric type, the unboxing throws InvalidCastException.
			int count = (int)query.ExecuteScalar();
			
			DateTime stopTime = DateTime.UtcNow;
			// LastQuery is read from this.Query, not from the count query that just ran, so the
			// text that gets logged may belong to an earlier load. Reading Query also creates and
			// initialises a query when none exists yet.
			PositionLatLong.LogDatabasePerformance(startTime, stopTime, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
			#endregion
		}
		#endregion
		
		#region es.LoadPage By_IdDeviceCollection
		
		/// <summary>
		/// The page filter is applied after ordering. EntitySpaces builds the SQL when the query
		/// runs, so the order of these calls does not change the statement.
		/// </summary>
		public virtual bool LoadPageByIdDevice(long idDevice, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			PositionLatLongQuery query = new PositionLatLongQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.IdDevice.Equal(idDevice));
			
			return this.Load(query);
		}
		
		#region RecordCountByIdDevice
		/// <summary>
		/// Get us a count without having to load the collection with data.
		/// This is a ful SELECT Count(*) FROM Table' version of RecordCount.
		/// </summary>
		/// <returns></returns>
		public virtual int GetRecordCountByIdDevice(long idDevice)
		{
			#region InstrumentationDatabaseMethod
            
			DateTime startTime = DateTime.UtcNow;
			// This count copies a forced group onto its query, so it uses the same database group
			// as a load made through this collection.
			PositionLatLongQuery query = new PositionLatLongQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdDevice.Equal(idDevice));
			int count = (int)query.ExecuteScalar();
			DateTime stopTime = DateTime.UtcNow;
			PositionLatLong.LogDatabasePerformance(startTime, stopTime, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
			#endregion
		}
		#endregion
		
		/// <summary>
		/// Just a handy helper method for getting a page
		/// by pageSize and PageNumber. You can just pass in a columnName as a string
		/// and the an esOrderByDirection.
		/// </summary>
		/// <param name="idDevice"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns></returns>
		public virtual bool LoadPageByIdDevice(long idDevice, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			PositionLatLongQuery query = new PositionLatLongQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.IdDevice.Equal(idDevice));
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Either access type ends in the same dynamic query, as no stored procedure loads by
		/// this column.
		/// </summary>
		public virtual bool LoadByIdDevice(long idDevice)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdDeviceDynamic(idDevice);
			else
				return this.LoadByIdDeviceStoredProcedure(idDevice);
		}
		
		private bool LoadByIdDeviceDynamic(long idDevice)
		{
			PositionLatLongQuery query = new PositionLatLongQuery();
			query.Where(query.IdDevice == idDevice);
			return this.Load(query);
		}
		
		private bool LoadByIdDeviceStoredProcedure(long idDevice)
		{
			return this.LoadByIdDeviceDynamic(idDevice);
		}
		

		#endregion		
		
		#region es.LoadPage By_PositionDateTimeIdDeviceCollection
		
		public virtual bool LoadPageByPositionDateTimeIdDevice(System.DateTime positionDateTime
		, long idDevice, int pageSize, int pageNumber, params esOrderByItem[] orderByItem) 
		{
			PositionLatLongQuery query = new PositionLatLongQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}
			// The two conditions passed to one Where call are ANDed, so rows must match both the
			// timestamp and the device.
			query.Where(query.PositionDateTime.Equal(positionDateTime)
			, query.IdDevice.Equal(idDevice));
			
			return this.Load(query);
		}
		
		#region RecordCountByPositionDateTimeIdDevice
		/// <summary>
		/// Get us a count without having to load the collection with data.
		/// This is a ful SELECT Count(*) FROM Table' version of RecordCount.
		/// </summary>
		/// <returns></returns>
		public virtual int GetRecordCountByPositionDateTimeIdDevice(System.DateTime positionDateTime, long idDevice)
		{
			#region InstrumentationDatabaseMethod
            
			DateTime startTime = DateTime.UtcNow;
			PositionLatLongQuery query = new PositionLatLongQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			// The timestamp match is exact equality on the DateTime value, so a row differing by a
			// fraction of a second is not counted.
			query.Where(query.PositionDateTime.Equal(positionDateTime), query.IdDevice.Equal(idDevice));
			int count = (int)query.ExecuteScalar();
			DateTime stopTime = DateTime.UtcNow;
			PositionLatLong.LogDatabasePerformance(startTime, stopTime, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
			#endregion
		}
		#endregion
		
		/// <summary>
		/// Just a handy helper method for getting a page
		/// by pageSize and PageNumber. You can just pass in a columnName as a string
		/// and the an esOrderByDirection.
		/// </summary>
		/// <param name="positionDateTime"></param>
		/// <param name="idDevice"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns></returns>
		public virtual bool LoadPageByPositionDateTimeIdDevice(System.DateTime positionDateTime, long idDevice, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			PositionLatLongQuery query = new PositionLatLongQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.PositionDateTime.Equal(positionDateTime)
			, query.IdDevice.Equal(idDevice));
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Selects the rows whose PositionDateTime and IdDevice both equal the given values.
		/// </summary>
		public virtual bool LoadByPositionDateTimeIdDevice(System.DateTime positionDateTime, long idDevice)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPositionDateTimeIdDeviceDynamic(positionDateTime, idDevice);
			else
				return this.LoadByPositionDateTimeIdDeviceStoredProcedure(positionDateTime, idDevice);
		}
		
		private bool LoadByPositionDateTimeIdDeviceDynamic(System.DateTime positionDateTime, long idDevice)
		{
			PositionLatLongQuery query = new PositionLatLongQuery();
			query.Where(
				query.PositionDateTime == positionDateTime, 
				query.IdDevice == idDevice
				);
			return this.Load(query);
		}
		
		private bool LoadByPositionDateTimeIdDeviceStoredProcedure(System.DateTime positionDateTime, long idDevice)
		{
			return this.LoadByPositionDateTimeIdDeviceDynamic(positionDateTime, idDevice);
		}
		

		#endregion		
		
		#region es.LoadPage By_IdVehicleCollection
		
		public virtual bool LoadPageByIdVehicle(long idVehicle, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			PositionLatLongQuery query = new PositionLatLongQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.IdVehicle.Equal(idVehicle));
			
			return this.Load(query);
		}
		
		#region RecordCountByIdVehicle
		/// <summary>
		/// Get us a count without having to load the collection with data.
		/// This is a ful SELECT Count(*) FROM Table' version of RecordCount.
		/// </summary>
		/// <returns></returns>
		public virtual int GetRecordCountByIdVehicle(long idVehicle)
		{
			#region InstrumentationDatabaseMethod
            
			DateTime startTime = DateTime.UtcNow;
			PositionLatLongQuery query = new PositionLatLongQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdVehicle.Equal(idVehicle));
			int count = (int)query.ExecuteScalar();
			DateTime stopTime = DateTime.UtcNow;
			PositionLatLong.LogDatabasePerformance(startTime, stopTime, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
			#endregion
		}
		#endregion
		
		/// <summary>
		/// Just a handy helper method for getting a page
		/// by pageSize and PageNumber. You can just pass in a columnName as a string
		/// and the an esOrderByDirection.
		/// </summary>
		/// <param name="idVehicle"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns></returns>
		public virtual bool LoadPageByIdVehicle(long idVehicle, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			PositionLatLongQuery query = new PositionLatLongQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.IdVehicle.Equal(idVehicle));
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads every row for the vehicle with no paging. The size of the result is limited only
		/// by how many rows match.
		/// </summary>
		public virtual bool LoadByIdVehicle(long idVehicle)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdVehicleDynamic(idVehicle);
			else
				return this.LoadByIdVehicleStoredProcedure(idVehicle);
		}
		
		private bool LoadByIdVehicleDynamic(long idVehicle)
		{
			PositionLatLongQuery query = new PositionLatLongQuery();
			query.Where(query.IdVehicle == idVehicle);
			return this.Load(query);
		}
		
		private bool LoadByIdVehicleStoredProcedure(long idVehicle)
		{
			return this.LoadByIdVehicleDynamic(idVehicle);
		}
		

		#endregion		
		
		#region es.LoadPage By_PositionDateTimeCollection
		
		public virtual bool LoadPageByPositionDateTime(System.DateTime positionDateTime, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			PositionLatLongQuery query = new PositionLatLongQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.PositionDateTime.Equal(positionDateTime));
			
			return this.Load(query);
		}
		
		#region RecordCountByPositionDateTime
		/// <summary>
		/// Get us a count without having to load the collection with data.
		/// This is a ful SELECT Count(*) FROM Table' version of RecordCount.
		/// </summary>
		/// <returns></returns>
		public virtual int GetRecordCountByPositionDateTime(System.DateTime positionDateTime)
		{
			#region InstrumentationDatabaseMethod
            
			DateTime startTime = DateTime.UtcNow;
			PositionLatLongQuery query = new PositionLatLongQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.PositionDateTime.Equal(positionDateTime));
			int count = (int)query.ExecuteScalar();
			DateTime stopTime = DateTime.UtcNow;
			PositionLatLong.LogDatabasePerformance(startTime, stopTime, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
			#endregion
		}
		#endregion
		
		/// <summary>
		/// Just a handy helper method for getting a page
		/// by pageSize and PageNumber. You can just pass in a columnName as a string
		/// and the an esOrderByDirection.
		/// </summary>
		/// <param name="positionDateTime"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns></returns>
		public virtual bool LoadPageByPositionDateTime(System.DateTime positionDateTime, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			PositionLatLongQuery query = new PositionLatLongQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.PositionDateTime.Equal(positionDateTime));
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Selects the rows whose PositionDateTime equals the given value exactly.
		/// </summary>
		public virtual bool LoadByPositionDateTime(System.DateTime positionDateTime)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPositionDateTimeDynamic(positionDateTime);
			else
				return this.LoadByPositionDateTimeStoredProcedure(positionDateTime);
		}
		
		private bool LoadByPositionDateTimeDynamic(System.DateTime positionDateTime)
		{
			PositionLatLongQuery query = new PositionLatLongQuery();
			query.Where(query.PositionDateTime == positionDateTime);
			return this.Load(query);
		}
		
		private bool LoadByPositionDateTimeStoredProcedure(System.DateTime positionDateTime)
		{
			return this.LoadByPositionDateTimeDynamic(positionDateTime);
		}
		

		#endregion		
		
		#region es.LoadPage By_IdGpsDeviceCollection
		
		public virtual bool LoadPageByIdGpsDevice(long idGpsDevice, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			PositionLatLongQuery query = new PositionLatLongQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.IdGpsDevice.Equal(idGpsDevice));
			
			return this.Load(query);
		}
		
		#region RecordCountByIdGpsDevice
		/// <summary>
		/// Get us a count without having to load the collection with data.
		/// This is a ful SELECT Count(*) FROM Table' version of RecordCount.
		/// </summary>
		/// <returns></returns>
		public virtual int GetRecordCountByIdGpsDevice(long idGpsDevice)
		{
			#region InstrumentationDatabaseMethod
            
			DateTime startTime = DateTime.UtcNow;
			PositionLatLongQuery query = new PositionLatLongQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdGpsDevice.Equal(idGpsDevice));
			int count = (int)query.ExecuteScalar();
			DateTime stopTime = DateTime.UtcNow;
			PositionLatLong.LogDatabasePerformance(startTime, stopTime, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
			#endregion
		}
		#endregion
		
		/// <summary>
		/// Just a handy helper method for getting a page
		/// by pageSize and PageNumber. You can just pass in a columnName as a string
		/// and the an esOrderByDirection.
		/// </summary>
		/// <param name="idGpsDevice"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns></returns>
		public virtual bool LoadPageByIdGpsDevice(long idGpsDevice, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			PositionLatLongQuery query = new PositionLatLongQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.IdGpsDevice.Equal(idGpsDevice));
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Selects every row for the given IdGpsDevice.
		/// </summary>
		public virtual bool LoadByIdGpsDevice(long idGpsDevice)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdGpsDeviceDynamic(idGpsDevice);
			else
				return this.LoadByIdGpsDeviceStoredProcedure(idGpsDevice);
		}
		
		private bool LoadByIdGpsDeviceDynamic(long idGpsDevice)
		{
			PositionLatLongQuery query = new PositionLatLongQuery();
			query.Where(query.IdGpsDevice == idGpsDevice);
			return this.Load(query);
		}
		
		private bool LoadByIdGpsDeviceStoredProcedure(long idGpsDevice)
		{
			return this.LoadByIdGpsDeviceDynamic(idGpsDevice);
		}
		

		#endregion
		
		#region Query Logic
		
		/// <summary>
		/// Hidden from designers. Reading it creates an initialised query when none exists, so any
		/// read has that side effect.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public PositionLatLongQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new PositionLatLongQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Every load goes through here. The query passed in becomes this collection's query; one
		/// with no group of its own is first given the collection's forced group.
		/// </summary>
		public bool Load(PositionLatLongQuery query)
		{
            #region InstrumentationDatabaseMethod

            DateTime startTime = DateTime.UtcNow;
            
			// The query is stored before InitQuery and the Load call, so this.Query below returns
			// this same object.
			this.query = query;
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group.
			if (forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(forceDatabaseGroup);
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			// InitQuery hooks up OnQueryLoaded and gives the query the collection's connection
			// only if it has none. A query built by its constructor already names its own
			// connection, so that connection is kept.
			InitQuery(this.query);
			bool success = this.Query.Load();
			
			DateTime stopTime = DateTime.UtcNow;
			// this.Count is the number of rows loaded. When paging is used, it is at most the page
			// size.
			PositionLatLong.LogDatabasePerformance(startTime, stopTime, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);

            // Entities carry the forced group so that their own later saves and reloads go to the
            // same database group. With group 0 they keep their defaults.
            if(forceDatabaseGroup > 0)
            {
               	foreach(PositionLatLong entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}        
			
			return success;
			#endregion
		}		
		
		/// <summary>
		/// EntitySpaces calls this when it needs the query. It falls back to a newly initialised
		/// query when none has been set.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{

			if (this.query == null)
			{
				this.query = new PositionLatLongQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		protected void InitQuery(PositionLatLongQuery query)
		{
			// The delegate is set every time, so a query reused by another collection reports to
			// the most recent one.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// if not Hookedup to a DataStore then set our
			// Query's connection to our connection object
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.es.Connection;
			}
		}

        /// <summary>
        /// EntitySpaces calls this with a query it created. The cast throws if the query is of any
        /// other type.
        /// </summary>
        protected override void HookupQuery(esDynamicQuery query)
        {
            this.InitQuery((PositionLatLongQuery)query);
        }
		
		#endregion
		
	}
}
