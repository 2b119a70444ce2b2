/*
 * Base collection of MergeDocuments rows. Its loaders build a MergeDocumentsQuery with paging,
 * ordering or a type and enabled filter and hand it to Load, where the query is cached, timed and
 * logged. Load merges a group forced on the collection with the query's own group and then pushes
 * the result onto each loaded entity, so members use it for their own later loads. The count
 * helpers run separate scalar queries instead of loading rows. Query, GetDynamicQuery and
 * HookupQuery all go through InitQuery, so the framework's load callback and a connection are
 * attached before use.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using EntitySpaces.Core;


namespace BusinessObjects
{
	[Serializable]
	abstract public class esMergeDocumentsCollection : esEntityCollection<MergeDocuments> 
	{
		public esMergeDocumentsCollection()
		{
			// The group is still 0 here; ForceDataBaseGroup, or a Load with a query that carries
			// its own group, changes it later.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "MergeDocuments", "Constructor");
		}

		/// <summary>
		/// Zero means none forced; Load both reads this value and overwrites it with the query's
		/// group.
		/// </summary>
		internal int forceDatabaseGroup;

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "MergeDocuments", "ForceDataBaseGroup");			
		}

		protected override IMetadata Meta
		{
			get
			{
				return MergeDocumentsMetadata.Meta();
			}
		}	
		
		protected override string GetCollectionName()
		{
			return "MergeDocumentsCollection";
		}

		#region Dynamic
		
		/// <summary>
		/// 	Populates a MergeDocumentsCollection with MergeDocuments records
		/// </summary>
		/// <param name="pageSize">the page size of the records to populate the object</param>
		/// <param name="pageNumber">the page number of the records to populate the object</param>		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Paged queries are built without a group of their own; Load applies the collection's
			// group to them when one has been forced.
			MergeDocumentsQuery query = new MergeDocumentsQuery();
			// The paging values are passed to the query unchanged and take effect when Load runs
			// the query.
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// An empty params array leaves the query unordered.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
						
			return this.Load( query );
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			MergeDocumentsQuery query = new MergeDocumentsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// An empty column name skips ordering.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
			
			return this.Load( query );
		}

		public virtual int GetRecordCount()
		{
			DateTime logQueryStarted = DateTime.UtcNow;

			MergeDocumentsQuery query = new MergeDocumentsQuery();
			// Called even when the group is 0, which replaces the query's SessionData.SQL1RO
			// connection name with a SessionData.SQL1 one; the filtered count below forces only a
			// positive group.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// CountAll makes ExecuteScalar return the row total instead of rows.
			query.es.CountAll = true;			
			int count = (int)query.ExecuteScalar();

			DateTime logQueryEnded = DateTime.UtcNow;
			MergeDocuments.LogDatabasePerformance(logQueryStarted, logQueryEnded, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}	
		
		public virtual bool LoadPageByMergeDocumentTypeMergeDocumentEnabled(string mergeDocumentType, bool mergeDocumentEnabled, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			MergeDocumentsQuery query = new MergeDocumentsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
					
			query.Where(query.MergeDocumentType == mergeDocumentType, query.MergeDocumentEnabled == mergeDocumentEnabled);
			
			return this.Load( query );
		}
	
		public virtual int GetRecordCountByMergeDocumentTypeMergeDocumentEnabled(string mergeDocumentType, bool mergeDocumentEnabled)
		{
			DateTime logQueryStarted = DateTime.UtcNow;
		
			MergeDocumentsQuery query = new MergeDocumentsQuery();
			// A group forced on the collection is copied onto the count query.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.MergeDocumentType == mergeDocumentType, query.MergeDocumentEnabled == mergeDocumentEnabled);
			int count = (int)query.ExecuteScalar();

			DateTime logQueryEnded = DateTime.UtcNow;
			MergeDocuments.LogDatabasePerformance(logQueryStarted, logQueryEnded, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}	

		
		public virtual bool LoadPageByMergeDocumentTypeMergeDocumentEnabled(string mergeDocumentType, bool mergeDocumentEnabled, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			MergeDocumentsQuery query = new MergeDocumentsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
			
			query.Where(query.MergeDocumentType == mergeDocumentType, query.MergeDocumentEnabled == mergeDocumentEnabled);
			
			return this.Load( query );
		}
      
		public virtual bool LoadByMergeDocumentTypeMergeDocumentEnabled(string mergeDocumentType, bool mergeDocumentEnabled)
		{
			// Branches on the access type of the collection's connection; both branches end in the
			// dynamic query.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByMergeDocumentTypeMergeDocumentEnabledDynamic(mergeDocumentType, mergeDocumentEnabled); 
			else 
				return LoadByMergeDocumentTypeMergeDocumentEnabledStoredProcedure(mergeDocumentType, mergeDocumentEnabled); 
		} 
		
		private bool LoadByMergeDocumentTypeMergeDocumentEnabledDynamic(string mergeDocumentType, bool mergeDocumentEnabled)
		{
			MergeDocumentsQuery query = new MergeDocumentsQuery(); 
		   
			query.Where(query.MergeDocumentType == mergeDocumentType, query.MergeDocumentEnabled == mergeDocumentEnabled);
			return this.Load(query);
		}
		
		
		private bool LoadByMergeDocumentTypeMergeDocumentEnabledStoredProcedure(string mergeDocumentType, bool mergeDocumentEnabled)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByMergeDocumentTypeMergeDocumentEnabledDynamic(mergeDocumentType, mergeDocumentEnabled);
		}

		#endregion
		
		[BrowsableAttribute( false )]
		public MergeDocumentsQuery Query
		{
			// Unlike the entity's Query, this one keeps the connection name from the query
			// constructor and takes the collection's connection from InitQuery only when it has
			// none.
			get
			{
				if (query == null)
				{
					query = new MergeDocumentsQuery();
					InitQuery(query);
				}
				
				return query;
			}
		}
		
		/// <summary>
		/// 	Loads a collection of MergeDocuments from the current query
		/// </summary>
		public bool Load(MergeDocumentsQuery query)
		{
			DateTime logQueryStarted = DateTime.UtcNow;
			
			this.query = query;  // cache off for requeries	
			
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group.
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// Collection 2 with query 0: the query is forced to 2. Collection 2 with query 3: the
			// collection becomes 3. Both 0: nothing is forced.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			InitQuery( this.query );
			
			// The query fills this collection through the OnLoadDelegate that InitQuery set.
			bool retVal = this.Query.Load();
			
			DateTime logQueryEnded = DateTime.UtcNow;
			// Logged with the number of rows now in the collection.
			MergeDocuments.LogDatabasePerformance(logQueryStarted, logQueryEnded, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			if (this.forceDatabaseGroup > 0)
			{
				// This will force the dbGroupEnum for subsequent loads
				foreach(MergeDocuments e in this)
				{
					// Rebuilds each member's connection name with the group, so a member's own
					// LoadByPrimaryKey query uses that group too.
					e.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return retVal;
		}
		
		/// <summary>
		/// Framework hook that returns the cached query, creating and wiring one if no Load has set
		/// it.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new MergeDocumentsQuery();
				InitQuery(query);
			}
			return query;
		}
		
		#region Query Logic
		
		protected void InitQuery(MergeDocumentsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				// Casts through IEntityCollection to reach the collection's connection.
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast requires a MergeDocumentsQuery; any other esDynamicQuery type throws
			// InvalidCastException.
			this.InitQuery((MergeDocumentsQuery)query);
		}
		#endregion
		
		/// <summary>
		/// Read by Query, GetDynamicQuery and Load's logging; each Load call replaces it.
		/// </summary>
		private MergeDocumentsQuery query;
	};
}
