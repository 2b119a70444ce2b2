/*
 * Holds consignment row summary entities and provides two save paths. The typed Save overload
 * recalculates a CRC on each changed row and loads each distinct parent Consignment once. It then
 * saves the rows through the base class and recalculates and saves each parent's high-level CRC.
 * The parameterless Save chooses a connection name from session data. It then either saves each
 * item on its own when other database groups apply, or gathers change logs and search text, saves
 * in one batch, processes the logs and records timing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("ConsignmentRowSummaryCollection")]
	public class ConsignmentRowSummaryCollection : esConsignmentRowSummaryCollection, IEnumerable<ConsignmentRowSummary>
	{
        public ConsignmentRowSummaryCollection()
        {
            SaveNoChecks = false;
        }

        /// <summary>
        /// When true, the typed Save overload returns at once without saving anything. It is true
        /// only while that overload's base save runs.
        /// </summary>
        internal bool SaveNoChecks { get; set; }

        /// <summary>
        /// SaveNoChecks works as a re-entry guard: it is set before the base save, so any re-entry
        /// into this overload returns at once instead of recalculating again. It is reset once the
        /// base save ends, so a later call on the same collection saves again.
        /// </summary>
        public override void Save(esSqlAccessType sqlAccessType, bool continueUpdateOnError)
        {
            if (SaveNoChecks)
            {
                return;
            }
            // Stays true only if every row is Unchanged, including an empty collection. The base
            // save still runs in that case, but parent consignments are neither loaded nor saved.
            bool hasLoggedChanges = true;
            Dictionary<long, Consignment> consignments = new Dictionary<long, Consignment>();
            foreach (ConsignmentRowSummary consignmentRowSummary in this)
            {
                if (consignmentRowSummary.RowState != esDataRowState.Unchanged)
                {
                    hasLoggedChanges = false;
                    ConsignmentRowSummary.CalcConsignmentRowCrc(consignmentRowSummary);
                    // The dictionary keeps each parent to a single load. Two changed rows with
                    // IdConsignment 7 load consignment 7 once. A null IdConsignment becomes 0 and
                    // is skipped by the check below.
                    if (!consignments.ContainsKey(consignmentRowSummary.IdConsignment.GetValueOrDefault(0)))
                    {
                        if (consignmentRowSummary.IdConsignment.GetValueOrDefault(0) > 0)
                        {
                            Consignment consignment = new Consignment();
                            // The parent is loaded before the rows are saved, so it holds the
                            // database state from before this save.
                            consignment.LoadByPrimaryKey(consignmentRowSummary.IdConsignment.GetValueOrDefault(0));
                            consignments.Add(consignmentRowSummary.IdConsignment.GetValueOrDefault(), consignment);
                        }
                    }
                }
            }
            // The finally block resets the flag even if the base save throws. If it throws, the
            // parent CRC step below is skipped.
            SaveNoChecks = true;
            try
            {
                base.Save(sqlAccessType, continueUpdateOnError);
            }
            finally
            {
                SaveNoChecks = false;
            }
            if (hasLoggedChanges)
            {
                return;
            }
            // Each parent gets its high-level CRC recalculated after its rows are stored. Its own
            // SaveNoChecks is set before it is saved.
            foreach (Int64 idConsignment in consignments.Keys)
            {
                Consignment consignment = consignments[idConsignment];
                Consignment.CalcConsignmentHighLevelCrc(consignment);
                consignment.SaveNoChecks = true;
                consignment.Save(sqlAccessType);
            }


        }

        /// <summary>
        /// Searches only the items already loaded. It returns null when none match and throws if
        /// more than one item has the key.
        /// </summary>
        public ConsignmentRowSummary FindByPrimaryKey(Int64 idConsignmentRowSummary)
        {
            return this.SingleOrDefault(e => e.IdConsignmentRowSummary == idConsignmentRowSummary);
        }

        public bool LoadFromSql(string sql)
        {
            return base.Load(esQueryType.SQL, sql);
        }

        public override void Save()
        {
            // The connection name is resolved per save from the SQL1 setting, the forced database
            // group and this entity name.
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentRowSummary", "Save");

            // When other group numbers apply, each item is saved on its own in the forced group.
            // The logging, search text and timing below are then skipped for the collection.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentRowSummary", forceDatabaseGroup).Count > 0)
            {
                foreach (ConsignmentRowSummary objectToSave in this)
                {
                    objectToSave.ForceDataBaseGroup(forceDatabaseGroup);
                    objectToSave.Save();
                }
                return;
            }

            var startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogs = new List<LoggingBase>();
            // Change logs are gathered before base.Save, while the rows still hold their pending
            // changes.
            foreach (ConsignmentRowSummary objectToSave in this)
            {
                objectToSave.LogChanges(changeLogs);
                objectToSave.SetSearchText();
            }
            base.Save();

            if (changeLogs.Count > 0)
            {
                DataLog.ProcessLog(changeLogs);
            }

            var endQuery = DateTime.UtcNow;
            // Timing covers logging, the save and log processing, and records the item count and
            // the last query text.
            ConsignmentRowSummary.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, Count, this.Query.es.LastQuery);
        }
	}
}
