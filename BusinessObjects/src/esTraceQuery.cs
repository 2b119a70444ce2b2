/*
 * Base dynamic query for the Trace table. It provides column items for building conditions and
 * ordering, plus methods that pick the configured database the query runs against. The constructor
 * starts on the SQL2RO setting. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and
 * ForceSQL1CAREWHENUSED each replace the connection name with the one GetSqlConnName returns for
 * their setting.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esTraceQuery : esDynamicQuery
	{
		/// <summary>
		/// Group passed to GetSqlConnName; the collection's Load copies it onto the collection.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public esTraceQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO, this.forceDatabaseGroup, "Trace", "Constructor");
		}
		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "Trace", "ReadWriteDb");
		}
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO_Force, this.forceDatabaseGroup, "Trace", "ReadOnlyForceDb");
		}
		/// <summary>
		/// Stores the group and switches to the same SQL2 setting that ReadWriteDb uses; calling
		/// ReadOnlyForceDb afterwards keeps the group but changes the setting.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "Trace", "ForceDataBaseGroup");
		}
		/// <summary>
		/// Uses group 0 instead of the stored group, with the SQL1RO_Force setting.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "Trace", "ForceSQL1CAREWHENUSED");
		}
		
		#region Overrides
		
		protected override IMetadata Meta
		{
			get { return TraceMetadata.Meta(); }
		}

		/// <summary>
		/// CountAll is on only for this call and is reset afterwards, so the same query can still
		/// load rows later.
		/// </summary>
		public int GetRecordCount() 
		{
			DateTime dtStart = DateTime.UtcNow;
			this.es.CountAll = true; 
			int count = (int)ExecuteScalar();
			this.es.CountAll = false;
			DateTime dtEnd = DateTime.UtcNow;
			Trace.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}
		
		#endregion

		#region Query Logic - Table Specific

		/// <summary>
		/// Each access returns a new item tied to this query, carrying the column name and type
		/// that conditions and ordering use.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdTrace
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdTrace", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		}
		public EntitySpaces.DynamicQuery.esQueryItem TraceCreatedDateTime
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "TraceCreatedDateTime", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		}
		public EntitySpaces.DynamicQuery.esQueryItem TraceValue
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "TraceValue", EntitySpaces.DynamicQuery.esSystemType.String); }
		}
		public EntitySpaces.DynamicQuery.esQueryItem TraceStackTrace
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "TraceStackTrace", EntitySpaces.DynamicQuery.esSystemType.String); }
		}
		#endregion
		
	}
}
