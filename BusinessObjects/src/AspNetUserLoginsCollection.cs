/*
 * Holds a set of login rows and saves them either one by one or as a single batch. When
 * SessionData reports other database groups for this table, each entity receives the collection's
 * forced group and saves itself, so each row is repeated into those groups. Otherwise change logs
 * are gathered for every entity, the batch is saved, the logs are processed, and one timing record
 * covers the whole batch.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using DataAccess;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("AspNetUserLoginsCollection")]
	public class AspNetUserLoginsCollection : esAspNetUserLoginsCollection, IEnumerable<AspNetUserLogins>
	{
		public AspNetUserLoginsCollection()
		{
		}
		
        
		public AspNetUserLogins FindByPrimaryKey(System.String loginProvider, System.String providerKey, System.String userId)
		{
            // SingleOrDefault returns null when no row matches all three keys and throws if more
            // than one does.
            return this.SingleOrDefault(e => e.LoginProvider == loginProvider && e.ProviderKey == providerKey && e.UserId == userId);
		}
		
        public bool LoadFromSql(string sql)
        {
			// Runs the given text as a raw SQL query and fills the collection from its result.
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.Text, sql);
        }

		public override void Save()
		{
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "AspNetUserLogins", "Save");
            if (SessionData.IfCommonSavetoOtherGroupNumbers("AspNetUserLogins", this.forceDatabaseGroup).Count > 0)
            {
                foreach (AspNetUserLogins c in this)
                {
                    c.ForceDataBaseGroup(forceDatabaseGroup);
                    c.Save();
                }
                return;
            }
				
			{
                DateTime startQuery = DateTime.UtcNow;
                List<LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();

                foreach (AspNetUserLogins c in this)
                {
                    c.LogChanges(changeLogsList);
                    c.SetSearchText();
                }
                
				base.Save();

                if (changeLogsList.Count > 0)
                {
                    DataLog.ProcessLog(changeLogsList);
                }

                DateTime endQuery = DateTime.UtcNow;

				AspNetUserLogins.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, base.Count, this.Query.es.LastQuery);
			}

		}

	}
}
