/*
 * Builds dynamic queries over the PositionLatLong columns. The constructor names a read-only
 * connection, and later calls can rename it to a read-write, forced read-only or SQL1 read-only
 * one, passing along any forced database group. Column properties give the query items used in
 * Where and OrderBy clauses. GetRecordCount runs the query as a count and then turns counting off.
 * The collection's Load reads forceDatabaseGroup before loading and copies it back afterwards.
 */
using System;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Data.Common;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esPositionLatLongQuery : esDynamicQuery
	{
		public esPositionLatLongQuery()
		{
            // Field initializers have already run, so the group is still 0 here and the read-only
            // name is chosen with no forced group.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO,forceDatabaseGroup,"PositionLatLong","Constructor");
		}
        /// <summary>
        /// Zero means no forced group; the collection's Load gives a query its own group only while
        /// this is 0.
        /// </summary>
        internal int forceDatabaseGroup = 0;
        /// <summary>
        /// Each of these methods overwrites the connection name, so whichever is called last
        /// decides the connection the query uses.
        /// </summary>
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup,"PositionLatLong","ReadWriteDb");
        }
        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO_Force, forceDatabaseGroup,"PositionLatLong","ReadOnlyForceDb");
        }
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            // Setting a group also switches the query to the read-write name, replacing an earlier
            // read-only or forced choice.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup,"PositionLatLong","ForceDataBaseGroup");
        }
        public void ForceSQL1CAREWHENUSED()
        {
            // Passes group 0, so any group set through ForceDataBaseGroup is not used for this
            // name.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0,"PositionLatLong","ForceSQL1CAREWHENUSED");
        }

		protected override IMetadata Meta
		{
			get
			{
				return PositionLatLongMetadata.Meta();
			}
		}	
		
		public int GetRecordCount()
		{
			#region InstrumentationDatabaseMethod
            
			DateTime startTime = DateTime.UtcNow;
			// CountAll makes ExecuteScalar return the row count for the current Where clauses, not
			// rows.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			// Turning the flag off lets the same query object later load rows instead of counting
			// them.
			this.es.CountAll = false;
			
			DateTime stopTime = DateTime.UtcNow;
			PositionLatLong.LogDatabasePerformance(startTime, stopTime, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			
			return count;
			#endregion
		}
		
		 /// <summary>
		 /// Each getter builds a new item naming the column and its type; nothing is cached between
		 /// calls.
		 /// </summary>
		 public esQueryItem IdPositionLatLong
		 {
			 get { return new esQueryItem(this, "IdPositionLatLong", esSystemType.Int64); }
		 }
		
		 public esQueryItem IdUser
		 {
			 get { return new esQueryItem(this, "IdUser", esSystemType.Int64); }
		 }
		
		 public esQueryItem PositionLat
		 {
			 // Latitude and longitude are typed as strings, so comparisons and ordering on them
			 // are text-based rather than numeric.
			 get { return new esQueryItem(this, "PositionLat", esSystemType.String); }
		 }
		
		 public esQueryItem PositionLong
		 {
			 get { return new esQueryItem(this, "PositionLong", esSystemType.String); }
		 }
		
		 public esQueryItem PositionDateTime
		 {
			 get { return new esQueryItem(this, "PositionDateTime", esSystemType.DateTime); }
		 }
		
		 public esQueryItem IdDevice
		 {
			 get { return new esQueryItem(this, "IdDevice", esSystemType.Int64); }
		 }
		
		 public esQueryItem PositionAccuracy
		 {
			 get { return new esQueryItem(this, "PositionAccuracy", esSystemType.Double); }
		 }
		
		 public esQueryItem PositionAltitude
		 {
			 get { return new esQueryItem(this, "PositionAltitude", esSystemType.Double); }
		 }
		
		 public esQueryItem PositionBearing
		 {
			 get { return new esQueryItem(this, "PositionBearing", esSystemType.Double); }
		 }
		
		 public esQueryItem PositionSpeed
		 {
			 get { return new esQueryItem(this, "PositionSpeed", esSystemType.Double); }
		 }
		
		 public esQueryItem PositionProvider
		 {
			 get { return new esQueryItem(this, "PositionProvider", esSystemType.String); }
		 }
		
		 public esQueryItem PositionHasSpeed
		 {
			 get { return new esQueryItem(this, "PositionHasSpeed", esSystemType.Boolean); }
		 }
		
		 public esQueryItem PositionHasBearing
		 {
			 get { return new esQueryItem(this, "PositionHasBearing", esSystemType.Boolean); }
		 }
		
		 public esQueryItem PositionHasAltitude
		 {
			 get { return new esQueryItem(this, "PositionHasAltitude", esSystemType.Boolean); }
		 }
		
		 public esQueryItem PositionHasAccuracy
		 {
			 get { return new esQueryItem(this, "PositionHasAccuracy", esSystemType.Boolean); }
		 }
		
		 public esQueryItem IdVehicle
		 {
			 get { return new esQueryItem(this, "IdVehicle", esSystemType.Int64); }
		 }
		
		 public esQueryItem IdGpsDevice
		 {
			 get { return new esQueryItem(this, "IdGpsDevice", esSystemType.Int64); }
		 }
		
	}
}
