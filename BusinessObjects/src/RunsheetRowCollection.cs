using System;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Collection of run sheet rows with logging and multi-group saving.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("RunsheetRowCollection")]
	public class RunsheetRowCollection : esRunsheetRowCollection, IEnumerable<RunsheetRow>
	{
    	public RunsheetRowCollection()
		{
		}

        public RunsheetRow FindByPrimaryKey(Int64 idRunsheetRow)
        {
            // SingleOrDefault throws if two loaded rows share the key.
            return this.SingleOrDefault(e => e.IdRunsheetRow == idRunsheetRow);
        }
			
		/// <summary>
		/// Loads the records returned by the given SQL statement
		/// </summary>
        /// <param name="sql">Accept a SQL SELECT statement, must return all the columns necessary to fill the collection.</param>
		public bool LoadFromSql(string sql)
		{
            return base.Load(esQueryType.Text, sql);
		}
        
        
        public override void Save()
        {
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RunsheetRow", "Save");
            // When other groups share the table, each row saves on its own so it can be
            // replicated; the batch save then only writes deleted rows and its logging is skipped.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("RunsheetRow", forceDatabaseGroup).Count > 0)
            {
                foreach (RunsheetRow entity in this)
                {
                    // Gives each row the collection's group so its connection and replication
                    // targets match.
                    entity.ForceDataBaseGroup(forceDatabaseGroup);
                    entity.Save();
                }
                base.Save();
                return;
            }


            DateTime queryStart = DateTime.UtcNow;

            List<LoggingBase> logList = new List<LoggingBase>();
            foreach(RunsheetRow entity in this)
            {
                entity.LogChanges(logList);
                entity.SetSearchText();
            }
            base.Save();
            if (logList.Count > 0)
            {
                DataLog.ProcessLog(logList);
            }
            DateTime queryEnd = DateTime.UtcNow;
            // Timing is logged once for the batch, with the row count.
            RunsheetRow.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
	}
}
