/*
 * Base query for the WebserviceSentLog table that picks the database connection a query runs on
 * and exposes one query item per column. The constructor starts on the read-only connection
 * (SQL1RO). ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each
 * overwrite the connection name, so the last one called wins. GetRecordCount turns the query into
 * a count, runs it, and logs its timing through the WebserviceSentLog class.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esWebserviceSentLogQuery : esDynamicQuery
	{
		/// <summary>
		/// This group is passed to every connection-name lookup except ForceSQL1CAREWHENUSED, and
		/// only ForceDataBaseGroup changes it.
		/// </summary>
		internal int forceDatabaseGroup = 0;

        /// <summary>
        /// Field initializers run before this body, so the group used here is always 0.
        /// </summary>
        public esWebserviceSentLogQuery()
		{
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "WebserviceSentLog", "Constructor");
		}
		
		public void ReadWriteDb()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WebserviceSentLog", "ReadWriteDb");
		}
        
        public void ReadOnlyForceDb()
        {
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "WebserviceSentLog", "ReadOnlyForceDb");
        }
        
        /// <summary>
        /// Stores the group and then resets to the read-write connection (SQL1). Calling it after
        /// ReadOnlyForceDb therefore discards the read-only choice, so call it first when both are
        /// wanted.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WebserviceSentLog", "ForceDataBaseGroup");
        }

        public void ForceSQL1CAREWHENUSED()
        {
            // Passes group 0 directly and leaves forceDatabaseGroup unchanged, so a later
            // ReadWriteDb goes back to the stored group.
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "WebserviceSentLog", "ForceSQL1CAREWHENUSED");
        }

		override protected IMetadata Meta
        {
            get
            {                
                return WebserviceSentLogMetadata.Meta();
            }
        }
		
		
		
		public int GetRecordCount()
		{
		    DateTime queryStart = DateTime.UtcNow;

			// CountAll is set only around the scalar call and cleared afterward, so a later load
			// on the same query returns rows rather than a count. The cast needs the scalar to be
			// a boxed Int32.
			es.CountAll = true;
			int count = (Int32)this.ExecuteScalar();
			es.CountAll = false;

            DateTime queryStop = DateTime.UtcNow;
            // Logs the UTC start and stop times around the query together with the count and the
            // last SQL text.
            BusinessObjects.WebserviceSentLog.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.RecordCount, count, es.LastQuery);

            return count;
		}
		
	
		
		/// <summary>
		/// Each access builds a new query item, and its name and type match the column of the same
		/// name in WebserviceSentLogMetadata.
		/// </summary>
		public esQueryItem IdWebserviceSentLog
		{
			get { return new esQueryItem(this, "IdWebserviceSentLog", esSystemType.Int64); }
		}

		public esQueryItem WebserviceSentLogDate
		{
			get { return new esQueryItem(this, "WebserviceSentLogDate", esSystemType.DateTime); }
		}

		public esQueryItem WebserviceSentNotes
		{
			get { return new esQueryItem(this, "WebserviceSentNotes", esSystemType.String); }
		}

		public esQueryItem WebserviceSuccess
		{
			get { return new esQueryItem(this, "WebserviceSuccess", esSystemType.Boolean); }
		}

		public esQueryItem IdExportRule
		{
			get { return new esQueryItem(this, "IdExportRule", esSystemType.Int64); }
		}

		public esQueryItem WebserviceUrl
		{
			get { return new esQueryItem(this, "WebserviceUrl", esSystemType.String); }
		}

		public esQueryItem WebserviceFileUploadName
		{
			get { return new esQueryItem(this, "WebserviceFileUploadName", esSystemType.String); }
		}

		public esQueryItem IdFileLocation
		{
			get { return new esQueryItem(this, "IdFileLocation", esSystemType.Int64); }
		}

		public esQueryItem WebserviceResponse
		{
			get { return new esQueryItem(this, "WebserviceResponse", esSystemType.String); }
		}
		
	}
}
