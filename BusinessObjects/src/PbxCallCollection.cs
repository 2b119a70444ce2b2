/*
 * Holds a set of PbxCall entities and saves them either one by one or in a single batch. When
 * SessionData reports other groups that share the table, each entity is saved on its own with the
 * collection's group forced on it, so each one runs its own copying and logging. Otherwise the
 * collection gathers change logs from every entity, saves once, and then sends the logs and one
 * timing entry sized by Count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Linq;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'PbxCall' table
	/// </summary>

	[Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [XmlType("PbxCallCollection")]
	public class PbxCallCollection : esPbxCallCollection, IEnumerable<PbxCall>
	{
		public PbxCallCollection()
		{
		}

        public PbxCall FindByPrimaryKey(long idPbxCall)
        {
            // Searches only the rows already loaded. It returns null when none match and throws if
            // more than one has that id.
            return this.SingleOrDefault(e => e.IdPbxCall == idPbxCall);
        }
		
		public bool LoadFromSql(string sql)
        {
            // Runs the given SQL text as it is.
            return Load(esQueryType.Text, sql);
        }

        public override void Save()
        {
            
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "PbxCall", "Save");

            var commonNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("PbxCall", forceDatabaseGroup);

            if (commonNumbers.Count > 0)
            {
                foreach (PbxCall toSave in this)
                {
                    // Each entity takes the collection's group, so its own Save picks the same
                    // connection and the same copy targets.
                    toSave.ForceDataBaseGroup(this.forceDatabaseGroup);

                    toSave.Save();
                }
                return;
            }

            // Lets log the database performance
            var began = DateTime.UtcNow;
            List<LoggingBase> changeLoggerList = new List<LoggingBase>();
            foreach (PbxCall data in this)
            {
                data.LogChanges(changeLoggerList);
                data.SetSearchText();
            }

            base.Save();

            // We lets put the change logs in after because this way if the save fails we don't have to update the sequence number
            if (changeLoggerList.Count > 0)
            {
                DataLog.ProcessLog(changeLoggerList);
            }

            // Lets log the database performance
            var finished = DateTime.UtcNow;
            PbxCall.LogDatabasePerformance(began, finished, QueryTypes.Save, base.Count, ((PbxCallQuery)base.Query).es.LastQuery);
        }
	}
}
