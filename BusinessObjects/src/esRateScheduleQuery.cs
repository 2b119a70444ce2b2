/*
 * Builds and runs queries against the RateSchedule columns on top of EntitySpaces' esDynamicQuery.
 * Each column property returns an esQueryItem bound to this query, for use in where, order and
 * select clauses. The constructor points the query at the SQL1RO connection for group 0, and the
 * other public methods replace that connection name through SessionData.GetSqlConnName. The
 * collection's Load copies forceDatabaseGroup from the query it is given, so a group forced here
 * carries over to the loaded collection and its entities.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateScheduleQuery : esDynamicQuery
	{
		#region Convenience Methods
		#endregion
		
		#region Housekeeping methods
		override protected IMetadata Meta
		{
			get { return RateScheduleMetadata.Meta(); }
		}		
		#endregion
				
		#region Query Logic
		/// <summary>
		/// Runs the query as a count rather than a row load and times it; whatever filters are
		/// already set on the query limit the count.
		/// </summary>
		public int GetRecordCount()
		{
            // For Performance Debugging
            DateTime start = DateTime.UtcNow;

            es.CountAll = true;
            int count = (int)this.ExecuteScalar();
            // Turns CountAll back off, so a later Load on this same query returns rows and not a
            // count.
            es.CountAll = false;

            // For Performance Debugging
            DateTime end = DateTime.UtcNow;
            // Logs the elapsed time between start and end, the count, and the SQL text that
            // es.LastQuery holds after the call.
            RateSchedule.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, this.es.LastQuery);

            return count;
		}
		#endregion
					
		#region Private Methods
		#endregion
		
		#region Private Members
		/// <summary>
		/// Zero means no group is forced; the collection applies this value to each loaded
		/// RateSchedule only when it is above zero.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		#endregion
		
		#region ReadWriteDb
		/// <summary>
		/// Uses the forceDatabaseGroup value held at call time, so call ForceDataBaseGroup first if
		/// a group is wanted; afterwards the name resolves against SQL1 instead of a read-only
		/// connection.
		/// </summary>
		public void ReadWriteDb()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateSchedule", "ReadWriteDb");
		}
		
		#endregion
		
		#region ReadOnlyForceDb
		/// <summary>
		/// Same as ReadWriteDb, but resolves the name against SQL1RO_Force.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "RateSchedule", "ReadOnlyForceDb");
		}
		#endregion
		
		#region ForceDataBaseGroup
		/// <summary>
		/// Setting a group also switches the query to SQL1, so it leaves the read-only connection
		/// the constructor chose; a later ReadOnlyForceDb call still keeps this group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateSchedule", "ForceDataBaseGroup");		
		}
		#endregion
		
		#region ForceSQL1CAREWHENUSED
		/// <summary>
		/// Always passes group 0 and leaves forceDatabaseGroup unchanged, so a group forced earlier
		/// is not used for this connection but is still copied by the collection's Load.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "RateSchedule", "ForceSQL1CAREWHENUSED");		
		}
		#endregion

		#region Constructor
		/// <summary>
		/// The field initializer runs before this body, so forceDatabaseGroup is still 0 here and
		/// the default connection is SQL1RO for group 0; the collection's InitQuery only sets a
		/// connection when the query has none.
		/// </summary>
		public esRateScheduleQuery()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "RateSchedule", "Constructor");		
		}
		#endregion
				
		#region Foreign Keys
		#endregion
		
		#region Parameters
		#endregion
		
	    #region Esoteric
		#endregion
		
		#region Fields

		#region IdRateSchedule
		/// <summary>
		/// Each of the 21 column properties builds a new esQueryItem on every get, pairing the
		/// column name from RateScheduleMetadata with its esSystemType.
		/// </summary>
		public esQueryItem IdRateSchedule
		{
			get { return new esQueryItem(this, RateScheduleMetadata.ColumnNames.IdRateSchedule, esSystemType.Int64); }
		}
		#endregion

		#region IdClient
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, RateScheduleMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		}
		#endregion

		#region RateScheduleCreatedDate
		public esQueryItem RateScheduleCreatedDate
		{
			get { return new esQueryItem(this, RateScheduleMetadata.ColumnNames.RateScheduleCreatedDate, esSystemType.DateTime); }
		}
		#endregion

		#region RateScheduleCreatedIdUser
		public esQueryItem RateScheduleCreatedIdUser
		{
			get { return new esQueryItem(this, RateScheduleMetadata.ColumnNames.RateScheduleCreatedIdUser, esSystemType.Int64); }
		}
		#endregion

		#region RateScheduleStartDate
		public esQueryItem RateScheduleStartDate
		{
			get { return new esQueryItem(this, RateScheduleMetadata.ColumnNames.RateScheduleStartDate, esSystemType.DateTime); }
		}
		#endregion

		#region RateScheduleEndDate
		public esQueryItem RateScheduleEndDate
		{
			get { return new esQueryItem(this, RateScheduleMetadata.ColumnNames.RateScheduleEndDate, esSystemType.DateTime); }
		}
		#endregion

		#region RateScheduleStatus
		public esQueryItem RateScheduleStatus
		{
			get { return new esQueryItem(this, RateScheduleMetadata.ColumnNames.RateScheduleStatus, esSystemType.Int32); }
		}
		#endregion

		#region IdRate
		public esQueryItem IdRate
		{
			get { return new esQueryItem(this, RateScheduleMetadata.ColumnNames.IdRate, esSystemType.Int64); }
		}
		#endregion

		#region RateScheduleShadowIdRate
		public esQueryItem RateScheduleShadowIdRate
		{
			get { return new esQueryItem(this, RateScheduleMetadata.ColumnNames.RateScheduleShadowIdRate, esSystemType.Int64); }
		}
		#endregion

		#region RateScheduleShadowDefaultMargin
		public esQueryItem RateScheduleShadowDefaultMargin
		{
			// The only Decimal column in this query.
			get { return new esQueryItem(this, RateScheduleMetadata.ColumnNames.RateScheduleShadowDefaultMargin, esSystemType.Decimal); }
		}
		#endregion

		#region RateScheduleIsDefault
		public esQueryItem RateScheduleIsDefault
		{
			get { return new esQueryItem(this, RateScheduleMetadata.ColumnNames.RateScheduleIsDefault, esSystemType.Boolean); }
		}
		#endregion

		#region RateScheduleShadowEnableBaseRate
		public esQueryItem RateScheduleShadowEnableBaseRate
		{
			get { return new esQueryItem(this, RateScheduleMetadata.ColumnNames.RateScheduleShadowEnableBaseRate, esSystemType.Boolean); }
		}
		#endregion

		#region RateScheduleShadowBaseRateAddition
		public esQueryItem RateScheduleShadowBaseRateAddition
		{
			get { return new esQueryItem(this, RateScheduleMetadata.ColumnNames.RateScheduleShadowBaseRateAddition, esSystemType.Boolean); }
		}
		#endregion

		#region RateScheduleShadowBaseRateMarginLast
		public esQueryItem RateScheduleShadowBaseRateMarginLast
		{
			get { return new esQueryItem(this, RateScheduleMetadata.ColumnNames.RateScheduleShadowBaseRateMarginLast, esSystemType.Boolean); }
		}
		#endregion

		#region RateScheduleFilter
		public esQueryItem RateScheduleFilter
		{
			// The only String column in this query.
			get { return new esQueryItem(this, RateScheduleMetadata.ColumnNames.RateScheduleFilter, esSystemType.String); }
		}
		#endregion

		#region RateScheduleMarginAgainstRateType
		public esQueryItem RateScheduleMarginAgainstRateType
		{
			get { return new esQueryItem(this, RateScheduleMetadata.ColumnNames.RateScheduleMarginAgainstRateType, esSystemType.Int32); }
		}
		#endregion

		#region RateShadowLinkedRate
		public esQueryItem RateShadowLinkedRate
		{
			get { return new esQueryItem(this, RateScheduleMetadata.ColumnNames.RateShadowLinkedRate, esSystemType.Boolean); }
		}
		#endregion

		#region RateShadowLinkedRateType
		public esQueryItem RateShadowLinkedRateType
		{
			get { return new esQueryItem(this, RateScheduleMetadata.ColumnNames.RateShadowLinkedRateType, esSystemType.Int32); }
		}
		#endregion

		#region RateScheduleApiPriceIdExportRule
		public esQueryItem RateScheduleApiPriceIdExportRule
		{
			get { return new esQueryItem(this, RateScheduleMetadata.ColumnNames.RateScheduleApiPriceIdExportRule, esSystemType.Int64); }
		}
		#endregion

		#region RateScheduleTransLinkedIdRate
		public esQueryItem RateScheduleTransLinkedIdRate
		{
			get { return new esQueryItem(this, RateScheduleMetadata.ColumnNames.RateScheduleTransLinkedIdRate, esSystemType.Int64); }
		}
		#endregion

		#region RateScheduleMarginCalculation
		public esQueryItem RateScheduleMarginCalculation
		{
			// Like the other flag columns, this one is typed Boolean.
			get { return new esQueryItem(this, RateScheduleMetadata.ColumnNames.RateScheduleMarginCalculation, esSystemType.Boolean); }
		}
		#endregion

		#endregion

	}
}
