/*
 * Loads pages, filtered sets and counts of Document rows into an EntitySpaces collection by
 * building a DocumentQuery for each request and handing it to Load. Load keeps that query as the
 * collection's current query and reconciles the database group between collection and query. It
 * then runs the load, logs its timing through Document.LogDatabasePerformance and pushes the group
 * onto every loaded entity. Count methods run a CountAll query through ExecuteScalar and log the
 * same way. Keyed loads choose dynamic SQL or a stored procedure from the connection's
 * SqlAccessType.
 */
using System;
using System.Data.Common;
using ES = EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esDocumentCollection : ES.esEntityCollection<Document>
	{		
		/// <summary>
		/// forceDatabaseGroup is still 0 here, because its initializer runs before the constructor
		/// body, so the connection name is first resolved with no group.
		/// </summary>
		public esDocumentCollection()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Document", "Constructor");
		}
		
		#region Force DatabaseGroup
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Stores the group and re-resolves the connection name at once. Load and the count methods
		/// later read the stored value for the queries they use.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Document", "ForceDataBaseGroup");
		}
		#endregion

		#region Query Logic
		protected override IMetadata Meta
		{
			get
			{
                return DocumentMetadata.Meta();
			}
		}
		
		protected override string GetCollectionName()
		{
			return "DocumentCollection";
		}	
		
		/// <summary>
		/// Paged load with no filter; an empty orderByItem array leaves the query unordered. The
		/// group is applied later, inside Load.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			DocumentQuery query = new DocumentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}
        
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			DocumentQuery query = new DocumentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only an empty string skips ordering; any other value is passed to OrderBy as a
			// column name.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}			                

			return this.Load(query);
		}		
		
		/// <summary>
		/// The ExecuteScalar result, cast to int, is the row count that is logged and returned.
		/// Unlike the filtered counts, this one calls ForceDataBaseGroup even for group 0. That
		/// call renames the query's connection with SQL1 in place of the SQL1RO name the query
		/// constructor chose.
		/// </summary>
		public virtual int GetRecordCount()
		{
			System.DateTime start = System.DateTime.UtcNow;

            DocumentQuery query = new DocumentQuery();
			// This count copies the collection's group onto the fresh query, as do the filtered
			// counts below.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			int error = (int)query.ExecuteScalar();
            			
			System.DateTime end = System.DateTime.UtcNow;
			// The logged statement is read from the collection's Query property, which creates and
			// initializes a query if none has been loaded yet.
			Document.LogDatabasePerformance(start, end, QueryTypes.RecordCount, error, Query.es.LastQuery);     
			return error;
		}

		
		/// <summary>
		/// Paged load filtered on both DocumentPK and DocumentTable, passed together in one Where
		/// call.
		/// </summary>
		public virtual bool LoadPageByDocumentPKDocumentTable(long documentPK, string documentTable, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			DocumentQuery query = new DocumentQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}			                

			query.Where(query.DocumentPK.Equal(documentPK), query.DocumentTable.Equal(documentTable));
			
			return this.Load(query);
		}
		
		public virtual int GetRecordCountByDocumentPKDocumentTable(long documentPK, string documentTable)
		{
			System.DateTime start = System.DateTime.UtcNow;

            DocumentQuery query = new DocumentQuery();
			// The group is copied only when it is positive. With group 0, the query keeps the
			// connection its own constructor chose.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.DocumentPK.Equal(documentPK), query.DocumentTable.Equal(documentTable));
			int error = (int)query.ExecuteScalar();
            			
			System.DateTime end = System.DateTime.UtcNow;
			Document.LogDatabasePerformance(start, end, QueryTypes.RecordCount, error, Query.es.LastQuery);     
			return error;
		}
		
		public virtual bool LoadPageByDocumentPKDocumentTable(long documentPK, string documentTable, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			DocumentQuery query = new DocumentQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}			                

			query.Where(query.DocumentPK.Equal(documentPK), query.DocumentTable.Equal(documentTable));

			return this.Load(query);
		}		
		
		/// <summary>
		/// Dynamic SQL builds a query; every other access type calls the stored procedure.
		/// </summary>
		public virtual bool LoadByDocumentPKDocumentTable(long documentPK, string documentTable)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByDocumentPKDocumentTableDynamic(documentPK, documentTable);
			}
			else
			{
				return this.LoadByDocumentPKDocumentTableStoredProcedure(documentPK, documentTable);
			}			
		}
		
        private bool LoadByDocumentPKDocumentTableDynamic(long documentPK, string documentTable)
		{
			DocumentQuery query = new DocumentQuery();
			query.Where(query.DocumentPK == documentPK, query.DocumentTable == documentTable);
			
			return Load(query);
		}
		
		private bool LoadByDocumentPKDocumentTableStoredProcedure(long documentPK, string documentTable)
		{
			esParameters parms = new esParameters();
			parms.Add("DocumentPK", documentPK);
			parms.Add("DocumentTable", documentTable);
			
			// Parameters are added by name and passed to the procedure named in
			// es.spLoadByPrimaryKey.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
				
		/// <summary>
		/// Same shape as the DocumentPK/DocumentTable paged load, filtered instead on
		/// DocumentTable, DocumentTag and DocumentStatus.
		/// </summary>
		public virtual bool LoadPageByDocumentTableDocumentTagDocumentStatus(string documentTable, string documentTag, int documentStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			DocumentQuery query = new DocumentQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}			                

			query.Where(query.DocumentTable.Equal(documentTable), query.DocumentTag.Equal(documentTag), query.DocumentStatus.Equal(documentStatus));
			
			return this.Load(query);
		}
		
		public virtual int GetRecordCountByDocumentTableDocumentTagDocumentStatus(string documentTable, string documentTag, int documentStatus)
		{
			System.DateTime start = System.DateTime.UtcNow;

            DocumentQuery query = new DocumentQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.DocumentTable.Equal(documentTable), query.DocumentTag.Equal(documentTag), query.DocumentStatus.Equal(documentStatus));
			int error = (int)query.ExecuteScalar();
            			
			System.DateTime end = System.DateTime.UtcNow;
			Document.LogDatabasePerformance(start, end, QueryTypes.RecordCount, error, Query.es.LastQuery);     
			return error;
		}
		
		public virtual bool LoadPageByDocumentTableDocumentTagDocumentStatus(string documentTable, string documentTag, int documentStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			DocumentQuery query = new DocumentQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}			                

			query.Where(query.DocumentTable.Equal(documentTable), query.DocumentTag.Equal(documentTag), query.DocumentStatus.Equal(documentStatus));

			return this.Load(query);
		}		
		
		public virtual bool LoadByDocumentTableDocumentTagDocumentStatus(string documentTable, string documentTag, int documentStatus)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByDocumentTableDocumentTagDocumentStatusDynamic(documentTable, documentTag, documentStatus);
			}
			else
			{
				return this.LoadByDocumentTableDocumentTagDocumentStatusStoredProcedure(documentTable, documentTag, documentStatus);
			}			
		}
		
        private bool LoadByDocumentTableDocumentTagDocumentStatusDynamic(string documentTable, string documentTag, int documentStatus)
		{
			DocumentQuery query = new DocumentQuery();
			query.Where(query.DocumentTable == documentTable, query.DocumentTag == documentTag, query.DocumentStatus == documentStatus);
			
			return Load(query);
		}
		
		private bool LoadByDocumentTableDocumentTagDocumentStatusStoredProcedure(string documentTable, string documentTag, int documentStatus)
		{
			esParameters parms = new esParameters();
			parms.Add("DocumentTable", documentTable);
			parms.Add("DocumentTag", documentTag);
			parms.Add("DocumentStatus", documentStatus);
			
			// Like the two-key variant, this calls the procedure in es.spLoadByPrimaryKey, here
			// with three named parameters.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
				
		/// <summary>
		/// Creates a query on first read and wires it through InitQuery. After Load(query), it
		/// returns the query Load received.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public DocumentQuery Query
		{
			get
			{
				if(null == query)
				{
					query = new DocumentQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}
		
		private DocumentQuery query;

		
		/// <summary>
		/// Example: collection group 3 with query group 0 gives the query group 3; the collection
		/// stays 3, and each loaded Document is forced to 3. Collection group 0 with query group 2
		/// leaves the query unchanged, and the collection becomes 2. When both are 0, no entity is
		/// touched.
		/// </summary>
		public bool Load(DocumentQuery query)
		{
			System.DateTime start = System.DateTime.UtcNow;

			this.query = query;
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group.
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			// Query now returns this.query, so this runs the passed query, whose load callback
			// InitQuery set to OnQueryLoaded.
			bool error = this.Query.Load();
			
			System.DateTime end = System.DateTime.UtcNow;
			// The result count logged is the number of entities now in the collection.
			Document.LogDatabasePerformance(start, end, QueryTypes.Load, this.Count, Query.es.LastQuery);     						

			if (this.forceDatabaseGroup > 0)
			{
				foreach (Document entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}	
						
			return error;
		}
		
		/// <summary>
		/// Uses the same lazy creation as the Query property, so both return the one shared query
		/// object.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
		    if(null == query)
		    {
				query = new DocumentQuery();
				this.InitQuery(query);
			}
		    return query;
		}


		/// <summary>
		/// Sets OnQueryLoaded as the query's load callback. The query gets the collection's
		/// connection only if it has none; a query that already has a connection keeps it.
		/// </summary>
		protected void InitQuery(DocumentQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((ES.IEntityCollection)this).Connection;
			}
        }
		
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any query that is not a DocumentQuery.
			this.InitQuery((DocumentQuery)query);
		}
		#endregion
	}
}
