/*
 * Base query over ClientSettings. It exposes one esQueryItem per column for building filters and
 * orderings. It switches its connection name among the SessionData settings SQL1RO, SQL1 and
 * SQL1RO_Force, together with a database group. GetRecordCount runs the current filter as a count
 * and logs it.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esClientSettingsQuery : esDynamicQuery
	{
		/// <summary>
		/// Queries start on SQL1RO with group 0. Callers that need SQL1 call ReadWriteDb, as the
		/// entity's primary key load does.
		/// </summary>
		public esClientSettingsQuery()
		{

            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ClientSettings","Constructor");
		}

		internal int forceDatabaseGroup = 0;
		public void ReadWriteDb()
		{
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,"ClientSettings","ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup,"ClientSettings","ReadOnlyForceDb");
		}

		/// <summary>
		/// Switches to SQL1 as well as setting the group, so it replaces an earlier
		/// ReadOnlyForceDb. Calling ReadOnlyForceDb afterwards keeps the group and moves to
		/// SQL1RO_Force.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,"ClientSettings","ForceDataBaseGroup");
		}

		/// <summary>
		/// Uses SQL1RO_Force with group 0 and leaves forceDatabaseGroup untouched.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0,"ClientSettings","ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta
		{
			get { return ClientSettingsMetadata.Meta(); }
		}
		
		/// <summary>
		/// Returns the number of records in the mapped database table - using the current where clause if set.
		/// </summary>
		public System.Int32 GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			
			// CountAll is turned back off after the scalar call, so the same query, with its where
			// clause, can still load rows afterwards.
			this.es.CountAll = true;
			System.Int32 count = (System.Int32)this.ExecuteScalar();
			this.es.CountAll = false;
			
			DateTime stop = DateTime.UtcNow;
			
            ClientSettings.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			
			return count;
		}
		
		/// <summary>
		/// Each read returns a new item tied to this query, for use in expressions such as
		/// query.IdClientSettings == id.
		/// </summary>
		public esQueryItem IdClientSettings
		{
			get
			{
                return new esQueryItem(this, ClientSettingsMetadata.ColumnNames.IdClientSettings, esSystemType.Int64);
			}
		}
		
		public esQueryItem IdClient
		{
			get
			{
                return new esQueryItem(this, ClientSettingsMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		}
		
		public esQueryItem ClientSettingName
		{
			get
			{
                return new esQueryItem(this, ClientSettingsMetadata.ColumnNames.ClientSettingName, esSystemType.String);
			}
		}
		
		public esQueryItem ClientSetting
		{
			get
			{
                return new esQueryItem(this, ClientSettingsMetadata.ColumnNames.ClientSetting, esSystemType.String);
			}
		}
		
		public esQueryItem ClientSettingUiGroupName
		{
			get
			{
                return new esQueryItem(this, ClientSettingsMetadata.ColumnNames.ClientSettingUiGroupName, esSystemType.String);
			}
		}
	}
}
