/*
 * Base collection of LinehaulRouteStop entities that loads rows through a LinehaulRouteStopQuery
 * and takes its connection name from SessionData. forceDatabaseGroup is the shared setting.
 * ForceDataBaseGroup sets it on the collection, LoadPageBy copies it onto a fresh query, and Load
 * copies it back from the query and onto each loaded entity. Each load and count is timed and
 * logged through LinehaulRouteStop.LogDatabasePerformance.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
#region LinehaulRouteStopCollection
[Serializable]
abstract public class esLinehaulRouteStopCollection : esEntityCollection<LinehaulRouteStop>
{
		/// <summary>
		/// 0 means no forced group; LoadPageBy and Load pass on only values above 0.
		/// </summary>
		internal int forceDatabaseGroup;
		private LinehaulRouteStopQuery query;

		public esLinehaulRouteStopCollection()
		{
			// Runs before any group can be set, so the name is built from SQL1 with group 0.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "LinehaulRouteStop", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "LinehaulRouteStop", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta
		{
			get
			{
				return LinehaulRouteStopMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "LinehaulRouteStopCollection";
		}

#region Convenience Methods
		#region LoadPageBy - Loads rows for a single "page" of data.

		/// <summary>
		/// Builds a new query rather than reusing Query, so earlier filters are not carried over.
		/// Ordering is applied only when at least one item is passed, and Load then makes this
		/// query the collection's Query.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem) 
		{
			LinehaulRouteStopQuery query = new LinehaulRouteStopQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (this.forceDatabaseGroup > 0)
				query.ForceDataBaseGroup(this.forceDatabaseGroup);

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{	
			LinehaulRouteStopQuery query = new LinehaulRouteStopQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (this.forceDatabaseGroup > 0)
				query.ForceDataBaseGroup(this.forceDatabaseGroup);

			// Only String.Empty skips ordering; any other value, including null, reaches OrderBy.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}
		#endregion
           
		#region GetRecordCount - return total count of records in query.

		public virtual int GetRecordCount()
		{
            DateTime foo = DateTime.UtcNow;

			LinehaulRouteStopQuery query = new LinehaulRouteStopQuery();
            // Unlike the paging methods, this passes the group even when it is 0.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);

            query.es.CountAll = true;
			// CountAll makes the query return a single count value, cast to int here.
			int count = (int)query.ExecuteScalar();
            
            DateTime bar = DateTime.UtcNow;
            LinehaulRouteStop.LogDatabasePerformance(foo, bar, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		#endregion
#endregion
					
		#region Dynamic Query Related Methods

		#region Properties

		[System.ComponentModel.Browsable(false)]
		public LinehaulRouteStopQuery Query
		{
			get 
			{
				if (this.query == null)
				{
					this.query = new LinehaulRouteStopQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		#endregion
		
		#region Load Methods

		public bool Load(LinehaulRouteStopQuery query)
		{
            DateTime foo = DateTime.UtcNow;
			// The passed query replaces the collection's own, so Query refers to it afterward.
			this.query = query;

			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
            
            this.InitQuery(query);
			bool result = this.Query.Load();

            DateTime bar = DateTime.UtcNow;
            LinehaulRouteStop.LogDatabasePerformance(foo, bar, QueryTypes.Load, this.Count, this.query.es.LastQuery);

            // Gives every loaded entity the same database group the query used.
            if(this.forceDatabaseGroup > 0)
		    {
                foreach (LinehaulRouteStop e in this)
                {
                    e.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }

            return result;
		}
		#endregion	
		
		#region ILinqQueryable Members

		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new LinehaulRouteStopQuery();
				this.InitQuery(query);
			}

			return this.query;
		}
		#endregion

		#region InitQuery
		/// <summary>
		/// Routes the query's load callback to this collection's OnQueryLoaded. The collection's
		/// connection is lent only to a query that has none.
		/// </summary>
		protected void InitQuery(LinehaulRouteStopQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
			    query.es2.Connection = this.Connection;	
			}
		}
		#endregion
		
		#region HookupQuery

		/// <summary>
		/// Throws InvalidCastException for a query of any other type.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((LinehaulRouteStopQuery)query);
		}
		#endregion

		#endregion
    }
#endregion

} // namespace
