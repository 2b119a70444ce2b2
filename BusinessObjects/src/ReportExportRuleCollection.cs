/*
 * Collection of ReportExportRule entities with lookup by key, loading from raw SQL, and a Save
 * that picks one of two paths. When other database groups are listed for this table, it saves each
 * entity through its own Save, so every row is copied to those groups. Otherwise it saves
 * everything in one base batch, with change logging and a timing record.
 */
using System;
using BusinessObjects;
using DataAccess;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Xml;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable, System.Diagnostics.DebuggerDisplay("Count = {Count}"), System.Xml.Serialization.XmlType("ReportExportRuleCollection")]
	public class ReportExportRuleCollection : esReportExportRuleCollection, IEnumerable< ReportExportRule>
	{
		public ReportExportRuleCollection()
		{
		}

        /// <summary>
        /// Uses SingleOrDefault, so it returns null when no entity has the key and throws if two
        /// entities share it.
        /// </summary>
        public ReportExportRule FindByPrimaryKey(Int64 idReportExportRule)
        {
            return System.Linq.Enumerable.SingleOrDefault<ReportExportRule>(this, 
                e => (e.IdReportExportRule == idReportExportRule));
        }

		/// <summary>
		/// Runs the given SQL as a text query and fills the collection with the rows it returns.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return Load(esQueryType.Text, sql);
		}

        public override void Save()
        {
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ReportExportRule", "Save");

            // When other groups exist, each entity takes the collection's group and saves itself,
            // which copies and logs it individually. The batch save below does not run in that
            // case.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("ReportExportRule", forceDatabaseGroup).Count > 0)
            {
                foreach (ReportExportRule entity in this)
                {
                    entity.ForceDataBaseGroup(forceDatabaseGroup);
                    entity.Save();
                }
            }
            else
            {
                DateTime startQuery = DateTime.UtcNow;
                List<LoggingBase> lstChangedFileds = new List<LoggingBase>();
                
                foreach (ReportExportRule entity in this)
                {
                    entity.LogChanges(lstChangedFileds);
                    entity.SetSearchText();
                }
                base.Save();
                if (lstChangedFileds.Count > 0)
                    DataLog.ProcessLog(lstChangedFileds);
                
                DateTime endQuery = DateTime.UtcNow;
                // Logs the whole batch with the collection's count as the row count.
                ReportExportRule.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, Query.es.LastQuery);
            }
        }
	}
}
