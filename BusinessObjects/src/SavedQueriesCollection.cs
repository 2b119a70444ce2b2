/*
 * Saves a list of saved-query rows either one at a time or as a single batch. When other database
 * groups are configured for "SavedQueries", each entity is saved through SavedQueries.Save, so it
 * is mirrored and logged on its own. Otherwise all change entries are gathered, the batch is
 * written once, and one timing entry covers every row.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Linq;

using System.Collections;
using System.Collections.Generic;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
    [DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("SavedQueriesCollection")]
	public class SavedQueriesCollection : esSavedQueriesCollection, IEnumerable<SavedQueries>
	{
		public SavedQueriesCollection()
		{
		}
		
        public SavedQueries FindByPrimaryKey(System.Int64 idSavedQueries)
        {
            // Returns null when no row has the key. SingleOrDefault throws if more than one row
            // shares it.
            return this.SingleOrDefault(e => e.IdSavedQueries == idSavedQueries);
        }
		

        public bool LoadFromSql(string sql)
        {
            // Runs sql as plain text, exactly as given.
            return base.Load(esQueryType.Text, sql);
        }
        
		public override void Save()
		{
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "SavedQueries", "Save");
            
            if (SessionData.IfCommonSavetoOtherGroupNumbers("SavedQueries", this.forceDatabaseGroup).Count > 0 )
			{
				// Each entity gets the collection's group first, so its own connection and
				// mirroring use that same group.
				foreach (SavedQueries entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                    entity.Save();
                }
				return;
			}

			DateTime databasePerfDateStart = DateTime.UtcNow;
					
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
			
			// Change logging runs for every entity before the single base.Save, while original
			// values are still available.
			foreach (SavedQueries entityInList in this)
			{
				entityInList.LogChanges(changeLogsList);
				entityInList.SetSearchText();
			}
    						
			base.Save();
			
			if (changeLogsList.Count > 0)
				DataLog.ProcessLog(changeLogsList);

            DateTime databasePerfDateEnd = DateTime.UtcNow;
            // The row count passed is this.Count, the number of entries in the collection.
            SavedQueries.LogDatabasePerformance(databasePerfDateStart, databasePerfDateEnd, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
			
		}	
    }
}
