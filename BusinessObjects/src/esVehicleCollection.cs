/*
 * Gives the Vehicle table a collection class and a query class, each of which picks its database
 * connection by name through DataAccess.SessionData before it runs anything. A query starts on the
 * SQL1RO connection name, and its methods switch it to SQL1 or SQL1RO_Force or to a forced
 * database group; the collection starts on SQL1. Loading a collection adopts the query it is
 * given, copies that query's database group, hooks the query's load callback and connection to the
 * collection, runs it, logs the elapsed time and pushes any positive group onto each loaded
 * Vehicle. Record counts run a CountAll scalar query and are logged the same way. The query class
 * exposes one typed column item per Vehicle column for building conditions.
 */
using System;
using System.Data.Common;
using System.Data;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	#region VehicleCollection
	
	/// <summary>
	/// Base for the Vehicle collection: it keeps the database group that selects its connection and
	/// the last query it loaded, which the library reaches through GetDynamicQuery and HookupQuery.
	/// </summary>
	[Serializable]
	abstract public class esVehicleCollection : esEntityCollection<Vehicle>
	{
		/// <summary>
		/// Database group passed to GetSqlConnName; 0 is the default. Load overwrites it with the
		/// group of whatever query it is given, and only passes it on to loaded entities when it is
		/// above 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		#region Constructor
		/// <summary>
		/// Field initialisers run before this body, so forceDatabaseGroup is always 0 here and the
		/// collection starts on the SQL1 name for the default group.
		/// </summary>
		public esVehicleCollection()
        {
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Vehicle", "Constructor");
        }
		#endregion
		
		#region Common Extensions
        /// <summary>
        /// Stores the group and resolves the connection name again at once. GetRecordCount reads
        /// the group from the field, while Load replaces the field with the query's own group.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Vehicle", "ForceDataBaseGroup");
        }

		protected override IMetadata Meta
		{
			get { return VehicleMetadata.Meta(); }
		}
		
		protected override string GetCollectionName()
		{
			return "VehicleCollection";
		}  
		
			/// <summary>
			/// Loads one page through a new VehicleQuery, whose paging settings come straight from
			/// the arguments; with no order items the page is requested unordered. The new query
			/// carries group 0, so Load resets this collection's group to 0.
			/// </summary>
			public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
			{
				VehicleQuery query = new VehicleQuery();
				query.es.PageSize = pageSize;
				query.es.PageNumber = pageNumber;
				if(orderByItem.Length > 0)
					query.OrderBy(orderByItem);
				return Load(query);
			}

        	/// <summary>
        	/// Orders by one named column instead of a list of items; an empty string skips
        	/// ordering, and any other value, null included, goes to OrderBy.
        	/// </summary>
        	public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
			{
				VehicleQuery query = new VehicleQuery();
				query.es.PageSize = pageSize;
				query.es.PageNumber = pageNumber;
				if(columnName != string.Empty)
					query.OrderBy(columnName, direction);
				return Load(query);
			}

        /// <summary>
        /// Counts rows with a separate VehicleQuery, so the collection's own query and contents are
        /// untouched. Forcing the group on the new query also moves it from its default SQL1RO name
        /// to SQL1, even when the group is 0. The scalar is unboxed straight to int, so the
        /// provider must return an Int32.
        /// </summary>
        public virtual int GetRecordCount()
        {
			DateTime timerDbStart = DateTime.UtcNow;
            VehicleQuery query = new VehicleQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
            int c = (int) query.ExecuteScalar();
			DateTime timerDbEnd = DateTime.UtcNow;
			// The SQL text logged here is read from this collection's Query property, which is a
			// different object from the local count query.
			Vehicle.LogDatabasePerformance(timerDbStart, timerDbEnd,DataAccess.QueryTypes.RecordCount, c, Query.es.LastQuery);
            return c;
        }
		#endregion

		#region Dynamic Query Methods And Properties

		/// <summary>
		/// Backing field for Query and GetDynamicQuery; it stays null until one of them or Load
		/// supplies a query.
		/// </summary>
		private VehicleQuery query = null;

		/// <summary>
		/// Provides access to the query that was used when the object was loaded.
		/// </summary>
		[Browsable(false)]
		public VehicleQuery Query
		{
			// Created lazily so callers can add conditions before loading; InitQuery points the
			// new query's load callback and connection at this collection.
			get
			{
				if(query == null)
				{  
					query = new VehicleQuery();
					InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// Adopts the caller's query as this collection's query, so Query and GetDynamicQuery
		/// return it afterwards.
		/// </summary>
		public bool Load(VehicleQuery query)
		{
			DateTime timerDbStart = DateTime.UtcNow;
			this.query = query;
			// The query's group replaces the collection's group before the load, so a plain query
			// resets a group forced earlier back to 0.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);
			// Query now returns the query just stored, so this runs the caller's query with the
			// OnQueryLoaded callback set by InitQuery.
			bool retValue = Query.Load();
			DateTime timerDbEnd = DateTime.UtcNow;
			// Count here is the number of Vehicles held after the load.
			Vehicle.LogDatabasePerformance(timerDbStart, timerDbEnd,DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);			
			// Only a positive group is pushed down; each loaded Vehicle then resolves its own
			// connection with that group.
			if(forceDatabaseGroup > 0)
			{
				foreach(Vehicle tmpVar in this)tmpVar.ForceDataBaseGroup(forceDatabaseGroup);
			}
			return retValue;
		}
		
		/// <summary>
		/// Library hook that returns the same lazily created query as the Query property; both
		/// paths call InitQuery on a new query.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				query = new VehicleQuery();
				this.InitQuery(query);
			}
			return query;
		}
		
		/// <summary>
		/// Sets the load callback to this collection's OnQueryLoaded on every call. The connection
		/// is copied from the collection only when the query reports that it has none, so a query
		/// that already has one keeps it.
		/// </summary>
		protected void InitQuery(VehicleQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// The cast throws InvalidCastException if the library passes a query of another type.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((VehicleQuery)query);
		}

		#endregion
		
		#pragma warning disable 1591
    }
	#endregion

	#region VehicleQuery
	
	/// <summary>
	/// Encapsulates the 'Vehicle' table
	/// </summary>

	[Serializable]
	abstract public class esVehicleQuery : esDynamicQuery
	{
		/// <summary>
		/// Group used by every connection-name call below except ForceSQL1CAREWHENUSED, which
		/// passes 0. Load on the collection copies this value onto the collection.
		/// </summary>
		internal int forceDatabaseGroup = 0;
    	
		#region Constructor
		
		/// <summary>
		/// As in the collection, the field is still 0 here; a query starts on the SQL1RO name,
		/// while the collection starts on SQL1.
		/// </summary>
		public esVehicleQuery()
        {
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "Vehicle", "Constructor");
        }

		/// <summary>
		/// Each of these methods works out the connection name again from the start, so the last
		/// one called wins. They reuse the stored group, so calling ReadWriteDb after
		/// ForceDataBaseGroup(2) keeps group 2.
		/// </summary>
		public void ReadWriteDb()
        {
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Vehicle", "ReadWriteDb");
        }

		/// <summary>
		/// Switches to the SQL1RO_Force name for the stored group.
		/// </summary>
		public void ReadOnlyForceDb()
        {
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "Vehicle", "ReadOnlyForceDb");
        }

		/// <summary>
		/// Setting the group always moves the query to the SQL1 name; call ReadOnlyForceDb
		/// afterwards to keep that group on the SQL1RO_Force name.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Vehicle", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Uses SQL1RO_Force with group 0 whatever forceDatabaseGroup holds, and leaves the field
		/// unchanged.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "Vehicle","ForceSQL1CAREWHENUSED");
		}

		#endregion
		
		protected override IMetadata Meta
		{
			get { return VehicleMetadata.Meta(); }
		}
		
		
		
		#region Common Extensions
		
        /// <summary>
        /// Counts with this query by turning CountAll on only around the scalar call; setting it
        /// back to false leaves the query in its normal state afterwards. If ExecuteScalar throws,
        /// the reset is skipped and CountAll stays true. The unboxing cast needs an Int32 result.
        /// </summary>
        public int GetRecordCount()
        {
			DateTime timerDbStart = DateTime.UtcNow;
			es.CountAll = true;
            int count = (int)ExecuteScalar();
			es.CountAll = false;
			DateTime timerDbEnd = DateTime.UtcNow;
			Vehicle.LogDatabasePerformance(timerDbStart, timerDbEnd,DataAccess.QueryTypes.RecordCount, count, es.LastQuery);			
            return count;
        }
		#endregion
		
		
		#region Query Logic
		
		
		#endregion
		
		#region Aggregate Properties
        /// <summary>
        /// Each column property builds a new esQueryItem on every read, bound to this query with
        /// the column name and its esSystemType; these items are what conditions, ordering and
        /// selection on the query are built from.
        /// </summary>
        public esQueryItem  IdVehicleInfo
		{
			get { return new esQueryItem(this, "IdVehicleInfo", esSystemType.Int64); }
		}
		
		public esQueryItem  VehicleStatus
		{
			get { return new esQueryItem(this, "VehicleStatus", esSystemType.Short); }
		}
		
		public esQueryItem  VehicleCreatedDate
		{
			get { return new esQueryItem(this, "VehicleCreatedDate", esSystemType.DateTime); }
		}
		
		public esQueryItem  VehicleCreatedIdUser
		{
			get { return new esQueryItem(this, "VehicleCreatedIdUser", esSystemType.Int64); }
		}
		
		public esQueryItem  VehicleName
		{
			get { return new esQueryItem(this, "VehicleName", esSystemType.String); }
		}
		
		public esQueryItem  IdClient
		{
			get { return new esQueryItem(this, "IdClient", esSystemType.Int64); }
		}
		
		public esQueryItem  VehicleAka
		{
			get { return new esQueryItem(this, "VehicleAka", esSystemType.String); }
		}
		
		public esQueryItem  VehicleRego
		{
			get { return new esQueryItem(this, "VehicleRego", esSystemType.String); }
		}
		
		public esQueryItem  VehicleCrc
		{
			get { return new esQueryItem(this, "VehicleCrc", esSystemType.String); }
		}
		
		public esQueryItem  VehicleTypeTag
		{
			get { return new esQueryItem(this, "VehicleTypeTag", esSystemType.String); }
		}
		
		public esQueryItem  VehicleCurrentIdDevice
		{
			get { return new esQueryItem(this, "VehicleCurrentIdDevice", esSystemType.Int64); }
		}
		
		/// <summary>
		/// Latitude and longitude are typed as String here, not Double like accuracy, altitude,
		/// bearing and speed below, so conditions on them use string values.
		/// </summary>
		public esQueryItem  VehicleCurrentLat
		{
			get { return new esQueryItem(this, "VehicleCurrentLat", esSystemType.String); }
		}
		
		public esQueryItem  VehicleCurrentLong
		{
			get { return new esQueryItem(this, "VehicleCurrentLong", esSystemType.String); }
		}
		
		public esQueryItem  VehicleCurrentLatLngSetTime
		{
			get { return new esQueryItem(this, "VehicleCurrentLatLngSetTime", esSystemType.DateTime); }
		}
		
		public esQueryItem  VehicleCurrentLatLngAccuracy
		{
			get { return new esQueryItem(this, "VehicleCurrentLatLngAccuracy", esSystemType.Double); }
		}
		
		public esQueryItem  VehicleCurrentLatLngAltitude
		{
			get { return new esQueryItem(this, "VehicleCurrentLatLngAltitude", esSystemType.Double); }
		}
		
		public esQueryItem  VehicleCurrentLatLngBearing
		{
			get { return new esQueryItem(this, "VehicleCurrentLatLngBearing", esSystemType.Double); }
		}
		
		public esQueryItem  VehicleCurrentLatLngSpeed
		{
			get { return new esQueryItem(this, "VehicleCurrentLatLngSpeed", esSystemType.Double); }
		}
		
		public esQueryItem  VehicleCurrentIdUser
		{
			get { return new esQueryItem(this, "VehicleCurrentIdUser", esSystemType.Int64); }
		}
		
		public esQueryItem  VehicleLatLngDisplayName
		{
			get { return new esQueryItem(this, "VehicleLatLngDisplayName", esSystemType.String); }
		}
		
		public esQueryItem  VehicleMapIcon
		{
			get { return new esQueryItem(this, "VehicleMapIcon", esSystemType.Short); }
		}
		
		public esQueryItem  VehicleLimitTo
		{
			get { return new esQueryItem(this, "VehicleLimitTo", esSystemType.Short); }
		}
		
		public esQueryItem  VehicleIsCompanyOwned
		{
			get { return new esQueryItem(this, "VehicleIsCompanyOwned", esSystemType.Boolean); }
		}
		
		public esQueryItem  VehicleImageIdFileLocation
		{
			get { return new esQueryItem(this, "VehicleImageIdFileLocation", esSystemType.Int64); }
		}
		
		public esQueryItem  VehicleLastServiced
		{
			get { return new esQueryItem(this, "VehicleLastServiced", esSystemType.DateTime); }
		}
		
		public esQueryItem  VehicleLastWorkPerformed
		{
			get { return new esQueryItem(this, "VehicleLastWorkPerformed", esSystemType.DateTime); }
		}
		
		public esQueryItem  VehicleDateOfManf
		{
			get { return new esQueryItem(this, "VehicleDateOfManf", esSystemType.String); }
		}
		
		public esQueryItem  VehicleMake
		{
			get { return new esQueryItem(this, "VehicleMake", esSystemType.String); }
		}
		
		public esQueryItem  VehicleModel
		{
			get { return new esQueryItem(this, "VehicleModel", esSystemType.String); }
		}
		
		public esQueryItem  VehicleSerial
		{
			get { return new esQueryItem(this, "VehicleSerial", esSystemType.String); }
		}
		
		public esQueryItem  VehicleVin
		{
			get { return new esQueryItem(this, "VehicleVin", esSystemType.String); }
		}
		
		public esQueryItem  VehiclePurchaseDate
		{
			get { return new esQueryItem(this, "VehiclePurchaseDate", esSystemType.DateTime); }
		}
		
		/// <summary>
		/// Odometer readings are typed as String here, while the service interval and next service
		/// distances are Short.
		/// </summary>
		public esQueryItem  VehicleLastServiceOdometer
		{
			get { return new esQueryItem(this, "VehicleLastServiceOdometer", esSystemType.String); }
		}
		
		public esQueryItem  VehicleBaseIdZone
		{
			get { return new esQueryItem(this, "VehicleBaseIdZone", esSystemType.Int64); }
		}
		
		public esQueryItem  VehicleAssestNumber
		{
			get { return new esQueryItem(this, "VehicleAssestNumber", esSystemType.String); }
		}
		
		public esQueryItem  VehicleServiceIntervalMonths
		{
			get { return new esQueryItem(this, "VehicleServiceIntervalMonths", esSystemType.Short); }
		}
		
		public esQueryItem  VehicleServiceIntervalDistance
		{
			get { return new esQueryItem(this, "VehicleServiceIntervalDistance", esSystemType.Short); }
		}
		
		public esQueryItem  VehicleCurrentOdometer
		{
			get { return new esQueryItem(this, "VehicleCurrentOdometer", esSystemType.String); }
		}
		
		public esQueryItem  VehicleCurrentOdometerReadingDate
		{
			get { return new esQueryItem(this, "VehicleCurrentOdometerReadingDate", esSystemType.DateTime); }
		}
		
		public esQueryItem  VehicleNextServiceDate
		{
			get { return new esQueryItem(this, "VehicleNextServiceDate", esSystemType.DateTime); }
		}
		
		public esQueryItem  VehicleNextServiceDistance
		{
			get { return new esQueryItem(this, "VehicleNextServiceDistance", esSystemType.Short); }
		}
		
		public esQueryItem  VehiclePurchasedOdometer
		{
			get { return new esQueryItem(this, "VehiclePurchasedOdometer", esSystemType.String); }
		}
		
		public esQueryItem  VehicleFuelCostPerDistanceTotal
		{
			get { return new esQueryItem(this, "VehicleFuelCostPerDistanceTotal", esSystemType.Double); }
		}
		
		public esQueryItem  VehicleFuelCostPerDistance3Mths
		{
			get { return new esQueryItem(this, "VehicleFuelCostPerDistance3Mths", esSystemType.Double); }
		}
		
		public esQueryItem  VehicleMaintCostPerDistance
		{
			get { return new esQueryItem(this, "VehicleMaintCostPerDistance", esSystemType.Double); }
		}
		
		public esQueryItem  VehicleMaintCostTotal
		{
			get { return new esQueryItem(this, "VehicleMaintCostTotal", esSystemType.Double); }
		}
		
		public esQueryItem  VehicleFuelCostTotal
		{
			get { return new esQueryItem(this, "VehicleFuelCostTotal", esSystemType.Double); }
		}
		
		public esQueryItem  VehicleCostTotal
		{
			get { return new esQueryItem(this, "VehicleCostTotal", esSystemType.Double); }
		}
		
		public esQueryItem  VehicleCostPerDistance
		{
			get { return new esQueryItem(this, "VehicleCostPerDistance", esSystemType.Double); }
		}
		
		public esQueryItem  VehicleFuelConsumption3mths
		{
			get { return new esQueryItem(this, "VehicleFuelConsumption3mths", esSystemType.Double); }
		}
		
		public esQueryItem  VehicleFuelConsumptionTotal
		{
			get { return new esQueryItem(this, "VehicleFuelConsumptionTotal", esSystemType.Double); }
		}
		
		public esQueryItem  VehicleStatsCalReq
		{
			get { return new esQueryItem(this, "VehicleStatsCalReq", esSystemType.Boolean); }
		}
		
		public esQueryItem  VehicleRegoDue
		{
			get { return new esQueryItem(this, "VehicleRegoDue", esSystemType.DateTime); }
		}
		
		public esQueryItem  VehicleLinehaulConDescriptionFor1Vehicle
		{
			get { return new esQueryItem(this, "VehicleLinehaulConDescriptionFor1Vehicle", esSystemType.String); }
		}
		
		public esQueryItem  VehicleLinehaulConDescriptionFor2Vehicle
		{
			get { return new esQueryItem(this, "VehicleLinehaulConDescriptionFor2Vehicle", esSystemType.String); }
		}
		
		public esQueryItem  VehicleLinehaulConDescriptionFor3Vehicle
		{
			get { return new esQueryItem(this, "VehicleLinehaulConDescriptionFor3Vehicle", esSystemType.String); }
		}
		
		public esQueryItem  VehicleAgentIdClient
		{
			get { return new esQueryItem(this, "VehicleAgentIdClient", esSystemType.Int64); }
		}
		
		public esQueryItem  VehicleMemo
		{
			get { return new esQueryItem(this, "VehicleMemo", esSystemType.String); }
		}
		
		public esQueryItem  VehicleRunsheetHourlyRate
		{
			get { return new esQueryItem(this, "VehicleRunsheetHourlyRate", esSystemType.Double); }
		}
		
		public esQueryItem  VehicleNotToBeUsed
		{
			get { return new esQueryItem(this, "VehicleNotToBeUsed", esSystemType.Boolean); }
		}
		
		public esQueryItem  VehicleTypesTowable
		{
			get { return new esQueryItem(this, "VehicleTypesTowable", esSystemType.String); }
		}
		
		public esQueryItem  VehicleRegoStateProvince
		{
			get { return new esQueryItem(this, "VehicleRegoStateProvince", esSystemType.String); }
		}
		
		public esQueryItem  VehicleCrcBi
		{
			get { return new esQueryItem(this, "VehicleCrcBi", esSystemType.String); }
		}
		
		/// <summary>
		/// Column names are passed as plain strings throughout, so renaming a column means changing
		/// its string here as well as its property name.
		/// </summary>
		public esQueryItem  VehicleGvm
		{
			get { return new esQueryItem(this, "VehicleGvm", esSystemType.String); }
		}
		
		#endregion
		
	}
	
	#endregion
	
}
