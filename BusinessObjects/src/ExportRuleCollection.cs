/*
 * Adds key lookup, raw-SQL loading and a group-aware save to the generated ExportRule collection
 * base. When SessionData lists no other database groups for ExportRule, Save writes the whole
 * batch at once, with per-entity change logging before it and a timing log after it. Otherwise
 * each entity is saved through its own Save.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay ("Count = {Count}")]
	[XmlType("ExportRuleCollection")]
	public class ExportRuleCollection : esExportRuleCollection, IEnumerable<ExportRule>
	{
		public ExportRuleCollection()
		{ }

		///<summary>
        ///Searches this collection's entries for a single ExportRule entry.
		///</summary>
        ///<returns>
        ///An instance object of the table record, which the primary key value is the same with the input value.
        ///</returns>
		public ExportRule FindByPrimaryKey(long idExportRule)
		{
		    // SingleOrDefault searches only entries already loaded: it returns null when none has
		    // this key and throws InvalidOperationException when more than one does.
		    return this.SingleOrDefault(e => e.IdExportRule == idExportRule);
		}
			
		public bool LoadFromSql(string sql)
		{
			// The text runs as given, with the SQL query type; the bool is whatever the base Load
			// returns.
			return base.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

		#region Overridden Save, Insert, and Update methods

		public override void Save()
		{
			// The connection is chosen for the forced group before either branch, so a batch save
			// uses that group's connection.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup ,"ExportRule", "Save");
			if (!(DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ExportRule", forceDatabaseGroup).Count > 0)) 
			{
				DateTime dtStart = DateTime.UtcNow;
				List<LoggingBase> changeLogsList = new List<LoggingBase>();
				foreach (ExportRule obj in this) {
					obj.LogChanges(changeLogsList);
					obj.SetSearchText();
				}
				base.Save();
				if (changeLogsList.Count > 0) {
					DataLog.ProcessLog(changeLogsList);
				}
				DateTime dtEnd = DateTime.UtcNow;
				ExportRule.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Save, Count, this.Query.es.LastQuery);
			}
			else
            {
                // The forced group is pushed onto each entity before its own Save. No
                // collection-level timing entry is written on this path.
                foreach (ExportRule obj in this)
                {
                    obj.ForceDataBaseGroup(forceDatabaseGroup);
                    obj.Save();
                }
			}
		}

		#endregion
	}
}
