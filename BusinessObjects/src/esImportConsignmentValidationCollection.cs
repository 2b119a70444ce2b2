using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esImportConsignmentValidationCollection : esEntityCollection<ImportConsignmentValidation>
	{
		public esImportConsignmentValidationCollection()
		{
	  		// The collection starts on the read-write SQL1 connection with no forced group, unlike
	  		// the query class, which starts read-only.
	  		this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ImportConsignmentValidation", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
	  		this.forceDatabaseGroup = databaseGroupEnumVal;
	  		this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ImportConsignmentValidation", "ForceDataBaseGroup");
		}

		internal int forceDatabaseGroup = 0;
	
		protected override IMetadata Meta
		{
			get
			{
				return ImportConsignmentValidationMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "ImportConsignmentValidationCollection";
		}	
		
		
		/// <summary>
		/// Loads a page of rows from the database
		/// </summary>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		/// <returns>true on success, false on failure</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ImportConsignmentValidationQuery query = new ImportConsignmentValidationQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// An empty orderByItem array leaves the order to the database, so page contents
			// between calls are not guaranteed stable.
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}
		
		/// <summary>
		/// Loads a page of rows from the database
		/// </summary>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns>true on success, false on failure</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ImportConsignmentValidationQuery query = new ImportConsignmentValidationQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Only an exactly empty string skips ordering; a null columnName is still passed to
			// OrderBy.
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			return this.Load(query);
		}

		/// <summary>
		/// Gets the record count of a collection in the database.
		/// </summary>
		/// <returns>Number of records in database</returns>
		public virtual int GetRecordCount()
		{
		  	DateTime timer = DateTime.UtcNow;
			ImportConsignmentValidationQuery query = new ImportConsignmentValidationQuery();
			// This is the only count method that passes the collection's forced group to its
			// query; the filtered counts below run on the query's default read-only connection.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// The cast assumes the scalar is a non-null int; a count query returns zero rather
			// than null for an empty table.
			int count = (int) query.ExecuteScalar();
			DateTime dbTime = DateTime.UtcNow;
			ImportConsignmentValidation.LogDatabasePerformance(timer, dbTime, DataAccess.QueryTypes.RecordCount, count, query.es.LastQuery);
			return count;			
					
		}

		#region IdImportFile_IdFk - Foreign Keys

		/// <summary>
		/// Loads a page of rows from the database
		/// </summary>
		/// <param name="idImportFile"></param>
		/// <param name="idFk"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		/// <returns>true on success, false on failure</returns>
	 
		public virtual bool LoadPageByIdImportFileIdFk(long idImportFile, long idFk, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ImportConsignmentValidationQuery query = new ImportConsignmentValidationQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
		
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			// Both conditions are ANDed; rows with a null IdImportFile or IdFk never match.
			query.Where(query.IdImportFile.Equal(idImportFile) , query.IdFk.Equal(idFk) );
			return this.Load(query);
		}

		/// <summary>
		/// Gets the record count for the given IdImportFile and IdFk
		/// </summary>
		/// <param name="idImportFile"></param>
		/// <param name="idFk"></param>
		/// <returns>Number of records in database</returns>
		public virtual int GetRecordCountByIdImportFileIdFk(long idImportFile, long idFk)
		{
			DateTime timer = DateTime.UtcNow;
			ImportConsignmentValidationQuery query = new ImportConsignmentValidationQuery();
			query.es.CountAll = true;
			query.Where(query.IdImportFile.Equal(idImportFile) , query.IdFk.Equal(idFk) );
			int count = (int)query.ExecuteScalar();
			DateTime dbTime = DateTime.UtcNow;
			ImportConsignmentValidation.LogDatabasePerformance(timer, dbTime, DataAccess.QueryTypes.RecordCount, count, query.es.LastQuery);
			return count;			
					
		}

		/// <summary>
		/// Loads a page of rows from the database
		/// </summary>
		/// <param name="idImportFile"></param>
		/// <param name="idFk"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns>true on success, false on failure</returns>
		public virtual bool LoadPageByIdImportFileIdFk(long idImportFile, long idFk, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ImportConsignmentValidationQuery query = new ImportConsignmentValidationQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.IdImportFile.Equal(idImportFile) , query.IdFk.Equal(idFk) );
			return this.Load(query);
		}

		/// <summary>
		/// Loads the rows with the given IdImportFile and IdFk.
		/// </summary>
		/// <param name="idImportFile"></param>
		/// <param name="idFk"></param>
		/// <returns>true on success, false on failure</returns>
		public virtual bool LoadByIdImportFileIdFk(long idImportFile, long idFk)
		{				
			// Any access type other than DynamicSQL takes the stored procedure path.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdImportFileIdFkDynamic(idImportFile, idFk);
			else
				return this.LoadByIdImportFileIdFkStoredProcedure(idImportFile, idFk);
		}
		
		private bool LoadByIdImportFileIdFkDynamic(long idImportFile, long idFk)
		{
			ImportConsignmentValidationQuery query = new ImportConsignmentValidationQuery();
			query.Where(query.IdImportFile == idImportFile, query.IdFk == idFk );
			return this.Load(query);
		}
		
		private bool LoadByIdImportFileIdFkStoredProcedure(long idImportFile, long idFk)
		{
		    esParameters parms = new esParameters();
			parms.Add("IdImportFile", idImportFile);			parms.Add("IdFk", idFk);
			// This passes the filter columns to the primary-key load procedure, so the procedure
			// must accept these parameter names.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion

		#region IdFkImportRuleType - Foreign Keys

		/// <summary>
		/// Loads a page of rows from the database
		/// </summary>
		/// <param name="idFk"></param>
		/// <param name="importRuleType"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		/// <returns>true on success, false on failure</returns>
	 
		public virtual bool LoadPageByIdFkImportRuleType(long idFk, int importRuleType, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ImportConsignmentValidationQuery query = new ImportConsignmentValidationQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
		
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			query.Where(query.IdFk.Equal(idFk) , query.ImportRuleType.Equal(importRuleType) );
			return this.Load(query);
		}

		/// <summary>
		/// Gets the record count for the given IdFk and ImportRuleType
		/// </summary>
		/// <param name="idFk"></param>
		/// <param name="importRuleType"></param>
		/// <returns>Number of records in database</returns>
		public virtual int GetRecordCountByIdFkImportRuleType(long idFk, int importRuleType)
		{
			DateTime timer = DateTime.UtcNow;
			ImportConsignmentValidationQuery query = new ImportConsignmentValidationQuery();
			query.es.CountAll = true;
			query.Where(query.IdFk.Equal(idFk) , query.ImportRuleType.Equal(importRuleType) );
			int count = (int)query.ExecuteScalar();
			DateTime dbTime = DateTime.UtcNow;
			ImportConsignmentValidation.LogDatabasePerformance(timer, dbTime, DataAccess.QueryTypes.RecordCount, count, query.es.LastQuery);
			return count;			
					
		}

		/// <summary>
		/// Loads a page of rows from the database
		/// </summary>
		/// <param name="idFk"></param>
		/// <param name="importRuleType"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns>true on success, false on failure</returns>
		public virtual bool LoadPageByIdFkImportRuleType(long idFk, int importRuleType, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ImportConsignmentValidationQuery query = new ImportConsignmentValidationQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.IdFk.Equal(idFk) , query.ImportRuleType.Equal(importRuleType) );
			return this.Load(query);
		}

		/// <summary>
		/// Loads the rows with the given IdFk and ImportRuleType.
		/// </summary>
		/// <param name="idFk"></param>
		/// <param name="importRuleType"></param>
		/// <returns>true on success, false on failure</returns>
		public virtual bool LoadByIdFkImportRuleType(long idFk, int importRuleType)
		{				
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdFkImportRuleTypeDynamic(idFk, importRuleType);
			else
				return this.LoadByIdFkImportRuleTypeStoredProcedure(idFk, importRuleType);
		}
		
		private bool LoadByIdFkImportRuleTypeDynamic(long idFk, int importRuleType)
		{
			ImportConsignmentValidationQuery query = new ImportConsignmentValidationQuery();
			query.Where(query.IdFk == idFk, query.ImportRuleType == importRuleType );
			return this.Load(query);
		}
		
		private bool LoadByIdFkImportRuleTypeStoredProcedure(long idFk, int importRuleType)
		{
		    esParameters parms = new esParameters();
			parms.Add("IdFk", idFk);			parms.Add("ImportRuleType", importRuleType);
			// Same primary-key load procedure as the other stored procedure paths, called here
			// with IdFk and ImportRuleType.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion

		#region IdConsignmentImportValidationStatus - Foreign Keys

		/// <summary>
		/// Loads a page of rows from the database
		/// </summary>
		/// <param name="idConsignment"></param>
		/// <param name="importValidationStatus"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		/// <returns>true on success, false on failure</returns>
	 
		public virtual bool LoadPageByIdConsignmentImportValidationStatus(long idConsignment, int importValidationStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ImportConsignmentValidationQuery query = new ImportConsignmentValidationQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
		
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			query.Where(query.IdConsignment.Equal(idConsignment) , query.ImportValidationStatus.Equal(importValidationStatus) );
			return this.Load(query);
		}

		/// <summary>
		/// Gets the record count for the given IdConsignment and ImportValidationStatus
		/// </summary>
		/// <param name="idConsignment"></param>
		/// <param name="importValidationStatus"></param>
		/// <returns>Number of records in database</returns>
		public virtual int GetRecordCountByIdConsignmentImportValidationStatus(long idConsignment, int importValidationStatus)
		{
			DateTime timer = DateTime.UtcNow;
			ImportConsignmentValidationQuery query = new ImportConsignmentValidationQuery();
			query.es.CountAll = true;
			query.Where(query.IdConsignment.Equal(idConsignment) , query.ImportValidationStatus.Equal(importValidationStatus) );
			int count = (int)query.ExecuteScalar();
			DateTime dbTime = DateTime.UtcNow;
			ImportConsignmentValidation.LogDatabasePerformance(timer, dbTime, DataAccess.QueryTypes.RecordCount, count, query.es.LastQuery);
			return count;			
					
		}

		/// <summary>
		/// Loads a page of rows from the database
		/// </summary>
		/// <param name="idConsignment"></param>
		/// <param name="importValidationStatus"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns>true on success, false on failure</returns>
		public virtual bool LoadPageByIdConsignmentImportValidationStatus(long idConsignment, int importValidationStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ImportConsignmentValidationQuery query = new ImportConsignmentValidationQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.IdConsignment.Equal(idConsignment) , query.ImportValidationStatus.Equal(importValidationStatus) );
			return this.Load(query);
		}

		/// <summary>
		/// Loads the rows with the given IdConsignment and ImportValidationStatus.
		/// </summary>
		/// <param name="idConsignment"></param>
		/// <param name="importValidationStatus"></param>
		/// <returns>true on success, false on failure</returns>
		public virtual bool LoadByIdConsignmentImportValidationStatus(long idConsignment, int importValidationStatus)
		{				
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdConsignmentImportValidationStatusDynamic(idConsignment, importValidationStatus);
			else
				return this.LoadByIdConsignmentImportValidationStatusStoredProcedure(idConsignment, importValidationStatus);
		}
		
		private bool LoadByIdConsignmentImportValidationStatusDynamic(long idConsignment, int importValidationStatus)
		{
			ImportConsignmentValidationQuery query = new ImportConsignmentValidationQuery();
			query.Where(query.IdConsignment == idConsignment, query.ImportValidationStatus == importValidationStatus );
			return this.Load(query);
		}
		
		private bool LoadByIdConsignmentImportValidationStatusStoredProcedure(long idConsignment, int importValidationStatus)
		{
		    esParameters parms = new esParameters();
			parms.Add("IdConsignment", idConsignment);			parms.Add("ImportValidationStatus", importValidationStatus);
			// Same primary-key load procedure, called here with IdConsignment and
			// ImportValidationStatus.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
				
		#region Dynamic Query Engine Methods
		
		private ImportConsignmentValidationQuery query;
		
		[BrowsableAttribute(false)]
		public ImportConsignmentValidationQuery Query
		{
			get
			{
				// Created lazily and cached; Load replaces it with the caller's query.
				if(this.query == null)
				{
					this.query = new ImportConsignmentValidationQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		public bool Load(ImportConsignmentValidationQuery query)
		{
		  	DateTime timer = DateTime.UtcNow;
			// The passed query replaces the cached one, so the Query property and later loads
			// reuse its filters, paging and connection.
			this.query = query;
			// The forced group comes from the query, not from this collection, so a group set on
			// the collection is overwritten by whatever the query carries, including zero.
			this.forceDatabaseGroup = query.forceDatabaseGroup;
			// InitQuery wires the load callback and only fills in the collection's connection when
			// the query has none, so a connection chosen on the query wins.
			this.InitQuery(this.query);
			bool success = this.Query.Load();
			DateTime dbTime = DateTime.UtcNow;
			// The count logged is the rows now held in the collection, taken after the load.
			ImportConsignmentValidation.LogDatabasePerformance(timer, dbTime, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Zero means no forced group; only a positive group is pushed down so that saves from
			// each loaded entity go to the same database group.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (ImportConsignmentValidation entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			
			return success;
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new ImportConsignmentValidationQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		
		protected void InitQuery(ImportConsignmentValidationQuery query)
		{
		 	query.OnLoadDelegate = OnQueryLoaded;

			// A connection already set on the query, such as read-only or a forced group, is kept.
			if(!query.es2.HasConnection)
			{
	  			query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ImportConsignmentValidationQuery)query);			
		}			
		#endregion	
	
	}
}
