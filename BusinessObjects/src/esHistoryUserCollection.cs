namespace BusinessObjects {
	using System;
	using System.ComponentModel;
	using System.Data;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;	
	using DataAccess;

	/// <summary>
	/// Collection of HistoryUser rows. Every load goes through Load(HistoryUserQuery) so that it is
	/// timed and logged.
	/// </summary>
	[Serializable]
	abstract public class esHistoryUserCollection : esEntityCollection<HistoryUser> {
		internal int forceDatabaseGroup;

		public esHistoryUserCollection() {
			// As in the entity, the group is still 0 here, so the first connection name always
			// uses the default group.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "HistoryUser", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal) {
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "HistoryUser", "ForceDataBaseGroup");
		}

		#region Housekeeping methods
		
		override protected IMetadata Meta
		{
			get { return HistoryUserMetadata.Meta(); }
		}
		
		override protected string GetCollectionName() {
			return "HistoryUserCollection";
		}
		#endregion
		#region LoadAll / LoadByPage methods
		
		/// <summary>
		/// The new query is given this collection's forced group, if any. Load then copies the
		/// query's group back into the collection.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem) {
			HistoryUserQuery query = new HistoryUserQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// With no order items, no ordering is applied to the page.
			if(orderByItem.Length > 0) query.OrderBy(orderByItem);
			return Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction) {
			HistoryUserQuery query = new HistoryUserQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only an exactly empty string skips ordering; a null column name is still passed to
			// OrderBy.
			if(columnName != string.Empty) query.OrderBy(columnName, direction);
			return Load(query);
		}
		
		public virtual int GetRecordCount() {            
			DateTime queryStarted = DateTime.UtcNow;            
			HistoryUserQuery query = new HistoryUserQuery();            
			query.ForceDataBaseGroup(forceDatabaseGroup);            
			// CountAll turns the query into a COUNT, and ExecuteScalar returns that count, which
			// is cast to int.
			query.es.CountAll = true; 			
			int count = (int) query.ExecuteScalar();			            
			DateTime queryFinished = DateTime.UtcNow;            
			HistoryUser.LogDatabasePerformance(queryStarted, queryFinished, QueryTypes.RecordCount, count, query.es.LastQuery);            
			return count;  
		}
		
		/// <summary>
		/// Load All rows 
		/// </summary>
		/// <remarks>
		/// 	This method is generated using the StandardCollection Template.
		/// </remarks>
		/// <param name="idUser">Type <c cref="System.Int64"/> maps to <c cref="System.SqlDbType.BigInt"/></param>
		/// <param name="idClient">Type <c cref="System.Int64"/> maps to <c cref="System.SqlDbType.BigInt"/></param>
		/// <param name="historyUserDate">Type <c cref="System.DateTime"/> maps to <c cref="System.SqlDbType.Date"/></param>
		/// <param name="historyUserActivity">Type <c cref="System.Int32"/> maps to <c cref="System.SqlDbType.Int"/></param>
		public virtual bool LoadPageByIdUserIdClientHistoryUserDateHistoryUserActivity(System.Int64 idUser, System.Int64 idClient, System.DateTime historyUserDate, System.Int32 historyUserActivity, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            HistoryUserQuery query = new HistoryUserQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0) query.OrderBy(orderByItem);

			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			// All four conditions are passed together, which EntitySpaces combines with AND.
			query.Where(query.IdUser.Equal(idUser), query.IdClient.Equal(idClient), query.HistoryUserDate.Equal(historyUserDate), query.HistoryUserActivity.Equal(historyUserActivity));
			return this.Load(query);
		}
		
		public virtual int GetRecordCountByIdUserIdClientHistoryUserDateHistoryUserActivity(System.Int64 idUser, System.Int64 idClient, System.DateTime historyUserDate, System.Int32 historyUserActivity)
		{			
			DateTime queryStarted = DateTime.UtcNow;            
			HistoryUserQuery query = new HistoryUserQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdUser.Equal(idUser), query.IdClient.Equal(idClient), query.HistoryUserDate.Equal(historyUserDate), query.HistoryUserActivity.Equal(historyUserActivity));
			int count = (int) query.ExecuteScalar();			            
			DateTime queryFinished = DateTime.UtcNow;            
			HistoryUser.LogDatabasePerformance(queryStarted, queryFinished, QueryTypes.RecordCount, count, query.es.LastQuery);            
			return count;
		}
				
		public virtual bool LoadPageByIdUserIdClientHistoryUserDateHistoryUserActivity(System.Int64 idUser, System.Int64 idClient, System.DateTime historyUserDate, System.Int32 historyUserActivity, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
            HistoryUserQuery query = new HistoryUserQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty) query.OrderBy(columnName, direction);

			query.Where(query.IdUser.Equal(idUser), query.IdClient.Equal(idClient), query.HistoryUserDate.Equal(historyUserDate), query.HistoryUserActivity.Equal(historyUserActivity));
			return this.Load(query);
		}
		
		
		/// <summary>
		/// Accepts Stored Procedure Name and Parameters for..
		/// </summary>
		/// <remarks>
		/// 	This method is generated from the stored procedures defined in your database,
		/// 	if you have not defined any stored procedures, then this method will not be created.|
		/// </remarks>
		/// <param name="idUser">Type <c cref="System.Int64"/> maps to <c cref="System.SqlDbType.BigInt"/></param>
		/// <param name="idClient">Type <c cref="System.Int64"/> maps to <c cref="System.SqlDbType.BigInt"/></param>
		/// <param name="historyUserDate">Type <c cref="System.DateTime"/> maps to <c cref="System.SqlDbType.Date"/></param>
		/// <param name="historyUserActivity">Type <c cref="System.Int32"/> maps to <c cref="System.SqlDbType.Int"/></param>
		/// <returns>Returns true if the rows are successfully loaded into the existing collection.</returns>
		public virtual bool LoadByIdUserIdClientHistoryUserDateHistoryUserActivity(System.Int64 idUser, System.Int64 idClient, System.DateTime historyUserDate, System.Int32 historyUserActivity)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdUserIdClientHistoryUserDateHistoryUserActivityDynamic( idUser,  idClient,  historyUserDate,  historyUserActivity );
			else
				return LoadByIdUserIdClientHistoryUserDateHistoryUserActivityStoredProcedure( idUser,  idClient,  historyUserDate,  historyUserActivity );
		}

		/// <summary>
		/// Used internally by LoadByIdUserIdClientHistoryUserDateHistoryUserActivity
		/// </summary>
		private bool LoadByIdUserIdClientHistoryUserDateHistoryUserActivityDynamic(System.Int64 idUser, System.Int64 idClient, System.DateTime historyUserDate, System.Int32 historyUserActivity)
		{
            HistoryUserQuery query = new HistoryUserQuery();
			
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.Where(query.IdUser == idUser, query.IdClient == idClient, query.HistoryUserDate == historyUserDate, query.HistoryUserActivity == historyUserActivity);

			return this.Load(query);
		}

		/// <summary>
		/// Used internally by LoadByIdUserIdClientHistoryUserDateHistoryUserActivity
		/// </summary>
		private bool LoadByIdUserIdClientHistoryUserDateHistoryUserActivityStoredProcedure(System.Int64 idUser, System.Int64 idClient, System.DateTime historyUserDate, System.Int32 historyUserActivity)
		{
			esParameters parms = new esParameters();
			parms.Add("IdUser", idUser);
			parms.Add("IdClient", idClient);
			parms.Add("HistoryUserDate", historyUserDate);
			parms.Add("HistoryUserActivity", historyUserActivity);
			// The stored procedure path reuses spLoadByPrimaryKey, passing these four filter
			// values as its parameters.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);	
		}
		#endregion

		#region Dynamic Query Support
		private HistoryUserQuery query;
		
		/// <summary>
		/// If you call any Query I/O methods within your 'Add-In' code
		/// you will blow away the 'Custom Where Clause' in the DynamicQuery
		/// instance that this entity hands to the query on a  
		/// Save() or Delete(). If you use this property and instantiate a
		/// new query you can use it to set the Where Clause of the new
		/// Query because you access a esDynamicQuery.Where instance
		/// when you set a Where Clause so DynamicQuery.HasWhere will be true.
		/// </summary>
		[BrowsableAttribute( false )]
		public HistoryUserQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new HistoryUserQuery();
					InitQuery(query);
				}
				return query;
			}
		}
		
		
		public bool Load(HistoryUserQuery query)
		{
            DateTime queryStarted = DateTime.UtcNow;
			
            this.query = query;
			// The collection takes on the group of the incoming query. Below, that group is pushed
			// down to every loaded entity so their later saves use the same database group.
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			InitQuery(this.query);

			bool retVal = Query.Load();
			
            DateTime queryFinished = DateTime.UtcNow;
            // The logged row count is the number of entities actually loaded.
            HistoryUser.LogDatabasePerformance(queryStarted, queryFinished, QueryTypes.Load, this.Count, Query.es.LastQuery);
			
            // Group 0 is treated as the default, so entities keep their own connection.
            if (forceDatabaseGroup > 0)
            {
                foreach (HistoryUser entity in this)
                {
                    entity.ForceDataBaseGroup(forceDatabaseGroup);
                }
            }
            
			return retVal;
		}
		#endregion
		#region QueryExecuted

		/// <summary>
		/// EntitySpaces asks for the query through this override, so it shares the same lazily
		/// created instance as Query.
		/// </summary>
		override protected EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new HistoryUserQuery();
				InitQuery(query);
			}
		
			return query;
		}		
		
		/// <summary>
		/// Used internally. For advanced users only.
		/// </summary>
		protected void InitQuery(HistoryUserQuery query) 
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		override protected void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((HistoryUserQuery)query);
		}

		#endregion
	}
}
