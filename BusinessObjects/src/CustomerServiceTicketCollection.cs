/*
 * Typed collection of customer service ticket entities with lookup by key, raw SQL loading and a
 * group-aware Save. When SessionData reports other database groups for this table, Save forces
 * this collection's group on each ticket and saves them one by one through the entity's own Save.
 * Otherwise it asks every ticket for its change logs, saves the collection in one base call, then
 * processes the logs and a performance entry sized by Count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("CustomerServiceTicketCollection")]
	public class CustomerServiceTicketCollection : esCustomerServiceTicketCollection, IEnumerable<CustomerServiceTicket>
	{
		public CustomerServiceTicketCollection()
		{
	
		}	
		
		/// <summary>
		/// SingleOrDefault returns null when no loaded ticket has the key and throws if several do.
		/// Only tickets already in memory are searched.
		/// </summary>
		public CustomerServiceTicket FindByPrimaryKey(long idCustomerServiceTicket)
		{
			return this.SingleOrDefault(e => e.IdCustomerServiceTicket == idCustomerServiceTicket);
		}		

		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.SQL, sql);
		}
		
		public override void Save()
        {
            #region Update Business Rule
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerServiceTicket", "Save");
            #endregion

            #region Check if Save Impacts other group
            // With other groups configured, each ticket is saved individually through its own
            // Save, and the batch logging and timing below never run.
            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("CustomerServiceTicket", forceDatabaseGroup).Count > 0)
            {
                foreach (CustomerServiceTicket item in this)
                {
                    item.ForceDataBaseGroup(forceDatabaseGroup);
                    item.Save();
                }

                return;
            }
            #endregion

            #region Performance - Check time Before Query is done
            DateTime startQuery = DateTime.UtcNow;
            #endregion

            #region Log Changes - Loop through all the records in collection
            List<DataAccess.LoggingBase> allLogs = new List<DataAccess.LoggingBase>();

            // Logs are collected before base.Save so each ticket's pending changes are still
            // visible to LogChanges.
            foreach (CustomerServiceTicket item in this)
            {
                item.LogChanges(allLogs);

                //Custom Added - SearchText Save Logic
                item.SetSearchText();
            }
            #endregion

            base.Save();

            #region Log All Changes to CustomerServiceTicket
            if (allLogs.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(allLogs);
            }
            #endregion

            #region Log Database Performance
            DateTime endQuery = DateTime.UtcNow;
            // Timing covers change collection and the batch save, and the row count reported is
            // every ticket in the collection.
            CustomerServiceTicket.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, ((CustomerServiceTicketQuery)this.Query).es.LastQuery);
            #endregion
        }
		
				
	}
}
