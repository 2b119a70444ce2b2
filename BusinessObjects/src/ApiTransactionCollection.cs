/*
 * Extends the generated ApiTransaction collection with lookup by key, loading from raw SQL text
 * and a Save on the SQL2 connection set. When the session lists extra groups for ApiTransaction in
 * the collection's group, each entity is saved on its own so its own Save handles them; otherwise
 * every entity's changes are logged and the collection is saved in one base call, timed with its
 * item count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("ApiTransactionCollection")]
	
	public partial class ApiTransactionCollection : esApiTransactionCollection, IEnumerable<ApiTransaction>
	{
		public ApiTransactionCollection()
		{
		}

		
		#region FindByPrimaryKey

		public ApiTransaction FindByPrimaryKey(long idApiTransaction)
		{
			// SingleOrDefault gives null when no item has the key and throws if more than one item
			// has it.
			return this.SingleOrDefault(e => e.IdApiTransaction== idApiTransaction);
		}
		
		#endregion
		
		#region LoadFromSql 
 
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.Text, sql);
		}
		 
		#endregion		

		public override void Save()
		{
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "ApiTransaction", "Save");

            if (SessionData.IfCommonSavetoOtherGroupNumbers("ApiTransaction", this.forceDatabaseGroup).Count > 0)
            {
                // Each entity takes the collection's forced group and runs its own Save instead of
                // the batched save below.
                foreach (var entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                    entity.Save();
                }

                return;
            }
            
            var savingStarted = DateTime.UtcNow;
            var changeLogsList = new List<LoggingBase>();
            
            // Change logs are gathered from every entity before the single base.Save, so they hold
            // the values from before this save.
            foreach (var entity in this)
            {
                entity.LogChanges(changeLogsList);
                entity.SetSearchText();
            }

            base.Save();

            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
                
            var savingFinished = DateTime.UtcNow;
            ApiTransaction.LogDatabasePerformance(savingStarted, savingFinished, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
            
            return;
		}
	}
}
