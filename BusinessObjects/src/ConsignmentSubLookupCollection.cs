/*
 * Saves a set of ConsignmentSubLookup rows in one of two ways. When the table is mirrored to other
 * database groups, each row goes through its own Save; otherwise they are written in one batch
 * with change and timing logs. FindByPrimaryKey searches the loaded rows in memory, and
 * LoadFromSql fills the collection from raw SQL text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using DataAccess;
namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("ConsignmentSubLookupCollection")]
	public partial class ConsignmentSubLookupCollection : esConsignmentSubLookupCollection
	{
		#region Constructors

		#region public functions 

		public ConsignmentSubLookupCollection()
        : base()
		{
		}
		#endregion public functions 

        #endregion

        /// <summary>
        /// Returns null when no loaded row has the key and throws if more than one does.
        /// </summary>
        public ConsignmentSubLookup FindByPrimaryKey(Int64 idConsignmentSubLookup)
        {
            return this.SingleOrDefault(e => e.IdConsignmentSubLookup == idConsignmentSubLookup);
        }

        public bool LoadFromSql(string sql)
        {
            return base.Load(esQueryType.Text, sql);
        }

		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentSubLookup", "Save");

			#region Common Database save
			// Common Database save
			List<int> commonDBGroupsIDx = SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentSubLookup", forceDatabaseGroup);
			// When any mirror groups exist, each row is saved alone under the collection's group,
			// so its own Save handles the copies and logging. The batch save below is then
			// skipped.
			if (commonDBGroupsIDx.Count > 0)
			{
				foreach (var entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
					entity.Save();
				}
				return;
			}
			#endregion
			DateTime startChange, endChange;
			startChange = DateTime.UtcNow;

            List<LoggingBase> changeLogsList = new List<LoggingBase>();


			foreach (var tempEntity in this) 
            {
                tempEntity.LogChanges(changeLogsList);
				tempEntity.SetSearchText();
            }


            base.Save();
			{
                if (changeLogsList.Count > 0)
                {
                    DataLog.ProcessLog(changeLogsList);
                }
            }
			endChange = DateTime.UtcNow;
			// The timing entry counts every row in the collection.
			ConsignmentSubLookup.LogDatabasePerformance(startChange, endChange, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}

	}
}
