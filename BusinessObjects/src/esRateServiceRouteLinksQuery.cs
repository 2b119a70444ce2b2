/*
 * Base query type for RateServiceRouteLinks. It chooses the named connection a query runs on
 * through SessionData, counts matching rows while logging the time taken, and exposes one
 * esQueryItem per column for building WHERE and ORDER BY clauses. The constructor starts on
 * SQL1RO. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each replace
 * the connection name, so the last of these called before execution decides it.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateServiceRouteLinksQuery : esDynamicQuery
	{
		#region Constructor, ForceDataBaseGroup
		
		public esRateServiceRouteLinksQuery()
		{
			// forceDatabaseGroup has no initializer and no base constructor can set it, so it is 0
			// when this runs.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "RateServiceRouteLinks", "Constructor");
		}
		
		public void ReadWriteDb()
		{
			// This keeps the current forceDatabaseGroup and switches only the connection key, to
			// SQL1.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServiceRouteLinks", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "RateServiceRouteLinks", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// The field is set before the name is recomputed so that GetSqlConnName sees the new
		/// group. This call always selects the SQL1 key, so it replaces any earlier ReadOnlyForceDb
		/// choice.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServiceRouteLinks", "ForceDataBaseGroup");
		}
		
		public void ForceSQL1CAREWHENUSED()
		{
			// This passes group 0 directly and ignores forceDatabaseGroup, which keeps its value
			// for later calls.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "RateServiceRouteLinks", "ForceSQL1CAREWHENUSED");
		}
		
		internal int forceDatabaseGroup;
		
		#endregion
		
		#region Protected Properties
		
		protected override IMetadata Meta
		{
			get
			{
				return RateServiceRouteLinksMetadata.Meta();
			}
		}
		
		#endregion
		
		#region GetRecordCount
		
		/// <summary>
		/// Counts the rows this query's conditions match, and logs the count with the elapsed time.
		/// </summary>
		public int GetRecordCount()
		{
            DateTime _startTime = System.DateTime.UtcNow;

			es.CountAll = true;
			int result = (int)ExecuteScalar();
			// CountAll is turned off again so the same query can be loaded as rows afterwards. If
			// ExecuteScalar throws, this line is skipped and CountAll stays true.
			es.CountAll = false;
            
            DateTime _stopTime = System.DateTime.UtcNow;
            
            RateServiceRouteLinks.LogDatabasePerformance(_startTime, _stopTime, QueryTypes.RecordCount, result, this.es.LastQuery);

            return result;
		}
		
		#endregion

		#region Explicit query language support
		/// <summary>
		/// Each property returns a fresh esQueryItem bound to this query, with the column's name
		/// and type. Comparing it with a value, as in query.IdClient == idClient, builds a
		/// condition for Where.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdRateServiceRouteLinks
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServiceRouteLinksMetadata.ColumnNames.IdRateServiceRouteLinks, EntitySpaces.DynamicQuery.esSystemType.Int64); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem RateServiceRouteLinkCreatedDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServiceRouteLinksMetadata.ColumnNames.RateServiceRouteLinkCreatedDate, EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem RateServiceRouteLinkCreatedIdUser
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServiceRouteLinksMetadata.ColumnNames.RateServiceRouteLinkCreatedIdUser, EntitySpaces.DynamicQuery.esSystemType.Int64); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem RateServiceRouteLinkStatus
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServiceRouteLinksMetadata.ColumnNames.RateServiceRouteLinkStatus, EntitySpaces.DynamicQuery.esSystemType.Int32); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem IdRate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServiceRouteLinksMetadata.ColumnNames.IdRate, EntitySpaces.DynamicQuery.esSystemType.Int64); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem FromIdZone
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServiceRouteLinksMetadata.ColumnNames.FromIdZone, EntitySpaces.DynamicQuery.esSystemType.Int64); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem ToIdZone
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServiceRouteLinksMetadata.ColumnNames.ToIdZone, EntitySpaces.DynamicQuery.esSystemType.Int64); }
		}

		/// <summary>
		/// The RateToUse columns sit beside FromIdZone and ToIdZone, and the collection filters on
		/// them as a separate pair.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem RateToUseFromIdZone
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServiceRouteLinksMetadata.ColumnNames.RateToUseFromIdZone, EntitySpaces.DynamicQuery.esSystemType.Int64); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem RateToUseToIdZone
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServiceRouteLinksMetadata.ColumnNames.RateToUseToIdZone, EntitySpaces.DynamicQuery.esSystemType.Int64); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, RateServiceRouteLinksMetadata.ColumnNames.IdClient, EntitySpaces.DynamicQuery.esSystemType.Int64); }
		}

		#endregion
	}
}
