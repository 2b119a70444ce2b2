using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using EntitySpaces;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esLinehaulRouteCollection : esEntityCollection<LinehaulRoute>
	{		
		/// <summary>
		/// Zero means no forced database group; Load copies the query's value here, and only a
		/// value above zero is pushed onto each loaded entity.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
        public esLinehaulRouteCollection()
        {
            // The field initializer has run by now, so this always resolves the read-write SQL1
            // connection with group 0; a forced group needs a later ForceDataBaseGroup call.
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1, forceDatabaseGroup, "LinehaulRoute", "Constructor");
        }

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
            // The connection name is resolved again because it was fixed at construction from the
            // old group value.
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1, forceDatabaseGroup, "LinehaulRoute", "ForceDataBaseGroup");
		}
		
		override protected IMetadata Meta
		{
			get{ return LinehaulRouteMetadata.Meta(); }
		}
        
        override protected string GetCollectionName()
        {
            return "LinehaulRouteCollection";
        }
				
		/// <summary>
		/// 	Loads the collection using Paging.
		/// </summary>
		/// <param name="pageSize">The number of records to return per page,</param>
		/// <param name="pageNumber">The desired page to return.</param>
		/// <param name="orderByItem">(Required) An esOrderByItem object.</param>
		/// <returns>If records are returned - TRUE; otherwise - FALSE.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			LinehaulRouteQuery query = new LinehaulRouteQuery();
			if (forceDatabaseGroup > 0)
				query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            
			// An empty params array leaves ordering to the query's default.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
            
			return Load(query);
		}
		
		/// <summary>
		/// 	Loads the collection using Paging.
		/// </summary>
		/// <param name="pageSize">The number of records to return per page,</param>
		/// <param name="pageNumber">The desired page to return.</param>
		/// <param name="columnName">An item of the esColumnMetadataCollection. e.g. LinehaulRouteMetadata.ColumnNames.Id
		/// </param>
		/// <param name="direction">Specifies whether the data should be ordered in
		/// ascending or descending order.</param>
		/// <returns>If records are returned - TRUE; otherwise - FALSE.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			LinehaulRouteQuery query = new LinehaulRouteQuery();
			if (forceDatabaseGroup > 0)
				query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            
			// Only the exact empty string skips ordering; a null column name is passed on to
			// OrderBy.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
            
			return Load(query);
		}
		
		public virtual int GetRecordCount()
		{
			DateTime startTime = DateTime.UtcNow;

			LinehaulRouteQuery query = new LinehaulRouteQuery();
            // The new query starts on the read-only connection; this call switches it to
            // read-write SQL1 for the collection's group.
            query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
            
			// The cast assumes the count comes back as an int; a null or a wider numeric type
			// throws here.
			int temp = (int)query.ExecuteScalar();

			DateTime endTime = DateTime.UtcNow;
			LinehaulRoute.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, temp, query.es.LastQuery);
    
			return temp;
		}
		
		/// <summary>
		/// 	Used internally by the entity collection to fill the collection.
		/// </summary>
		/// <returns>Returns true on success, false upon failure.</returns>
		public bool Load(LinehaulRouteQuery query)
		{
			DateTime startTime = DateTime.UtcNow;

			// The supplied query replaces any earlier one, so the Query property afterwards
			// returns this caller's query.
			this.query = query;
			// The group comes from the query, overwriting any value set on the collection through
			// ForceDataBaseGroup.
			this.forceDatabaseGroup = query.forceDatabaseGroup;
            
			InitQuery(this.query);
			
			bool r = this.Query.Load();
            
			DateTime endTime = DateTime.UtcNow;
			// The logged row count is the collection's Count after the load, so a failed load logs
			// whatever the collection then holds.
			LinehaulRoute.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Load, Count, Query.es.LastQuery);

			// Each entity gets the group so its own later saves or reloads use the same database
			// group as the load.
			if (forceDatabaseGroup > 0)
			{
				foreach(LinehaulRoute obj in this)
				{
					obj.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}

			return r;
		}
		
		
		#region esDynamicQuery
		override protected esDynamicQuery GetDynamicQuery()
		{
            // Created lazily so a collection that never queries allocates none.
            if (query == null)
            {
                query = new LinehaulRouteQuery();
				InitQuery(query);
            }

			return query;
		}

        override protected void HookupQuery(esDynamicQuery query)
        {
            this.InitQuery((LinehaulRouteQuery)query);
        }
		#endregion
		
		#region Query Logic
		protected void InitQuery(LinehaulRouteQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			// A connection already set on the query, such as read-only from its constructor, is
			// kept; only a query without one borrows the collection's.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
		#endregion
		
        private LinehaulRouteQuery query;

		/// <summary>
		/// 	Gets the query used to load the collection.
		/// </summary>
		/// <returns>A LinehaulRouteQuery object.</returns>
		[System.ComponentModel.Browsable(false)]
		public LinehaulRouteQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new LinehaulRouteQuery();
					InitQuery(query);
				}
				return query;
			}
		}
	}	
}
