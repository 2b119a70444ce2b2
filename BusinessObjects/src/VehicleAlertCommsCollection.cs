/*
 * Holds a set of VehicleAlertComms rows and adds a key lookup, a raw SQL loader and a Save that
 * logs changes and timing. When SessionData lists further groups for the table, Save hands each
 * entity to its own Save, so every row is copied to those groups. Otherwise it writes all rows in
 * one base save.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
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
	[XmlType("VehicleAlertCommsCollection")]
	public class VehicleAlertCommsCollection : esVehicleAlertCommsCollection, IEnumerable<VehicleAlertComms>
	{
		public VehicleAlertCommsCollection()
		{

		}
		
		#region Convenience Methods


		/// <summary>
		/// Searches only rows already loaded. SingleOrDefault returns null when no row has the key
		/// and throws if more than one row does.
		/// </summary>
		public VehicleAlertComms FindByPrimaryKey(long idVehicleAlertComms)
		{
			return this.SingleOrDefault(e => e.IdVehicleAlertComms == idVehicleAlertComms);
		}

		
		#endregion

		#region LINQ Load Methods

		public bool LoadFromSql(string sql)
		{
			// Runs the given text as SQL and returns the result of Load.
			return Load(esQueryType.Text, sql);
		}

		#endregion

        public override void Save()
        {
			
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,forceDatabaseGroup,"VehicleAlertComms","Save");
			if (SessionData.IfCommonSavetoOtherGroupNumbers("VehicleAlertComms",forceDatabaseGroup).Count > 0)
            {
                // Each entity takes the collection's group first, because its own Save chooses its
                // connection from that group.
                foreach (VehicleAlertComms entity in this)
                {
                    entity.ForceDataBaseGroup(forceDatabaseGroup);
                    entity.Save();
                }
                return;
            }
            DateTime startQuery = DateTime.UtcNow;

            // Gathers the changes of every entity before base.Save, while original values still
            // exist, and processes them together afterwards. The performance entry counts every
            // row in the collection.
            var changeLogsList = new List<LoggingBase>();
            { foreach (VehicleAlertComms entity in this) { entity.LogChanges(changeLogsList); entity.SetSearchText(); } }
            base.Save();
            if (changeLogsList.Count >0)
                DataLog.ProcessLog(changeLogsList);

            DateTime endQuery = DateTime.UtcNow;
            VehicleAlertComms.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }


    }
}
