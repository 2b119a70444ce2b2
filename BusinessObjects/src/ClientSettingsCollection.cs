/*
 * A collection of ClientSettings rows that adds lookup by key, loading from raw SQL text, and a
 * save that picks its connection by database group. When other groups must receive copies, each
 * row is saved through its own Save, which copies it there. Otherwise change logs and search text
 * are gathered for every row, the rows are saved in one batch, and the logs and timing are
 * recorded afterwards.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	[System.Xml.Serialization.XmlType("ClientSettingsCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class ClientSettingsCollection : esClientSettingsCollection, IEnumerable<ClientSettings>
	{
		public ClientSettingsCollection()
		{

		}

		
        public ClientSettings FindByPrimaryKey(long idClientSettings)
        {
            // Gives null when no loaded row has the key and throws if two loaded rows share it.
            return this.SingleOrDefault(e => e.IdClientSettings == idClientSettings);
        }

        public bool LoadFromSql(string sql)
        {
            return Load(esQueryType.Text, sql);

        }
		public override void Save()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientSettings", "Save");
			if(DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ClientSettings",this.forceDatabaseGroup).Count>0)
			{
				foreach(ClientSettings emp in this)
				{
					// Each row takes the collection's group, so its own Save uses the same
					// connection before copying itself to the other groups.
					emp.ForceDataBaseGroup(this.forceDatabaseGroup);
					emp.Save();
				}
				// Returning here stops the batch path from saving the rows again.
				return;
			}
			DateTime startQuery = DateTime.UtcNow;
			List<DataAccess.LoggingBase> changeLogList = new List<DataAccess.LoggingBase>();
			foreach(ClientSettings emp in this)
			{
				emp.LogChanges(changeLogList);
				emp.SetSearchText();
			}
			// Logs are gathered before this call, while rows still show their Modified state.
			base.Save();
			if(changeLogList.Count>0)
			{
				DataAccess.DataLog.ProcessLog(changeLogList);
			}
			DateTime endQuery = DateTime.UtcNow;			
			// The collection's Count is passed as the row count.
			ClientSettings.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, base.Count, this.Query.es.LastQuery);
		}

	}
}
