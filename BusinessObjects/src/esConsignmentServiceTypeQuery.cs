using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base query. By default it targets the read-only connection (SQL1RO). The methods
	/// below re-point es2.Connection.Name to another target.
	/// </summary>
	[Serializable]
	abstract public class esConsignmentServiceTypeQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup;

		public esConsignmentServiceTypeQuery()
		{
			// forceDatabaseGroup is still 0 during construction, so this default uses no group
			// override. A later ForceDataBaseGroup replaces this name.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO,
				forceDatabaseGroup, "ConsignmentServiceType", "Constructor");
		}

		/// <summary>
		/// Sets the query to use the primary database, rather than the read only one.
		/// Only required when the read only database is getting out of sync with the master, and stale data is returned.
		/// </summary>
		public void ReadWriteDb()
		{
			// This keeps the current forceDatabaseGroup, so calling ForceDataBaseGroup first
			// preserves the group. Calling it afterwards switches the connection to SQL1.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
				forceDatabaseGroup, "ConsignmentServiceType", "ReadWriteDb");
		}
		/// <summary>
		/// Sets the query to use the ui read only forced back to the original database
		/// Should only be used when the read only database is getting out of sync, and stale data is returned.
		/// Note: the UI ReadOnly database sleeps itself after a time to save on costs. The query will cause the database to awaken
		/// However, this can take several seconds. Because of this SQL DB Forced will be used for a time after this function is
		/// called to avoid timeouts.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			// This passes the current forceDatabaseGroup, unlike ForceSQL1CAREWHENUSED, which
			// always passes 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force,
				forceDatabaseGroup, "ConsignmentServiceType", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Sets the instance to use an alternative database group when setting up SqlConnections
		/// </summary>
		/// <param name="databaseGroupEnumVal">
		/// A value from the DatabaseGroup enum
		/// </param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Store the group before building the name, because GetSqlConnName reads
			// forceDatabaseGroup. The collection's Load copies this field as well.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
				forceDatabaseGroup, "ConsignmentServiceType", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Sets the instance to use SQL1 to override 'SQL1RO when used.
		/// WARNING - SQL1 will have failovers. Only use this function when absolutely necessary.
		/// Its intended for use when trying to load data which has just been saved.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// The group is hard-coded to 0 and the stored forceDatabaseGroup is left unchanged, so
			// a collection loading this query still propagates the stored group to its entities.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force,
				0, "ConsignmentServiceType", "ForceSQL1CAREWHENUSED");
		}

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return BusinessObjects.ConsignmentServiceTypeMetadata.Meta();
			}
		}


		/// <summary>
		/// Gets the number of records that will be returned by the current query, when run with no filters or clauses.
		/// e.g. Results(10 records) = SELECT TOP 10 * FROM TABLE WHERE x=1; 
		///      Count(100 records) = SELECT * FROM TABLE WHERE x=1; 
		/// </summary>
		/// <returns>The number of records</returns>
		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;

			// CountAll is switched on only for this scalar call. It is reset afterwards so that a
			// later Load on the same query returns rows again. If ExecuteScalar throws, the reset
			// is skipped.
			es.CountAll = true;
			// The scalar is cast straight to Int32, so a null or non-Int32 result throws here.
			Int32 count = (Int32) ExecuteScalar();
			es.CountAll = false;

			DateTime end = DateTime.UtcNow;

			BusinessObjects.ConsignmentServiceType.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Each property builds a new esQueryItem on every access, bound to this query, and names
		/// the column as it stands. It is used in Where and OrderBy expressions.
		/// </summary>
		public esQueryItem IdConsignmentServiceType
		{
			get { return new esQueryItem(this, "IdConsignmentServiceType", esSystemType.Int64); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", esSystemType.Int64); }
		} 
		
		public esQueryItem ConsignmentServiceTypeName
		{
			get { return new esQueryItem(this, "ConsignmentServiceTypeName", esSystemType.String); }
		} 
		
		public esQueryItem ConsignmentServiceTypeShortName
		{
			get { return new esQueryItem(this, "ConsignmentServiceTypeShortName", esSystemType.String); }
		} 
		
		public esQueryItem ConsignmentServiceTypeAka
		{
			get { return new esQueryItem(this, "ConsignmentServiceTypeAka", esSystemType.String); }
		} 
		
		public esQueryItem ConsignmentServiceTypeCreatedDate
		{
			get { return new esQueryItem(this, "ConsignmentServiceTypeCreatedDate", esSystemType.DateTime); }
		} 
		
		public esQueryItem ConsignmentServiceTypeCreatedIdUser
		{
			get { return new esQueryItem(this, "ConsignmentServiceTypeCreatedIdUser", esSystemType.Int64); }
		} 
		
		public esQueryItem ConsignmentServiceTypeStatus
		{
			get { return new esQueryItem(this, "ConsignmentServiceTypeStatus", esSystemType.Int32); }
		} 
		
		public esQueryItem ConsignmentServiceTypeIsDefault
		{
			get { return new esQueryItem(this, "ConsignmentServiceTypeIsDefault", esSystemType.Boolean); }
		} 
		
		public esQueryItem ConsignmentServiceDefaultMobileSortPickups
		{
			get { return new esQueryItem(this, "ConsignmentServiceDefaultMobileSortPickups", esSystemType.Int32); }
		} 
		
		public esQueryItem ConsignmentServiceMaxQty
		{
			get { return new esQueryItem(this, "ConsignmentServiceMaxQty", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// This column name is used exactly as spelled.
		/// </summary>
		public esQueryItem ConsisgnmentServiceMaxWeight
		{
			get { return new esQueryItem(this, "ConsisgnmentServiceMaxWeight", esSystemType.Int32); }
		} 
		
		public esQueryItem ConsignmentServiceColorOnLoadPage
		{
			get { return new esQueryItem(this, "ConsignmentServiceColorOnLoadPage", esSystemType.String); }
		} 
		
		public esQueryItem ConsignmentServiceColorOnDelPage
		{
			get { return new esQueryItem(this, "ConsignmentServiceColorOnDelPage", esSystemType.String); }
		} 
		
		public esQueryItem ConsignmentServiceDangerousGoodsExcluded
		{
			get { return new esQueryItem(this, "ConsignmentServiceDangerousGoodsExcluded", esSystemType.Boolean); }
		} 
		
		public esQueryItem ConsignmentServiceColorOnConPage
		{
			get { return new esQueryItem(this, "ConsignmentServiceColorOnConPage", esSystemType.String); }
		} 
		
		public esQueryItem ConsignmentServiceSubIdConsignmentServiceType
		{
			get { return new esQueryItem(this, "ConsignmentServiceSubIdConsignmentServiceType", esSystemType.Int64); }
		} 
		
		public esQueryItem ConsignmentServiceTypeMemo
		{
			get { return new esQueryItem(this, "ConsignmentServiceTypeMemo", esSystemType.String); }
		} 
		
		public esQueryItem ConsignmentServiceOverrideTransitIdZoneMaster
		{
			get { return new esQueryItem(this, "ConsignmentServiceOverrideTransitIdZoneMaster", esSystemType.Int64); }
		} 
		
		public esQueryItem ConsignmentServiceExtraDisplayText
		{
			get { return new esQueryItem(this, "ConsignmentServiceExtraDisplayText", esSystemType.String); }
		} 
		
		public esQueryItem ConsignmentServiceSelectionRequiredToPrice
		{
			get { return new esQueryItem(this, "ConsignmentServiceSelectionRequiredToPrice", esSystemType.Boolean); }
		} 
		
	}
}
