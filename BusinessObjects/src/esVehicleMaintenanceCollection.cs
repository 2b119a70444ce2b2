/*
 * Maps the VehicleMaintenance table for EntitySpaces through three types: a collection that loads
 * and counts rows, a query that names columns and picks a connection, and a metadata singleton
 * that describes the 17 columns and the provider mappings. Collections and queries name their
 * connection through SessionData.GetSqlConnName, passing a connection kind and a database group
 * number that ForceDataBaseGroup can change. Rows load through Load, which takes the query's
 * group, wires the query to the collection, runs it, logs the timing and passes a positive group
 * on to every loaded entity. A static field initializer builds the metadata singleton and its
 * esDefault map once, when the type is initialized.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	#region VehicleMaintenanceCollection
	/// <summary>
	/// Encapsulates a collection of VehicleMaintenance objects.
	/// </summary>
	[Serializable]
	abstract public class esVehicleMaintenanceCollection : esEntityCollection<VehicleMaintenance>
	{
		/// <summary>
		/// Group number passed to GetSqlConnName. It stays 0 until ForceDataBaseGroup sets it or
		/// Load copies it from a query; GetRecordCount hands it to its count query.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public esVehicleMaintenanceCollection()
		{
		  // The field initializer has not run yet, so the group passed here is always 0; the
		  // collection starts on the SQL1 connection kind.
		  this.es.Connection.Name = this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleMaintenance", "Constructor");
		}

        /// <summary>
        /// Stores the group and renames the connection at once, so later loads and counts use it.
        /// Load overwrites this value with the group of whatever query it is given.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleMaintenance", "ForceDataBaseGroup");
        }

		/// <summary>
		/// Both the collection and the query read the one shared metadata instance, built by the
		/// static initializer.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return VehicleMaintenanceMetadata.Meta(); }
		}	
				
		protected override string GetCollectionName()
		{
			return "VehicleMaintenanceCollection";
		}   
		
		#region LoadPageBy
		
        /// <summary>
        /// Loads a page of rows by specifying the page number and page size.  The rows are
        /// ordered by the columns,directions passed into the method.
        /// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, 
			params esOrderByItem[] orderByItem)
		{
			// A fresh query is used, so its group is 0; after Load the collection's group follows
			// that 0 and no entity is forced.
			VehicleMaintenanceQuery query = new VehicleMaintenanceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;			
			// With no order items the page comes back in whatever order the database returns.
			if (orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}
			return this.Load(query);
		}

        /// <summary>
        /// Loads a page of rows by specifying the page number and page size.  The rows are
        /// ordered by the columnName and direction passed into the method.
        /// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, 
			esOrderByDirection direction)
		{
			VehicleMaintenanceQuery query = new VehicleMaintenanceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty column name skips ordering, like an empty order list in the other overload.
			if (columnName != string.Empty) 
			{
				query.OrderBy(columnName, direction);
			}
			return this.Load(query);
		}
		
		#endregion
		
		/// <summary>
		/// Counts every row with a separate query, so the collection's own query and its loaded
		/// rows are not touched.
		/// </summary>
		public virtual int GetRecordCount()
        {
            DateTime timerStart = DateTime.UtcNow;
            // Return Row Count			
            VehicleMaintenanceQuery query = new VehicleMaintenanceQuery();
            // Calling ForceDataBaseGroup also switches the count query from its read-only default
            // to the SQL1 connection kind, using the collection's group.
            query.ForceDataBaseGroup(forceDatabaseGroup);

			query.es.CountAll = true;
			// ExecuteScalar returns object; the cast assumes the count comes back as a boxed int.
			int count = (int)query.ExecuteScalar();

            DateTime timerStop = DateTime.UtcNow;
            // Logs the elapsed time, the count and the generated statement under the RecordCount
            // type.
            VehicleMaintenance.LogDatabasePerformance(timerStart, timerStop, DataAccess.QueryTypes.RecordCount, count, query.es.LastQuery);

			return count;
		}	
		
        #region Query Logic
		/// <summary>
		/// Hidden from designer property grids. It creates and wires a query on first read, so
		/// callers can build conditions on it before calling Load.
		/// </summary>
		[BrowsableAttribute(false)]
		public VehicleMaintenanceQuery Query
		{
			get
			{
				// Lazy creation: the same instance is returned until Load replaces it.
				if(this.query == null)
				{
					this.query = new VehicleMaintenanceQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}

		public bool Load(VehicleMaintenanceQuery query)
        {
            DateTime timerStart = DateTime.UtcNow;

            // The passed query becomes the collection's query, so the Query property below returns
            // it.
            this.query = query;

            // The collection takes the query's group; a query built without ForceDataBaseGroup
            // brings 0, and the loop below is skipped.
            forceDatabaseGroup = this.query.forceDatabaseGroup;

			// Hooks the loaded callback and shares the collection's connection before the load
			// runs.
			this.InitQuery(query);
            bool bResult = Query.Load();

            DateTime timerStop = DateTime.UtcNow;
            // this.Count is read after the load, so the logged figure is the number of rows now in
            // the collection.
            VehicleMaintenance.LogDatabasePerformance(timerStart, timerStop, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);

            // Only positive groups are passed on; for example group 2 makes each loaded
            // VehicleMaintenance call ForceDataBaseGroup(2), while 0 leaves the entities alone.
            if (forceDatabaseGroup > 0)
            {
                foreach (VehicleMaintenance oVehicleMaintenance in this)
                {
                    oVehicleMaintenance.ForceDataBaseGroup(forceDatabaseGroup);
                }
            }

            return bResult;
		}

		/// <summary>
		/// Base-class hook for the framework's own loads; it uses the same lazy creation as the
		/// Query property, so both paths share one query instance.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new VehicleMaintenanceQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		/// <summary>
		/// Both steps are needed before a load: the delegate lets the query fill this collection,
		/// and the connection decides the database.
		/// </summary>
		protected void InitQuery(VehicleMaintenanceQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A query that already reports a connection keeps it; otherwise it uses the
			// collection's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// The cast throws InvalidCastException if the framework passes a query of any other type.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((VehicleMaintenanceQuery)query);
		}
		#endregion
		
        /// <summary>
        /// Shared by Query, Load and GetDynamicQuery; null until one of them first needs it.
        /// </summary>
        private VehicleMaintenanceQuery query;
	}
	#endregion


	#region VehicleMaintenanceQuery
	/// <summary>
	/// Encapsulates a 'query' which can be used to define the behavior of loading a collection.
	/// </summary>
	[Serializable]
	abstract public class esVehicleMaintenanceQuery : esDynamicQuery
	{
		/// <summary>
		/// Group number passed to GetSqlConnName by the connection methods below; 0 until
		/// ForceDataBaseGroup sets it. Collection.Load copies it into the collection.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public esVehicleMaintenanceQuery()
		{
			// New queries start on the SQL1RO connection kind with group 0, since the field is not
			// yet set.
			this.es2.Connection.Name = this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "VehicleMaintenance", "Constructor");
		}
		
		/// <summary>
		/// Switches to the SQL1 kind while keeping the stored group. Each of these methods renames
		/// the connection, so the last one called wins.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleMaintenance", "ReadWriteDb");
		}
		/// <summary>
		/// Switches to the SQL1RO_Force kind with the stored group.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "VehicleMaintenance", "ReadOnlyForceDb");
		}

        /// <summary>
        /// Stores the group and switches to SQL1, replacing any earlier ReadOnlyForceDb choice;
        /// call the read-only method after this if both are wanted.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleMaintenance", "ForceDataBaseGroup");
        }

		/// <summary>
		/// Always passes group 0 and leaves the stored group unchanged, so Collection.Load still
		/// copies whatever group was set before.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "VehicleMaintenance", "ForceSQL1CAREWHENUSED");
		}


		protected override IMetadata Meta
		{
			get { return VehicleMaintenanceMetadata.Meta(); }
		}	
				
		/// <summary>
		/// Counts the rows that match this query's current conditions rather than the whole table.
		/// </summary>
		public int GetRecordCount()
        {
            DateTime timerStart = DateTime.UtcNow;
            // Return Row Count			
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			// Turned off again so the same query can afterwards load rows instead of a count.
			this.es.CountAll = false;	

            DateTime timerStop = DateTime.UtcNow;
            VehicleMaintenance.LogDatabasePerformance(timerStart, timerStop, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Each getter returns a new esQueryItem bound to this query, with the column name from
		/// ColumnNames and the system type that matches the metadata column.
		/// </summary>
		public esQueryItem IdVehicleMaintenance
		{
			get { return new esQueryItem(this, VehicleMaintenanceMetadata.ColumnNames.IdVehicleMaintenance, esSystemType.Int64); }
		} 
		
		public esQueryItem IdVehicle
		{
			get { return new esQueryItem(this, VehicleMaintenanceMetadata.ColumnNames.IdVehicle, esSystemType.Int64); }
		} 
		
		public esQueryItem VehicleMaintenanceDateTime
		{
			get { return new esQueryItem(this, VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceDateTime, esSystemType.DateTime); }
		} 
		
		public esQueryItem VehicleMaintenanceStatus
		{
			get { return new esQueryItem(this, VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceStatus, esSystemType.Int32); }
		} 
		
		public esQueryItem VehicleMaintenanceCreatedIdUser
		{
			get { return new esQueryItem(this, VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceCreatedIdUser, esSystemType.Int64); }
		} 
		
		public esQueryItem VehicleMaintenanceOdometer
		{
			// The odometer is typed as a string, so conditions on it compare text rather than
			// numbers.
			get { return new esQueryItem(this, VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceOdometer, esSystemType.String); }
		} 
		
		public esQueryItem VehicleMaintenanceType
		{
			get { return new esQueryItem(this, VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceType, esSystemType.Int32); }
		} 
		
		public esQueryItem VehicleMaintenanceDescription
		{
			get { return new esQueryItem(this, VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceDescription, esSystemType.String); }
		} 
		
		public esQueryItem VehicleMaintenanceLabourHours
		{
			get { return new esQueryItem(this, VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceLabourHours, esSystemType.Decimal); }
		} 
		
		public esQueryItem VehicleMaintenanceLabourCost
		{
			get { return new esQueryItem(this, VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceLabourCost, esSystemType.Decimal); }
		} 
		
		public esQueryItem VehicleMaintenanceMiscCost
		{
			get { return new esQueryItem(this, VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceMiscCost, esSystemType.Decimal); }
		} 
		
		public esQueryItem VehicleMaintenancePartsCost
		{
			get { return new esQueryItem(this, VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenancePartsCost, esSystemType.Decimal); }
		} 
		
		public esQueryItem VehicleMaintenanceTaxCost
		{
			get { return new esQueryItem(this, VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceTaxCost, esSystemType.Decimal); }
		} 
		
		public esQueryItem VehicleMaintenanceTotalCost
		{
			get { return new esQueryItem(this, VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceTotalCost, esSystemType.Decimal); }
		} 
		
		public esQueryItem VehiclemaintenanceCreatedDate
		{
			get { return new esQueryItem(this, VehicleMaintenanceMetadata.ColumnNames.VehiclemaintenanceCreatedDate, esSystemType.DateTime); }
		} 
		
		public esQueryItem VehicleMaintenanceAdditionalNotes
		{
			get { return new esQueryItem(this, VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceAdditionalNotes, esSystemType.String); }
		} 
		
		public esQueryItem VehicleMaintenanceLabourHourlyRate
		{
			get { return new esQueryItem(this, VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceLabourHourlyRate, esSystemType.Decimal); }
		} 
		
	}
	#endregion


	#region VehicleMaintenanceMetadata
	/// <summary>
	/// Provides metadata for the VehicleMaintenance object model.
	/// </summary>
	[Serializable]
	public class VehicleMaintenanceMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Singleton returned by Meta(); set once in RegisterDelegateesDefault.
		/// </summary>
		private static VehicleMaintenanceMetadata meta;
		/// <summary>
		/// Map name to builder delegate; only "esDefault" is added.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// This static initializer makes sure the singleton and the esDefault map exist before any
		/// static member is used; the returned 0 is only a placeholder so the initializer can run.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// Per-instance list exposed by MergeFieldList; nothing here adds to it.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		/// <summary>
		/// Builds the column list in ordinal order 0 to 16; each ordinal must match its position,
		/// and column names must match the ColumnNames constants used by the query items.
		/// </summary>
		public VehicleMaintenanceMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			#region IdVehicleMaintenance
			c = new esColumnMetadata(VehicleMaintenanceMetadata.ColumnNames.IdVehicleMaintenance, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = VehicleMaintenanceMetadata.PropertyNames.IdVehicleMaintenance;
			// The only key column; auto-increment means the database assigns its value on insert.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
			#endregion

			#region IdVehicle
			c = new esColumnMetadata(VehicleMaintenanceMetadata.ColumnNames.IdVehicle, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = VehicleMaintenanceMetadata.PropertyNames.IdVehicle;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			#endregion

			#region VehicleMaintenanceDateTime
			// IsNullable is not set on this column, so it keeps the library default, as do the
			// status, type, description and created date columns.
			c = new esColumnMetadata(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceDateTime, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceDateTime;
			m_columns.Add(c);
			#endregion
				
			#region VehicleMaintenanceStatus
			c = new esColumnMetadata(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceStatus, 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
			#endregion
				
			#region VehicleMaintenanceCreatedIdUser
			c = new esColumnMetadata(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceCreatedIdUser, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			#endregion
				
			#region VehicleMaintenanceOdometer
			c = new esColumnMetadata(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceOdometer, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceOdometer;
			// Text lengths are 20, 100 and 3000 for the odometer, description and notes columns.
			c.CharacterMaxLength = 20;
			c.IsNullable = true;
			m_columns.Add(c);
			#endregion
				
			#region VehicleMaintenanceType
			c = new esColumnMetadata(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceType, 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceType;
			c.NumericPrecision = 10;
			m_columns.Add(c);
			#endregion
				
			#region VehicleMaintenanceDescription
			c = new esColumnMetadata(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceDescription, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceDescription;
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
			#endregion
				
			#region VehicleMaintenanceLabourHours
			c = new esColumnMetadata(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceLabourHours, 8, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceLabourHours;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			#endregion
				
			#region VehicleMaintenanceLabourCost
			c = new esColumnMetadata(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceLabourCost, 9, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceLabourCost;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			#endregion
				
			#region VehicleMaintenanceMiscCost
			c = new esColumnMetadata(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceMiscCost, 10, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceMiscCost;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			#endregion
				
			#region VehicleMaintenancePartsCost
			c = new esColumnMetadata(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenancePartsCost, 11, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenancePartsCost;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			#endregion
				
			#region VehicleMaintenanceTaxCost
			c = new esColumnMetadata(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceTaxCost, 12, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceTaxCost;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			#endregion
				
			#region VehicleMaintenanceTotalCost
			c = new esColumnMetadata(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceTotalCost, 13, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceTotalCost;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			#endregion
				
			#region VehiclemaintenanceCreatedDate
			c = new esColumnMetadata(VehicleMaintenanceMetadata.ColumnNames.VehiclemaintenanceCreatedDate, 14, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = VehicleMaintenanceMetadata.PropertyNames.VehiclemaintenanceCreatedDate;
			m_columns.Add(c);
			#endregion
				
			#region VehicleMaintenanceAdditionalNotes
			c = new esColumnMetadata(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceAdditionalNotes, 15, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceAdditionalNotes;
			c.CharacterMaxLength = 3000;
			c.IsNullable = true;
			m_columns.Add(c);
			#endregion
				
			#region VehicleMaintenanceLabourHourlyRate
			c = new esColumnMetadata(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceLabourHourlyRate, 16, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceLabourHourlyRate;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			#endregion
			
		}
		
		/// <summary>
		/// Returns the instance built by the static initializer, which always runs before this
		/// static method.
		/// </summary>
		public static VehicleMaintenanceMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			get { return false; }
		}
		
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		#region MergeFieldList
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		#endregion
		
		
		/// <summary>
		/// Only "esDefault" is registered; any other name makes the dictionary indexer throw
		/// KeyNotFoundException before the null test is reached.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Run once through the static field initializer; a second run would throw on the duplicate
		/// Add below.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(VehicleMaintenanceMetadata))
			{
				// Each check creates its object only when missing, so the lock and the null tests
				// keep a single dictionary and a single singleton.
				if(VehicleMaintenanceMetadata.mapDelegates == null)
				{
					VehicleMaintenanceMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (meta == null)
				{
					meta = new VehicleMaintenanceMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calls the map once so the provider metadata is built up front rather than on the
				// first request.
				mapMethod("esDefault");
			}
			
			return 0;
		}

		/// <summary>
		/// Builds the provider map on the first call and caches it in m_providerMetadataMaps. The
		/// check uses mapName but the result is stored and returned under "esDefault", which
		/// matches only because "esDefault" is the only name used.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Pairs each property with its database column type and .NET type; the money
				// columns, labour hours included, surface as Decimal.
				meta.AddTypeMap("IdVehicleMaintenance", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdVehicle", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("VehicleMaintenanceDateTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("VehicleMaintenanceStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("VehicleMaintenanceCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("VehicleMaintenanceOdometer", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("VehicleMaintenanceType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("VehicleMaintenanceDescription", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("VehicleMaintenanceLabourHours", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("VehicleMaintenanceLabourCost", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("VehicleMaintenanceMiscCost", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("VehicleMaintenancePartsCost", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("VehicleMaintenanceTaxCost", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("VehicleMaintenanceTotalCost", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("VehiclemaintenanceCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("VehicleMaintenanceAdditionalNotes", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("VehicleMaintenanceLabourHourlyRate", new esTypeMap("money", "System.Decimal"));			
				
				
				
				// Source and Destination give the table name for reads and for writes.
				meta.Source = "VehicleMaintenance";
				meta.Destination = "VehicleMaintenance";
				
				// Names of the stored procedures for insert, update, delete, load-all and
				// load-by-key.
				meta.spInsert = "proc_VehicleMaintenanceInsert";				
				meta.spUpdate = "proc_VehicleMaintenanceUpdate";		
				meta.spDelete = "proc_VehicleMaintenanceDelete";
				meta.spLoadAll = "proc_VehicleMaintenanceLoadAll";
				meta.spLoadByPrimaryKey = "proc_VehicleMaintenanceLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
					
		#region ColumnNames
		/// <summary>
		/// Database column names, used by the column metadata and the query items; the odd casing
		/// of VehiclemaintenanceCreatedDate must match the column exactly.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdVehicleMaintenance = "IdVehicleMaintenance";
			 public const string IdVehicle = "IdVehicle";
			 public const string VehicleMaintenanceDateTime = "VehicleMaintenanceDateTime";
			 public const string VehicleMaintenanceStatus = "VehicleMaintenanceStatus";
			 public const string VehicleMaintenanceCreatedIdUser = "VehicleMaintenanceCreatedIdUser";
			 public const string VehicleMaintenanceOdometer = "VehicleMaintenanceOdometer";
			 public const string VehicleMaintenanceType = "VehicleMaintenanceType";
			 public const string VehicleMaintenanceDescription = "VehicleMaintenanceDescription";
			 public const string VehicleMaintenanceLabourHours = "VehicleMaintenanceLabourHours";
			 public const string VehicleMaintenanceLabourCost = "VehicleMaintenanceLabourCost";
			 public const string VehicleMaintenanceMiscCost = "VehicleMaintenanceMiscCost";
			 public const string VehicleMaintenancePartsCost = "VehicleMaintenancePartsCost";
			 public const string VehicleMaintenanceTaxCost = "VehicleMaintenanceTaxCost";
			 public const string VehicleMaintenanceTotalCost = "VehicleMaintenanceTotalCost";
			 public const string VehiclemaintenanceCreatedDate = "VehiclemaintenanceCreatedDate";
			 public const string VehicleMaintenanceAdditionalNotes = "VehicleMaintenanceAdditionalNotes";
			 public const string VehicleMaintenanceLabourHourlyRate = "VehicleMaintenanceLabourHourlyRate";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// Entity property names, set on each column's PropertyName; they are currently the same
		/// strings as ColumnNames.
		/// </summary>
		public class PropertyNames
		{ 
			 public const string IdVehicleMaintenance = "IdVehicleMaintenance";
			 public const string IdVehicle = "IdVehicle";
			 public const string VehicleMaintenanceDateTime = "VehicleMaintenanceDateTime";
			 public const string VehicleMaintenanceStatus = "VehicleMaintenanceStatus";
			 public const string VehicleMaintenanceCreatedIdUser = "VehicleMaintenanceCreatedIdUser";
			 public const string VehicleMaintenanceOdometer = "VehicleMaintenanceOdometer";
			 public const string VehicleMaintenanceType = "VehicleMaintenanceType";
			 public const string VehicleMaintenanceDescription = "VehicleMaintenanceDescription";
			 public const string VehicleMaintenanceLabourHours = "VehicleMaintenanceLabourHours";
			 public const string VehicleMaintenanceLabourCost = "VehicleMaintenanceLabourCost";
			 public const string VehicleMaintenanceMiscCost = "VehicleMaintenanceMiscCost";
			 public const string VehicleMaintenancePartsCost = "VehicleMaintenancePartsCost";
			 public const string VehicleMaintenanceTaxCost = "VehicleMaintenanceTaxCost";
			 public const string VehicleMaintenanceTotalCost = "VehicleMaintenanceTotalCost";
			 public const string VehiclemaintenanceCreatedDate = "VehiclemaintenanceCreatedDate";
			 public const string VehicleMaintenanceAdditionalNotes = "VehicleMaintenanceAdditionalNotes";
			 public const string VehicleMaintenanceLabourHourlyRate = "VehicleMaintenanceLabourHourlyRate";
		}
		#endregion	
	}
	#endregion

}
