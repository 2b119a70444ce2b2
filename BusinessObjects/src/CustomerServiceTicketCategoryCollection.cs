/*
 * Typed collection of ticket category entities with lookup by key, raw SQL loading and a Save that
 * mirrors the entity's rules. When SessionData reports other database groups for this table, Save
 * hands each entity to its own Save, so every row is copied and logged individually. Otherwise it
 * collects every row's change logs, saves the whole collection in one base call, then processes
 * the logs and writes a performance entry.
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
	[XmlType("CustomerServiceTicketCategoryCollection")]
	public class CustomerServiceTicketCategoryCollection : esCustomerServiceTicketCategoryCollection, IEnumerable<CustomerServiceTicketCategory>
	{
		public CustomerServiceTicketCategoryCollection()
		{
	
		}	
		
		/// <summary>
		/// SingleOrDefault returns null when no loaded entity has the key and throws if more than
		/// one does. Only entities already in memory are searched.
		/// </summary>
		public CustomerServiceTicketCategory FindByPrimaryKey(long idCustomerServiceTicketCategory)
		{
			return this.SingleOrDefault(e => e.IdCustomerServiceTicketCategory == idCustomerServiceTicketCategory);
		}		

		/// <summary>
		/// Runs the given text as a SQL query to fill the collection and returns the result of Load
		/// unchanged.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.SQL, sql);
		}
		
		public override void Save()
        {
            #region Update Business Rule
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerServiceTicketCategory", "Save");
            #endregion

            #region Check if Save Impacts other group
            // When other groups exist, each entity is forced into this collection's group and
            // saved through its own Save, which builds and saves the copies for the other groups.
            // The batch path below, including its logging and timing, is then skipped.
            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("CustomerServiceTicketCategory", forceDatabaseGroup).Count > 0)
            {
                foreach (CustomerServiceTicketCategory item in this)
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

            // Changes are gathered before base.Save because LogChanges needs each row's original
            // values and RowState.
            foreach (CustomerServiceTicketCategory item in this)
            {
                item.LogChanges(allLogs);

                //Custom Added - SearchText Save Logic
                item.SetSearchText();
            }
            #endregion

            base.Save();

            #region Log All Changes to CustomerServiceTicketCategory
            if (allLogs.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(allLogs);
            }
            #endregion

            #region Log Database Performance
            DateTime endQuery = DateTime.UtcNow;
            // The row count passed is the collection's Count, which includes unchanged rows.
            CustomerServiceTicketCategory.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, ((CustomerServiceTicketCategoryQuery)this.Query).es.LastQuery);
            #endregion
        }
		
				
	}
}
