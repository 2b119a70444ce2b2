/*
 * Builds dynamic queries over the RunsheetMobileLog table for the entity and collection classes.
 * The constructor points the query at the read-only connection (SQL1RO) with group 0. Other
 * methods re-point it to read-write, forced read-only, or a chosen database group. Column
 * properties supply typed items for Where and OrderBy. GetRecordCount runs a count and logs its
 * timing.
 */
using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using DataAccess;

namespace BusinessObjects
{
	#region esRunsheetMobileLogQuery
	[Serializable]
	public abstract class esRunsheetMobileLogQuery : esDynamicQuery
	{
		/// <summary>
		/// Group used when resolving connection names. The collection's Load copies it and passes
		/// it on to the loaded entities.
		/// </summary>
		internal int forceDatabaseGroup;

		#region Constructor
		public esRunsheetMobileLogQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "RunsheetMobileLog", "Constructor");
		}
        /// <summary>
        /// Keeps the current group and switches to the read-write name.
        /// </summary>
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (DataAccess.SessionData.SQL1, forceDatabaseGroup, "RunsheetMobileLog", "ReadWriteDb");
        }
        /// <summary>
        /// Keeps the current group and switches to the forced read-only name.
        /// </summary>
        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "RunsheetMobileLog", "ReadOnlyForceDb");
        }
        /// <summary>
        /// Besides storing the group, this also switches the query to SQL1, replacing the
        /// constructor's read-only name.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (DataAccess.SessionData.SQL1, forceDatabaseGroup, "RunsheetMobileLog", "ForceDataBaseGroup");
        }
        public void ForceSQL1CAREWHENUSED()
        {
            // Always uses group 0, regardless of the stored group.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (DataAccess.SessionData.SQL1RO_Force, 0, "RunsheetMobileLog", "ForceSQL1CAREWHENUSED");
        }
		#endregion
		
		#region GetRecordCount - esDefault
		public int GetRecordCount()
		{
			DateTime timeStart = DateTime.UtcNow;

			// CountAll is cleared again after the scalar so that the same query can still load
			// rows. If ExecuteScalar throws, the flag stays set.
			this.es.CountAll = true;
			int county = (int)this.ExecuteScalar();
			this.es.CountAll = false;

			DateTime timeEnd = DateTime.UtcNow;
			
			BusinessObjects.RunsheetMobileLog.LogDatabasePerformance(timeStart, timeEnd, DataAccess.QueryTypes.RecordCount, county, this.es.LastQuery);
			
			return county;
		}
		#endregion

			
		#region IMetadata Members

		protected override IMetadata Meta
		{
			get { return RunsheetMobileLogMetadata.Meta(); }
		}

		#endregion
		
		#region TableMembers

		#region Properties
		/// <summary>
		/// Each access returns a new item typed for the column, for use in expressions such as
		/// query.IdClient == idClient.
		/// </summary>
		public esQueryItem IdRunsheetMobileLog
		{
			get { return new esQueryItem(this, RunsheetMobileLogMetadata.ColumnNames.IdRunsheetMobileLog, esSystemType.Int64); }
		}
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, RunsheetMobileLogMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		}
		
		public esQueryItem IdUser
		{
			get { return new esQueryItem(this, RunsheetMobileLogMetadata.ColumnNames.IdUser, esSystemType.Int64); }
		}
		
		public esQueryItem RunsheetMobileLog
		{
			get { return new esQueryItem(this, RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileLog, esSystemType.String); }
		}
		
		public esQueryItem RunsheetMobileLogComplete
		{
			get { return new esQueryItem(this, RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileLogComplete, esSystemType.Boolean); }
		}
		
		public esQueryItem RunsheetMobileLogCreated
		{
			get { return new esQueryItem(this, RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileLogCreated, esSystemType.DateTime); }
		}
		
		public esQueryItem RunsheetMobileMarkedNotPrint
		{
			get { return new esQueryItem(this, RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileMarkedNotPrint, esSystemType.Boolean); }
		}
		
		public esQueryItem RunsheetMobileFailedAttempts
		{
			get { return new esQueryItem(this, RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileFailedAttempts, esSystemType.Int32); }
		}
		#endregion
		#endregion
	}
	#endregion
}
