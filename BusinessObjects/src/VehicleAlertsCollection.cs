/*
 * Holds a set of VehicleAlerts rows and adds lookups by vehicle and by key, a raw SQL loader and a
 * Save with change and timing logs. When SessionData lists further groups for the table, Save
 * calls each entity's own Save so that every row is copied to those groups. Otherwise it writes
 * all rows in one base save.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;
using DataAccess;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("VehicleAlertsCollection")]
	public partial class VehicleAlertsCollection : esVehicleAlertsCollection
	{
		
		#region Convenience Methods

		/// <summary>
		/// Loads the alerts whose IdVehicle equals the argument, ordered by ascending
		/// IdVehicleAlerts.
		/// </summary>
		public void LoadByIdVehicle(System.Nullable<System.Int64> idVehicle)
		{
			var qu = this.Query;
			qu.Where((qu.IdVehicle == idVehicle));
			qu.OrderBy(qu.IdVehicleAlerts.Ascending);
			qu.Load();
		}

		/// <summary>
		/// Looks only among rows already loaded. It returns null when no row matches and throws if
		/// the key appears more than once.
		/// </summary>
		public VehicleAlerts FindByPrimaryKey(long idVehicleAlerts)
		{
			return this.SingleOrDefault(e => e.IdVehicleAlerts == idVehicleAlerts);
		}

		#endregion

		#region LINQ Load Methods

		/// <summary>
		/// Runs the given text as a SQL statement and returns what Load reports.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return Load(esQueryType.Text, sql);
		}

		#endregion

        public override void Save()
        {
			
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,forceDatabaseGroup,"VehicleAlerts","Save");
			if (SessionData.IfCommonSavetoOtherGroupNumbers("VehicleAlerts",forceDatabaseGroup).Count > 0)
            {
                // Each entity is forced to the collection's group, because the entity's Save picks
                // both its connection and its target groups from that value.
                foreach (VehicleAlerts entity in this)
                {
                    entity.ForceDataBaseGroup(forceDatabaseGroup);
                    entity.Save();
                }
                return;
            }
            DateTime startQuery = DateTime.UtcNow;

            // Every entity's changes are collected before base.Save, while the originals can still
            // be read. They are processed once afterwards, and the performance entry uses the
            // collection's Count as its row count.
            var changeLogsList = new List<LoggingBase>();
            { foreach (VehicleAlerts entity in this) { entity.LogChanges(changeLogsList); entity.SetSearchText(); } }
            base.Save();
            if (changeLogsList.Count >0)
                DataLog.ProcessLog(changeLogsList);

            DateTime endQuery = DateTime.UtcNow;
            VehicleAlerts.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }


    }
}
