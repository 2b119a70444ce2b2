/*
 * Holds ZonePolygon entities and saves them either one by one or as a batch. When SessionData
 * reports other database groups for ZonePolygon, each entity takes the collection's group and runs
 * its own Save, which copies it to those groups. Otherwise the collection logs changes, saves
 * everything in one base call and records timing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using DataAccess;

namespace BusinessObjects
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType ("ZonePolygonCollection")]
    public class ZonePolygonCollection : esZonePolygonCollection, IEnumerable<ZonePolygon>
	{
		public ZonePolygonCollection()
        {

        }

		/// <summary>
		/// Searches only the loaded items; returns null when none match and throws when more than
		/// one does.
		/// </summary>
		public ZonePolygon FindByPrimaryKey(long idZonePolygon)
        {
            return this.SingleOrDefault(e => e.IdZonePolygon == idZonePolygon);
        }

		public bool LoadFromSql(string sql)
		{
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

		public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ZonePolygon", "Save");

			if (SessionData.IfCommonSavetoOtherGroupNumbers("ZonePolygon", forceDatabaseGroup).Count > 0)
			{
				foreach (ZonePolygon t_Item in this)
				{
					// Save every object
					t_Item.ForceDataBaseGroup(this.forceDatabaseGroup);
					t_Item.Save();
				}
				return;
			}

			DateTime l_startTime = DateTime.UtcNow;
			List<LoggingBase> l_changeLogs = new List<LoggingBase>();
			// Changes are gathered for every item before the batch save, while the rows still hold
			// their original values.
			foreach (ZonePolygon t_Item in this)
			{
				t_Item.LogChanges(l_changeLogs);
				t_Item.SetSearchText();
			}
			base.Save();

			if (l_changeLogs.Count > 0)
			{
				DataLog.ProcessLog(l_changeLogs);
			}

			DateTime l_endTime = DateTime.UtcNow;
			// The row count reported is the number of items in the collection.
			ZonePolygon.LogDatabasePerformance(l_startTime, l_endTime, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
		}
	}
}
