/*
 * Loads pages, full sets and counts of VehicleFuel rows into a collection through VehicleFuelQuery
 * objects, timing each database call with VehicleFuel.LogDatabasePerformance. The collection keeps
 * one current query, created on first access by GetDynamicQuery or Query and replaced by Load. The
 * paging methods build a fresh query and hand it to Load. A forced database group selects the
 * connection name through SessionData and, when above 0, is copied onto each loaded entity after a
 * load.
 */
using System;
using System.Data;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esVehicleFuelCollection : esEntityCollection<VehicleFuel>
	{
		protected override string GetCollectionName()
		{
			return "VehicleFuelCollection";
		}

		#region Protected Members

        /// <summary>
        /// Group passed to SessionData.GetSqlConnName; Load overwrites it with the group of the
        /// query it receives.
        /// </summary>
        internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Current query shared by GetDynamicQuery, Query and Load; null until one of them sets it.
		/// </summary>
		private VehicleFuelQuery query;

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((VehicleFuelQuery)query);
		}

		/// <summary>
		/// Points the query's load callback back at this collection and lends it the collection's
		/// connection only when it has none, so a query that already named its own connection keeps
		/// it.
		/// </summary>
		protected void InitQuery(VehicleFuelQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}

		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new VehicleFuelQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}

		#endregion
		
		protected override IMetadata Meta
        {
            get { return BusinessObjects.VehicleFuelMetadata.Meta(); }
        }

        public esVehicleFuelCollection()
        {
            // forceDatabaseGroup is still 0 here, so a new collection starts on the default
            // group's SQL1 connection until ForceDataBaseGroup renames it.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "VehicleFuel", "Constructor");
        }

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "VehicleFuel", "ForceDataBaseGroup");
        }

		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			VehicleFuelQuery query = new VehicleFuelQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Ordering is added only when at least one item is given.
			if (orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			VehicleFuelQuery query = new VehicleFuelQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// An empty column name skips ordering; null does not equal string.Empty and would
			// reach OrderBy.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}

		public virtual int GetRecordCount()
		{
			DateTime t1 = DateTime.UtcNow;

			VehicleFuelQuery query = new VehicleFuelQuery();
            // The count runs on a separate query pinned to this collection's group, leaving the
            // stored query untouched; the log call still reports the stored query's LastQuery.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			int val = (int)query.ExecuteScalar();

			DateTime t2 = DateTime.UtcNow;

			VehicleFuel.LogDatabasePerformance(t1, t2, DataAccess.QueryTypes.RecordCount, val, this.Query.es.LastQuery);

			return val;
		}

		[BrowsableAttribute( false )]
		public VehicleFuelQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new VehicleFuelQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		public bool Load(VehicleFuelQuery query)
		{
			DateTime t1 = DateTime.UtcNow;

			// The query is stored and its group adopted before InitQuery, so Query below returns
			// this same query and the adopted group is the one pushed to entities, e.g. a query
			// forced to group 2 yields rows that each get ForceDataBaseGroup(2).
			this.query = query;
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();

			DateTime t2 = DateTime.UtcNow;

			VehicleFuel.LogDatabasePerformance(t1, t2, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

            if (this.forceDatabaseGroup > 0)
            {
                foreach (VehicleFuel tvfalt in this)
                {
                    tvfalt.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }

			return retVal;
		}
	}
}
