using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for a list of ApiTransaction rows; routing follows the same rules as the
	/// entity.
	/// </summary>
	[Serializable]
	abstract public class esApiTransactionCollection : esEntityCollection<ApiTransaction>
	{
		public esApiTransactionCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ApiTransaction", "Constructor");
		}
		
		internal int forceDatabaseGroup = 0;
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ApiTransaction", "ForceDataBaseGroup");
		}

		#region Class Property Declarations

		override protected IMetadata Meta
		{
			get { return ApiTransactionMetadata.Meta(); }
		}

		#endregion
		
		protected override string GetCollectionName() {
			return "ApiTransactionCollection";
		}
		
		
		#region LoadPageBy - Dynamic
		
		/// <summary>
        /// Loads a page of data by using optional parameters.
        /// </summary>
		/// <param name="pageSize">Number of records to retrieve per page</param>
		/// <param name="pageNumber">Page number to retrieve</param>
		/// <param name="orderByItem">Optional args. Params or Array of esOrderByItems.</param>
		/// <returns>True if the query retrieved records, false otherwise.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The page query keeps the default read-only route unless the collection's group is forced.
			ApiTransactionQuery query = new ApiTransactionQuery();
			if (forceDatabaseGroup > 0)
			{
				query.ForceDataBaseGroup(forceDatabaseGroup);
			}
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// When no sort is given, the order of rows within a page is left to the database.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			return this.Load(query);
		}
		
		
		/// <summary>
        /// Loads a page of data ordered by a single column.
        /// </summary>
		/// <param name="pageSize">Number of records to retrieve per page</param>
		/// <param name="pageNumber">Page number to retrieve</param>
		/// <param name="columnName">Name of the column to use</param>
		/// <param name="direction">Direction of the sort</param>
		/// <returns>True if the query retrieved records, false otherwise.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ApiTransactionQuery query = new ApiTransactionQuery();
			if (forceDatabaseGroup > 0)
			{
				query.ForceDataBaseGroup(forceDatabaseGroup);
			}
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// A null column name is not String.Empty, so it still reaches OrderBy.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}
		#endregion
		
		#region GetRecordCount
		public virtual int GetRecordCount()
		{
			DateTime dtStart = DateTime.UtcNow;
			ApiTransactionQuery query = new ApiTransactionQuery(); 
			// This moves the count query to the read/write route of the collection's group.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			// The cast assumes the count fits in an int.
			int count = (int)query.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			ApiTransaction.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, query.es.LastQuery);
			return count;
		}
		#endregion

		#region Query Logic
		
		[BrowsableAttribute( false )]
		public ApiTransactionQuery Query {
			get {
				if(query == null) {
					query = new ApiTransactionQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}
		
		public bool Load(ApiTransactionQuery query) {
			DateTime dtStart = DateTime.UtcNow;
			this.query = query;
			// The group is taken from the query, so loading a query that has not been forced
			// resets the collection's group to 0.
			forceDatabaseGroup = (int)this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool ret = this.Query.Load();
			DateTime dtEnd = DateTime.UtcNow;
			// The logged row count is the number of entities in the collection after loading.
			ApiTransaction.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);
			// Passes a group other than 0 on to every loaded entity, so that saves go to the
			// database the rows came from.
			if(forceDatabaseGroup > 0) {
				foreach(ApiTransaction entity in this) {
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			return ret;
		}
		
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery() {
			if(query == null) {
				query = new ApiTransactionQuery();
				InitQuery(query);
			}
			return query;
		}
		
		protected void InitQuery(ApiTransactionQuery query) {
		
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection) {
				query.es2.Connection = this.es.Connection;
			}
		}

		/// <summary>
		/// Called by the base collection for queries it makes, so they get the load callback and
		/// this connection.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query) {
			this.InitQuery((ApiTransactionQuery)query);
		}
		#endregion
		
		private ApiTransactionQuery query;
	}
}
