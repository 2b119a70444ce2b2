using System;
using System.Data;
using System.ComponentModel;
using System.Data.Common;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'VersionControl' table
	/// </summary>

    [Serializable]
	public abstract class esVersionControlCollection : esEntityCollection<VersionControl>
	{
		internal int forceDatabaseGroup = 0;

		public esVersionControlCollection()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "VersionControl", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "VersionControl", "ForceDataBaseGroup");
		}

		/// <summary>
		/// PageNumber and PageSize go straight to the query. This overload passes the collection's
		/// forced group, if any, to the query, so the current group is kept on load.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			VersionControlQuery query = new VersionControlQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);

			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			return Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			VersionControlQuery query = new VersionControlQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);

			// An empty columnName means no ordering. A null columnName still calls OrderBy.
			if (columnName != String.Empty)
				query.OrderBy(columnName, direction);

			return Load(query);
		}
	
		/// <summary>
		/// Counts all the records in the datastore, loads nothing into memory.
		/// Enables you to get a count of items in the table without having to load them.
		/// </summary>
		/// <returns></returns>
		public virtual int GetRecordCount()
		{
			DateTime salStart = DateTime.UtcNow;
			VersionControlQuery query = new VersionControlQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// CountAll turns the query into SELECT COUNT. The cast assumes the scalar is boxed as
			// an int.
			int count = (int)query.ExecuteScalar();
			DateTime salEnd = DateTime.UtcNow;

			// The logged query text comes from this.Query, not from the count query, so it may be
			// the last load's query or an empty one.
			VersionControl.LogDatabasePerformance(salStart, salEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		
	
		public  bool Load(VersionControlQuery query)
		{	
			DateTime salStart = DateTime.UtcNow;
			this.query = query;
			// The database group is taken from the query, which overrides any group set on the
			// collection.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool salResult = this.Query.Load();
		    DateTime salEnd = DateTime.UtcNow;
			VersionControl.LogDatabasePerformance(salStart, salEnd, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			// Each loaded entity gets the group as well, so that its own saves and reloads use the
			// same database. Group 0 leaves the entities on their default.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (VersionControl obj in this)
				{
				    obj.ForceDataBaseGroup((int)this.forceDatabaseGroup);
				}
			}
			return salResult;
		}
		
		/// <summary>
		/// Used to retrieve the esDynamicQuery object, the object responsible for expressing this objects underlying query.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			// The framework calls this for the collection's own operations. It creates and hooks
			// up a query on first use, as Query does.
			if (this.query == null)
			{
				this.query = new VersionControlQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

		protected void InitQuery(VersionControlQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((VersionControlQuery)query);
		}
		
    #region Data Properties
        #region Query Logic

        private VersionControlQuery query;
        protected override string GetCollectionName()
        {
            return "VersionControlCollection";
        }

        /// <summary>
        /// Gets the Query Property.
        /// </summary>
        [Browsable(false)]public VersionControlQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new VersionControlQuery();
                    this.InitQuery(this.query);
                }
                return this.query;
            }
        }

        protected override IMetadata Meta
        {
            get { return VersionControlMetadata.Meta(); }
        }
        #endregion
    #endregion
	}
}
