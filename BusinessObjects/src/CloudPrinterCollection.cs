/*
 * Holds CloudPrinter rows and saves them one by one or in one batch. When other database groups
 * are reported for this table, each entity's own Save runs so it replicates and logs itself;
 * otherwise the collection logs all entities' changes and saves them together.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using BusinessObjects;
using EntitySpaces.Core;
using System.Linq;
using System.Linq.Expressions;


namespace BusinessObjects
{	
	[Serializable]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("CloudPrinterCollection")]
	public class CloudPrinterCollection : esCloudPrinterCollection, IEnumerable<CloudPrinter>
	{		
   		
		/// <summary>
		/// SingleOrDefault returns null when no loaded entity has the key and throws if more than
		/// one does.
		/// </summary>
		public CloudPrinter FindByPrimaryKey(Int64 idCloudPrinter)
		{
			return this.SingleOrDefault(e => e.IdCloudPrinter == idCloudPrinter);
		}
		
		public bool LoadFromSql(string sql)
		{
			return Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

        public override void Save()
        {
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
                          forceDatabaseGroup, "CloudPrinter", "Save");
			
    		if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("CloudPrinter", forceDatabaseGroup).Count > 0)
	        {
	            foreach (var obj in this)
	            {
					// Each entity is forced to the collection's group so its replication starts
					// from the same group.
					obj.ForceDataBaseGroup(forceDatabaseGroup);
	                obj.Save();
	            }
	        }
	        else
	        {
				var queryStartDate = DateTime.UtcNow;
				var changeLogsList = new System.Collections.Generic.List<DataAccess.LoggingBase>();
				foreach (var obj in this)
				{
					obj.LogChanges(changeLogsList);
					obj.SetSearchText();
				}
				base.Save();
				
				if (changeLogsList.Count > 0)
					DataAccess.DataLog.ProcessLog(changeLogsList);
				
				var queryEndDate = DateTime.UtcNow;
	            CloudPrinter.LogDatabasePerformance(queryStartDate, queryEndDate, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
	        }
        }
	}
}
