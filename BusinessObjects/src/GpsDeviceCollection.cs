/*
 * Defines the collection of GpsDevice rows, with an in-memory lookup by key, a load from raw SQL
 * and a Save with two paths. If SessionData lists other database groups for this table, each
 * device saves itself through its mirroring Save; otherwise the collection logs every row's
 * changes, saves the batch and records its timing.
 */
namespace BusinessObjects
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using System.Xml.Serialization;

	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;
	using EntitySpaces.Interfaces;

	using DataAccess;

	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
    [XmlType("GpsDeviceCollection")]
	public class GpsDeviceCollection : esGpsDeviceCollection, IEnumerable<GpsDevice>
	{
		public GpsDeviceCollection()
		{

		}

        /// <summary>
        /// LINQ to SQL style Primary key loader
        /// </summary>
        public GpsDevice FindByPrimaryKey(Int64 idGpsDevice)
        {
            // Looks only among loaded devices and runs no query. It returns null when none matches
            // and throws if two or more share the key, as SingleOrDefault does.
            return this.SingleOrDefault(e => e.IdGpsDevice == idGpsDevice);
        }

		public bool LoadFromSql(string sql)
		{
			// Loads the collection by running the given SQL text as the query.
			return Load(esQueryType.SQL, sql);
		}


        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, 
                        forceDatabaseGroup,
                        "GpsDevice",
                        "Save");

            List<int> otherTables = SessionData.IfCommonSavetoOtherGroupNumbers("GpsDevice", forceDatabaseGroup);
            // On this path each device is saved under the collection's group and writes its own
            // change and timing logs; the collection records no batch timing.
            if (otherTables.Count > 0)
            {
                foreach (GpsDevice device in this)
                {
                    device.ForceDataBaseGroup(forceDatabaseGroup);
                    device.Save();
                }
                // Rows marked as deleted are not enumerated above; the batch save persists them.
                base.Save();
                return;
            }


            DateTime queryStart = System.DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            foreach (GpsDevice objGpsDevice in this)
            {
                objGpsDevice.LogChanges(changeLogsList);
                objGpsDevice.SetSearchText();
            }

            base.Save();

            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);


            DateTime queryEnd = System.DateTime.UtcNow;
            // The row count logged is base.Count, the number of devices in the collection.
            GpsDevice.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Save, base.Count, (string)((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)Query).es.LastQuery);


        }

	}
}
