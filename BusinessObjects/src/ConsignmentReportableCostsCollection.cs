using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Linq;
using System.Xml.Serialization;
using System.Diagnostics;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("ConsignmentReportableCostsCollection")]
	public class ConsignmentReportableCostsCollection : esConsignmentReportableCostsCollection, IEnumerable<ConsignmentReportableCosts>
	{ 
		public ConsignmentReportableCostsCollection()
		{
		}

		#region FindByPrimaryKey
		/// <summary>
		/// 	Finds a single row by primary key.  
		/// </summary>
		public ConsignmentReportableCosts FindByPrimaryKey
		(
			long idConsignmentReportableCosts
		)
		{
			// Searches only the rows already loaded. It throws if more than one row has the same
			// key.
			return this.SingleOrDefault(e => e.IdConsignmentReportableCosts == idConsignmentReportableCosts);
		}
		#endregion
		
		#region LoadFromSql
		/// <summary>
		/// 	Loads a collection from a sql statement.  The statement can be returning all or some columns, but only the required columns will be populated into the collection.
		/// </summary>
		/// <param name="sql">valid sql statement that returns data compatible with this collection</param>
		/// <returns>true if successful</returns>
		public bool LoadFromSql(string sql)
		{
			// The SQL text runs as given, so the caller must build it from trusted values only.
			return this.Load(esQueryType.Text, sql);
		}
		#endregion
		
		#region Save
		/// <summary>
		/// When the table is shared with other groups, each record is saved on its own so it gets
		/// copied. That gives up one batched save, and there is no timing entry for the collection
		/// as a whole.
		/// </summary>
		public override void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentReportableCosts", "Save");
			
			List<int> hdList = SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentReportableCosts", this.forceDatabaseGroup);
			if (hdList.Count > 0)
			{
				foreach (ConsignmentReportableCosts e in this)
				{
					// Every entity is moved into the collection's database group before it is
					// saved.
					e.ForceDataBaseGroup(this.forceDatabaseGroup);
					e.Save();
				}
			}
			else
			{
				DateTime dbRequestStart = System.DateTime.UtcNow;
				
				List<LoggingBase> changeLogsList = new List<LoggingBase>();
				foreach (ConsignmentReportableCosts entity in this)
				{
					// Changes are logged for every entity before the batch save, while their
					// original values still exist.
					entity.LogChanges(changeLogsList);
					entity.SetSearchText();
				}

				base.Save();

				if (changeLogsList.Count > 0)
					DataLog.ProcessLog(changeLogsList);

				DateTime dbRequestEnd = System.DateTime.UtcNow;
				ConsignmentReportableCosts.LogDatabasePerformance(dbRequestStart, dbRequestEnd, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
			}			
		}
		#endregion
	}
}
