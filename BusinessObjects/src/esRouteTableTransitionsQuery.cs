/*
 * Builds EntitySpaces dynamic queries over the RouteTableTransitions columns and chooses which SQL
 * connection they run on. The constructor starts on a read-only connection, and ReadWriteDb,
 * ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each overwrite that connection
 * name through SessionData, so the last one called before execution decides it. The
 * forceDatabaseGroup field is the state these lookups share. GetRecordCount runs a count query and
 * logs its timing.
 */
using System;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;


namespace BusinessObjects
{
	[Serializable]
	abstract public class esRouteTableTransitionsQuery : esDynamicQuery
	{
		/// <summary>
		/// Field initializers run before the constructor body, so the constructor's lookup always
		/// sees group 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		public esRouteTableTransitionsQuery() : base()
		{
			// This resets the default read connection
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName( SessionData.SQL1RO, forceDatabaseGroup, "RouteTableTransitions", "Constructor");
		} 
		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName( SessionData.SQL1, forceDatabaseGroup, "RouteTableTransitions", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName( SessionData.SQL1RO_Force, forceDatabaseGroup, "RouteTableTransitions", "ReadOnlyForceDb");
		}

		public void ForceDataBaseGroup( int databaseGroupEnumVal)
		{
			// The group is stored before the lookup because the lookup reads the field, and it
			// stays in effect for later ReadWriteDb or ReadOnlyForceDb calls.
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName( SessionData.SQL1, forceDatabaseGroup, "RouteTableTransitions", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes 0 instead of forceDatabaseGroup, so a group set earlier by ForceDataBaseGroup
			// is not used here.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName( SessionData.SQL1RO_Force, 0, "RouteTableTransitions", "ForceSQL1CAREWHENUSED");
		}
	

		
		override protected IMetadata Meta
		{
			get { return RouteTableTransitionsMetadata.Meta(); }
		}	

		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			// CountAll is on only for this scalar call and turned off afterwards, so later loads
			// through the same query object return rows rather than a count.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime stop = DateTime.UtcNow;
			// Start and stop are taken in UTC around the query, and the log also receives the
			// count and the SQL text of the last query.
			RouteTableTransitions.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}
		
		/// <summary>
		/// Each access creates a new item bound to this query, carrying the column name and the
		/// column's type.
		/// </summary>
		public esQueryItem IdRouteTableTransitions
		{
			get { return new esQueryItem(this, RouteTableTransitionsMetadata.ColumnNames.IdRouteTableTransitions, esSystemType.Int64); }
		} 
		
		public esQueryItem IdRouteTable
		{
			get { return new esQueryItem(this, RouteTableTransitionsMetadata.ColumnNames.IdRouteTable, esSystemType.Int64); }
		} 
		
		public esQueryItem RouteTableTransitionType
		{
			get { return new esQueryItem(this, RouteTableTransitionsMetadata.ColumnNames.RouteTableTransitionType, esSystemType.Int32); }
		} 
		
		public esQueryItem RouteTableTransitionCreated
		{
			get { return new esQueryItem(this, RouteTableTransitionsMetadata.ColumnNames.RouteTableTransitionCreated, esSystemType.DateTime); }
		} 
		
		public esQueryItem RouteTableTransitionCreatedIdUser
		{
			get { return new esQueryItem(this, RouteTableTransitionsMetadata.ColumnNames.RouteTableTransitionCreatedIdUser, esSystemType.Int64); }
		} 
		
		public esQueryItem RouteTableTransitionStatus
		{
			get { return new esQueryItem(this, RouteTableTransitionsMetadata.ColumnNames.RouteTableTransitionStatus, esSystemType.Int32); }
		} 
		
		public esQueryItem RouteTableTransitionPriority
		{
			get { return new esQueryItem(this, RouteTableTransitionsMetadata.ColumnNames.RouteTableTransitionPriority, esSystemType.Int32); }
		} 
		
		public esQueryItem RouteTableTransitionAgentIdClient
		{
			get { return new esQueryItem(this, RouteTableTransitionsMetadata.ColumnNames.RouteTableTransitionAgentIdClient, esSystemType.Int64); }
		} 
		
		public esQueryItem RouteTableTransitionHeadportIdZone
		{
			get { return new esQueryItem(this, RouteTableTransitionsMetadata.ColumnNames.RouteTableTransitionHeadportIdZone, esSystemType.Int64); }
		} 
		
	}
}
