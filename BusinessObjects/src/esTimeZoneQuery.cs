using System;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using DataAccess;
			
namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for TimeZone queries. By default a query reads from the SQL1 read-only
	/// connection.
	/// </summary>
	[Serializable]
	abstract public class esTimeZoneQuery : esDynamicQuery
	{
		/// <summary>
		/// Used internally by EntitySpaces.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esTimeZoneQuery()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "TimeZone", "Constructor");
		}

		/// <summary>
		/// Points this query at the read-write database.
		/// </summary>
		public void ReadWriteDb()
		{
            // This uses the stored group, so call ForceDataBaseGroup first when a group other than
            // 0 is needed.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "TimeZone", "ReadWriteDb");
		}	

		public void ReadOnlyForceDb()
		{
            // Uses the SQL1RO_Force name for the stored group.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "TimeZone", "ReadOnlyForceDb");
		}
		/// <summary>
		/// Call this method to force the database group for this object.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;			
			// Besides storing the group, this switches the query to the SQL1 read-write name,
			// replacing the read-only default.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, databaseGroupEnumVal, "TimeZone", "ForceDataBaseGroup");
		}


		public void ForceSQL1CAREWHENUSED()
		{
            // Always group 0, whatever group was forced earlier.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "TimeZone", "ForceSQL1CAREWHENUSED");
		}
		#region Protected Properties
		protected override IMetadata Meta
		{
			get
			{
				return TimeZoneMetadata.Meta();
			}
		}
		#endregion
		#region Private Methods
		#endregion
		/// <summary>
		/// Performs a SELECT COUNT(*) using esDynamicQuery, the results of which could
		/// be retrieved using es.LastQuery (the query used) with DynamicQuery.ExecuteScalar().
		/// </summary>
		/// <returns>An int, since it's SELECT COUNT(*) based, will always return an int.</returns>
		public int GetRecordCount()
		{
			DateTime dtStart = DateTime.UtcNow;
			// CountAll is switched on only for this call.
			this.es.CountAll = true;

			int count = (int)this.ExecuteScalar();

			// Resetting the flag lets a later Load on the same query return rows instead of a
			// count.
			this.es.CountAll = false;
			DateTime dtEnd = DateTime.UtcNow;
			var rowsReturned = count;
			BusinessObjects.TimeZone.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, 
			    rowsReturned, this.es.LastQuery);

			return count;
		}
		#region Database.Schema.Table
		public EntitySpaces.DynamicQuery.esQueryItem IdTimeZone
		{
			get 
			{ 
				return new EntitySpaces.DynamicQuery.esQueryItem(this, TimeZoneMetadata.ColumnNames.IdTimeZone, EntitySpaces.DynamicQuery.esSystemType.Int64); 
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem TimeZone
		{
			get 
			{ 
				return new EntitySpaces.DynamicQuery.esQueryItem(this, TimeZoneMetadata.ColumnNames.TimeZone, EntitySpaces.DynamicQuery.esSystemType.String); 
			}
		}
		
		#endregion
		
	}
}
