/*
 * Collection of export-log rows with a key lookup, SQL text loading and a Save that chooses
 * between row-by-row and batch saving. When SessionData lists other groups for this table, each
 * row takes the collection's group and runs its own Save, which mirrors it into those groups.
 * Otherwise all rows gather change logs and search text first, the collection saves in one base
 * call, and one performance record counts every row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("ExportLogCollection")]
	public class ExportLogCollection : esExportLogCollection, IEnumerable<ExportLog>
	{
		#region Constructor
		public ExportLogCollection()
		{
		}	
		#endregion
		#region Find by primary key Methods
		
		/// <summary>
		/// Easily look up objects in a collection without using the inefficient Load() methods
		/// </summary>
		public ExportLog FindByPrimaryKey(System.Int64 idExportLog)
		{
		    // Searches only rows in memory. SingleOrDefault returns null when no row has the key
		    // and throws when more than one does.
		    return this.SingleOrDefault(e => e.IdExportLog == idExportLog);
		}		
		#endregion
		#region Load from sql statement
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.Text, sql);
		}
		#endregion
		
		#region esRowState Save StartOfStateRegion
        /// <summary>
		/// Saves the data to the database.
		/// </summary>
        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "ExportLog", "Save");
            // When copies are needed, each row's own Save builds them and logs its own timing; the
            // batch path does no fan-out.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("ExportLog", forceDatabaseGroup).Count > 0)
            {
                foreach (var item in this)
                {
                    item.ForceDataBaseGroup(this.forceDatabaseGroup); //Use same as collection
                    item.Save();
                }
            }
            else
            {
                DateTime queryStart = System.DateTime.UtcNow;
                List<LoggingBase> changeLogsList = new List<LoggingBase>();
                foreach (var item in this)
                {
                    item.LogChanges(changeLogsList);
                    item.SetSearchText();
                }
                base.Save();
                if (changeLogsList.Count > 0)
                {
                    DataLog.ProcessLog(changeLogsList);
                }       
                
                DateTime queryEnd = System.DateTime.UtcNow;
                // One record covers the whole batch, with the row count taken from this.Count.
                ExportLog.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
            }
        }
		#endregion
	}
}
