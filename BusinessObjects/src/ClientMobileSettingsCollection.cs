/*
 * A collection of ClientMobileSettings rows that adds lookup by key, loading from raw SQL text,
 * and a save that picks its connection by database group. Save sets the connection name first.
 * When other groups must receive copies, it saves each row on its own. Otherwise it gathers change
 * logs and search text for every row, saves them in one batch, then processes the logs and records
 * the timing.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	[System.Xml.Serialization.XmlType("ClientMobileSettingsCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class ClientMobileSettingsCollection : esClientMobileSettingsCollection, IEnumerable<ClientMobileSettings>
	{
		public ClientMobileSettingsCollection()
		{

		}

		
        public ClientMobileSettings FindByPrimaryKey(long idClientMobileSettings)
        {
            // SingleOrDefault gives null when no loaded row has the key and throws if two loaded
            // rows share it.
            return this.SingleOrDefault(e => e.IdClientMobileSettings == idClientMobileSettings);
        }

        public bool LoadFromSql(string sql)
        {
            return Load(esQueryType.Text, sql);

        }
		public override void Save()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientMobileSettings", "Save");
			if(DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ClientMobileSettings",this.forceDatabaseGroup).Count>0)
			{
				foreach(ClientMobileSettings emp in this)
				{
					// Each row gets the collection's group so that its own Save uses the same
					// connection and copies itself to the other groups.
					emp.ForceDataBaseGroup(this.forceDatabaseGroup);
					emp.Save();
				}
				// Returning here keeps the batch path below from saving the same rows a second
				// time.
				return;
			}
			DateTime startQuery = DateTime.UtcNow;
			List<DataAccess.LoggingBase> changeLogList = new List<DataAccess.LoggingBase>();
			foreach(ClientMobileSettings emp in this)
			{
				emp.LogChanges(changeLogList);
				emp.SetSearchText();
			}
			// Changes are gathered before this call, while rows still carry their Modified state
			// and original values.
			base.Save();
			if(changeLogList.Count>0)
			{
				DataAccess.DataLog.ProcessLog(changeLogList);
			}
			DateTime endQuery = DateTime.UtcNow;			
			// The collection's Count is passed as the row count for the timing entry.
			ClientMobileSettings.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, base.Count, this.Query.es.LastQuery);
		}

	}
}
