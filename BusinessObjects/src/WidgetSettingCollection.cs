/*
 * Adds key lookup, raw SQL loading and a save path to the WidgetSetting collection. When other
 * database groups are listed for the table, Save hands each item to WidgetSetting.Save so every
 * row is copied. Otherwise it logs changes for all items, saves them in one batch and records a
 * single performance entry.
 */
using DataAccess;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using BusinessObjects;

namespace BusinessObjects
{
    [Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("WidgetSettingCollection")]
	public class WidgetSettingCollection : esWidgetSettingCollection, IEnumerable<WidgetSetting>
	{
		public WidgetSettingCollection()
		{

		}

		/// <summary>
		/// Searches only rows already in memory, with no database query. It returns null when none
		/// match, and SingleOrDefault throws if two share the key.
		/// </summary>
		public WidgetSetting FindByPrimaryKey(Int64 idWidgetSetting)
		{
			return this.SingleOrDefault(e => e.IdWidgetSetting == idWidgetSetting);
		}

        public bool LoadFromSql(string sql)
        {
            return Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
        }
		public override void Save()
		{
		    es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WidgetSetting", "Save");        
            // Each item gets the collection's forced group before its own Save. The early return
            // skips the batch save, its change log and its timing, since the item saves do their
            // own.
            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("WidgetSetting", this.forceDatabaseGroup).Count > 0)
            {
                foreach (WidgetSetting item in this)
                {
                    item.ForceDataBaseGroup(this.forceDatabaseGroup);
                    item.Save();
                }
                return;
            }

		    var startQuery = DateTime.UtcNow;

		    var changeLogsList = new List<LoggingBase>();
            foreach (WidgetSetting item in this)
            {
                item.LogChanges(changeLogsList);
                item.SetSearchText();
            }
            base.Save();

		    if (changeLogsList.Count > 0)
		    {
		        DataLog.ProcessLog(changeLogsList);
		    }

		    var endQuery = DateTime.UtcNow;
		    // The row count reported is the collection's Count after the batch save.
		    WidgetSetting.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, base.Count, ((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)(this.Query)).es.LastQuery);
		}
	}
}
