/*
 * Builds filtered queries over SmsSentLog and chooses the named connection they run on. A new
 * query starts on the read-only SQL1RO connection with group 0. ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup and ForceSQL1CAREWHENUSED each overwrite the connection name, so the last
 * call wins. The column properties supply items for Where and OrderBy, and GetRecordCount counts
 * the rows matching the current filters.
 */
using System;
using System.Linq.Expressions;


using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	[Serializable]
	abstract public class esSmsSentLogQuery : esDynamicQuery
	{
        public esSmsSentLogQuery()
		{
            // forceDatabaseGroup is still 0 here because field initializers run first.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO,forceDatabaseGroup,"SmsSentLog","Constructor");
        }
		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup,"SmsSentLog","ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			// Keeps the current group: ForceDataBaseGroup(2) then this call gives SQL1RO_Force for
			// group 2, while the reverse order ends on SQL1 for group 2.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force,forceDatabaseGroup,"SmsSentLog","ReadOnlyForceDb");
		}

		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Besides storing the group, this moves the query off its read-only default onto SQL1.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup,"SmsSentLog","ForceDataBaseGroup");
		}
		
		public void ForceSQL1CAREWHENUSED()
		{
			// Always passes group 0 and leaves forceDatabaseGroup unchanged.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force,0,"SmsSentLog","ForceSQL1CAREWHENUSED");
		}
		
		override protected IMetadata Meta
		{
			get
			{
				return SmsSentLogMetadata.Meta();
			}
		}	

		public int GetRecordCount()
		{
			DateTime memoryLog1 = DateTime.UtcNow;
			this.es.CountAll = true;
			int count = (int) this.ExecuteScalar();
			// CountAll is reset so the same query can afterwards load rows instead of a count.
			this.es.CountAll = false;
			DateTime memoryLog2 = DateTime.UtcNow;
			SmsSentLog.LogDatabasePerformance(memoryLog1, memoryLog2, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}
		
		/// <summary>
		/// Each access returns a new query item bound to this query, with the column name from the
		/// metadata and its type.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdSmsSentLog
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, SmsSentLogMetadata.ColumnNames.IdSmsSentLog, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdSmsSent
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, SmsSentLogMetadata.ColumnNames.IdSmsSent, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem SmsSentLogCreatedDate
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, SmsSentLogMetadata.ColumnNames.SmsSentLogCreatedDate, EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem SmsSentLogNote
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, SmsSentLogMetadata.ColumnNames.SmsSentLogNote, EntitySpaces.DynamicQuery.esSystemType.String);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem SmsSentLogIpAddress
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, SmsSentLogMetadata.ColumnNames.SmsSentLogIpAddress, EntitySpaces.DynamicQuery.esSystemType.String);
			}
		} 
	}
}
