using System;
using System.Data;
using System.ComponentModel;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esCardfileFileLinksCollection : EntitySpaces.Core.esEntityCollection<BusinessObjects.CardfileFileLinks>
	{
		public esCardfileFileLinksCollection()
		{
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CardfileFileLinks", "Constructor");
		}

		internal int forceDatabaseGroup = 0;

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			 this.forceDatabaseGroup = databaseGroupEnumVal;
			 base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CardfileFileLinks", "ForceDataBaseGroup");
		}

		#region IHierarchical Members
		protected override string GetCollectionName() { return "CardfileFileLinksCollection"; }
    	protected override EntitySpaces.Interfaces.IMetadata Meta { get { return CardfileFileLinksMetadata.Meta(); } }
		#endregion
		
		#region Query Logic
		protected void InitQuery(CardfileFileLinksQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
					
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		#endregion
		
		#region LoadPageBy
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			CardfileFileLinksQuery query = new CardfileFileLinksQuery();
			// PageNumber and PageSize are passed to the query unchanged; the shown code applies no
			// range check.
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// With no order items the page is loaded with no explicit ordering.
			if(orderByItem.Length > 0)
                query.OrderBy(orderByItem);
				
			return this.Load(query);
			
		}
		/// <summary>
		/// Load the Page by column name and direction
		/// </summary>
		/// <param name="pageSize">Defines the page size</param>
		/// <param name="pageNumber">Defines the current page</param>
		/// <param name="columnName">Column Name to order by</param>
		/// <param name="direction">Denotes if it's desc or asc</param>
		/// <returns></returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			CardfileFileLinksQuery query = new CardfileFileLinksQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// An empty column name means no ordering; a null name does not equal string.Empty and
			// is passed on to OrderBy.
			if(columnName != string.Empty)
                query.OrderBy(columnName, direction);
				
			return this.Load(query);
			
		}
		#endregion
		#region GetRecordCount - VsEnum Standard Template.mpt
		/// <summary>
		/// Queries the database to grab a count of the records in the database.  If a filter is provided then the count
		/// will be based on how many records match the filter criterias.
		/// </summary>
		/// <returns>Returns a int of the count</returns>
		public virtual int GetRecordCount() {
		    // Used for Audit/Performance Log
		    DateTime start = DateTime.UtcNow;

			int count = 0;
			CardfileFileLinksQuery query = new CardfileFileLinksQuery();
            query.ForceDataBaseGroup(forceDatabaseGroup);
			// CountAll turns the query into a COUNT over the table, and ExecuteScalar returns that
			// single number.
			query.es.CountAll = true;

			count = (int)query.ExecuteScalar();

		    // Used for Audit/Performance Log
            CardfileFileLinks.LogDatabasePerformance(start, DateTime.UtcNow, DataAccess.QueryTypes.RecordCount,
                count, Query.es.LastQuery);
			
            return count;
		}
		#endregion

		#region LoadPageByCardfileIdCardfileEntityType Functions
		/// <summary>
		/// Used to page records by the CardfileId and CardfileEntityType fields.
		/// </summary>
		/// <param name="cardfileId">System.Int64 parameter used to match against the CardfileId column</param>
		/// <param name="cardfileEntityType">System.Int32 parameter used to match against the CardfileEntityType column</param>
		/// <param name="pageSize">Amount of records in a page</param>
		/// <param name="pageNumber">Current page</param>
		/// <param name="orderByItem">One or more esOrderByItem objects to sort the result set with</param>
		/// <returns></returns>
		public virtual bool LoadPageByCardfileIdCardfileEntityType(System.Int64 cardfileId, System.Int32 cardfileEntityType, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			CardfileFileLinksQuery query = new CardfileFileLinksQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0)
                query.OrderBy(orderByItem);
				
			// Both conditions are passed to a single Where call and must both match, so the page
			// holds only the links of one record of one entity type.
			query.Where(query.CardfileId.Equal(cardfileId) , query.CardfileEntityType.Equal(cardfileEntityType));			
			
			return this.Load(query);
		
		}
		
	
		/// <summary>
		/// Used to provide a record count by the CardfileId and CardfileEntityType fields.
		/// </summary>
		/// <returns>Returns an int of the count</returns>
		public virtual int GetRecordCountByCardfileIdCardfileEntityType(System.Int64 cardfileId, System.Int32 cardfileEntityType) {
		    // Used for Audit/Performance Log
		    DateTime start = DateTime.UtcNow;

			int count = 0;
			CardfileFileLinksQuery query = new CardfileFileLinksQuery();
            if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			// CountAll with the filter counts only the links that belong to one card record and
			// its entity type.
			query.es.CountAll = true;
			
			query.Where(query.CardfileId.Equal(cardfileId) , query.CardfileEntityType.Equal(cardfileEntityType));						

			count = (int)query.ExecuteScalar();

		    // Used for Audit/Performance Log
			CardfileFileLinks.LogDatabasePerformance(start, DateTime.UtcNow, DataAccess.QueryTypes.RecordCount,
                count, Query.es.LastQuery);
			
            return count;
		}
		/// <summary>
		/// Load the Page by column name and direction
		/// </summary>
		/// <param name="pageSize">Defines the page size</param>
		/// <param name="pageNumber">Defines the current page</param>
		/// <param name="columnName">Column Name to order by</param>
		/// <param name="direction">Denotes if it's desc or asc</param>
		/// <returns></returns>
		public virtual bool LoadPageByCardfileIdCardfileEntityType(System.Int64 cardfileId, System.Int32 cardfileEntityType, int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			CardfileFileLinksQuery query = new CardfileFileLinksQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(columnName != string.Empty)
                query.OrderBy(columnName, direction);
				
			query.Where(query.CardfileId.Equal(cardfileId) , query.CardfileEntityType.Equal(cardfileEntityType));									

			return this.Load(query);
			
		}		
		#endregion
		
		#region LoadByCardfileIdCardfileEntityType - Static
		/// <summary>
		/// Loads the collection using the CardfileIdCardfileEntityType_FK_CardfileFileLinks foreign key in Cardfiles
		/// </summary>
		/// <param name="cardfileId">FK_CardfileFileLinks_Cardfiles</param>
		/// <param name="cardfileEntityType">FK_CardfileFileLinks_Cardfiles</param>
		/// <returns></returns>
		public virtual bool LoadByCardfileIdCardfileEntityType(System.Int64 cardfileId, System.Int32 cardfileEntityType)
		{
			// The access type of the collection's connection selects between the dynamic WHERE
			// query and the stored procedure.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByCardfileIdCardfileEntityTypeDynamic(cardfileId, cardfileEntityType);
			else
				return LoadByCardfileIdCardfileEntityTypeStoredProcedure(cardfileId, cardfileEntityType);
		}
		
        private bool LoadByCardfileIdCardfileEntityTypeDynamic(System.Int64 cardfileId, System.Int32 cardfileEntityType)
        {
			CardfileFileLinksQuery query = new CardfileFileLinksQuery();
			
				query.Where(
				            query.CardfileId == cardfileId
				            , query.CardfileEntityType == cardfileEntityType
				           );
          
            return this.Load(query);
        }		
        

        private bool LoadByCardfileIdCardfileEntityTypeStoredProcedure(System.Int64 cardfileId, System.Int32 cardfileEntityType)
        {
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The parameter names must match the parameter names of the stored procedure being
			// called.
			parms.Add("CardfileId", cardfileId);
				parms.Add("CardfileEntityType", cardfileEntityType);
				
			return this.Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
        }
		#endregion		
		
		#region Dynamic Query Serialization
		[BrowsableAttribute( false )]
		public CardfileFileLinksQuery Query
		{
			get
			{
				if (null == query)
				{
					query = new CardfileFileLinksQuery();
					InitQuery(query);
				}
				return query;
			}
		}
		
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (null == query)
			{
				query = new CardfileFileLinksQuery();
				InitQuery(query);
			}
			return query;
		}
		
		/// <summary>
		/// The base class calls this for queries that it creates, so that they get the same load
		/// delegate and connection as queries built here.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			InitQuery((CardfileFileLinksQuery)query);
		}		
		
		private CardfileFileLinksQuery query;
		
		/// <summary>
		/// Loads the collection with the given query, logs the database performance and
		/// passes a forced database group on to every loaded entity.
		/// </summary>
		/// <returns>true if the query was loaded</returns>
		public bool Load(CardfileFileLinksQuery query)
		{
		    // Used for Audit/Performance Log
		    DateTime start = DateTime.UtcNow;

			// Load() may be called multiple times
			if (query.forceDatabaseGroup == 0 && this.forceDatabaseGroup > 0)
				query.ForceDataBaseGroup(this.forceDatabaseGroup);
			this.query = query;
			// The collection takes on the query's forced database group, and the group is passed
			// to every loaded entity after the load so that their later saves use the same
			// database.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			// reapply query properties set up in the instance Entity Query
			InitQuery(this.query);

			bool result = Query.Load();

		    // Used for Audit/Performance Log
			CardfileFileLinks.LogDatabasePerformance(start, DateTime.UtcNow, DataAccess.QueryTypes.Load,
                this.Count, Query.es.LastQuery);
				
			// A group of 0 means none is forced, and the entities then keep the connection chosen
			// in their constructors.
			if (this.forceDatabaseGroup > 0)
			{
				foreach(CardfileFileLinks entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
		    }
		    
            return result;
		}
		#endregion
		
	}
}
