/*
 * Holds a set of VehicleNotes rows loaded from the database and saves them as a group. Save first
 * sets the connection name for the collection's database group. If SessionData reports other group
 * numbers that share the VehicleNotes table, each row is saved on its own so that its own Save
 * logic runs. Otherwise the rows' change logs are gathered, the whole collection is saved in one
 * base call, and the logs and the save's timing are then recorded. FindByPrimaryKey searches only
 * the rows already loaded into the collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Diagnostics.CodeAnalysis;

namespace BusinessObjects
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    using EntitySpaces.Interfaces;
    using EntitySpaces.Core;
    using EntitySpaces.DynamicQuery;
    using DataAccess;

    /// <summary>
    /// This object represents the VehicleNotes
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [XmlType("VehicleNotesCollection")]
    public class VehicleNotesCollection : esVehicleNotesCollection, IEnumerable<VehicleNotes>
	{
        /// <summary>
		/// Constructor
		/// </summary>
		public VehicleNotesCollection()
		{
		}

        public VehicleNotes FindByPrimaryKey(long idVehicleNotes)
        {
            // Searches in memory with no database query: it returns null when no loaded row has
            // the id, and SingleOrDefault throws InvalidOperationException if more than one loaded
            // row has it.
            return this.SingleOrDefault(e => e.IdVehicleNotes == idVehicleNotes);
        }

        public bool LoadFromSql(string sql)
        {
			// Runs the given text as raw SQL through the framework's Load and returns Load's
			// success flag.
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
        }

        public override void Save()
        {
            // Set before either branch so that base.Save and the performance log both use the
            // connection for the forced database group.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "VehicleNotes", "Save");
            // A non-empty group list means rows must be written to more than one database, so the
            // batch path is skipped.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("VehicleNotes", this.forceDatabaseGroup).Count > 0)
            {
                foreach (var obj in this)
                {
                    // Each row gets the collection's forced group so that its own Save targets the
                    // same database as the collection.
                    obj.ForceDataBaseGroup(this.forceDatabaseGroup);
                    obj.Save();
                }
            }
            else
            {
                var startQuery = DateTime.UtcNow;
                // Change logs are gathered before base.Save, while each row still reports its
                // pre-save state and original values.
                List<LoggingBase> changeLogsList = new List<LoggingBase>();
                foreach (var obj in this)
                {
                    obj.LogChanges(changeLogsList);
                    obj.SetSearchText();
                }
                base.Save();
                if (changeLogsList.Count > 0)
                {
                    // The gathered logs are passed on only when at least one row produced an
                    // entry.
                    DataLog.ProcessLog(changeLogsList);                }
                var endQuery = DateTime.UtcNow;
                // Records the elapsed time, the number of rows in the collection and the last
                // query text.
                VehicleNotes.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
            }
        }

	}




}
