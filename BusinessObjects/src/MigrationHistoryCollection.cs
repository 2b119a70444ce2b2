/*
 * Holds a set of migration-history rows, lets callers look one up by its composite key or load
 * them with raw SQL, and saves them either one by one or as a single batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Diagnostics;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("MigrationHistoryCollection")]
	public class MigrationHistoryCollection : esMigrationHistoryCollection, IEnumerable<MigrationHistory>
	{
		public MigrationHistoryCollection()
		{
		}
	
		public MigrationHistory FindByPrimaryKey(string contextKey, string migrationId)
		{
			// Matches on both key parts. It returns null when nothing matches and throws when more
			// than one row matches.
			return this.SingleOrDefault(e => e.ContextKey == contextKey && e.MigrationId == migrationId);
		}

		public bool LoadFromSql(string sql)
		{
		    return Load(esQueryType.SQL, sql);
		} 
        
        public override void Save()
        {
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "MigrationHistory", "Save");

            // When other groups must get copies, each row is saved on its own under the
            // collection's forced group, so each row's Save makes its copies.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("MigrationHistory", forceDatabaseGroup).Count > 0)
            {
                foreach (MigrationHistory entity in (IEnumerable<MigrationHistory>)this)
                {
                    entity.ForceDataBaseGroup(forceDatabaseGroup);
                    entity.Save();
                }
                return;
            }
            DateTime startQuery = DateTime.UtcNow;
            var changeLogsList = new List<LoggingBase>();
            // Change logging for the batch path runs before base.Save, while the rows still carry
            // their pending states.
            foreach (MigrationHistory entity in (IEnumerable<MigrationHistory>)this)
            {
                entity.LogChanges(changeLogsList);
                entity.SetSearchText();
            }
            base.Save();
            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);
            DateTime endQuery = DateTime.UtcNow;
            // Records one timing entry for the whole batch, using the collection's row count.
            MigrationHistory.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, base.Count, this.Query.es.LastQuery);
        }
    }
}
