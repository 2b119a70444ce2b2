/*
 * Base collection of SecurityRole entities with paging, counting and query loading. Like the
 * entity, it resolves its connection name from DataAccess.SessionData using SQL1 and
 * forceDatabaseGroup. Load copies the group from the query, runs the query and logs the timing and
 * row count. It then forces that group onto every loaded entity, so their later operations use the
 * same database. The Query property, GetDynamicQuery and HookupQuery all go through InitQuery,
 * which attaches the load callback and lends the collection's connection to a query that has none.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esSecurityRoleCollection : esEntityCollection<SecurityRole>
	{
		/// <summary>
		/// 0 means no forced group. Load overwrites it with the group of each query it runs.
		/// </summary>
		internal int forceDatabaseGroup;
		private SecurityRoleQuery query;

		public esSecurityRoleCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "SecurityRole", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "SecurityRole", "ForceDataBaseGroup");
		}

		#region Protected Properties

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return SecurityRoleMetadata.Meta(); }
		}		

		#endregion

		#region Protected Methods
		
		protected override string GetCollectionName()
		{
			return "SecurityRoleCollection";
		}
		
		#endregion

        #region LoadPageBy
        virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            SecurityRoleQuery query = new SecurityRoleQuery();
            // The group is applied only when it is positive; otherwise the new query keeps its
            // default connection.
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);

            // Paging is set on the query itself, so only the requested page is loaded rather than
            // rows being filtered here.
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            // With no order items, the page is fetched unordered.
            if (orderByItem.Length > 0)
                query.OrderBy(orderByItem);

            return this.Load(query);
        }

        virtual public bool LoadPageBy(int pageSize, int pageNumber, System.String columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
        {
            SecurityRoleQuery query = new SecurityRoleQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);

            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            // An empty column name skips ordering, and the direction is then ignored.
            if (columnName != String.Empty)
                query.OrderBy(columnName, direction);

            return this.Load(query);
        }
        #endregion

        public virtual int GetRecordCount()
        {
            DateTime before = System.DateTime.UtcNow;

            SecurityRoleQuery query = new SecurityRoleQuery();
            query.ForceDataBaseGroup(this.forceDatabaseGroup);

            // CountAll turns the query into a row count, read back as a single scalar and cast to
            // int.
            query.es.CountAll = true;

            int count = (int)query.ExecuteScalar();

            DateTime after = System.DateTime.UtcNow;

            SecurityRole.LogDatabasePerformance(before, after, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
        }

        #region Query Logic

        [BrowsableAttribute( false )]
        public SecurityRoleQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new SecurityRoleQuery();

                    this.InitQuery(this.query);
                }

                return this.query;
            }
        }

        public bool Load(SecurityRoleQuery query)
        {
            DateTime before = System.DateTime.UtcNow;

            this.query = query;
            // Taking the group from the query keeps the collection, and later its entities, on the
            // database the query ran against.
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;

            this.InitQuery(this.query);
            bool success = this.Query.Load();

            DateTime after = System.DateTime.UtcNow;

            SecurityRole.LogDatabasePerformance(before, after, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

            // Each entity's constructor resolved group 0, so a positive group has to be pushed
            // onto each loaded entity here.
            if (forceDatabaseGroup > 0)
            {
                foreach (SecurityRole entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }

            return success;
        }

        /// <summary>
        /// Base-class hook: reuses the cached query, or creates one and wires it the same way as
        /// Query.
        /// </summary>
        override protected esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new SecurityRoleQuery();
                this.InitQuery(this.query);
            }

            return this.query;
        }

        override protected void HookupQuery(esDynamicQuery query)
        {
            this.InitQuery((SecurityRoleQuery) query);
        }

        protected void InitQuery(SecurityRoleQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;
            // The connection is borrowed only when the query has none, which keeps a connection
            // set by a forced group.
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntityCollection)this).Connection;
            }
        }
        #endregion
    }
}
