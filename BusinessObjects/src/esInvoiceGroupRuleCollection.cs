/*
 * Base collection of InvoiceGroupRule entities. It picks a connection name through
 * DataAccess.SessionData and loads rows through an InvoiceGroupRuleQuery. Load copies
 * forceDatabaseGroup from the query into the collection and then into each loaded entity, so
 * LoadPageBy first copies the collection's group onto each new query. Load and GetRecordCount log
 * their timing through InvoiceGroupRule.LogDatabasePerformance.
 */
using System;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esInvoiceGroupRuleCollection : esEntityCollection<InvoiceGroupRule>
	{
				
		/// <summary>
		/// 0 means no forced group. Field initializers run before the constructor body, so the
		/// value is still 0 there.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		private InvoiceGroupRuleQuery query;

		public esInvoiceGroupRuleCollection()
        {
			es.Connection.Name =  DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "InvoiceGroupRule", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
            this.forceDatabaseGroup = databaseGroupEnumVal; 	  
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "InvoiceGroupRule", "ForceDataBaseGroup");
		}
	
		#region Private Methods
		override protected IMetadata Meta
		{
            get {  return BusinessObjects.InvoiceGroupRuleMetadata.Meta(); }
		}
		
		#endregion

		#region GetCollectionName
		override protected string GetCollectionName()
		{
			return "InvoiceGroupRuleCollection";
		}
		#endregion

		#region ReloadFromSql

		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
				// The new query carries the collection's forced group, if any, so Load keeps it.
				InvoiceGroupRuleQuery myQuery = new InvoiceGroupRuleQuery();
				if (forceDatabaseGroup > 0) myQuery.ForceDataBaseGroup(forceDatabaseGroup);
				myQuery.es.PageSize = pageSize;
				myQuery.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				myQuery.OrderBy(orderByItem);
			}
			return Load(myQuery);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber,  string columnName, esOrderByDirection direction)
		{
				InvoiceGroupRuleQuery myQuery = new InvoiceGroupRuleQuery();
				if (forceDatabaseGroup > 0) myQuery.ForceDataBaseGroup(forceDatabaseGroup);
				myQuery.es.PageSize = pageSize;
				myQuery.es.PageNumber = pageNumber;
			// Only String.Empty skips ordering; a null columnName does not equal it and still
			// reaches OrderBy.
			if (columnName != String.Empty)
			{
				myQuery.OrderBy(columnName, direction);
			}
			return Load(myQuery);
		}

		public virtual int GetRecordCount()
        {

        DateTime start = DateTime.UtcNow;
				
			InvoiceGroupRuleQuery myQuery = new InvoiceGroupRuleQuery();
			// This runs even when the group is 0, so the count uses the SQL1 connection name
			// instead of the SQL1RO name the query's constructor chose.
			myQuery.ForceDataBaseGroup(forceDatabaseGroup);
			myQuery.es.CountAll = true; // Set CountAll Mode
			// The cast unboxes the result, so the scalar must come back as a boxed Int32; any
			// other numeric type throws InvalidCastException.
			int count_val = (int)myQuery.ExecuteScalar();

        DateTime end = DateTime.UtcNow;

        InvoiceGroupRule.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count_val, myQuery.es.LastQuery);

        return count_val;

        }
		#endregion	

		#region Query Logic
		[Browsable(false)]
		public InvoiceGroupRuleQuery Query
		{
			get
			{
				// Created on first use and wired by InitQuery; Load replaces it with the caller's
				// query.
				if (this.query == null)
				{
					this.query = new InvoiceGroupRuleQuery();
					InitQuery(this.query);
				}
				return this.query;
			}
		}

		protected void InitQuery(InvoiceGroupRuleQuery query)
		{
			// Sends the loaded data to this collection through OnQueryLoaded; a connection the
			// query already has is kept.
			query.OnLoadDelegate = this.OnQueryLoaded; 
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		public bool Load(InvoiceGroupRuleQuery query)
		{
			DateTime start = DateTime.UtcNow;
				
			this.query = query;

			// The query's group overwrites the collection's, even when it is 0, which is why
			// LoadPageBy passes the group into the query first.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			InitQuery(this.query);
			
			bool r =  this.Query.Load();

            DateTime end = DateTime.UtcNow;

            InvoiceGroupRule.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);

            // Update the local ForceDataBaseGroupEnumVal after istantiation & load collection
            // Cascade call subordinate ForceDataBaseGroupEnumVal on every istantiated BusinessObject

            if (this.forceDatabaseGroup > 0)
            {
                // Entities receive the group only after loading, when they exist; a group of 0
                // leaves them untouched.
                foreach (InvoiceGroupRule obj in this)
                {
                    obj.ForceDataBaseGroup(forceDatabaseGroup);
                }
            }

            return  r;
		}

		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new InvoiceGroupRuleQuery();
				InitQuery(this.query);
			}
			return this.query;
		}

		override protected void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the query is of another type.
			InitQuery((InvoiceGroupRuleQuery)query);
		}
		#endregion
	}
}
