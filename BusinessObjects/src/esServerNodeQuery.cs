/*
 * Abstract dynamic query over the ServerNode table, with one query-item property for each column
 * in ServerNodeMetadata. Its connection name starts on the read-only SQL1RO connection for group
 * 0. ReadWriteDb and ForceDataBaseGroup replace it with SQL1, while ReadOnlyForceDb and
 * ForceSQL1CAREWHENUSED replace it with SQL1RO_Force. Each call overwrites the name, so the last
 * one made decides which connection runs the query. GetRecordCount runs the query as a count and
 * logs its timing.
 */
#region Using directives

using System;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

#endregion

namespace BusinessObjects
{
	[Serializable]
	abstract public class esServerNodeQuery : esDynamicQuery
	{
		/// <summary>
		/// Group passed to GetSqlConnName. It is 0 until ForceDataBaseGroup sets it, which is why
		/// the constructor resolves group 0.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public esServerNodeQuery()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO,forceDatabaseGroup, "ServerNode", "Constructor");
		}
			
		/// <summary>
		/// Uses the stored group, so call ForceDataBaseGroup first when a group other than 0 is
		/// wanted.
		/// </summary>
		public void ReadWriteDb()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup, "ServerNode","ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force,forceDatabaseGroup, "ServerNode","ReadOnlyForceDb");
		}
		/// <summary>
		/// Switches to SQL1 even if a read-only method ran earlier. Call ReadOnlyForceDb afterwards
		/// to read from the forced group on the read-only connection.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ServerNode","ForceDataBaseGroup");
		}

		 /// <summary>
		 /// Passes group 0 whatever forceDatabaseGroup holds, and leaves that field unchanged.
		 /// </summary>
		 public void ForceSQL1CAREWHENUSED() 
		 {
			 es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ServerNode","ForceSQL1CAREWHENUSED");
		 }
		
		override protected IMetadata Meta
		{
			get { return ServerNodeMetadata.Meta(); }
		}
				
		/// <summary>
		/// With CountAll set, ExecuteScalar runs the query as a count. Unboxing the result with
		/// (int) throws InvalidCastException unless the scalar is a boxed int. The count is then
		/// logged along with the elapsed time and the query text.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime queryStart = DateTime.UtcNow;
			es.CountAll = true;
			
            int count = (int)this.ExecuteScalar();
			es.CountAll = false; // do this or you could get weird behavior if someone uses this object again
			    
		    DateTime queryEnd = DateTime.UtcNow;
		    ServerNode.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, count, es.LastQuery);
			
			return count;
		}	

		/// <summary>
		/// Each access creates a new item bound to this query, and its name and type match the
		/// column registered in ServerNodeMetadata.
		/// </summary>
		public esQueryItem IdServerNode
		{
			get { return new esQueryItem(this, "IdServerNode", esSystemType.Int64); }
		} 
		
		public esQueryItem ServerNodeName
		{
			get { return new esQueryItem(this, "ServerNodeName", esSystemType.String); }
		} 
		
		public esQueryItem ServerNodeIp
		{
			get { return new esQueryItem(this, "ServerNodeIp", esSystemType.String); }
		} 
		
		public esQueryItem ServerNodeStatus
		{
			get { return new esQueryItem(this, "ServerNodeStatus", esSystemType.Int32); }
		} 
		
		public esQueryItem ServerNodeHaProxyPendingState
		{
			get { return new esQueryItem(this, "ServerNodeHaProxyPendingState", esSystemType.String); }
		} 
		
		public esQueryItem ServerInternalNameOnly
		{
			get { return new esQueryItem(this, "ServerInternalNameOnly", esSystemType.String); }
		} 
		
		public esQueryItem ServerNodeHaProxyCurrentState
		{
			get { return new esQueryItem(this, "ServerNodeHaProxyCurrentState", esSystemType.String); }
		} 
		
		public esQueryItem ServerNodeLastResourceCheck
		{
			get { return new esQueryItem(this, "ServerNodeLastResourceCheck", esSystemType.DateTime); }
		} 
		
		public esQueryItem ServerNodeLastCpuRead
		{
			get { return new esQueryItem(this, "ServerNodeLastCpuRead", esSystemType.String); }
		} 
		
		public esQueryItem ServerNodeLastMemoryRead
		{
			get { return new esQueryItem(this, "ServerNodeLastMemoryRead", esSystemType.String); }
		} 
		
		public esQueryItem ServerNodeCurrentSessionCount
		{
			get { return new esQueryItem(this, "ServerNodeCurrentSessionCount", esSystemType.Int32); }
		} 
		
		public esQueryItem ServerNodeHaProxyCurrentState2
		{
			get { return new esQueryItem(this, "ServerNodeHaProxyCurrentState2", esSystemType.String); }
		} 
		
		public esQueryItem ServerNodeCurrentSessionCount2
		{
			get { return new esQueryItem(this, "ServerNodeCurrentSessionCount2", esSystemType.Int32); }
		} 

	}
}
