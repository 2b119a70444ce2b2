/*
 * Adds key lookup, raw-SQL loading and a group-aware save to the generated ExportScan collection
 * base. With no extra database groups for ExportScan, Save runs each entity's change logging,
 * saves the whole batch and writes one timing entry. Otherwise it calls each entity's own Save,
 * which copies rows into the other groups.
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
	[XmlType("ExportScanCollection")]
	public class ExportScanCollection : esExportScanCollection, IEnumerable<ExportScan>
	{
		public ExportScanCollection()
		{ }

		///<summary>
        ///Searches this collection's entries for a single ExportScan entry.
		///</summary>
        ///<returns>
        ///An instance object of the table record, which the primary key value is the same with the input value.
        ///</returns>
		public ExportScan FindByPrimaryKey(long idExportScan)
		{
		    // Looks only at loaded entries: null if no entry matches and InvalidOperationException
		    // if more than one does.
		    return this.SingleOrDefault(e => e.IdExportScan == idExportScan);
		}
			
		public bool LoadFromSql(string sql)
		{
			// The SQL text runs unchanged with the SQL query type; the base Load result is
			// returned.
			return base.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

		#region Overridden Save, Insert, and Update methods

		public override void Save()
		{
			// Chosen for the forced group before branching, so the batch below uses that group's
			// connection.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup ,"ExportScan", "Save");
			if (!(DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ExportScan", forceDatabaseGroup).Count > 0)) 
			{
				DateTime dtStart = DateTime.UtcNow;
				List<LoggingBase> changeLogsList = new List<LoggingBase>();
				foreach (ExportScan obj in this) {
					obj.LogChanges(changeLogsList);
					obj.SetSearchText();
				}
				base.Save();
				if (changeLogsList.Count > 0) {
					DataLog.ProcessLog(changeLogsList);
				}
				DateTime dtEnd = DateTime.UtcNow;
				// One timing entry with Count as its row count covers the whole batch.
				ExportScan.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Save, Count, this.Query.es.LastQuery);
			}
			else
            {
                // Each entity gets the collection's forced group before saving itself; no
                // collection-level timing entry is written here.
                foreach (ExportScan obj in this)
                {
                    obj.ForceDataBaseGroup(forceDatabaseGroup);
                    obj.Save();
                }
			}
		}

		#endregion
	}
}
