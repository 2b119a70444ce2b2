using System;

using DataAccess;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esPbxEndpointCollection : esEntityCollection<PbxEndpoint>
	{
		internal int forceDatabaseGroup = 0;

		#region Constructor
		
		public esPbxEndpointCollection() 
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "PbxEndpoint", "Constructor");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "PbxEndpoint", "ForceDataBaseGroup");
		}
		
		#endregion
		

		#region IMetadataEntity


		protected override IMetadata Meta
		{
			get {return PbxEndpointMetadata.Meta();}
		}

		#endregion
		
		#region ICollectionName

		protected override string GetCollectionName()
		{
			return "PbxEndpointCollection";
		}
		#endregion
		

		#region LoadPageBy Members
		
		/// <summary>
		/// Loads a page of the collection based on a where condition and sort order.
		/// </summary>
		/// <param name="pageSize">Number of items to return</param>
		/// <param name="pageNumber">Page number to return</param>
		/// <param name="orderByItem">One or more orderby items</param>
		/// <returns></returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			PbxEndpointQuery query = new PbxEndpointQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// With no order items the order is left to the framework, which may not page in a
			// stable order.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads a page of the collection based on a where condition and sort order.
		/// </summary>
		/// <param name="pageSize">Number of items to return</param>
		/// <param name="pageNumber">Page number to return</param>
		/// <param name="columnName">The column to sort on</param>
		/// <param name="direction">The sort direction</param>
		/// <returns></returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			PbxEndpointQuery query = new PbxEndpointQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only an empty string skips sorting; a null column name is passed on to OrderBy.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
			return this.Load(query);
		}
		
		#endregion

		#region GetRecordCount
		public virtual int GetRecordCount()
		{
			DateTime startTime = DateTime.UtcNow;
			
			PbxEndpointQuery temp = new PbxEndpointQuery();
			// Counts on the read-write connection for the forced group, not on the read-only one.
			temp.ForceDataBaseGroup(forceDatabaseGroup);
			temp.es.CountAll = true;
			System.Int32 tmpResult = (System.Int32)temp.ExecuteScalar();
			
			DateTime endTime = DateTime.UtcNow;
			// The logged SQL comes from the collection's Query, not the count query that was just
			// run.
			PbxEndpoint.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, tmpResult, Query.es.LastQuery);
			
			return tmpResult;
		}
		#endregion

		#region Query Properties

		[System.ComponentModel.Browsable(false)]
		public PbxEndpointQuery Query
		{
			get 
			{
				if(query == null)
				{
					query = new PbxEndpointQuery();
					this.InitQuery(query);
				}
				
				return query; 
			}
		}

		public bool Load(PbxEndpointQuery query)
		{			
			DateTime startTime = DateTime.UtcNow;
			this.query = query;
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group.
			if (forceDatabaseGroup > 0 && query.forceDatabaseGroup == 0)
				query.ForceDataBaseGroup(forceDatabaseGroup);
			this.forceDatabaseGroup = query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool retVal = Query.Load();
			DateTime endTime = DateTime.UtcNow;
			PbxEndpoint.LogDatabasePerformance(startTime, endTime, QueryTypes.Load, this.Count, Query.es.LastQuery);
			
			// Rows are re-pointed at the forced group so that saving them later goes to the
			// database they were loaded from.
			if(forceDatabaseGroup > 0)
			{
				foreach (PbxEndpoint obj in this)
				{
					obj.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			
			
			
			return retVal;
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new PbxEndpointQuery();
				this.InitQuery(query);
			}

			return this.query;
		}
		
		protected void InitQuery(PbxEndpointQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Casts without checking, so any query passed here must be a PbxEndpointQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((PbxEndpointQuery)query);
		}
		

		#endregion
		
		private PbxEndpointQuery query;		
	}
}
