/*
 * Collection of CloudPrintJob rows with key lookup, raw SQL loading and a save that follows the
 * same mirroring rules as a single entity. When extra database groups are configured, each row is
 * saved on its own so it can mirror itself. Otherwise all rows are logged and written in one
 * batch.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Linq;
using DataAccess;
namespace BusinessObjects
{	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType ("CloudPrintJobCollection")]
	public class CloudPrintJobCollection : esCloudPrintJobCollection, IEnumerable<CloudPrintJob>
	{
		public CloudPrintJobCollection()
		{

		}
		
		/// <summary>
		/// Searches only the rows already loaded. It returns null when no row matches, and
		/// SingleOrDefault throws if the key appears more than once.
		/// </summary>
		public CloudPrintJob FindByPrimaryKey(long idCloudPrintJob)
		{
			return this.SingleOrDefault(e => e.IdCloudPrintJob == idCloudPrintJob);
		}

        public bool LoadFromSql(string sql)
        {
            return base.Load(esQueryType.SQL, sql);
        }

		public override void Save()
		{
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CloudPrintJob", "Save");
		    var dbNumbers = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("CloudPrintJob", this.forceDatabaseGroup);

			// Each row is given the collection's group and saves itself, which runs its own
			// mirroring and logging, so the batch logging below is skipped.
			if (dbNumbers.Count > 0)
			{
				foreach (var obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
					obj.Save();
				}
				return;        
			}

            DateTime startSaveProcedure = DateTime.UtcNow;
            var logList = new List<LoggingBase>();

            // Changes are gathered from every row before base.Save, while the rows still hold
            // their original values.
            foreach (var obj in this)  
            {
                obj.LogChanges(logList);

                obj.SetSearchText();
            }
			
			base.Save();

            if (logList.Count > 0)
            {
                DataLog.ProcessLog(logList);
            }

            var endSaveProcedure = DateTime.UtcNow;
            // Records the save as a single timing entry whose row count is the size of the
            // collection.
            CloudPrintJob.LogDatabasePerformance(startSaveProcedure, endSaveProcedure, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
	}	
}
