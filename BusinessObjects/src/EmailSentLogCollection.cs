/*
 * Holds many EmailSentLog entities and saves them either one by one or as one batch. When
 * SessionData lists other groups that share the table, each entity is saved on its own so its Save
 * can mirror it to those groups. Otherwise the whole collection's changes are logged, saved in one
 * base call and timed as a single operation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Data.SqlClient;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("EmailSentLogCollection")]
	public class EmailSentLogCollection : esEmailSentLogCollection, IEnumerable<EmailSentLog>	
	{
		public EmailSentLogCollection()
		{
		}

        /// <summary>
        /// Searches only the entities already in memory. It returns null when none matches and
        /// throws when several do, as SingleOrDefault does.
        /// </summary>
        public EmailSentLog FindByPrimaryKey(Int64 idEmailSentLog)
        {
            return this.SingleOrDefault(e => e.IdEmailSentLog == idEmailSentLog);
        }

		
		
		/// <summary>
		/// Loads the collection by running the given SQL text as it stands.
		/// </summary>
		public bool LoadFromSql(string sql)
        {
            return base.Load(esQueryType.Text, sql);
        }
        public override void Save()
        {
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "EmailSentLog", "Save");

            // Each entity is forced into the collection's group first, so its own connection and
            // group lookup match the collection's.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("EmailSentLog", forceDatabaseGroup).Count > 0)
            {
                foreach (var item in this)
                {
                    item.ForceDataBaseGroup(forceDatabaseGroup);
                    item.Save();
                }
                return;
            }
            
            DateTime start = DateTime.UtcNow;
            
            List<LoggingBase> changeLogsList = new List<LoggingBase>();

            foreach (EmailSentLog item in this)
            {
                //set the changes in table
                item.LogChanges(changeLogsList);

                //set search text collumn
                item.SetSearchText();
            }

            base.Save();

            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            DateTime end = DateTime.UtcNow;
            // The row count is the number of entities held, for example 3 for three items, whether
            // or not each one changed.
            EmailSentLog.LogDatabasePerformance(start, end, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
	}
}
