/*
 * Base query for the ExportPop table. Each column is offered as a typed esQueryItem for building
 * where and order clauses, and a few methods choose which named connection the query runs on. A
 * new query starts on the read-only SQL1RO connection; ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup and ForceSQL1CAREWHENUSED each rename it.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportPopQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup;
		public esExportPopQuery() { es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "ExportPop", "Constructor"); }
		/// <summary>
		/// Uses the group stored at the time of the call, so call ForceDataBaseGroup first if a
		/// group is wanted.
		/// </summary>
		public void ReadWriteDb() { es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportPop", "ReadWriteDb"); }
		public void ReadOnlyForceDb() { es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "ExportPop", "ReadOnlyForceDb"); }
		/// <summary>
		/// Stores the group and also switches to the read-write SQL1 connection, replacing any
		/// earlier read-only choice.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) { forceDatabaseGroup = databaseGroupEnumVal; es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportPop", "ForceDataBaseGroup"); }
		/// <summary>
		/// Always uses group zero, whatever group was forced.
		/// </summary>
		public void ForceSQL1CAREWHENUSED() { es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ExportPop", "ForceSQL1CAREWHENUSED"); }

		protected override IMetadata Meta
		{
			get
			{
				return ExportPopMetadata.Meta();
			}
		}	
		
		
		// esRecordCount
		public int GetRecordCount()
		{
			DateTime t1 = DateTime.UtcNow;
			// CountAll is switched back off after the scalar runs, so the same query can load rows
			// afterwards; if ExecuteScalar throws, it stays on.
			es.CountAll = true;
			int count = (int)ExecuteScalar();
			es.CountAll = false;
			DateTime t2 = DateTime.UtcNow;
			ExportPop.LogDatabasePerformance(t1, t2, DataAccess.QueryTypes.RecordCount, count, es.LastQuery);
			return count;
		}
		
		public esQueryItem IdExportPop
		{
			// Each access creates a new item bound to this query and typed as Int64 for
			// comparisons.
			get { return new esQueryItem(this, "IdExportPop", esSystemType.Int64); }
		} 
		
		public esQueryItem IdConsignmentPod
		{
			get { return new esQueryItem(this, "IdConsignmentPod", esSystemType.Int64); }
		} 
		
		public esQueryItem IdExportRule
		{
			get { return new esQueryItem(this, "IdExportRule", esSystemType.Int64); }
		} 
		
		public esQueryItem ExportPopCompleted
		{
			get { return new esQueryItem(this, "ExportPopCompleted", esSystemType.Boolean); }
		} 
		
		public esQueryItem ExportPopCreatedDate
		{
			get { return new esQueryItem(this, "ExportPopCreatedDate", esSystemType.DateTime); }
		} 
		
		public esQueryItem ExportPopSuccessDate
		{
			get { return new esQueryItem(this, "ExportPopSuccessDate", esSystemType.DateTime); }
		} 
		
		public esQueryItem ExportPopCancelledReason
		{
			get { return new esQueryItem(this, "ExportPopCancelledReason", esSystemType.String); }
		} 
		
	}

}
