/*
 * Defines the query side of ZonePolygon: each column as a typed query item, plus a row count and
 * methods that pick which named SQL connection the query runs on. Every connection name comes from
 * GetSqlConnName with a connection kind, a group number and the calling method's name, so
 * whichever of these methods runs last decides the connection.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esZonePolygonQuery : esDynamicQuery
	{		
		/// <summary>
		/// Group number used to build connection names; the collection's Load reads it and may set
		/// it.
		/// </summary>
		internal int forceDatabaseGroup;

		#region Constructor
		public esZonePolygonQuery()
		{
            // Starts on the read-only SQL1RO name with group 0, since the field has not been set
            // yet.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ZonePolygon", "Constructor");
		}
		#endregion
		
		public void ReadWriteDb()
		{
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ZonePolygon", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ZonePolygon", "ReadOnlyForceDb");
		}

        /// <summary>
        /// Also switches the connection to read-write SQL1; call ReadOnlyForceDb afterwards to
        /// return to a read-only name in the same group.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ZonePolygon", "ForceDataBaseGroup");
		}

        /// <summary>
        /// Passes group 0 whatever forceDatabaseGroup holds and leaves the field unchanged, so a
        /// later collection load still stamps the stored group on entities.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ZonePolygon", "ForceSQL1CAREWHENUSED");
        }

		#region Meta Data (override)

        protected override IMetadata Meta
        {
            get { return ZonePolygonMetadata.Meta(); }
        }

        #endregion

        #region Record Count
        public int GetRecordCount()
        {
            DateTime executionBegins = DateTime.UtcNow;

            // CountAll is reset after the scalar so the same query can afterwards load rows
            // instead of counting them.
            this.es.CountAll = true;
            int count = (int)ExecuteScalar();

            this.es.CountAll = false;

            DateTime executionEnds = DateTime.UtcNow;
            ZonePolygon.LogDatabasePerformance(executionBegins, executionEnds, QueryTypes.RecordCount, count, this.es.LastQuery);
            return count;
        }
        #endregion
		
		#region Properties Collection
		
		/// <summary>
		/// Each getter builds a new query item bound to this query, naming the column and its type
		/// for parameter building; the four bound columns below are Decimal.
		/// </summary>
		public esQueryItem IdZonePolygon
		{
			get { return new esQueryItem(this, ZonePolygonMetadata.ColumnNames.IdZonePolygon, esSystemType.Int64); }
		} 
		
		public esQueryItem IdZone
		{
			get { return new esQueryItem(this, ZonePolygonMetadata.ColumnNames.IdZone, esSystemType.Int64); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, ZonePolygonMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		} 
		
		public esQueryItem ZonePolygonPath
		{
			get { return new esQueryItem(this, ZonePolygonMetadata.ColumnNames.ZonePolygonPath, esSystemType.String); }
		} 
		
		public esQueryItem ZonePolygonStatus
		{
			get { return new esQueryItem(this, ZonePolygonMetadata.ColumnNames.ZonePolygonStatus, esSystemType.Int32); }
		} 
		
		public esQueryItem ZonePolygonCreatedDate
		{
			get { return new esQueryItem(this, ZonePolygonMetadata.ColumnNames.ZonePolygonCreatedDate, esSystemType.DateTime); }
		} 
		
		public esQueryItem ZonePolygonCreatedIdUser
		{
			get { return new esQueryItem(this, ZonePolygonMetadata.ColumnNames.ZonePolygonCreatedIdUser, esSystemType.Int64); }
		} 
		
		public esQueryItem ZonePolygonTopmost
		{
			get { return new esQueryItem(this, ZonePolygonMetadata.ColumnNames.ZonePolygonTopmost, esSystemType.Decimal); }
		} 
		
		public esQueryItem ZonePolygonBottomMost
		{
			get { return new esQueryItem(this, ZonePolygonMetadata.ColumnNames.ZonePolygonBottomMost, esSystemType.Decimal); }
		} 
		
		public esQueryItem ZonePolygonLeftMost
		{
			get { return new esQueryItem(this, ZonePolygonMetadata.ColumnNames.ZonePolygonLeftMost, esSystemType.Decimal); }
		} 
		
		public esQueryItem ZonePolygonRightMost
		{
			get { return new esQueryItem(this, ZonePolygonMetadata.ColumnNames.ZonePolygonRightMost, esSystemType.Decimal); }
		} 
		
		#endregion

	}
}
