using System;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using BusinessObjects;
using EntitySpaces.Core;

namespace BusinessObjects
{
	/// <summary>
	/// Base collection of snapshot rows; it starts on the default read-write connection like the
	/// entity.
	/// </summary>
	[Serializable]
	abstract public class esWarehouseStockSnapShotsCollection : esEntityCollection<WarehouseStockSnapShots>
	{
		internal int forceDatabaseGroup;

		public esWarehouseStockSnapShotsCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WarehouseStockSnapShots", "Constructor");
		}

			public void ForceDataBaseGroup(int databaseGroupEnumVal)
			{
				forceDatabaseGroup = databaseGroupEnumVal;
				this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WarehouseStockSnapShots", "ForceDataBaseGroup");
			}
	

		override protected IMetadata Meta
		{
			get
			{
				return WarehouseStockSnapShotsMetadata.Meta();
			}
		}
		
		protected override string GetCollectionName()
		{
			return "WarehouseStockSnapShotsCollection";
		}
		
		// LoadPageBy
		 /// <summary>
		/// Loads a 'page' of the current object.
		/// A 'page' consists of all records within the 'WHERE' clause. No caching of records is done.
		/// To use, set the properties for this object and call this method instead of Load().
		/// <seealso cref="esDynamicQuery.PageSize"/> <seealso cref="esDynamicQuery.PageNumber"/>
		/// </summary>
		/// <param name="pageSize">The amount of records to return.</param>
		/// <param name="pageNumber">The record number. First record is 1.</param>
		/// <returns>Returns true if the query succeeds.</returns>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The new query takes this collection's forced database group, if any, so it reads
			// from that group's database.
			WarehouseStockSnapShotsQuery query = new WarehouseStockSnapShotsQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
	
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
	
			return this.Load(query);
		}
		 /// <summary>
		/// Loads a 'page' of the current object.
		/// A 'page' consists of all records within the 'WHERE' clause. No caching of records is done.
		/// To use, set the properties for this object and call this method instead of Load().
		/// <seealso cref="esDynamicQuery.PageSize"/> <seealso cref="esDynamicQuery.PageNumber"/>
		/// </summary>
		/// <param name="pageSize">The amount of records to return.</param>
		/// <param name="pageNumber">The record number. First record is 1.</param>
		/// <param name="columnName">The sort column.</param>
		/// <param name="direction">The sort direction.</param>
		/// <returns>Returns true if the query succeeds.</returns>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			WarehouseStockSnapShotsQuery query = new WarehouseStockSnapShotsQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
	
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty column name means no ordering, but null is not equal to string.Empty and is
			// passed on to OrderBy.
			if (columnName != string.Empty) query.OrderBy(columnName, direction);
	
			return this.Load(query);
		}
		#region GetRecordCount

		public virtual int GetRecordCount()
		{
			DateTime dtStart = DateTime.UtcNow;
			
			WarehouseStockSnapShotsQuery qry = new WarehouseStockSnapShotsQuery();
			// ForceDataBaseGroup also switches the query to the read-write connection of that
			// group, so counts are taken there rather than on the read-only copy.
			qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			qry.es.CountAll = true;

 			// The scalar is cast straight to int and throws if the count comes back as another
 			// type.
 			int count = (int)qry.ExecuteScalar();

			DateTime dtEnd = DateTime.UtcNow;
			WarehouseStockSnapShots.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, qry.es.LastQuery);

			return count;
		}
		
		#endregion	

		[BrowsableAttribute( false )]
		public WarehouseStockSnapShotsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new WarehouseStockSnapShotsQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		public bool Load(WarehouseStockSnapShotsQuery query)
		{
			DateTime dtStart = DateTime.UtcNow;
			
			this.query = query;
			// The collection takes the group of the query it was given, so a query built without
			// ForceDataBaseGroup resets the collection to group 0.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			this.InitQuery(this.query);
			
			bool retVal = Query.Load();

			DateTime dtEnd = DateTime.UtcNow;
			WarehouseStockSnapShots.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
		
			// Loaded entities start on the default group; they are moved to the forced group so
			// that later saves go to the same database they were read from.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (WarehouseStockSnapShots entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return retVal;
		}
		
		
	
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new WarehouseStockSnapShotsQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		
		
		
		protected void InitQuery(WarehouseStockSnapShotsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		
		/// <summary>
		/// Called for queries passed in by the framework; the cast throws for any other query type.
		/// </summary>
		override protected void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((WarehouseStockSnapShotsQuery)query);
		}

		private WarehouseStockSnapShotsQuery query;
	}
}
