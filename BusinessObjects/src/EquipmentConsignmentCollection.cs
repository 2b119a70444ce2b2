/*
 * Holds many EquipmentConsignment entities and chooses between per-entity and batch saving. When
 * other groups share the table, each entity is saved through its own Save so it gets mirrored into
 * those groups. Otherwise the change logs of all entities are gathered, the collection is saved in
 * one base call, and the batch is timed once with the entity count as its row count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Data.SqlClient;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("EquipmentConsignmentCollection")]
	public class EquipmentConsignmentCollection : esEquipmentConsignmentCollection, IEnumerable<EquipmentConsignment>	
	{
		public EquipmentConsignmentCollection()
		{
		}

        /// <summary>
        /// Looks only at entities already loaded. It yields null when none matches and throws, as
        /// SingleOrDefault does, when the key appears more than once.
        /// </summary>
        public EquipmentConsignment FindByPrimaryKey(Int64 idEquipmentConsignment)
        {
            return this.SingleOrDefault(e => e.IdEquipmentConsignment == idEquipmentConsignment);
        }

		
		
		/// <summary>
		/// Runs the given SQL text as it stands and fills the collection from the result.
		/// </summary>
		public bool LoadFromSql(string sql)
        {
            return base.Load(esQueryType.Text, sql);
        }
        public override void Save()
        {
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "EquipmentConsignment", "Save");

            // Forcing each entity into the collection's group makes its own connection choice and
            // group lookup match the collection's.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("EquipmentConsignment", forceDatabaseGroup).Count > 0)
            {
                foreach (var item in this)
                {
                    item.ForceDataBaseGroup(forceDatabaseGroup);
                    item.Save();
                }
                return;
            }
            
            DateTime start = DateTime.UtcNow;
            
            List<LoggingBase> changeLogsList = new List<LoggingBase>();

            foreach (EquipmentConsignment item in this)
            {
                //set the changes in table
                item.LogChanges(changeLogsList);

                //set search text collumn
                item.SetSearchText();
            }

            base.Save();

            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            DateTime end = DateTime.UtcNow;
            // Reports the whole batch under the entity's name, with the row count taken from the
            // number of entities held.
            EquipmentConsignment.LogDatabasePerformance(start, end, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
	}
}
