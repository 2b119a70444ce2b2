/*
 * PageCollection saves a set of Page rows. When other database groups also store Page rows, it
 * saves each row through Page.Save so that each one is copied. Otherwise it logs all changes,
 * saves the whole batch in one call, and then sends one change-log batch and one timing entry.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Xml.Serialization;

using DataAccess;
using System.Linq;

namespace BusinessObjects
{
    [Serializable, DebuggerDisplay("Count = {Count}")]
    [XmlType("PageCollection")]
    public class PageCollection : esPageCollection, IEnumerable<Page>
    {
        public PageCollection()
        {
        }


        /// <summary>
        /// SingleOrDefault returns null when no page has the key and throws if the key appears more
        /// than once.
        /// </summary>
        public Page FindByPrimaryKey(long idPage)
        {
            return this.SingleOrDefault(e => e.IdPage == idPage);
        }

        public bool LoadFromSql(string sql)
        {
            return base.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
        }

        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Page", "Save");

            // When any other group is configured, each page is forced to the collection's group
            // and saved on its own, so Page.Save handles the copies, logging and timing for each
            // row.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("Page", forceDatabaseGroup).Count > 0)
            {
                foreach (Page page in this)
                {
                    page.ForceDataBaseGroup(forceDatabaseGroup);
                    page.Save();
                }
            }
            else
            {
                DateTime startTime = DateTime.UtcNow;
                var changeLogsList = new List<LoggingBase>();

                // Changes are collected before base.Save, one list for all rows, while their
                // original values are still available.
                foreach (Page page in this)
                {
                    page.LogChanges(changeLogsList);
                    page.SetSearchText();
                }


                base.Save();

                if (changeLogsList.Count > 0)
                    DataLog.ProcessLog(changeLogsList);

                DateTime endTime = DateTime.UtcNow;
                // The row count reported is the collection's Count, including rows that had no
                // changes.
                Page.LogDatabasePerformance(startTime, endTime, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
            }
        }
    }
}
