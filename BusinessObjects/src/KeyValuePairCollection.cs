/*
 * Collection of KeyValuePair entities with a key lookup, raw-SQL loading and a Save that takes one
 * of two paths. When KeyValuePair has other groups to save to, each entity is forced to the
 * collection's group and saved on its own. Otherwise changes are gathered per entity, the
 * collection is saved in one base call, and the timing is reported through
 * KeyValuePair.LogDatabasePerformance with the collection's row count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
 

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    [XmlType("KeyValuePairCollection")]
	public class KeyValuePairCollection : esKeyValuePairCollection, IEnumerable<KeyValuePair> 
	{
        #region Find...By... methods
        
		/// <summary>
		/// Searches only the loaded entities. It returns null when no entity has the key and, as
		/// SingleOrDefault does, throws if more than one does.
		/// </summary>
		public KeyValuePair FindByPrimaryKey(long idKeyValuePair)
		{
			return this.SingleOrDefault(e => e.IdKeyValuePair == idKeyValuePair);
		}
		#endregion
		
		
        /// <summary>
        /// Used to load the collection via a dynamic query such as a Stored Procedure
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public bool LoadFromSql(string sql)
        {
            // Runs the text as a plain SQL command and returns the base Load result.
            return base.Load(esQueryType.Text, sql);
        }

        public override void Save()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "KeyValuePair", "Save");

            List<int> common = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("KeyValuePair", this.forceDatabaseGroup);
            // With any other groups configured, each entity is saved separately and this method
            // returns early, so the batch logging and the collection's own base.Save are skipped.
            if (common.Count > 0)
            {
                foreach (var entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                    entity.Save();
                }
                return;
            }

            DateTime queryStart = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            
            // Change records are gathered from every entity before the single base.Save, while the
            // original values still exist.
            foreach (var entity in this)
            {
                entity.LogChanges(changeLogsList);
                entity.SetSearchText();
            }

            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }
            DateTime queryEnd = DateTime.UtcNow;
            // The row count reported is the collection's Count.
            KeyValuePair.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
	}
}
