/*
 * Keeps a set of DeviceLog entities in memory, finds one by key, loads rows from raw SQL and saves
 * them on the SQL2 connection for the forced group. When the session reports other groups for the
 * DeviceLog table, each entity is forced into this group and saved alone, so DeviceLog.Save copies
 * it into those groups. Otherwise a single batch save runs with change logs and one timing record.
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
	[System.Xml.Serialization.XmlType("DeviceLogCollection")]
	public class DeviceLogCollection : esDeviceLogCollection, IEnumerable<DeviceLog>
	{
		public DeviceLogCollection() {}
		
		public DeviceLog FindByPrimaryKey(Int64  idDeviceLog)
		{
			// Searches only the loaded items. It returns null when no item has the key and throws
			// if more than one does.
			return this.SingleOrDefault(e => e.IdDeviceLog == idDeviceLog);
		}


		public bool LoadFromSql(string sql)
		{
			return base.Load (esQueryType.SQL, sql );
		}

#region SaveOverride

		public override void Save()
		{
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "DeviceLog", "Save");

            // Taking this branch skips the batch save, the change logs and the timing record
            // below.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("DeviceLog", this.forceDatabaseGroup).Count > 0)
			{
				// Find the group numbers, that need also savings (mandatory)
				// Also force them to have the correct data
				foreach (DeviceLog entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
					entity.Save();
				}
				return;
			}

			DateTime startQuery = DateTime.UtcNow;
			var changeLogsList = new List<DataAccess.LoggingBase>();

			foreach (DeviceLog entity in this)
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
			DeviceLog.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
#endregion
	}
}
