/*
 * Defines the collection of GpsDailyBandwidth rows, with an in-memory lookup by key, a load from
 * raw SQL and a Save with two paths. When SessionData reports other database groups for this
 * table, each row goes through its own mirroring Save; otherwise the whole batch is change-logged,
 * saved at once and timed.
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
    [XmlType("GpsDailyBandwidthCollection")]
	public class GpsDailyBandwidthCollection : esGpsDailyBandwidthCollection, IEnumerable<GpsDailyBandwidth>
	{
		public GpsDailyBandwidthCollection()
		{

		}

        /// <summary>
        /// LINQ to SQL style Primary key loader
        /// </summary>
        public GpsDailyBandwidth FindByPrimaryKey(Int64 idGpsDailyBandwidth)
        {
            // Searches only the rows already loaded and runs no query. It returns null when no row
            // matches and throws when more than one row has the key, as SingleOrDefault does.
            return this.SingleOrDefault(e => e.IdGpsDailyBandwidth == idGpsDailyBandwidth);
        }

		public bool LoadFromSql(string sql)
		{
			// Runs the given SQL text as the query for this collection.
			return Load(esQueryType.SQL, sql);
		}


        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, 
                        forceDatabaseGroup,
                        "GpsDailyBandwidth",
                        "Save");

            List<int> otherTables = SessionData.IfCommonSavetoOtherGroupNumbers("GpsDailyBandwidth", forceDatabaseGroup);
            // With other groups present, each row saves itself under the collection's group, so
            // the entity's Save mirrors it and writes that row's own logs. The final base save
            // handles whatever the loop did not enumerate. No batch timing is recorded on this
            // path.
            if (otherTables.Count > 0)
            {
                foreach (GpsDailyBandwidth bandwidth in this)
                {
                    bandwidth.ForceDataBaseGroup(forceDatabaseGroup);
                    bandwidth.Save();
                }
                base.Save();
                return;
            }


            DateTime queryStart = System.DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            foreach (GpsDailyBandwidth objGpsDailyBandwidth in this)
            {
                objGpsDailyBandwidth.LogChanges(changeLogsList);
                objGpsDailyBandwidth.SetSearchText();
            }

            base.Save();

            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);


            DateTime queryEnd = System.DateTime.UtcNow;
            // The row count passed is base.Count, the number of rows in the collection.
            GpsDailyBandwidth.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Save, base.Count, (string)((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)Query).es.LastQuery);


        }

	}
}
