/*
 * Base collection of WidgetLogin entities that loads rows through WidgetLoginQuery objects and
 * routes them to a database group. The constructor and ForceDataBaseGroup name the connection from
 * SessionData, using SQL1 and the current group number. Load adopts the given query, copies its
 * group, wires the callback and connection through InitQuery, logs timing and passes a nonzero
 * group on to each loaded entity. The paging helpers and GetRecordCount build fresh queries, while
 * Query and GetDynamicQuery create a default query lazily.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.OleDb;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esWidgetLoginCollection : esEntityCollection<WidgetLogin>
	{
		/// <summary>
		/// Group number passed to GetSqlConnName. It is still 0 when the constructor body runs and
		/// changes only through ForceDataBaseGroup or Load.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private WidgetLoginQuery query;

		#region Convenience Methods
		
		public esWidgetLoginCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WidgetLogin", "Constructor");
		}
		/// <summary>
		/// Used to force the connection to go to specifics DBs.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WidgetLogin", "ForceDataBaseGroup");
		}
		#endregion
		
		#region Protected Properties
		
		protected override IMetadata Meta
		{
			get
			{
				return WidgetLoginMetadata.Meta();
			}
		}
		#endregion
		
		#region Protected Virtual Methods
		protected override System.String GetCollectionName() 
		{
			return "WidgetLoginCollection";
		}
		
		#endregion

		#region Convenience Methods
		/// <summary>
		/// Builds a new query with the page settings and hands it to Load; when no order items are
		/// given, no ordering is added.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{ 
			WidgetLoginQuery q = new WidgetLoginQuery();
			
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				q.OrderBy(orderByItem);
			}
			return this.Load(q); 
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{ 
			WidgetLoginQuery q = new WidgetLoginQuery();
			
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			// An empty column name skips ordering.
			if (columnName != String.Empty)
			{
				q.OrderBy(columnName, direction);
			}
			return this.Load(q); 
		}

		public virtual int GetRecordCount()
		{
			System.DateTime start = System.DateTime.UtcNow;
		
			WidgetLoginQuery q = new WidgetLoginQuery();
			
			q.ForceDataBaseGroup(this.forceDatabaseGroup);
			q.es.CountAll = true;
			// CountAll turns the query into a count, so ExecuteScalar returns the row count, which
			// is cast to int.
			int val = (int)q.ExecuteScalar();
			
			System.DateTime end = System.DateTime.UtcNow;
			
			// Timing is logged with LastQuery from the Query property, which creates a default
			// query if none is set yet.
			WidgetLogin.LogDatabasePerformance(start, end, QueryTypes.RecordCount, val, this.Query.es.LastQuery);
			
			return val;
		}
		#endregion
		
		#region Private Properties
		[BrowsableAttribute( false )]
		public WidgetLoginQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new WidgetLoginQuery();
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}
		#endregion
		
		#region Load
		public bool Load(WidgetLoginQuery query)
		{
			System.DateTime start = System.DateTime.UtcNow;
			
			// The passed query replaces any earlier one, and its group overrides the collection's
			// group.
			this.query = query;
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			
			bool retVal = this.Query.Load();
			
			System.DateTime end = System.DateTime.UtcNow;
			
			WidgetLogin.LogDatabasePerformance(start, end, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// Example: a group of 2 makes each loaded entity call ForceDataBaseGroup(2); a group
			// of 0 leaves the entities as loaded.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (WidgetLogin obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			
			return retVal;
		}
		#endregion
		
		#region Private Methods
		#region GetDynamicQuery
		override protected esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new WidgetLoginQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		#endregion
		
		#region InitQuery
		/// <summary>
		/// Used internally, you should not be calling this method.
		/// </summary>
		protected void InitQuery(WidgetLoginQuery query)
		{
			// The callback lets the query fill this collection; a connection already on the query
			// is kept, otherwise the collection's connection is used.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		#endregion
		
			/// <summary>
			/// Used internally for retrieving AutoIncrementing keys
			/// during hierarchical PreSave.
			/// </summary>
			protected override void HookupQuery(esDynamicQuery query)
			{
				// The cast throws InvalidCastException if the query is not a WidgetLoginQuery.
				this.InitQuery((WidgetLoginQuery)query);
			}
			#endregion
			
	}
}
