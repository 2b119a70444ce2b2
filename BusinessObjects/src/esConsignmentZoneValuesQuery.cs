/*
 * Builds dynamic queries over the ConsignmentZoneValues columns, with helpers that choose which
 * named connection the query runs on. The constructor starts on the SQL1RO name. ReadWriteDb,
 * ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each overwrite that name, so the
 * last one called wins. The esQueryItem properties supply typed column references for Where and
 * OrderBy, and GetRecordCount runs a count and logs its timing.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esConsignmentZoneValuesQuery : esDynamicQuery
	{
		#region Query
		public esConsignmentZoneValuesQuery() : base()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "ConsignmentZoneValues", "Constructor");
		}
		#endregion #Query

		#region Housekeeping methods
		/// <summary>
		/// Uses the current forceDatabaseGroup, so call ForceDataBaseGroup first when a group is
		/// needed.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentZoneValues", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ConsignmentZoneValues", "ReadOnlyForceDb");
		}
		
		internal int forceDatabaseGroup;
		/// <summary>
		/// Besides storing the group, this switches the query to the SQL1 name, so a query meant to
		/// stay read-only needs ReadOnlyForceDb afterwards.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentZoneValues", "ForceDataBaseGroup");
		}
		
		public void ForceSQL1CAREWHENUSED()
		{
			// Always passes group 0 and leaves forceDatabaseGroup unchanged.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ConsignmentZoneValues", "ForceSQL1CAREWHENUSED");
		}
		protected override IMetadata Meta
		{
			get
			{
				return ConsignmentZoneValuesMetadata.Meta();
			}
		}
		

		public int GetRecordCount()
		{
			System.DateTime dtStart = DateTime.UtcNow;
			// CountAll is reset after the scalar so the same query can still load rows; the reset
			// does not run if ExecuteScalar throws.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			System.DateTime dtStop = DateTime.UtcNow;
			
			ConsignmentZoneValues.LogDatabasePerformance(dtStart, dtStop, QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}
		
		
		#endregion
		
		#region esQueryItems

		
		public esQueryItem IdConsignmentZoneValues
		{
			// Each read creates a fresh item bound to this query and typed Int64, as used in
			// comparisons such as the primary-key filter.
			get { return new esQueryItem(this, ConsignmentZoneValuesMetadata.ColumnNames.IdConsignmentZoneValues, esSystemType.Int64); }
		}

		public esQueryItem IdConsignment
		{
			get { return new esQueryItem(this, ConsignmentZoneValuesMetadata.ColumnNames.IdConsignment, esSystemType.Int64); }
		}

		public esQueryItem IdZoneMaster
		{
			get { return new esQueryItem(this, ConsignmentZoneValuesMetadata.ColumnNames.IdZoneMaster, esSystemType.Int64); }
		}

		public esQueryItem FromIdZone
		{
			get { return new esQueryItem(this, ConsignmentZoneValuesMetadata.ColumnNames.FromIdZone, esSystemType.Int64); }
		}

		public esQueryItem ToIdZone
		{
			get { return new esQueryItem(this, ConsignmentZoneValuesMetadata.ColumnNames.ToIdZone, esSystemType.Int64); }
		}

		public esQueryItem ConsignmentZoneValueCreated
		{
			get { return new esQueryItem(this, ConsignmentZoneValuesMetadata.ColumnNames.ConsignmentZoneValueCreated, esSystemType.DateTime); }
		}

		public esQueryItem ConsignmentZoneValueStatus
		{
			get { return new esQueryItem(this, ConsignmentZoneValuesMetadata.ColumnNames.ConsignmentZoneValueStatus, esSystemType.Int32); }
		}

		#endregion
		
	}



}
