/*
 * Holds lookup rows and saves them either one by one or as a batch. When the table has other
 * database groups, each row goes through its own Save so it is copied to those groups; otherwise
 * change logs are collected for every row, the batch is saved once, and one timing entry covers
 * all rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataAccess;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    [System.Xml.Serialization.XmlType("ClientConDescLookupCollection")]
	public class ClientConDescLookupCollection : esClientConDescLookupCollection, IEnumerable<ClientConDescLookup>
	{
		public ClientConDescLookupCollection()
		{
		}

        #region FindByPrimaryKey
        
		/// <summary>
		/// Searches loaded rows only; returns null when none matches and throws if two rows share
		/// the key.
		/// </summary>
		public ClientConDescLookup FindByPrimaryKey(long idClientConDescLookup)
		{
			return this.SingleOrDefault(e => e.IdClientConDescLookup == idClientConDescLookup);
		}
			        
		#endregion
        public bool LoadFromSql(string sql)
        {
            return  Load(esQueryType.SQL, sql);
        }
        public override void Save()
        {
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientConDescLookup", "Save");

            // Each row is forced onto this collection's group before its own Save, which then
            // handles the copies to the other groups.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("ClientConDescLookup", forceDatabaseGroup).Count > 0)
            {
                foreach (ClientConDescLookup client in this)
                {
                    client.ForceDataBaseGroup(forceDatabaseGroup);
                    client.Save();
                }
                // Rows marked deleted are not enumerated above; the base save persists them.
                base.Save();
                return;
            }

            DateTime startQuery = DateTime.UtcNow;

            List<LoggingBase> changeLogsList = new List<LoggingBase>();

            foreach (ClientConDescLookup ClientConDescLookup in this)
            {
                ClientConDescLookup.LogChanges(changeLogsList);
                ClientConDescLookup.SetSearchText();
            }
            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            DateTime endQuery = DateTime.UtcNow;
            ClientConDescLookup.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }

    }
}
