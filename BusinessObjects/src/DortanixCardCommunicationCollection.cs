/*
 * Collection of DortanixCardCommunication rows with lookup by key, loading from raw SQL, and a
 * batch Save. When the table has other database groups, Save passes each row to
 * DortanixCardCommunication.Save so every row is mirrored on its own. Otherwise it collects change
 * entries from all rows, saves them in one base call, then logs the changes and the timing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using System.Data.Common;
using System.Diagnostics;
using System.Xml.Serialization;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'DortanixCardCommunication' table
	/// </summary>

    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [XmlType("DortanixCardCommunicationCollection")]
    public class DortanixCardCommunicationCollection : esDortanixCardCommunicationCollection, IEnumerable<DortanixCardCommunication>
	{
		public DortanixCardCommunicationCollection()
		{
		}

        /// <summary>
        /// Scans only the rows already loaded. It returns null when no row matches and throws when
        /// more than one loaded row has the key.
        /// </summary>
        public DortanixCardCommunication FindByPrimaryKey(long idDortanixCardCommunication)
        {
            return (this as IEnumerable<DortanixCardCommunication>).SingleOrDefault(e => e.IdDortanixCardCommunication == idDortanixCardCommunication);
        }
        
		/// <summary>
		/// LoadFromSql loads the rows from the sql supplied.
		/// </summary>
		/// <param name="sql">The sql.</param>
		/// <returns>True if load succeeded, false if not</returns>
		public bool LoadFromSql(string sql)
        {
            return base.Load(esQueryType.Text, sql);
        }


		#region Save

        public override void Save()
        {
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DortanixCardCommunication", "Save");

            // With other groups present, each row's own Save handles copies, logging and timing,
            // so the batch path below is skipped.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("DortanixCardCommunication", this.forceDatabaseGroup).Count > 0)
            {
                foreach (var entity in this)
                {
                    // Each row takes the collection's group before its own save.
                    entity.ForceDataBaseGroup(forceDatabaseGroup);
                    entity.Save();
                }
                return;
            }
            
            DateTime startQuery = DateTime.UtcNow;
            var changeLogs = new List<LoggingBase>();
            foreach (var entity in this)
            {
                // Entries are gathered before base.Save, while original values are still readable.
                entity.LogChanges(changeLogs);

                entity.SetSearchText();
            }

            base.Save();
            
            if (changeLogs.Count > 0)
            {
                DataLog.ProcessLog(changeLogs);
            }

            DateTime endQuery = DateTime.UtcNow;
            // The collection's count is reported as the row count for the one batch save.
            DortanixCardCommunication.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, base.Count, this.Query.es.LastQuery);
        }
		#endregion
			}
}
