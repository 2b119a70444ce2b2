/*
 * Base collection of FormCompletedAnswerDetailPhoto entities, loaded through a
 * FormCompletedAnswerDetailPhotoQuery that it keeps as its current query. Load takes the database
 * group from that query, times and logs the load, and then pushes any nonzero group onto every
 * loaded entity so their later work uses the same group. LoadPageBy builds a fresh paged query and
 * hands it to Load. GetRecordCount runs its own count query with the collection's group.
 */
using System;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esFormCompletedAnswerDetailPhotoCollection : EntitySpaces.Core.esEntityCollection<FormCompletedAnswerDetailPhoto>
	{	
		public esFormCompletedAnswerDetailPhotoCollection()
		{
	        this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FormCompletedAnswerDetailPhoto", "Constructor");
		}
	
		internal int forceDatabaseGroup;
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
		   forceDatabaseGroup = databaseGroupEnumVal;
		   this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FormCompletedAnswerDetailPhoto", "ForceDataBaseGroup");
        }

		#region LoadFromSql Methods
		
		/// <summary>
		/// Loads the Collection via a paged query using the passed in pageSize and pageNumber.
		/// </summary>
		/// <param name="pageSize">The number of rows per page.</param>
		/// <param name="pageNumber">The page to load.</param>
		/// <param name="orderByItem">The sort order.</param>
		/// <returns>True on success, otherwise false.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
		    // A fresh query has group 0 and the read-only connection, and Load then copies that 0
		    // into the collection. With pageSize 20 and pageNumber 3, the library is asked for the
		    // third page of 20 rows. Ordering is added only when items are passed.
		    FormCompletedAnswerDetailPhotoQuery query = new FormCompletedAnswerDetailPhotoQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads the Collection via a paged query using the passed in pageSize and pageNumber.
		/// </summary>
		/// <param name="pageSize">The number of rows per page.</param>
		/// <param name="pageNumber">The page to load.</param>
		/// <param name="columnName">The column to sort by.</param>
		/// <param name="direction">The sort direction.</param>
		/// <returns>True on success, otherwise false.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
		    FormCompletedAnswerDetailPhotoQuery query = new FormCompletedAnswerDetailPhotoQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// An empty column name leaves the page unordered.
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			return this.Load(query);
		}

		public bool Load(FormCompletedAnswerDetailPhotoQuery query)
		{
            DateTime date1 = DateTime.UtcNow;
			this.query = query;
			// The group comes from the query and replaces any group set earlier on the collection.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);
			bool result = Query.Load();

            DateTime date2 = DateTime.UtcNow;
			
			FormCompletedAnswerDetailPhoto.LogDatabasePerformance(date1, date2, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// Group 0 leaves items as they are. Any other group makes each item recompute its
			// connection name for that group.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (FormCompletedAnswerDetailPhoto item in this)
				{
					item.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			
	        return result;
		}

		#endregion
	
		#region GetRecordCount Method

		public virtual int GetRecordCount()
		{
            DateTime date1 = DateTime.UtcNow;				
		    FormCompletedAnswerDetailPhotoQuery query = new FormCompletedAnswerDetailPhotoQuery();
			// Counting runs on a separate query, so the current Query and the loaded rows are
			// untouched. The scalar result is cast to int.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);

			query.es.CountAll = true;
			
			int count = (int)query.ExecuteScalar();

            DateTime date2 = DateTime.UtcNow;
			
			FormCompletedAnswerDetailPhoto.LogDatabasePerformance(date1, date2, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);			
			
			return count;
		}
		#endregion
		
		#region esDataRequest Members
		
		protected override IMetadata Meta
		{
			get
			{
				return FormCompletedAnswerDetailPhotoMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "FormCompletedAnswerDetailPhotoCollection";
		}
		#endregion
		
		#region Query Logic
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new FormCompletedAnswerDetailPhotoQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		protected void InitQuery(FormCompletedAnswerDetailPhotoQuery query)
		{
			// Routes loaded rows into this collection through OnQueryLoaded, keeping any
			// connection the query already has.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		/// <summary>
		/// The library passes its query here; the cast throws InvalidCastException for any other
		/// query type.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((FormCompletedAnswerDetailPhotoQuery)query);
		}		
		#endregion
		
		#region Query Properties
		
		[BrowsableAttribute( false )]
		public FormCompletedAnswerDetailPhotoQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new FormCompletedAnswerDetailPhotoQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		#endregion

        private FormCompletedAnswerDetailPhotoQuery query;
	}
}
