/*
 * Builds dynamic queries over SystemWideSettings and picks the connection name that each query
 * runs on. A new query starts on the read-only SQL1RO name for group 0. `ForceDataBaseGroup`,
 * `ReadWriteDb`, `ReadOnlyForceDb` and `ForceSQL1CAREWHENUSED` each resolve a new name through
 * SessionData, and the last call made wins. The column properties hand out query items for where
 * and order clauses, and `GetRecordCount` runs a timed and logged count.
 */
using System;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{	
	[Serializable]
	abstract public class esSystemWideSettingsQuery : esDynamicQuery
	{
	    /// <summary>
	    /// Read by the collection's `Load` to settle which group the loaded rows use.
	    /// </summary>
	    internal int forceDatabaseGroup = 0;
	
		public esSystemWideSettingsQuery()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(
										SessionData.SQL1RO, 
										this.forceDatabaseGroup,
										"SystemWideSettings",
										"Constructor");
		}
		
		/// <summary>
		/// Uses the current group, so call `ForceDataBaseGroup` first, as the entity's load-by-key
		/// does.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(
									SessionData.SQL1,
									this.forceDatabaseGroup,
									"SystemWideSettings",
									"ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(
									SessionData.SQL1RO_Force,
									this.forceDatabaseGroup,
									"SystemWideSettings",
									"ReadOnlyForceDb");
		}
	
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// This always switches to SQL1, which replaces an earlier `ReadOnlyForceDb` choice.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(
									SessionData.SQL1,
									this.forceDatabaseGroup,
									"SystemWideSettings",
									"ForceDataBaseGroup");
		}
		
		public void ForceSQL1CAREWHENUSED()
		{
			// Danger.  Forces all reads to SQL 1.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(
									SessionData.SQL1RO_Force,
									0,
									"SystemWideSettings",
									"ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta
		{
			get
			{
				return SystemWideSettingsMetadata.Meta();
			}
		}	
		
		public int GetRecordCount()
		{
			DateTime tStart = DateTime.UtcNow;

			// CountAll is turned back off so the same query can be loaded normally afterwards. If
			// `ExecuteScalar` throws, it stays on.
			es.CountAll = true;
			int rowCount = (int)this.ExecuteScalar();
			es.CountAll = false;

			DateTime tEnd = DateTime.UtcNow;
			BusinessObjects.SystemWideSettings.LogDatabasePerformance(
				tStart,
				tEnd,
				QueryTypes.RecordCount,
				rowCount,
                this.es.LastQuery);

			return rowCount;
		}

		public esQueryItem IdSystemWideSettings
		{
			get
			{
				// Each access returns a new query item bound to this query.
				return new esQueryItem(this, SystemWideSettingsMetadata.ColumnNames.IdSystemWideSettings, esSystemType.Int64);
			}
		}
		
		public esQueryItem SystemWideSettingName
		{
			get
			{
				return new esQueryItem(this, SystemWideSettingsMetadata.ColumnNames.SystemWideSettingName, esSystemType.String);
			}
		}
		
		public esQueryItem SystemWideSetting
		{
			get
			{
				return new esQueryItem(this, SystemWideSettingsMetadata.ColumnNames.SystemWideSetting, esSystemType.String);
			}
		}
		
		public esQueryItem SystemWideSettingUiGroupName
		{
			get
			{
				return new esQueryItem(this, SystemWideSettingsMetadata.ColumnNames.SystemWideSettingUiGroupName, esSystemType.String);
			}
		}
	}
}
