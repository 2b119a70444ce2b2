/*
 * Builds typed queries against AspNetUserClaims and chooses which database connection they run on.
 * The constructor starts on the read-only connection for database group 0. ReadWriteDb,
 * ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each replace the connection name
 * by asking SessionData for a different connection kind. The column properties produce filter and
 * sort items, and GetRecordCount runs the same query as a count.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[ Serializable ]
	abstract public class esAspNetUserClaimsQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		#region Constructor

        internal int forceDatabaseGroup;

        public esAspNetUserClaimsQuery() 
		{
			// forceDatabaseGroup is still 0 here, because no setter has run yet.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "AspNetUserClaims", "Constructor");
		}

		public void ReadWriteDb()
		{
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AspNetUserClaims", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "AspNetUserClaims", "ReadOnlyForceDb");
		}

		/// <summary>
		/// DEPRECIATED USE: .str().ConnectionName
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Sets the group before rebuilding the name, and always switches to the read-write
			// kind. To keep the group on a forced read-only connection, call ReadOnlyForceDb
			// afterwards, since it reads the stored group.
			this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AspNetUserClaims", "ForceDataBaseGroup");
		}

        public void ForceSQL1CAREWHENUSED()
        {
            // Unlike ReadOnlyForceDb, this passes group 0 rather than the stored
            // forceDatabaseGroup.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                DataAccess.SessionData.SQL1RO_Force, 0, "AspNetUserClaims", "ForceSQL1CAREWHENUSED");
        }

		#endregion
		
		#region Meta Data Accessor
		
		protected override IMetadata Meta
		{
			get { return AspNetUserClaimsMetadata.Meta(); }
		}

		#endregion

		#region Query Logic

        /// <summary>
        /// Gets the number of records in the database, the query ignores any pagesize and
        /// page number.
        /// </summary>
        /// <returns>int</RETURNS>
        public int GetRecordCount()
        {
            System.DateTime startTime = System.DateTime.UtcNow;

            // CountAll is turned back off after the scalar call, so the same query object can
            // later load rows instead of a count.
            this.es.CountAll = true;
            int count = (Int32)this.ExecuteScalar();
            this.es.CountAll = false;

            System.DateTime endTime = System.DateTime.UtcNow;
            AspNetUserClaims.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, count,
                this.es.LastQuery);

            return count;
        }	
		#region Parameters Region for the IsInSql Function
		
		public EntitySpaces.DynamicQuery.esQueryItem Id
		{
			get
			{
			  return new EntitySpaces.DynamicQuery.esQueryItem(this, AspNetUserClaimsMetadata.ColumnNames.Id, esSystemType.Int32);
			}
		}	
		
		public EntitySpaces.DynamicQuery.esQueryItem ClaimType
		{
			get
			{
			  return new EntitySpaces.DynamicQuery.esQueryItem(this, AspNetUserClaimsMetadata.ColumnNames.ClaimType, esSystemType.String);
			}
		}	
		
		public EntitySpaces.DynamicQuery.esQueryItem ClaimValue
		{
			get
			{
			  return new EntitySpaces.DynamicQuery.esQueryItem(this, AspNetUserClaimsMetadata.ColumnNames.ClaimValue, esSystemType.String);
			}
		}	
		
		/// <summary>
		/// Each getter returns a new item bound to this query and named by the database column, so
		/// UserId filters on User_Id rather than on the property name.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem UserId
		{
			get
			{
			  return new EntitySpaces.DynamicQuery.esQueryItem(this, AspNetUserClaimsMetadata.ColumnNames.UserId, esSystemType.String);
			}
		}	
		
		#endregion

		#endregion
		
	}
}
