using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

namespace BusinessObjects
{
    /// <summary>
    /// Collection of link rows. Its Save routes each row through the entity Save whenever copying
    /// to other groups is configured.
    /// </summary>
    [Serializable, DebuggerDisplay("Count = {Count}"), XmlType("DortanixInvoiceDetailAuditConCollection")]
    public class DortanixInvoiceDetailAuditConCollection : esDortanixInvoiceDetailAuditConCollection, IEnumerable<DortanixInvoiceDetailAuditCon>
    {
        public DortanixInvoiceDetailAuditConCollection()
        {
            
        }	
        
        /// <summary>
        /// Given the primary key, get the item in the collection.
        /// </summary>
        /// <param name="idDortanixInvoiceDetailAuditCon">idDortanixInvoiceDetailAuditCon.</param>
        /// <returns>The matched DortanixInvoiceDetailAuditCon object or null if nothing matched.</returns>
        public DortanixInvoiceDetailAuditCon FindByPrimaryKey(System.Int64 idDortanixInvoiceDetailAuditCon)
		{
            // SingleOrDefault throws if two items share the key. It returns null when none match.
            return this.SingleOrDefault(e => e.IdDortanixInvoiceDetailAuditCon == idDortanixInvoiceDetailAuditCon);
		}
	
        /// <summary>
        /// Populate the entity collection object from an sql statement.
        /// </summary>
        /// <param name="sql">The full SQL select statement used to fill the collection.</param>
		/// <returns>True on success, false on failure or no records found.</returns> 
		public bool LoadFromSql(string sql)
		{
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}
		
		/// <summary>
		/// Saves the DortanixInvoiceDetailAuditConCollection.
		/// </summary>
		public override void Save()
		{
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "DortanixInvoiceDetailAuditCon", "Save");
            // When any other group is configured, each row is saved on its own so that its copies
            // are written. Per-row saves replace the batched save, and each row is logged
            // separately.
            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("DortanixInvoiceDetailAuditCon", this.forceDatabaseGroup).Count > 0)
            {
                foreach (DortanixInvoiceDetailAuditCon objectToSave in this)
                {
                    // Passes the collection's forced group to each row. This replaces any group
                    // set on the row itself.
                    objectToSave.ForceDataBaseGroup(this.forceDatabaseGroup);
                    objectToSave.Save();
                }

                return;
            }

            DateTime startTime = DateTime.UtcNow;
            var changeLogs = new List<DataAccess.LoggingBase>();
            foreach (DortanixInvoiceDetailAuditCon obj in this)
            {
                obj.LogChanges(changeLogs);
                obj.SetSearchText();
            }

            base.Save();
            if (changeLogs.Count > 0)
                DataAccess.DataLog.ProcessLog(changeLogs);
            // The row count is read after the save. Rows removed by the save are not counted.
            int rowCount = this.Count;
            DateTime endTime = DateTime.UtcNow;
            DortanixInvoiceDetailAuditCon.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Save, rowCount, this.Query.es.LastQuery);
        }
	}
}
