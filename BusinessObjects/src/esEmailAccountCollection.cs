/*
 * Loads sets of EmailAccount rows into a typed EntitySpaces collection. Each load method builds a
 * new EmailAccountQuery with paging, ordering or a filter on EmailAccountPreviousAddress, then
 * hands it to Load. Load caches the query, wires it through InitQuery and times the load. When a
 * database group is set, it also pushes that group onto every loaded entity. The count methods run
 * a query with CountAll set and log their timing the same way.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esEmailAccountCollection : esEntityCollection<EmailAccount>
	{
		/// <summary>
		/// Group taken from the last loaded query and forced onto the loaded entities.
		/// ForceDataBaseGroup also sets it and resolves the connection name again.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esEmailAccountCollection()
		{
			// Resolved with group 0, because the field initializer has already run.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "EmailAccount", "Constructor");
		}

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "EmailAccount", "ForceDataBaseGroup");
        }
		
		override protected IMetadata Meta
		{
			get
			{
				return EmailAccountMetadata.Meta();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns>EmailAccountCollection</returns>
		protected override string GetCollectionName()
		{
			return "EmailAccountCollection";
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			EmailAccountQuery query = new EmailAccountQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Order is applied only when items are given. An empty array leaves the query
			// unordered.
			if (orderByItem.Length > 0) query.OrderBy(orderByItem);
			return this.Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			EmailAccountQuery query = new EmailAccountQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Ordering is skipped only for an empty column name.
			if (columnName != String.Empty) query.OrderBy(columnName, direction);
			return this.Load(query);
			
		}

		public virtual int GetRecordCount()
		{
			DateTime before = DateTime.UtcNow;
			
			EmailAccountQuery query = new EmailAccountQuery();
			// Forced before counting, so the count resolves its connection with this collection's
			// group.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// The scalar is unboxed as int, so it must come back as a boxed Int32.
			int count = (int)query.ExecuteScalar();
			DateTime after = DateTime.UtcNow;
			EmailAccount.LogDatabasePerformance(before, after, DataAccess.QueryTypes.RecordCount, count, query.es.LastQuery);

			return count;
		}
		
		virtual public bool LoadPageByEmailAccountPreviousAddress(String emailAccountPreviousAddress, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			EmailAccountQuery query = new EmailAccountQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0) query.OrderBy(orderByItem);
			query.Where(query.EmailAccountPreviousAddress.Equal(emailAccountPreviousAddress));
			return this.Load(query);
		}
		
		virtual public int GetRecordCountByEmailAccountPreviousAddress(String emailAccountPreviousAddress)
		{
			DateTime before = DateTime.UtcNow;
			
			EmailAccountQuery query = new EmailAccountQuery();
			query.es.CountAll = true;
			query.Where(query.EmailAccountPreviousAddress.Equal(emailAccountPreviousAddress));
			int count = (int)query.ExecuteScalar();
			DateTime after = DateTime.UtcNow;
			EmailAccount.LogDatabasePerformance(before, after, DataAccess.QueryTypes.RecordCount, count, query.es.LastQuery);

			return count;
		}
    
		virtual public bool LoadPageByEmailAccountPreviousAddress(String emailAccountPreviousAddress, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			EmailAccountQuery query = new EmailAccountQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != String.Empty) query.OrderBy(columnName, direction);
			query.Where(query.EmailAccountPreviousAddress.Equal(emailAccountPreviousAddress));
			return this.Load(query);
			
		}
		
		virtual public bool LoadByEmailAccountPreviousAddress(String emailAccountPreviousAddress)
		{
			// Both branches end in the same dynamic query, because the stored-procedure path hands
			// off to it.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
			{
				return this.LoadByEmailAccountPreviousAddressDynamic(emailAccountPreviousAddress); 
			}
			else
			{
				return this.LoadByEmailAccountPreviousAddressStoredProcedure(emailAccountPreviousAddress); 
			}		
		}
		
		private bool LoadByEmailAccountPreviousAddressDynamic(String emailAccountPreviousAddress)
		{
			EmailAccountQuery query = new EmailAccountQuery();
			query.Where(query.EmailAccountPreviousAddress == emailAccountPreviousAddress);
			return this.Load(query);
		}
				
		private bool LoadByEmailAccountPreviousAddressStoredProcedure(String emailAccountPreviousAddress)
		{
			return this.LoadByEmailAccountPreviousAddressDynamic(emailAccountPreviousAddress);
		}
		
		#region Query Logic
		
        [Browsable(false)]
		public EmailAccountQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new EmailAccountQuery();
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		
		/// <summary>
		/// Convenience method attaches the specified query to this entity.
		/// <para/>This method differs from the Query property in that the query is passed as a parameter
		/// <para/>and returns true if successfully loaded.
		/// </summary>
		public bool Load(EmailAccountQuery query)
		{
			DateTime before = DateTime.UtcNow;
			this.query = query;
			// The collection takes the query's group. A query that was never forced therefore sets
			// a group chosen earlier through ForceDataBaseGroup back to 0.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			this.InitQuery(this.query);
			bool retval = Query.Load();

			DateTime after = DateTime.UtcNow;
			// The logged row count is the number of entities now in the collection.
			EmailAccount.LogDatabasePerformance(before, after, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);

			// Every loaded entity is forced to the same group, so later operations on it resolve
			// their connection name with this group.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (EmailAccount entity in this)
				{
				    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return retval;
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			// Built lazily in the same way as the Query property, for when the base class needs a
			// query.
			if (query == null)
			{
				query = new EmailAccountQuery();
				this.InitQuery(query);
			}

			return query;
		}

		protected void InitQuery(EmailAccountQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any query that is not an EmailAccountQuery.
			this.InitQuery((EmailAccountQuery)query);
		}

		#endregion
        
		private EmailAccountQuery query;
	}
}
