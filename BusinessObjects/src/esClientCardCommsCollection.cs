/*
 * Base collection of ClientCardComms entities that builds ClientCardCommsQuery objects for paged,
 * filtered and counting work, and funnels each load method through Load(ClientCardCommsQuery). The
 * collection's connection name comes from SessionData for the SQL1 store and the forced database
 * group, which is 0 until ForceDataBaseGroup changes it. Load keeps the query and takes over its
 * forced group. It wires the query to this collection's connection if the query has none, then
 * times the load for LogDatabasePerformance. Last, it hands a positive group down to every loaded
 * entity. Query and GetDynamicQuery lazily create the same cached query.
 */
using System;
using System.ComponentModel;

using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esClientCardCommsCollection : esEntityCollection<ClientCardComms>
	{
		/// <summary>
		/// Used internally by the entity's hierarchical properties.
		/// </summary>
		internal int forceDatabaseGroup = 0; 
	
		public esClientCardCommsCollection()
		{
			// forceDatabaseGroup is still 0 here, so this is the SQL1 name for group 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientCardComms", "Constructor");
	
		}

		/// <summary>
		/// This method is designed to be used in Hierarchical situations. This
		/// will tell the esEntity which connection/database to use when loading/saving
		/// from the database.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) 
		{
			// Changes only the collection's own connection name; entities already loaded and an
			// existing cached query keep theirs.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientCardComms", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// immediately after the Save() call
		/// </summary>
		protected override IMetadata Meta 
		{ 
			get 
			{ 
				// The same shared metadata object that the entity and query classes return.
				return ClientCardCommsMetadata.Meta(); 
			} 
		}
		
		protected override string GetCollectionName()
		{
			return "ClientCardCommsCollection";
		}

		#region LoadPageByXXX

		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// A new query starts on the read-only store for group 0 and is not given this
			// collection's group, so Load then resets forceDatabaseGroup to 0.
			ClientCardCommsQuery query = new ClientCardCommsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// An empty params array leaves the query unordered.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			return Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ClientCardCommsQuery query = new ClientCardCommsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// An empty column name skips ordering.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);

			return Load(query);
		}

		#endregion

		#region GetRecordCount

		/// <summary>
		/// Returns the number of records defined by the Query object.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;

			ClientCardCommsQuery query = new ClientCardCommsQuery();
			// Called even for group 0, which moves the query from the read-only store to SQL1; the
			// by-card count below calls it only for a positive group.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);

			// CountAll makes ExecuteScalar return the row count, which is cast to int.
			query.es.CountAll = true;
			
			int count = (int)query.ExecuteScalar();

			DateTime end = DateTime.UtcNow;
			BusinessObjects.ClientCardComms.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}

		#endregion

		#region LoadPageByIdClientCardClientCardCommsType

		public virtual bool LoadPageByIdClientCardClientCardCommsType(System.Int64 idClientCard, System.Int32 clientCardCommsType, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ClientCardCommsQuery query = new ClientCardCommsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			// Rows must match both the card id and the comms type.
			query.Where(query.IdClientCard == idClientCard, query.ClientCardCommsType == clientCardCommsType);

			return Load(query);
		}

		public virtual int GetRecordCountByIdClientCardClientCardCommsType(System.Int64 idClientCard, System.Int32 clientCardCommsType)
		{
			DateTime start = DateTime.UtcNow;

			ClientCardCommsQuery query = new ClientCardCommsQuery();
			// With group 0 the query stays on the read-only store chosen by its constructor.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);

			query.es.CountAll = true;
			query.Where(query.IdClientCard == idClientCard, query.ClientCardCommsType == clientCardCommsType);

			int count = (int)query.ExecuteScalar();

			DateTime end = DateTime.UtcNow;
			BusinessObjects.ClientCardComms.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}

		public virtual bool LoadPageByIdClientCardClientCardCommsType(System.Int64 idClientCard, System.Int32 clientCardCommsType, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ClientCardCommsQuery query = new ClientCardCommsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);

			query.Where(query.IdClientCard == idClientCard, query.ClientCardCommsType == clientCardCommsType);

			return Load(query);
		}

		public virtual bool LoadByIdClientCardClientCardCommsType(System.Int64 idClientCard, System.Int32 clientCardCommsType) 
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdClientCardClientCardCommsTypeDynamic(idClientCard, clientCardCommsType);
			else
				return LoadByIdClientCardClientCardCommsTypeStoredProcedure(idClientCard, clientCardCommsType);
		}
		
		private bool LoadByIdClientCardClientCardCommsTypeDynamic(System.Int64 idClientCard, System.Int32 clientCardCommsType)
		{
			ClientCardCommsQuery query = new ClientCardCommsQuery();
			// No paging or ordering, so every matching row is loaded.
			query.Where(query.IdClientCard == idClientCard, query.ClientCardCommsType == clientCardCommsType);
			return Load(query);
		}
		
		private bool LoadByIdClientCardClientCardCommsTypeStoredProcedure(System.Int64 idClientCard, System.Int32 clientCardCommsType)
		{
			// No procedure loads by card and type (spLoadByPrimaryKey takes the key only), so the
			// stored-procedure path runs the dynamic query too.
			return LoadByIdClientCardClientCardCommsTypeDynamic(idClientCard, clientCardCommsType);
		}

		#endregion
		
		#region Object Level Dynamic Query
		
		/// <summary>
		/// Cached query shared by Query, GetDynamicQuery and Load; Load replaces it with the
		/// caller's query.
		/// </summary>
		private ClientCardCommsQuery query;

		[BrowsableAttribute( false )]
		public ClientCardCommsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ClientCardCommsQuery();
					InitQuery(query);
				}

				return this.query;
			}
		}
		
		public bool Load(ClientCardCommsQuery query)
		{
			DateTime start = DateTime.UtcNow;
			this.query = query;
			// Taken from the query before wiring, so a query given ForceDataBaseGroup carries its
			// group into this collection.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			// Query now returns the query just stored, so this runs the caller's query.
			bool retVal = this.Query.Load();
			DateTime end = DateTime.UtcNow;
			// Count is read after the load, so the log records the number of rows loaded.
			BusinessObjects.ClientCardComms.LogDatabasePerformance(start, end, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			// Group 0 is left alone; a positive group is pushed to each entity, so each entity's
			// connection name is set for that group.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (ClientCardComms obj in this)
				{
					obj.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			return retVal;
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			// Same lazy creation as the Query property.
			if (this.query == null)
			{
				this.query = new ClientCardCommsQuery();
				InitQuery(query);
			}
			return this.query;
		}
		
		protected void InitQuery(ClientCardCommsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection; // Connect the underlying esQuery to the business collection
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any other query type.
			InitQuery((ClientCardCommsQuery)query);
		}

		#endregion
	}
}
