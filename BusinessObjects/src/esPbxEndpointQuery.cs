/*
 * Builds dynamic queries over PbxEndpoint, with typed column items for Where and OrderBy clauses
 * and methods that pick the query's connection name from SessionData. A new query starts on the
 * read-only connection (SQL1RO), and each of the switching methods overwrites the name, so the
 * last call made before execution wins. GetRecordCount runs the same query as a count and logs its
 * timing.
 */
using System;

using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esPbxEndpointQuery : esDynamicQuery
	{
		/// <summary>
		/// Group used in the connection lookups. Collections and entities read it to keep their own
		/// group in line with the query.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		
		/// <summary>
		/// Field initializers run first, so the read-only name is resolved for group 0.
		/// </summary>
		public esPbxEndpointQuery()
		{
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "PbxEndpoint", "Constructor");
		}

		public void ReadWriteDb()
		{
			// Reads the current group, so it must be called after ForceDataBaseGroup to keep a
			// forced group.
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "PbxEndpoint", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "PbxEndpoint", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Besides storing the group, this also moves the query to the read-write connection name,
		/// replacing any read-only name set earlier.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "PbxEndpoint", "ForceDataBaseGroup");
		}		
		
		/// <summary>
		/// Always looks up group 0, but leaves the stored forceDatabaseGroup unchanged.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "PbxEndpoint", "ForceSQL1CAREWHENUSED");
		}
		

		protected override IMetadata Meta
		{ 
			get	
			{
				return PbxEndpointMetadata.Meta();
			} 
		}
		
		#region GetRecordCount
		public int GetRecordCount()
		{
			DateTime startTime = DateTime.UtcNow;
			
			es.CountAll = true;
			// With CountAll set, the scalar result is the row count, cast to Int32.
			System.Int32 tmpResult = (System.Int32)ExecuteScalar();
			// Reset so that a later Load on the same query returns rows rather than a count.
			es.CountAll = false;
			
			DateTime endTime = DateTime.UtcNow;
			PbxEndpoint.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, tmpResult, es.LastQuery);
			
			return tmpResult;
		}
		#endregion
		
		/// <summary>
		/// Each access builds a new item bound to this query, for use in clauses such as
		/// query.Where(query.IdPbxEndpoint == id).
		/// </summary>
		public esQueryItem IdPbxEndpoint
		{
			get { return new esQueryItem(this, "IdPbxEndpoint", esSystemType.Int64); }
		} 
		
		public esQueryItem IdPbxAccount
		{
			get { return new esQueryItem(this, "IdPbxAccount", esSystemType.Int64); }
		} 
		
		public esQueryItem IdUser
		{
			get { return new esQueryItem(this, "IdUser", esSystemType.Int64); }
		} 
		
		public esQueryItem PbxEndpointUser
		{
			get { return new esQueryItem(this, "PbxEndpointUser", esSystemType.String); }
		} 
		
		public esQueryItem PbxEndpointPassword
		{
			get { return new esQueryItem(this, "PbxEndpointPassword", esSystemType.String); }
		} 
		
		public esQueryItem PbxEndpointAlias
		{
			get { return new esQueryItem(this, "PbxEndpointAlias", esSystemType.String); }
		} 
		
		public esQueryItem PbxEndpointSipUrl
		{
			get { return new esQueryItem(this, "PbxEndpointSipUrl", esSystemType.String); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", esSystemType.Int64); }
		} 
		
		public esQueryItem PbxEndpointStatus
		{
			get { return new esQueryItem(this, "PbxEndpointStatus", esSystemType.Int32); }
		} 
		
		public esQueryItem PbxEndpointCallStatus
		{
			get { return new esQueryItem(this, "PbxEndpointCallStatus", esSystemType.Int32); }
		} 
		
		public esQueryItem PbxEndpointId
		{
			get { return new esQueryItem(this, "PbxEndpointId", esSystemType.String); }
		} 
		
	}
}
