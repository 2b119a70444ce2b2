/*
 * Holds UserWorkloadLink entities and saves them. If the table is also saved to other database
 * groups, each item is saved on its own. Otherwise the collection logs changes, refreshes search
 * text, saves as one batch and records timing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using EntitySpaces.Interfaces;
using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("UserWorkloadLinkCollection")]
	public class UserWorkloadLinkCollection : esUserWorkloadLinkCollection, IEnumerable<UserWorkloadLink>, System.Collections.IEnumerable
	{
		public UserWorkloadLinkCollection()
		{
		}

		public UserWorkloadLink FindByPrimaryKey(long idUserWorkloadLink)
		{
			// SingleOrDefault searches only the loaded items, returns null when none match, and
			// throws if two share the key.
			return this.SingleOrDefault(e => e.IdUserWorkloadLink == idUserWorkloadLink);
		}
		
		public bool LoadFromSql(string sql)
		{
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

	    public override void Save()
	    {
            // The connection name comes from session data and is set before either save path runs,
            // so forceDatabaseGroup decides which database is used.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "UserWorkloadLink", "Save");
	        var otherGroups = SessionData.IfCommonSavetoOtherGroupNumbers("UserWorkloadLink", this.forceDatabaseGroup);
            if (otherGroups.Count > 0)
            {
                // In this path each item carries the forced group into its own Save, and the batch
                // save, change logging and timing below are skipped.
                foreach (var item in this)
                {
                    item.ForceDataBaseGroup(this.forceDatabaseGroup);
                    item.Save();
                }
                return;
	        }

            DateTime save1StartTime = System.DateTime.UtcNow;
            var changeLogsList = new List<DataAccess.LoggingBase>();
            foreach (var item in this)
            {
                // Changes are gathered before base.Save runs, and they are sent to DataLog only
                // when at least one was collected.
                item.LogChanges(changeLogsList);
                item.SetSearchText();
            }
            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }
            DateTime save1EndTime = System.DateTime.UtcNow;
            UserWorkloadLink.LogDatabasePerformance(save1StartTime, save1EndTime, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
	    }
	}
}
