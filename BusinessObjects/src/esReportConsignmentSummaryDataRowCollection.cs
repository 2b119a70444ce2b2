/*
 * Base collection for ReportConsignmentSummaryDataRow rows, starting on the SQL2 connection name
 * with no group. Load takes the group from the query it is given, attaches the query through
 * InitQuery and runs it. It then logs the elapsed time with the row count. When the group is above
 * 0, it forces that group on every loaded entity so each entity's connection name matches.
 * EntitySpaces reaches the query through GetDynamicQuery and HookupQuery.
 */
using System;


using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Base collection for ReportConsignmentSummaryDataRow rows. Every load through this class is
	/// timed and written to the performance log, and a forced database group picked up from a
	/// query is passed on to each loaded entity.
	/// </summary>
	[Serializable]
	abstract public class esReportConsignmentSummaryDataRowCollection : esEntityCollection<BusinessObjects.ReportConsignmentSummaryDataRow>
	{
		internal int forceDatabaseGroup = 0;
		private ReportConsignmentSummaryDataRowQuery query;
		
		public esReportConsignmentSummaryDataRowCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "ReportConsignmentSummaryDataRow", "Constructor");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "ReportConsignmentSummaryDataRow", "ForceDataBaseGroup");
		}
	
		override protected IMetadata Meta
		{
			get
			{
				return ReportConsignmentSummaryDataRowMetadata.Meta();
			}
		}	
		
		override protected string GetCollectionName() 
		{
			return "ReportConsignmentSummaryDataRowCollection";
		}

		#region Query Logic
		[System.ComponentModel.Browsable(false)]
		public ReportConsignmentSummaryDataRowQuery Query
		{
			get
			{
				if(this.query == null)
				{
					// Unlike the entity's Query, this query is not given the collection's
					// connection name; InitQuery supplies the connection only when the query has
					// none.
					this.query = new ReportConsignmentSummaryDataRowQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}

		public bool Load(ReportConsignmentSummaryDataRowQuery query)
		{
			DateTime connectionOpened = System.DateTime.UtcNow;

			this.query = query;
			// Taken from the query before loading, so the per-entity step below uses the query's
			// group even if ForceDataBaseGroup set another one on this collection earlier.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			this.InitQuery(query);
			bool success = this.Query.Load();

			DateTime connectionClosed = System.DateTime.UtcNow;
			// The collection's Count after the load is logged as the number of rows.
			ReportConsignmentSummaryDataRow.LogDatabasePerformance(connectionOpened, connectionClosed, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Group 0 is skipped because new entities already start on the no-group name.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (ReportConsignmentSummaryDataRow entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return success;
		}

		override protected esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new ReportConsignmentSummaryDataRowQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		
		protected void InitQuery(ReportConsignmentSummaryDataRowQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		override protected void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if EntitySpaces hands over any other query
			// type.
			this.InitQuery((ReportConsignmentSummaryDataRowQuery)query);
		}
		#endregion
	}
}
