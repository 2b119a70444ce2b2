/*
 * Strongly typed EntitySpaces collection of WarehouseInboundBatch entities that loads through
 * WarehouseInboundBatchQuery objects. A database group forced on the collection is copied onto the
 * queries it builds for paging and counting. Load copies the group back from whatever query it
 * receives and then forces it onto every loaded entity. The Query property, GetDynamicQuery and
 * HookupQuery all go through InitQuery, which wires the load callback and lends the collection's
 * connection to a query that has none.
 */
using System;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates a strongly typed collection of WarehouseInboundBatch objects.
	/// </summary>
	[Serializable]
	abstract public class esWarehouseInboundBatchCollection : esEntityCollection<WarehouseInboundBatch>
	{
		/// <summary>
		/// Only values above 0 are pushed onto paging queries and loaded entities.
		/// </summary>
		internal int forceDatabaseGroup;
		private WarehouseInboundBatchQuery query;

		public esWarehouseInboundBatchCollection()
			: base()
		{
			// The collection starts on the SQL1 constant with group 0, unlike a new query, which
			// starts on SQL1RO.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName( SessionData.SQL1, forceDatabaseGroup, "WarehouseInboundBatch", "Constructor" );
		}

		public void ForceDataBaseGroup( int databaseGroupEnumVal )
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName( SessionData.SQL1, forceDatabaseGroup, "WarehouseInboundBatch", "ForceDataBaseGroup" );
		}

		#region Protected abstract and 99% functions

		override protected IMetadata Meta
		{
			get { return WarehouseInboundBatchMetadata.Meta(); }
		}

		override protected string GetCollectionName()
		{
			return "WarehouseInboundBatchCollection";
		}

		#endregion

		#region LoadPagedCollection Methods

		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// A fresh query is built, so filters set earlier through Query do not apply to the
			// page; an empty orderByItem array adds no ordering.
			WarehouseInboundBatchQuery query = new WarehouseInboundBatchQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length != 0)
			{
				query.OrderBy (orderByItem);
			}

			// Load takes the database group from the query it is given, so the group forced on
			// the collection is passed on to this fresh query first.
			if( forceDatabaseGroup > 0 )
			{
				query.ForceDataBaseGroup( forceDatabaseGroup );
			}
			return Load(query);	
		}


		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			WarehouseInboundBatchQuery query = new WarehouseInboundBatchQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
			{
				query.OrderBy (columnName, direction);
			}

			if( forceDatabaseGroup > 0 )
			{
				query.ForceDataBaseGroup( forceDatabaseGroup );
			}
			return Load(query);	
		}
		#endregion
		
		public virtual int GetRecordCount()
		{
			System.DateTime dtStart = System.DateTime.UtcNow;
			WarehouseInboundBatchQuery _query = new WarehouseInboundBatchQuery();
			// The group is forced even when it is 0, which also puts the count on the SQL1
			// constant.
			_query.ForceDataBaseGroup( forceDatabaseGroup );
			_query.es.CountAll = true;
			int count = (int)_query.ExecuteScalar();
			System.DateTime dtEnd = System.DateTime.UtcNow;
			WarehouseInboundBatch.LogDatabasePerformance( dtStart, dtEnd, QueryTypes.RecordCount, count, Query.es.LastQuery );
			return count;
		}
		#region Query Logic

		[ BrowsableAttribute( false ) ]
		public WarehouseInboundBatchQuery Query
		{
			get
			{
				// Created on first access and wired through InitQuery; GetDynamicQuery below
				// shares the same field.
				if( query == null )
				{
					query = new WarehouseInboundBatchQuery();
					this.InitQuery( query );
				}
				return query;
			}
		}

		/// <summary>
		/// 	Loads a collection of WarehouseInboundBatch objects.
		/// </summary>
		/// <param name="query">The dynamic query used to initialize the collection.</param>
		/// <returns>Returns True if successful, False if the database load fails, throws an Exception if there is a database error.</returns>
		public bool Load( WarehouseInboundBatchQuery query )
        {
			System.DateTime dtStart = System.DateTime.UtcNow;
			// Load adopts the incoming query and its group, so loading with a query that has no
			// forced group resets the collection's group to 0.
			this.query = query;
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool retval = Query.Load();
			System.DateTime dtEnd = System.DateTime.UtcNow;
			WarehouseInboundBatch.LogDatabasePerformance( dtStart, dtEnd, QueryTypes.Load, Count, Query.es.LastQuery );
			// Each entity then receives the group, so its own later connection choice uses the
			// same database group.
			if( forceDatabaseGroup > 0 )
			{
				foreach( WarehouseInboundBatch e in this )
				{
					e.ForceDataBaseGroup( forceDatabaseGroup );
				}
			}
			return retval;
        }
        
        override protected esDynamicQuery GetDynamicQuery()
        {
            if ( query == null )
            {
				query = new WarehouseInboundBatchQuery();
				this.InitQuery( query );
            }
            return query;
        }

        protected void InitQuery(WarehouseInboundBatchQuery query)
        {
			// Routes the query's load result back into this collection.
			query.OnLoadDelegate = base.OnQueryLoaded;
			// A query that already has a connection keeps it; only one without a connection
			// borrows the collection's.
			if(!query.es2.HasConnection)
			{
			  query.es2.Connection = ((IEntityCollection)this).Connection;
			}
        }

		override protected void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any other esDynamicQuery type.
			this.InitQuery((WarehouseInboundBatchQuery)query);
		}

		#endregion		
	}
	
	
}
