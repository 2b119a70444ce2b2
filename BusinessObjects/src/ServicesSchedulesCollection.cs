/*
 * Holds a set of ServicesSchedules entities and saves them. It can find one by key or fill itself
 * from a raw SQL statement. Save picks a connection name and then takes one of two paths. If the
 * group lookup returns any entry, each entity is saved on its own under the forced database group.
 * Otherwise every entity records its data changes and search text, the whole set is saved at once,
 * and the logs and timing are written afterwards.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("ServicesSchedulesCollection")]
	public class ServicesSchedulesCollection : esServicesSchedulesCollection, IEnumerable<ServicesSchedules>
	{
		public ServicesSchedulesCollection()
		{
		}		

        public ServicesSchedules FindByPrimaryKey(Int64 idServicesSchedules)
        {
            // Returns null when no entity has the key; SingleOrDefault throws if more than one
            // does.
            return this.SingleOrDefault(e => e.IdServicesSchedules == idServicesSchedules);
        }
			 /// <summary>
		/// Loads the current dataset from its database table based upon a user defined Sql statement.
		/// </summary>		
		public bool LoadFromSql(string sql)
		{
              return Load(esQueryType.SQL, sql);
		}	
		#region Save/Delete	
		public override void Save()
		{
			// The connection name is set before either path runs, from the SQL1 setting, the
			// forced group, the table name and the operation.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ServicesSchedules","Save");
			
			if (SessionData.IfCommonSavetoOtherGroupNumbers("ServicesSchedules", forceDatabaseGroup).Count > 0)
			{
				foreach (var g in this)
				{
					g.ForceDataBaseGroup(forceDatabaseGroup);
					// On this path no change logs, search text or timing are written for the
					// collection.
					g.Save();
				}
			}
			else
			{
				DateTime autoStartDate = DateTime.UtcNow;
				List<LoggingBase> dataChangeLogsList = new List<LoggingBase>();
				foreach (ServicesSchedules s in this)
				{
					// Each entity adds its change entries to one shared list before the batch
					// save, so they can all be processed together.
					s.LogChanges(dataChangeLogsList);  
					s.SetSearchText();
				}
				
				base.Save();
				// The log step is skipped when no entity reported a change.
				if (dataChangeLogsList.Count > 0)
				{
					DataLog.ProcessLog(dataChangeLogsList);
				}

				var autoEndDate = DateTime.UtcNow;
				// The measured time covers the logging, the save and the log processing, and is
				// reported with the item count and the last query.
				ServicesSchedules.LogDatabasePerformance(autoStartDate, autoEndDate, QueryTypes.Save, this.Count, this.Query.es.LastQuery);

			}
			

			
		}
		#endregion
	}
}
