using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Diagnostics;
using DataAccess;

namespace BusinessObjects
{
    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [XmlType("PublicHolidayCollection")]
    public class PublicHolidayCollection : esPublicHolidayCollection
    {
        public PublicHolidayCollection()
        {
        }

        /// <summary>
        /// Returns null when no record has the key, and throws if the collection holds more than
        /// one record with it.
        /// </summary>
        public PublicHoliday FindByPrimaryKey(long idPublicHoliday)
        {
            return this.SingleOrDefault(e => e.IdPublicHoliday == idPublicHoliday);
        }

        /// <summary>
        /// Loads the collection using raw SQL - the caller is responsible for ensuring the query
        /// selects the columns so they match up to the records in this collection 
        /// (to avoid conflicts)
        /// </summary>
        public bool LoadFromSql(string sql)
        {
            return this.Load(EntitySpaces.DynamicQuery.esQueryType.Text, sql);
        }


        public override void Save()
        {
            // Save to correct database group
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "PublicHoliday", "Save");

            // When the table is shared with other database groups, each record is saved on its own
            // so it can be copied to those groups.
            Boolean saveToOtherDatabaseGroup;
            List<int> DBGroupsToSave = SessionData.IfCommonSavetoOtherGroupNumbers("PublicHoliday", forceDatabaseGroup);
            saveToOtherDatabaseGroup = (DBGroupsToSave.Count > 0);

            if (saveToOtherDatabaseGroup)
            {
                foreach (PublicHoliday n in this)
                {
                    // Each record must carry the collection's forced group, otherwise its own save
                    // could pick a different connection.
                    n.ForceDataBaseGroup(forceDatabaseGroup);
                    n.Save();
                }
                // Records marked as deleted are not enumerated above, so the base save commits them.
                base.Save();
                // Returning here skips the collection-level logging below, which leaves that work
                // to each record's save.
                return;
            }

            DateTime startLog = DateTime.UtcNow;
            List<DataAccess.LoggingBase> DBLogRecordsToLog = new List<DataAccess.LoggingBase>();            
            foreach (PublicHoliday n in this)
            {
                // Changes are gathered before the base save, while the records still hold their
                // pending changes.
                n.LogChanges(DBLogRecordsToLog);
                n.SetSearchText();
            }


            base.Save();
            // The log is only processed after a successful save, so a failed save logs nothing.
            if (DBLogRecordsToLog.Count > 0)
                DataLog.ProcessLog(DBLogRecordsToLog);


            DateTime stopLog = DateTime.UtcNow;
            PublicHoliday.LogDatabasePerformance(startLog, stopLog, DataAccess.QueryTypes.Save, this.Count, Query.es.LastQuery);
        }

    }
}
