/*
 * Collection of QuoteNotes rows with a key lookup, raw SQL loading and a save that chooses one of
 * two paths. When SessionData reports extra database groups for the table, each entity is saved on
 * its own so its own Save can mirror it. Otherwise the whole collection is logged and saved in one
 * base save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
    /// <summary>
    /// Encapsulates the 'QuoteNotes' table
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "QuoteNotesCollection")]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    public class QuoteNotesCollection : esQuoteNotesCollection, IEnumerable<QuoteNotes>
    {
        public QuoteNotesCollection()
        {
        }

        /// <summary>
        /// SingleOrDefault returns null when no loaded entity has the key and throws if two
        /// entities share it.
        /// </summary>
        public QuoteNotes FindByPrimaryKey(long idQuoteNotes)
        {
            return this.SingleOrDefault(e => e.IdQuoteNotes == idQuoteNotes);
        }

        /// <summary>
        /// Runs the given SQL as plain text through Load(esQueryType.Text, …).
        /// </summary>
        public bool LoadFromSql(string sql)
        {
            return Load(esQueryType.Text, sql);
        }

        public override void Save()
        {
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "QuoteNotes", "Save");
            List<int> list = SessionData.IfCommonSavetoOtherGroupNumbers("QuoteNotes", forceDatabaseGroup);
            // With mirror groups present, each entity gets the collection's forced group and its
            // own Save. That per-row Save handles mirroring, change logs and timing, so this
            // branch returns without its own logging.
            if (list.Count > 0)
            {
                using (IEnumerator<QuoteNotes> enumerator = GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        QuoteNotes current = enumerator.Current;
                        current.ForceDataBaseGroup(forceDatabaseGroup);
                        current.Save();
                    }
                }

                return;
            }

            // Batch path: change logs for every entity are gathered first, then one base.Save
            // runs, followed by a single timing entry whose row count is the collection Count.
            DateTime now = DateTime.UtcNow;
            List<LoggingBase> list2 = new List<LoggingBase>();
            using (IEnumerator<QuoteNotes> enumerator2 = GetEnumerator())
            {
                while (enumerator2.MoveNext())
                {
                    QuoteNotes current2 = enumerator2.Current;
                    current2.LogChanges(list2);
                    current2.SetSearchText();
                }
            }

            base.Save();
            if (list2.Count > 0)
            {
                DataLog.ProcessLog(list2);
            }

            DateTime utcNow = DateTime.UtcNow;
            QuoteNotes.LogDatabasePerformance(now, utcNow, QueryTypes.Save, base.Count, ((esDynamicQuerySerializable)Query).es.LastQuery);
        }
    }
}
