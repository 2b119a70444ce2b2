/*
 * Base collection for ServerNodeAction rows. It takes a read-write connection name from
 * SessionData according to a database group, loads rows through a ServerNodeActionQuery and times
 * each round trip. The collection keeps one current query: Query and GetDynamicQuery create it
 * lazily, Load replaces it, and InitQuery wires up its load callback and connection. After Load, a
 * group set through ForceDataBaseGroup is pushed onto each loaded entity.
 */
using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esServerNodeActionCollection : esEntityCollection<ServerNodeAction>
	{
		internal int forceDatabaseGroup;
		
		public esServerNodeActionCollection()
		{
			// forceDatabaseGroup is still 0 here, so the first connection name uses group 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ServerNodeAction", "Constructor");
		}
		

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ServerNodeAction", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta
		{
			get
			{
				return ServerNodeActionMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "ServerNodeActionCollection";
		}
		
		#region Query Logic
		protected void InitQuery(ServerNodeActionQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			// The collection's connection is copied only when the query has none, so a connection
			// already set on the query is kept.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ServerNodeActionQuery)query);
		}
        #endregion
        
        
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{			
			// The new query's group is 0, and Load copies that group onto the collection,
			// replacing one set earlier through ForceDataBaseGroup.
			ServerNodeActionQuery parms = new ServerNodeActionQuery();
			parms.es.PageSize = pageSize;
			parms.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0) 
				parms.OrderBy(orderByItem);
				
			return this.Load(parms);
		}
		
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{		
			ServerNodeActionQuery parms = new ServerNodeActionQuery();
			parms.es.PageSize = pageSize;
			parms.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty) 
				parms.OrderBy(columnName, direction);
				
			return this.Load(parms);			
		}
		
		
		public virtual int GetRecordCount()
		{	
		    // Track how long database round trip takes
		    var dbStart = DateTime.UtcNow;

			ServerNodeActionQuery parms = new ServerNodeActionQuery();
			// Uses a fresh query with no filters, so this counts every row in the collection's
			// group and ignores the stored query.
			parms.ForceDataBaseGroup(this.forceDatabaseGroup);

			parms.es.CountAll = true;
			
			var result = (int)parms.ExecuteScalar();

			var dbEnd = DateTime.UtcNow;
			ServerNodeAction.LogDatabasePerformance(dbStart, dbEnd, DataAccess.QueryTypes.RecordCount, result, parms.es.LastQuery);

			return result;
		}
		
		
        ServerNodeActionQuery query;
		
		[System.ComponentModel.Browsable(false)]
        public ServerNodeActionQuery Query
		{
			get
			{
			    if (this.query == null)
			    {
					this.query = new ServerNodeActionQuery();
					this.InitQuery(this.query);			        
			    }
				        
				return this.query;
			}
		}
		
		public bool Load(ServerNodeActionQuery query)
		{
		    // Track how long database round trip takes
		    var dbStart = DateTime.UtcNow;

			this.query = query;
		    
		    // The group comes from the query and is applied before InitQuery, so a connection
		    // copied from the collection already reflects that group.
		    this.ForceDataBaseGroup(this.query.forceDatabaseGroup);
			this.InitQuery(this.query);
			var result = this.Query.Load();

			var dbEnd = DateTime.UtcNow;
			ServerNodeAction.LogDatabasePerformance(dbStart, dbEnd, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// With group 0, entities stay on their default connection; a positive group is copied
			// onto every loaded row.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (ServerNodeAction obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return result;
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
		    if (this.query == null)
		    {
				this.query = new ServerNodeActionQuery();
				this.InitQuery(this.query);			        
		    }
		        
			return this.query;	
		}
	}
}
