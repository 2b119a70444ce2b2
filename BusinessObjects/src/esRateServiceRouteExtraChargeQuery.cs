/*
 * Builds filtered, paged or counted queries over the RateServiceRouteExtraCharge columns and
 * chooses the named SQL connection they run on. A new query starts on the SQL1RO connection. Each
 * routing method recomputes the name through SessionData.GetSqlConnName, so the last one called
 * decides where the query runs. The collection's Load copies forceDatabaseGroup from the query
 * and, when it is above zero, hands it to every loaded entity.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateServiceRouteExtraChargeQuery : esDynamicQuery
	{
		public esRateServiceRouteExtraChargeQuery() : base()
		{
			// Field initializers run before this body, so forceDatabaseGroup is 0 here; a group
			// can only take effect through a later ForceDataBaseGroup call.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "RateServiceRouteExtraCharge", "Constructor");
		}
		
		/// <summary>
		/// Group number passed to GetSqlConnName by every routing method except
		/// ForceSQL1CAREWHENUSED; stays 0 until ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public void ReadWriteDb()
		{
			// Keeps the stored group but moves the query from the read-only connection to SQL1.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServiceRouteExtraCharge", "ReadWriteDb");
		}
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "RateServiceRouteExtraCharge", "ReadOnlyForceDb");
		}
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Stored before the name is rebuilt so GetSqlConnName sees the new group; a later
			// ReadOnlyForceDb or ReadWriteDb keeps this group.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// This also moves the query onto SQL1, not a read-only connection.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServiceRouteExtraCharge", "ForceDataBaseGroup");
		}
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes 0 instead of forceDatabaseGroup, so a stored group is ignored for the name,
			// though the field keeps its value.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1RO_Force, 0, "RateServiceRouteExtraCharge", "ForceSQL1CAREWHENUSED");
		}
		protected override IMetadata Meta
		{
			get
			{
				return RateServiceRouteExtraChargeMetadata.Meta();
			}
		}	

		/// <summary>
		/// Gets the count of the records in the database matching this query.
		/// </summary>
		/// <example>
		/// int count = Query.GetRecordCount();
		/// </example>
		public int GetRecordCount()
		{
			DateTime dt1 = DateTime.UtcNow;
			// CountAll turns the next execution into a row count rather than a row fetch.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			// Reset so a later Load on this same query object returns rows instead of a count.
			this.es.CountAll = false;
			DateTime dt2 = DateTime.UtcNow;
			RateServiceRouteExtraCharge.LogDatabasePerformance(dt1, dt2,
				QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}

		public esQueryItem IdRateServiceRouteExtraCharge
		{
			// Each column property builds a new esQueryItem holding the column name and type,
			// which Where and OrderBy combine, e.g. IdRateServiceRoute.Equal(5).
			get { return new esQueryItem(this, "IdRateServiceRouteExtraCharge", esSystemType.Int64); }
		} 
		
		public esQueryItem IdRateServiceRoute
		{
			get { return new esQueryItem(this, "IdRateServiceRoute", esSystemType.Int64); }
		} 
		
		public esQueryItem IdRateServiceType
		{
			get { return new esQueryItem(this, "IdRateServiceType", esSystemType.Int64); }
		} 
		
		public esQueryItem IdRateSchedule
		{
			get { return new esQueryItem(this, "IdRateSchedule", esSystemType.Int64); }
		} 
		
		public esQueryItem IdRate
		{
			get { return new esQueryItem(this, "IdRate", esSystemType.Int64); }
		} 
		
		public esQueryItem RateServiceRouteExtraChargeCreatedDate
		{
			get { return new esQueryItem(this, "RateServiceRouteExtraChargeCreatedDate", esSystemType.DateTime); }
		} 
		
		public esQueryItem RateServiceRouteExtraChargeCreatedIdUser
		{
			get { return new esQueryItem(this, "RateServiceRouteExtraChargeCreatedIdUser", esSystemType.Int64); }
		} 
		
		public esQueryItem RateServiceRouteExtraChargePrice
		{
			get { return new esQueryItem(this, "RateServiceRouteExtraChargePrice", esSystemType.Double); }
		} 
		
		public esQueryItem RateServiceRouteExtraChargeStatus
		{
			get { return new esQueryItem(this, "RateServiceRouteExtraChargeStatus", esSystemType.Int32); }
		} 
		
		public esQueryItem IdExtraChargeType
		{
			get { return new esQueryItem(this, "IdExtraChargeType", esSystemType.Int64); }
		} 
		
		public esQueryItem RateServiceRouteExtraChargeUniqueId
		{
			get { return new esQueryItem(this, "RateServiceRouteExtraChargeUniqueId", esSystemType.Guid); }
		} 
		
		public esQueryItem RateServiceRouteExtraChargePercentOfRate
		{
			get { return new esQueryItem(this, "RateServiceRouteExtraChargePercentOfRate", esSystemType.Double); }
		} 
		
		public esQueryItem RateServiceRouteExtraChargeMinCharge
		{
			get { return new esQueryItem(this, "RateServiceRouteExtraChargeMinCharge", esSystemType.Double); }
		} 
		
	}
}
