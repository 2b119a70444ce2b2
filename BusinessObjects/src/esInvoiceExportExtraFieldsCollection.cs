using System;
using System.Data;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Collection of extra-field rows. Its connection follows the forced database group in the same
	/// way as the single entity.
	/// </summary>
	[Serializable]
	abstract public class esInvoiceExportExtraFieldsCollection : esEntityCollection< InvoiceExportExtraFields >
	{
		#region Convenience Methods
		internal Int32 forceDatabaseGroup = 0;
		
		private InvoiceExportExtraFieldsQuery query;
		
		public esInvoiceExportExtraFieldsCollection()
		{
			// Resolved with group 0 at construction. Load replaces the group with the one carried
			// by the query.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "InvoiceExportExtraFields", "Constructor");
		}
		public void ForceDataBaseGroup(Int32 databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "InvoiceExportExtraFields", "ForceDataBaseGroup");
		}
		#endregion
		
		#region IMetaData and IEntity Interface Implementations
		
		protected override IMetadata Meta
		{
			get { return InvoiceExportExtraFieldsMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{ 
			return "InvoiceExportExtraFieldsCollection"; 
		}
		
		
		/// <summary>
		/// Loads <c>@InvoiceExportExtraFieldsCollection</c> object by executing a paramatised DynamicQuery that specifies paging and sorting.
		/// </summary>
		public virtual Boolean LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// This query carries no group; Load gives it the collection's forced group.
			InvoiceExportExtraFieldsQuery query = new InvoiceExportExtraFieldsQuery();
			
			query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
			
			// Without order items the database decides the row order, so pages may not be stable.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
            
			return Load(query);
		}
		
		/// <summary>
		/// Loads <c>@InvoiceExportExtraFieldsCollection</c> object by executing a paramatised DynamicQuery that specifies paging and one sorting column.
		/// </summary>
		public virtual Boolean LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			InvoiceExportExtraFieldsQuery query = new InvoiceExportExtraFieldsQuery();
			
			query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            
			// Only an exact empty string skips sorting; a null column name goes on to OrderBy.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName,direction);
			}
            
			return Load(query);
		}

		/// <summary>
		/// Gets the record count by calling ExecuteScalar on a new Dynamic Query object.
		/// </summary>
		/// <returns>An integer value representing the record count for the given query.</returns>
		public virtual int GetRecordCount()
		{
            DateTime before = DateTime.UtcNow;

			InvoiceExportExtraFieldsQuery query = new InvoiceExportExtraFieldsQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			// CountAll makes ExecuteScalar return the row count. The cast assumes the database
			// returns Int32.
			query.es.CountAll = true;
			Int32 count = (Int32)query.ExecuteScalar();
		
            DateTime after = DateTime.UtcNow;
            // The logged SQL comes from the cached Query object, not from the count query run
            // above.
            InvoiceExportExtraFields.LogDatabasePerformance(before, after, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		#region LoadPageByIdClientIdExportRule

		/// <summary>
		/// Loads <c>@InvoiceExportExtraFieldsCollection</c> object by executing a paramatised DynamicQuery that specifies paging and sorting.
		/// </summary>
		public virtual Boolean LoadPageByIdClientIdExportRule(Int64 idClient, Int64 idExportRule, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			InvoiceExportExtraFieldsQuery query = new InvoiceExportExtraFieldsQuery();
			
			query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
            			
			// Both conditions must match. A client or rule that is not present gives an empty page
			// and a count of 0.
			query.Where(query.IdClient == idClient, query.IdExportRule == idExportRule);
            
			return Load(query);
		}
		
		/// <summary>
		/// Gets the record count by calling ExecuteScalar on a new Dynamic Query object.
		/// </summary>
		/// <returns>An integer value representing the record count for the given client and export rule.</returns>
		public virtual int GetRecordCountByIdClientIdExportRule(Int64 idClient, Int64 idExportRule)
		{
            DateTime before = DateTime.UtcNow;

			InvoiceExportExtraFieldsQuery query = new InvoiceExportExtraFieldsQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdClient == idClient, query.IdExportRule == idExportRule);
			Int32 count = (Int32)query.ExecuteScalar();
		
            DateTime after = DateTime.UtcNow;
            InvoiceExportExtraFields.LogDatabasePerformance(before, after, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Loads <c>@InvoiceExportExtraFieldsCollection</c> object by executing a paramatised DynamicQuery that specifies paging and one sorting column.
		/// </summary>
		public virtual Boolean LoadPageByIdClientIdExportRule(Int64 idClient, Int64 idExportRule, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			InvoiceExportExtraFieldsQuery query = new InvoiceExportExtraFieldsQuery();
			
			query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName,direction);
			}
            
			query.Where(query.IdClient.Equal(idClient), query.IdExportRule.Equal(idExportRule));
						
			return Load(query);
		}		
		#endregion
				

		#region LoadByIdClientIdExportRule

		/// <summary>
		/// 	Loads an entity collection based on the currently set non-derived 
		/// 	primary keys within the entity using esDynamicQuery.
		/// /// </summary>
		/// <returns>True if successful, false if failed to load</returns>
		public virtual bool LoadByIdClientIdExportRule(Int64 idClient, Int64 idExportRule)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdClientIdExportRuleDynamic(idClient, idExportRule);
			else
				return LoadByIdClientIdExportRuleStoredProcedure(idClient, idExportRule);
		}
		
		/// <summary>
		/// 	Loads an entity collection based on the currently set non-derived 
		/// 	primary keys within the entity using esDynamicQuery.
		/// </summary>
		/// <returns>True if successful, false if failed to load</returns>
				
		private bool LoadByIdClientIdExportRuleDynamic(Int64 idClient, Int64 idExportRule)
		{
			InvoiceExportExtraFieldsQuery query = new InvoiceExportExtraFieldsQuery();
			query.Where(query.IdClient == idClient, query.IdExportRule == idExportRule);
			return Load(query);
		}
		
		/// <summary>
		/// 	Loads an entity collection based on the currently set non-derived 
		/// 	primary keys within the entity using a stored procedure.
		/// </summary>
		/// <returns>True if successful, false if failed to load</returns>
		private bool LoadByIdClientIdExportRuleStoredProcedure(Int64 idClient, Int64 idExportRule)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClient",idClient);
			parms.Add("IdExportRule",idExportRule);
			// Uses the primary key procedure name, but passes client and rule parameters.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#endregion
		
		[BrowsableAttribute( false )]
		public InvoiceExportExtraFieldsQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new InvoiceExportExtraFieldsQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}

		#region QueryLoader Methods

		public bool Load(InvoiceExportExtraFieldsQuery query)
		{
			DateTime before = DateTime.UtcNow;
			this.query = query;
			
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group, so the loaded entities below follow the
			// database the query used.
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			this.InitQuery(this.query);
			bool retVal = Query.Load();
            DateTime after = DateTime.UtcNow;
            InvoiceExportExtraFields.LogDatabasePerformance(before, after, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// A group of 0 is the default, so only a forced group is pushed to each loaded entity.
			// This makes later saves and reloads go to the same database.
			if (this.forceDatabaseGroup > 0)
			{
                foreach (InvoiceExportExtraFields entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup); 
                }
			}
			
			return retVal;
		}
		#region Dynamic Query Sub-Methods

		
		/// <summary>
		/// Called by the base collection when it needs a query. It reuses the cached one so that
		/// filters set through Query are kept.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new InvoiceExportExtraFieldsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		protected void InitQuery(InvoiceExportExtraFieldsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
				query.es2.Connection = this.es.Connection;
		}
		#endregion
		
		/// <summary>
		/// Gives queries attached by the base class the same load callback and connection as
		/// queries made here.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((InvoiceExportExtraFieldsQuery)query);
		}
		#endregion
		
	}
}
