/*
 * Base collection of ConsignmentManifest entities, loaded page by page, counted, or filled from a
 * caller's ConsignmentManifestQuery. Every load passes through Load, which takes the query's
 * database group as the collection's own, runs the query and logs its timing. Load then pushes a
 * nonzero group onto each loaded entity, so the entities use the same group as the collection.
 */
using System.Data;
using System.Xml.Serialization;
using System;
using System.Data.Common;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esConsignmentManifestCollection : esEntityCollection<ConsignmentManifest>
	{
		/// <summary>
		/// Group used to build connection names. Load overwrites it with the group of the query it
		/// runs.
		/// </summary>
		internal int forceDatabaseGroup;
	
		public esConsignmentManifestCollection()
		{
			// The connection is named with group 0 because forceDatabaseGroup is still unset at
			// this point.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentManifest", "Constructor");
		}

		public void ForceDataBaseGroup (int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentManifest", "ForceDataBaseGroup");
		}
		
		protected override EntitySpaces.Interfaces.IMetadata Meta {
			get { return ConsignmentManifestMetadata.Meta(); }
		}
		
		protected override string GetCollectionName () {
			return "ConsignmentManifestCollection";
		}
		
		

		/// <summary>
		/// Both paging queries take the collection's forced group, so Load keeps it when it copies
		/// the query's group.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem) {
			ConsignmentManifestQuery query = new ConsignmentManifestQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// When no order items are passed, the params array is empty and the page is requested
			// without ordering.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			return 
				this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction) {
			ConsignmentManifestQuery query = new ConsignmentManifestQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty column name skips ordering.
			if (columnName != "")
				query.OrderBy (columnName, direction);
			return 
				this.Load(query);
		}

		
		
        public virtual int GetRecordCount()
        {
            // Counts all rows using the collection's group, whether or not that group is zero, and
            // returns the count without loading rows. The timing is logged with the count as the
            // row number.
            DateTime dtStart = DateTime.UtcNow;
            ConsignmentManifestQuery query = new ConsignmentManifestQuery();
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
            int count = (int)query.ExecuteScalar();
            DateTime dtEnd = DateTime.UtcNow;
			ConsignmentManifest.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, ((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)Query).es.LastQuery);
            return count;
        }

		private ConsignmentManifestQuery query;
		#region Query
		
		[BrowsableAttribute(false)]
		public ConsignmentManifestQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new ConsignmentManifestQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		public bool Load(ConsignmentManifestQuery query)
		{
			DateTime dtStart = DateTime.UtcNow;
			this.query = query;
			// The collection takes the query's group, so running a query without a forced group
			// sets the collection back to that query's group.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			
			bool retVal = this.Query.Load();
			DateTime dtEnd = DateTime.UtcNow;
            ConsignmentManifest.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Load, this.Count, ((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)Query).es.LastQuery);

			// The esConsignmentManifest constructor names each entity's connection with group 0,
			// so a nonzero group is pushed onto every loaded entity here. With group 0 nothing
			// needs changing.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (ConsignmentManifest entityNew in this)
				{
					entityNew.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return retVal;
		}
		
		protected override esDynamicQuery GetDynamicQuery() {
			// Same lazy creation as Query; the base collection reaches the query through this
			// override.
			if(this.query == null)
			{
				this.query = new ConsignmentManifestQuery();
				this.InitQuery(query);	
			}
			return this.query;
		}
		
		protected void InitQuery(ConsignmentManifestQuery query) {
			// Same wiring as the entity's InitQuery: loads report to OnQueryLoaded, and the
			// collection's connection is lent only to a query that has none.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query) {
			// The cast means any query type other than ConsignmentManifestQuery throws
			// InvalidCastException.
			this.InitQuery((ConsignmentManifestQuery)query);
		}
		
		#endregion

	}
}
