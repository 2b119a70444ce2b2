/*
 * Builds dynamic queries against the Device columns and chooses which named SQL connection each
 * query uses. The connection name comes from SessionData.GetSqlConnName, given a connection kind
 * (read-only SQL1RO, read-write SQL1 or SQL1RO_Force) and a database group. The constructor starts
 * every query on read-only with group 0, and the public methods re-point the connection
 * afterwards. The group is kept in an internal field that the Device collection's Load copies, so
 * objects loaded through a forced query are forced to the same group.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esDeviceQuery : esDynamicQuery
	{
		#region Private 全域設定頁
		
		/// <summary>
		/// Stays 0 until ForceDataBaseGroup sets it, so the constructor and any connection switch
		/// made before that call resolve against group 0.
		/// </summary>
		internal int forceDatabaseGroup;
		#endregion

		public esDeviceQuery() : base()
		{
// The field is still 0 here, so each new query opens on the read-only connection of group 0.
this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "Device", "Constructor"); 
		}
		
		public void ReadWriteDb()
        {
// Uses whatever group has already been forced, so call ForceDataBaseGroup first if a specific
// group's read-write connection is wanted.
this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Device", "ReadWriteDb"); 
        }
		
        public void ReadOnlyForceDb()
        {
this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "Device", "ReadOnlyForceDb"); 
        }

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored before the name is resolved so that the lookup below receives
			// it; the stored value also reaches the collection through Load.
			forceDatabaseGroup = databaseGroupEnumVal;
			// Forcing a group always switches to the read-write SQL1 kind, replacing any earlier
			// ReadOnlyForceDb or ReadWriteDb choice.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Device", "ForceDataBaseGroup"); 
		}
		
		public void ForceSQL1CAREWHENUSED()
        {
// Unlike ReadOnlyForceDb, this passes group 0 and ignores a forced group, though the field keeps
// its value for the collection to read.
this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "Device", "ForceSQL1CAREWHENUSED"); 
        }

		override protected IMetadata Meta
		{
			get { return DeviceMetadata.Meta(); }
		}

#region 查詢 - CountAll
		
	    /// <summary>
	    /// Returns the number of Device objects on the database.
	    ///</summary>
		public int GetRecordCount()
		{
			DateTime dtQueryStart = DateTime.UtcNow;
			// CountAll turns this same query into a count, keeping any Where conditions already
			// added.
			this.es.CountAll = true;
			
			int val = (int) this.ExecuteScalar();
			// Reset so a later Load on this query returns rows instead of a count.
			this.es.CountAll = false;	        
			
			DateTime dtQueryStop = DateTime.UtcNow;
			// Logs the elapsed time between the two UTC stamps, together with the count and the
			// last SQL text, as a RecordCount entry.
			Device.LogDatabasePerformance(dtQueryStart, dtQueryStop, DataAccess.QueryTypes.RecordCount, val, base.es.LastQuery);
			return val;
		}
#endregion

		/// <summary>
		/// Each column property returns a new esQueryItem naming the column and its value type on
		/// every access, for use in Where or OrderBy, as the collection does with
		/// DeviceCurrentIdClient.Equal.
		/// </summary>
		public esQueryItem IdDevice
		{
			get { return new esQueryItem(this, "IdDevice", esSystemType.Int64); }
		}

		public esQueryItem DeviceSerial
		{
			get { return new esQueryItem(this, "DeviceSerial", esSystemType.String); }
		}

		public esQueryItem DeviceManufactor
		{
			get { return new esQueryItem(this, "DeviceManufactor", esSystemType.String); }
		}

		public esQueryItem DeviceName
		{
			get { return new esQueryItem(this, "DeviceName", esSystemType.String); }
		}

		public esQueryItem DeviceCurrentIdUser
		{
			get { return new esQueryItem(this, "DeviceCurrentIdUser", esSystemType.Int64); }
		}

		public esQueryItem DeviceCurrentIdClient
		{
			get { return new esQueryItem(this, "DeviceCurrentIdClient", esSystemType.Int64); }
		}

		public esQueryItem DeviceCurrentLat
		{
			get { return new esQueryItem(this, "DeviceCurrentLat", esSystemType.String); }
		}

		public esQueryItem DeviceCurrentLong
		{
			get { return new esQueryItem(this, "DeviceCurrentLong", esSystemType.String); }
		}

		public esQueryItem DeviceCurrentVersion
		{
			get { return new esQueryItem(this, "DeviceCurrentVersion", esSystemType.Int32); }
		}

		public esQueryItem DeviceLastCheckin
		{
			get { return new esQueryItem(this, "DeviceLastCheckin", esSystemType.DateTime); }
		}

		public esQueryItem DeviceVersionSource
		{
			get { return new esQueryItem(this, "DeviceVersionSource", esSystemType.String); }
		}

		public esQueryItem DeviceHideGPSDataInternalUse
		{
			get { return new esQueryItem(this, "DeviceHideGPSDataInternalUse", esSystemType.Boolean); }
		}

		public esQueryItem DeviceGpsIsEnabled
		{
			get { return new esQueryItem(this, "DeviceGpsIsEnabled", esSystemType.Boolean); }
		}

		public esQueryItem DeviceCurrentLatLngSetTime
		{
			get { return new esQueryItem(this, "DeviceCurrentLatLngSetTime", esSystemType.DateTime); }
		}

		public esQueryItem DeviceTagName
		{
			get { return new esQueryItem(this, "DeviceTagName", esSystemType.String); }
		}

		public esQueryItem DeviceStatus
		{
			get { return new esQueryItem(this, "DeviceStatus", esSystemType.Int32); }
		}

		public esQueryItem DeviceTagGroup
		{
			get { return new esQueryItem(this, "DeviceTagGroup", esSystemType.String); }
		}

		public esQueryItem DeviceGoogleGmsInstalled
		{
			get { return new esQueryItem(this, "DeviceGoogleGmsInstalled", esSystemType.Boolean); }
		}

		public esQueryItem DeviceGoogleMapInstalled
		{
			get { return new esQueryItem(this, "DeviceGoogleMapInstalled", esSystemType.Boolean); }
		}

		public esQueryItem DeviceCurrentLatLngAccuracy
		{
			get { return new esQueryItem(this, "DeviceCurrentLatLngAccuracy", esSystemType.Double); }
		}

		public esQueryItem DeviceCurrentLatLngAltitude
		{
			get { return new esQueryItem(this, "DeviceCurrentLatLngAltitude", esSystemType.Double); }
		}

		public esQueryItem DeviceCurrentLatLngBearing
		{
			get { return new esQueryItem(this, "DeviceCurrentLatLngBearing", esSystemType.Double); }
		}

		public esQueryItem DeviceCurrentLatLngSpeed
		{
			get { return new esQueryItem(this, "DeviceCurrentLatLngSpeed", esSystemType.Double); }
		}

		public esQueryItem DeviceLatLngDisplayName
		{
			get { return new esQueryItem(this, "DeviceLatLngDisplayName", esSystemType.String); }
		}

		public esQueryItem DeviceMapIcon
		{
			get { return new esQueryItem(this, "DeviceMapIcon", esSystemType.Int32); }
		}

		public esQueryItem DeviceCurrentIdVehicle1
		{
			get { return new esQueryItem(this, "DeviceCurrentIdVehicle1", esSystemType.Int64); }
		}

		public esQueryItem DeviceCurrentIdVehicle2
		{
			get { return new esQueryItem(this, "DeviceCurrentIdVehicle2", esSystemType.Int64); }
		}

		public esQueryItem DeviceCurrentIdVehicle3
		{
			get { return new esQueryItem(this, "DeviceCurrentIdVehicle3", esSystemType.Int64); }
		}

		public esQueryItem DeviceCurrentIdVehicle4
		{
			get { return new esQueryItem(this, "DeviceCurrentIdVehicle4", esSystemType.Int64); }
		}

		public esQueryItem DeviceCurrentIdVehicle5
		{
			get { return new esQueryItem(this, "DeviceCurrentIdVehicle5", esSystemType.Int64); }
		}

		public esQueryItem DevicePushToken
		{
			get { return new esQueryItem(this, "DevicePushToken", esSystemType.String); }
		}

	}
}
