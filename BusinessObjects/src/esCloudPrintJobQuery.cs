/*
 * Describes CloudPrintJob columns for EntitySpaces dynamic queries and chooses which connection
 * name the query uses. The constructor, ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and
 * ForceSQL1CAREWHENUSED each overwrite the same connection name from SessionData with a different
 * key or group, so the last one called wins. Column properties hand out query items for building
 * filters and ordering, and GetRecordCount runs the query as a count.
 */
using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces; 
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esCloudPrintJobQuery : esDynamicQuery
	{
		/// <summary>
		/// forceDatabaseGroup is still 0 here because field initializers run first, so a new query
		/// starts on the SQL1RO key with group 0.
		/// </summary>
		public esCloudPrintJobQuery()
		{ 
			base.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "CloudPrintJob", "Constructor");
		}
		
		/// <summary>
		/// Passes the current group, so calling ForceDataBaseGroup first keeps that group when
		/// switching to the SQL1 key.
		/// </summary>
		public void ReadWriteDb()
		{
			base.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CloudPrintJob", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			base.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "CloudPrintJob", "ReadOnlyForceDb");
		}

		/// <summary>
		/// The collection's Load copies this into the collection, which then applies it to every
		/// loaded entity when it is above 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Also moves the connection to the SQL1 key, replacing any SQL1RO or SQL1RO_Force name set
		/// earlier.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{			
			forceDatabaseGroup = databaseGroupEnumVal;  
			base.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CloudPrintJob", "ForceDataBaseGroup");	
		}

		/// <summary>
		/// Passes group 0 whatever forceDatabaseGroup holds and leaves that field unchanged, so the
		/// collection's Load still applies the stored group to entities.
		/// </summary>
		public void ForceSQL1CAREWHENUSED() 
		{   		    
		    base.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "CloudPrintJob", "ForceSQL1CAREWHENUSED");
		}

		protected override IMetadata Meta { get { return CloudPrintJobMetadata.Meta(); } }

		public int GetRecordCount()
		{
			DateTime queryStart = DateTime.UtcNow;
			
			// Force Get Count
			base.es.CountAll = true;

			// CountAll is reset afterwards so a later Load on this query returns rows again. If
			// ExecuteScalar throws, the reset is skipped and the flag stays set.
			int result = (int)this.ExecuteScalar();
			
			base.es.CountAll = false;
			
			DateTime queryStop = DateTime.UtcNow;
			CloudPrintJob.LogDatabasePerformance(queryStart, queryStop, QueryTypes.RecordCount, result, base.es.LastQuery);
	
			return result;
		}
		
		/// <summary>
		/// Maps to CloudPrintJob.IdCloudPrintJob
		/// </summary>
		public esQueryItem IdCloudPrintJob
		{
			// Each getter builds a fresh query item that binds the column name to its type, which
			// the item carries into filters. Ids are Int64 and the status is Int32.
			get { return new esQueryItem(this, "IdCloudPrintJob", esSystemType.Int64); }
		} 
		
		/// <summary>
		/// Maps to CloudPrintJob.IdClient
		/// </summary>
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", esSystemType.Int64); }
		} 
		
		/// <summary>
		/// Maps to CloudPrintJob.CloudPrintJobStatus
		/// </summary>
		public esQueryItem CloudPrintJobStatus
		{
			get { return new esQueryItem(this, "CloudPrintJobStatus", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// Maps to CloudPrintJob.CloudPrintJobCreatedDate
		/// </summary>
		public esQueryItem CloudPrintJobCreatedDate
		{
			get { return new esQueryItem(this, "CloudPrintJobCreatedDate", esSystemType.DateTime); }
		} 
		
		/// <summary>
		/// Maps to CloudPrintJob.CloudPrintJobCreatedIdUser
		/// </summary>
		public esQueryItem CloudPrintJobCreatedIdUser
		{
			get { return new esQueryItem(this, "CloudPrintJobCreatedIdUser", esSystemType.Int64); }
		} 
		
		/// <summary>
		/// Maps to CloudPrintJob.IdFileLocation
		/// </summary>
		public esQueryItem IdFileLocation
		{
			get { return new esQueryItem(this, "IdFileLocation", esSystemType.Int64); }
		} 
		
		/// <summary>
		/// Maps to CloudPrintJob.IdCloudPrinter
		/// </summary>
		public esQueryItem IdCloudPrinter
		{
			get { return new esQueryItem(this, "IdCloudPrinter", esSystemType.Int64); }
		} 
		
		/// <summary>
		/// Maps to CloudPrintJob.CloudPrintJobUniqueIdentifier
		/// </summary>
		public esQueryItem CloudPrintJobUniqueIdentifier
		{
			get { return new esQueryItem(this, "CloudPrintJobUniqueIdentifier", esSystemType.String); }
		} 
		
		/// <summary>
		/// Maps to CloudPrintJob.CloudPrintJobSettingsDto
		/// </summary>
		public esQueryItem CloudPrintJobSettingsDto
		{
			get { return new esQueryItem(this, "CloudPrintJobSettingsDto", esSystemType.String); }
		} 
		
		/// <summary>
		/// Maps to CloudPrintJob.CloudPrintJobNotes
		/// </summary>
		public esQueryItem CloudPrintJobNotes
		{
			get { return new esQueryItem(this, "CloudPrintJobNotes", esSystemType.String); }
		} 
		
		/// <summary>
		/// Maps to CloudPrintJob.CloudPrintJobLastStatusCheck
		/// </summary>
		public esQueryItem CloudPrintJobLastStatusCheck
		{
			// Typed as String, unlike CloudPrintJobLastStatusCheckTime, which is DateTime.
			get { return new esQueryItem(this, "CloudPrintJobLastStatusCheck", esSystemType.String); }
		} 
		
		/// <summary>
		/// Maps to CloudPrintJob.CloudPrintJobLastStatusCheckTime
		/// </summary>
		public esQueryItem CloudPrintJobLastStatusCheckTime
		{
			get { return new esQueryItem(this, "CloudPrintJobLastStatusCheckTime", esSystemType.DateTime); }
		}		
	}
}
