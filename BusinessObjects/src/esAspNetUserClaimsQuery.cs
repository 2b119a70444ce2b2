/*
 * Builds dynamic queries over AspNetUserClaims and chooses their connection by recomputing the
 * connection name through DataAccess.SessionData. Each switch method overwrites the name set by
 * the one before, so the last call before execution wins. The constructor starts on the SQL1RO
 * kind with group 0, and the column properties supply typed items for WHERE and ORDER BY
 * expressions.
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
	abstract public class esAspNetUserClaimsQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup = 0;
		
		
		public esAspNetUserClaimsQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "AspNetUserClaims", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AspNetUserClaims", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "AspNetUserClaims", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Stores the group and also switches to the SQL1 kind, replacing an earlier
		/// ReadOnlyForceDb choice.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AspNetUserClaims", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
            // Uses group 0 whatever group is stored, and leaves the stored group unchanged.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "AspNetUserClaims", "ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta { get { return AspNetUserClaimsMetadata.Meta(); } }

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
			// Logs the counted rows together with the SQL text the count produced.
			AspNetUserClaims.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}		
		#endregion
		
		public esQueryItem Id
		{
			// Typed Int32 so that comparisons such as query.Id == id take an integer value; each
			// access returns a new item.
			get { return new esQueryItem(this, AspNetUserClaimsMetadata.ColumnNames.Id, esSystemType.Int32); }
		} 
		
		public esQueryItem ClaimType
		{
			get { return new esQueryItem(this, AspNetUserClaimsMetadata.ColumnNames.ClaimType, esSystemType.String); }
		} 
		
		public esQueryItem ClaimValue
		{
			get { return new esQueryItem(this, AspNetUserClaimsMetadata.ColumnNames.ClaimValue, esSystemType.String); }
		} 
		
		public esQueryItem UserId
		{
			// UserId is compared as a string, matching the entity's string UserId.
			get { return new esQueryItem(this, AspNetUserClaimsMetadata.ColumnNames.UserId, esSystemType.String); }
		} 
	
	}
}
