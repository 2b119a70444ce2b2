/*
 * Builds filter expressions over the RateServiceTypeRow columns and chooses which SessionData
 * connection the query runs on. The constructor starts on the SQL1RO connection of group 0.
 * ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each rewrite the
 * connection name, so the last one called wins. GetRecordCount counts the matching rows through
 * ExecuteScalar and logs the timing.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateServiceTypeRowQuery : esDynamicQuery
	{
		/// <summary>
		/// Only ForceDataBaseGroup changes this group. Call it before ReadWriteDb or
		/// ReadOnlyForceDb if those should use the group.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		#region Default Constructor

		public esRateServiceTypeRowQuery()
		{
			// The field initializer has already run, so the group here is 0.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "RateServiceTypeRow", "Constructor");
		}
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,this.forceDatabaseGroup, "RateServiceTypeRow", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force,this.forceDatabaseGroup, "RateServiceTypeRow", "ReadOnlyForceDb");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,this.forceDatabaseGroup, "RateServiceTypeRow", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Always passes group 0, whatever forceDatabaseGroup holds.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force,0, "RateServiceTypeRow", "ForceSQL1CAREWHENUSED");
		}
		#endregion	

		/// <summary>
		/// Gets the record count of this query without loading the rows.
		/// </summary>
		public int GetRecordCount()
		{
        	DateTime start = DateTime.UtcNow;

            // CountAll switches ExecuteScalar to a count. It is cleared afterwards so that a later
            // Load on this query returns rows again.
            this.es.CountAll = true;
			int rowCount = (int)ExecuteScalar();
            this.es.CountAll = false;
			
        	DateTime end = DateTime.UtcNow;
            RateServiceTypeRow.LogDatabasePerformance(start, end, QueryTypes.RecordCount, rowCount, base.es.LastQuery);

			return rowCount;
		}

		override protected IMetadata Meta
		{
			get
			{
				return RateServiceTypeRowMetadata.Meta();
			}
		}	
		
		
		public esQueryItem IdRateServiceTypeRow
		{
			get
			{
				// Each access builds a new item bound to this query with the column's name and
				// type, which is used to write conditions such as query.IdRateServiceType == 5.
				return new esQueryItem(this, RateServiceTypeRowMetadata.ColumnNames.IdRateServiceTypeRow, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdRateServiceType
		{
			get
			{
				return new esQueryItem(this, RateServiceTypeRowMetadata.ColumnNames.IdRateServiceType, esSystemType.Int64);
			}
		} 
		
		public esQueryItem RateServiceTypeRowStatus
		{
			get
			{
				return new esQueryItem(this, RateServiceTypeRowMetadata.ColumnNames.RateServiceTypeRowStatus, esSystemType.Int32);
			}
		} 
		
		public esQueryItem IdItemType
		{
			get
			{
				return new esQueryItem(this, RateServiceTypeRowMetadata.ColumnNames.IdItemType, esSystemType.Int64);
			}
		} 
		
	}
}
