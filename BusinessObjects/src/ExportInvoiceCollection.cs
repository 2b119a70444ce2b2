/*
 * Collection of export-invoice rows with a key lookup, SQL text loading and a Save that chooses
 * between saving row by row and one batch save. When SessionData lists other groups for this
 * table, each row takes the collection's group and runs its own Save, which mirrors it into those
 * groups. Otherwise every row gathers its change logs and search text, the whole collection is
 * saved at once, and a single performance record counts all rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("ExportInvoiceCollection")]
	public class ExportInvoiceCollection : esExportInvoiceCollection, IEnumerable<ExportInvoice>
	{
		#region Constructor
		public ExportInvoiceCollection()
		{
		}	
		#endregion
		#region Find by primary key Methods
		
		/// <summary>
		/// Easily look up objects in a collection without using the inefficient Load() methods
		/// </summary>
		public ExportInvoice FindByPrimaryKey(System.Int64 idExportInvoice)
		{
		    // Searches only rows already in memory. SingleOrDefault returns null when no row has
		    // the key and throws when more than one does.
		    return this.SingleOrDefault(e => e.IdExportInvoice == idExportInvoice);
		}		
		#endregion
		#region Load from sql statement
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.Text, sql);
		}
		#endregion
		
		#region esRowState Save StartOfStateRegion
        /// <summary>
		/// Saves the data to the database.
		/// </summary>
        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ExportInvoice", "Save");
            // When copies are needed, row-by-row saving lets each entity build its own copies and
            // log its own timing; the batch path below does no fan-out.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("ExportInvoice", forceDatabaseGroup).Count > 0)
            {
                foreach (var item in this)
                {
                    item.ForceDataBaseGroup(this.forceDatabaseGroup); //Use same as collection
                    item.Save();
                }
            }
            else
            {
                DateTime queryStart = System.DateTime.UtcNow;
                List<LoggingBase> changeLogsList = new List<LoggingBase>();
                foreach (var item in this)
                {
                    item.LogChanges(changeLogsList);
                    item.SetSearchText();
                }
                base.Save();
                if (changeLogsList.Count > 0)
                {
                    DataLog.ProcessLog(changeLogsList);
                }       
                
                DateTime queryEnd = System.DateTime.UtcNow;
                // One record for the whole batch, with the row count taken from this.Count.
                ExportInvoice.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
            }
        }
		#endregion
	}
}
