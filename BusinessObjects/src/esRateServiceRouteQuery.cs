/*
 * Query base for RateServiceRoute rows: each instance starts on the read-only connection name for
 * no forced group, and the switch methods rename that connection by access kind and group. The
 * column properties build typed items for Where and OrderBy clauses, and GetRecordCount runs the
 * same query as a count and logs its timing. A collection's Load adopts this query's group and
 * replaces it with its own only while it is zero, so ForceDataBaseGroup should come before Load.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateServiceRouteQuery : esDynamicQuery
	{
		/// <summary>
		/// Zero means no forced group; only ForceDataBaseGroup changes it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		#region Constructor
		
		public esRateServiceRouteQuery()
		{
			// The group field is still zero here, so every new query begins on the read-only name
			// with no forced group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "RateServiceRoute", "Constructor");
		}
		
		/// <summary>
		/// 	Used explicitly for switching ConnectionName to ReadWriteDb property at runtime.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "RateServiceRoute", "ReadWriteDb");
		}
		
		/// <summary>
		/// 	Used explicitly for switching ConnectionName to ReadOnlyForceDb property at runtime.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "RateServiceRoute", "ReadOnlyForceDb");
		}

		/// <summary>
		/// This always picks the read-write kind; calling it after ReadOnlyForceDb or ReadWriteDb
		/// replaces their connection name, while calling them afterwards keeps the group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "RateServiceRoute", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group zero rather than the field, so the connection ignores any forced group
			// even though the field keeps its value.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "RateServiceRoute", "ForceSQL1CAREWHENUSED");
		}

		#endregion

		protected override IMetadata Meta
		{
			get
			{
				return RateServiceRouteMetadata.Meta();
			}
		}	
		
		
		#region Query Methods
			
		public int GetRecordCount()
		{
			DateTime dtStart = DateTime.UtcNow;

			// CountAll is cleared again after the scalar runs, so the same query can still load
			// rows afterwards.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;

			DateTime dtEnd = DateTime.UtcNow;

			RateServiceRoute.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
				
			return count;
		}
		
		
		public esQueryItem IdRateServiceRoute
		{
			get
			{
				// Each read builds a new item bound to this query, typed Int64 to match the
				// column.
				return new esQueryItem(this, "IdRateServiceRoute", esSystemType.Int64);
			}
		}
		
		public esQueryItem IdRateServiceType
		{
			get
			{
				return new esQueryItem(this, "IdRateServiceType", esSystemType.Int64);
			}
		}
		
		public esQueryItem FromIdZone
		{
			get
			{
				return new esQueryItem(this, "FromIdZone", esSystemType.Int64);
			}
		}
		
		public esQueryItem ToIdZone
		{
			get
			{
				return new esQueryItem(this, "ToIdZone", esSystemType.Int64);
			}
		}
		
		public esQueryItem RateServiceRouteStatus
		{
			get
			{
				return new esQueryItem(this, "RateServiceRouteStatus", esSystemType.Int32);
			}
		}
		
		public esQueryItem RateServiceRouteCreatedDate
		{
			get
			{
				return new esQueryItem(this, "RateServiceRouteCreatedDate", esSystemType.DateTime);
			}
		}
		
		public esQueryItem RateServiceRouteCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, "RateServiceRouteCreatedIdUser", esSystemType.Int64);
			}
		}
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, "IdClient", esSystemType.Int64);
			}
		}
		
		public esQueryItem IdRate
		{
			get
			{
				return new esQueryItem(this, "IdRate", esSystemType.Int64);
			}
		}
		
		public esQueryItem IdRateSchedule
		{
			get
			{
				return new esQueryItem(this, "IdRateSchedule", esSystemType.Int64);
			}
		}
		
		public esQueryItem RateServiceRouteLinkedName
		{
			get
			{
				return new esQueryItem(this, "RateServiceRouteLinkedName", esSystemType.String);
			}
		}
		
		#endregion
		
	}
}
