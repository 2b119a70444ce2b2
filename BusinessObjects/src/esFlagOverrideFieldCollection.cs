/*
 * Abstract collection base for FlagOverrideField rows, following the entity's connection-name
 * rules. A database group chosen through ForceDataBaseGroup renames the connection and is applied
 * to the queries the collection builds. After Load, that group is pushed onto every loaded entity.
 * Loads are timed and logged, and paging and counting each build a new FlagOverrideFieldQuery.
 */
#pragma warning disable 1591

using System;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    [Serializable]
	abstract public class esFlagOverrideFieldCollection : esEntityCollection<FlagOverrideField>
	{
		public esFlagOverrideFieldCollection()
		{
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FlagOverrideField", "Constructor");
		}
		
		internal Int32 forceDatabaseGroup = 0;
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FlagOverrideField", "ForceDataBaseGroup" );
		}

		#region Meta Data
		
		override protected IMetadata Meta
		{
			get
			{
				return FlagOverrideFieldMetadata.Meta();
			}
		}
		
		protected override string GetCollectionName()
		{
			return "FlagOverrideFieldCollection";
		}
		#endregion
		
		#region Collection Load Methods - By Dynamic
		
		/// <summary>
		/// The group is forced on the new query only when it is positive; otherwise the query keeps
		/// its default connection. No ordering is added when orderByItem is empty.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			FlagOverrideFieldQuery query = new FlagOverrideFieldQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0) query.OrderBy(orderByItem);
			return this.Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			FlagOverrideFieldQuery query = new FlagOverrideFieldQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty column name skips the sort, leaving the page in the query's default order.
			if (columnName != string.Empty) query.OrderBy(columnName, direction);
			return this.Load(query);
		}
		
		#endregion
		
		#region Collection Aggregates
		
		/// <summary>
		/// Runs a count-all scalar on the collection's database group and casts the result to int;
		/// the collection itself is not loaded.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime startTime = DateTime.UtcNow;
			FlagOverrideFieldQuery query = new FlagOverrideFieldQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);

			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			DateTime endTime = DateTime.UtcNow;
			
			FlagOverrideField.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		#endregion

		#region esDataRequest Members
		
		[System.ComponentModel.Browsable(false)]
		public FlagOverrideFieldQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new FlagOverrideFieldQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Takes the database group from the query passed in, so a query forced to a group carries
		/// that group into the collection.
		/// </summary>
		public bool Load(FlagOverrideFieldQuery query)
		{
			DateTime startTime = DateTime.UtcNow;
			this.query = query;
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			
			bool success = this.Query.Load() ;
			DateTime endTime = DateTime.UtcNow;
			
			FlagOverrideField.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// A positive group is copied onto each loaded entity, so that entity's own later loads
			// use the same group.
			if (this.forceDatabaseGroup > 0)
			{
				foreach(FlagOverrideField entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return success;
		}
		
		/// <summary>
		/// Lazily creates the same cached query that Query returns, so both members share one
		/// instance.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new FlagOverrideFieldQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}

		protected void InitQuery(FlagOverrideFieldQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection) query.es2.Connection = this.Connection;
		}
		/// <summary>
		/// The cast throws InvalidCastException for any query that is not a FlagOverrideFieldQuery.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((FlagOverrideFieldQuery)query);
		}

		private FlagOverrideFieldQuery query;
		#endregion
	}
}
