/*
 * Builds queries against UserSetting and chooses their connection. Column properties return fresh
 * esQueryItem objects for Where and OrderBy clauses. The constructor starts on the SQL1RO name for
 * group 0; ReadWriteDb and ForceDataBaseGroup switch to SQL1, while ReadOnlyForceDb and
 * ForceSQL1CAREWHENUSED switch to SQL1RO_Force. ForceDataBaseGroup also switches the connection to
 * SQL1, so calling it after ReadOnlyForceDb undoes that choice; set the group first and pick the
 * connection after.
 */
using System;
using Microsoft.SqlServer.Server;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esUserSettingQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup;

	   	public esUserSettingQuery()
	   	{
			// forceDatabaseGroup is 0 here, so a new query always starts on the SQL1RO name for
			// group 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "UserSetting", "Constructor");
		}		

		public void ReadWriteDb() {
		    // Uses the stored group, so ForceDataBaseGroup must be called first for a non-zero
		    // group.
		    this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "UserSetting", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb() {
		    this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "UserSetting", "ReadOnlyForceDb");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal) {
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "UserSetting", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED() {
			// Always passes group 0 and ignores forceDatabaseGroup.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "UserSetting", "ForceSQL1CAREWHENUSED");
		}
		
		override protected IMetadata Meta
		{
			get
			{
				return UserSettingMetadata.Meta();
			}
		}	
		
		
		
		#region GetRecordCount
		
		public int GetRecordCount()
		{
			DateTime queryStart = DateTime.UtcNow;

			// CountAll is switched off after the scalar so the same query can still load rows; if
			// ExecuteScalar throws, CountAll stays true.
			this.es.CountAll = true;
			Int32 count = (Int32)this.ExecuteScalar();
			this.es.CountAll = false;
			
			DateTime queryEnd = DateTime.UtcNow;
			
			BusinessObjects.UserSetting.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			
			return count;
		}
		#endregion

		public esQueryItem IdUserSetting
		{
			get
			{
				// Each access returns a new item tied to this query, which Where and OrderBy
				// consume.
				return new esQueryItem(this, UserSettingMetadata.ColumnNames.IdUserSetting, esSystemType.Int64);
			}
		}	
		
		public esQueryItem IdUser
		{
			get
			{
				return new esQueryItem(this, UserSettingMetadata.ColumnNames.IdUser, esSystemType.Int64);
			}
		}	
		
		public esQueryItem UserSettingName
		{
			get
			{
				return new esQueryItem(this, UserSettingMetadata.ColumnNames.UserSettingName, esSystemType.String);
			}
		}	
		
		public esQueryItem UserSetting
		{
			get
			{
				return new esQueryItem(this, UserSettingMetadata.ColumnNames.UserSetting, esSystemType.String);
			}
		}	
		
		public esQueryItem UserSettingUiGroupName
		{
			get
			{
				return new esQueryItem(this, UserSettingMetadata.ColumnNames.UserSettingUiGroupName, esSystemType.String);
			}
		}	
		
	}
}
