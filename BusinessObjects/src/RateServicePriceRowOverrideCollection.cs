/*
 * Holds a set of RateServicePriceRowOverride rows and saves them against the SQL connection chosen
 * for the current database group. Save has two paths. If the table is also saved to other groups,
 * each row saves itself and the base batch save runs afterward. Otherwise every row adds its field
 * changes to one shared list and the whole set goes out in a single batch. In that path the change
 * log is processed after the batch, and a performance entry then records the row count and the
 * last query.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("RateServicePriceRowOverrideCollection")]
	public class RateServicePriceRowOverrideCollection : esRateServicePriceRowOverrideCollection, IEnumerable<RateServicePriceRowOverride>
	{
	    public RateServicePriceRowOverrideCollection()
		{
		}

        /// <summary>
        /// Returns null when no loaded row has this key; SingleOrDefault throws if more than one
        /// row matches.
        /// </summary>
        public RateServicePriceRowOverride FindByPrimaryKey(long idRateServicePriceRowOverride)
        {
            return this.SingleOrDefault(e => e.IdRateServicePriceRowOverride == idRateServicePriceRowOverride);
        }
        
	    public bool LoadFromSql(string sql)
	    {
		    // The text is run as raw SQL, so its select list must match the entity's columns for
		    // the rows to map.
		    return this.Load((esQueryType) esQueryType.SQL, sql);
	    }

        public override void Save()
        {
            // Set first so that both save paths, and the entities they save, start from the
            // connection for this group.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServicePriceRowOverride", "Save");
            // When the table is shared with other database groups, each entity saves itself so
            // that any cross-group copy logic it has runs; rows marked deleted, which enumeration
            // skips, are then written by the base save, and the batch path below is skipped.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("RateServicePriceRowOverride", this.forceDatabaseGroup).Count > 0)
            {
                foreach (RateServicePriceRowOverride entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                    entity.Save();
                }

                base.Save();
                return;
            }

            // Timing starts before the logging pass, so the performance entry covers change
            // collection as well as the batch save.
            DateTime queryStart = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            foreach (RateServicePriceRowOverride entity in this)
            {
                // All rows share one list, so the change log is sent in a single ProcessLog call
                // after the save rather than once per row.
                entity.LogChanges(changeLogsList);
                entity.SetSearchText();
            }

            base.Save();
            if (changeLogsList.Count > 0) DataLog.ProcessLog(changeLogsList);
            
            // Log Performance 
            var queryEnd = DateTime.UtcNow;
            // The row count is the collection's Count, and the query text is whatever the query
            // object holds as its last query.
            RateServicePriceRowOverride.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
	}
}
