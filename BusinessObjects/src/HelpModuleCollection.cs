/*
 * Saves a batch of HelpModule rows either one by one or as a single batch, and looks up loaded
 * rows by key. Save() first selects the connection for forceDatabaseGroup through SessionData. If
 * SessionData reports other groups that share the table, each enumerated item is saved through its
 * own Save with the same group forced. Otherwise every item records its field changes and search
 * text, the batch is written, the change logs are processed and the timing is passed to
 * HelpModule.LogDatabasePerformance. The access-type overload computes each item's CRC before
 * handing off to the base save.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Collections;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("HelpModuleCollection")]
	public class HelpModuleCollection : esHelpModuleCollection, IEnumerable<HelpModule>
	{
		public HelpModuleCollection()
		{
		}

		// Override Save to CalcCrc before saving
		public override void Save(esSqlAccessType sqlAccessType, bool continueUpdateOnError)
		{
			foreach(HelpModule item in this)
			{
				HelpModule.CalcCrc(item);
			}
			base.Save(sqlAccessType, continueUpdateOnError);
		}

		public HelpModule FindByPrimaryKey(long idHelpModule)
		{
			// Searches only rows already loaded into this collection, not the database; returns
			// null when none matches and throws if two loaded items share the id.
			return this.SingleOrDefault(e => e.IdHelpModule == idHelpModule);
		}
        public bool LoadFromSql(string sql)
        {
            return base.Load(esQueryType.SQL, sql);
        }

        public override void Save()
        {
            // The connection is named before either path so that the base save below writes to the
            // database chosen for forceDatabaseGroup.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, 
                                                                          "HelpModule", "Save");

            List<int> otherDatabaseGroupToLstUpdate = SessionData.IfCommonSavetoOtherGroupNumbers("HelpModule", forceDatabaseGroup);
            // A non-empty list means the table is shared with other groups, so each item's own
            // Save is used instead of the batch logging path.
            if (otherDatabaseGroupToLstUpdate.Count > 0)
            {
                foreach (HelpModule item in this)
                {
                    item.ForceDataBaseGroup(forceDatabaseGroup);
                    item.Save();
                }

                // Items marked as deleted are not enumerated above, so the base save persists them.
                base.Save();

                return;
            }

            DateTime startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            foreach (HelpModule item in this)
            {
                // LogChanges only reports rows still in the Modified state, so changes are
                // gathered before base.Save writes the batch.
                item.LogChanges(changeLogsList);	

                item.SetSearchText();
            }

            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            DateTime endQuery = DateTime.UtcNow;
            // The row count is the collection's Count after the save, and the query text is the
            // last one the query object ran.
            HelpModule.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, 
                                              this.Query.es.LastQuery);
        }
	}
}
