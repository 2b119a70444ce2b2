/*
 * Holds a loaded set of CustomerServiceTicketWorked rows and saves them as a batch. When other
 * database groups share the table, Save hands each item to its own Save. Otherwise it gathers
 * change logs and search text for every item, saves the batch once, then sends the logs and writes
 * a single timing entry.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable, XmlType("CustomerServiceTicketWorkedCollection")]
	[DebuggerDisplay("Count = {Count}")]

	public class CustomerServiceTicketWorkedCollection : esCustomerServiceTicketWorkedCollection, IEnumerable<CustomerServiceTicketWorked>
	{
		public CustomerServiceTicketWorkedCollection()
		{

		}
		/// <summary>
		/// Searches only the rows already in the collection. Returns null when none match;
		/// SingleOrDefault throws if two rows share the key.
		/// </summary>
		public CustomerServiceTicketWorked FindByPrimaryKey(long idCustomerServiceTicketWorked)
		{
			return this.SingleOrDefault(e => e.IdCustomerServiceTicketWorked == idCustomerServiceTicketWorked);
		}
		
	
		#region LoadFromSql

		public bool LoadFromSql(string sql)
		{
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}
		
		#endregion

		#region Save

		public override void Save()
			{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerServiceTicketWorked", "Save");
			// With other groups sharing the table, each item saves itself with the collection's
			// forced group, so replication and logging run per item and the batch timing below is
			// skipped.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("CustomerServiceTicketWorked", forceDatabaseGroup).Count > 0)
			{
				foreach (CustomerServiceTicketWorked Item in this)
				{
					Item.ForceDataBaseGroup(forceDatabaseGroup);
					Item.Save();
				}
				return;
			}

            DateTime startQuery = DateTime.UtcNow;

            var changeLogsList = new List<LoggingBase>();
			foreach (CustomerServiceTicketWorked Item in this)
                {
                Item.LogChanges(changeLogsList);
				Item.SetSearchText();
				}

			// Logs are built before the batch save but sent only after it returns, so an exception
			// here means no change log is written.
			base.Save();
           
            if (changeLogsList.Count > 0)
                DataLog.ProcessLog( changeLogsList);
            
			DateTime endQuery = DateTime.UtcNow;
			CustomerServiceTicketWorked.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
			}
		#endregion
	}
}
