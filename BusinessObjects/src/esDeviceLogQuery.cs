/*
 * Builds DeviceLog queries and chooses which database connection they run on. A new query starts
 * on the read-only SQL2RO target with no forced group. ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup and ForceSQL1CAREWHENUSED each replace the connection name, so the last one
 * called decides. The column properties supply the items used in Where and OrderBy.
 */
using System;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esDeviceLogQuery : esDynamicQuery
	{
		public esDeviceLogQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO, this.forceDatabaseGroup, "DeviceLog", "Constructor");
			
		}
		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "DeviceLog", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO_Force, this.forceDatabaseGroup, "DeviceLog", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Besides storing the group, this switches to the read-write SQL2 target, which undoes an
		/// earlier ReadOnlyForceDb. Call it first when a group-specific read-only connection is
		/// wanted.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "DeviceLog", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Passes group 0 regardless of forceDatabaseGroup.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "DeviceLog", "ForceSQL1CAREWHENUSED");
		}
		internal int forceDatabaseGroup = -1;
		
		#region Protected Properties
		
		protected override IMetadata Meta
		{
			get
			{
				return BusinessObjects.DeviceLogMetadata.Meta();
			}
		}
		#endregion

		#region Public Methods
		
		/// <summary>
		/// CountAll is switched off after the scalar runs so the same query can load rows next. If
		/// ExecuteScalar throws, the reset is skipped and CountAll stays on.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			
			es.CountAll = false;
			DateTime end = DateTime.UtcNow;
			BusinessObjects.DeviceLog.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, es.LastQuery);
			
			return count;
		}
		#endregion

		#region Query Object Properties
		
		/// <summary>
		/// Each access returns a new item bound to this query and column, for use in expressions
		/// such as query.IdDeviceLog == id.
		/// </summary>
		public esQueryItem IdDeviceLog
		{
			get
			{
				return new esQueryItem(this, DeviceLogMetadata.ColumnNames.IdDeviceLog, esSystemType.Int64);
			}
		}
		
		public esQueryItem IdDevice
		{
			get
			{
				return new esQueryItem(this, DeviceLogMetadata.ColumnNames.IdDevice, esSystemType.Int64);
			}
		}
		
		public esQueryItem DeviceIdUser
		{
			get
			{
				return new esQueryItem(this, DeviceLogMetadata.ColumnNames.DeviceIdUser, esSystemType.Int64);
			}
		}
		
		public esQueryItem DeviceIdClient
		{
			get
			{
				return new esQueryItem(this, DeviceLogMetadata.ColumnNames.DeviceIdClient, esSystemType.Int64);
			}
		}
		
		public esQueryItem DeviceLog
		{
			get
			{
				return new esQueryItem(this, DeviceLogMetadata.ColumnNames.DeviceLog, esSystemType.String);
			}
		}
		
		public esQueryItem DeviceLogDate
		{
			get
			{
				return new esQueryItem(this, DeviceLogMetadata.ColumnNames.DeviceLogDate, esSystemType.DateTime);
			}
		}
		
		#endregion
		
	}
}
