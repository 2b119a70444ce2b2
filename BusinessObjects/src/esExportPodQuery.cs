using System;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;


namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportPodQuery : esDynamicQuery
	{
		public esExportPodQuery() : base()
		{
			// Queries default to the read-only SQL1RO group. forceDatabaseGroup is still 0 at this
			// point.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ExportPod", "Constructor");
		}
		
		// this method allows you to switch the query to the SQL1 connection (read/write)
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportPod", "ReadWriteDb");
		}
		
		// this method forces the query to the SQL1RO_Force connection (readonly)
		// uses this connection if you are forcefully changing the database object between queries
		// should be used in conjunction with SessionData.IsDatabaseInCluster(enumValue)
		// to change the database for this specific entity object (stock data)
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ExportPod", "ReadOnlyForceDb");
		}
		
		// this method forces the query to the SQL1 connection (read/write)
		// uses this connection if you are forcefully changing the database object between queries
		// should be used in conjunction with SessionData.IsDatabaseInCluster(enumValue)
		// to change the database for this specific entity object (stock data)
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field must be set first, because the connection name is built from it.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportPod", "ForceDataBaseGroup");
		}
		
		// this method forces the query to the SQL1RO_Force connection of the default database group
		public void ForceSQL1CAREWHENUSED()
		{
			// Always group 0, whatever forceDatabaseGroup holds. The field itself is left
			// unchanged.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ExportPod", "ForceSQL1CAREWHENUSED");
		}

		internal int forceDatabaseGroup = 0;		
		#region Standard Housekeeping Methods
		
		
		override protected IMetadata Meta
		{
			get
			{
				return ExportPodMetadata.Meta();
			}
		}

		public int GetRecordCount()
		{
			DateTime _utc1 = DateTime.UtcNow;
			// CountAll is switched back off afterwards, so the same query can still load rows. If
			// ExecuteScalar throws, the flag stays on.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime _utc2 = DateTime.UtcNow;
            ExportPod.LogDatabasePerformance(_utc1, _utc2, QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;			
		}
		#endregion
	
		#region Properties	
	
		/// <summary>
		/// Each access creates a new item bound to this query. Items are not cached.
		/// </summary>
		public esQueryItem IdExportPod
		{
			get
			{
				return new esQueryItem(this, "IdExportPod", esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdConsignmentPod
		{
			get
			{
				return new esQueryItem(this, "IdConsignmentPod", esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdExportRule
		{
			get
			{
				return new esQueryItem(this, "IdExportRule", esSystemType.Int64);
			}
		} 
		
		public esQueryItem ExportPodCompleted
		{
			get
			{
				return new esQueryItem(this, "ExportPodCompleted", esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ExportPodCreatedDate
		{
			get
			{
				return new esQueryItem(this, "ExportPodCreatedDate", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ExportPodSuccessDate
		{
			get
			{
				return new esQueryItem(this, "ExportPodSuccessDate", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ExportPodCancelledReason
		{
			get
			{
				return new esQueryItem(this, "ExportPodCancelledReason", esSystemType.String);
			}
		} 
		
		#endregion		
	}
}
