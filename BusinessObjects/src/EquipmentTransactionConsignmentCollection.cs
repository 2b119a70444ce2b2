/*
 * Holds consignment rows loaded by query or raw SQL, finds a loaded row by key in memory, and
 * saves them. When SessionData lists other groups for this table, each row is saved on its own so
 * it can copy itself there, and the method returns with no batch save; otherwise all rows get
 * change-log entries and search text, are saved in one batch, and the entries and timing are
 * logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using DataAccess;

namespace BusinessObjects
{
	[Serializable, XmlType ("EquipmentTransactionConsignmentCollection"), System.Diagnostics.DebuggerDisplay ("Count = {Count}")]
	public class EquipmentTransactionConsignmentCollection : esEquipmentTransactionConsignmentCollection
	{
	    public EquipmentTransactionConsignmentCollection ()
	    {
	    }

	    public EquipmentTransactionConsignment FindByPrimaryKey(long idEquipmentTransactionConsignment)
	    {
	        // Searches only rows already loaded; returns null when none matches and throws if more
	        // than one does.
	        return this.SingleOrDefault(e => e.IdEquipmentTransactionConsignment == idEquipmentTransactionConsignment);
	    }

        public bool LoadFromSql(string sql)
        {
            return base.Load(esQueryType.SQL, sql);
        }

	    public override void Save()
	    {
	        this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup,"EquipmentTransactionConsignment", "Save");
            var savecall = SessionData.IfCommonSavetoOtherGroupNumbers("EquipmentTransactionConsignment", this.forceDatabaseGroup);
            if (savecall.Count> 0)
            {
                foreach (var e in this)
                {
                    e.ForceDataBaseGroup(this.forceDatabaseGroup);
                    e.Save();
                }
                return;
            }

            DateTime start = DateTime.UtcNow;

            var DataChanges = new List<LoggingBase>();

            foreach (var e in this)
            {
                e.LogChanges(DataChanges);

 
                e.SetSearchText();
            }

            base.Save();

            if (DataChanges.Count > 0)
            {
                DataLog.ProcessLog(DataChanges);
            }

            DateTime end = DateTime.UtcNow;

            // The timing entry counts every row in the collection.
            EquipmentTransactionConsignment.LogDatabasePerformance(start, end, global::DataAccess.QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

        }

	}
}
