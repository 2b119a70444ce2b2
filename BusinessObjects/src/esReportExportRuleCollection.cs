/*
 * Abstract collection of ReportExportRule entities. It picks its named SQL connection through
 * DataAccess.SessionData and loads rows through a ReportExportRuleQuery. Load swaps in the given
 * query, copies its database group, hooks the query's load callback and connection to the
 * collection, runs it and logs the timing through ReportExportRule.LogDatabasePerformance. When
 * the group is positive, Load also pushes it to each loaded entity. LoadPageBy and GetRecordCount
 * build new queries, and Meta hands the shared ReportExportRuleMetadata to the EntitySpaces base.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	[Serializable]
	abstract public class esReportExportRuleCollection : esEntityCollection<ReportExportRule>
	{
		/// <summary>
		/// Database group used to pick the connection. It stays 0 until ForceDataBaseGroup or Load
		/// sets it.
		/// </summary>
		internal int forceDatabaseGroup;

		public esReportExportRuleCollection()
		{
            // Runs while forceDatabaseGroup is still 0, so the first connection name always uses
            // SQL1 with group 0.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ReportExportRule", "Constructor");			
    	}

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ReportExportRule", "ForceDataBaseGroup");			
    	}

		protected override IMetadata Meta
		{
			get
			{
				return ReportExportRuleMetadata.Meta();
			}
		}	

		protected override string GetCollectionName()
		{
			return "ReportExportRuleCollection";
		}

		#region Convenience Methods

		#region LoadPageBy
		
		/// <summary>
		/// The new query carries group 0, and Load copies the query's group onto this collection,
		/// so a group forced earlier is replaced by 0. Passing no orderByItem leaves the query
		/// unordered.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ReportExportRuleQuery 
            query = new ReportExportRuleQuery();
			((esDynamicQuerySerializable)query).es.PageSize = new int?(pageSize);
			((esDynamicQuerySerializable)query).es.PageNumber = new int?(pageNumber);

			if (orderByItem.Length > 0)
			{
				((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			}
			
			return 
            Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ReportExportRuleQuery 
            query = new ReportExportRuleQuery();
			((esDynamicQuerySerializable)query).es.PageSize = new int?(pageSize);
			((esDynamicQuerySerializable)query).es.PageNumber = new int?(pageNumber);

			if(string.Empty != columnName)
			{
				((esDynamicQuerySerializable)query).OrderBy(columnName, direction);
			}
			
			return 
            Load(query);
		}		
		
		#endregion
		
		#region GetRecordCount
				
		public virtual int GetRecordCount()
		{
			
			#region Log Request
			DateTime _queryLogTimeStart = DateTime.UtcNow;
			#endregion Log Request
			
			ReportExportRuleQuery 
            query = new ReportExportRuleQuery();
			// The count query is pointed at this collection's group, unlike the queries built by
			// LoadPageBy.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			((esDynamicQuerySerializable)query).es.CountAll = true;
			
			// The cast unboxes, so it succeeds only if the provider returns a boxed Int32.
			int count = (int) query.ExecuteScalar();
			
			#region Log Response			
			DateTime _queryLogTimeEnd = DateTime.UtcNow;
			ReportExportRule.LogDatabasePerformance(_queryLogTimeStart, _queryLogTimeEnd,  DataAccess.QueryTypes.RecordCount, count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			#endregion Log Response
			
			return count;
		}		
		#endregion
		#endregion Convenience Methods

		#region IEnumerable<ReportExportRuleQuery> Members

		#region Query Logic

		private ReportExportRuleQuery query;		

		[System.ComponentModel.Browsable(false)]
		public ReportExportRuleQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new ReportExportRuleQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}

		public bool Load(ReportExportRuleQuery query)
		{
			#region Log Request
			DateTime _queryLogTimeStart = DateTime.UtcNow;
			#endregion Log Request

			this.query = query;
			// The query's group replaces the collection's own, so the query passed in decides
			// which group later calls use.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			// Wires OnQueryLoaded and the connection before the query runs. A query that already
			// has a connection keeps it.
			this.InitQuery(this.query);

			bool retVal = this.Query.Load();

			#region Log Response
			DateTime _queryLogTimeEnd = DateTime.UtcNow;
			ReportExportRule.LogDatabasePerformance(_queryLogTimeStart, _queryLogTimeEnd, DataAccess.QueryTypes.Load, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			#endregion Log Response

			// Only a positive group is copied to entities; with 0, they keep whatever their own
			// constructors chose.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (BusinessObjects.ReportExportRule entity in this)
				{
				    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return retVal;
		}
				
		/// <summary>
		/// Base-class override that lazily creates and hooks the query, the same way the Query
		/// getter does.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ReportExportRuleQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		
		protected void InitQuery(ReportExportRuleQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntityCollection)this).Connection;
            }			
		}
		/// <summary>
		/// The cast throws InvalidCastException for any query type other than
		/// ReportExportRuleQuery.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ReportExportRuleQuery)query);
		}
		#endregion
		
				
		#endregion
		
	}
}
