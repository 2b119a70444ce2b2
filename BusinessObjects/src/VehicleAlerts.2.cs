/*
 * Wraps the generated alert collection and query base types with key lookup, raw-SQL loading, a
 * logged save and XML conversion of queries. Save first names the connection for the forced
 * database group. When the table is set up to save to other groups, it hands each entity to its
 * own Save. Otherwise it gathers change logs from every row, saves the batch once, then writes the
 * logs and a timing entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Collections;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
namespace BusinessObjects
{
	#region VehicleAlertsCollection

	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("VehicleAlertsCollection")]
	public class VehicleAlertsCollection : esVehicleAlertsCollection, IEnumerable<VehicleAlerts> 
	{
		public VehicleAlertsCollection()
		{

		}

        public VehicleAlerts FindByPrimaryKey(long idVehicleAlerts)
        {
            // Searches only the entities already in the collection; returns null when none
            // matches, and SingleOrDefault throws if two share the key.
            return this.SingleOrDefault(e => e.IdVehicleAlerts == idVehicleAlerts);
        }

		public bool LoadFromSql(string sql)
		{
			// The text is run as given as a plain SQL command, and Load's result is returned.
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.Text,sql);
		}

        //## New Sheet/User Code

        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "VehicleAlerts", "Save");

            // Returning here means the batch logging and timing below are not run on this path.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("VehicleAlerts", this.forceDatabaseGroup).Count > 0)
            {
                foreach (VehicleAlerts entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                    entity.Save();
                }
                return;
            }


            DateTime dbStart = DateTime.UtcNow;
            List<LoggingBase> logEntity = new List<LoggingBase>();

            // Change entries are gathered before the batch save, while rows are still in their
            // changed state.
            foreach (VehicleAlerts entity in this)
            {
                entity.LogChanges(logEntity);
                entity.SetSearchText();
            }

            base.Save();

            if (logEntity.Count > 0)
                DataLog.ProcessLog(logEntity);

            DateTime dbEnd = DateTime.UtcNow;
            VehicleAlerts.LogDatabasePerformance(dbStart, dbEnd, QueryTypes.Save, this.Count, Query.es.LastQuery);
        }
	}

	#endregion
	
	#region VehicleAlertsQuery
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class VehicleAlertsQuery : esVehicleAlertsQuery
	{
		public VehicleAlertsQuery()
		{
		}
		
		public VehicleAlertsQuery(string joinAlias)
		{
			// The alias names this query when it is joined into another query.
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "VehicleAlertsQuery";
		}
		
		public static explicit operator string(VehicleAlertsQuery query)
		{
			// Converts the query to XML text; the string-to-query operator below reads it back.
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator VehicleAlertsQuery(string query)
		{
			return (VehicleAlertsQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(VehicleAlertsQuery));
		}
	}
	#endregion
}
