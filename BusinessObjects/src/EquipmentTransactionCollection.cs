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
	[Serializable, XmlType ("EquipmentTransactionCollection"), System.Diagnostics.DebuggerDisplay ("Count = {Count}")]
	public class EquipmentTransactionCollection : esEquipmentTransactionCollection
	{
	    public EquipmentTransactionCollection ()
	    {
	    }

	    public EquipmentTransaction FindByPrimaryKey(long idEquipmentTransaction)
	    {
	        return this.SingleOrDefault(e => e.IdEquipmentTransaction == idEquipmentTransaction);
	    }

        public bool LoadFromSql(string sql)
        {
            return base.Load(esQueryType.SQL, sql);
        }

	    public override void Save()
	    {
	        // Routes the connection by the forced database group before anything else, so both the
	        // per-row path and the batch save below use the same target.
	        this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup,"EquipmentTransaction", "Save");
            var savecall = SessionData.IfCommonSavetoOtherGroupNumbers("EquipmentTransaction", this.forceDatabaseGroup);
            // When other groups must receive copies, each row is saved on its own so its own Save
            // can clone it to those groups; the change log and timing below are skipped in that
            // case, and a batch save then writes the rows marked for deletion.
            if (savecall.Count> 0)
            {
                foreach (var e in this)
                {
                    e.ForceDataBaseGroup(this.forceDatabaseGroup);
                    e.Save();
                }
                base.Save();
                return;
            }

            DateTime start = DateTime.UtcNow;

            var DataChanges = new List<LoggingBase>();

            foreach (var e in this)
            {
                e.LogChanges(DataChanges);

 
                e.SetSearchText();
            }

            // Changes are collected before saving because after the save the rows no longer hold
            // their original values to compare against.
            base.Save();

            if (DataChanges.Count > 0)
            {
                DataLog.ProcessLog(DataChanges);
            }

            DateTime end = DateTime.UtcNow;

            EquipmentTransaction.LogDatabasePerformance(start, end, global::DataAccess.QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

        }

	}
}
