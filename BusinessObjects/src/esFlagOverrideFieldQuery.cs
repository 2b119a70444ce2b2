using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Query definition for the FlagOverrideField table. New instances start on the read-only
	/// connection for database group 0.
	/// </summary>
	[Serializable]
	abstract public class esFlagOverrideFieldQuery : esDynamicQuery
	{
		/// <summary>
		/// Group passed to every connection-name lookup. It starts at 0, and only
		/// ForceDataBaseGroup changes it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		///////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Default Constructor
		/// </summary>
		///////////////////////////////////////////////////////////////////////////////
		public esFlagOverrideFieldQuery()
		{
			// The field initializer has already run here, so this always resolves the read-only
			// name for group 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "FlagOverrideField", "Constructor");
		}

		///////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Sets the SQL Query object back to the default DB
		/// (Used L1-> run Query -> ReadWriteDb -> run Query)
		/// </summary>
		///////////////////////////////////////////////////////////////////////////////
		public void ReadWriteDb()
		{
			// Switches to the SQL1 connection in the current group. Call it before execution,
			// since only the connection name changes.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FlagOverrideField", "ReadWriteDb");
		}
		///////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Sets the SQL Query object back to the hard forced DB
		/// (Used L1-> run Query -> ReadWriteDb -> ReadOnlyForceDb -> run Query)
		/// </summary>
		///////////////////////////////////////////////////////////////////////////////
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "FlagOverrideField", "ReadOnlyForceDb");
		}
		
		///////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Sets which DB group to use for all queries based on the numeric enum value passed in
		/// Useful for making generic methods that accept a parameter for which DB to query off of.
		/// </summary>
		///////////////////////////////////////////////////////////////////////////////
		public void ForceDataBaseGroup(int databaseGroupEnumVal) 
		{
				// Storing the group first matters: ReadWriteDb and ReadOnlyForceDb read this field
				// later. A new group also moves the query onto the SQL1 connection, not back to
				// read-only.
				forceDatabaseGroup = databaseGroupEnumVal;
				this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FlagOverrideField", "ForceDataBaseGroup");
		}
		
		///////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Sets the SQL Query object to the hard forced read-only DB
		/// using the default database group
		/// </summary>
		///////////////////////////////////////////////////////////////////////////////
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 directly and ignores forceDatabaseGroup, so an earlier
			// ForceDataBaseGroup call has no effect on this lookup.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "FlagOverrideField", "ForceSQL1CAREWHENUSED");
		}
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return FlagOverrideFieldMetadata.Meta();
			}
		}

		public Int32 GetRecordCount()
		{
			DateTime s = DateTime.UtcNow;			
			// CountAll turns this query into a count, so ExecuteScalar returns one value. The flag
			// is reset afterwards so later runs fetch rows again.
			this.es.CountAll = true;
			// The cast assumes the scalar is a boxed int. If it throws, CountAll stays true and
			// the timing is never logged.
			int recordCount = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime e = DateTime.UtcNow;
			
			// Timing uses UTC on both ends, so the elapsed time can't be skewed by local clock
			// shifts. LastQuery records the SQL that was actually counted.
			FlagOverrideField.LogDatabasePerformance(s, e, DataAccess.QueryTypes.RecordCount, recordCount, this.es.LastQuery);
			
			return recordCount;
		}
		
		
		public esQueryItem IdFlagOverrideField
		{
			get
			{
				// Each access creates a new query item bound to this query. The type must match
				// the bigint mapping in FlagOverrideFieldMetadata.
				return new esQueryItem(this, FlagOverrideFieldMetadata.ColumnNames.IdFlagOverrideField, esSystemType.Int64);
			}
		} 
		
		public esQueryItem FlagOverrideTable
		{
			get
			{
				return new esQueryItem(this, FlagOverrideFieldMetadata.ColumnNames.FlagOverrideTable, esSystemType.String);
			}
		} 
		
		public esQueryItem FlagOverrideId
		{
			get
			{
				return new esQueryItem(this, FlagOverrideFieldMetadata.ColumnNames.FlagOverrideId, esSystemType.Int64);
			}
		} 
		
		public esQueryItem FlagOverrideCreatedDate
		{
			get
			{
				return new esQueryItem(this, FlagOverrideFieldMetadata.ColumnNames.FlagOverrideCreatedDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem FlagOverrideCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, FlagOverrideFieldMetadata.ColumnNames.FlagOverrideCreatedIdUser, esSystemType.Int64);
			}
		} 
		
		public esQueryItem FlagOverrideValue
		{
			get
			{
				return new esQueryItem(this, FlagOverrideFieldMetadata.ColumnNames.FlagOverrideValue, esSystemType.String);
			}
		} 
		
		public esQueryItem FlagOverrideStatus
		{
			get
			{
				return new esQueryItem(this, FlagOverrideFieldMetadata.ColumnNames.FlagOverrideStatus, esSystemType.Int32);
			}
		} 
		
	}
}
