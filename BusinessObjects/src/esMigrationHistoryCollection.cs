/*
 * Base collection of MigrationHistory entities. It loads pages, counts rows, or runs any
 * MigrationHistoryQuery. Load adopts the query's forceDatabaseGroup and, when that group is above
 * 0, passes it to every loaded entity. Query, GetDynamicQuery and HookupQuery all route through
 * InitQuery, which sets OnLoadDelegate to OnQueryLoaded and supplies the collection's connection
 * to a query that has none. The collection itself starts on the SQL1 connection name for group 0,
 * which ForceDataBaseGroup can change.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;


namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'MigrationHistory' table
	/// </summary>

	[Serializable]
	abstract public class esMigrationHistoryCollection : esEntityCollection<MigrationHistory>
	{
		#region Protected Properties
		
		/// <summary>
		/// Returns the shared MigrationHistory metadata built during type initialization.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return MigrationHistoryMetadata.Meta();
			}
		}
		#endregion

		#region Protected Methods
		protected override string GetCollectionName()
		{
			return "MigrationHistoryCollection";
		}
		#endregion
		#region Public Methods
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// A fresh query has forceDatabaseGroup 0, and Load copies that value onto the
			// collection. A group set earlier by ForceDataBaseGroup is therefore replaced with 0.
			MigrationHistoryQuery query = new MigrationHistoryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// With no order items, the page uses whatever order the query produces by default.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			MigrationHistoryQuery query = new MigrationHistoryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only an empty column name skips ordering.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
			return this.Load(query);
		}

		#endregion

        #region Utility Functions

		/// <summary>
		/// Utility function to get the record count in the database. Used sometimes instead
		/// of ICollection.Count property.
		/// </summary>
		/// <returns>Returns the count of all records in the DB.</returns>
        public virtual int GetRecordCount()
        {
            DateTime startTime = DateTime.UtcNow;
            MigrationHistoryQuery query = new MigrationHistoryQuery();
            // The count uses the collection's database group. CountAll makes ExecuteScalar return
            // the row count, cast to Int32.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
            int count = (Int32)query.ExecuteScalar();
            DateTime endTime = DateTime.UtcNow;
            MigrationHistory.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
        }
        
		#endregion     
		
		#region Query Logic
		[System.ComponentModel.Browsable(false)]
		public MigrationHistoryQuery Query
		{
			get
			{
				// Created on first access and initialized so results load into this collection.
				if(this.query == null)
				{
					this.query = new MigrationHistoryQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		private MigrationHistoryQuery query;
		
	 	#region Public Method Loads

		public bool Load(MigrationHistoryQuery query)
		{
			DateTime startTime = DateTime.UtcNow;
			this.query = query;
			// Adopting the query's group keeps the collection and its entities on the database the
			// query used.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool success =this.Query.Load();
			DateTime endTime = DateTime.UtcNow;
			// Logs the number of loaded entities as the row count.
			MigrationHistory.LogDatabasePerformance(startTime, endTime, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
            // Group 0 is the default, so entities are changed only when a specific group was
            // requested. Each entity then gets the SQL1 connection name for that group.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (MigrationHistory entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }
			return success;
		}

		#endregion
		
        #region QueryLoadedDelegate
        /// <summary>
        /// This function is called when this collection's dynamically generated Query Builder is
        /// instantiated. Used to setup the object qualifier and database owner qualifier so
        /// you don't have to. 
        /// </summary>
        protected override esDynamicQuery GetDynamicQuery()
        {
			// Same lazy creation as the Query property, so both return the same instance.
			if (this.query == null) 
			{
				this.query = new MigrationHistoryQuery();
				this.InitQuery(query);
			}
            return this.query;
        }

        protected void InitQuery(MigrationHistoryQuery query)
        {
           query.OnLoadDelegate = this.OnQueryLoaded;
            // A connection already set on the query is kept; otherwise the collection's own
            // connection is used.
            if (!query.es2.HasConnection) 
            { 
                query.es2.Connection = this.Connection;
            }
        }
        #endregion

		# region Persistence Overrides
			
		#endregion	
		#endregion
		
		#region Dynamic Query and QueryLoaded Hookup
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the framework passes a query of another
			// type.
			InitQuery((MigrationHistoryQuery)query);
		}
		#endregion

		#region Override
		/// <summary>
		/// 0 means the default group. It is overwritten by Load and by ForceDataBaseGroup.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		#endregion
		#region Constructor
		public esMigrationHistoryCollection() 
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "MigrationHistory", "Constructor");
		}
		#endregion
		#region ForceDbGroup
		public void ForceDataBaseGroup(int databaseGroupEnumVal) 
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Recomputes only the collection's connection name; entities already loaded keep
			// theirs until Load runs again.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "MigrationHistory", "ForceDataBaseGroup");
		}
		#endregion
	}
}
