/*
 * Collection of DortanixCard rows with lookup by key, loading from raw SQL, and a Save that logs
 * changes and timing for the batch. When the table has other database groups, Save hands each row
 * to DortanixCard.Save so every row is mirrored on its own. Otherwise it gathers change entries
 * from each row, saves the whole batch in one base call and logs that call.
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
	/// Encapsulates the 'DortanixCard' table
	/// </summary>

    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [XmlType("DortanixCardCollection")]
    public class DortanixCardCollection : esDortanixCardCollection, IEnumerable<DortanixCard>
	{
		public DortanixCardCollection()
		{
		}

        /// <summary>
        /// Searches only the rows already loaded, without running a query. It returns null when no
        /// row matches and throws when two loaded rows share the key, as SingleOrDefault does.
        /// </summary>
        public DortanixCard FindByPrimaryKey(long idDortanixCard)
        {
            return (this as IEnumerable<DortanixCard>).SingleOrDefault(e => e.IdDortanixCard == idDortanixCard);
        }
        
		/// <summary>
		/// LoadFromSql loads the rows from the sql supplied.
		/// </summary>
		/// <param name="sql">The sql.</param>
		/// <returns>True if load succeeded, false if not</returns>
		public bool LoadFromSql(string sql)
        {
            // The SQL is passed as plain text to the base Load, so the caller supplies the whole
            // statement.
            return base.Load(esQueryType.Text, sql);
        }


		#region Save

        public override void Save()
        {
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DortanixCard", "Save");

            // Any other group means per-row saving: each row's own Save builds its copies and does
            // its own logging and timing, so the batch logging below is skipped.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("DortanixCard", this.forceDatabaseGroup).Count > 0)
            {
                foreach (var entity in this)
                {
                    // Each row takes the collection's group before saving, so it resolves its
                    // connection the same way the collection did.
                    entity.ForceDataBaseGroup(forceDatabaseGroup);
                    entity.Save();
                }
                return;
            }
            
            DateTime startQuery = DateTime.UtcNow;
            var changeLogs = new List<LoggingBase>();
            foreach (var entity in this)
            {
                // Change entries are collected before base.Save, while original values can still
                // be read.
                entity.LogChanges(changeLogs);

                entity.SetSearchText();
            }

            base.Save();
            
            if (changeLogs.Count > 0)
            {
                DataLog.ProcessLog(changeLogs);
            }

            DateTime endQuery = DateTime.UtcNow;
            // Reports the collection's count as the row count for the single batch save.
            DortanixCard.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, base.Count, this.Query.es.LastQuery);
        }
		#endregion
			}
}
