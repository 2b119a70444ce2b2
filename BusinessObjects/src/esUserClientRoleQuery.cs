using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esUserClientRoleQuery : esDynamicQuery
	{
		/// <summary>
		/// Zero is the group every query starts with; only ForceDataBaseGroup changes it, and the
		/// constructor always resolves with zero.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// New queries default to the read-only connection, so writes need ReadWriteDb or
		/// ForceDataBaseGroup first.
		/// </summary>
		public esUserClientRoleQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "UserClientRole","Constructor");
		}
		
		///<summary>
		/// Forces a ReadWriteDb connection, in case it is used at a later time.
		///</summary>		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "UserClientRole","ReadWriteDb");
		}

		///<summary>
		/// If DataBase.ReadWriteDb is enabled, this forces a ReadOnlyForceDb connection, in case it is used at a later time.
		///</summary>		
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "UserClientRole","ReadOnlyForceDb");
		}

		///<summary>
		/// This forces the DatabaseGroup so that data is read from the supplied group. 
		///</summary>		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored before resolving so this and later ReadWriteDb or
			// ReadOnlyForceDb calls use it.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Choosing a group also switches to the read-write connection, replacing any earlier
			// read-only choice.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "UserClientRole","ForceDataBaseGroup");
		}

		///<summary>
		/// If DataBase.ReadWriteDb is enabled, this forces a ReadOnlyForceDb connection, in case it is used at a later time.
		///</summary>		
		public void ForceSQL1CAREWHENUSED()
		{
			// Unlike ReadOnlyForceDb, this passes group zero and ignores any group set by
			// ForceDataBaseGroup.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "UserClientRole","ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta
		{
			get
			{
				return UserClientRoleMetadata.Meta();
			}
		}	
		
		public int GetRecordCount()
		{
			DateTime profileStart = DateTime.UtcNow;	
			
			// CountAll turns the query into a count, and resetting it afterwards lets the same
			// query load rows later.
			this.es.CountAll = true;
			// If ExecuteScalar throws, CountAll stays true and no timing is logged.
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
	
			DateTime profileStop = DateTime.UtcNow;
			// LastQuery is the text of the count just run, logged with its elapsed UTC time and
			// result.
			UserClientRole.LogDatabasePerformance(profileStart, profileStop, QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Each accessor builds a new item bound to this query, typed to match the column metadata.
		/// </summary>
		public esQueryItem IdUserClientRole
		{
			get
			{
				return new esQueryItem(this, UserClientRoleMetadata.ColumnNames.IdUserClientRole, esSystemType.Int64);
			}
		}
		
		public esQueryItem IdUserClient
		{
			get
			{
				return new esQueryItem(this, UserClientRoleMetadata.ColumnNames.IdUserClient, esSystemType.Int64);
			}
		}
		
		public esQueryItem UserClientRoleStatus
		{
			get
			{
				return new esQueryItem(this, UserClientRoleMetadata.ColumnNames.UserClientRoleStatus, esSystemType.Int32);
			}
		}
		
		public esQueryItem IdSecurityRole
		{
			get
			{
				return new esQueryItem(this, UserClientRoleMetadata.ColumnNames.IdSecurityRole, esSystemType.Int64);
			}
		}
		
		public esQueryItem UserClientRoleCreatedDate
		{
			get
			{
				return new esQueryItem(this, UserClientRoleMetadata.ColumnNames.UserClientRoleCreatedDate, esSystemType.DateTime);
			}
		}
		
		public esQueryItem UserClientRoleCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, UserClientRoleMetadata.ColumnNames.UserClientRoleCreatedIdUser, esSystemType.Int64);
			}
		}
	}
}
