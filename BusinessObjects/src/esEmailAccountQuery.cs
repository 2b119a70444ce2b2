/*
 * Builds typed queries against the EmailAccount columns. The constructor starts on the SQL1RO
 * connection name with group 0. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and
 * ForceSQL1CAREWHENUSED each call SessionData again and replace that name, so whichever is called
 * last decides the connection. Column properties hand out query items for Where and OrderBy
 * clauses, and GetRecordCount runs the current filter as a count.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esEmailAccountQuery : esDynamicQuery
	{
		/// <summary>
		/// Read by the collection's Load, which passes a forced group on to the loaded entities.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esEmailAccountQuery()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "EmailAccount", "Constructor");
		}

        public void ReadWriteDb()
        {
            // Keeps the current group. Calling ForceDataBaseGroup first and this second resolves
            // the SQL1 name with that group.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "EmailAccount", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "EmailAccount", "ReadOnlyForceDb");
        }

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            // Also switches the name to SQL1, replacing the SQL1RO name set by the constructor.
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "EmailAccount", "ForceDataBaseGroup");
        }

        public void ForceSQL1CAREWHENUSED()
        {
            // Always passes group 0, whatever forceDatabaseGroup holds, and leaves the field
            // unchanged.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "EmailAccount", "ForceSQL1CAREWHENUSED");
        }

 		override protected IMetadata Meta
		{
			get
			{
				return EmailAccountMetadata.Meta();
			}
		}	
		
		public int GetRecordCount()
		{
			DateTime before = DateTime.UtcNow;
			es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			// CountAll is cleared again, so the same query can later load rows instead of counting
			// them.
			es.CountAll = false;
			DateTime after = DateTime.UtcNow;
			EmailAccount.LogDatabasePerformance(before, after, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}
		 
		public esQueryItem IdEmailAccount
		{
			get
			{
				// Each read returns a new item bound to this query, carrying the column name and
				// its esSystemType for building conditions.
				return new esQueryItem(this, EmailAccountMetadata.ColumnNames.IdEmailAccount, esSystemType.Int64);
			}
		} 
		 
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, EmailAccountMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 
		 
		public esQueryItem EmailAccountAddress
		{
			get
			{
				return new esQueryItem(this, EmailAccountMetadata.ColumnNames.EmailAccountAddress, esSystemType.String);
			}
		} 
		 
		public esQueryItem EmailAccountAction
		{
			get
			{
				return new esQueryItem(this, EmailAccountMetadata.ColumnNames.EmailAccountAction, esSystemType.String);
			}
		} 
		 
		public esQueryItem EmailAccountValue
		{
			get
			{
				return new esQueryItem(this, EmailAccountMetadata.ColumnNames.EmailAccountValue, esSystemType.Int64);
			}
		} 
		 
		public esQueryItem EmailAccountCreatedDate
		{
			get
			{
				return new esQueryItem(this, EmailAccountMetadata.ColumnNames.EmailAccountCreatedDate, esSystemType.DateTime);
			}
		} 
		 
		public esQueryItem EmailAccountCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, EmailAccountMetadata.ColumnNames.EmailAccountCreatedIdUser, esSystemType.Int64);
			}
		} 
		 
		public esQueryItem EmailAccountStatus
		{
			get
			{
				return new esQueryItem(this, EmailAccountMetadata.ColumnNames.EmailAccountStatus, esSystemType.Int32);
			}
		} 
		 
		public esQueryItem EmailAccountPreviousAddress
		{
			get
			{
				return new esQueryItem(this, EmailAccountMetadata.ColumnNames.EmailAccountPreviousAddress, esSystemType.String);
			}
		} 		
	}
}
