/*
 * Defines the abstract query type for the UserClient table on top of the EntitySpaces dynamic
 * query, adding control over which named SQL connection the query runs against. The constructor,
 * ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each overwrite
 * es2.Connection.Name with a name from SessionData.Instance.GetSqlConnName, so whichever of them
 * runs last decides the connection. All but ForceSQL1CAREWHENUSED pass the stored
 * forceDatabaseGroup, so a group set through ForceDataBaseGroup carries into later ReadWriteDb or
 * ReadOnlyForceDb calls. GetRecordCount runs the query as a count and logs its timing, and the
 * column properties supply the query items used to build filters and selections.
 */
using System;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esUserClientQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		/// <summary>
		/// Group number passed to GetSqlConnName. Field initializers run before the constructor
		/// body, so the constructor always resolves its connection with group 0. Because the field
		/// is internal, other code in the assembly can assign it directly, but that changes no
		/// connection until one of the connection methods runs again.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Starts every query on the SQL1RO selector; the last two arguments are the table name and
		/// the calling member's name.
		/// </summary>
		public esUserClientQuery() {
            base.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "UserClient", "Constructor");
		}

        /// <summary>
        /// Switches to the SQL1 selector while keeping whatever group was stored earlier.
        /// </summary>
        public void ReadWriteDb()
        {
            base.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "UserClient", "ReadWriteDb");
        }

        /// <summary>
        /// Switches to the SQL1RO_Force selector, again keeping the stored group.
        /// </summary>
        public void ReadOnlyForceDb()
        {
            base.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "UserClient", "ReadOnlyForceDb");
        }

		/// <summary>
		/// Stores the group first so the GetSqlConnName call below uses it. This also moves the
		/// query to the SQL1 selector, replacing any selector chosen before. For example, calling
		/// ReadOnlyForceDb and then ForceDataBaseGroup(2) leaves the query on SQL1 with group 2.
		/// Calling ReadOnlyForceDb afterwards gives SQL1RO_Force with group 2.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) {
			this.forceDatabaseGroup = databaseGroupEnumVal;
			base.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "UserClient", "ForceDataBaseGroup");
		}

        /// <summary>
        /// Passes group 0 as a literal instead of forceDatabaseGroup. The connection therefore
        /// ignores any stored group, but the field itself is left unchanged, so a later ReadWriteDb
        /// or ReadOnlyForceDb brings the stored group back.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            base.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "UserClient", "ForceSQL1CAREWHENUSED");
        }

        /// <summary>
        /// Supplies the column and table metadata that EntitySpaces uses to build SQL for this
        /// query.
        /// </summary>
        override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return UserClientMetadata.Meta(); }
		}

    	/// <summary>
    	/// Runs this query as a count of matching rows rather than loading rows, and returns that
    	/// count.
    	/// </summary>
    	public int GetRecordCount()
        {
			// Both timestamps are taken in UTC, just around the execution, so the logged duration
			// covers only the database call.
			DateTime queryStart = DateTime.UtcNow;
			base.es.CountAll = true;
			// The scalar result is unboxed straight to int.
			int records = (int) this.ExecuteScalar();
			// CountAll is turned back off so that later executions of this same query object are
			// built as normal selects and not as counts.
			base.es.CountAll = false;
			DateTime queryStop = DateTime.UtcNow;
			// Logs start and stop times, the query type, the count and the SQL text that was last
			// run.
			UserClient.LogDatabasePerformance(queryStart, queryStop, QueryTypes.RecordCount, records, es.LastQuery);
            return records;
        }

        #region NoneAggregate Properties
		/// <summary>
		/// Each column property builds a new esQueryItem on every read. The item is bound to this
		/// query, the column name from UserClientMetadata and an esSystemType. That type sets how
		/// values compared against the column are handled, for example Int32 here and String for
		/// the text columns.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdUserClient
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.IdUserClient, EntitySpaces.DynamicQuery.esSystemType.Int32); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem IdUser
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.IdUser, EntitySpaces.DynamicQuery.esSystemType.Int32); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.IdClient, EntitySpaces.DynamicQuery.esSystemType.Int32); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem Status
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.Status, EntitySpaces.DynamicQuery.esSystemType.Int16); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserClientCreatedDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.UserClientCreatedDate, EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserClientCreatedBy
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.UserClientCreatedBy, EntitySpaces.DynamicQuery.esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserClientMobileEnabled
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.UserClientMobileEnabled, EntitySpaces.DynamicQuery.esSystemType.Boolean); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserClientAllowMobileAssignment
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.UserClientAllowMobileAssignment, EntitySpaces.DynamicQuery.esSystemType.Boolean); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserClientAllowMobileLocationCheck
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.UserClientAllowMobileLocationCheck, EntitySpaces.DynamicQuery.esSystemType.Boolean); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserClientMobileHeadportToAllocate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.UserClientMobileHeadportToAllocate, EntitySpaces.DynamicQuery.esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserClientMobileHeadportToTrack
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.UserClientMobileHeadportToTrack, EntitySpaces.DynamicQuery.esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserClientSecurityImpersonateEnable
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.UserClientSecurityImpersonateEnable, EntitySpaces.DynamicQuery.esSystemType.Boolean); }
		}

		/// <summary>
		/// This column is declared with esSystemType.Boolean, so conditions on it take true or
		/// false values.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem UserClientSecuritySettingMode
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.UserClientSecuritySettingMode, EntitySpaces.DynamicQuery.esSystemType.Boolean); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserBasedHeadportIdZone
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.UserBasedHeadportIdZone, EntitySpaces.DynamicQuery.esSystemType.Int32); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserBasedHeadportIdZoneServerSet
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.UserBasedHeadportIdZoneServerSet, EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserEquipmentControlEnabledInWeek
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.UserEquipmentControlEnabledInWeek, EntitySpaces.DynamicQuery.esSystemType.Boolean); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserVehicleMonitorControlEnabledInWeek
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.UserVehicleMonitorControlEnabledInWeek, EntitySpaces.DynamicQuery.esSystemType.Boolean); }
		}

		/// <summary>
		/// Declared as String, so conditions on this column compare text values.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem UserClientSettingsDto
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.UserClientSettingsDto, EntitySpaces.DynamicQuery.esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserRouteOptimizationEnabledInWeek
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.UserRouteOptimizationEnabledInWeek, EntitySpaces.DynamicQuery.esSystemType.Boolean); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserClientCustomerServiceEnabled
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.UserClientCustomerServiceEnabled, EntitySpaces.DynamicQuery.esSystemType.Boolean); }
		}

		/// <summary>
		/// String column; filters on it compare plain text values.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem UserClientAutoLoginKey
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.UserClientAutoLoginKey, EntitySpaces.DynamicQuery.esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserClientAutoLoginWanIP
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.UserClientAutoLoginWanIP, EntitySpaces.DynamicQuery.esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserClientAutoLoginDefaultPage
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.UserClientAutoLoginDefaultPage, EntitySpaces.DynamicQuery.esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserClientBiCrc
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.UserClientBiCrc, EntitySpaces.DynamicQuery.esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserClientIgnoreSalesManagerLimits
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.UserClientIgnoreSalesManagerLimits, EntitySpaces.DynamicQuery.esSystemType.Boolean); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserClientActiveChatGroups
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.UserClientActiveChatGroups, EntitySpaces.DynamicQuery.esSystemType.String); }
		}

		/// <summary>
		/// Int32 column; filter it with integer values, in the same way as IdUser.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem SupervisorIdUser
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.SupervisorIdUser, EntitySpaces.DynamicQuery.esSystemType.Int32); }
		}

		/// <summary>
		/// String column, included in the same non-aggregate property set as all the columns above.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem UserClientMemo
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, UserClientMetadata.ColumnNames.UserClientMemo, EntitySpaces.DynamicQuery.esSystemType.String); }
		}

		#endregion
		
	}
}
