/*
 * Collection base for DortanixCardCommunication rows, loading whole result sets or single pages
 * through a cached query. As in the entity, a database group chooses the connection name. Load
 * takes the group from the query it is given and passes it to each loaded entity, so later work on
 * those entities uses the same database. InitQuery wires each query's load callback into the
 * collection, and HookupQuery and GetDynamicQuery let the framework reach the same cached query.
 */
using System;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esDortanixCardCommunicationCollection : esEntityCollection<DortanixCardCommunication>
	{
		internal int forceDatabaseGroup;
		public esDortanixCardCommunicationCollection()
		{
            // Resolved with group 0, since no group can be set before the constructor runs.
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixCardCommunication", "Constructor");		
		}
    
        /// <summary>
        ///  Pass in the constant value returned by the esEnum of the database group.
        /// This is useful when you need to force a query to execute on a diferent database 
        /// in a multi database scenerio.
        /// </summary>
        /// <param name="databaseGroupEnumVal"></param>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixCardCommunication", "ForceDataBaseGroup");   		
        }

		override protected IMetadata Meta
		{
			get
			{
				return DortanixCardCommunicationMetadata.Meta();
			}
		}	
		
		override protected string GetCollectionName()
		{
			return "DortanixCardCommunicationCollection";
		}
		
		/// <summary>
		/// A group forced on this collection is passed to the page query, so Load keeps that
		/// group.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			DortanixCardCommunicationQuery query = new DortanixCardCommunicationQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// With no order items, no ordering is added to the page query.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return Load(query);
		}
		
		/// <summary>
		/// Example: LoadPageBy(20, 3, "DortanixCardCommsType", direction) asks for page number 3
		/// with 20 rows per page, ordered by that column; an empty column name leaves the ordering
		/// out.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			DortanixCardCommunicationQuery query = new DortanixCardCommunicationQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return Load(query);
		}
		
		/// <summary>
		/// Counts the rows with CountAll on a new query and casts the scalar result to int.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			
			DortanixCardCommunicationQuery query = new DortanixCardCommunicationQuery();
			// Unlike LoadPageBy, this forces the group even when it is 0.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			
			query.es.CountAll = true;
			int recCount = (int)query.ExecuteScalar();

            DateTime stop = DateTime.UtcNow;

			DortanixCardCommunication.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, recCount, this.Query.es.LastQuery);

            return recCount;
		}
		
		
		private DortanixCardCommunicationQuery query = null;
		
		[BrowsableAttribute( false )]
		public DortanixCardCommunicationQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new DortanixCardCommunicationQuery();
					InitQuery(query);
				}
				return this.query;
			}
		}

		public bool Load(DortanixCardCommunicationQuery query)
		{
			DateTime start = DateTime.UtcNow;
			
			this.query = query;
			// The collection adopts the query's group so that the loop below can pass it on.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);
			
			bool loaded = this.Query.Load();

            DateTime stop = DateTime.UtcNow;

			DortanixCardCommunication.LogDatabasePerformance(start, stop, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Each loaded entity gets the group, which re-resolves its connection name; with group
			// 0 the entities keep their own connection names.
			if (forceDatabaseGroup > 0)
				foreach (DortanixCardCommunication entity in this)
					{ entity.ForceDataBaseGroup(forceDatabaseGroup); }

            return loaded;
		}
		
		/// <summary>
		/// Framework hook that returns the cached query, creating and wiring it on first use.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new DortanixCardCommunicationQuery();
				InitQuery(this.query);
			}
			return this.query;
		}
		
		protected void InitQuery(DortanixCardCommunicationQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}			
		}
		
		override protected void HookupQuery(esDynamicQuery query)
		{
            // The cast throws InvalidCastException if the framework passes a query of another
            // type.
            this.InitQuery((DortanixCardCommunicationQuery)query);
		}		
	}	
}
