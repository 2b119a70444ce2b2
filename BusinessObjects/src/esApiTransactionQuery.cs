/*
 * Builds dynamic queries against the ApiTransaction table and chooses the named connection they
 * run on. A new query starts on the read-only SQL2RO route. ReadWriteDb, ReadOnlyForceDb and
 * ForceDataBaseGroup each replace that connection name. The first two use whatever group is stored
 * at the time, so ForceDataBaseGroup must be called before them. Each column property hands out a
 * query item bound to this query for use in Where and OrderBy.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esApiTransactionQuery : esDynamicQuery
	{
		public esApiTransactionQuery()
		{
			// forceDatabaseGroup is still 0 when this runs, so a new query uses the default group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO, forceDatabaseGroup, "ApiTransaction", "Constructor");
		}
	
		internal int forceDatabaseGroup = 0;
		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ApiTransaction", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO_Force, forceDatabaseGroup, "ApiTransaction", "ReadOnlyForceDb");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Forcing a group also moves the query to the read-write SQL2 route. Calling
			// ReadOnlyForceDb afterwards keeps the group but switches to the forced read-only
			// route.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ApiTransaction", "ForceDataBaseGroup");
		}
		
		public void ForceSQL1CAREWHENUSED()
		{
			// Always uses group 0 and the SQL1RO_Force route, whatever group is stored on this
			// query.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ApiTransaction", "ForceSQL1CAREWHENUSED");
		}
		#region Class Property Declarations

		override protected IMetadata Meta
		{
			get { return ApiTransactionMetadata.Meta(); }
		}
		
		public int GetRecordCount()
		{
			DateTime dtStart = DateTime.UtcNow;
			// CountAll is turned off again after the scalar runs, so the same query can later load
			// rows instead of a count.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime dtEnd = DateTime.UtcNow;
			ApiTransaction.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}
	
		public EntitySpaces.DynamicQuery.esQueryItem IdApiTransaction
		{
			// A new item is built on every access; comparing it, as in query.IdApiTransaction ==
			// id, produces a condition for Where.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdApiTransaction", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem ApiTransDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "ApiTransDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdClient", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem ApiTransRequestIP
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "ApiTransRequestIP", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem ApiTransSuccess
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "ApiTransSuccess", EntitySpaces.DynamicQuery.esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem ApiTransNotes
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "ApiTransNotes", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem ApiTransRequest
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "ApiTransRequest", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 

		#endregion
		
	}
}
