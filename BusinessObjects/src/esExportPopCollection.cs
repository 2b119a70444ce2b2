/*
 * Base collection of ExportPop entities that loads many rows through an ExportPopQuery, pages and
 * counts them, and logs the timing of each database call. Load adopts the query's database group
 * and, when a group is forced, passes it on to every loaded entity so their later calls use the
 * same group. Query and GetDynamicQuery share one lazily created query, which InitQuery wires to
 * this collection's load callback and connection.
 */
using System;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportPopCollection : esEntityCollection<ExportPop>
	{
		internal int forceDatabaseGroup;
		/// <summary>
		/// The connection is named with group zero, because forceDatabaseGroup is not yet set when
		/// the constructor runs.
		/// </summary>
		public esExportPopCollection() { es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportPop", "Constructor"); }
		public void ForceDataBaseGroup(int databaseGroupEnumVal) { forceDatabaseGroup = databaseGroupEnumVal; es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportPop", "ForceDataBaseGroup"); }

		protected override IMetadata Meta
		{
			get
			{
				return ExportPopMetadata.Meta();
			}
		}	
		
		protected override string GetCollectionName()
		{
			return "ExportPopCollection";
		}
		
		#region Query Logic
		protected void InitQuery(ExportPopQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = this.es.Connection;
		}	
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ExportPopQuery)query);
		}
		#endregion
		
		
		/// <summary>
		/// Builds a fresh query on each call, so any group or filter set on Query is not used here.
		/// The page size and page number go straight to the query, and an empty order list leaves
		/// ordering out.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ExportPopQuery query = new ExportPopQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length != 0)
				query.OrderBy(orderByItem);
			return this.Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportPopQuery query = new ExportPopQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);
				
			return this.Load(query);
		}	
		
		// esRecordCount
		public virtual int GetRecordCount()
		{
			DateTime t1 = DateTime.UtcNow;
			ExportPopQuery query = new ExportPopQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			// The count query is given the forced group, and its scalar result is cast to int.
			int count = (int)query.ExecuteScalar();
			DateTime t2 = DateTime.UtcNow;
			ExportPop.LogDatabasePerformance(t1, t2, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}
		
		
		public bool Load(ExportPopQuery query)
		{
			DateTime t1 = DateTime.UtcNow;
			this.query = query;
			// The collection takes over the query's group, even when that group is zero.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);
			
			bool success = Query.Load();
			
			DateTime t2 = DateTime.UtcNow;
			ExportPop.LogDatabasePerformance(t1, t2, DataAccess.QueryTypes.Load, Count, Query.es.LastQuery);
			// Only a positive group is passed down; with zero, the entities keep the connections
			// they were created with.
			if (forceDatabaseGroup > 0)
			{
				foreach (ExportPop obj in this)
				{
					obj.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			
			return success;
		}
		
		
		/// <summary>
		/// Returns the same lazily built query as Query, so both see the same conditions.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new ExportPopQuery();
				InitQuery(query);
			}
			return query;
		}
		
		[BrowsableAttribute( false )]
		public ExportPopQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new ExportPopQuery();

					InitQuery(query);
				}
				
				return query;
			}
		}
	
		private ExportPopQuery query;
	}
}
