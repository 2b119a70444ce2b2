using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
 	/// <summary>
	/// Encapsulates the 'UserClientRole' table
	/// </summary>

	[Serializable]
	public abstract class esUserClientRoleCollection : esEntityCollection<UserClientRole>
	{
		internal int forceDatabaseGroup = 0;
		
		public esUserClientRoleCollection()
		{
			// Collections start on the read-write group (SQL1).
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "UserClientRole", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "UserClientRole", "ForceDataBaseGroup");
		}
		
        #region Protected Properties
		override protected IMetadata Meta
		{
			get { return UserClientRoleMetadata.Meta(); }
		}
		#endregion	

		#region String Returning Functions
		override protected string GetCollectionName()
		{
			return "UserClientRoleCollection";
		}
		#endregion

		#region LoadPageBy - Paging Routines

        /// <summary>
        /// Used for pagination. We use <see cref="LoadPageBy(int, int, esOrderByItem[])" /> 
        /// to get just what we need to display on the current page in the Grid.
        /// </summary>
        /// <param name="pageSize">Pass in the PageSize of your Grid</param>
        /// <param name="pageNumber">Pass in the PageNumber of your Grid</param>
        /// <param name="orderByItem">One or more esOrderByItem(s)</param>
        /// <returns></returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem [] orderByItem)
		{
			#region Setup Query

			UserClientRoleQuery _query = new UserClientRoleQuery();
			_query.es.PageSize = pageSize;
			_query.es.PageNumber = pageNumber;

		    // With no order items, OrderBy is skipped and the database's own order applies to the
		    // page.
		    if (orderByItem.Length != 0)
                _query.OrderBy(orderByItem);
			#endregion
			
            return this.Load(_query);
		}
		
		/// <summary>
		/// Used for pagination. We use <see cref="LoadPageBy(int, int, esOrderByItem[])" /> 
		/// to get just what we need to display on the current page in the Grid.
		/// </summary>
		/// <param name="pageSize">Pass in the PageSize of your Grid</param>
		/// <param name="pageNumber">Pass in the PageNumber of your Grid</param>
		/// <param name="columnName">Column name as defined in your esMetaData file.</param>
		/// <param name="direction"><see cref="EntitySpaces.DynamicQuery.esOrderByDirection" /> None, Ascending or Descending.</param>
		/// <returns></returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName,
            EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			#region Setup Query

			UserClientRoleQuery _query = new UserClientRoleQuery();
			_query.es.PageSize = pageSize;
			_query.es.PageNumber = pageNumber;
			// An empty column name skips ordering. A null column name is not equal to empty, so it
			// is passed to OrderBy.
			if (columnName != string.Empty)
				_query.OrderBy(columnName, direction);
			#endregion
			
            return this.Load(_query);
		}
		#endregion
		
		#region GetRecordCount - Aggregate Count Routine

        /// <summary>
        /// Retrieves the number of records in the UserClientRole table that 
        /// match the criteria.
        /// </summary>
        public virtual int GetRecordCount()
        {
		    DateTime dtPreCall = DateTime.UtcNow;

			UserClientRoleQuery _query = new UserClientRoleQuery();
			// Counts run on a fresh query with the collection's forced group, so any criteria on
			// Query are not applied. ForceDataBaseGroup also switches the count to the read-write
			// group.
			_query.ForceDataBaseGroup(forceDatabaseGroup);
            
            _query.es.CountAll = true;
            int count = (int)_query.ExecuteScalar();

		    DateTime dtPostCall = DateTime.UtcNow;

		    // Lets log how long this call took... 
            UserClientRole.LogDatabasePerformance(dtPreCall, dtPostCall,
                                                QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
        }
		#endregion

		#region IEnumerable< TEntity> Members
		
		[BrowsableAttribute( false )]
		public UserClientRoleQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new UserClientRoleQuery();
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		
		public bool Load(UserClientRoleQuery query)
		{
		    DateTime dtPreCall = DateTime.UtcNow;
		    this.query = query;
		    // Takes the group from the loaded query so that loaded rows can inherit it below.
		    forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			
			bool retVal = this.Query.Load();

            DateTime dtPostCall = DateTime.UtcNow;

            // Lets log how long this call took... 
            UserClientRole.LogDatabasePerformance(dtPreCall, dtPostCall,
                                                QueryTypes.Load, this.Count, this.Query.es.LastQuery);
            
            // Pushes a forced group (above 0) to every loaded entity so that their later reloads
            // go to the same group.
            if (forceDatabaseGroup > 0)
            {
                foreach (UserClientRole l in this)
                {
                    l.ForceDataBaseGroup(forceDatabaseGroup);
                }
            }
            
            return retVal;
        }

		#endregion
		
        #region Dyanamic Query Methods, etc.
        protected override esDynamicQuery GetDynamicQuery()
        {
			if(query == null)
			{
                query = new UserClientRoleQuery();
                this.InitQuery(query);
			}
			
            return query;
        }
        
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((UserClientRoleQuery)query);
		}
        #endregion

		#region Protected Methods
		
		protected void InitQuery(UserClientRoleQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
            if (!query.es2.HasConnection)
                query.es2.Connection = ((IEntityCollection)this).Connection;		}

	    #endregion
		
		private UserClientRoleQuery query;

	}
}
