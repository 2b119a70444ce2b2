/*
 * Holds ExportPop entities and adds lookup by key, loading from raw SQL, and a save that follows
 * the single-entity one. When the table has other groups to save to, each item is forced to the
 * collection's group and saved on its own. In that case copying, change logging and timing all
 * happen per item. Otherwise every item is change-logged, all are saved in one base save, and the
 * save is timed as a single entry using the collection's count.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}"), XmlType("ExportPopCollection")]
	public class ExportPopCollection : esExportPopCollection, System.Collections.Generic.IEnumerable<ExportPop>
	{
		public ExportPopCollection()
		{
		}

		/// <summary>
		/// Scans the loaded items and returns null when none matches. SingleOrDefault throws if two
		/// items share the key.
		/// </summary>
		public ExportPop FindByPrimaryKey(long idExportPop)
		{
			return System.Linq.Enumerable.SingleOrDefault(this, e => e.IdExportPop == idExportPop);
		}
		
		public bool LoadFromSql(string sql)
		{
			return Load(esQueryType.SQL, sql);
		}

		public override void Save()
        {
                es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportPop", "Save");

                if (SessionData.IfCommonSavetoOtherGroupNumbers("ExportPop", forceDatabaseGroup).Count > 0)
                {
                    foreach (ExportPop item in this)
                    {
                        // Each item takes the collection's group before saving, so its own Save
                        // resolves the same connection and set of other groups.
                        item.ForceDataBaseGroup(forceDatabaseGroup);
                        item.Save();
                    }
                    return;
                }

                DateTime queryStarted = System.DateTime.UtcNow;
                List<LoggingBase> logDataList = new List<LoggingBase>();

                foreach (ExportPop item in this)
                {
                    item.LogChanges(logDataList);
                    item.SetSearchText();
                }
                
                base.Save();
                
                if (logDataList.Count > 0)
                    DataLog.ProcessLog(logDataList);

                DateTime queryEnded = System.DateTime.UtcNow;
                ExportPop.LogDatabasePerformance(queryStarted, queryEnded, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
	}
}
