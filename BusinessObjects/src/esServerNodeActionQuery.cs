using System;
using System.Data.SqlClient;
using System.Data.Common;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	abstract public class esServerNodeActionQuery : esDynamicQuery
	{
	    internal int forceDatabaseGroup;
		           
		/// <summary>
		/// Queries default to the read-only connection; forceDatabaseGroup is still 0 at this
		/// point.
		/// </summary>
		public esServerNodeActionQuery() 
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ServerNodeAction", "Constructor");
		}
		
		// Allow caller app to manually assign read write connection to a specific database
		public void ReadWriteDb()
		{
			// for if the database is different from reads to writes esp. for app rules
		    this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ServerNodeAction", "ReadWriteDb");
		}

		// Allow caller app to manually assign read only connection to read write database
		public void ReadOnlyForceDb()
		{
		    this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ServerNodeAction", "ReadOnlyForceDb");
		}

		// Allow caller app to manually assign read write connection to a specific database
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
		    this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ServerNodeAction", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Uses the forced read-only connection with group 0 whatever group was forced before.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
		    this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ServerNodeAction", "ForceSQL1CAREWHENUSED");			
		}
		
	    
        protected override IMetadata Meta
        {
            get
            {                                                
                return ServerNodeActionMetadata.Meta();
            }
        }	
        
        public int GetRecordCount()
        {
		    // Track how long database round trip takes
		    var dbStart = DateTime.UtcNow;

	        // CountAll stays on only for this call and is turned off again so the same query can
	        // still load rows, but an exception in ExecuteScalar leaves it on.
	        this.es.CountAll = true;
			
            int result = (int)this.ExecuteScalar();

			this.es.CountAll = false;            
	
			var dbEnd = DateTime.UtcNow;
			ServerNodeAction.LogDatabasePerformance(dbStart, dbEnd, DataAccess.QueryTypes.RecordCount, result, this.es.LastQuery);
						
            return result;
        }
        
	    /// <summary>
	    /// Each access builds a new query item bound to this query.
	    /// </summary>
	    public esQueryItem IdServerNodeAction
	    {
		    get { return new esQueryItem(this, ServerNodeActionMetadata.ColumnNames.IdServerNodeAction, esSystemType.Int64); }
	    }

	    public esQueryItem IdServerNode
	    {
		    get { return new esQueryItem(this, ServerNodeActionMetadata.ColumnNames.IdServerNode, esSystemType.Int64); }
	    }

	    public esQueryItem ServerNodeActionDate
	    {
		    get { return new esQueryItem(this, ServerNodeActionMetadata.ColumnNames.ServerNodeActionDate, esSystemType.DateTime); }
	    }

	    public esQueryItem ServerNodeActionName
	    {
		    get { return new esQueryItem(this, ServerNodeActionMetadata.ColumnNames.ServerNodeActionName, esSystemType.String); }
	    }
    	
	}
}
