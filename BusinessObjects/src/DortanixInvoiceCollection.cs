/*
 * Holds a set of invoices and saves them, either in one batch with change logging or one entity at
 * a time. When SessionData lists other database groups for this table, each invoice saves itself,
 * so the per-entity copying and logging in DortanixInvoice.Save applies. Otherwise the change logs
 * are gathered first, the whole set is saved in one base save, and a single performance entry
 * records the row count.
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
	[System.Xml.Serialization.XmlType("DortanixInvoiceCollection")]
	public class DortanixInvoiceCollection : esDortanixInvoiceCollection, IEnumerable<DortanixInvoice>
	{
    	public DortanixInvoiceCollection()
	    {
		}
        
        /// <summary>
        /// Returns null when no loaded invoice has the key. SingleOrDefault throws if more than one
        /// does.
        /// </summary>
        public DortanixInvoice FindByPrimaryKey(long idDortanixInvoice)
        {
            return this.SingleOrDefault(e => e.IdDortanixInvoice == idDortanixInvoice);
        }

		/// <summary>
		/// Loads the collection with the passed in sql text
		/// </summary>
		/// <param name="sql">The sql statement to run.</param>
		public bool LoadFromSql(string sql)
        {
			// Runs the given text as-is as a query and loads its rows into the collection.
			return base.Load(esQueryType.Text, sql);
        }

        public override void Save()
        {
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DortanixInvoice", "Save");
			
			if (SessionData.IfCommonSavetoOtherGroupNumbers("DortanixInvoice", forceDatabaseGroup).Count > 0)
            {
                foreach (DortanixInvoice myDortanixInvoice in this)
                {
                    // Each entity is forced into the collection's group before saving, so it uses
                    // the same connection and group list.
                    myDortanixInvoice.ForceDataBaseGroup(this.forceDatabaseGroup);
                    myDortanixInvoice.Save();
                }
                return;
            }

            // Put a starting time to log database query
            DateTime loggingStartTime = DateTime.UtcNow;

			List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            foreach (DortanixInvoice myDortanixInvoice in this) 
            {
                // Logging has to happen before base.Save, while each row still carries its pending
                // state and original values.
                myDortanixInvoice.LogChanges(changeLogsList);
                myDortanixInvoice.SetSearchText();
            }
			
            base.Save();
				
			if (changeLogsList.Count > 0)
				DataAccess.DataLog.ProcessLog(changeLogsList);

            // Put a end time background
            DateTime loggingendTime = DateTime.UtcNow;
			
			// Log the database query
            DortanixInvoice.LogDatabasePerformance(loggingStartTime, loggingendTime, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }			
	}
}
