/*
 * Extends the generated Alert collection with lookup by key, loading from raw SQL text and a Save
 * that keeps the per-entity group fan-out. When the session lists extra groups for Alert in the
 * collection's group, each entity is saved on its own through Alert.Save; otherwise every entity's
 * changes are logged and the whole collection is saved in one base call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("AlertCollection")]
	
	public partial class AlertCollection : esAlertCollection, IEnumerable<Alert>
	{
		public AlertCollection()
		{
		}

		
		#region FindByPrimaryKey

		public Alert FindByPrimaryKey(long idAlert)
		{
			// SingleOrDefault gives null when no item has the key and throws if more than one item
			// has it.
			return this.SingleOrDefault(e => e.IdAlert== idAlert);
		}
		
		#endregion
		
		#region LoadFromSql 
 
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.Text, sql);
		}
		 
		#endregion		

		public override void Save()
		{
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Alert", "Save");

            if (SessionData.IfCommonSavetoOtherGroupNumbers("Alert", this.forceDatabaseGroup).Count > 0)
            {
                // Each entity takes the collection's forced group and runs its own Save, which
                // writes the copies, change logs and timing for that row.
                foreach (var entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                    entity.Save();
                }

                return;
            }
            
            var savingStarted = DateTime.UtcNow;
            var changeLogsList = new List<LoggingBase>();
            
            // Change logs are gathered from every entity before the single base.Save, and one
            // timing entry follows using this.Count as the row count.
            foreach (var entity in this)
            {
                entity.LogChanges(changeLogsList);
                entity.SetSearchText();
            }

            base.Save();

            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
                
            var savingFinished = DateTime.UtcNow;
            Alert.LogDatabasePerformance(savingStarted, savingFinished, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
            
            return;
		}
	}
}
