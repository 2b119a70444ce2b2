/*
 * Keeps a set of DeviceClientSettings entities in memory, finds one by key, loads rows from raw
 * SQL and saves the whole set. Save points the connection at the SQL1 name chosen for the forced
 * database group. If the session reports other group numbers for this table, each entity is forced
 * into this collection's group and saved one by one through its own Save. Otherwise the collection
 * saves in one batch, then writes change logs and a timing record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("DeviceClientSettingsCollection")]
	public class DeviceClientSettingsCollection : esDeviceClientSettingsCollection, IEnumerable<DeviceClientSettings>
	{
		public DeviceClientSettingsCollection() {}
		
		public DeviceClientSettings FindByPrimaryKey(Int64  idDeviceClientSettings)
		{
			// Searches only the loaded items. It returns null when no item has the key and throws
			// if more than one does.
			return this.SingleOrDefault(e => e.IdDeviceClientSettings == idDeviceClientSettings);
		}


		public bool LoadFromSql(string sql)
		{
			// The SQL text goes to the base Load unchanged as an SQL query, and Load's result is
			// returned.
			return base.Load (esQueryType.SQL, sql );
		}

#region SaveOverride

		public override void Save()
		{
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "DeviceClientSettings", "Save");

            if (SessionData.IfCommonSavetoOtherGroupNumbers("DeviceClientSettings", this.forceDatabaseGroup).Count > 0)
			{
				// Find the group numbers, that need also savings (mandatory)
				// Also force them to have the correct data
				foreach (DeviceClientSettings entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
					entity.Save();
				}
				return;
			}

			DateTime startQuery = DateTime.UtcNow;
			var changeLogsList = new List<DataAccess.LoggingBase>();

			foreach (DeviceClientSettings entity in this)
			{
				entity.LogChanges(changeLogsList);
				entity.SetSearchText();
			}

			// Save Everything
			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			DateTime endQuery = DateTime.UtcNow;
			DeviceClientSettings.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
#endregion
	}
}
