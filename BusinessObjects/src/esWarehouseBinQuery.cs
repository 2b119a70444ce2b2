/*
 * Builds queries over WarehouseBin columns and picks which named SQL connection they run on. Each
 * instance starts on the read-only SQL1RO setting for group 0. ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup and ForceSQL1CAREWHENUSED rename the connection, and each call replaces the
 * name set by the one before. The column properties supply esQueryItem values for building
 * clauses, and GetRecordCount runs the query as a count.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esWarehouseBinQuery : esDynamicQuery
	{		
		#region Housekeeping methods

		/// <summary>
		/// The collection's Load reads this field and takes the group from the query it is handed.
		/// </summary>
		internal int forceDatabaseGroup;
		public esWarehouseBinQuery()
		{		
			// The default name uses the read-only setting, unlike the collection's constructor,
			// which uses SQL1; the group is still 0 here.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "WarehouseBin", "Constructor");
		}

		public void ReadWriteDb()
		{		
			// Keeps the stored group but switches to the read-write SQL1 setting.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WarehouseBin", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{		
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "WarehouseBin", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Stores the group and also switches to SQL1, so a query that was read-only by default
		/// moves to the read-write setting.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WarehouseBin", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{		
			// Passes group 0 rather than the stored group; the forceDatabaseGroup field itself is
			// left unchanged.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "WarehouseBin", "ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta
		{
			get { return WarehouseBinMetadata.Meta(); }
		}
		
		#endregion
		
		#region Query Logic
		
		/// <summary>
		/// Counts the rows the query's current conditions select and logs the timing.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime startTime = DateTime.UtcNow;
			
			this.es.CountAll = true;
			int count = (int)ExecuteScalar();
			// CountAll is cleared again so the same query can later load rows; if ExecuteScalar
			// throws, the flag stays set.
			this.es.CountAll = false;
			
			DateTime endTime = DateTime.UtcNow;
			WarehouseBin.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			
			return count;
		}
		
		/// <summary>
		/// Each column property returns a new esQueryItem bound to this query, carrying the column
		/// name and its type, for example WarehouseBinPosition as Int32.
		/// </summary>
		public esQueryItem IdWarehouseBin
		{
			get { return new esQueryItem(this, "IdWarehouseBin", esSystemType.Int64); }
		}
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", esSystemType.Int64); }
		}
		
		public esQueryItem IdWarehouse
		{
			get { return new esQueryItem(this, "IdWarehouse", esSystemType.Int64); }
		}
		
		public esQueryItem WarehouseBinCreatedDate
		{
			get { return new esQueryItem(this, "WarehouseBinCreatedDate", esSystemType.DateTime); }
		}
		
		public esQueryItem WarehouseBinCreatedBy
		{
			get { return new esQueryItem(this, "WarehouseBinCreatedBy", esSystemType.Int64); }
		}
		
		public esQueryItem WarehouseBinAisle
		{
			get { return new esQueryItem(this, "WarehouseBinAisle", esSystemType.String); }
		}
		
		public esQueryItem WarehouseBinPosition
		{
			get { return new esQueryItem(this, "WarehouseBinPosition", esSystemType.Int32); }
		}
		
		public esQueryItem WarehouseBinHeight
		{
			get { return new esQueryItem(this, "WarehouseBinHeight", esSystemType.Int32); }
		}
		
		public esQueryItem WarehouseBinTitle
		{
			get { return new esQueryItem(this, "WarehouseBinTitle", esSystemType.String); }
		}
		
		public esQueryItem WarehouseBinStatus
		{
			get { return new esQueryItem(this, "WarehouseBinStatus", esSystemType.Int32); }
		}
		
		public esQueryItem IdWarehouseBinType
		{
			get { return new esQueryItem(this, "IdWarehouseBinType", esSystemType.Int64); }
		}
		
		public esQueryItem WarehouseBinAutoCreated
		{
			get { return new esQueryItem(this, "WarehouseBinAutoCreated", esSystemType.Boolean); }
		}
		
		public esQueryItem WarehouseBinCode
		{
			get { return new esQueryItem(this, "WarehouseBinCode", esSystemType.String); }
		}
		
		public esQueryItem IdWarehouseZone
		{
			get { return new esQueryItem(this, "IdWarehouseZone", esSystemType.Int64); }
		}
		
		public esQueryItem WarehouseBinOriginalTitle
		{
			get { return new esQueryItem(this, "WarehouseBinOriginalTitle", esSystemType.String); }
		}
		
		#endregion
	}
}
