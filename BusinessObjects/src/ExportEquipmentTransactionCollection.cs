/*
 * Holds a list of export equipment transactions and saves them either one at a time or as a single
 * batch. When the session lists other database groups for this table, each entity is forced to the
 * collection's group and saved through its own Save, so each one mirrors its copies. Otherwise
 * change logs are gathered for every entity, the base class saves the batch once, and a single
 * timing entry is written for the whole count.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("ExportEquipmentTransactionCollection")]
	public class ExportEquipmentTransactionCollection : esExportEquipmentTransactionCollection, IEnumerable<ExportEquipmentTransaction>
	{
		public ExportEquipmentTransactionCollection()
		{
		}
		

		public ExportEquipmentTransaction FindByPrimaryKey(long idExportEquipmentTransaction)
		{
			// SingleOrDefault returns null when no loaded entity has that id and throws
			// InvalidOperationException when more than one does.
			return this.SingleOrDefault(e => e.IdExportEquipmentTransaction == idExportEquipmentTransaction);
		}
		

        public bool LoadFromSql(string sql)
        {            
            // Runs the given text as raw SQL, loads the resulting rows into this collection and
            // returns the base load's result.
            return base.Load(esQueryType.SQL, sql);            
        }

        public override void Save()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportEquipmentTransaction", "Save");
            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ExportEquipmentTransaction", this.forceDatabaseGroup).Count > 0) //collections that save more than one transaction then we need to use the longer singular savepath.
            {
                foreach (var entity1 in this)
                {
                    // Each entity takes the collection's group so that its own Save picks the same
                    // connection and the same list of groups.
                    entity1.ForceDataBaseGroup(this.forceDatabaseGroup);
                    entity1.Save();
                }
                return;
            }

            DateTime start = DateTime.UtcNow;

            List<DataAccess.LoggingBase> changes = new List<DataAccess.LoggingBase>();
            foreach (var entity1 in this)
            {
            // Changes are gathered for every entity before the single batch save, while row states
            // are still as the caller left them.
            entity1.LogChanges(changes);
                entity1.SetSearchText();
            }
            
            base.Save();

            if (changes.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changes);
            }

            DateTime end = DateTime.UtcNow;
            // The timing entry goes through the entity class's logger with the collection count as
            // the row count. For example, a batch of 12 rows is logged with 12.
            ExportEquipmentTransaction.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Save, this.Count, ((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)this.Query).es.LastQuery);
        }
	}
}
