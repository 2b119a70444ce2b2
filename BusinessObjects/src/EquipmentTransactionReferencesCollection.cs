/*
 * Holds a list of EquipmentTransactionReferences rows and saves them either one by one or in one
 * batch. When other database groups are configured for the table, each entity is saved through its
 * own Save so it fans out to those groups. Otherwise the collection gathers change logs, saves in
 * bulk and records one performance entry for the whole set.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using DataAccess;


namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("EquipmentTransactionReferencesCollection")]
	public class EquipmentTransactionReferencesCollection : esEquipmentTransactionReferencesCollection, IEnumerable<EquipmentTransactionReferences>
	{
		public EquipmentTransactionReferencesCollection()
		{
		
		}

		public EquipmentTransactionReferences FindByPrimaryKey(Int64 idEquipmentTransactionReferences)
		{
			// SingleOrDefault gives null when no row has the key and throws if more than one does.
			return this.SingleOrDefault(e => e.IdEquipmentTransactionReferences == idEquipmentTransactionReferences);
		}
   
  
        /// <summary>
        /// Populate the collection using the provided SQL statement.
        /// </summary>
        /// <param name="sql">The sql to run.</param>
        /// <returns>True if succeeded otherwise False.</returns>
        public bool LoadFromSql(string sql)
        {
          return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
        }  

        
        /// <summary>
        /// Saves the collection by either performing
        /// an add or an update.
        /// </summary>
        public override void Save()
        {
        
        	this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentTransactionReferences", "Save");

        
			// Per-entity saves are used here so each row builds its own mirrors and logs, and the
			// method returns without the batch save.
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("EquipmentTransactionReferences", this.forceDatabaseGroup).Count > 0)
			{
				foreach (var entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);

					entity.Save();
				}

				return;
			}
        
		
        DateTime startQuery = DateTime.UtcNow;

		List<LoggingBase> changeLogsList = new List<LoggingBase>();
		foreach (var entity in this)
		{
			// Logs are gathered for every entity before the batch save, while the rows are still
			// Modified.
			entity.LogChanges( changeLogsList);
			entity.SetSearchText();
		}

        base.Save();

        if (changeLogsList.Count > 0)
        {
            DataLog.ProcessLog(changeLogsList);
        }

        DateTime endQuery = DateTime.UtcNow;
        EquipmentTransactionReferences.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }	
	}
}
