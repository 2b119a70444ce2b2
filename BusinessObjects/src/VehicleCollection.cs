/*
 * Adds key lookup, raw-SQL loading and a logged save to the generated vehicle collection, and XML
 * conversion to its query type. Save chooses between two paths. If other database groups are set
 * up for the Vehicle table, each entity is forced into the collection's group and saved alone.
 * Otherwise one batch save runs, with change logging before it and log processing plus a timing
 * record after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Collections;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using EntitySpaces.DynamicQuery;
using DataAccess;
namespace BusinessObjects
{
	#region VehicleCollection

	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("VehicleCollection")]
	public class VehicleCollection : esVehicleCollection, IEnumerable<Vehicle> 
	{
		public VehicleCollection()
		{

		}

        public Vehicle FindByPrimaryKey(long idVehicleInfo)
        {
            // Lookup runs over the loaded items: no match gives null, and more than one makes
            // SingleOrDefault throw.
            return this.SingleOrDefault(e => e.IdVehicleInfo == idVehicleInfo);
        }

		public bool LoadFromSql(string sql)
		{
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.Text,sql);
		}

        //## override

        public override void Save()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Vehicle", "Save");

            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("Vehicle", this.forceDatabaseGroup).Count > 0)
            {
                foreach (Vehicle entity in this)
                {
                    // Each entity is pinned to the collection's group before its own Save runs, so
                    // it targets the same database group.
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                    entity.Save();
                }
                return;
            }

            DateTime dbStart = DateTime.UtcNow;


            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            foreach (Vehicle entity in this)
            {
                entity.LogChanges(changeLogsList);
                entity.SetSearchText();
            }

            base.Save();

            // Log processing is skipped when no row produced an entry.
            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);


            DateTime dbEnd = DateTime.UtcNow;
            // The timing record uses the collection's Count as its row count, so unchanged rows
            // are counted too.
            Vehicle.LogDatabasePerformance(dbStart, dbEnd, QueryTypes.Save, this.Count, Query.es.LastQuery);
        }


	}

	#endregion
	
	#region VehicleQuery
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class VehicleQuery : esVehicleQuery
	{
		public VehicleQuery()
		{
		}
		
		public VehicleQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "VehicleQuery";
		}
		
		public static explicit operator string(VehicleQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator VehicleQuery(string query)
		{
			// Parses XML text produced by the string operator above back into a VehicleQuery.
			return (VehicleQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(VehicleQuery));
		}
	}
	#endregion
}
