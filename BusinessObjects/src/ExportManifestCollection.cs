/*
 * Holds a set of ExportManifest rows and saves them. When other database groups are configured,
 * each item is saved on its own, and its own Save handles the copies and the change logging.
 * Otherwise the collection logs all changes, saves in one call, and records one timing entry that
 * covers every row.
 */
using System;
using System.Collections;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System.Diagnostics;
namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("ExportManifestCollection")]
	public class ExportManifestCollection : esExportManifestCollection, IEnumerable<ExportManifest>
	{
		public ExportManifestCollection()
		{

		}
		
        public ExportManifest FindByPrimaryKey(Int64 idExportManifest)
        {
            // SingleOrDefault returns null when no row matches and throws when two loaded rows
            // share the key.
            return this.SingleOrDefault(e => e.IdExportManifest == idExportManifest);
        }

        public bool LoadFromSql(string sql)
        {
            return this.Load(esQueryType.Text, sql);
        }
        
        public override void Save()
        {
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ExportManifest","Save");
            var dbGroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("ExportManifest", this.forceDatabaseGroup);

            if (dbGroupNumbers.Count > 0)
            {
                foreach (ExportManifest item in this)
                {
                    // Each item takes the collection's forced group before saving, so its copies
                    // go to the same set of other groups.
                    item.ForceDataBaseGroup(this.forceDatabaseGroup);
                    item.Save();
                }
                return;
            }
			
			var startTime = DateTime.UtcNow;

			List<LoggingBase> changeLogsList = new List<LoggingBase>();

			foreach (ExportManifest entity in this)
            {
                entity.LogChanges(changeLogsList);
                entity.SetSearchText();
            }

            base.Save();

            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            var endTime = DateTime.UtcNow;

			ExportManifest.LogDatabasePerformance(startTime, endTime, QueryTypes.Save, this.Count, this.Query.es.LastQuery);

        }
	}
}
