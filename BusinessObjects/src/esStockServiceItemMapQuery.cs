/*
 * Defines the fluent query for StockServiceItemMap: one esQueryItem per column for Where and
 * OrderBy expressions, a row count, and methods that pick the SessionData connection name. A new
 * query starts on SQL1RO with group 0. Each switch method overwrites the connection name, so the
 * last one called decides which connection is used.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esStockServiceItemMapQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup;

		public esStockServiceItemMapQuery()
		{
			// forceDatabaseGroup is 0 here, so the constructor always selects group 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "StockServiceItemMap", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "StockServiceItemMap", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "StockServiceItemMap", "ReadOnlyForceDb");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Sets the group and moves the query to SQL1, so calling it after ReadOnlyForceDb
			// undoes that choice.
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "StockServiceItemMap", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Always passes group 0, whatever forceDatabaseGroup holds.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "StockServiceItemMap", "ForceSQL1CAREWHENUSED");
		}
		#region Metadata Config
		protected override IMetadata Meta
		{
			get { return StockServiceItemMapMetadata.Meta(); }
		}
		#endregion
		
		#region Misc Functionality - RecordCount
		public int GetRecordCount()
		{
			DateTime start = new DateTime();
            start = DateTime.UtcNow; 
			// CountAll is reset after the scalar call so later loads of this query return rows
			// instead of a count.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;

            DateTime stop = System.DateTime.UtcNow; 
		    StockServiceItemMap.LogDatabasePerformance( start, stop, DataAccess.QueryTypes.RecordCount, count, base.es.LastQuery);

			return count;
		}
		#endregion
				
		#region QueryItem Members
		
		/// <summary>
		/// Each access creates a new item bound to this query, so query.IdClient == 5 becomes a
		/// filter on IdClient.
		/// </summary>
		public esQueryItem IdStockServiceItemMap
		{
		    get { return new esQueryItem(this, StockServiceItemMapMetadata.ColumnNames.IdStockServiceItemMap, esSystemType.Int64); }
		}
		
		public esQueryItem IdClient
		{
		    get { return new esQueryItem(this, StockServiceItemMapMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		}
		
		public esQueryItem IdStockServiceItem
		{
		    get { return new esQueryItem(this, StockServiceItemMapMetadata.ColumnNames.IdStockServiceItem, esSystemType.Int64); }
		}
		
		public esQueryItem AgentIdClient
		{
		    get { return new esQueryItem(this, StockServiceItemMapMetadata.ColumnNames.AgentIdClient, esSystemType.Int64); }
		}
		
		public esQueryItem CustomerIdClient
		{
		    get { return new esQueryItem(this, StockServiceItemMapMetadata.ColumnNames.CustomerIdClient, esSystemType.Int64); }
		}
		
		public esQueryItem StockServiceItemMapStatus
		{
		    get { return new esQueryItem(this, StockServiceItemMapMetadata.ColumnNames.StockServiceItemMapStatus, esSystemType.Int32); }
		}
		
		#endregion
		
	}
}
