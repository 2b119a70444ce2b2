/*
 * Builds dynamic queries over AspNetRoles and chooses their connection by recomputing the
 * connection name through DataAccess.SessionData. Each switch method overwrites the name set by
 * the one before, so the last call before execution wins. The constructor starts on the SQL1RO
 * kind with group 0.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esAspNetRolesQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup = 0;
		
		
		public esAspNetRolesQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "AspNetRoles", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AspNetRoles", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "AspNetRoles", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Stores the group and also switches to the SQL1 kind, replacing an earlier
		/// ReadOnlyForceDb choice.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AspNetRoles", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
            // Uses group 0 whatever group is stored, and leaves the stored group unchanged.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "AspNetRoles", "ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta { get { return AspNetRolesMetadata.Meta(); } }

		#region Wants count

		public int GetRecordCount()
		{
		    System.DateTime start = System.DateTime.UtcNow;

			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();

			// CountAll is cleared after counting so the same query can later load rows; if
			// ExecuteScalar throws, it stays set.
			this.es.CountAll = false;

			System.DateTime stop = System.DateTime.UtcNow;
			AspNetRoles.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}		
		#endregion
		
		public esQueryItem Id
		{
			// Each access returns a new String-typed item for expressions such as query.Id == id.
			get { return new esQueryItem(this, AspNetRolesMetadata.ColumnNames.Id, esSystemType.String); }
		} 
		
		public esQueryItem Name
		{
			get { return new esQueryItem(this, AspNetRolesMetadata.ColumnNames.Name, esSystemType.String); }
		} 
	
	}
}
