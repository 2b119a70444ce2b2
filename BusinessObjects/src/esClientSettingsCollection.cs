/*
 * Base collection of ClientSettings entities. Each load method builds a ClientSettingsQuery with
 * paging, ordering or a ClientSettingName filter and passes it to Load. Load installs the query as
 * the collection's own, runs it, logs the timing through ClientSettings.LogDatabasePerformance and
 * passes the query's database group on to the loaded entities. Record counts use CountAll queries
 * run with ExecuteScalar. GetDynamicQuery, Query and HookupQuery all go through InitQuery, so
 * whichever query the base class or a caller uses is bound to this collection and its connection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esClientSettingsCollection : esEntityCollection<ClientSettings>
	{
		/// <summary>
		/// forceDatabaseGroup is still 0 here, so the SQL1 connection for the default group is
		/// chosen.
		/// </summary>
		public esClientSettingsCollection()
		{

            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientSettings","Constructor");
		}

		protected override IMetadata Meta
		{
			get { return ClientSettingsMetadata.Meta(); }
		}
		
		protected override string GetCollectionName()
		{
			return "ClientSettingsCollection";
		}

		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Renames this collection's connection for the given group. A later Load overwrites the
		/// field with the group of the query it runs.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,"ClientSettings","ForceDataBaseGroup");
		}

		/// <summary>
		/// Loads one page of the collection.
		/// </summary>
		public virtual bool LoadPageBy(System.Int32 pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem) 
		{
			// The query applies paging through PageSize and PageNumber. Ordering is added only
			// when items are given, so an empty params list loads the page in whatever order the
			// database returns.
			ClientSettingsQuery query = new ClientSettingsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return Load(query);
		}

		/// <summary>
		/// Loads one page of the collection.
		/// </summary>
		public virtual bool LoadPageBy(System.Int32 pageSize, System.Int32 pageNumber, System.String columnName, esOrderByDirection direction) 
		{
			ClientSettingsQuery query = new ClientSettingsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty column name skips ordering.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return Load(query);
		}


		/// <summary>
		/// Returns the number of records in the mapped database table.
		/// </summary>
		public virtual System.Int32 GetRecordCount()
		{			
			DateTime start = DateTime.UtcNow;
			
			ClientSettingsQuery query = new ClientSettingsQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			// With CountAll set, ExecuteScalar returns the number of matching rows, cast here to
			// Int32. The query has no filter, so this counts the whole table in this collection's
			// group.
			query.es.CountAll = true;
			
			System.Int32 count = (System.Int32)query.ExecuteScalar();
			
			DateTime stop = DateTime.UtcNow;
			
            ClientSettings.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		
		/// <summary>
		/// Loads a collection of ClientSettings 
		/// using a non-primary key.
		/// </summary>
		/// <remarks>
		/// Use the 'Where' property for loading from a non-primary key.
		/// </remarks>
		public virtual bool LoadPageByClientSettingName(System.String clientSettingName, System.Int32 pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem) 
		{
			ClientSettingsQuery query = new ClientSettingsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.ClientSettingName == clientSettingName);
			return Load(query);
		}

		public virtual System.Int32 GetRecordCountByClientSettingName(System.String clientSettingName)
		{
			DateTime start = DateTime.UtcNow;
			
			// Same count as GetRecordCount, but restricted by an equality filter on
			// ClientSettingName.
			ClientSettingsQuery query = new ClientSettingsQuery();
			query.es.CountAll = true;
			query.Where(query.ClientSettingName == clientSettingName);
			int count = (int)query.ExecuteScalar();
			
			DateTime stop = DateTime.UtcNow;
			
            ClientSettings.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}

		/// <summary>
		/// Loads a collection of ClientSettings 
		/// using a non-primary key.
		/// </summary>
		/// <remarks>
		/// Use the 'Where' property for loading from a non-primary key.
		/// </remarks>
		public virtual bool LoadPageByClientSettingName(System.String clientSettingName, System.Int32 pageSize, System.Int32 pageNumber, System.String columnName, esOrderByDirection direction) 
		{
			ClientSettingsQuery query = new ClientSettingsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.ClientSettingName == clientSettingName);
			return Load(query);
		}
		
		/// <summary>
		/// Loads a collection of ClientSettings 
		/// using a non-primary key.
		/// </summary>
		/// <remarks>
		/// Use the 'Where' property for loading from a non-primary key.
		/// </remarks>
		public virtual bool LoadByClientSettingName(System.String clientSettingName)
		{	
			// Chosen by the connection's access type; both branches end in the dynamic query, as
			// the stored procedure path explains.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByClientSettingNameDynamic(clientSettingName);
			else
				return LoadByClientSettingNameStoredProcedure(clientSettingName);
		}

		private bool LoadByClientSettingNameDynamic(System.String clientSettingName)
		{		
			ClientSettingsQuery query = new ClientSettingsQuery();
			query.Where(query.ClientSettingName == clientSettingName);
			return Load(query);
		}
		
		private bool LoadByClientSettingNameStoredProcedure(System.String clientSettingName)
		{
			// There is no procedure that loads by ClientSettingName, so the dynamic query is used.
			return LoadByClientSettingNameDynamic(clientSettingName);
		}

		/// <summary>
		///  Convenience method that provides a query that returns data
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{			
			// The base class asks for this query when it needs one; it is created once and then
			// reused.
			if (this.query == null)
			{
                this.query = new ClientSettingsQuery();
                this.InitQuery(query);
			}
			return this.query;
		}
		
		[BrowsableAttribute(false)]
		public ClientSettingsQuery Query
		{
			get
			{
				if (this.query == null)
				{
                    this.query = new ClientSettingsQuery();
                    this.InitQuery(query);
				}
				return this.query;
			}
		}
		
        public bool Load(ClientSettingsQuery query)
		{
			DateTime start = DateTime.UtcNow;
			
			// Storing the query first makes this.Query return it. The group is taken from the
			// query, so a query made with ForceDataBaseGroup(3) leaves every loaded entity renamed
			// to group 3's connection, while 0 leaves the entities as constructed. The logged
			// count is the number of loaded entities.
			this.query = query;
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
            this.InitQuery(this.query);
			bool result = this.Query.Load();
			
			DateTime stop = DateTime.UtcNow;
			
            ClientSettings.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			if (this.forceDatabaseGroup > 0)
			{
				foreach (ClientSettings entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			return result;
			
		}
		
        protected void InitQuery(ClientSettingsQuery query)
		{
            // Routes loaded rows into this collection through OnQueryLoaded. The collection's
            // connection is shared only if the query has none.
            query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(this.OnQueryLoaded);
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
        protected override void HookupQuery(esDynamicQuery query)
		{
            // The cast throws InvalidCastException if the base class hands over a query of another
            // type.
            this.InitQuery((ClientSettingsQuery)query);
		}

		private ClientSettingsQuery query;

	}
}
