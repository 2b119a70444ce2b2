/*
 * Builds EntitySpaces dynamic queries over the ExportConsignmentStatusUpdate table, exposing each
 * column as a typed query item and choosing the named connection a query runs on. The constructor
 * starts on the SQL1RO list; ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and
 * ForceSQL1CAREWHENUSED each rename the connection afterwards, so the last one called wins.
 * GetRecordCount runs the query's current filters as a timed count.
 */
#region Using directives

using System;
using System.Data.Common;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

#endregion

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ExportConsignmentStatusUpdate' table
	/// </summary>

	[Serializable]
	abstract public class esExportConsignmentStatusUpdateQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup = 0;
		
		public esExportConsignmentStatusUpdateQuery()
		{
			// forceDatabaseGroup is still 0 here, because no setter can have run yet.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ExportConsignmentStatusUpdate", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportConsignmentStatusUpdate", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ExportConsignmentStatusUpdate", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Besides storing the group, this moves the query to the SQL1 list, replacing a SQL1RO
		/// name set by the constructor or by ReadOnlyForceDb.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportConsignmentStatusUpdate", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Always passes group 0 and leaves forceDatabaseGroup unchanged, so a collection
			// loading this query still adopts the stored group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ExportConsignmentStatusUpdate", "ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta
		{
			get
			{
				return ExportConsignmentStatusUpdateMetadata.Meta();
			}
		}

		
		public Int32 GetRecordCount()
		{
			DateTime before = DateTime.UtcNow;
			// CountAll is switched off again after the scalar call so the same query can then load
			// rows; if ExecuteScalar throws, it stays on.
			this.es.CountAll = true;
			Int32 count = (Int32)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime after = DateTime.UtcNow;
			ExportConsignmentStatusUpdate.LogDatabasePerformance(before, after, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}
		
		public esQueryItem IdExportConsignmentStatusUpdates
		{
			get 
			{ 
				// Each access creates a new item bound to this query, carrying the column name and
				// type used when comparisons such as == become WHERE conditions.
				return new esQueryItem(this, ExportConsignmentStatusUpdateMetadata.ColumnNames.IdExportConsignmentStatusUpdates, esSystemType.Int64);
			}
		}
		
		public esQueryItem IdExportRule
		{
			get 
			{ 
				return new esQueryItem(this, ExportConsignmentStatusUpdateMetadata.ColumnNames.IdExportRule, esSystemType.Int64);
			}
		}
		
		public esQueryItem IdConsignmentStatusChange
		{
			get 
			{ 
				return new esQueryItem(this, ExportConsignmentStatusUpdateMetadata.ColumnNames.IdConsignmentStatusChange, esSystemType.Int64);
			}
		}
		
		public esQueryItem ExportConsignmentStatusUpdateComplete
		{
			get 
			{ 
				return new esQueryItem(this, ExportConsignmentStatusUpdateMetadata.ColumnNames.ExportConsignmentStatusUpdateComplete, esSystemType.Boolean);
			}
		}
		
		public esQueryItem ExportConsignmentStatusUpdateCreatedDate
		{
			get 
			{ 
				return new esQueryItem(this, ExportConsignmentStatusUpdateMetadata.ColumnNames.ExportConsignmentStatusUpdateCreatedDate, esSystemType.DateTime);
			}
		}
		
		public esQueryItem ExportConsignmentStatusUpdateSuccessDate
		{
			get 
			{ 
				return new esQueryItem(this, ExportConsignmentStatusUpdateMetadata.ColumnNames.ExportConsignmentStatusUpdateSuccessDate, esSystemType.DateTime);
			}
		}
		
		public esQueryItem ExportConsignmentStatusUpdateCancelledReason
		{
			get 
			{ 
				return new esQueryItem(this, ExportConsignmentStatusUpdateMetadata.ColumnNames.ExportConsignmentStatusUpdateCancelledReason, esSystemType.String);
			}
		}
	}
}
