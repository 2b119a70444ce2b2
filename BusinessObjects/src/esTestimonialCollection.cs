using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for a collection of Testimonial rows. It uses the read-write connection by
	/// default, and a forced group is copied down to every entity it loads.
	/// </summary>
	[Serializable]
	abstract public class esTestimonialCollection : esEntityCollection<Testimonial>
	{		
		internal int forceDatabaseGroup = 0;

		public esTestimonialCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Testimonial", "Constructor");
		}
		
		/// <summary>
		/// Forces the data access methods to use the Database Connection associated with the enum value passed.
		/// </summary>
		/// <remarks>
		/// The enum value is configured in the web.config file for the site.
		/// </remarks>
		/// <param name="databaseGroupEnumVal"></param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Testimonial", "ForceDataBaseGroup");
		}	
		
		#region Properties		

		protected override IMetadata Meta
		{
			get{ return TestimonialMetadata.Meta(); }
		}
		#endregion
		

		
		protected override string GetCollectionName()
		{
			return "TestimonialCollection";
		}

		
		#region Query
		
		/// <summary>
		/// Loads one page of the collection, optionally ordered.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			// The query takes the collection's group, so it uses the same connection.
			TestimonialQuery query = new TestimonialQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Passing no order items leaves the row order up to the database.
			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			return this.Load(query);
		}
		
		/// <summary>
		/// Loads one page of the collection, optionally ordered by a column.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, 
			EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			TestimonialQuery query = new TestimonialQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only String.Empty skips the ordering. A null column name is still passed on to
			// OrderBy.
			if(columnName != String.Empty)
				query.OrderBy(columnName, direction);

			return this.Load(query);

		}
		
		/// <returns>An int that indicates how many rows are in the query match.</returns>
		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			
			TestimonialQuery query = new TestimonialQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// CountAll makes ExecuteScalar return the row count. The cast to int assumes the value
			// comes back as an int.
			int count = (int)query.ExecuteScalar();
			
			DateTime end = DateTime.UtcNow;
			// The logged statement is taken from the cached Query, not from the count query run
			// just above.
			Testimonial.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			
			return count;
		
		}
		
		/// <summary>
		/// Loads a collection based on a property name and value. Only loads one property match. Useful for Enums and Foreign Keys.
		/// </summary>
		public virtual bool LoadPageByClientTestimonialActive(System.Boolean clientTestimonialActive, int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			TestimonialQuery query = new TestimonialQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			query.Where(query.ClientTestimonialActive.Equal(clientTestimonialActive));

			return this.Load(query);
		}
		
		/// <summary>
		/// Counts the records that match the passed property value.
		/// </summary>
		public virtual int GetRecordCountByClientTestimonialActive(System.Boolean clientTestimonialActive)
		{
			DateTime start = DateTime.UtcNow;
			
			TestimonialQuery query = new TestimonialQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.ClientTestimonialActive.Equal(clientTestimonialActive));
			int count = (int)query.ExecuteScalar();
			
			DateTime end = DateTime.UtcNow;
			Testimonial.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			
			return count;

		}
		
		/// <summary>
		/// Loads a collection based on a property name and value. Only loads one property match. Useful for Enums and Foreign Keys.
		/// </summary>
		public virtual bool LoadPageByClientTestimonialActive(System.Boolean clientTestimonialActive, int pageSize, int pageNumber, string columnName,
			EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			TestimonialQuery query = new TestimonialQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(columnName != String.Empty)
				query.OrderBy(columnName, direction);

			query.Where(query.ClientTestimonialActive.Equal(clientTestimonialActive));
			return this.Load(query);

		}
		#endregion
		
		#region StoredProcedures

		
		#region LoadByClientTestimonialActive
		
		/// <summary>
		/// Loads a collection based on a property name and value. Only loads one property match. Useful for Enums and Foreign Keys.
		/// </summary>
		public virtual bool LoadByClientTestimonialActive(System.Boolean clientTestimonialActive)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByClientTestimonialActiveDynamic(clientTestimonialActive);
			else
				return LoadByClientTestimonialActiveStoredProcedure(clientTestimonialActive);
		}
		
		private bool LoadByClientTestimonialActiveDynamic(System.Boolean clientTestimonialActive)
		{
			// The new query takes the collection's group, and Load later copies that
			// group onto the collection.
			TestimonialQuery query = new TestimonialQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			query.Where(query.ClientTestimonialActive == clientTestimonialActive);
			return this.Load(query);
		}
		
		private bool LoadByClientTestimonialActiveStoredProcedure(System.Boolean clientTestimonialActive)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByClientTestimonialActiveDynamic(clientTestimonialActive);
		}

		#endregion
		#endregion
		
		// GLOBALS DYNAMIC QUERY
		private TestimonialQuery query;

		[BrowsableAttribute( false )]
		public TestimonialQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new TestimonialQuery();
					InitQuery(query);
				}

				return query;
			}	
		}

		
		#region Methods
		
		/// <summary>
		/// Loads all of the records that match the passed query 
		/// </summary>
		/// <remarks>				
		/// Use this method along with the esQueryItem class to load specific postions of an entity based on Query parameters
		/// </remarks>		
		public bool Load(TestimonialQuery query)
		{			
			DateTime start = DateTime.UtcNow;
			
			this.query = query;
			// The collection takes the query's group, so after a load from a query with group 0
			// the collection's own forced group is lost.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);
			
			bool collectionLoaded = this.Query.Load();
			
			DateTime end = DateTime.UtcNow;
			Testimonial.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);

			// Group 0 is the default, so entities are re-pointed only when a group greater than
			// zero was forced. This makes their saves use the same group.
			if(this.forceDatabaseGroup > 0)
  			{
	  			foreach(Testimonial entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
  			}
  			
			return collectionLoaded;
		}
		
		/// <summary>
		/// EntitySpaces calls this to get the query for the collection. It is created lazily in the
		/// same way as the Query property.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new TestimonialQuery();
				InitQuery(query);
			}

			return query;
		}
		
		protected void InitQuery(TestimonialQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		
		
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// The cast assumes that any query connected to this collection is a TestimonialQuery.
			InitQuery((TestimonialQuery)query);
		}
		#endregion
	}
	

}
