/*
 * Builds typed dynamic queries over the ConsignmentOnDevice table and chooses the named connection
 * they run on. The constructor picks a name through DataAccess.SessionData with SQL1RO and group
 * 0. Each connection method overwrites that name, so the last one called before the query runs
 * decides it. Column metadata comes from the shared ConsignmentOnDeviceMetadata instance.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esConsignmentOnDeviceQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		/// <summary>
		/// Group passed to each connection lookup except ForceSQL1CAREWHENUSED. It is 0 until
		/// ForceDataBaseGroup sets it, so the constructor always uses 0.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// The last two arguments pass the table name and the calling method's name to
		/// GetSqlConnName.
		/// </summary>
		public esConsignmentOnDeviceQuery()
		{
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "ConsignmentOnDevice", "Constructor");
		}

		public void ReadWriteDb()
		{
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentOnDevice", "ReadWriteDb");
		}

		/// <summary>
		/// Keeps the stored group but switches to SQL1RO_Force. Call it after ForceDataBaseGroup,
		/// since that method resets the name to SQL1.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "ConsignmentOnDevice", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Stores the group first so this lookup and any later ReadWriteDb or ReadOnlyForceDb use
		/// it. It always reselects SQL1, replacing any earlier read-only choice.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentOnDevice", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Asks for group 0 with SQL1RO_Force, ignoring forceDatabaseGroup but leaving it unchanged
		/// for later calls.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ConsignmentOnDevice", "ForceSQL1CAREWHENUSED");
		}

		/// <summary>
		/// Every query of this type shares the same column list and provider map.
		/// </summary>
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return ConsignmentOnDeviceMetadata.Meta(); }
		}	
		
		/// <summary>
		/// Turns CountAll on for one ExecuteScalar and off again. It times the call in UTC and logs
		/// the times, count and last SQL. The cast is an unboxing, so the scalar must be a boxed
		/// Int32.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime start;
			DateTime stop;

			start = DateTime.UtcNow;
			base.es.CountAll = true;
			int count = (int)ExecuteScalar();
			base.es.CountAll = false;
			stop = DateTime.UtcNow;
			
			ConsignmentOnDevice.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, base.es.LastQuery);
			
			return count;
		}	
		
		/// <summary>
		/// Each property returns a new esQueryItem bound to this query with the column name and es
		/// type; both must match ConsignmentOnDeviceMetadata.
		/// </summary>
		public esQueryItem IdConsignmentOnDevice
		{
			get { return new esQueryItem(this, "IdConsignmentOnDevice", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		}
		
		public esQueryItem IdConsignment
		{
			get { return new esQueryItem(this, "IdConsignment", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		}
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		}
		
		public esQueryItem IdUser
		{
			get { return new esQueryItem(this, "IdUser", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		}
		
		public esQueryItem DateCreated
		{
			get { return new esQueryItem(this, "DateCreated", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		}
		
		public esQueryItem Status
		{
			get { return new esQueryItem(this, "Status", EntitySpaces.DynamicQuery.esSystemType.Int32); }
		}
		
		public esQueryItem SortIndex
		{
			get { return new esQueryItem(this, "SortIndex", EntitySpaces.DynamicQuery.esSystemType.Int32); }
		}
		
		public esQueryItem AssignedByIdUser
		{
			get { return new esQueryItem(this, "AssignedByIdUser", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		}
		
		public esQueryItem FirstSyncTime
		{
			get { return new esQueryItem(this, "FirstSyncTime", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		}
		
		public esQueryItem ConsignmentOnDevicePickupReq
		{
			get { return new esQueryItem(this, "ConsignmentOnDevicePickupReq", EntitySpaces.DynamicQuery.esSystemType.Boolean); }
		}
		
		public esQueryItem DateCreatedIdTimeZone
		{
			get { return new esQueryItem(this, "DateCreatedIdTimeZone", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		}
		
		public esQueryItem ConsignmentOnDeviceApproxArrivalTime
		{
			get { return new esQueryItem(this, "ConsignmentOnDeviceApproxArrivalTime", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		}
		
		public esQueryItem ConsignmentOnDeviceApproxDistance
		{
			get { return new esQueryItem(this, "ConsignmentOnDeviceApproxDistance", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		}
		
		public esQueryItem ConsignmentOnDeviceArrivalMins
		{
			get { return new esQueryItem(this, "ConsignmentOnDeviceArrivalMins", EntitySpaces.DynamicQuery.esSystemType.Int32); }
		}
		
		public esQueryItem ConsignmentOnDeviceBaseArrivalMins
		{
			get { return new esQueryItem(this, "ConsignmentOnDeviceBaseArrivalMins", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		}
		
		public esQueryItem ConsignmentOnDeviceServiceStatus
		{
			get { return new esQueryItem(this, "ConsignmentOnDeviceServiceStatus", EntitySpaces.DynamicQuery.esSystemType.Int32); }
		}
		
		public esQueryItem ConsignmentOnDeviceDriverCompleted
		{
			get { return new esQueryItem(this, "ConsignmentOnDeviceDriverCompleted", EntitySpaces.DynamicQuery.esSystemType.Boolean); }
		}
		
		public esQueryItem ConsignmentOnDeviceExportCheckRequired
		{
			get { return new esQueryItem(this, "ConsignmentOnDeviceExportCheckRequired", EntitySpaces.DynamicQuery.esSystemType.Boolean); }
		}
		
		public esQueryItem RunsheetTempComment
		{
			get { return new esQueryItem(this, "RunsheetTempComment", EntitySpaces.DynamicQuery.esSystemType.String); }
		}
		
		public esQueryItem ConsignmentOnDeviceAssignedVia
		{
			get { return new esQueryItem(this, "ConsignmentOnDeviceAssignedVia", EntitySpaces.DynamicQuery.esSystemType.Int32); }
		}
		
		public esQueryItem ConsignmentOnDeviceParentPickupIdCon
		{
			get { return new esQueryItem(this, "ConsignmentOnDeviceParentPickupIdCon", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		}
		
		/// <summary>
		/// Ordinal 21 in the metadata. A new column needs an item here as well as entries in the
		/// metadata's constructor, name classes and type map.
		/// </summary>
		public esQueryItem ConsignmentOnDeviceLastActive
		{
			get { return new esQueryItem(this, "ConsignmentOnDeviceLastActive", EntitySpaces.DynamicQuery.esSystemType.Boolean); }
		}
		
	}
}
