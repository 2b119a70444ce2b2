/*
 * Collection of rate service level extra charge entities, with key lookup, raw SQL loading and a
 * save that depends on whether the table is copied to other database groups. When SessionData
 * lists other groups, each entity is saved on its own so it makes its own copies. Otherwise the
 * collection gathers change logs, saves everything in one base save and logs the timing once.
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
    [XmlType("RateServiceLevelExtraChargesCollection")]
	public class RateServiceLevelExtraChargesCollection : esRateServiceLevelExtraChargesCollection, IEnumerable<RateServiceLevelExtraCharges>
	{
		public RateServiceLevelExtraChargesCollection()
		{
		}
		
	    public RateServiceLevelExtraCharges FindByPrimaryKey(long idRateServiceLevelExtraCharges)
	    {
	        // SingleOrDefault returns null when no entity has the key and throws
	        // InvalidOperationException when more than one does.
	        return this.SingleOrDefault(e => e.IdRateServiceLevelExtraCharges == idRateServiceLevelExtraCharges);
	    }
	    public bool LoadFromSql(string sql)
	    {
	        // Runs the given text as a plain SQL query and loads the result rows into this
	        // collection.
	        return Load(EntitySpaces.DynamicQuery.esQueryType.Text, sql);
	    }
	    
        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServiceLevelExtraCharges", "Save");
            
            var groups = SessionData.IfCommonSavetoOtherGroupNumbers("RateServiceLevelExtraCharges", forceDatabaseGroup);
            if (groups.Count > 0)
            {
                // Each entity is forced into the collection's group and saved through its own
                // Save, which handles copying and logging for that row.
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
                base.Save();
                
                if (logs.Count > 0)
                {
                    DataLog.ProcessLog(logs);
                }
                
                var end = DateTime.UtcNow;
                // Timing is reported with the collection's entity count as the row count.
                RateServiceLevelExtraCharges.LogDatabasePerformance(start, end, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
            }
        }
	}
}
