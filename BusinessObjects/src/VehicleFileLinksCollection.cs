/*
 * Extends the generated file-link collection with key lookup, raw-SQL loading, a save that
 * respects group fan-out, and XML conversion for its query type. When extra database groups are
 * configured, Save hands each row to VehicleFileLinks.Save, which makes its own copies, change
 * logs and timing records. Otherwise it logs changes for all rows, runs one batch save and records
 * one timing entry for the whole collection.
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
	#region VehicleFileLinksCollection

	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("VehicleFileLinksCollection")]
	public class VehicleFileLinksCollection : esVehicleFileLinksCollection, IEnumerable<VehicleFileLinks> 
	{
		public VehicleFileLinksCollection()
		{

		}

        public VehicleFileLinks FindByPrimaryKey(long idVehicleFileLinks)
        {
            // Matches against loaded rows only. It returns null when the key is absent, and
            // SingleOrDefault throws when the key occurs twice.
            return this.SingleOrDefault(e => e.IdVehicleFileLinks == idVehicleFileLinks);
        }

		public bool LoadFromSql(string sql)
		{
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.Text,sql);
		}

        //## override

        public override void Save()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleFileLinks", "Save");

            // The per-row path is used so that each row goes through VehicleFileLinks.Save, which
            // builds the copies for the other groups.
            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("VehicleFileLinks", this.forceDatabaseGroup).Count > 0)
            {
                foreach (VehicleFileLinks entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                    entity.Save();
                }
                return;
            }

            DateTime dbStart = DateTime.UtcNow;

            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Entries are gathered from every row before the batch save;
            // VehicleFileLinks.LogChanges adds entries only for modified rows.
            foreach (VehicleFileLinks entity in this)
            {
                entity.LogChanges(changeLogsList);
                entity.SetSearchText();
            }


            base.Save();
            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            DateTime dbEnd = DateTime.UtcNow;
            VehicleFileLinks.LogDatabasePerformance(dbStart, dbEnd, QueryTypes.Save, this.Count, Query.es.LastQuery);
        }
	}

	#endregion
	
	#region VehicleFileLinksQuery
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class VehicleFileLinksQuery : esVehicleFileLinksQuery
	{
		public VehicleFileLinksQuery()
		{
		}
		
		public VehicleFileLinksQuery(string joinAlias)
		{
			// Sets the alias this query goes by inside a join.
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "VehicleFileLinksQuery";
		}
		
		public static explicit operator string(VehicleFileLinksQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator VehicleFileLinksQuery(string query)
		{
			return (VehicleFileLinksQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(VehicleFileLinksQuery));
		}
	}
	#endregion
}
