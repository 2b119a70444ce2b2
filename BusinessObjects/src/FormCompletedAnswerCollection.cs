/*
 * Holds a set of FormCompletedAnswer rows and saves them. When other database groups are
 * configured for the table, each row is saved on its own so its copies to those groups are made;
 * otherwise the whole set is saved in one batch, with change logs collected from every row first
 * and one timing entry written for the batch.
 */
namespace BusinessObjects {
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Diagnostics;
    using EntitySpaces.Core;
    using EntitySpaces.DynamicQuery;
    using EntitySpaces.Interfaces;
    using DataAccess;

    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [ XmlType("FormCompletedAnswerCollection")]
    public class FormCompletedAnswerCollection : esFormCompletedAnswerCollection, IEnumerable<FormCompletedAnswer> {
        
        public FormCompletedAnswerCollection()
        {
        }
        
        
        /// <summary>
        /// SingleOrDefault returns null when no row has the key and throws if more than one does.
        /// </summary>
        public FormCompletedAnswer FindByPrimaryKey(System.Int64 idFormCompletedAnswer)
        {
            return this.SingleOrDefault(e => e.IdFormCompletedAnswer == idFormCompletedAnswer);
        }
        
        public bool LoadFromSql(string sql)
        {
            return base.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
        }

        /// <summary>
        /// Saves FormCompletedAnswer
        /// </summary>
        public override void Save()
        {
            es.Connection.Name =
DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
forceDatabaseGroup, "FormCompletedAnswer", "Save");
            // Each row is saved separately here so its own Save makes the copies for the other
            // groups; this path writes no batch timing entry.
            if(DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("FormCompletedAnswer",
                this.forceDatabaseGroup).Count > 0)
            {
                foreach (FormCompletedAnswer obj in this)
                {
                    obj.ForceDataBaseGroup(this.forceDatabaseGroup);
                    obj.Save();
                }
                return;
            }

            var startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogs = new List<DataAccess.LoggingBase>();
            
            // Change logs are collected from every row before the batch save, while the rows still
            // hold their original values.
            foreach (FormCompletedAnswer obj in this)
            {
                obj.LogChanges(changeLogs);
                obj.SetSearchText();
            }
            base.Save();
            
            if(changeLogs.Count >0)
            {
                DataLog.ProcessLog(changeLogs);
            }

            var endQuery = DateTime.UtcNow;
            // The timing entry covers the whole batch and uses the collection's Count as the row
            // count.
            FormCompletedAnswer.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, Query.es.LastQuery);
        }
        
    }
}
