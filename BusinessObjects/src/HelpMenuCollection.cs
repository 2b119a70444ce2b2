/*
 * Holds a set of help-menu rows with two save paths. One overload stamps each row's checksum
 * before the base save. Save either hands every row to its own entity Save when other database
 * groups are configured, or saves the whole set at once with change logging and a single timing
 * record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;
using DataAccess;

namespace BusinessObjects
{
    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [System.Xml.Serialization.XmlType("HelpMenuCollection")]
    public partial class HelpMenuCollection : esHelpMenuCollection
    {
        public HelpMenuCollection()
        {
        }

        public override void Save(esSqlAccessType sqlAccessType, bool continueUpdateOnError)
        {
            foreach (HelpMenu helpMenu in this)
            {
                HelpMenu.CalcCrc(helpMenu);
            }

            base.Save(sqlAccessType, continueUpdateOnError);
        }

        /// <summary>
        /// SingleOrDefault returns null when no row has the key and throws when more than one does.
        /// </summary>
        public HelpMenu FindByPrimaryKey(long idHelpMenu)
        {
            return this.SingleOrDefault(e => e.IdHelpMenu == idHelpMenu);
        }

        /// <summary>
        /// Runs the given text as a raw SQL query and fills the collection from its result.
        /// </summary>
        public bool LoadFromSql(String sql)
        {
            return base.Load(esQueryType.Text, sql);
        }

        public override void Save()
        {
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "HelpMenu", "Save");

            // With other groups configured, each row is saved on its own so the entity's copying
            // and per-row logging apply, after the collection's group is forced onto it.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("HelpMenu", forceDatabaseGroup).Count > 0)
            {
                foreach (HelpMenu en in this)
                {
                    en.ForceDataBaseGroup(forceDatabaseGroup);

                    en.Save();
                }
                return;
            }

            DateTime startQuery = DateTime.UtcNow;

            List<LoggingBase> changeLogsList = new List<LoggingBase>();

            // Changes are collected row by row before the single batch save, while every row still
            // holds its loaded values.
            foreach (HelpMenu en in this)
            {
                en.LogChanges(changeLogsList);
                en.SetSearchText();
            }

            base.Save();

            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            DateTime endQuery = DateTime.UtcNow;

            // One timing record covers the whole batch, with Count as the row count.
            HelpMenu.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
    }
}
