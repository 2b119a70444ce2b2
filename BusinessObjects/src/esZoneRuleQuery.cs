/*
 * Builds dynamic queries over ZoneRule: each column is a typed query item, and the query also
 * picks which named connection it runs on. The constructor sets a read-only connection name.
 * ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each overwrite that
 * name, so the last one called before execution wins. GetRecordCount switches the query to a
 * count, runs it and logs its timing through ZoneRule.LogDatabasePerformance.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esZoneRuleQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		/// <summary>
		/// Still 0 when the constructor runs, because no code can set it first; ReadWriteDb and
		/// ReadOnlyForceDb later pass along whatever value it holds then.
		/// </summary>
		internal int forceDatabaseGroup;

		public esZoneRuleQuery()
		{
			// Default connection: the read-only one, chosen by SQL1RO.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "ZoneRule", "Constructor");
		}

        public void ReadWriteDb()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ZoneRule", "ReadWriteDb");
        }
        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "ZoneRule", "ReadOnlyForceDb");
        }

        /// <summary>
        /// Stores the group and also switches to the SQL1 connection. To keep the group on the
        /// read-only-force connection, call ReadOnlyForceDb afterwards.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ZoneRule", "ForceDataBaseGroup");
        }

        public void ForceSQL1CAREWHENUSED()
        {
            // Passes group 0 directly but leaves forceDatabaseGroup unchanged, so a later
            // ReadWriteDb goes back to the stored group.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ZoneRule", "ForceSQL1CAREWHENUSED");
        }

		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				// Depends on the static registration in ZoneRuleMetadata having created the shared
				// instance.
				return BusinessObjects.ZoneRuleMetadata.Meta();
			}
		}	

		public EntitySpaces.DynamicQuery.esQueryItem IdZoneRule
		{
			get
			{
				// Each access builds a new esQueryItem bound to this query, typed Long to match
				// the bigint column.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ZoneRuleMetadata.ColumnNames.IdZoneRule, EntitySpaces.DynamicQuery.esSystemType.Long);
			}
		} 

		public EntitySpaces.DynamicQuery.esQueryItem IdZone
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ZoneRuleMetadata.ColumnNames.IdZone, EntitySpaces.DynamicQuery.esSystemType.Long);
			}
		} 

		public EntitySpaces.DynamicQuery.esQueryItem ZonePostcodeRange
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ZoneRuleMetadata.ColumnNames.ZonePostcodeRange, EntitySpaces.DynamicQuery.esSystemType.String);
			}
		} 

		public EntitySpaces.DynamicQuery.esQueryItem IdSuburb
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ZoneRuleMetadata.ColumnNames.IdSuburb, EntitySpaces.DynamicQuery.esSystemType.Long);
			}
		} 

		public EntitySpaces.DynamicQuery.esQueryItem ZoneRuleCreatedDate
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ZoneRuleMetadata.ColumnNames.ZoneRuleCreatedDate, EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
		} 

		public EntitySpaces.DynamicQuery.esQueryItem ZoneRuleCreatedIdUser
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ZoneRuleMetadata.ColumnNames.ZoneRuleCreatedIdUser, EntitySpaces.DynamicQuery.esSystemType.Long);
			}
		} 

		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ZoneRuleMetadata.ColumnNames.IdClient, EntitySpaces.DynamicQuery.esSystemType.Long);
			}
		} 

		public EntitySpaces.DynamicQuery.esQueryItem ZoneRuleStatus
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ZoneRuleMetadata.ColumnNames.ZoneRuleStatus, EntitySpaces.DynamicQuery.esSystemType.Int);
			}
		} 

		public int GetRecordCount()
		{
            DateTime queryStarted = DateTime.UtcNow;
			// Makes execution return a row count. It is cleared afterwards so that later loads
			// with this query return rows again.
			this.es.CountAll = true;
			int val = (int)this.ExecuteScalar();
			this.es.CountAll = false;

            DateTime queryFinished = DateTime.UtcNow;
            // The times are taken in UTC just around the count, and val is logged as the result
            // size together with the last query's text.
            BusinessObjects.ZoneRule.LogDatabasePerformance(queryStarted, queryFinished, QueryTypes.RecordCount, val, this.es.LastQuery);
            return val;
		}
	}
}
