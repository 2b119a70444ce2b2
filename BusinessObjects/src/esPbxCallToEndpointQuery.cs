/*
 * Defines the abstract dynamic query for the PbxCallToEndpoint table. It exposes a typed query
 * item per column and chooses its connection name from a server role and a database group. A new
 * query starts on the read-only SQL1RO connection of group 0, and the methods here switch the role
 * or the group. Each switch replaces the connection name, so the call made last wins. For example,
 * `ForceDataBaseGroup(3)` followed by `ReadOnlyForceDb()` ends on SQL1RO_Force for group 3, while
 * the reverse order ends on SQL1 for group 3.
 */
using System;

namespace BusinessObjects
{

	[Serializable]
	abstract public class esPbxCallToEndpointQuery : EntitySpaces.Interfaces.esDynamicQuery
	{ 
		internal int forceDatabaseGroup;
		
		public esPbxCallToEndpointQuery() 
		{

            base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "PbxCallToEndpoint", "Constructor");
		}

        public void ReadWriteDb()
        {
            base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "PbxCallToEndpoint", "ReadWriteDb");
        }
        public void ReadOnlyForceDb()
        {
            base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "PbxCallToEndpoint", "ReadOnlyForceDb");
        }
        /// <summary>
        /// Setting a group also moves the query to the read-write SQL1 role.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "PbxCallToEndpoint", "ForceDataBaseGroup");
        }
        /// <summary>
        /// Uses group 0 regardless of `forceDatabaseGroup`, but leaves the field itself unchanged.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "PbxCallToEndpoint", "ForceSQL1CAREWHENUSED");
        }
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return PbxCallToEndpointMetadata.Meta();
			}
		}	
		
        /// <summary>
        /// Turns CountAll on only for this scalar call and back off afterwards, so the same query
        /// can still be loaded normally. If ExecuteScalar throws, CountAll stays on.
        /// </summary>
        public int GetRecordCount()
        {
            var m_utcStart = DateTime.UtcNow;
            base.es.CountAll = true;
            int count = (int) this.ExecuteScalar();
            base.es.CountAll = false;
            var m_utcStop = DateTime.UtcNow;
            PbxCallToEndpoint.LogDatabasePerformance(m_utcStart, m_utcStop, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
            return count;
        }			

		/// <summary>
		/// Each access returns a new query item bound to this query, typed to match the column's
		/// metadata; comparisons on it, such as `== id`, build the Where clauses.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdPbxCallToEndpoint
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdPbxCallToEndpoint", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdPbxCall
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdPbxCall", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdPbxEndpoint
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdPbxEndpoint", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem PbxCallToEndpointStatus
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "PbxCallToEndpointStatus", EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem PbxCallToEndpointCreatedTime
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "PbxCallToEndpointCreatedTime", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		} 
		
	}
}
