/*
 * Saves, loads and searches a set of ReportTemplate rows. When other database groups are
 * configured, Save hands each entity to ReportTemplate.Save so every row replicates on its own.
 * Otherwise it logs changes for all rows, saves them in one base call and records performance with
 * the row count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Data.Common;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("ReportTemplateCollection")]
	public class ReportTemplateCollection : esReportTemplateCollection, IEnumerable<ReportTemplate>
	{
		#region Save
		public override void Save()
		{
			var sqlConnName1 = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ReportTemplate", "Save");
			this.es.Connection.Name = sqlConnName1;
			// Any extra group number switches to per-entity saves under the collection's forced
			// group. The collection-level logging below is then skipped, since each entity's Save
			// logs for itself.
			bool usingMultipleSaveGroups = SessionData.IfCommonSavetoOtherGroupNumbers("ReportTemplate", forceDatabaseGroup).Count > 0;
			if (usingMultipleSaveGroups)
			{
				foreach (var ent in this)
				{
					ent.ForceDataBaseGroup(this.forceDatabaseGroup);
					ent.Save();
				}
				return;
			}

            DateTime queryStart = DateTime.UtcNow;

            List<LoggingBase> loggingList = new List<LoggingBase>();
            foreach (var ent in this)
            {
                ent.LogChanges(loggingList);
                ent.SetSearchText();
            }

			base.Save();

            if (loggingList.Count > 0)
            {
                DataLog.ProcessLog(loggingList);
            }

            DateTime queryEnd = DateTime.UtcNow;
            
            ReportTemplate.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Save, base.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

        }
        #endregion Save
		/// <summary>
		/// Loads with raw SQL text through the base loader and returns the base loader's result.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return base.Load(esQueryType.SQL, sql);
		}
		/// <summary>
		/// Searches only rows already in memory and returns null when none matches. SingleOrDefault
		/// throws if two loaded rows share the id.
		/// </summary>
		public ReportTemplate FindByPrimaryKey(long idReportTemplate)
		{
			return this.SingleOrDefault(e => e.IdReportTemplate == idReportTemplate);
		}
		
	}
}
