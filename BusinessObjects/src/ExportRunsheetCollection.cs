/*
 * Adds key lookup, raw-SQL loading and a group-aware save to the generated ExportRunsheet
 * collection base. When SessionData names no extra database groups for ExportRunsheet, Save writes
 * all entries in one batch, with each entity's change logging run first and one timing entry
 * afterwards. Otherwise each entity goes through its own Save, which copies it into the other
 * groups.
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
	[XmlType("ExportRunsheetCollection")]
	public class ExportRunsheetCollection : esExportRunsheetCollection, IEnumerable<ExportRunsheet>
	{
		public ExportRunsheetCollection()
		{ }

		///<summary>
        ///Searches this collection's entries for a single ExportRunsheet entry.
		///</summary>
        ///<returns>
        ///An instance object of the table record, which the primary key value is the same with the input value.
        ///</returns>
		public ExportRunsheet FindByPrimaryKey(long idExportRunsheet)
		{
		    // Searches only the loaded entries: null when no entry has this key,
		    // InvalidOperationException when several do.
		    return this.SingleOrDefault(e => e.IdExportRunsheet == idExportRunsheet);
		}
			
		public bool LoadFromSql(string sql)
		{
			// Runs the SQL text unchanged with the SQL query type and returns the base Load
			// result.
			return base.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

		#region Overridden Save, Insert, and Update methods

		public override void Save()
		{
			// Set before the branch, so the batch save below uses the forced group's connection.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup ,"ExportRunsheet", "Save");
			if (!(DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ExportRunsheet", forceDatabaseGroup).Count > 0)) 
			{
				DateTime dtStart = DateTime.UtcNow;
				List<LoggingBase> changeLogsList = new List<LoggingBase>();
				foreach (ExportRunsheet obj in this) {
					obj.LogChanges(changeLogsList);
					obj.SetSearchText();
				}
				base.Save();
				if (changeLogsList.Count > 0) {
					DataLog.ProcessLog(changeLogsList);
				}
				DateTime dtEnd = DateTime.UtcNow;
				// Count is passed as the row count, so one timing entry covers every entity in the
				// batch.
				ExportRunsheet.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Save, Count, this.Query.es.LastQuery);
			}
			else
            {
                // The collection's forced group is applied to each entity so its own fan-out
                // starts from the same group; no collection-level timing is logged here.
                foreach (ExportRunsheet obj in this)
                {
                    obj.ForceDataBaseGroup(forceDatabaseGroup);
                    obj.Save();
                }
			}
		}

		#endregion
	}
}
