/*
 * Collection of CustomerServiceTicketDailySummary rows whose Save either defers to each row's own
 * Save or saves the whole set in one call. When SessionData lists other database groups for this
 * table, every item is pointed at the collection's group and saved on its own, so the per-row
 * copying and logging in the entity's Save apply to each. Otherwise change entries are gathered
 * from every item before one base save, and the change log and a performance entry for the
 * collection's rows are processed afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Diagnostics;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[XmlType("CustomerServiceTicketDailySummaryCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class CustomerServiceTicketDailySummaryCollection : esCustomerServiceTicketDailySummaryCollection, IEnumerable<CustomerServiceTicketDailySummary>
	{
		public CustomerServiceTicketDailySummaryCollection()
		{
		}

        /// <summary>
        /// Searches for a single unique item based on primary key of the collection.
        /// </summary>
        /// <returns>CustomerServiceTicketDailySummary</returns>
		public CustomerServiceTicketDailySummary FindByPrimaryKey(Int64 idCustomerServiceTicketDailySummary)
		{
			// SingleOrDefault returns null when no item has the id and throws
			// InvalidOperationException when two or more items do.
			return this.SingleOrDefault(e => e.IdCustomerServiceTicketDailySummary == idCustomerServiceTicketDailySummary);
		}

        /// <summary>
        /// Query the DB for this Class of object based on a full SQL Select statement.
        /// </summary>
        /// <returns>bool - True for success, false for failure</returns>
        public bool LoadFromSql(string sql)
        {
            // The SQL is run as given through esQueryType.Text, with no parameters.
            return Load(esQueryType.Text, sql);
        }

        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerServiceTicketDailySummary", "Save");

            // Items take the collection's group, so each item's Save picks the same connection and
            // the same list of other groups.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("CustomerServiceTicketDailySummary", forceDatabaseGroup).Count > 0)
            {
                foreach (CustomerServiceTicketDailySummary item in this)
                {
                    item.ForceDataBaseGroup(forceDatabaseGroup);
                    item.Save();
                }
                return;
            }

            DateTime startQuery = DateTime.UtcNow;
            List<DataAccess.LoggingBase> dataChangeLoggerList = new List<DataAccess.LoggingBase>();

            // Logging runs before base.Save so each item's pre-save state and original values are
            // still there to compare.
            foreach (CustomerServiceTicketDailySummary item in this)
            {
                item.LogChanges(dataChangeLoggerList);
                item.SetSearchText();
            }

            base.Save();

            if (dataChangeLoggerList.Count > 0)
                DataAccess.DataLog.ProcessLog(dataChangeLoggerList); // Perform Data Logging 

            DateTime endQuery = DateTime.UtcNow;
            // The row count passed is the collection's Count when the save finishes.
            CustomerServiceTicketDailySummary.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
	}
}
