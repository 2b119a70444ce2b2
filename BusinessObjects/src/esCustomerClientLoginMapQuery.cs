/*
 * Builds dynamic queries over the CustomerClientLoginMap table and chooses which named connection
 * they run on. A new query starts on the read-only SQL1RO name with group 0, and ReadWriteDb,
 * ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each replace that name. The column
 * properties supply esQueryItem objects used to build Where and OrderBy conditions.
 */
using System;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esCustomerClientLoginMapQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup = 0;

		public esCustomerClientLoginMapQuery()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "CustomerClientLoginMap", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerClientLoginMap", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "CustomerClientLoginMap", "ReadOnlyForceDb");
		}

		/// <summary>
		/// This also switches to the read-write name, so call ReadOnlyForceDb afterwards if a
		/// forced group should use the forced read-only name.
		/// </summary>
		public void ForceDataBaseGroup (int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerClientLoginMap", "ForceDataBaseGroup");
		}
		
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 regardless of forceDatabaseGroup.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "CustomerClientLoginMap", "ForceSQL1CAREWHENUSED");
		}

		protected override IMetadata Meta
		{
			get { return CustomerClientLoginMapMetadata.Meta(); }
		}

		#region Convenience Methods
		
        public int GetRecordCount()
        {
	        DateTime startTime = DateTime.UtcNow;
			
			// CountAll is cleared afterwards so the same query still loads rows instead of
			// counting them.
			this.es.CountAll = true;
			int count = (int)ExecuteScalar();
			this.es.CountAll = false;
			
			DateTime stopTime = DateTime.UtcNow;
			CustomerClientLoginMap.LogDatabasePerformance(startTime, stopTime, QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
        }

		#endregion
		
		#region Fields Collection
		
		public esQueryItem IdCustomerClientLoginMap
		{
			// Each access builds a new item bound to this query; for example, query.IdUserClient
			// == 5 yields a condition for Where.
			get { return new esQueryItem(this, CustomerClientLoginMapMetadata.ColumnNames.IdCustomerClientLoginMap, esSystemType.Int64); }
		} 
		
		public esQueryItem IdCustomerClientMap
		{
			get { return new esQueryItem(this, CustomerClientLoginMapMetadata.ColumnNames.IdCustomerClientMap, esSystemType.Int64); }
		} 
		
		public esQueryItem IdUserClient
		{
			get { return new esQueryItem(this, CustomerClientLoginMapMetadata.ColumnNames.IdUserClient, esSystemType.Int64); }
		} 
		
		#endregion

	}
}
