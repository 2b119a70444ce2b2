/*
 * Holds AgentClientMap rows, finds one by key, loads them from raw SQL, and saves them. When the
 * entity is set up to mirror to other database groups, the collection saves each entity on its own
 * so every row goes through the entity's mirroring path. Otherwise it logs every entity's changes,
 * saves them all in one batch, and records one timing entry with the collection's count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
 
 
namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("AgentClientMapCollection")]
	public class AgentClientMapCollection : esAgentClientMapCollection, IEnumerable<AgentClientMap>
	{
		public AgentClientMap FindByPrimaryKey(long idAgentClientMap)
		{
			// Searches only rows already in memory. It returns null when none match and, like
			// SingleOrDefault, throws if two rows share the key.
			return this.SingleOrDefault(e => e.IdAgentClientMap == idAgentClientMap);
		}

        /// <summary>
        /// Loads the collection with an ad-hoc SQL statement
        /// </summary>
        /// <param name="sql">A custom query that returns all columns from the underlying table.  SELECT * FROM ... etc</param>
        public bool LoadFromSql(string sql)
        {
            return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
        }
        
        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "AgentClientMap", "Save");
            // Each entity is given the collection's forced group and saved through its own Save
            // override, which mirrors and logs it. The batch path below is then skipped entirely.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("AgentClientMap", this.forceDatabaseGroup).Count > 0)
            {
                foreach (AgentClientMap entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                    entity.Save();                    
                }
                return;
            }
            
            DateTime startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogList = new List<LoggingBase>();
            // Changes must be collected before base.Save, while each entity still holds its
            // original values.
            foreach (AgentClientMap entity in this)
            {      
                entity.LogChanges(changeLogList);
                entity.SetSearchText();
            }
            
            base.Save();
            if (changeLogList.Count > 0)
            {
                DataLog.ProcessLog(changeLogList);
            }
            DateTime endQuery = DateTime.UtcNow;

            // Unlike the single-entity save, the row count here is the number of rows in the
            // collection.
            BusinessObjects.AgentClientMap.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, base.Count, ((esDynamicQuerySerializable)Query).es.LastQuery);
        }
	}
}
