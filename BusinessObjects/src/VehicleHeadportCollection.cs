/*
 * Saves a collection of VehicleHeadport rows with change and performance logging, and finds
 * members by primary key. If the table is set to save to other database groups, Save gives every
 * entity this collection's group and calls its own Save, which copies to the other groups and logs
 * by itself. Otherwise the collection gathers each entity's change logs, saves all rows in one
 * batch, then writes the logs and one performance entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;
using System.Collections;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    [XmlType("VehicleHeadportCollection")]
    public class VehicleHeadportCollection : esVehicleHeadportCollection, IEnumerable<VehicleHeadport>
    {
        public VehicleHeadportCollection()
        {
        }

        public VehicleHeadport FindByPrimaryKey(long idVehicleHeadport)
        {
            // SingleOrDefault returns null when no member matches and throws if two members share
            // the key.
            return this.SingleOrDefault(e => e.IdVehicleHeadport == idVehicleHeadport);
        }

        /// <summary>
        /// Loads a collection using a SELECT FROM Clause.
        /// </summary>
        /// <param name="sql">A valid SQL SELECT statement as a string.</param>
        /// <returns>true on success, false on failure.</returns>
        public bool LoadFromSql(string sql)
        {
            return Load(esQueryType.SQL, sql);
        }

        #region Save
        /// <summary>
        /// Originally from code generation, but used more recently.
        /// </summary>
        public override void Save()
        {
            /* Bind to connection string before doing anything */
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleHeadport", "Save");

            //Save Datagroup switcher changes 05/18/2015
            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("VehicleHeadport", forceDatabaseGroup).Count > 0)
            {
                foreach (BusinessObjects.VehicleHeadport t in this)
                {
                    // Each entity saves to the same database group as this collection.
                    t.ForceDataBaseGroup(forceDatabaseGroup);
                    t.Save();
                }
                // Returning here keeps the batch save below from saving the same rows a second
                // time.
                return;
            }

            DateTime startQuery = System.DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();

            foreach (BusinessObjects.VehicleHeadport entity in this)
            {
                // This runs before base.Save because LogChanges reads the Modified state and
                // original values.
                entity.LogChanges(changeLogsList);
                entity.SetSearchText();
            }

            base.Save();

            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }

            DateTime endQuery = System.DateTime.UtcNow;
            // The row count is this.Count, so it includes unchanged members too.
            BusinessObjects.VehicleHeadport.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
        #endregion
    }
}
