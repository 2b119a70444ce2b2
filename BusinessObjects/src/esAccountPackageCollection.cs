/*
 * Base collection for AccountPackage entities. It picks its SQL connection name through
 * SessionData, loads rows through an AccountPackageQuery, and times each load or count for
 * performance logging. A database group number decides the connection name; it is set by
 * ForceDataBaseGroup or copied from the query in Load. When the group is above 0, Load pushes it
 * to every loaded entity. InitQuery binds each query to the collection's load callback and
 * connection before the query runs.
 */
using System; 
using System.Data;
using System.ComponentModel;
using System.Security.Cryptography;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using DataAccess;


using BusinessObjects;


namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates a collection of <see cref="AccountPackage"/> objects.
	/// </summary>
	[Serializable]
	abstract public class esAccountPackageCollection : esEntityCollection<AccountPackage>
	{
	#region Static Tracking Methods

        /// <summary>
        /// 0 means no forced group. The constructor reads it while it is still 0.
        /// </summary>
        internal int forceDatabaseGroup = 0;
	
	#endregion
	
		#region Constructor

		/// <summary>
		/// Default constructor
		/// </summary>				
		public esAccountPackageCollection()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AccountPackage", "Constructor");
		}
        
        /// <summary>
        /// Stores the group and recomputes the connection name, so later loads use it.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AccountPackage", "ForceDataBaseGroup");
        }
				
		#endregion
		
		#region IEntityCollection Members
		#region Protected Metadata Property
		
		protected override IMetadata Meta
		{
			get { return AccountPackageMetadata.Meta(); }
		}
		
		#endregion
				
		#region Protected DynamicQuery Methods

		protected override String GetCollectionName()
		{						
			return "AccountPackageCollection";
		}
			
		#endregion
		#endregion

        #region Protected Virtual Methods

        /// <summary>
        /// An empty orderByItem array leaves the query unsorted. Load then copies this fresh
        /// query's group, 0, into the collection.
        /// </summary>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
			AccountPackageQuery q = new AccountPackageQuery();
            q.es.PageSize = pageSize;
            q.es.PageNumber = pageNumber;
        
			if(orderByItem.Length > 0)
			{
                q.OrderBy(orderByItem);
			}
			
			return this.Load(q);        
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			AccountPackageQuery q = new AccountPackageQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;

			// Only the empty string skips ordering.
			if (columnName != string.Empty)
			{
				q.OrderBy( columnName, direction); 
			}
			
			return this.Load(q);
		}
		
		public virtual int GetRecordCount()
		{
			DateTime dt1 = DateTime.UtcNow;

			AccountPackageQuery q = new AccountPackageQuery();
			q.ForceDataBaseGroup(forceDatabaseGroup);
			q.es.CountAll = true;
			// The new query carries the collection's group. The scalar result is unboxed directly
			// to int.
			int count = (int)q.ExecuteScalar();
			
			DateTime dt2 = DateTime.UtcNow;
			BusinessObjects.AccountPackage.LogDatabasePerformance(dt1, dt2, QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}
		#endregion
				
		#region Query Methods

		private AccountPackageQuery query;

        [System.ComponentModel.Browsable(false)]
        public AccountPackageQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new AccountPackageQuery();
					InitQuery(query);
                }
            
                return this.query;
            }
        }
		
		/// <summary>
		/// Replaces the collection's query and adopts its group number, then logs the elapsed time
		/// with Count. With a group above 0, each entity gets that group; for example, group 2
		/// makes every loaded AccountPackage call ForceDataBaseGroup(2).
		/// </summary>
		public bool Load(AccountPackageQuery query)
		{
			DateTime dt1 = DateTime.UtcNow;
			
			this.query = query;
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
            InitQuery(this.query);
			bool retval = this.Query.Load();
			
			DateTime dt2 = DateTime.UtcNow;
			AccountPackage.LogDatabasePerformance(dt1, dt2, QueryTypes.Load, this.Count, Query.es.LastQuery);

            if (forceDatabaseGroup > 0)
            {
                foreach (AccountPackage obj in this)
                {
                    obj.ForceDataBaseGroup(forceDatabaseGroup);
                }
            }

			return retval;
		}
		
	    /// <summary>
	    /// Lazily creates and initializes the query, the same way the Query property does.
	    /// </summary>
	    protected override esDynamicQuery GetDynamicQuery()
	    {
            if (this.query == null)
            {
                this.query = new AccountPackageQuery();
             	InitQuery(query);
            }
            return this.query;
	    }
		
		/// <summary>
		/// A connection already set on the query is kept. Otherwise the collection's connection is
		/// attached.
		/// </summary>
		protected void InitQuery(AccountPackageQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
                query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// Casts to AccountPackageQuery, so any other query type throws InvalidCastException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((AccountPackageQuery)query);
		}
		#endregion
    }
}
