/*
 * Loads sets of ConsignmentPodReportTemplate rows as an abstract EntitySpaces collection, naming
 * connections through SessionData like the single entity. The paging loaders build a fresh query
 * and pass it to Load, which caches it, adopts its database group, wires it through InitQuery,
 * loads, logs timing with the row count and pushes a nonzero group onto each loaded entity.
 * GetRecordCount runs a separate count-all query. Query, GetDynamicQuery and HookupQuery share the
 * cached query field and all go through InitQuery.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esConsignmentPodReportTemplateCollection : esEntityCollection<ConsignmentPodReportTemplate>
	{
		internal Int32 forceDatabaseGroup;
		public esConsignmentPodReportTemplateCollection()
		{
		
			// forceDatabaseGroup is still 0 here, so the constructor always names the group-0
			// connection.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentPodReportTemplate", "Constructor");
			
		}
		
		public void ForceDataBaseGroup(Int32 databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentPodReportTemplate", "ForceDataBaseGroup");
		}
		
		#region Query Logic		
		protected override IMetadata Meta
		{
			get{ return ConsignmentPodReportTemplateMetadata.Meta(); }
		}
		
		
		protected override string GetCollectionName()
		{
			return "ConsignmentPodReportTemplateCollection";
		}
		
		/// <summary>
		/// Loads one page of the collection, ordered by the given order-by items.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The new query's group, not this collection's, is what Load copies into
			// forceDatabaseGroup.
			ConsignmentPodReportTemplateQuery query = new ConsignmentPodReportTemplateQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// With no order-by items, no ordering is added.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return this.Load(query);
		}

		/// <summary>
		/// Loads one page of the collection, ordered by the given column and direction.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ConsignmentPodReportTemplateQuery query = new ConsignmentPodReportTemplateQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only String.Empty skips ordering; a null column name is still passed to OrderBy.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return this.Load(query);
		}
		
		
		
		public virtual int GetRecordCount()
		{
			var startTime = DateTime.UtcNow; 
			
			// A fresh query, so filters on the cached Query don't apply; ForceDataBaseGroup also
			// renames its connection from the read-only key to SQL1 for this collection's group.
			ConsignmentPodReportTemplateQuery query = new ConsignmentPodReportTemplateQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();

			var now = DateTime.UtcNow;
			ConsignmentPodReportTemplate.LogDatabasePerformance(startTime, now, QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}
		
		[BrowsableAttribute(false)]
		public ConsignmentPodReportTemplateQuery Query
		{ 
			get
			{ 
				// Unlike the entity's Query, no connection name is copied; InitQuery gives it the
				// collection's connection when it has none.
				if(this.query == null)
				{
					this.query = new ConsignmentPodReportTemplateQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		public bool Load(ConsignmentPodReportTemplateQuery query)
		{
			var startTime = DateTime.UtcNow; this.query = query;
			// The collection takes over the query's group, so later GetRecordCount calls use it.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup; 
			this.InitQuery(this.query);
			var result = Query.Load();
			var now = DateTime.UtcNow;
				ConsignmentPodReportTemplate.LogDatabasePerformance(startTime, now, QueryTypes.Load, this.Count, Query.es.LastQuery);
			// Only a positive group is pushed down; each loaded entity then renames its own
			// connection for that group.
			if (forceDatabaseGroup > 0) { foreach (ConsignmentPodReportTemplate e in this) { e.ForceDataBaseGroup(this.forceDatabaseGroup); }} return result;

		}
		
		protected override esDynamicQuery GetDynamicQuery() 
		{ 
			if(this.query == null)
			{
				this.query = new ConsignmentPodReportTemplateQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		protected void InitQuery(ConsignmentPodReportTemplateQuery query)
		{
			query.OnLoadDelegate = base.OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection  = this.es.Connection;
		}
		
		override protected void HookupQuery(esDynamicQuery query)
		{
			// Throws InvalidCastException for any query that isn't a
			// ConsignmentPodReportTemplateQuery.
			this.InitQuery((ConsignmentPodReportTemplateQuery)query);
		}

		#endregion

		private ConsignmentPodReportTemplateQuery query = null;

	};
}
