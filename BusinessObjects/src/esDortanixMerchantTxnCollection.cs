using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'DortanixMerchantTxn' table
	/// </summary>

	[Serializable]
	public abstract class esDortanixMerchantTxnCollection : esEntityCollection<DortanixMerchantTxn>
	{
		#region [ Database Group Enum - MasterDbGroups ]

		internal int forceDatabaseGroup;
		#endregion

		/// <summary>
		/// As with the entity, forceDatabaseGroup is still 0 here, so construction always resolves
		/// the default group's connection.
		/// </summary>
		public esDortanixMerchantTxnCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "DortanixMerchantTxn", "Constructor");
		}

		/// <summary>
		/// This method makes the entity use the specified database connection.
		/// It will override the entity method used to manage how connections
		/// are obtained when an esDortanixMerchantTxn object is instantiated. Typically this is done
		/// immediately after instantiation. This function must be called before
		/// any LoadByXX() methods are used.
		/// </summary>
		/// <param name="databaseGroupEnumVal">MasterDbGroups</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "DortanixMerchantTxn", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta
		{
			get
			{
				return DortanixMerchantTxnMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "DortanixMerchantTxnCollection";
		}

		#region Paging Code

		/// <summary>
		/// Loads the Collection with records from the database. Paging is predicated upon
		/// the two input parameters; pageSize and pageNumber.  The PageSize tells the how many
		/// records to get from the database and the PageNumber indicates which page of rows
		/// to return.  For example, if PageSize is equal to 25 and PageNumber is equal to 2, you
		/// will get records 26 through 50.  This function uses SQL Server Cursors to bring back
		/// results indicated by the PageSize and PageNumber input parameters.
		/// </summary>
		/// <param name="pageSize">The number of records to retrieve from the database. 
		/// 							  E.g. A pageSize of 25 would bring back 25 records.</param>
		/// <param name="pageNumber">A pageSize of 25 and a pageNumber of 3 would retrieve records
		/// 							  51 through 75.</param> 
		/// <param name="orderByItem">One or more instances of esOrderByItem.</param>
		/// <returns>A bool indicating whether any results were returned from the database.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// This query is given the collection's forced group, if any. Load then copies the
			// query's group onto the collection.
			DortanixMerchantTxnQuery query = new DortanixMerchantTxnQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// Paging is done by the query engine. Page numbers start at 1, so a size of 25 and
			// page 2 give rows 26 to 50.
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// With no order items, the page comes back in whatever order the database chooses.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);	
		}

		/// <summary>
		/// Loads the Collection with records from the database. Paging is predicated upon
		/// the two input parameters; pageSize and pageNumber.  The PageSize tells the how many
		/// records to get from the database and the PageNumber indicates which page of rows
		/// to return.  For example, if PageSize is equal to 25 and PageNumber is equal to 2, you
		/// will get records 26 through 50.  This function uses SQL Server Cursors to bring back
		/// results indicated by the PageSize and PageNumber input parameters.
		/// </summary>
		/// <param name="pageSize">The number of records to retrieve from the database. 
		/// 							  E.g. A pageSize of 25 would bring back 25 records.</param>
		/// <param name="pageNumber">A pageSize of 25 and a pageNumber of 3 would retrieve records
		/// 							  51 through 75.</param> 
		/// <param name="columnName">A text column name driven from the auto generated 
        /// ColumnNames enum. Type intellisense on the word ColumnNames to be presented with
        /// a list of all columns for this table.</param>
		/// <param name="direction">An instance of esOrderByDirection encapsulating the direction
		/// you wish to order the column by.</param>
		/// <returns>A bool indicating whether any results were returned from the database.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			DortanixMerchantTxnQuery query = new DortanixMerchantTxnQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only the empty string skips ordering; a null columnName is passed through to
			// OrderBy.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);	
		}

		/// <summary>
		/// Gets the total records that would be returned by the script query.
		/// This number is useful for paging.
		/// </summary>
		/// <returns>Number of records that match the wheere clause as an int.</returns>
		public virtual int GetRecordCount()
		{
			DateTime queryStart = DateTime.UtcNow;

			DortanixMerchantTxnQuery query = new DortanixMerchantTxnQuery();
			// The count runs against the collection's forced group, with no filter, so it counts
			// every row in the table.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);

			query.es.CountAll = true;
			// The scalar is cast straight to int, which throws if the provider returns a different
			// numeric type such as long.
			int count = (int)query.ExecuteScalar();

			DateTime queryStop = DateTime.UtcNow;
			// The logged SQL comes from the collection's Query property, not from the count query
			// just executed.
			BusinessObjects.DortanixMerchantTxn.LogDatabasePerformance( queryStart, queryStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery );
			
			return count;
		}
		#endregion

		#region Query Logic
		[BrowsableAttribute(false)]
		public DortanixMerchantTxnQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new DortanixMerchantTxnQuery();
					InitQuery(query);
				}

				return query;
			}
		}
		
		public bool Load(DortanixMerchantTxnQuery query)
		{
			DateTime queryStart = DateTime.UtcNow;		
			this.query = query;
			// The collection takes its group from the query, so a query built without
			// ForceDataBaseGroup resets the group to 0.
			this.forceDatabaseGroup = query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool success = Query.Load();

			DateTime queryStop = DateTime.UtcNow;
			BusinessObjects.DortanixMerchantTxn.LogDatabasePerformance( queryStart, queryStop, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery );
			
			// Each loaded entity is pinned to the same group so its own saves and reloads use that
			// database. Group 0 leaves the entities on their default connection.
			if(this.forceDatabaseGroup > 0)
			{
				foreach (DortanixMerchantTxn obj in this)
				{ 
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return success;
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			// The framework may ask for a query before Load is called. One is created and wired to
			// this collection on demand.
			if (query == null)
			{
				query = new DortanixMerchantTxnQuery();
				InitQuery(query);
			}

			return query;
		}

		protected void InitQuery(DortanixMerchantTxnQuery query)
		{
			query.OnLoadDelegate = base.OnQueryLoaded;
			// A connection already set on the query is kept. Otherwise it inherits the
			// collection's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws if the framework hands over a query of another type.
			this.InitQuery((DortanixMerchantTxnQuery)query);
		}
		
		private DortanixMerchantTxnQuery query;
		#endregion
	}
}
