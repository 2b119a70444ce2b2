/*
 * Loads WarehouseBin rows into a collection through a WarehouseBinQuery, choosing the connection
 * by name from SessionData and a database group number. The paging and helper load methods end in
 * Load(WarehouseBinQuery), which adopts the query as the collection's own, wires it to the
 * collection's connection and load callback, times the call for logging and passes a nonzero group
 * on to each loaded entity. Query and GetDynamicQuery create the query field lazily when no load
 * has supplied one.
 */
using System;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for the WarehouseBin collection; the connection name is set in the constructor
	/// and renamed by ForceDataBaseGroup.
	/// </summary>
	[Serializable]
	abstract public class esWarehouseBinCollection : esEntityCollection<WarehouseBin>
	{
		#region Housekeeping methods
		
		/// <summary>
		/// Database group passed to GetSqlConnName; it stays 0 until ForceDataBaseGroup or Load
		/// sets it, and Load pushes it to entities only when it is greater than 0.
		/// </summary>
		internal int forceDatabaseGroup;
		public esWarehouseBinCollection()
		{
			// The field is still 0 here, so the first connection name is always looked up for
			// group 0 on the SQL1 setting.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WarehouseBin", "Constructor");
		}
		
		/// <summary>
		/// Call before loading or counting: it renames the connection now, and GetRecordCount reads
		/// the stored group later.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WarehouseBin", "ForceDataBaseGroup");
		}
		
		///<summary>
		/// Gets the IMetadata object of the underlying esEntity type.
		///</summary>
		override protected IMetadata Meta
		{
			get
			{
				return WarehouseBinMetadata.Meta();
			}
		}		
		
		protected override string GetCollectionName()
		{
			return "WarehouseBinCollection";
		}
		
		#endregion

		#region LoadMethods
		
		/// <summary>
		/// Loads the collection from a paged query. 
		/// The internal WarehouseBinQuery is not available after 
		/// the the query has executed.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The page query is new and its group is 0, so Load sets this collection's group to 0.
			WarehouseBinQuery _query = new WarehouseBinQuery();
			_query.es.PageSize = pageSize;
			_query.es.PageNumber = pageNumber;
			
			// With an empty params array no OrderBy is added to the query.
			if (orderByItem.Length > 0)
			{
				_query.OrderBy(orderByItem);
			}
			
			return this.Load(_query);
		}
		
		/// <summary>
		/// Loads the collection from a paged query. 
		/// The internal WarehouseBinQuery is not available after 
		/// the the query has executed.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			WarehouseBinQuery _query = new WarehouseBinQuery();
			_query.es.PageSize = pageSize;
			_query.es.PageNumber = pageNumber;

			// Only String.Empty skips ordering; any other value, null included, goes to OrderBy.
			if (columnName != String.Empty)
			{
				_query.OrderBy(columnName, direction);
			}
		
			return this.Load(_query);
		}
		
		public virtual int GetRecordCount()
		{
			DateTime startTime = DateTime.UtcNow;
			
			WarehouseBinQuery query = new WarehouseBinQuery();
			// The count runs on a separate query given this collection's group, so the query field
			// used for loading is left as it was.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// CountAll turns the query into a row count, and the scalar result is cast straight to
			// int.
			int count = (int)query.ExecuteScalar();
			
			DateTime endTime = DateTime.UtcNow;
			WarehouseBin.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}

		#endregion
		
		#region Properties
		
		[BrowsableAttribute( false )]
		public WarehouseBinQuery Query
		{
			get
			{
				// Created once and hooked up via InitQuery; after Load it returns the last query
				// passed in.
				if (this.query == null)
				{
					this.query = new WarehouseBinQuery();
					this.InitQuery(query);
				}
			
				return this.query;
			}
		}
		
		#endregion	
		
	    #region Private Fields
		
		private WarehouseBinQuery query;
		#endregion
		
		#region Helper methods
		
		///<summary>
		/// Loads this collection using the passed already instantiated query object.
		///</summary>
		///<param name="query">WarehouseBinQuery object. </param>				
		public bool Load(WarehouseBinQuery query)
		{
			DateTime startTime = DateTime.UtcNow;
			
			// The passed query replaces any earlier one, so Query and GetDynamicQuery return it
			// from now on.
			this.query = query;
			// The group comes from the query and overwrites the collection's: a collection forced
			// to group 2 that loads a new query ends up with group 0.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			this.InitQuery(this.query);
			bool val =  this.Query.Load();
			
			DateTime endTime = DateTime.UtcNow;
			WarehouseBin.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// With group 0 the entities are left as loaded; with group 3 each loaded WarehouseBin
			// is given group 3 as well.
			if (this.forceDatabaseGroup > 0)
			{
				foreach(WarehouseBin entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			
			return val;
		}

		protected override esDynamicQuery GetDynamicQuery() 
		{
			if (this.query == null) 
			{
				this.query = new WarehouseBinQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}

		protected void InitQuery(WarehouseBinQuery query)
		{
			// Routes the query's load result back into this collection through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A query that already has a connection keeps it; only a query without one takes the
			// collection's.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// The base class hands in the query to hook up; the cast throws InvalidCastException for
		/// any esDynamicQuery that is not a WarehouseBinQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((WarehouseBinQuery)query);
		}
		
		#endregion
	}
}
