/*
 * Builds dynamic queries over the override table and chooses the named connection they run on. A
 * new query starts on the read-only connection kind with database group 0. ReadWriteDb and
 * ReadOnlyForceDb rename the connection while keeping the current group. ForceDataBaseGroup both
 * stores the group and moves the query to the read-write kind. Each column property returns a
 * fresh esQueryItem bound to this query, for building conditions and ordering.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateServiceRouteSuburbOverrideQuery : esDynamicQuery
	{
		/// <summary>
		/// Group used when naming the connection; only ForceDataBaseGroup changes it, and the
		/// collection's Load copies it.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esRateServiceRouteSuburbOverrideQuery()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "RateServiceRouteSuburbOverride", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServiceRouteSuburbOverride", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "RateServiceRouteSuburbOverride", "ReadOnlyForceDb");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServiceRouteSuburbOverride", "ForceDataBaseGroup");
		}



		/// <summary>
		/// Uses the forced read-only kind with group 0 regardless of forceDatabaseGroup, unlike
		/// ReadOnlyForceDb, which passes the stored group.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "RateServiceRouteSuburbOverride", "ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta
		{
			get
			{
				return RateServiceRouteSuburbOverrideMetadata.Meta();
			}
		}	
		
		#region GetRecordCount
		/// <summary>
		/// CountAll is switched on only for the scalar call and switched off afterwards, so the
		/// same query can still be loaded as rows. The count is logged together with the last
		/// executed query.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime timerStart = System.DateTime.UtcNow;

			es.CountAll = true;

			int count = (int)ExecuteScalar();
			
			es.CountAll = false;
			
			DateTime timerStop = System.DateTime.UtcNow;

            RateServiceRouteSuburbOverride.LogDatabasePerformance(timerStart, timerStop, QueryTypes.RecordCount, count, base.es.LastQuery);
			
			return count;
		}
		#endregion

        #region Dynamic Query Queryable Properties
		
		/// <summary>
		/// Each access builds a new item naming the column and its type; nothing is cached, so
		/// every call returns a separate object.
		/// </summary>
		public esQueryItem IdRateServiceRouteSuburbOverride
		{
			get
			{
				return new esQueryItem(this, "IdRateServiceRouteSuburbOverride", esSystemType.Int64);
			}
		} 
		
		public esQueryItem RateServiceRouteSuburbOverrideCreatedDate
		{
			get
			{
				return new esQueryItem(this, "RateServiceRouteSuburbOverrideCreatedDate", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem RateServiceRouteSuburbOverrideCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, "RateServiceRouteSuburbOverrideCreatedIdUser", esSystemType.Int64);
			}
		} 
		
		public esQueryItem RateServiceRouteSuburbOverrideStatus
		{
			get
			{
				return new esQueryItem(this, "RateServiceRouteSuburbOverrideStatus", esSystemType.Int32);
			}
		} 
		
		public esQueryItem IdSuburbs
		{
			get
			{
				return new esQueryItem(this, "IdSuburbs", esSystemType.Int64);
			}
		} 
		
		public esQueryItem RateServiceRouteSuburbOverrideType
		{
			get
			{
				return new esQueryItem(this, "RateServiceRouteSuburbOverrideType", esSystemType.Int32);
			}
		} 
		
		public esQueryItem IdZone
		{
			get
			{
				return new esQueryItem(this, "IdZone", esSystemType.Int64);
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
		
		public esQueryItem IdRateServiceRoute
		{
			get
			{
				return new esQueryItem(this, "IdRateServiceRoute", esSystemType.Int64);
			}
		} 
		
		#endregion
	}
}
