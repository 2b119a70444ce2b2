/*
 * Builds typed queries over the zone mapping group columns and chooses which SessionData
 * connection they run on. The constructor starts on SessionData.SQL1RO with group 0. ReadWriteDb,
 * ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each replace that name, so the
 * last call made decides the connection.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esZoneMappingGroupQuery : esDynamicQuery
	{
		public esZoneMappingGroupQuery()
		{
            base.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "ZoneMappingGroup", "Constructor");
		}

		internal int forceDatabaseGroup = 0;

		public void ReadWriteDb()
		{
		    base.es2.Connection.Name = 
		        SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ZoneMappingGroup", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			base.es2.Connection.Name = 
				SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "ZoneMappingGroup", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// This also switches to SessionData.SQL1, so call ReadOnlyForceDb after it, not before, to
		/// keep the forced group on that connection.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
		    this.forceDatabaseGroup = databaseGroupEnumVal;
		    base.es2.Connection.Name = 
		        SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ZoneMappingGroup", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Ignores forceDatabaseGroup and always asks for group 0.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			base.es2.Connection.Name = 
				SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ZoneMappingGroup", "ForceSQL1CAREWHENUSED");               
		}
		
		protected override IMetadata Meta
		{
			get
			{
				return ZoneMappingGroupMetadata.Meta();	
			}
		}		

		/// <summary>
		/// CountAll is reset after the scalar so this query can still load rows afterwards; the
		/// result has to unbox as int.
		/// </summary>
		public int GetRecordCount()
		{
		    DateTime dtStart = DateTime.UtcNow;

			base.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			base.es.CountAll = false;

		    DateTime dtDone = DateTime.UtcNow;
            ZoneMappingGroup.LogDatabasePerformance(dtStart, dtDone, QueryTypes.RecordCount, count, base.es.LastQuery);
            		    
		    return count;
		}

		/// <summary>
		/// Each read returns a new esQueryItem tied to this query, carrying the column name and
		/// type for Where and OrderBy conditions.
		/// </summary>
		public esQueryItem IdZoneMappingGroup
		{
			get { return new esQueryItem(this, "IdZoneMappingGroup", esSystemType.Int64); }
		}
		
		public esQueryItem ZoneMappingGroupName
		{
			get { return new esQueryItem(this, "ZoneMappingGroupName", esSystemType.String); }
		}
		
		public esQueryItem ZoneMappingGroupCreatedDate
		{
			get { return new esQueryItem(this, "ZoneMappingGroupCreatedDate", esSystemType.DateTime); }
		}
		
		public esQueryItem ZoneMappingGroupCreatedIdUser
		{
			get { return new esQueryItem(this, "ZoneMappingGroupCreatedIdUser", esSystemType.Int64); }
		}
		
		public esQueryItem ZoneMappingGroupStatus
		{
			get { return new esQueryItem(this, "ZoneMappingGroupStatus", esSystemType.Int32); }
		}
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", esSystemType.Int64); }
		}
		
	}
}
