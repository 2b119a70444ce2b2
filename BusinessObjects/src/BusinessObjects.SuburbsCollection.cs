/*
 * Holds a set of suburb rows and saves them either one at a time or in a single batch. When other
 * database groups are configured for Suburbs, each row is forced to the collection's group and
 * saved through Suburbs.Save, so every row gets its own replication, change logging and
 * performance entry. Otherwise the collection logs changes for all rows, saves them together and
 * records one performance entry with the row count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using System.Linq;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("SuburbsCollection")]
	public class SuburbsCollection : esSuburbsCollection, IEnumerable<Suburbs>
	{
		public SuburbsCollection()
		{
		}

		/// <summary>
		/// Searches only the rows already in memory; returns null when none matches and throws if
		/// more than one row has the key.
		/// </summary>
		public Suburbs FindByPrimaryKey(long idSuburb)
		{
			return this.SingleOrDefault(e => e.IdSuburb == idSuburb);
		}

        /// <summary>
        /// Loads via esQueryType.SQL using the given text as-is.
        /// </summary>
        public bool LoadFromSql(string sql)
        {
            return this.Load(esQueryType.SQL, sql);
        }

        public override void Save()
		{
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Suburbs", "Save");
            var otherDbsToSaveTo = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("Suburbs", this.forceDatabaseGroup);
            if (otherDbsToSaveTo.Count > 0)
            {
                foreach (Suburbs table in this)
                {
                    table.ForceDataBaseGroup(this.forceDatabaseGroup);
                    table.Save();
                }
                return;
            }

            var currentDt = DateTime.UtcNow;
            var changeLogsList = new List<DataAccess.LoggingBase>();
            foreach (Suburbs table in this)
            {
                table.LogChanges(changeLogsList);
                table.SetSearchText();
            }

            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }
            var endDt = DateTime.UtcNow;
            Suburbs.LogDatabasePerformance(currentDt, endDt, DataAccess.QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
        }
    }
}
