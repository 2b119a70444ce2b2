/*
 * Loads Form entities into a collection through FormQuery objects, supporting paged loads, loads
 * filtered by IdClient and FormStatus, and record counts. Every load goes through Load, which
 * makes the given query the collection's current one, hooks it to the collection's callback and
 * connection, and runs it. Load then logs the timing with Form.LogDatabasePerformance and passes
 * any forced database group on to each loaded entity. The collection's connection name comes from
 * SessionData using SQL1 and forceDatabaseGroup, and Load replaces that field with the group
 * carried by the query.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;


namespace BusinessObjects
{
	[Serializable]
	public abstract class esFormCollection : esEntityCollection<BusinessObjects.Form>
	{
		/// <summary>
		/// A value of 0 means no group is forced; Load and GetRecordCountByIdClientFormStatus act
		/// on it only when it is greater than 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		private FormQuery query;

		public esFormCollection()
		{
			#region Connection Name Tests

			// The field initializer has already run, so the group passed here is 0.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Form", "Constructor");

			#endregion
		}

		/// <summary>
		/// This changes the collection's connection, but Load copies the group from the query it
		/// runs. A fresh FormQuery, like those built by LoadPageBy, therefore resets the field to
		/// 0; set the group on the query too if it must survive a load.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Form", "ForceDataBaseGroup");
		}

		#region Meta Interface Properties
		protected override IMetadata Meta
		{
			get { return FormMetadata.Meta(); }
		}
		
		protected override string GetCollectionName()
		{
			return "FormCollection";
		}
		#endregion
		
		#region LoadPageBy - Paging Load Methods
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem) 
		{
			var query = new FormQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// With no order items, no OrderBy is added to the query.
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			return this.Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{
			var query = new FormQuery();
			query.es.PageSize     = pageSize;
			query.es.PageNumber   = pageNumber;

			// An empty column name leaves the query without an OrderBy.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}
		#endregion
		
		#region Get Record Count Methods
		
		/// <summary>
		/// Counts rows with a separate query, so the collection's current query is not replaced.
		/// CountAll makes ExecuteScalar return the count, which is cast to int.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;

			FormQuery query = new FormQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			int result = (int)query.ExecuteScalar();

			DateTime stop = DateTime.UtcNow;
			Form.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, result, this.Query.es.LastQuery);

			return (int)result;
		}
		#endregion
		
		#region LoadPageByIdClientFormStatus - Paging Load Methods
		
		public virtual bool LoadPageByIdClientFormStatus(long idClient, int formStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem) 
		{
			var query = new FormQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where(query.IdClient == idClient, query.FormStatus == formStatus);
			
			return this.Load(query);
		}
		
		public virtual int GetRecordCountByIdClientFormStatus(long idClient, int formStatus)
		{
			DateTime start = DateTime.UtcNow;

			FormQuery query = new FormQuery();
			// The group is applied here only when one is forced.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// Filters on both IdClient and FormStatus, the same conditions that the paged and
			// unpaged loads use.
			query.Where(query.IdClient == idClient, query.FormStatus == formStatus);
			int result = (int)query.ExecuteScalar();

			DateTime stop = DateTime.UtcNow;
			Form.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, result, this.Query.es.LastQuery);

			return (int)result;
		}
		
		public virtual bool LoadPageByIdClientFormStatus(long idClient, int formStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{
			var query = new FormQuery();
			query.es.PageSize     = pageSize;
			query.es.PageNumber   = pageNumber;

			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.IdClient == idClient, query.FormStatus == formStatus);

			return this.Load(query);
		}
		#endregion
		
		#region LoadByIdClientFormStatus

		public virtual bool LoadByIdClientFormStatus(long idClient, int formStatus)
		{
			// Dynamic SQL and stored-procedure connections both run the dynamic query.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientFormStatusDynamic(idClient, formStatus);
			else
				return this.LoadByIdClientFormStatusStoredProcedure(idClient, formStatus);
		}

		private bool LoadByIdClientFormStatusDynamic(long idClient, int formStatus)
		{
			FormQuery query = new FormQuery();
					 
			query.Where(query.IdClient == idClient, query.FormStatus == formStatus);
					 
			return this.Load(query);
		}

		private bool LoadByIdClientFormStatusStoredProcedure(long idClient, int formStatus)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByIdClientFormStatusDynamic(idClient, formStatus);
		} 

		#endregion
		

		/// <summary>
		/// Hidden from designers. The getter creates and initializes a query on first use, and
		/// after Load it returns the query that was loaded.
		/// </summary>
		[BrowsableAttribute( false )]
		public FormQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new FormQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		public bool Load(FormQuery query)
		{
			DateTime start = DateTime.UtcNow; 
			
			// The query is stored before InitQuery and Query.Load run, so the Query getter returns
			// this query rather than building a new one.
			this.query = query;
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool retVal = Query.Load();
		
			DateTime stop = DateTime.UtcNow;
			// Logs the elapsed UTC time along with the number of entities now in the collection.
			Form.LogDatabasePerformance(start, stop, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Each loaded entity receives the forced group; with 0, the entities are left as they
			// were loaded.
			if(this.forceDatabaseGroup > 0)
			{
				foreach(Form entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return retVal;
		}

		#region GetDynamicQuery
		
		/// <summary>
		/// Uses the same lazy creation as the Query getter, so both return one shared instance.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new FormQuery();
				this.InitQuery(query);
			}
			return query;
		}
		#endregion

		/// <summary>
		/// Routes loaded rows to OnQueryLoaded. The collection's connection is given to the query
		/// only when it has none, so a connection already set on the query is kept.
		/// </summary>
		protected void InitQuery(FormQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection; 
			}			
		}
	
		/// <summary>
		/// The cast throws InvalidCastException for a query that is not a FormQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((FormQuery)query);
		}
	}
}
