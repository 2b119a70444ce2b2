/*
 * Loads sets of FormCompletedAnswer rows through EntitySpaces queries, with paging, optional
 * ordering, filters on IdFormCompleted and FormQuestionType, and row counts. Query-based loads go
 * through Load(FormCompletedAnswerQuery). It keeps the query as the collection's current one and
 * takes the query's database group. It then points the query at this collection's load callback
 * and connection, runs it, logs timing through FormCompletedAnswer.LogDatabasePerformance, and
 * passes a positive group on to each loaded entity. The connection name comes from
 * DataAccess.SessionData and is recomputed whenever ForceDataBaseGroup changes the group. Count
 * methods run a separate CountAll query and return its scalar.
 */
using System;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esFormCompletedAnswerCollection : esEntityCollection<FormCompletedAnswer>
	{
		/// <summary>
		/// Runs after field initializers, so forceDatabaseGroup is still 0 and the name is computed
		/// for group 0 on SQL1.
		/// </summary>
		public esFormCompletedAnswerCollection()
		{
            // By default make sure the connection name is set, this can be overridden by subsequent calls below or if done at time of queries
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FormCompletedAnswer", "Constructor");
		}
        /// <summary>
        /// Load overwrites this with the group of the query it runs, so a group set through
        /// ForceDataBaseGroup stays only if that query carries the same group.
        /// </summary>
        internal int forceDatabaseGroup = 0;

        /// <summary>
        /// Created lazily by Query or GetDynamicQuery and replaced by each call to Load.
        /// </summary>
        private FormCompletedAnswerQuery query;

        #region ForceDataBaseGroup
        /// <summary>
        /// The connection name is recomputed at once on SQL1 with the new group, and GetRecordCount
        /// passes the group to its count query.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FormCompletedAnswer", "ForceDataBaseGroup");
        }
        #endregion

		protected override IMetadata Meta
		{
			get { return FormCompletedAnswerMetadata.Meta(); }
		}

		#region GetCollectionName

        protected override string GetCollectionName()
        {
            return "FormCompletedAnswerCollection";
        }
		#endregion

		#region LoadPageBy

		/// <summary>
		/// Builds a fresh paged query and skips OrderBy when no items are given. The fresh query
		/// carries group 0, and Load copies that group into this collection.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			FormCompletedAnswerQuery query = new FormCompletedAnswerQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

			if (orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}
			return this.Load(query);
		}

        /// <summary>
        /// Orders by a single column; an empty name loads the page without ordering.
        /// </summary>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            FormCompletedAnswerQuery query = new FormCompletedAnswerQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (columnName != string.Empty)
            {
                query.OrderBy(columnName, direction);
            }

            return this.Load(query);
        }
		#endregion

		#region GetRecordCount

		/// <summary>
		/// Counts every row of the table on a new query routed to this collection's group. The
		/// scalar is unboxed to int, so the cast succeeds only if the provider returns an Int32.
		/// </summary>
		public virtual int GetRecordCount()
		{
            DateTime executionTimeStart = DateTime.UtcNow;

            FormCompletedAnswerQuery query = new FormCompletedAnswerQuery();
            query.ForceDataBaseGroup(forceDatabaseGroup);

            query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();

            DateTime executionTimeEnd = DateTime.UtcNow;
            FormCompletedAnswer.LogDatabasePerformance(executionTimeStart, executionTimeEnd, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
            
            return count;
		}
		#endregion

		#region PagePara

		/// <summary>
		/// Pages through the rows whose IdFormCompleted and FormQuestionType both equal the
		/// arguments; ordering is added only when items are passed.
		/// </summary>
		virtual public bool LoadPageByIdFormCompletedFormQuestionType(long idFormCompleted, int formQuestionType, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			FormCompletedAnswerQuery query = new FormCompletedAnswerQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

			if (orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}
			 
			query.Where(query.IdFormCompleted.Equal(idFormCompleted), query.FormQuestionType.Equal(formQuestionType));

			return this.Load(query);
		}

		/// <summary>
		/// Counts rows under the same two filters, but this query is not given the collection's
		/// group, so it keeps the connection name set by the query's constructor.
		/// </summary>
		virtual public int GetRecordCountByIdFormCompletedFormQuestionType(long idFormCompleted, int formQuestionType)
		{
            DateTime executionTimeStart = DateTime.UtcNow;

            FormCompletedAnswerQuery query = new FormCompletedAnswerQuery();
            query.es.CountAll = true;

			query.Where(query.IdFormCompleted.Equal(idFormCompleted), query.FormQuestionType.Equal(formQuestionType));

			int count = (int)query.ExecuteScalar();

            DateTime executionTimeEnd = DateTime.UtcNow;
            FormCompletedAnswer.LogDatabasePerformance(executionTimeStart, executionTimeEnd, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}

		public virtual bool LoadPageByIdFormCompletedFormQuestionType(long idFormCompleted, int formQuestionType, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
            FormCompletedAnswerQuery query = new FormCompletedAnswerQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (columnName != string.Empty)
            {
                query.OrderBy(columnName, direction);
            }
			 
            query.Where(query.IdFormCompleted.Equal(idFormCompleted), query.FormQuestionType.Equal(formQuestionType));

            return this.Load(query);
		}

		#endregion

        #region LoadByPrimaryKey

        /// <summary>
        /// Loads a collection of FormCompletedAnswer object from the database
        /// using IdFormCompleted and FormQuestionType as parameters.
        /// </summary>
        /// <remarks>
        /// Uses the Dynamic API when the connection is set to dynamic SQL,
        /// otherwise the primary key stored procedure.
        /// </remarks>
        /// <param name="idFormCompleted">BaseTable.IdFormCompleted</param>
        /// <param name="formQuestionType">BaseTable.FormQuestionType</param>
        public virtual bool LoadByIdFormCompletedFormQuestionType(long idFormCompleted, int formQuestionType)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByIdFormCompletedFormQuestionTypeDynamic(idFormCompleted, formQuestionType);

            return LoadByIdFormCompletedFormQuestionTypeStoredProcedure(idFormCompleted, formQuestionType);
        }

        /// <summary>
        /// Loads a collection of FormCompletedAnswer object from the database through a dynamic query
        /// using IdFormCompleted and FormQuestionType as parameters.
        /// </summary>
        /// <remarks>
        /// This version uses the Dynamic API.
        /// </remarks>
        /// <param name="idFormCompleted">BaseTable.IdFormCompleted</param>
        /// <param name="formQuestionType">BaseTable.FormQuestionType</param>
        private bool LoadByIdFormCompletedFormQuestionTypeDynamic(long idFormCompleted, int formQuestionType)
        {
            FormCompletedAnswerQuery query = new FormCompletedAnswerQuery();
            // The == operators on esQueryItem build comparison conditions for the query; they do
            // not compare values here.
            query.Where(query.IdFormCompleted == idFormCompleted, query.FormQuestionType == formQuestionType);
            return this.Load(query);
        }
		
        /// <summary>
        /// Loads a collection of FormCompletedAnswer object from the database through a Transact-SQL
        /// stored procedure using the Primay Key as a parameter.
        /// </summary>
        /// <remarks>
        /// This version uses StoreProcedure Access.
        /// </remarks>
        /// <param name="idFormCompleted">BaseTable.IdFormCompleted</param>
        /// <param name="formQuestionType">BaseTable.FormQuestionType</param>
        private bool LoadByIdFormCompletedFormQuestionTypeStoredProcedure(long idFormCompleted, int formQuestionType)
        {
            // Parameter names are passed as written to the procedure named by
            // es.spLoadByPrimaryKey. The base Load runs it, not Load(FormCompletedAnswerQuery), so
            // no timing is logged and no group is forced onto the entities.
            esParameters parms = new esParameters();
            parms.Add("IdFormCompleted", idFormCompleted);
            parms.Add("FormQuestionType", formQuestionType);
            return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

		#endregion

		#region Query

        /// <summary>
        /// Creates and wires a query on first read, so it never returns null; after Load it returns
        /// the query last loaded.
        /// </summary>
        [Browsable(false)]
        public FormCompletedAnswerQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new FormCompletedAnswerQuery();
                    this.InitQuery(query);
                }
                return this.query;
            }
        }

		public bool Load(FormCompletedAnswerQuery query)
		{
            DateTime executionTimeStart = DateTime.UtcNow;

			// Set first so that InitQuery wires this query and the Query property below returns it
			// instead of creating a new one.
			this.query = query;

            forceDatabaseGroup = query.forceDatabaseGroup; // NOTE - need to explicitly set this since the usual set logic doesn't seem to be working for something like MasterCollection.ForceDataBaseGroup(num).MasterCollection.LoadByQuery(... following load won't force correct dataBase

            // Points the query's OnLoadDelegate at OnQueryLoaded and lends the collection's
            // connection only when the query has none of its own.
            this.InitQuery(this.query);

            bool result = Query.Load();

            DateTime executionTimeEnd = DateTime.UtcNow;
            FormCompletedAnswer.LogDatabasePerformance(executionTimeStart, executionTimeEnd, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);

            // Only a positive group is pushed onto each loaded entity; with 0 or less the entities
            // are left as loaded.
            if (forceDatabaseGroup > 0)
                foreach (FormCompletedAnswer dataObject in this)
                    dataObject.ForceDataBaseGroup(forceDatabaseGroup);

            return result;
   		}

		/// <summary>
		/// A null current query is replaced by a new one, wired the same way as in the Query
		/// property.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
            if (this.query == null)
            {
                this.query = new FormCompletedAnswerQuery();
                this.InitQuery(this.query);
            }
			return query;
		}

		protected void InitQuery(FormCompletedAnswerQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			    query.es2.Connection = ((IEntityCollection)this).Connection;
        }

		/// <summary>
		/// Casts to FormCompletedAnswerQuery, so any other esDynamicQuery type throws
		/// InvalidCastException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((FormCompletedAnswerQuery)query);
		}
		#endregion
	}
}
