/*
 * Builds dynamic queries on the AspNetUserRoles table and chooses the connection they run on. Each
 * public method recomputes the whole connection name from SessionData, combining a connection kind
 * with the stored database group, so the last call wins. The constructor starts on SQL1RO,
 * ReadWriteDb and ForceDataBaseGroup switch to SQL1, and ReadOnlyForceDb switches to SQL1RO_Force
 * while keeping the group.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esAspNetUserRolesQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		internal int forceDatabaseGroup = 0;
		public esAspNetUserRolesQuery()
		{
			// forceDatabaseGroup is 0 here because field initializers run first.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "AspNetUserRoles", "Constructor");
		}
		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetUserRoles", "ReadWriteDb");
		}
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "AspNetUserRoles", "ReadOnlyForceDb");
		}
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetUserRoles", "ForceDataBaseGroup");
		}
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 instead of the stored group, and leaves the stored field unchanged.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "AspNetUserRoles", "ForceSQL1CAREWHENUSED");  // Value '0' CARE WHEN USED
		}

		protected override IMetadata Meta
		{
			get
			{
				return AspNetUserRolesMetadata.Meta();
			}
		}	
		
		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			
			// CountAll is reset afterwards, so a later Load on this same query returns rows
			// instead of a count.
			this.es.CountAll = true;
			int val = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			
			DateTime end = DateTime.UtcNow;
			AspNetUserRoles.LogDatabasePerformance(start, end, QueryTypes.RecordCount, val, this.es.LastQuery);
			
			return val;
		}


		public esQueryItem UserId
		{
			get
			{
				// A new item bound to this query is made on each access, for use in Where and
				// OrderBy expressions.
				return new esQueryItem(this, AspNetUserRolesMetadata.ColumnNames.UserId, esSystemType.String);
			}
		}

		public esQueryItem RoleId
		{
			get
			{
				return new esQueryItem(this, AspNetUserRolesMetadata.ColumnNames.RoleId, esSystemType.String);
			}
		}
		
	}
}
