using System;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;	

namespace BusinessObjects
{
	/// <summary>
	/// Base query for the GeoInfo table. A new query defaults to the read-only connection of group
	/// 0.
	/// </summary>
	[Serializable]
	abstract public class esGeoInfoQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup = 0; 
		
		public esGeoInfoQuery()
		{
			// Hookup the Connection property for this entity
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "GeoInfo", "Constructor");
		}
		
		/// <summary>
		/// Switches to the read-write connection. Call this after ForceDataBaseGroup, or this still
		/// uses the old group.
		/// </summary>
		public void ReadWriteDb()
		{
			// Hookup the Connection property for this entity
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,  this.forceDatabaseGroup, "GeoInfo", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			// Hookup the Connection property for this entity
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force,  this.forceDatabaseGroup, "GeoInfo", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Forcing a group also switches the query to the read-write connection, replacing any
		/// read-only choice made earlier.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Hookup the Connection property for this entity
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,  this.forceDatabaseGroup, "GeoInfo", "ForceDataBaseGroup");
		}			
		
		/// <summary>
		/// Points the query at the forced read-only connection of the default database group.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// Hookup the Connection property for this entity
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force,  0, "GeoInfo", "ForceSQL1CAREWHENUSED");
		}
		
		protected override IMetadata Meta
		{
			get
			{
				return GeoInfoMetadata.Meta();
			}
		}	
		
		

		/// <summary>
		/// Calculates the number of rows in the database without pulling any unnecessary data.
		/// </summary>
		/// <returns>An int indicating the number of records returned</returns>
		public int GetRecordCount()
		{
			DateTime t1 = DateTime.UtcNow;
			// CountAll is reset after the count so that the same query can still load rows. If
			// ExecuteScalar throws, the reset is skipped.
			this.es.CountAll = true;
			int returnCount = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime t2 = DateTime.UtcNow;
			GeoInfo.LogDatabasePerformance(t1,t2, QueryTypes.RecordCount, returnCount, this.es.LastQuery);
			
			return returnCount;
		}
				

		public esQueryItem IdGeoInfo
		{
			get
			{
				return new esQueryItem(this, GeoInfoMetadata.ColumnNames.IdGeoInfo, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdCountry
		{
			get
			{
				return new esQueryItem(this, GeoInfoMetadata.ColumnNames.IdCountry, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdTimeZone
		{
			get
			{
				return new esQueryItem(this, GeoInfoMetadata.ColumnNames.IdTimeZone, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdSuburb
		{
			get
			{
				return new esQueryItem(this, GeoInfoMetadata.ColumnNames.IdSuburb, esSystemType.Int64);
			}
		} 
		
		public esQueryItem GeoInfoMaxMindId
		{
			get
			{
				return new esQueryItem(this, GeoInfoMetadata.ColumnNames.GeoInfoMaxMindId, esSystemType.Int32);
			}
		} 
		
	}
}
