using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using DataAccess;

using BusinessObjects;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'WarehouseZone' table
	/// </summary>
	
	[Serializable]
	public abstract class esWarehouseZoneCollection : esEntityCollection<WarehouseZone>
	{
		/// <summary>
		/// Database group for connection selection; Load replaces it with the group of the query it
		/// is given.
		/// </summary>
		internal int forceDatabaseGroup;

		private WarehouseZoneQuery query;

		public esWarehouseZoneCollection()
		{
			// The field is still zero while the constructor runs, so the default group's
			// connection is used.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WarehouseZone", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WarehouseZone", "ForceDataBaseGroup");
		}

		#region IEntityMetadataProvider Implementation
		
		protected override IMetadata Meta
		{
			get { return WarehouseZoneMetadata.Meta(); }
		}
		
		#endregion

		
		protected override string GetCollectionName()
		{
			return "WarehouseZoneCollection";
		}


		#region LoadPageBy collection by number of records and orderby items
		
		/// <summary>
		/// Loads one page of this collection, ordered by the given items
		/// </summary>
		/// <returns>True if the Load succeeded, if false call GetLastError for the Error message.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// This query is not given the collection's database group, so Load resets
			// forceDatabaseGroup to the query's own value.
			WarehouseZoneQuery me = new WarehouseZoneQuery();
			me.es.PageSize = pageSize;
			me.es.PageNumber = pageNumber;

			// Without an order the page contents depend on how the database orders the rows.
			if (orderByItem.Length > 0)
				me.OrderBy(orderByItem);
				
			return Load(me);
		}
		
		#endregion
		
		#region LoadPageBy collection by number of records and direct columnName and sortOrder.
		
		/// <summary>
		/// Loads one page of this collection, ordered by the given column
		/// </summary>
		/// <returns>True if the Load succeeded, if false call GetLastError for the Error message.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			WarehouseZoneQuery me = new WarehouseZoneQuery();
			me.es.PageSize = pageSize;
			me.es.PageNumber = pageNumber;	
				
			// Only an empty string skips ordering; a null column name is passed on to OrderBy.
			if (columnName != string.Empty)
				me.OrderBy(columnName, direction);
				
			return Load(me);
		}
		
		#endregion
		
		#region GetRecordCount - return the count of records in the table.
		
		/// <summary>
		/// Returns the number of rows in the table which could be more than the
		/// number returned in the collection if using the TOP or LoadPageBy feature.
		/// </summary>
		/// <returns></returns>
		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;

			WarehouseZoneQuery query = new WarehouseZoneQuery();
			// The count runs on this collection's database group. The log below reads LastQuery
			// from the Query property, not from this count query, and touching it may build that
			// query.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;

			// The cast assumes the scalar comes back as an int; a wider numeric type throws
			// InvalidCastException.
			int count = (int)query.ExecuteScalar();

			DateTime end = DateTime.UtcNow;

			WarehouseZone.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}

		#endregion
		
		#region Dynamic Query Items
		
		[BrowsableAttribute( false )]
		public WarehouseZoneQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new WarehouseZoneQuery();
					InitQuery(this.query);
				}
				return this.query;
			}
		}
					
		public bool Load(WarehouseZoneQuery query)
		{
			DateTime start = DateTime.UtcNow;
			
			this.query = query;
			// The query's group becomes the collection's, so ForceDataBaseGroup set on the
			// collection does not carry into a query that has no group of its own.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);
			bool success = this.Query.Load();

			// Loaded entities connect on the default group unless a group above zero was forced,
			// so later saves or reloads reach the same database.
			if (forceDatabaseGroup > 0)
			{
				foreach (WarehouseZone e in this)
				{
					e.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}

			DateTime end = DateTime.UtcNow;

			// Logs the number of entities loaded, which is zero when the load fails.
			WarehouseZone.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			return success;
		}
		
		#endregion

	
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new WarehouseZoneQuery();
				InitQuery(this.query);
			}
			return this.query;
		}


		protected void InitQuery(WarehouseZoneQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		override protected void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((WarehouseZoneQuery)query);
		}

	}
}
