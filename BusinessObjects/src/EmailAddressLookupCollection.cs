/*
 * Typed collection of EmailAddressLookup rows with a key lookup, raw SQL loading and a Save that
 * follows the same multi-database rule as the single entity. When other database groups must
 * receive the rows, each row is saved alone through its own Save so it can make its copies.
 * Otherwise the whole collection is saved in one batch, with change logging and one performance
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using System.Xml.Serialization;
using DataAccess;

namespace BusinessObjects
{
	[Serializable, System.Diagnostics.DebuggerDisplay("Count = {Count}"), XmlType("EmailAddressLookupCollection")]
	public class EmailAddressLookupCollection : esEmailAddressLookupCollection, IEnumerable<EmailAddressLookup>
	{
	    public EmailAddressLookupCollection()
		{
		}

		/// <summary>
		/// Returns null when no loaded row has the key; SingleOrDefault throws if two loaded rows
		/// share it.
		/// </summary>
		public EmailAddressLookup FindByPrimaryKey(System.Int64 idEmailAddressLookup) 
		{    
			return this.SingleOrDefault(e => e.IdEmailAddressLookup == idEmailAddressLookup);
		}

		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.Text, sql);
		}

        public override void Save()
        {
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EmailAddressLookup", "Save");
            var forceDatabaseNumbers = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("EmailAddressLookup", forceDatabaseGroup);
            if (forceDatabaseNumbers.Count > 0)
            {
                foreach (var v in this)
                {
                    v.ForceDataBaseGroup(forceDatabaseGroup);
                    v.Save();
                }
            }
            else
            {
                var startQuery = DateTime.UtcNow;
                List<LoggingBase> changeLogsList = new List<LoggingBase>();
                // Change capture runs for every row before the single base.Save, while their
                // original values still exist. The performance entry counts all rows in the
                // collection.
                foreach (var v in this)
                {
                    v.LogChanges(changeLogsList);
                    v.SetSearchText();
                }
                base.Save();
                if (changeLogsList.Count > 0)
                {
                    DataLog.ProcessLog(changeLogsList);
                }
                var endQuery = DateTime.UtcNow;
                EmailAddressLookup.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
            }
        }
    }
}
