/*
 * An abstract EntitySpaces collection of ServerNode entities whose connection name comes from
 * SessionData for a database group that ForceDataBaseGroup can override. The paging and count
 * helpers build ServerNodeQuery objects, and Load caches the query, adopts its database group,
 * wires it through InitQuery, runs it, logs the timing and passes a forced group to each loaded
 * entity. GetDynamicQuery and HookupQuery let the base collection reach the same cached query and
 * wiring.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	abstract public class esServerNodeCollection : esEntityCollection<ServerNode>
	{
	    /// <summary>
	    /// Still 0 in the constructor; Load overwrites it with the group of whatever query it runs.
	    /// </summary>
	    internal int forceDatabaseGroup;
	    public esServerNodeCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ServerNode", "Constructor");
		}
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ServerNode", "ForceDataBaseGroup");
        }
        override protected IMetadata Meta
		{
			get
			{
				return BusinessObjects.ServerNodeMetadata.Meta();
			}
		}	
		

		override protected string GetCollectionName()
		{
			return "ServerNodeCollection";
		}

	    /// <summary>
	    /// These page queries get the collection's forced group, which Load then takes back
	    /// from the query. An empty orderByItem array leaves the order to the database.
	    /// </summary>
	    public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem )
	    {
	        ServerNodeQuery query = new ServerNodeQuery();
	        // Only a positive group is forwarded; 0 leaves the query on its default connection.
	        if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
	        query.es.PageSize = pageSize;
	        query.es.PageNumber = pageNumber;
	        if (orderByItem.Length != 0) 
                query.OrderBy(orderByItem);
	        return Load(query);
	    }
	    public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
	    {
	        ServerNodeQuery query = new ServerNodeQuery();
	        if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
	        query.es.PageSize = pageSize;
	        query.es.PageNumber = pageNumber;
	        
	        // An empty name skips ordering; a null name is not equal to empty and is passed to
	        // OrderBy.
	        if(columnName != string.Empty)
	            query.OrderBy(columnName, direction);
	        return Load(query);
	    }

	    public virtual int GetRecordCount()
	    {
	        DateTime start = DateTime.UtcNow;
	        ServerNodeQuery countQuery = new ServerNodeQuery();
	        // Unlike the paging methods, the group is forwarded even when it is 0.
	        countQuery.ForceDataBaseGroup(forceDatabaseGroup);
	        countQuery.es.CountAll = true;
	        int recordCount = (int)countQuery.ExecuteScalar();
	        DateTime stop = DateTime.UtcNow;

	        // The row count logged for this operation is the counted total itself.
	        ServerNode.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, recordCount, this.Query.es.LastQuery);
	        return recordCount;
	    }

        ServerNodeQuery query;
        [BrowsableAttribute( false )]
		public ServerNodeQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new ServerNodeQuery();
					InitQuery(query);
				}
				
				return query;
			}
		}

		public bool Load(ServerNodeQuery query)
		{
            DateTime start = DateTime.UtcNow;
			this.query = query;
            // The query's group replaces the collection's, so a query built without a group resets
            // it to 0.
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);
			bool loadSuccess = Query.Load();
            DateTime stop = DateTime.UtcNow;

            ServerNode.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

            // pass the database group to all the new items we created; used when saving
            if (forceDatabaseGroup > 0)
            {
                // Each loaded entity gets the group so its later connection name matches the one
                // used for loading.
                for (int i = 0; i < this.Count; i++)
                {
                    BusinessObjects.ServerNode obj = this[i];
                    obj.ForceDataBaseGroup(forceDatabaseGroup);
                }
            }
            return loadSuccess;
		}
		
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			// Builds and wires a query on first use so the base collection always receives one.
			if (this.query == null)
			{
				this.query = new ServerNodeQuery();
				InitQuery(this.query);
			}
			return this.query;
		}

		protected void InitQuery(ServerNodeQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				// Only a query without a connection takes the collection's connection.
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

        protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
        {
            // A query of any other type throws InvalidCastException here.
            this.InitQuery((BusinessObjects.ServerNodeQuery) query);
        }
    }
}
