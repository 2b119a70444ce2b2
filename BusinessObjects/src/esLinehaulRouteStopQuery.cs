/*
 * Base query over the LinehaulRouteStop columns, with its connection name taken from SessionData.
 * A new query starts on SQL1RO with group 0. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and
 * ForceSQL1CAREWHENUSED each overwrite that name, so the last one called decides where the query
 * runs. The column properties give typed esQueryItem handles for filters, selects and ordering.
 * GetRecordCount runs the same query as a timed count.
 */
using System;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esLinehaulRouteStopQuery : esDynamicQuery
	{
		/// <summary>
		/// The collection's Load reads this to carry the group onto the collection and its
		/// entities; only ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup;

		public esLinehaulRouteStopQuery()
		{
			// forceDatabaseGroup is still 0 here, so a new query always starts on SQL1RO without a
			// group.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "LinehaulRouteStop", "Constructor");
		}

		#region Explicit Query Selection
		
		
		/// <summary>
		/// Keeps the current group and switches the connection to SQL1.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "LinehaulRouteStop", "ReadWriteDb");
		}
		
		/// <summary>
		/// Uses SQL1RO_Force with the current group; a later ForceDataBaseGroup moves the query
		/// back to SQL1.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "LinehaulRouteStop", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Besides storing the group, this switches the connection to SQL1, so a query on SQL1RO
		/// leaves it. Call ReadOnlyForceDb afterward to use SQL1RO_Force with the group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "LinehaulRouteStop", "ForceDataBaseGroup");
		}
		
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 whatever forceDatabaseGroup holds. The stored group stays set and is
			// still copied by the collection's Load.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "LinehaulRouteStop", "ForceSQL1CAREWHENUSED");
		}
		#endregion
		
		#region Meta
		protected override IMetadata Meta
		{
			get
			{
				return LinehaulRouteStopMetadata.Meta();
			}
		}
		#endregion		
		
		#region GetRecordCount - return total count of records in query.

		/// <summary>
		/// Turns CountAll on only for the scalar call and off again, so the same query can later
		/// load rows. If ExecuteScalar throws, CountAll stays true.
		/// </summary>
		public int GetRecordCount()
		{
            DateTime foo = DateTime.UtcNow;

		    this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;

            DateTime bar = DateTime.UtcNow;
            // Logs the time between the two UtcNow readings, together with the count and the SQL
            // text just run.
            LinehaulRouteStop.LogDatabasePerformance(foo, bar, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}
		#endregion

		#region Dynamic Query Related Methods
				
		#region Columns Collection
		
		/// <summary>
		/// Each getter returns a new esQueryItem tied to this query, named from PropertyNames and
		/// typed to match the column metadata, for example Int64 for this key.
		/// </summary>
		public esQueryItem IdLinehaulRouteStop
		{
			get { return new esQueryItem(this, LinehaulRouteStopMetadata.PropertyNames.IdLinehaulRouteStop, esSystemType.Int64); }
		}
		
		public esQueryItem IdLinehaulRoute
		{
			get { return new esQueryItem(this, LinehaulRouteStopMetadata.PropertyNames.IdLinehaulRoute, esSystemType.Int64); }
		}
		
		public esQueryItem LinehaulRouteStopCreatedIdUser
		{
			get { return new esQueryItem(this, LinehaulRouteStopMetadata.PropertyNames.LinehaulRouteStopCreatedIdUser, esSystemType.Int64); }
		}
		
		public esQueryItem LinehaulRouteStopCreatedDate
		{
			get { return new esQueryItem(this, LinehaulRouteStopMetadata.PropertyNames.LinehaulRouteStopCreatedDate, esSystemType.DateTime); }
		}
		
		public esQueryItem LinkedIdManifest
		{
			get { return new esQueryItem(this, LinehaulRouteStopMetadata.PropertyNames.LinkedIdManifest, esSystemType.Int64); }
		}
		
		public esQueryItem LinehaulRouteStopZone
		{
			get { return new esQueryItem(this, LinehaulRouteStopMetadata.PropertyNames.LinehaulRouteStopZone, esSystemType.String); }
		}
		
		public esQueryItem LinehaulRouteStopScheduledArrivalTime
		{
			get { return new esQueryItem(this, LinehaulRouteStopMetadata.PropertyNames.LinehaulRouteStopScheduledArrivalTime, esSystemType.DateTime); }
		}
		
		public esQueryItem LinehaulRouteStopActualArrivalTime
		{
			get { return new esQueryItem(this, LinehaulRouteStopMetadata.PropertyNames.LinehaulRouteStopActualArrivalTime, esSystemType.DateTime); }
		}
		
		public esQueryItem LinehaulRouteStopScheduledLeaveTime
		{
			get { return new esQueryItem(this, LinehaulRouteStopMetadata.PropertyNames.LinehaulRouteStopScheduledLeaveTime, esSystemType.DateTime); }
		}
		
		public esQueryItem LinehaulRouteStopActualLeaveTime
		{
			get { return new esQueryItem(this, LinehaulRouteStopMetadata.PropertyNames.LinehaulRouteStopActualLeaveTime, esSystemType.DateTime); }
		}
		
		public esQueryItem LinehaulRouteDangerousGoodsNotes
		{
			get { return new esQueryItem(this, LinehaulRouteStopMetadata.PropertyNames.LinehaulRouteDangerousGoodsNotes, esSystemType.String); }
		}
		
		/// <summary>
		/// Int32 items serve the quantity and count columns; the cubic and weight items below are
		/// Decimal.
		/// </summary>
		public esQueryItem LinehaulRouteStopTotalQty
		{
			get { return new esQueryItem(this, LinehaulRouteStopMetadata.PropertyNames.LinehaulRouteStopTotalQty, esSystemType.Int32); }
		}
		
		public esQueryItem LinehaulRouteStopTotalCubic
		{
			get { return new esQueryItem(this, LinehaulRouteStopMetadata.PropertyNames.LinehaulRouteStopTotalCubic, esSystemType.Decimal); }
		}
		
		public esQueryItem LinehaulRouteStopTotalWeight
		{
			get { return new esQueryItem(this, LinehaulRouteStopMetadata.PropertyNames.LinehaulRouteStopTotalWeight, esSystemType.Decimal); }
		}
		
		public esQueryItem LinehaulRouteStopPalletQty
		{
			get { return new esQueryItem(this, LinehaulRouteStopMetadata.PropertyNames.LinehaulRouteStopPalletQty, esSystemType.Int32); }
		}
		
		public esQueryItem LinehaulRouteStopSkidQty
		{
			get { return new esQueryItem(this, LinehaulRouteStopMetadata.PropertyNames.LinehaulRouteStopSkidQty, esSystemType.Int32); }
		}
		
		public esQueryItem LinehaulRouteStopConCount
		{
			get { return new esQueryItem(this, LinehaulRouteStopMetadata.PropertyNames.LinehaulRouteStopConCount, esSystemType.Int32); }
		}
		#endregion
		
	
		#endregion
		
	}
}
