/*
 * Defines the abstract collection of QuoteNotes entities, which loads many rows through a
 * QuoteNotesQuery. Load stores the query, adopts its database group, hooks the query to the
 * collection, runs it, and then pushes any forced group onto each loaded entity. LoadPageBy and
 * GetRecordCount build their own queries. The base class reaches the stored query through
 * GetDynamicQuery and HookupQuery.
 */
using System;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Data;
using System.Data.Common;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esQuoteNotesCollection : esEntityCollection<QuoteNotes>
	{
		public esQuoteNotesCollection()
		{
			string connectionElement = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteNotes", "Constructor");
			this.es.Connection.Name = connectionElement;
		}

		internal int forceDatabaseGroup = 0;
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;

			string connectionElement = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteNotes", "ForceDataBaseGroup");
			this.es.Connection.Name = connectionElement;
		}

		#region Query Logic
		
		protected void InitQuery(QuoteNotesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntityCollection)this).Connection;
            }
		}
		#endregion
		
	    #region Load Logic
        #region LoadPageBy - Load as you page!

        /// <summary>
        /// Builds a fresh query with paging set, and ordering is added only when items are given.
        /// The new query keeps group 0, and Load copies that onto the collection.
        /// </summary>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            QuoteNotesQuery query = new QuoteNotesQuery();

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            return Load(query);
        }

        public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            QuoteNotesQuery query = new QuoteNotesQuery();

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            // Only an empty column name skips ordering; a null name is not equal to String.Empty
            // and is passed to OrderBy.
            if (columnName != String.Empty)
            {
                query.OrderBy(columnName, direction);
            }
            return Load(query);
        }

        #endregion

		
		#region GetRecordCount
		
		/// <summary>
		/// Counts with a separate query in the collection's group with CountAll set, so no rows are
		/// loaded; the scalar result is cast to int.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			
			int count = 0;
			QuoteNotesQuery query = new QuoteNotesQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			count = (int)query.ExecuteScalar();

			DateTime stop = DateTime.UtcNow;
			QuoteNotes.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}
		#endregion

	    public bool Load(QuoteNotesQuery query)
	    {
	        DateTime start = DateTime.UtcNow;
	        
			this.query = query;
			// Taken from the query so that later GetRecordCount calls use the same group.
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool loaded = this.Query.Load();

			DateTime stop = DateTime.UtcNow;
			QuoteNotes.LogDatabasePerformance(start,stop, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);
			
			// Group 0 is left alone. A forced group is applied to each loaded entity, so its own
			// later loads resolve the same connection name.
			if(forceDatabaseGroup > 0)
			{		
				foreach (QuoteNotes obj in this)
				{
					obj.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			
			return loaded;
	    }
		#endregion

	    #region Query Properties
	    [BrowsableAttribute( false )]
	    public QuoteNotesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new QuoteNotesQuery();
					InitQuery(query);
				}
				
				return this.query;
			}
		}

		private QuoteNotesQuery query;
		
		#endregion
		
		#region Helper Functions
			
		protected override string GetCollectionName()
		{
			return "QuoteNotesCollection";
		}
		#endregion
		#region Protected Properties

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new QuoteNotesQuery();
				InitQuery(query);
			}
			return this.query;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			InitQuery((QuoteNotesQuery)query);
		}
		#endregion

	#region Protected Properties
	
	protected override IMetadata Meta
	{
		get { return QuoteNotesMetadata.Meta(); }
	}	
	#endregion
	}
}
