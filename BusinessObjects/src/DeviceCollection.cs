/*
 * Keeps a set of Device entities in memory, finds one by key, loads rows from raw SQL and saves
 * the whole set on the SQL1 connection for the forced group. When other groups share the Device
 * table, every entity is forced to this group and saved on its own. Otherwise one batch save runs,
 * followed by change logs and a timing record.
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
	[System.Xml.Serialization.XmlType("DeviceCollection")]
	public class DeviceCollection : esDeviceCollection, IEnumerable<Device>
	{
		public DeviceCollection() {}
		
		public Device FindByPrimaryKey(Int64  idDevice)
		{
			return this.SingleOrDefault(e => e.IdDevice == idDevice);
		}


		public bool LoadFromSql(string sql)
		{
			return base.Load (esQueryType.SQL, sql );
		}

#region SaveOverride

		public override void Save()
		{
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Device", "Save");

            // When this list is non-empty the entities are saved one at a time, and the batch
            // save, change logs and timing record below are all skipped.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("Device", this.forceDatabaseGroup).Count > 0)
			{
				// Find the group numbers, that need also savings (mandatory)
				// Also force them to have the correct data
				foreach (Device entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
					entity.Save();
				}
				return;
			}

			DateTime startQuery = DateTime.UtcNow;
			var changeLogsList = new List<DataAccess.LoggingBase>();

			foreach (Device entity in this)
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
			Device.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
#endregion
	}
}
