using System;
using System.Data;

using System.Xml.Serialization;
using System.ComponentModel;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ImportRule' table
	/// </summary>

	[Serializable]
	public abstract class esImportRuleCollection : esEntityCollection<ImportRule>
	{
		#region Protected Members

		/// <summary>
		/// Zero means no forced database group. Load copies this value from the query it is given,
		/// and when it is above zero, pushes it onto every loaded entity.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private ImportRuleQuery query;
		
		#endregion

		#region Constructor

		/// <summary>
		/// The field initializer has already run, so the connection is always named with group 0
		/// here. The collection starts on the read-write SQL1 connection, while a new query starts
		/// on read-only SQL1RO.
		/// </summary>
		public esImportRuleCollection()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ImportRule", "Constructor");
		}
		
		/// <summary>
		/// Used to force all database queries to use a specific database SQL connection string. The database enumeration values are defined in the
		/// project-level esConnectionStrings.cs file (e.g. esConnectionStrings.SQLAdmin).
		/// </summary>
		/// <param name="databaseGroupEnumVal">The database group enumeration id to use.</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field must be assigned before GetSqlConnName runs, because the connection name
			// is built from forceDatabaseGroup.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ImportRule", "ForceDataBaseGroup");
		}
		
		#endregion

		#region Convenience Methods

		#region Dynamic Return Collection

		protected override IMetadata Meta
		{
			get
			{
				return BusinessObjects.ImportRuleMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "ImportRuleCollection";
		}
		#endregion
	
		#region LoadPageBy

		/// <summary>
		/// Convenience method that Loads a page and Queries off of the Collection.
		///	</summary>
		///
		///<param name="pageNumber">The 0 based page number.</param>
		///<param name="pageSize">The page size.</param>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ImportRuleQuery query = new ImportRuleQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// With no sort items passed, the params array is empty rather than null, and the query
			// keeps its default order.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}

		/// <summary>
		/// Convenience method that Loads a page and Queries off of the Collection.
		///	</summary>
		///
		///<param name="pageNumber">The 0 based page number.</param>
		///<param name="pageSize">The page size.</param>
		///<param name="columnName">The column name to sort by.</param>
		///<param name="direction">The table.Direction to sort by: ASC, DESC.</param>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ImportRuleQuery query = new ImportRuleQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Only string.Empty skips ordering; a null columnName still reaches OrderBy.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}
		#endregion
      
		#region GetRecordCount (esRecordCount)

		/// <summary>
		/// Convenience method that Gets the Collection Record Count. This method sets CountAll to true, and
		/// provides an efficient way to determine the number of records that will be returned by the result
		/// set of the CollectionCollections CollectionQuery without actually having to load the results\
		///	</summary>
		///<returns>
		///int
		///</returns>
		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;

			ImportRuleQuery query = new ImportRuleQuery();
			// A fresh query would otherwise use its constructor default of SQL1RO with group 0.
			// This call moves the count onto SQL1 with the collection's group.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			// CountAll makes ExecuteScalar return the row count instead of rows. The cast to int
			// assumes the scalar comes back as an Int32.
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			
			DateTime stop = DateTime.UtcNow;
            ImportRule.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		#endregion

		#region LoadPageByTypeStatus

		/// <summary>
		/// Convenience method that Loads a page and Queries off of the Collection.
		///	</summary>
		///
		///<param name="pageNumber">The 0 based page number.</param>
		///<param name="pageSize">The page size.</param>
		public virtual bool LoadPageByIdClientImportRuleTypeImportRuleStatus(long idClient, string importRuleType, string importRuleStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ImportRuleQuery query = new ImportRuleQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

            // Passing several conditions to one Where call combines them with AND, so a row must
            // match the client, type and status together.
            query.Where
			    (
                    query.IdClient.Equal(idClient),
                    query.ImportRuleType.Equal(importRuleType),
                    query.ImportRuleStatus.Equal(importRuleStatus)
			    );

			return this.Load(query);
		}

		/// <summary>
		/// Convenience method that Gets the Collection Record Count. This method sets CountAll to true, and
		/// provides an efficient way to determine the number of records that will be returned by the result
		/// set of the CollectionCollections CollectionQuery without actually having to load the results\
		///	</summary>
		///<returns>
		///int
		///</returns>
		public virtual int GetRecordCountByIdClientImportRuleTypeImportRuleStatus(long idClient, string importRuleType, string importRuleStatus)
		{
			DateTime start = DateTime.UtcNow;

			ImportRuleQuery query = new ImportRuleQuery();
			// Unlike GetRecordCount, no group is forced here, so the count runs on the query's
			// constructor default, SQL1RO with group 0.
			query.es.CountAll = true;

			query.Where
			    (
                    query.IdClient.Equal(idClient),
                    query.ImportRuleType.Equal(importRuleType),
                    query.ImportRuleStatus.Equal(importRuleStatus)
			    );

			int count = (int)query.ExecuteScalar();
			
			DateTime stop = DateTime.UtcNow;
            ImportRule.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}

		/// <summary>
		/// Convenience method that Loads a page and Queries off of the Collection.
		///	</summary>
		///
		///<param name="pageNumber">The 0 based page number.</param>
		///<param name="pageSize">The page size.</param>
		///<param name="columnName">The column name to sort by.</param>
		///<param name="direction">The table.Direction to sort by: ASC, DESC.</param>
		public virtual bool LoadPageByIdClientImportRuleTypeImportRuleStatus(long idClient, string importRuleType, string importRuleStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ImportRuleQuery query = new ImportRuleQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			query.Where
			    (
                    query.IdClient.Equal(idClient),
                    query.ImportRuleType.Equal(importRuleType),
                    query.ImportRuleStatus.Equal(importRuleStatus)
			    );

			return this.Load(query);
		}
		#endregion

		#region LoadByLoadByIdClientImportRuleTypeImportRuleStatus

		public virtual bool LoadByIdClientImportRuleTypeImportRuleStatus(long idClient, string importRuleType, string importRuleStatus)
		{
            // Dynamic SQL and stored-procedure connections both run the dynamic Where query.
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByIdClientImportRuleTypeImportRuleStatusDynamic(idClient, importRuleType, importRuleStatus);
            else
                return LoadByIdClientImportRuleTypeImportRuleStatusStoredProcedure(idClient, importRuleType, importRuleStatus);
		}

        private bool LoadByIdClientImportRuleTypeImportRuleStatusDynamic(long idClient, string importRuleType, string importRuleStatus)
        {
            ImportRuleQuery query = new ImportRuleQuery();

            query.Where
                (
                    query.IdClient == idClient, 
                    query.ImportRuleType == importRuleType, 
                    query.ImportRuleStatus == importRuleStatus
                );

			return this.Load(query);
        }

        private bool LoadByIdClientImportRuleTypeImportRuleStatusStoredProcedure(long idClient, string importRuleType, string importRuleStatus)
        {
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByIdClientImportRuleTypeImportRuleStatusDynamic(idClient, importRuleType, importRuleStatus);
        }		
		#endregion
		
		#endregion
		
		#region Dynamic Query Methods
		
		[BrowsableAttribute(false)]
		public ImportRuleQuery Query
		{
			get 
			{ 
				// The query is created lazily and wired to this collection once, so repeated reads
				// of Query share one instance.
				if (this.query == null)
				{
					this.query = new ImportRuleQuery();
					this.InitQuery(query);
				}
				return this.query; 
			}
		}
		
		public bool Load(ImportRuleQuery query)
		{
			DateTime start = DateTime.UtcNow;
			
			// Store the query first so that the Query getter below returns it and does not build a
			// new one.
			this.query = query;
			// A query that never forced a group takes the group set on the collection; otherwise
			// the query's group overwrites the collection's.
			if (this.query.forceDatabaseGroup == 0 && this.forceDatabaseGroup > 0)
			{
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			}
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			// InitQuery hooks OnQueryLoaded, so the loaded rows flow into this collection.
			this.InitQuery(this.query);
			bool retval = this.Query.Load();
			
			DateTime stop = DateTime.UtcNow;
            // The row count logged is this.Count after the load, so an empty result logs 0.
            ImportRule.LogDatabasePerformance(start, stop, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Force Database usage
			if ( forceDatabaseGroup > 0 )
			{
				foreach (ImportRule entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}

			return retval;
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ImportRuleQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		protected void InitQuery(ImportRuleQuery query)
		{
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(this.OnQueryLoaded);
			
			// A connection already set on the query is kept. Only a query without one borrows the
			// collection's connection, so a query's own ReadWriteDb or ForceDataBaseGroup choice
			// survives.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// EntitySpaces hands queries back through this hook; the cast assumes it is always an
			// ImportRuleQuery.
			this.InitQuery((ImportRuleQuery)query);
		}

        #endregion		
	}
}
