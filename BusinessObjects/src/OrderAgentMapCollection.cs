/*
 * Collection of OrderAgentMap entities whose Save either delegates to each entity or saves the
 * whole batch at once. When other database groups are configured for the table, every entity is
 * saved on its own so the per-row copying in OrderAgentMap.Save runs. Otherwise the rows' change
 * logs are gathered, one batch save is made, and one timing record covers all rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;




namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'OrderAgentMapCollection' collection
	/// </summary>

    [Serializable]
	[XmlType("OrderAgentMapCollection")]
	[DebuggerDisplay("Count = {Count}")]
    public class OrderAgentMapCollection : esOrderAgentMapCollection, IEnumerable<OrderAgentMap>
	{
        #region Object Oriented Helper Methods

        public OrderAgentMap FindByPrimaryKey(long idOrderAgentMap)
        {
            // SingleOrDefault returns null when no loaded entity has the key and throws if more
            // than one does. It searches only what is already in the collection.
            return this.SingleOrDefault(e => e.IdOrderAgentMap == idOrderAgentMap);
        }
        public bool LoadFromSql(string sql)
        {
            // Loads the collection from a raw SQL string instead of a built query.
            return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
        }

        
		public override void Save()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderAgentMap", "Save");
            
            
            #region codeForCommonCloneToOtherDatabases
            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("OrderAgentMap", forceDatabaseGroup).Count > 0)
            {
                foreach (OrderAgentMap doIt in this)
                {
                    // Each entity is given the collection's forced group before its own Save picks
                    // its connection.
                    doIt.ForceDataBaseGroup(forceDatabaseGroup);
                    doIt.Save();
                }
                return;
            }
            #endregion

            
            

            DateTime startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();

            foreach (OrderAgentMap doIt in this)
            {
                doIt.LogChanges(changeLogsList);
                doIt.SetSearchText();
            }

			
            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            DateTime endQuery = DateTime.UtcNow;
            OrderAgentMap.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, base.Count, ((esDynamicQuerySerializable) this.Query).es.LastQuery);
            
		}

		#endregion
        
	}
}
