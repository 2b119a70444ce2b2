/*
 * Holds a list of ClientDataProcessing rows, with lookup by key, raw-SQL loading and a save that
 * takes one of two paths. When SessionData reports other groups for the table, each row is saved
 * on its own, so its Save copies it into those groups and logs its changes, and then the
 * collection is saved. Otherwise the changes of every row are collected before one batch save and
 * then sent to DataLog with a timing record.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("ClientDataProcessingCollection")]
	public class ClientDataProcessingCollection : esClientDataProcessingCollection
	{
        public ClientDataProcessingCollection() : base()
        {

        }
        public ClientDataProcessing FindByPrimaryKey(long idClientDataProcessing)
        {
            // SingleOrDefault returns null when no row has the key and throws if more than one row
            // does.
            return this.SingleOrDefault(e => e.IdClientDataProcessing == idClientDataProcessing);
        }

        public bool LoadFromSql(string sql)
        {
            return Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
        }

        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ClientDataProcessing", "Save");
            List<int> easNumbers = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ClientDataProcessing", this.forceDatabaseGroup);
            if(easNumbers.Count > 0) 
            {
                foreach (ClientDataProcessing entity in this) {                     
                    // Each row is pointed at the collection's group before its own Save, which
                    // also picks its connection from that group.
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                    entity.Save();
                }
                base.Save();
                return;
            }

            DateTime startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();           
            foreach (ClientDataProcessing entity in this)
            {
                entity.LogChanges(changeLogsList);
                entity.SetSearchText();
            }
            base.Save();

            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            DateTime endQuery = DateTime.UtcNow;
            ClientDataProcessing.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
    }
}
