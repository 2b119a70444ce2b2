/*
 * Holds a list of export extra charges and saves them one at a time when the session lists other
 * database groups for this table, so each entity mirrors its own copies. Otherwise it gathers
 * change logs for every entity, lets the base class save the batch once, and writes one timing
 * entry for the whole count.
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
	[XmlType("ExportExtraChargeCollection")]
	public class ExportExtraChargeCollection : esExportExtraChargeCollection, IEnumerable<ExportExtraCharge>
	{
		public ExportExtraChargeCollection()
		{
		}
		

		public ExportExtraCharge FindByPrimaryKey(long idExportExtraCharge)
		{
			// Returns null when no loaded entity has the id. SingleOrDefault throws
			// InvalidOperationException when more than one entity has it.
			return this.SingleOrDefault(e => e.IdExportExtraCharge == idExportExtraCharge);
		}
		

        public bool LoadFromSql(string sql)
        {            
            // Loads this collection from raw SQL text and returns the base load's result.
            return base.Load(esQueryType.SQL, sql);            
        }

        public override void Save()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportExtraCharge", "Save");
            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ExportExtraCharge", this.forceDatabaseGroup).Count > 0) //collections that save more than one transaction then we need to use the longer singular savepath.
            {
                foreach (var entity1 in this)
                {
                    // Each entity is forced to the collection's group before its own Save picks a
                    // connection and a list of groups.
                    entity1.ForceDataBaseGroup(this.forceDatabaseGroup);
                    entity1.Save();
                }
                return;
            }

            DateTime start = DateTime.UtcNow;

            List<DataAccess.LoggingBase> changes = new List<DataAccess.LoggingBase>();
            foreach (var entity1 in this)
            {
            // Changes are gathered for every entity before the batch save alters the row states.
            entity1.LogChanges(changes);
                entity1.SetSearchText();
            }
            
            base.Save();

            if (changes.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changes);
            }

            DateTime end = DateTime.UtcNow;
            // Logs the batch through the entity class's logger, with the collection count as the
            // row count.
            ExportExtraCharge.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Save, this.Count, ((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)this.Query).es.LastQuery);
        }
	}
}
