/*
 * Abstract collection of SecurityValue entities that loads through SecurityValueQuery and supports
 * paging and counting under a database group. The group is set by ForceDataBaseGroup or copied
 * from a query passed to Load. It chooses the connection name through DataAccess.SessionData and
 * is pushed to each loaded entity after a load. Query, GetDynamicQuery and HookupQuery all wire
 * their query with InitQuery, so results reach OnQueryLoaded.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Text.RegularExpressions;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esSecurityValueCollection : esEntityCollection<SecurityValue>
	{
		#region Protected data members
		internal int forceDatabaseGroup = 0;
		#endregion
	
		override protected IMetadata Meta
		{
			get
			{
				return SecurityValueMetadata.Meta();
			}
		}

        /// <summary>
        /// Field initializers run first, so the group passed here is always 0.
        /// </summary>
        public esSecurityValueCollection()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,"SecurityValue", "Constructor");;

        }

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "SecurityValue", "ForceDataBaseGroup");
        }

		override protected string GetCollectionName()
		{
			return "SecurityValueCollection";
		}
				
		/// <summary>
		/// Page query built on a new SecurityValueQuery, which keeps that query's own connection
		/// unless a group is forced on the collection.
		/// An empty orderByItem array means no ordering is added.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			SecurityValueQuery query = new SecurityValueQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (orderByItem.Length != 0) query.OrderBy(orderByItem);

			return this.Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			SecurityValueQuery query = new SecurityValueQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            // Only an exact empty string skips ordering.
            if (columnName != String.Empty) query.OrderBy(columnName, direction);
			
			return this.Load(query);
		}

		/// <summary>
		/// Counts with a fresh query rather than the collection's Query, so conditions set on Query
		/// do not apply. The group is forced even when it is 0, and the scalar result is cast
		/// straight to int.
		/// </summary>
		public virtual int GetRecordCount()
        {
            DateTime start = DateTime.UtcNow;
			SecurityValueQuery query = new SecurityValueQuery();
            query.ForceDataBaseGroup(this.forceDatabaseGroup);			
            query.es.CountAll = true;
			int recordCount = (int)query.ExecuteScalar();
			DateTime end = DateTime.UtcNow;
			SecurityValue.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, recordCount, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return recordCount;
        }
        
		public bool Load(SecurityValueQuery query)
		{
			DateTime start = DateTime.UtcNow;
			this.query = query;
            // The collection adopts the query's group, so a group forced on the query reaches
            // every entity loaded below.
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;            
            this.InitQuery(this.query);
			bool loaded = this.Query.Load();
			DateTime end = DateTime.UtcNow;
			// Logs Count, the number of entities now in the collection.
			SecurityValue.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

            // Give all the entities down the chain the Force DataBase Group
            if (this.forceDatabaseGroup > 0)
            {
                foreach (SecurityValue entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }

            return loaded;
		}		
		
		/// <summary>
		/// Lazy like Query and backed by the same field, so both return one shared query.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new SecurityValueQuery();
				this.InitQuery(query);
			}

			return query;
		}

		[BrowsableAttribute( false )]
		public SecurityValueQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new SecurityValueQuery();
					this.InitQuery(query);
				}

				return query;
			}
		}

		protected void InitQuery(SecurityValueQuery query)
		{
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(this.OnQueryLoaded);
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException for a query that is not a SecurityValueQuery.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((SecurityValueQuery)query);
		}
		
		private SecurityValueQuery query;

	}
}
