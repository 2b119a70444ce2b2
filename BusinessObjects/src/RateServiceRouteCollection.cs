/*
 * Holds a set of RateServiceRoute rows and saves them on the connection for the current database
 * group. When the table is shared with other groups, each row is saved on its own through
 * RateServiceRoute.Save, and that save does the cross-group copying. Otherwise the rows' field
 * changes are gathered into one list and written in a single batch. The change log and a
 * performance entry follow that batch.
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
	[XmlType("RateServiceRouteCollection")]
	public class RateServiceRouteCollection : esRateServiceRouteCollection, IEnumerable<RateServiceRoute>
	{
	    public RateServiceRouteCollection()
		{
		}

        /// <summary>
        /// Returns null if no row has this key; more than one match throws.
        /// </summary>
        public RateServiceRoute FindByPrimaryKey(long idRateServiceRoute)
        {
            return this.SingleOrDefault(e => e.IdRateServiceRoute == idRateServiceRoute);
        }
        
	    /// <summary>
	    /// Runs the text as raw SQL and maps the resulting rows onto this collection.
	    /// </summary>
	    public bool LoadFromSql(string sql)
	    {
		    return this.Load((esQueryType) esQueryType.SQL, sql);
	    }

        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServiceRoute", "Save");
            // In this shared path each row saves itself and the method then returns; unlike the
            // price row override collection, it makes no base.Save call afterward.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("RateServiceRoute", this.forceDatabaseGroup).Count > 0)
            {
                // Each row is given this collection's database group before it saves, so the
                // copies it builds start from the same group.
                foreach (RateServiceRoute entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                    entity.Save();
                }

                return;
            }

            DateTime queryStart = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            foreach (RateServiceRoute entity in this)
            {
                entity.LogChanges(changeLogsList);
                entity.SetSearchText();
            }

            base.Save();
            if (changeLogsList.Count > 0) DataLog.ProcessLog(changeLogsList);
            
            // Log Performance 
            var queryEnd = DateTime.UtcNow;
            // The row count logged is the collection's Count at the time the save ends.
            RateServiceRoute.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
	}
}
