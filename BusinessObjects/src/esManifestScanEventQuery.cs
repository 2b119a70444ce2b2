/*
 * Builds dynamic queries over ManifestScanEvent and chooses which named connection they run on.
 * The constructor picks the read-only connection for the group in forceDatabaseGroup, which is
 * still 0 at that point. The convenience methods later rename the connection through
 * DataAccess.SessionData, and each reads the group current at call time. So if both are used,
 * ForceDataBaseGroup should come before ReadWriteDb or ReadOnlyForceDb.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esManifestScanEventQuery : esDynamicQuery
	{							
		internal int forceDatabaseGroup;

		#region Convenience Methods
		
		public esManifestScanEventQuery() 
		{
			// This is used to handle 'empty' queries and still respect their Transaction and CommandTimeout properties
			this.es2.Connection.Name  = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "ManifestScanEvent", "Constructor" );
		}
		
		public void ReadWriteDb()
		{		
			this.es2.Connection.Name  = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1, forceDatabaseGroup, "ManifestScanEvent", "ReadWriteDb" );
		}

		public void ReadOnlyForceDb()
		{		
			this.es2.Connection.Name  = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "ManifestScanEvent", "ReadOnlyForceDb" );
		}
		
		/// <summary>
		/// Also switches to the read-write SQL1 connection, replacing any earlier read-only choice.
		/// </summary>
		public void ForceDataBaseGroup( int databaseGroupEnumVal)
		{		
			this.forceDatabaseGroup = databaseGroupEnumVal;
		
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1, forceDatabaseGroup, "ManifestScanEvent", "ForceDataBaseGroup"  );
		}
		
			
		/// <summary>
		/// Passes group 0 and ignores any group stored by ForceDataBaseGroup.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{		
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1RO_Force, 0, "ManifestScanEvent", "ForceSQL1CAREWHENUSED"  );
		}
	
		#endregion

		protected override IMetadata Meta
		{
			get { return ManifestScanEventMetadata.Meta(); }
		}	
		
		#region Count

		public int GetRecordCount()
		{
			System.DateTime querytime = System.DateTime.UtcNow;

			// CountAll turns the query into a count. It is reset afterwards so the same query can
			// still load rows, but an exception from ExecuteScalar leaves it set.
			this.es.CountAll = true;

			int count = (int)ExecuteScalar();

			this.es.CountAll = false;

			System.DateTime querytime2 = System.DateTime.UtcNow;
			ManifestScanEvent.LogDatabasePerformance(querytime, querytime2, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}
		#endregion
				
		#region Dynamic Query Accesors

		/// <summary>
		/// Each accessor returns a new item bound to this query, with the column name and type
		/// given in ManifestScanEventMetadata.
		/// </summary>
		public esQueryItem IdManifestScanEvent
		{
			get { return new esQueryItem(this, "IdManifestScanEvent", esSystemType.Int64); }
		} 
		
		public esQueryItem IdScanEvent
		{
			get { return new esQueryItem(this, "IdScanEvent", esSystemType.Int64); }
		} 
		
		public esQueryItem IdManifest
		{
			get { return new esQueryItem(this, "IdManifest", esSystemType.Int64); }
		} 
		
		public esQueryItem ManifestScanEventStatus
		{
			get { return new esQueryItem(this, "ManifestScanEventStatus", esSystemType.Int32); }
		} 

		#endregion
	}
}
