/*
 * Builds EntitySpaces dynamic queries over LinehaulRoute rows and chooses which named database
 * connection they run on through SessionData.GetSqlConnName. The constructor starts every query on
 * the read-only SQL1RO connection; ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and
 * ForceSQL1CAREWHENUSED each overwrite that connection name, so the last one called decides where
 * the query runs. The column properties supply typed items for building filters, selects and sort
 * orders. GetRecordCount runs the query as a count and logs its timing. The collection's Load
 * reads forceDatabaseGroup from a query it is given and passes it on to each loaded entity.
 */
using System;
using System.Data.SqlClient;
using System.Xml.Serialization;
using EntitySpaces;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esLinehaulRouteQuery : esDynamicQuery
	{		
		/// <summary>
		/// Database group passed to GetSqlConnName; 0 is the default, and only ForceDataBaseGroup
		/// changes it.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esLinehaulRouteQuery()
		{
            // The field is still 0 when the constructor runs, so the initial name is always the
            // read-only connection for group 0.
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "LinehaulRoute", "Constructor");
		}

        /// <summary>
        /// Moves the query to the SQL1 connection and keeps the group already stored.
        /// </summary>
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                DataAccess.SessionData.SQL1, forceDatabaseGroup, "LinehaulRoute", "ReadWriteDb");
        }
        
        /// <summary>
        /// Same as ReadWriteDb but picks the SQL1RO_Force connection.
        /// </summary>
        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "LinehaulRoute", "ReadOnlyForceDb");
        }
        
		/// <summary>
		/// Stores the group first so that later ReadWriteDb or ReadOnlyForceDb calls reuse it; this
		/// call also moves the query to SQL1, replacing any read-only choice made earlier.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1, forceDatabaseGroup, "LinehaulRoute", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Always passes group 0 and leaves forceDatabaseGroup unchanged, so a later ReadWriteDb or
		/// ReadOnlyForceDb builds its name from the stored group again.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1RO_Force, 0, "LinehaulRoute", "ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta
		{
			get{ return LinehaulRouteMetadata.Meta(); }
		}


		public int GetRecordCount()
		{
			DateTime startTime = DateTime.UtcNow;

			// CountAll is turned on only for this scalar call and turned off afterwards, so the
			// same query object can still be loaded as rows.
			es.CountAll = true;
			int c = (int)this.ExecuteScalar();
			es.CountAll = false;

			DateTime endTime = DateTime.UtcNow;
			// Logs start and end times, the count and the SQL text the query last ran, for
			// database performance tracking.
			LinehaulRoute.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, c, es.LastQuery);
             
			return c;
		}
		
		/// <summary>
		/// Every access returns a new esQueryItem holding the column name and its EntitySpaces
		/// type, which is used when the item appears in a where, select or order-by clause.
		/// </summary>
		public esQueryItem IdLinehaulRoute
		{
			get { return new esQueryItem(this, "IdLinehaulRoute", esSystemType.Int32); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", esSystemType.Int32); }
		} 
		
		public esQueryItem LinehaulRouteCreatedByIdUser
		{
			get { return new esQueryItem(this, "LinehaulRouteCreatedByIdUser", esSystemType.Int32); }
		} 
		
		public esQueryItem LinehaulRouteCreatedDate
		{
			get { return new esQueryItem(this, "LinehaulRouteCreatedDate", esSystemType.DateTime); }
		} 
		
		public esQueryItem LinehaulRouteIdVehicle1
		{
			get { return new esQueryItem(this, "LinehaulRouteIdVehicle1", esSystemType.Int32); }
		} 
		
		public esQueryItem LinehaulRouteIdVehicle2
		{
			get { return new esQueryItem(this, "LinehaulRouteIdVehicle2", esSystemType.Int32); }
		} 
		
		public esQueryItem LinehaulRouteIdVehicle3
		{
			get { return new esQueryItem(this, "LinehaulRouteIdVehicle3", esSystemType.Int32); }
		} 
		
		public esQueryItem LinehaulRouteStartZone
		{
			get { return new esQueryItem(this, "LinehaulRouteStartZone", esSystemType.String); }
		} 
		
		public esQueryItem LinehaulRouteName
		{
			get { return new esQueryItem(this, "LinehaulRouteName", esSystemType.String); }
		} 
		
		/// <summary>
		/// Int16 column, like the quantity and count columns further down.
		/// </summary>
		public esQueryItem LinehaulRouteStatus
		{
			get { return new esQueryItem(this, "LinehaulRouteStatus", esSystemType.Int16); }
		} 
		
		public esQueryItem LinehaulRouteScheduleDepartTime
		{
			get { return new esQueryItem(this, "LinehaulRouteScheduleDepartTime", esSystemType.DateTime); }
		} 
		
		public esQueryItem LinehaulRouteLoadStartTime
		{
			get { return new esQueryItem(this, "LinehaulRouteLoadStartTime", esSystemType.DateTime); }
		} 
		
		public esQueryItem LinehaulRouteLoadCompleteTime
		{
			get { return new esQueryItem(this, "LinehaulRouteLoadCompleteTime", esSystemType.DateTime); }
		} 
		
		public esQueryItem LinehaulRouteActualLeaveTime
		{
			get { return new esQueryItem(this, "LinehaulRouteActualLeaveTime", esSystemType.DateTime); }
		} 
		
		public esQueryItem LinehaulRouteScheduledReturnTime
		{
			get { return new esQueryItem(this, "LinehaulRouteScheduledReturnTime", esSystemType.DateTime); }
		} 
		
		public esQueryItem LinehaulRouteActualReturnTime
		{
			get { return new esQueryItem(this, "LinehaulRouteActualReturnTime", esSystemType.DateTime); }
		} 
		
		public esQueryItem LinehaulRouteEstimatedReturnTime
		{
			get { return new esQueryItem(this, "LinehaulRouteEstimatedReturnTime", esSystemType.DateTime); }
		} 
		
		public esQueryItem LinehaulRouteLoadedBy
		{
			get { return new esQueryItem(this, "LinehaulRouteLoadedBy", esSystemType.String); }
		} 
		
		public esQueryItem LinehaulRouteLoaderNotes
		{
			get { return new esQueryItem(this, "LinehaulRouteLoaderNotes", esSystemType.String); }
		} 
		
		public esQueryItem LinehaulRouteAgentIdClient
		{
			get { return new esQueryItem(this, "LinehaulRouteAgentIdClient", esSystemType.Int32); }
		} 
		
		public esQueryItem LinehaulRouteDriverIdUser
		{
			get { return new esQueryItem(this, "LinehaulRouteDriverIdUser", esSystemType.Int32); }
		} 
		
		public esQueryItem LinehaulRouteDangerousGoodsNotes
		{
			get { return new esQueryItem(this, "LinehaulRouteDangerousGoodsNotes", esSystemType.String); }
		} 
		
		public esQueryItem LinehaulRouteTotalQty
		{
			get { return new esQueryItem(this, "LinehaulRouteTotalQty", esSystemType.Int16); }
		} 
		
		/// <summary>
		/// Decimal column, as is LinehaulRouteTotalWeight.
		/// </summary>
		public esQueryItem LinehaulRouteTotalCubic
		{
			get { return new esQueryItem(this, "LinehaulRouteTotalCubic", esSystemType.Decimal); }
		} 
		
		public esQueryItem LinehaulRouteTotalWeight
		{
			get { return new esQueryItem(this, "LinehaulRouteTotalWeight", esSystemType.Decimal); }
		} 
		
		public esQueryItem LinehaulRoutePalletQty
		{
			get { return new esQueryItem(this, "LinehaulRoutePalletQty", esSystemType.Int16); }
		} 
		
		public esQueryItem LinehaulRouteSkidQty
		{
			get { return new esQueryItem(this, "LinehaulRouteSkidQty", esSystemType.Int16); }
		} 
		
		public esQueryItem LinehaulRouteConCount
		{
			get { return new esQueryItem(this, "LinehaulRouteConCount", esSystemType.Int16); }
		} 
    }
}
