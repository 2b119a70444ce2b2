/*
 * PageHistoryCollection saves a set of PageHistory rows in the same two ways as PageCollection,
 * using the SQL2 connection and the "PageHistory" table name. When other groups are configured,
 * each row's own Save runs. Otherwise changes are gathered first, one batch save follows, and
 * DataLog receives the change list and one timing entry.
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
    [XmlType("PageHistoryCollection")]
    public class PageHistoryCollection : esPageHistoryCollection, IEnumerable<PageHistory>
    {
        public PageHistoryCollection()
        {
        }


        public PageHistory FindByPrimaryKey(long idPageHistory)
        {
            // This returns null when no row has the key and throws if the key matches more than
            // one row.
            return this.SingleOrDefault(e => e.IdPageHistory == idPageHistory);
        }

        public bool LoadFromSql(string sql)
        {
            return base.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
        }

        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, forceDatabaseGroup, "PageHistory", "Save");

            // A non-empty group list sends each row through PageHistory.Save, forced to this
            // collection's group, instead of saving them as a batch.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("PageHistory", forceDatabaseGroup).Count > 0)
            {
                foreach (PageHistory pageHistory in this)
                {
                    pageHistory.ForceDataBaseGroup(forceDatabaseGroup);
                    pageHistory.Save();
                }
            }
            else
            {
                DateTime startTime = DateTime.UtcNow;
                var changeLogsList = new List<LoggingBase>();

                foreach (PageHistory pageHistory in this)
                {
                    pageHistory.LogChanges(changeLogsList);
                    pageHistory.SetSearchText();
                }


                // Change logging and the search-text step have already run for every row, so this
                // single save covers the whole batch.
                base.Save();

                if (changeLogsList.Count > 0)
                    DataLog.ProcessLog(changeLogsList);

                DateTime endTime = DateTime.UtcNow;
                PageHistory.LogDatabasePerformance(startTime, endTime, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
            }
        }
    }
}
