/*
 * Base query for the ExportConsignment table. It picks a named database connection when
 * constructed and lets callers switch it before the query runs. It exposes one typed query item
 * per column for building conditions, and it counts matching rows while logging the timing. Every
 * connection choice goes through SessionData.GetSqlConnName, passing a connection selector, the
 * stored database group, the table name and the calling method's name.
 */
using System;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{	
	[Serializable]
	abstract public class esExportConsignmentQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		/// <summary>
		/// Defaults to 0 and is read by every connection switch except ForceSQL1CAREWHENUSED, so a
		/// group set by ForceDataBaseGroup carries into later ReadWriteDb or ReadOnlyForceDb calls.
		/// </summary>
		internal int forceDatabaseGroup;
 
		public esExportConsignmentQuery()
		{
			// Starts on the read-only SQL1RO selector; forceDatabaseGroup is still 0 here because
			// nothing can set it before the constructor runs.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "ExportConsignment", "Constructor");
		}
 
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportConsignment", "ReadWriteDb");			
		}
 
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "ExportConsignment", "ReadOnlyForceDb");			
		}
 
		/// <summary>
		/// Stores the group and also switches to the SQL1 selector, so ReadOnlyForceDb must be
		/// called afterwards to get a forced read-only connection in the new group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportConsignment", "ForceDataBaseGroup");			
		}
 
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 literally and ignores any group stored by ForceDataBaseGroup.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1RO_Force, 0, "ExportConsignment", "ForceSQL1CAREWHENUSED");			
                                       
		}
 

		override protected IMetadata Meta
		{
			get { return ExportConsignmentMetadata.Meta(); }
		}
 
		public int GetRecordCount()
		{
			System.DateTime queryStart = System.DateTime.UtcNow;
 
			// CountAll makes the next execution return a row count; resetting it afterwards lets
			// later loads on this query return rows again.
			this.es.CountAll = true; 

			// The cast unboxes the result, so it succeeds only when the provider returns an Int32
			// scalar.
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false; 
                        
			System.DateTime queryStop = System.DateTime.UtcNow;
 
			// Logs the elapsed UTC interval, the count and the SQL text of this execution.
			BusinessObjects.ExportConsignment.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
 
			return count;
		}
	
		/// <summary>
		/// Each access builds a new item bound to this query, so a condition such as
		/// query.IdExportConsignment == 5 applies to this query's table.
		/// </summary>
		public esQueryItem IdExportConsignment
		{
			get { return new esQueryItem(this, ExportConsignmentMetadata.ColumnNames.IdExportConsignment, esSystemType.Int64); }
		}
				
		public esQueryItem IdExportRule
		{
			get { return new esQueryItem(this, ExportConsignmentMetadata.ColumnNames.IdExportRule, esSystemType.Int64); }
		}
				
		public esQueryItem IdConsignment
		{
			get { return new esQueryItem(this, ExportConsignmentMetadata.ColumnNames.IdConsignment, esSystemType.Int64); }
		}
				
		public esQueryItem ExportConsignmentComplete
		{
			get { return new esQueryItem(this, ExportConsignmentMetadata.ColumnNames.ExportConsignmentComplete, esSystemType.Boolean); }
		}
				
		public esQueryItem ExportConsignmentCreatedDate
		{
			get { return new esQueryItem(this, ExportConsignmentMetadata.ColumnNames.ExportConsignmentCreatedDate, esSystemType.DateTime); }
		}
				
		public esQueryItem ExportConsignmentSucessDate
		{
			get { return new esQueryItem(this, ExportConsignmentMetadata.ColumnNames.ExportConsignmentSucessDate, esSystemType.DateTime); }
		}
				
		public esQueryItem ExportConsignmentCancelledReason
		{
			get { return new esQueryItem(this, ExportConsignmentMetadata.ColumnNames.ExportConsignmentCancelledReason, esSystemType.String); }
		}
				
		public esQueryItem ExportConsignmentReqKey
		{
			get { return new esQueryItem(this, ExportConsignmentMetadata.ColumnNames.ExportConsignmentReqKey, esSystemType.String); }
		}
				
		public esQueryItem ExportConsignmentLiveTrigger
		{
			get { return new esQueryItem(this, ExportConsignmentMetadata.ColumnNames.ExportConsignmentLiveTrigger, esSystemType.Boolean); }
		}		
	}
}
