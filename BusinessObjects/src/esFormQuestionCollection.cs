/*
===============================================================================
EntitySpaces Version : 2025.1.113.0
EntitySpaces Driver  : SQL
Date Generated       : 8/23/2025 5:42:08 PM
===============================================================================
*/
using System;
using System.Data;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for a collection of FormQuestion rows. Every load builds a FormQuestionQuery
	/// and goes through Load(FormQuestionQuery). That method times the call, logs it through
	/// FormQuestion.LogDatabasePerformance and passes a positive database group on to each loaded
	/// entity.
	/// </summary>
	[Serializable]
	abstract public class esFormQuestionCollection : esEntityCollection<BusinessObjects.FormQuestion>
	{
        #region Constructor
        /// <summary>
        /// Database group used to resolve connection names. It is 0 until ForceDataBaseGroup or
        /// Load sets it, and Load overwrites it with the group of the query it runs.
        /// </summary>
        internal int forceDatabaseGroup = 0;
        /// <summary>
        /// Field initializers run before the constructor body, so the name is resolved with group 0
        /// on the SQL1 connection.
        /// </summary>
        public esFormQuestionCollection()
		{
            // needed for re-runs to make sure it hits right database object
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FormQuestion", "Constructor");
		}


        /// <summary>
        /// Stores the group and resolves the connection name again with it. A later Load replaces
        /// the stored group with the query's own, so the group must also be set on the query for
        /// the loaded entities to receive it.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            // re-run group code to make sure it hits right database server object
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FormQuestion", "ForceDataBaseGroup");
        }
		#endregion
		
		protected override IMetadata Meta
		{
			get { return BusinessObjects.FormQuestionMetadata.Meta(); }
		}
		
		protected override string GetCollectionName()
		{
			return "FormQuestionCollection";
		}

        #region Query Logic
		#region LoadPage By
		/// <summary>
		/// An empty orderByItem array leaves the query unordered. The new query is not given this
		/// collection's group, and Load takes the group from the query.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			FormQuestionQuery query = new FormQuestionQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}

		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			FormQuestionQuery query = new FormQuestionQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only an empty string skips ordering; a null columnName is not equal to string.Empty
			// and is passed on to OrderBy.
			if(columnName != string.Empty) 
			{
				query.OrderBy( columnName, direction );
			}

			return this.Load(query);
		}
		#endregion
		
		#region GetRecordCount
		/// <summary>
		/// This method overload is implemented only for your Level I cachable needs.
		/// </summary>
		virtual public int GetRecordCount()
		{
            DateTime dtStart = DateTime.UtcNow;

			FormQuestionQuery query = new FormQuestionQuery();
            // Unlike the filtered counts below, this count passes the collection's group to the
            // query.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
            // The scalar is unboxed straight to int. The timing and the query's LastQuery are then
            // logged as a RecordCount query.
            int count = (int)query.ExecuteScalar();

            DateTime dtEnd = DateTime.UtcNow;
            FormQuestion.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, query.es.LastQuery);

			return count;
		}
		#endregion

		#region IdForm

		/// <summary>
		/// Same paging and optional ordering as LoadPageBy, with rows restricted to one IdForm.
		/// </summary>
		virtual public bool LoadPageByIdForm(long idForm, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			FormQuestionQuery query = new FormQuestionQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			query.Where(query.IdForm.Equal(idForm));
			return this.Load(query);
		}

		/// <summary>
		/// This method overload is implemented only for your Level I cachable needs.
		/// </summary>
		virtual public int GetRecordCountByIdForm(long idForm)
		{
            // Counts rows for one IdForm on a query that is not given this collection's group.
            DateTime dtStart = DateTime.UtcNow;

			FormQuestionQuery query = new FormQuestionQuery();
			query.es.CountAll = true;
			query.Where(query.IdForm.Equal(idForm));
			int count = (int)query.ExecuteScalar();

            DateTime dtEnd = DateTime.UtcNow;
            FormQuestion.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, query.es.LastQuery);

			return count;
		}

		virtual public bool LoadPageByIdForm(long idForm, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			FormQuestionQuery query = new FormQuestionQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(columnName != string.Empty) 
			{
				query.OrderBy( columnName, direction );
			}
			query.Where(query.IdForm.Equal(idForm));

			return this.Load(query);
		}

	    #region LoadByForeignKey - BoGenDbLoadByForeignKey
        /// <summary>
        /// Either access type ends in the same dynamic query, as no stored procedure loads by
        /// IdForm.
        /// </summary>
        virtual public bool LoadByIdForm(long idForm)
        {
            // The branch depends on the access type of this collection's connection.
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByIdFormDynamic(idForm);
            return LoadByIdFormStoredProcedure(idForm);
        }

        private bool LoadByIdFormDynamic(long idForm)
        {
            FormQuestionQuery query = new FormQuestionQuery();
            // The == operator on the query item builds the same equality filter that the paging
            // methods express with Equal.
            query.Where(query.IdForm == idForm);
            return this.Load(query);
        }

        /// <summary>
        /// No procedure filtered on IdForm is mapped, so this runs the same IdForm filter as the
        /// dynamic path.
        /// </summary>
        private bool LoadByIdFormStoredProcedure(long idForm)
        {
            return LoadByIdFormDynamic(idForm);
        }
		#endregion
		
		#endregion

		#region IdFormFormQuestionStatusFormQuestionType

		/// <summary>
		/// All three conditions go into one Where call, so a row is returned only when its form,
		/// status and type all match.
		/// </summary>
		virtual public bool LoadPageByIdFormFormQuestionStatusFormQuestionType(long idForm, int formQuestionStatus, int formQuestionType, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			FormQuestionQuery query = new FormQuestionQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			query.Where(query.IdForm.Equal(idForm), query.FormQuestionStatus.Equal(formQuestionStatus), query.FormQuestionType.Equal(formQuestionType));
			return this.Load(query);
		}

		/// <summary>
		/// This method overload is implemented only for your Level I cachable needs.
		/// </summary>
		virtual public int GetRecordCountByIdFormFormQuestionStatusFormQuestionType(long idForm, int formQuestionStatus, int formQuestionType)
		{
            // Counts rows matching the same three values as the paging method, again without
            // passing this collection's group.
            DateTime dtStart = DateTime.UtcNow;

			FormQuestionQuery query = new FormQuestionQuery();
			query.es.CountAll = true;
			query.Where(query.IdForm.Equal(idForm), query.FormQuestionStatus.Equal(formQuestionStatus), query.FormQuestionType.Equal(formQuestionType));
			int count = (int)query.ExecuteScalar();

            DateTime dtEnd = DateTime.UtcNow;
            FormQuestion.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, query.es.LastQuery);

			return count;
		}

		virtual public bool LoadPageByIdFormFormQuestionStatusFormQuestionType(long idForm, int formQuestionStatus, int formQuestionType, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			FormQuestionQuery query = new FormQuestionQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(columnName != string.Empty) 
			{
				query.OrderBy( columnName, direction );
			}
			query.Where(query.IdForm.Equal(idForm), query.FormQuestionStatus.Equal(formQuestionStatus), query.FormQuestionType.Equal(formQuestionType));

			return this.Load(query);
		}

	    #region LoadByForeignKey - BoGenDbLoadByForeignKey
        /// <summary>
        /// Chooses between the two private paths the same way LoadByIdForm does.
        /// </summary>
        virtual public bool LoadByIdFormFormQuestionStatusFormQuestionType(long idForm, int formQuestionStatus, int formQuestionType)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByIdFormFormQuestionStatusFormQuestionTypeDynamic(idForm, formQuestionStatus, formQuestionType);
            return LoadByIdFormFormQuestionStatusFormQuestionTypeStoredProcedure(idForm, formQuestionStatus, formQuestionType);
        }

        private bool LoadByIdFormFormQuestionStatusFormQuestionTypeDynamic(long idForm, int formQuestionStatus, int formQuestionType)
        {
            FormQuestionQuery query = new FormQuestionQuery();
            query.Where(query.IdForm == idForm, query.FormQuestionStatus == formQuestionStatus, query.FormQuestionType == formQuestionType);
            return this.Load(query);
        }

        /// <summary>
        /// Same approach as the single-key path: the form, status and type filter runs as in the
        /// dynamic path.
        /// </summary>
        private bool LoadByIdFormFormQuestionStatusFormQuestionTypeStoredProcedure(long idForm, int formQuestionStatus, int formQuestionType)
        {
            return LoadByIdFormFormQuestionStatusFormQuestionTypeDynamic(idForm, formQuestionStatus, formQuestionType);
        }
		#endregion
		
		#endregion

        #endregion

        #region esDynamicQuery
        /// <summary>
        /// Backing field for Query. Query and GetDynamicQuery create it lazily, and Load replaces
        /// it with the caller's query, so after a load Query returns the query that was last
        /// loaded.
        /// </summary>
        private FormQuestionQuery query = null;
        [System.ComponentModel.Browsable(false)]
        public FormQuestionQuery Query
        {
            get
            {
                if(this.query == null)
                {
                    this.query = new FormQuestionQuery();
                    this.InitQuery(this.query);
                }

                return this.query;
            }
        }
        
        /// <summary>
        /// Takes the caller's query as the collection's own and copies its group. It hooks the
        /// query up with InitQuery and only then loads, so rows reach OnQueryLoaded and the query
        /// has a connection. The elapsed time is logged with this.Count, the number of rows after
        /// the load.
        /// </summary>
        public bool Load(FormQuestionQuery query)
        {
            DateTime dtStart = DateTime.UtcNow;

            this.query = query;
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
            this.InitQuery(this.query);
            bool retVal = this.Query.Load();

            DateTime dtEnd = DateTime.UtcNow;
            FormQuestion.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

            // With group 0 the loaded entities are left as they are; a positive group is pushed to
            // each entity so it carries the same group as the collection.
            if (this.forceDatabaseGroup > 0)
            {   // re-hook up database connection
                foreach (FormQuestion entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Lazily creates and hooks up the query, the same way the Query property does.
        /// </summary>
        protected override esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new FormQuestionQuery();
                this.InitQuery(this.query);
            }
            return this.query;
        }
        
        /// <summary>
        /// Routes loaded data to this collection's OnQueryLoaded. The query gets this collection's
        /// connection only when it reports none, so a query that already has one keeps it.
        /// </summary>
        protected void InitQuery(FormQuestionQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;
            if(!query.es2.HasConnection)
                query.es2.Connection = this.Connection;
        }
        
		/// <summary>
		/// The cast throws InvalidCastException if a query that is not a FormQuestionQuery is
		/// passed in.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
            this.InitQuery((FormQuestionQuery)query);
		}
		#endregion
    }
}
