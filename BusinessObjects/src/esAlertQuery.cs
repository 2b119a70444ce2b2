/*
 * Builds dynamic queries over the Alert table and picks the named connection they run on. A new
 * query starts on the SQL1RO connection name. ReadWriteDb, ReadOnlyForceDb and ForceDataBaseGroup
 * each resolve a new name through SessionData with the current forceDatabaseGroup, so the group
 * must be set before the other calls for it to apply. Each column property returns a fresh
 * esQueryItem carrying the column name and type from AlertMetadata.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esAlertQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
        /// <summary>
        /// The collection's Load copies this value to the collection and its entities.
        /// </summary>
        internal int forceDatabaseGroup = 0;
				
		public esAlertQuery()
		{
			// Verify the Connection Name
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "Alert", "Constructor");							
		}
		
		public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Alert", "ReadWriteDb");							
        }
		
		public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "Alert", "ReadOnlyForceDb");							
        }
		
		/// <summary>
		/// Besides storing the group, this switches the query to the SQL1 name, replacing any
		/// read-only choice made earlier.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
		    forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Alert", "ForceDataBaseGroup");
        }

        /// <summary>
        /// Ignores forceDatabaseGroup and resolves with group 0.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "Alert", "ForceSQL1CAREWHENUSED");
        }
	
		override protected IMetadata Meta
		{
			get
			{
				return AlertMetadata.Meta();
			}
		}
		
		public int GetRecordCount()
        {
			DateTime start = DateTime.UtcNow;

            // CountAll is reset to false afterwards so the same query can still load rows.
            this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
            this.es.CountAll = false;

			DateTime stop = DateTime.UtcNow;
			Alert.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

            return count;
		}
		
		
		/// <summary>
		/// Each access creates a new item. The column name and esSystemType must match the metadata
		/// column of the same name.
		/// </summary>
		public esQueryItem IdAlert
		{
			get
			{
				return new esQueryItem(this, "IdAlert", esSystemType.Int64);
			}
		} 
		
		public esQueryItem AlertType
		{
			get
			{
				return new esQueryItem(this, "AlertType", esSystemType.Int32);
			}
		} 
		
		public esQueryItem AlertCreatedDateTime
		{
			get
			{
				return new esQueryItem(this, "AlertCreatedDateTime", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem AlertStatus
		{
			get
			{
				return new esQueryItem(this, "AlertStatus", esSystemType.Int32);
			}
		} 
		
		public esQueryItem AlertNote
		{
			get
			{
				return new esQueryItem(this, "AlertNote", esSystemType.String);
			}
		} 
		
		public esQueryItem AlertTableId
		{
			get
			{
				return new esQueryItem(this, "AlertTableId", esSystemType.Int64);
			}
		} 
		
		public esQueryItem AlertHideUntil
		{
			get
			{
				return new esQueryItem(this, "AlertHideUntil", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem AlertActionedByIdUser
		{
			get
			{
				return new esQueryItem(this, "AlertActionedByIdUser", esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, "IdClient", esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdUser
		{
			get
			{
				return new esQueryItem(this, "IdUser", esSystemType.Int64);
			}
		} 
		
		public esQueryItem AlertClearedByIdUser
		{
			get
			{
				return new esQueryItem(this, "AlertClearedByIdUser", esSystemType.Int64);
			}
		} 
		
		public esQueryItem AlertClearedDateTime
		{
			get
			{
				return new esQueryItem(this, "AlertClearedDateTime", esSystemType.DateTime);
			}
		} 
		
	}
}
