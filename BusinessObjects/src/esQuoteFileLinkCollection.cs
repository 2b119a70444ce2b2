/*
 * Abstract base for QuoteFileLink collections. It resolves its connection name from SessionData
 * the same way the entity does, builds QuoteFileLinkQuery objects for paging and counting, and
 * times and logs each load. After a load, any forced database group is passed on to every loaded
 * entity so their own connections follow it.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;



namespace BusinessObjects
{
	[Serializable]
	abstract public class esQuoteFileLinkCollection : esEntityCollection<QuoteFileLink>
	{

		internal int forceDatabaseGroup;
		


		public esQuoteFileLinkCollection()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,forceDatabaseGroup,"QuoteFileLink","Constructor");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,forceDatabaseGroup,"QuoteFileLink","ForceDataBaseGroup");
		}
		
		#region QueryItem

		override protected IMetadata Meta
		{
			get
			{
				return QuoteFileLinkMetadata.Meta();
			}
		}	

		#endregion
		
		override protected string GetCollectionName()
		{
			return "QuoteFileLinkCollection";
		}

		#region LoadPage

		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			QuoteFileLinkQuery query = new QuoteFileLinkQuery();
			// A group of 0 is the default, so only a positive group is forwarded to the query.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// With no order items, the query is left unordered.
			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			return Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			QuoteFileLinkQuery query = new QuoteFileLinkQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);
			return Load(query);
		}

		#endregion

		#region GetRecordCount

		public virtual int GetRecordCount()
		{
			DateTime qsd = DateTime.UtcNow;
			
			QuoteFileLinkQuery dynamicQuery = new QuoteFileLinkQuery();
			// The count query always receives the group, even 0, and CountAll makes ExecuteScalar
			// return the row count.
			dynamicQuery.ForceDataBaseGroup(forceDatabaseGroup);
			dynamicQuery.es.CountAll = true;

			int count = (int)dynamicQuery.ExecuteScalar();
			
			DateTime qed = DateTime.UtcNow;

			// The logged query text is read from the collection's Query property, not from
			// dynamicQuery, and reading it creates that query if it is missing.
			QuoteFileLink.LogDatabasePerformance(qsd, qed, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		
		#endregion
		
		[System.ComponentModel.Browsable(false)]
		public QuoteFileLinkQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new QuoteFileLinkQuery();
					InitQuery(this.query);
				}
				
			
				return this.query;
			}
		}
		
		
		public bool Load(QuoteFileLinkQuery query)
		{
			DateTime qsd = DateTime.UtcNow;
			
			this.query = query;
			// The collection adopts the query's database group, so later calls on the collection
			// use it too.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool success = this.Query.Load();
			
			DateTime qed = DateTime.UtcNow;
			
			QuoteFileLink.LogDatabasePerformance(qsd, qed, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// After loading, each entity re-resolves its connection name for the same positive
			// group.
			if (this.forceDatabaseGroup > 0) {
				foreach (QuoteFileLink entity in this) {
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			
			return success;
		}

		#region Backwards Compatible ESQL

		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new QuoteFileLinkQuery();
				InitQuery(this.query);
			}
			
			return this.query;
		}
		
		protected void InitQuery(QuoteFileLinkQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
		
		#endregion	


		#region Query Logic

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the base passes a query of another type.
			this.InitQuery((QuoteFileLinkQuery)query);
		}

		#endregion

		private QuoteFileLinkQuery query;
	}
}
