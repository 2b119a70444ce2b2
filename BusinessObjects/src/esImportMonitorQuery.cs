/*
 * Describes ImportMonitor rows for dynamic queries: a collection builds one of these, narrows it
 * with Where and OrderBy over the column items below, and loads or counts it. Each public method
 * renames the query's connection through SessionData, so the database used depends on which of
 * them was called last. The constructor starts on the read-only connection, ReadWriteDb and
 * ForceDataBaseGroup move to read-write, and the two force methods move to the forced read-only
 * one. The forced group is kept in a field, which the collection's Load copies and pushes onto
 * every loaded entity.
 */
using System;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esImportMonitorQuery : esDynamicQuery
	{
		#region Constructor

        /// <summary>
        /// Field initializers run before this body, so forceDatabaseGroup is still 0 here and a new
        /// query always starts on the default group's read-only connection.
        /// </summary>
        public esImportMonitorQuery()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup,
                "ImportMonitor","Constructor");
        }

        #endregion

        #region Force Read Write Database

        /// <summary>
        /// Keeps whatever group has been forced, so calling it after ForceDataBaseGroup stays on
        /// that group.
        /// </summary>
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup,
                "ImportMonitor","ReadWriteDb");
        }

        #endregion

        #region Force Read Only Database

        /// <summary>
        /// Like ReadWriteDb, it keeps the forced group but replaces any connection chosen before
        /// it.
        /// </summary>
        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup,
                "ImportMonitor","ReadOnlyForceDb");
        }

        #endregion

        #region ForceDataBaseGroup

        /// <summary>
        /// Internal so that esImportMonitorCollection.Load can copy the group from the query it is
        /// given.
        /// </summary>
        internal int forceDatabaseGroup = 0;

        /// <summary>
        /// Also switches to the read-write connection, so an earlier ReadOnlyForceDb is undone;
        /// call that one afterwards to read the group from its forced read-only connection.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup,
                "ImportMonitor","ForceDataBaseGroup");
        }

        /// <summary>
        /// Passes group 0 whatever forceDatabaseGroup holds, and leaves the field unchanged, so a
        /// collection loading this query still gets the stored group.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0,
                "ImportMonitor", "ForceSQL1CAREWHENUSED");
        }

        #endregion

		#region Provider Properties 

		protected override IMetadata Meta
		{
			get
			{
				return ImportMonitorMetadata.Meta();
			}
		}	
		#endregion

        #region GetRecordCount

        public int GetRecordCount()
        {
            DateTime queryStartTime = DateTime.UtcNow;

            // CountAll turns the statement into a row count; it is set back afterwards so the same
            // query can later load rows instead of a count.
            this.es.CountAll = true;
            int count = (int)this.ExecuteScalar();
            this.es.CountAll = false;

            DateTime queryStopTime = DateTime.UtcNow;
            ImportMonitor.LogDatabasePerformance(queryStartTime, queryStopTime, QueryTypes.RecordCount, count, es.LastQuery);

            return count;
        }

        #endregion

		#region StringLiterals

		/// <summary>
		/// Each access returns a new item naming one column and its type; the collection combines
		/// such items in Where, as with IdClient and the status and next check time pair.
		/// </summary>
		public esQueryItem IdImportMonitor
		{
			get { return new esQueryItem(this, "IdImportMonitor", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		public esQueryItem ImportMonitorCreatedDate
		{
			get { return new esQueryItem(this, "ImportMonitorCreatedDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		} 
		
		public esQueryItem ImportRuleType
		{
			get { return new esQueryItem(this, "ImportRuleType", EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		public esQueryItem CustomerAgentIdClient
		{
			get { return new esQueryItem(this, "CustomerAgentIdClient", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		public esQueryItem CustomerAgentLimit
		{
			get { return new esQueryItem(this, "CustomerAgentLimit", EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		public esQueryItem ImportMonitorStatus
		{
			get { return new esQueryItem(this, "ImportMonitorStatus", EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		public esQueryItem ImportMonitorCurrentAlertState
		{
			get { return new esQueryItem(this, "ImportMonitorCurrentAlertState", EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		public esQueryItem ImportMonitorSettingsDto
		{
			get { return new esQueryItem(this, "ImportMonitorSettingsDto", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public esQueryItem ImportMonitorAlertStateLastSetDateTime
		{
			get { return new esQueryItem(this, "ImportMonitorAlertStateLastSetDateTime", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		} 
		
		public esQueryItem ImportMonitorNextCheckTime
		{
			get { return new esQueryItem(this, "ImportMonitorNextCheckTime", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		} 
		
		public esQueryItem ImportMonitorLastImportTime
		{
			get { return new esQueryItem(this, "ImportMonitorLastImportTime", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		} 
		
		public esQueryItem ImportMonitorTotalCurrentPeriod
		{
			get { return new esQueryItem(this, "ImportMonitorTotalCurrentPeriod", EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		public esQueryItem ImportMonitorSystemNote
		{
			get { return new esQueryItem(this, "ImportMonitorSystemNote", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public esQueryItem ImportMonitorNextCheckPeriod
		{
			get { return new esQueryItem(this, "ImportMonitorNextCheckPeriod", EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		public esQueryItem ImportMonitorTitle
		{
			get { return new esQueryItem(this, "ImportMonitorTitle", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		#endregion

	}
}
