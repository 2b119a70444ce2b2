using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("DortanixTicketsCollection")]
	public class DortanixTicketsCollection : esDortanixTicketsCollection, IEnumerable<DortanixTickets>
	{
		public DortanixTicketsCollection()
		{

		}

		/// <summary>
		/// Find a specific row from its primary key.  Returns null if not found.
		/// </summary>
		/// <param name="idDortanixTickets">Primary Key Property.</param>
		/// <returns>A DortanixTickets object.</returns>
		public DortanixTickets FindByPrimaryKey(System.Int64 idDortanixTickets)
		{
			// SingleOrDefault throws if the collection holds two rows with the same key.
			return this.SingleOrDefault(e => e.IdDortanixTickets == idDortanixTickets);
		}

		#region LoadFromSql
		/// <summary>
		/// A sql query string must be passed in using columns that exist
		/// for this table. If the query is successful, it will load the rows
		/// into this collection.
		/// </summary>
		/// <param name="sql">Sql string query.</param> 
		/// <returns>A boolean true or false on whether the query executed successfully.</returns>
		public bool LoadFromSql(string sql)
		{
			// The raw SQL text is run unchanged, and its columns must match this table.
			return base.Load(esQueryType.Text, sql);
		}
		#endregion
		
		public override void Save()
		{
            // The connection is set for the collection's forced database group before any save.
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixTickets", "Save");

            List<int> databaseGroupToReplicateTables = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("DortanixTickets", forceDatabaseGroup);
            // When replication is configured, each entity is saved on its own, so it performs its
            // own replication and logging. The collection's batch save, logging and timing below
            // are skipped.
            if (databaseGroupToReplicateTables.Count > 0)
            {
				foreach (DortanixTickets entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
					entity.Save();
				}
                return;
            }

           // Log the date before we save any changes
           DateTime now = DateTime.UtcNow;

           List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
           // Changes are collected and search text is set for every entity before the batch save,
           // while the original values are still available.
           foreach (DortanixTickets entity in this)
           {
               entity.LogChanges(changeLogsList);
               entity.SetSearchText();
           }

            base.Save();

            if (changeLogsList.Count > 0)
            {
                // Saved All Changes At Once
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }

            // Get Ending DateTime stamp
            DateTime endTime = DateTime.UtcNow;

            // Log Query Performance
            DortanixTickets.LogDatabasePerformance(now, endTime, DataAccess.QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
        }

        
	}
}
