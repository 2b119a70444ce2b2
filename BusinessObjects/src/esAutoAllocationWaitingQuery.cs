/*
 * Builds filter queries over AutoAllocationWaiting rows and picks the named database connection
 * they run on. Each new query starts on the read-only SQL1RO connection for group 0. ReadWriteDb,
 * ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each re-resolve the name for
 * another connection kind or group. The column properties hand out typed items that callers
 * compare with values in Where and OrderBy, and GetRecordCount runs the query as a single count.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esAutoAllocationWaitingQuery : esDynamicQuery
	{		
		/// <summary>
		/// Group used when connection names are resolved. ReadWriteDb and ReadOnlyForceDb reuse its
		/// current value, so set it with ForceDataBaseGroup before calling them; the collection's
		/// Load copies it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esAutoAllocationWaitingQuery()
			: base()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "AutoAllocationWaiting", "Constructor");
		}
		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AutoAllocationWaiting", "ReadWriteDb");
		}			
		
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "AutoAllocationWaiting", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Sets the group and moves the query to the read-write SQL1 connection for that group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AutoAllocationWaiting", "ForceDataBaseGroup");
		}
		/// <summary>
		/// Always resolves SQL1RO_Force for group 0 and ignores forceDatabaseGroup.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "AutoAllocationWaiting", "ForceSQL1CAREWHENUSED");
		}

        protected override IMetadata Meta
        {
            get
            {
                return AutoAllocationWaitingMetadata.Meta();
            }
        }

        /// <summary>
        /// CountAll is cleared after the scalar, so a later Load on the same query returns rows
        /// again; if ExecuteScalar throws, that reset is skipped and CountAll stays set.
        /// </summary>
        public int GetRecordCount()
        {
            DateTime start = DateTime.UtcNow;

            this.es.CountAll = true;
            int count = (int)this.ExecuteScalar();
            this.es.CountAll = false;

            DateTime end = DateTime.UtcNow;
            BusinessObjects.AutoAllocationWaiting.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, this.es.LastQuery);

            return count;
        }
		
		#region IdAutoAllocationWaiting
		
		/// <summary>
		/// Each getter returns a new item naming the column and its type, for expressions such as
		/// q.IdClient == idClient.
		/// </summary>
		public esQueryItem IdAutoAllocationWaiting
		{
			get 
			{
				return new esQueryItem(this, "IdAutoAllocationWaiting", esSystemType.Int64);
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
		
		#region IdConsignment
		
		public esQueryItem IdConsignment
		{
			get 
			{
				return new esQueryItem(this, "IdConsignment", esSystemType.Int64);
			}
		} 

		#endregion
		
		#region AutoAllocationWaitingStatus
		
		public esQueryItem AutoAllocationWaitingStatus
		{
			get 
			{
				return new esQueryItem(this, "AutoAllocationWaitingStatus", esSystemType.Int32);
			}
		} 

		#endregion
		
		#region AutoAllocationWaitingType
		
		public esQueryItem AutoAllocationWaitingType
		{
			get 
			{
				return new esQueryItem(this, "AutoAllocationWaitingType", esSystemType.Int32);
			}
		} 

		#endregion
		
		#region AutoAllocationAgentUserId
		
		public esQueryItem AutoAllocationAgentUserId
		{
			get 
			{
				return new esQueryItem(this, "AutoAllocationAgentUserId", esSystemType.Int64);
			}
		} 

		#endregion
		
		#region AutoAllocationWaitingTriggerTime
		
		public esQueryItem AutoAllocationWaitingTriggerTime
		{
			get 
			{
				return new esQueryItem(this, "AutoAllocationWaitingTriggerTime", esSystemType.DateTime);
			}
		} 

		#endregion
		
		#region AutoAllocationWaitingIsPickup
		
		public esQueryItem AutoAllocationWaitingIsPickup
		{
			get 
			{
				return new esQueryItem(this, "AutoAllocationWaitingIsPickup", esSystemType.Boolean);
			}
		} 

		#endregion
		
		#region AutoAllocationCreatedIdUser
		
		public esQueryItem AutoAllocationCreatedIdUser
		{
			get 
			{
				return new esQueryItem(this, "AutoAllocationCreatedIdUser", esSystemType.Int64);
			}
		} 

		#endregion
		
		#region AutoAllocationCreatedDateTime
		
		public esQueryItem AutoAllocationCreatedDateTime
		{
			get 
			{
				return new esQueryItem(this, "AutoAllocationCreatedDateTime", esSystemType.DateTime);
			}
		} 

		#endregion
	}
}
