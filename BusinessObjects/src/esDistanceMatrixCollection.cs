/*
 * Abstract collection of DistanceMatrix entities with helpers that each build a
 * DistanceMatrixQuery, run it and log timing and row counts. Loads can be paged and sorted, or
 * filtered on exact equality of the four source and destination coordinates. Like the entity, the
 * collection tracks a database group. Load takes the group from the query it runs and, when one
 * was forced, passes it to every loaded entity so later entity operations stay on that group's
 * connection. The base framework reaches the shared query through HookupQuery and GetDynamicQuery.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esDistanceMatrixCollection : esEntityCollection<DistanceMatrix>
	{
		public esDistanceMatrixCollection()
		{
			// forceDatabaseGroup is still 0 here, so the collection starts on the default group's
			// connection name.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DistanceMatrix", "Constructor");
		}
		
		internal int forceDatabaseGroup = 0;
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The stored group is later used by GetRecordCount, but Load overwrites it with the
			// group of the query it runs.
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DistanceMatrix", "ForceDataBaseGroup");
		}

		#region Query Logic		
		protected void InitQuery(DistanceMatrixQuery query)
		{
			// Routes the query's results into this collection and lends it the collection's
			// connection only when the query has none.
			query.OnLoadDelegate = OnQueryLoaded;
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// Called by the base framework with its dynamic query; the cast throws
			// InvalidCastException for any other query type.
			InitQuery((DistanceMatrixQuery)query);
		}
		#endregion
			
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return DistanceMatrixMetadata.Meta();
			}
		}		
		
		protected override string GetCollectionName()
		{
			// Fixed name handed to the base framework.
			return "DistanceMatrixCollection";
		}


		#region LoadPageBy
		public virtual bool LoadPageBy(int pageSize, int pageNumber, 
			params esOrderByItem[] orderByItem)
		{
			// Page size and number go straight to the query; sorting is added only when at least
			// one order item is given.
			DistanceMatrixQuery query = new DistanceMatrixQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length != 0)
			{
			   query.OrderBy(orderByItem);
			}
			// This query was never given a group, so Load copies 0 into forceDatabaseGroup and the
			// query keeps the connection name its constructor chose.
			return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, 
			string columnName, esOrderByDirection direction)
		{
			DistanceMatrixQuery query = new DistanceMatrixQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only an empty name skips sorting; null is not equal to string.Empty and is passed to
			// OrderBy.
			if (columnName != string.Empty)
			{
			   query.OrderBy(columnName, direction);
			}
			return this.Load(query);
		}
		#endregion

		
		protected override esDynamicQuery GetDynamicQuery()
		{
			// Created lazily and shared with the Query property, so both return the same instance
			// until Load replaces it.
			if (this.query == null)
			{
				this.query = new DistanceMatrixQuery();
				InitQuery(query);
			}
			
			return this.query; 
		}
		
		
		
		
		#region Query - Dynamic
		public bool Load(DistanceMatrixQuery query)
		{
			System.DateTime startTime = System.DateTime.UtcNow;
			this.query = query;
			// The query becomes the current one and its group replaces the collection's: after
			// loading a query forced to group 2 the collection holds 2, and after any other query
			// it holds 0.
			this.forceDatabaseGroup = query.forceDatabaseGroup;
						
			InitQuery(this.query);
			
			// Execute Dynamic Query
			bool success = this.Query.Load();
			
			// Post Load
			System.DateTime endTime = System.DateTime.UtcNow;
			// The logged row count is Count after loading, for example 25 for a full page of 25.
			DistanceMatrix.LogDatabasePerformance(startTime, endTime, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// Group 0 is the default, so entities are re-pointed only when a group was forced;
			// each entity then rebuilds its own connection name for that group.
			if (forceDatabaseGroup > 0)
			{
				foreach (DistanceMatrix entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}

			return success;
		}

		public virtual int GetRecordCount()
		{
			System.DateTime startTime = System.DateTime.UtcNow;
			DistanceMatrixQuery query = new DistanceMatrixQuery();
			// Forced to the collection's stored group, which is the last loaded query's group or
			// one set by ForceDataBaseGroup, so the count runs on the SQL1 name for that group.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			// With CountAll set, ExecuteScalar returns the row count, which is cast to int.
			int count = (int)query.ExecuteScalar();
				
			// Post Load
			System.DateTime endTime = System.DateTime.UtcNow;
			DistanceMatrix.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		#endregion
		#region Convenience Methods

		#region LoadPageByDistanceMatrixSrcLatDistanceMatrixSrcLngDistanceMatrixDstLatDistanceMatrixDstLng

		public virtual bool LoadPageByDistanceMatrixSrcLatDistanceMatrixSrcLngDistanceMatrixDstLatDistanceMatrixDstLng(decimal distanceMatrixSrcLat, decimal distanceMatrixSrcLng, decimal distanceMatrixDstLat, decimal distanceMatrixDstLng, 
			int pageSize, int pageNumber, 
			params esOrderByItem[] orderByItem)
		{
			DistanceMatrixQuery query = new DistanceMatrixQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length != 0)
			{
			   query.OrderBy(orderByItem);
			}
			// A row matches only when all four coordinates equal the given decimals exactly.
			query.Where(query.DistanceMatrixSrcLat == distanceMatrixSrcLat, query.DistanceMatrixSrcLng == distanceMatrixSrcLng, query.DistanceMatrixDstLat == distanceMatrixDstLat, query.DistanceMatrixDstLng == distanceMatrixDstLng);

			return this.Load(query);
		}

		public virtual int GetRecordCountByDistanceMatrixSrcLatDistanceMatrixSrcLngDistanceMatrixDstLatDistanceMatrixDstLng(decimal distanceMatrixSrcLat, decimal distanceMatrixSrcLng, decimal distanceMatrixDstLat, decimal distanceMatrixDstLng)
		{
			System.DateTime startTime = System.DateTime.UtcNow;
			DistanceMatrixQuery query = new DistanceMatrixQuery();
			// Unlike GetRecordCount, no group is forced, so this count runs on the connection name
			// chosen by the query constructor.
			query.es.CountAll = true;
			query.Where(query.DistanceMatrixSrcLat == distanceMatrixSrcLat, query.DistanceMatrixSrcLng == distanceMatrixSrcLng, query.DistanceMatrixDstLat == distanceMatrixDstLat, query.DistanceMatrixDstLng == distanceMatrixDstLng);

			int count = (int)query.ExecuteScalar();

			// Post Load
			System.DateTime endTime = System.DateTime.UtcNow;
			DistanceMatrix.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
    
		public virtual bool LoadPageByDistanceMatrixSrcLatDistanceMatrixSrcLngDistanceMatrixDstLatDistanceMatrixDstLng(decimal distanceMatrixSrcLat, decimal distanceMatrixSrcLng, decimal distanceMatrixDstLat, decimal distanceMatrixDstLng, 
			int pageSize, int pageNumber, 
			string columnName, esOrderByDirection direction)
		{
			DistanceMatrixQuery query = new DistanceMatrixQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
			   query.OrderBy(columnName, direction);
			}
			query.Where(query.DistanceMatrixSrcLat == distanceMatrixSrcLat, query.DistanceMatrixSrcLng == distanceMatrixSrcLng, query.DistanceMatrixDstLat == distanceMatrixDstLat, query.DistanceMatrixDstLng == distanceMatrixDstLng);

			return this.Load(query);
		}

		#endregion

		#region LoadByDistanceMatrixSrcLatDistanceMatrixSrcLngDistanceMatrixDstLatDistanceMatrixDstLng

		public virtual bool LoadByDistanceMatrixSrcLatDistanceMatrixSrcLngDistanceMatrixDstLatDistanceMatrixDstLng(decimal distanceMatrixSrcLat, decimal distanceMatrixSrcLng, decimal distanceMatrixDstLat, decimal distanceMatrixDstLng)
		{
			// The path is chosen from the collection's connection access type, as in the entity's
			// LoadByPrimaryKey.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByDistanceMatrixSrcLatDistanceMatrixSrcLngDistanceMatrixDstLatDistanceMatrixDstLngDynamic(distanceMatrixSrcLat, distanceMatrixSrcLng, distanceMatrixDstLat, distanceMatrixDstLng);
			else
				return LoadByDistanceMatrixSrcLatDistanceMatrixSrcLngDistanceMatrixDstLatDistanceMatrixDstLngStoredProcedure(distanceMatrixSrcLat, distanceMatrixSrcLng, distanceMatrixDstLat, distanceMatrixDstLng);
		}

		private bool LoadByDistanceMatrixSrcLatDistanceMatrixSrcLngDistanceMatrixDstLatDistanceMatrixDstLngDynamic(decimal distanceMatrixSrcLat, decimal distanceMatrixSrcLng, decimal distanceMatrixDstLat, decimal distanceMatrixDstLng)
		{
			DistanceMatrixQuery query = new DistanceMatrixQuery();
			query.Where(query.DistanceMatrixSrcLat == distanceMatrixSrcLat, query.DistanceMatrixSrcLng == distanceMatrixSrcLng, query.DistanceMatrixDstLat == distanceMatrixDstLat, query.DistanceMatrixDstLng == distanceMatrixDstLng);
			return this.Load(query);
		}

		private bool LoadByDistanceMatrixSrcLatDistanceMatrixSrcLngDistanceMatrixDstLatDistanceMatrixDstLngStoredProcedure(decimal distanceMatrixSrcLat, decimal distanceMatrixSrcLng, decimal distanceMatrixDstLat, decimal distanceMatrixDstLng)
		{
			esParameters parms = new esParameters();
			parms.Add("DistanceMatrixSrcLat", distanceMatrixSrcLat);
			parms.Add("DistanceMatrixSrcLng", distanceMatrixSrcLng);
			parms.Add("DistanceMatrixDstLat", distanceMatrixDstLat);
			parms.Add("DistanceMatrixDstLng", distanceMatrixDstLng);
			// The four coordinates are passed by name to the procedure named by
			// es.spLoadByPrimaryKey on the collection's current connection.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#endregion

		#region Helper Properties

		[System.ComponentModel.Browsable(false)]
		public DistanceMatrixQuery Query
		{
			get
			{
				// Lazily created; the same field backs GetDynamicQuery.
				if (this.query == null)
				{
					this.query = new DistanceMatrixQuery();
					InitQuery(query);
				}

				return this.query; 
			}
		}
		#endregion
		
		private DistanceMatrixQuery query;
	}
}
