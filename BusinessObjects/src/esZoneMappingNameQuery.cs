using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Base query for ZoneMappingName; it defaults to the read-only connection, SQL1RO.
	/// </summary>
	[Serializable]
	abstract public class esZoneMappingNameQuery : esDynamicQuery
	{
        /// <summary>
		/// Force use of another database instance.  Used with SessionData.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esZoneMappingNameQuery()
		{
			
			// forceDatabaseGroup is still 0 in the constructor.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "ZoneMappingName", "Constructor");

		}

	    /// <summary>
		/// Allow the developer to query the database for a READ/WRITE operation
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ZoneMappingName", "ReadWriteDb");
		}

		/// <summary>
		/// Allow the developer to query the database for a READ-ONLY operation.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ZoneMappingName", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Switch to another database instance.  Used with SessionData.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Setting a group also moves the query to read-write SQL1; call ReadOnlyForceDb
			// afterwards to read from the read-only connection.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ZoneMappingName", "ForceDataBaseGroup");
		}

        
        public void ForceSQL1CAREWHENUSED()
        {
            // The group is hard-coded to 0 and the field is left unchanged, so later calls that
            // re-resolve the connection use the stored group again.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ZoneMappingName", "ForceSQL1CAREWHENUSED");
        }


		override protected IMetadata Meta
		{
			get { return ZoneMappingNameMetadata.Meta(); }
		}

		/// <summary>
		/// Calculates the number of records that WILL be returned by this query - without actually executing it
		/// </summary>
		/// <returns>The number of records that WILL be returned by this query</returns>
		public int GetRecordCount()
		{
			
			
			
			DateTime start = System.DateTime.UtcNow;

			// Runs the query as a count, then resets CountAll so that a later Load returns rows.
			// If ExecuteScalar throws, the reset is skipped.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;

			DateTime end = System.DateTime.UtcNow;
			BusinessObjects.ZoneMappingName.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}
		
		#region IdZoneMappingName
		
		public esQueryItem IdZoneMappingName
		{
			get { return new esQueryItem(this, ZoneMappingNameMetadata.ColumnNames.IdZoneMappingName, esSystemType.Int64); }
		}
		#endregion
		
		#region IdZoneMapingGroup
		
		public esQueryItem IdZoneMapingGroup
		{
			get { return new esQueryItem(this, ZoneMappingNameMetadata.ColumnNames.IdZoneMapingGroup, esSystemType.Int64); }
		}
		#endregion
		
		#region ZoneMappingName
		
		public esQueryItem ZoneMappingName
		{
			get { return new esQueryItem(this, ZoneMappingNameMetadata.ColumnNames.ZoneMappingName, esSystemType.String); }
		}
		#endregion
		
		#region ZoneMappingStatus
		
		public esQueryItem ZoneMappingStatus
		{
			get { return new esQueryItem(this, ZoneMappingNameMetadata.ColumnNames.ZoneMappingStatus, esSystemType.Int32); }
		}
		#endregion
		
		#region IdZone
		
		public esQueryItem IdZone
		{
			get { return new esQueryItem(this, ZoneMappingNameMetadata.ColumnNames.IdZone, esSystemType.Int64); }
		}
		#endregion

		

        
	}
}
