/*
 * Defines the base collection of FormQuestionIfTt entities. It resolves a SessionData connection
 * name for an optional forced database group, loads rows through a FormQuestionIfTtQuery by page
 * or by any built query, and counts rows with a separate count-all query. Load reconciles the
 * group between collection and query, then pushes it to every loaded entity so each row keeps
 * using the same group.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esFormQuestionIfTtCollection : esEntityCollection<FormQuestionIfTt>
	{
        #region Constructor, ForceDataBaseGroup
		
		/// <summary>
		/// 0 means no group is forced; Load copies a query's group into this field.
		/// </summary>
		internal int forceDatabaseGroup = 0; 

		public esFormQuestionIfTtCollection()
		{
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup,"FormQuestionIfTt", "Constructor");

		}

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FormQuestionIfTt", "ForceDataBaseGroup");

        }


		#endregion

		#region Meta Data

        protected override IMetadata Meta
        {
            get
            {
                return FormQuestionIfTtMetadata.Meta();
            }
        }

        protected override string GetCollectionName()
        {
            return "FormQuestionIfTtCollection";
        }

		#endregion

		#region LoadBy ...FromParameters() methods

        /// <summary>
        /// Pages through all rows with no filter; ordering is applied only when at least one item
        /// is given, and the collection's forced group reaches the query through Load.
        /// </summary>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            FormQuestionIfTtQuery query = new FormQuestionIfTtQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if(orderByItem.Length > 0) query.OrderBy(orderByItem);
            return this.Load(query);
        }
        public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            FormQuestionIfTtQuery query = new FormQuestionIfTtQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != string.Empty) query.OrderBy(columnName, direction);
            return this.Load(query);
        }
        public virtual int GetRecordCount()
        {
			// Counts with a fresh query carrying the collection's group and CountAll, so the
			// cached Query and its conditions are neither used nor changed; the scalar is cast to
			// int.
			DateTime queryStart = DateTime.UtcNow;
            FormQuestionIfTtQuery query = new FormQuestionIfTtQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;

            int retVal = (int)query.ExecuteScalar();

			DateTime queryStop = DateTime.UtcNow;
			FormQuestionIfTt.LogDatabasePerformance(queryStart, queryStop, QueryTypes.RecordCount, retVal, this.Query.es.LastQuery);
			return retVal;
        }

        #endregion

        #region QueryBuilder
        
        [BrowsableAttribute( false )]
        public FormQuestionIfTtQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new FormQuestionIfTtQuery();
                    this.InitQuery(query);
                }

                return this.query;
            }
        }
		
        public bool Load(FormQuestionIfTtQuery query)
        {
			DateTime queryStart = DateTime.UtcNow;
            this.query = query;
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group.
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// Example: collection on 3 and query on 0 end both on 3; collection on 3 and query on
			// 2 end both on 2; both on 0 force nothing.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
            this.InitQuery(this.query);

            bool retVal = this.Query.Load();

            DateTime queryStop = DateTime.UtcNow;
			// The logged row count is the number of entities now in the collection.
			FormQuestionIfTt.LogDatabasePerformance(queryStart, queryStop, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Each loaded entity gets the group so its own connection name and later key loads use
			// it; with group 0 entities keep the name set by their constructor.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (FormQuestionIfTt entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return retVal;
        }
                
        /// <summary>
        /// Gives the base class the cached query, creating and hooking one up if none exists yet.
        /// </summary>
        protected override esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new FormQuestionIfTtQuery();
                this.InitQuery(query);
            }

            return this.query;
        }
        
        private FormQuestionIfTtQuery query;
        #endregion
        
        #region Protected
        
        protected void InitQuery(FormQuestionIfTtQuery query)
        {
            // Sends load results to this collection's OnQueryLoaded; the collection's connection
            // is attached only when the query has none.
            query.OnLoadDelegate = this.OnQueryLoaded;

            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntityCollection)this).Connection;
            }
        }      
        
        #endregion
        
        #region HookupQueryEvents
                    
        protected override void HookupQuery(esDynamicQuery query)
        {
            // The cast throws InvalidCastException if the base class passes a query of another
            // type.
            this.InitQuery((FormQuestionIfTtQuery)query);
        }

		#endregion
		
	}
}
