/*
 * Abstract base for a collection of PbxCall entities that picks a named connection through
 * DataAccess.SessionData, loads rows through a PbxCallQuery, and logs the timing of each load and
 * count through PbxCall.LogDatabasePerformance. forceDatabaseGroup is state shared between the
 * collection, its query and its entities. ForceDataBaseGroup sets it, or Load copies it from the
 * query it receives. It is then passed to the count query and pushed to each loaded entity when
 * positive. InitQuery binds any query to this collection by wiring the load callback and lending
 * the collection's connection.
 */
using System;
using System.ComponentModel;
using System.Data;

using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esPbxCallCollection : esEntityCollection<PbxCall>
	{
		/// <summary>
		/// Stays 0 until ForceDataBaseGroup or Load sets it.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public esPbxCallCollection()
		{
			// The constructor runs before the field can be set, so the lookup here always passes
			// group 0 with the SQL1 connection.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "PbxCall", "Constructor");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "PbxCall", "ForceDataBaseGroup");
		}
			
		protected override IMetadata Meta
		{ 
			get 
			{ 
				return PbxCallMetadata.Meta(); 
			} 
		}
		
		protected override string GetCollectionName()
		{
			return "PbxCallCollection";
		}
				
		/// <summary>
		/// Loads the <see cref="PbxCallCollection"/> object with one page of the records in the 'PbxCall' table.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			PbxCallQuery o = new PbxCallQuery();
			o.es.PageSize = pageSize;
			o.es.PageNumber = pageNumber;
			// A call with no order items gets an empty params array and loads the page unordered.
			if(orderByItem.Length > 0) o.OrderBy(orderByItem);
		    return this.Load(o);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			PbxCallQuery o = new PbxCallQuery();
			o.es.PageSize = pageSize;
			o.es.PageNumber = pageNumber;
			// An empty column name skips ordering.
			if(columnName != string.Empty) o.OrderBy(columnName, direction);
		    return this.Load(o);
		}
		
		/// <summary>
		/// Counts through a separate query that carries this collection's group, and casts the
		/// ExecuteScalar result to int. The log reads LastQuery from the collection's Query
		/// property, which creates a query if none exists yet.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime before = DateTime.UtcNow;
			int count = 0;
			PbxCallQuery countAll = new PbxCallQuery();
			countAll.ForceDataBaseGroup(forceDatabaseGroup);
			countAll.es.CountAll = true;
		    count = (int)countAll.ExecuteScalar();
			DateTime after = DateTime.UtcNow;
			PbxCall.LogDatabasePerformance(before, after, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}
        
		private PbxCallQuery query = null;
		
		/// <summary>
		///		Provides direct access to the Query object that was used to the populate the collection.
		/// </summary>
		[BrowsableAttribute( false )]
		public PbxCallQuery Query
		{
			// Created on first read and bound through InitQuery; Load replaces it with the query
			// it receives.
			get
			{
				if(query == null)
				{
					query = new PbxCallQuery();
					this.InitQuery(query);
				}
			
				return query;
			}
		}
		
		/// <summary>
		/// Loads the <see cref="PbxCallCollection"/> object with all of the existing records in the 'PbxCall' table that match the specified query.
		/// </summary>
		public bool Load(PbxCallQuery query)
		{
			// Stores the query, adopts its group, wires it and loads. It then logs the elapsed
			// time with the loaded Count, and when the group is above 0 it calls
			// ForceDataBaseGroup on every loaded entity.
			DateTime before = DateTime.UtcNow;
			this.query = query;
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool bRet = Query.Load();
			DateTime after = DateTime.UtcNow;
			PbxCall.LogDatabasePerformance(before, after, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);
			if (forceDatabaseGroup > 0)
			{
				foreach(PbxCall entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			return bRet;
		}
		
		override protected esDynamicQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new PbxCallQuery();
				this.InitQuery(query);
			}
			return query;
		}
		
		override protected void HookupQuery(esDynamicQuery query)
		{
			// A query that is not a PbxCallQuery makes this cast throw InvalidCastException.
			this.InitQuery((PbxCallQuery)query);
		}
		
		protected void InitQuery(PbxCallQuery query)
		{
			query.OnLoadDelegate = base.OnQueryLoaded;
			
			// A query that already has a connection keeps it, so a read-only or forced choice made
			// on the query is not replaced by the collection's SQL1 connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
    }
}
