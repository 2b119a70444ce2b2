using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for a list of virtual cards, loaded and counted through DortanixCardQuery.
	/// </summary>
	[Serializable]
	abstract public class esDortanixCardCollection : esEntityCollection<DortanixCard>
	{
		internal int forceDatabaseGroup = 0;
		public esDortanixCardCollection()
		{		
			// At construction forceDatabaseGroup is always zero, so the session picks the group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixCard", "Constructor");
		}

		/// <summary>
		/// Load later overwrites this value with the group of the query it receives.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixCard", "ForceDataBaseGroup");
		}

		#region Protected Properties
		
		override protected IMetadata Meta
		{
			get
			{
				return DortanixCardMetadata.Meta();
			}
		}
		
		#endregion
		
		#region Query Logic
		protected void InitQuery(DortanixCardQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				// A query without its own connection borrows the collection's connection.
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		protected override string GetCollectionName()
		{
			return "DortanixCardCollection";
		}
		
		/// <summary>
		/// Use to quickly load the collection page by page. Only use when absolutely necessary as this method can
		/// be expensive to execute.
		/// </summary>
		/// <param name="pageSize">The max number of rows to retrieve.</param>
		/// <param name="pageNumber">The current index of the page.</param>
		/// <param name="orderByItem">One or more esOrderByItem objects used to sort your collection.</param>
		/// <returns></returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			DortanixCardQuery query = new DortanixCardQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// With no order items, the page order is left to the database.
			if (orderByItem.Length != 0) 
            {
				query.OrderBy(orderByItem);
            }
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Use to quickly load the collection page by page. Only use when absolutely necessary as this method can
		/// be expensive to execute.
		/// </summary>
		/// <param name="pageSize">The max number of rows to retrieve.</param>
		/// <param name="pageNumber">The current index of the page.</param>
		/// <param name="columnName">The column to sort the results by.</param>
		/// <param name="direction">The esOrderByDirection with which to sort the results.</param>
		/// <returns></returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			DortanixCardQuery query = new DortanixCardQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only string.Empty skips ordering; a null column name is passed on to OrderBy.
			if (columnName != string.Empty) 
            {
				query.OrderBy(columnName, direction);
            }
			
			return this.Load(query);
		}
		#endregion

		#region Main Body

		#region LoadAll Methods
        
		public virtual int GetRecordCount()
		{
			System.DateTime start = System.DateTime.UtcNow;

			DortanixCardQuery query = new DortanixCardQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			// CountAll makes the scalar a row count; the cast assumes it comes back as an int.
			query.es.CountAll = true;

			int count = (int)query.ExecuteScalar();

			System.DateTime stop = System.DateTime.UtcNow;
			DortanixCard.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}
		#endregion

		#region Query logic

		/// <summary>
		/// Created lazily so the base collection always has a query to work with.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new DortanixCardQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}

		[BrowsableAttribute( false )]
		public DortanixCardQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new DortanixCardQuery();
					InitQuery(query);
				}
				
				return this.query;
			}
		}

		public bool Load(DortanixCardQuery query)
		{
			System.DateTime start = System.DateTime.UtcNow;
			
			this.query = query;
			// The collection takes its group from the query it was given.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool result = Query.Load();

			System.DateTime stop = System.DateTime.UtcNow;
			// Logs the number of rows now in the collection.
			DortanixCard.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load,this.Count, Query.es.LastQuery ); 
			
			// Each loaded row is moved to the same group so its own later calls reach that group.
			// With group zero, rows keep the connection chosen in their constructor.
			if (forceDatabaseGroup > 0)
            {
                foreach (DortanixCard obj in this)
                {
                    obj.ForceDataBaseGroup(forceDatabaseGroup);
                }
            }

			return result;
		}

		/// <summary>
		/// The DynamicQuery instance that was last used with the <see cref="Load(DortanixCardQuery)" /> method.
		/// This may be null if <see cref="Load(DortanixCardQuery)"/> hasn't been called.
		/// </summary>
		private DortanixCardQuery query;

		/// <summary>
		/// Queries attached by the base class get the same callback and connection setup as Load.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((DortanixCardQuery) query);
		}
		#endregion

		#endregion
	}
}
