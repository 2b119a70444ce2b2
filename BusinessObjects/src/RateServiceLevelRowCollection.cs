/*
 * Collection of rate service level row entities, with key lookup, raw SQL loading and a
 * group-aware save. If SessionData lists other groups for this table, each entity saves itself,
 * making its own copies and logs. Otherwise the collection logs changes for all entities, saves
 * them in one base save and records one timing entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using EntitySpaces.Core;
using System.Linq;

namespace BusinessObjects
{
    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [XmlType("RateServiceLevelRowCollection")]
	public class RateServiceLevelRowCollection : esRateServiceLevelRowCollection, IEnumerable<RateServiceLevelRow>
	{
		public RateServiceLevelRowCollection()
		{
		}
		
	    public RateServiceLevelRow FindByPrimaryKey(long idRateServiceLevelRow)
	    {
	        // Returns null when no entity has the key; SingleOrDefault throws
	        // InvalidOperationException if several do.
	        return this.SingleOrDefault(e => e.IdRateServiceLevelRow == idRateServiceLevelRow);
	    }
	    public bool LoadFromSql(string sql)
	    {
	        return Load(EntitySpaces.DynamicQuery.esQueryType.Text, sql);
	    }
	    
        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServiceLevelRow", "Save");
            
            var groups = SessionData.IfCommonSavetoOtherGroupNumbers("RateServiceLevelRow", forceDatabaseGroup);
            if (groups.Count > 0)
            {
                // Each entity is forced into the collection's group and saved on its own, so
                // copying and logging happen row by row.
                foreach (var proc in this)
                {
                    proc.ForceDataBaseGroup(this.forceDatabaseGroup);
                    proc.Save();
                }
            }
            else
            {
                var start = DateTime.UtcNow;
                var logs = new List<LoggingBase>();
                foreach (var proc in this)
                {
                    proc.LogChanges(logs);
                    proc.SetSearchText();
                }
                // One base save covers every entity. Change logs are processed only if it returns
                // without throwing.
                base.Save();
                
                if (logs.Count > 0)
                {
                    DataLog.ProcessLog(logs);
                }
                
                var end = DateTime.UtcNow;
                RateServiceLevelRow.LogDatabasePerformance(start, end, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
            }
        }
	}
}
