/*
 * Builds filtered queries over the ClientBookingRule table and picks the named database connection
 * each query runs on. The constructor starts on the read-only connection. The routing methods only
 * rename that connection, so call them before the query executes. Column properties supply typed
 * query items for filters and selections. GetRecordCount runs a count and logs its timing.
 */
using System;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esClientBookingRuleQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group passed to each connection lookup except ForceSQL1CAREWHENUSED. It is 0 in
		/// the constructor and changes only through ForceDataBaseGroup.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esClientBookingRuleQuery() : base()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "ClientBookingRule", "Constructor");
		}
		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ClientBookingRule", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "ClientBookingRule", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Stores the group before the lookup, so later ReadWriteDb or ReadOnlyForceDb calls keep
		/// that group. It also moves the query onto the read-write connection.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ClientBookingRule", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 directly, ignoring any group set by ForceDataBaseGroup.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ClientBookingRule", "ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta
		{
			get { return ClientBookingRuleMetadata.Meta(); }
		}
		
		public int GetRecordCount()
		{
            DateTime timeQueryStarted = DateTime.UtcNow; // log all database queries

			// CountAll is on only for this call, so the scalar is a row count rather than a column
			// value. Resetting it lets later loads on this query return rows again.
			es.CountAll = true;
			int val = (int)this.ExecuteScalar();
			es.CountAll = false;

            // Log the trace
            DateTime timeQueryFinished = DateTime.UtcNow;
            // The count itself is logged alongside the start and finish times.
            ClientBookingRule.LogDatabasePerformance(timeQueryStarted, timeQueryFinished, DataAccess.QueryTypes.RecordCount, val, es.LastQuery);

			return val;
        }
		
		public esQueryItem IdClientBookingRule
		{
			// Each access builds a new item bound to this query, typed to match the column.
			get { return new esQueryItem(this, ClientBookingRuleMetadata.ColumnNames.IdClientBookingRule, esSystemType.Int64); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, ClientBookingRuleMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		} 
		
		public esQueryItem ClientBookingRuleStatus
		{
			get { return new esQueryItem(this, ClientBookingRuleMetadata.ColumnNames.ClientBookingRuleStatus, esSystemType.Int32); }
		} 
		
		public esQueryItem ClientBookingCreatedDate
		{
			get { return new esQueryItem(this, ClientBookingRuleMetadata.ColumnNames.ClientBookingCreatedDate, esSystemType.DateTime); }
		} 
		
		public esQueryItem ClientBookingRuleLogic
		{
			get { return new esQueryItem(this, ClientBookingRuleMetadata.ColumnNames.ClientBookingRuleLogic, esSystemType.String); }
		} 
		
		public esQueryItem ClientBookingRuleApplyPickup
		{
			get { return new esQueryItem(this, ClientBookingRuleMetadata.ColumnNames.ClientBookingRuleApplyPickup, esSystemType.Boolean); }
		} 
		
		public esQueryItem ClientBookingRuleApplyDelivery
		{
			get { return new esQueryItem(this, ClientBookingRuleMetadata.ColumnNames.ClientBookingRuleApplyDelivery, esSystemType.Boolean); }
		} 
		
		public esQueryItem ClientBookingRuleCreatedIdUser
		{
			get { return new esQueryItem(this, ClientBookingRuleMetadata.ColumnNames.ClientBookingRuleCreatedIdUser, esSystemType.Int64); }
		} 
		
		public esQueryItem ClientBookingTitle
		{
			get { return new esQueryItem(this, ClientBookingRuleMetadata.ColumnNames.ClientBookingTitle, esSystemType.String); }
		} 
		
	}

}
