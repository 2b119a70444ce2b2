/*
 * Builds queries against the GpsDevice table, exposing one esQueryItem per column for where and
 * order clauses. It starts on the SQL1RO connection, and its methods switch to SQL1 or
 * SQL1RO_Force with the stored group or a fixed 0. GetRecordCount runs a timed count and logs it.
 * Each connection method replaces the last name set, so the most recent call decides where the
 * query runs.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esGpsDeviceQuery : esDynamicQuery
	{
    	public esGpsDeviceQuery()
		{
			// The group is 0 at construction, so the read-only name always starts out for group 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "GpsDevice", "Constructor");
		}
		/// <summary>
		/// Read by esGpsDeviceCollection.Load to pass the group on to the collection and its
		/// entities.
		/// </summary>
		internal int forceDatabaseGroup;
	
		public void ReadWriteDb()
		{
			// Uses the group currently stored, so ForceDataBaseGroup should come first if a group
			// is needed.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "GpsDevice", "ReadWriteDb");
		}
		public void ReadOnlyForceDb() 
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "GpsDevice", "ReadOnlyForceDb");
		}
		
		
		/// <summary>
		/// Also switches to SQL1, so calling it after ReadOnlyForceDb replaces the SQL1RO_Force
		/// name.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "GpsDevice", "ForceDataBaseGroup");   
		}
		public void ForceSQL1CAREWHENUSED() 
		{
			// Always passes group 0, ignoring any group stored by ForceDataBaseGroup.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "GpsDevice", "ForceSQL1CAREWHENUSED");
		}
		#region Protected Overriden Functions
		
		protected override IMetadata Meta
		{
			get
			{
				return GpsDeviceMetadata.Meta();
			}
		}
		
		#endregion
		
		#region GetRecordCount
		public int GetRecordCount()
		{
			DateTime t1 = DateTime.UtcNow;
			
			this.es.CountAll = true;
			// If ExecuteScalar throws, the reset below is skipped and CountAll stays true.
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false; // in case the instance object is used to execute a different query

			DateTime t2 = DateTime.UtcNow;
			GpsDevice.LogDatabasePerformance(t1, t2, QueryTypes.RecordCount, count, this.es.LastQuery);
			
			return count;			
		}
		#endregion
		#region IdGpsDevice
		
		public esQueryItem IdGpsDevice
		{
			get
			{
				// Each access builds a new item bound to this query; the esSystemType tells the
				// query the column's type.
				return new esQueryItem(this, "IdGpsDevice", esSystemType.Int64);
			}
		}
		
		#endregion
		
		#region GpsDeviceImei
		
		public esQueryItem GpsDeviceImei
		{
			get
			{
				return new esQueryItem(this, "GpsDeviceImei", esSystemType.String);
			}
		}
		
		#endregion
		
		#region GpsDeviceId
		
		public esQueryItem GpsDeviceId
		{
			get
			{
				return new esQueryItem(this, "GpsDeviceId", esSystemType.String);
			}
		}
		
		#endregion
		
		#region GpsDeviceSimNumber
		
		public esQueryItem GpsDeviceSimNumber
		{
			get
			{
				return new esQueryItem(this, "GpsDeviceSimNumber", esSystemType.String);
			}
		}
		
		#endregion
		
		#region GpsDeviceMobileNumber
		
		public esQueryItem GpsDeviceMobileNumber
		{
			get
			{
				return new esQueryItem(this, "GpsDeviceMobileNumber", esSystemType.String);
			}
		}
		
		#endregion
		
		#region GpsCreatedDate
		
		public esQueryItem GpsCreatedDate
		{
			get
			{
				return new esQueryItem(this, "GpsCreatedDate", esSystemType.DateTime);
			}
		}
		
		#endregion
		
		#region GpsCreatedBy
		
		public esQueryItem GpsCreatedBy
		{
			get
			{
				return new esQueryItem(this, "GpsCreatedBy", esSystemType.String);
			}
		}
		
		#endregion
		
		#region IdClient
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, "IdClient", esSystemType.Int64);
			}
		}
		
		#endregion
		
		#region GpsDeviceName
		
		public esQueryItem GpsDeviceName
		{
			get
			{
				return new esQueryItem(this, "GpsDeviceName", esSystemType.String);
			}
		}
		
		#endregion
		
	}
}
