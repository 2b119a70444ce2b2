/*
 * Collection of DataChangeFields rows with lookup by key, loading from raw SQL and a save that
 * picks one of two paths. When SessionData names other groups, each item is saved on its own, so
 * every row is mirrored. Otherwise the collection does one bulk save, with change logging and
 * timing done for all items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlTypeAttribute("DataChangeFieldsCollection")]
	public class DataChangeFieldsCollection : esDataChangeFieldsCollection, IEnumerable<DataChangeFields>
	{
		public DataChangeFieldsCollection()
		{
		}
		
		public DataChangeFields FindByPrimaryKey(long idDataChangeFields)
		{
			// SingleOrDefault throws if two loaded rows share the key, and returns null if none
			// has it.
			return this.SingleOrDefault(e => e.IdDataChangeFields == idDataChangeFields);
		}

		public bool LoadFromSql(string sql) {
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}
		
		public override void Save()
		{	
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL3, forceDatabaseGroup, "DataChangeFields", "Save");
			// Saving item by item lets each row's own Save build its copies for the other groups.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("DataChangeFields", this.forceDatabaseGroup).Count >0)
			{
				foreach (var item in this)
				{
					item.ForceDataBaseGroup(this.forceDatabaseGroup);
					item.Save();
				}
				
			}
			else
			{
	
				DateTime startQuery = DateTime.UtcNow;
				var changeLogsList = new List<LoggingBase>();
				foreach (var item in this)
				{
					// Changes are gathered for every item before the bulk save, while the original
					// values are still available.
					item.LogChanges(changeLogsList);
					item.SetSearchText();			
				}
				base.Save();
				if (changeLogsList.Count > 0)
					DataLog.ProcessLog(changeLogsList);

				var endQuery = DateTime.UtcNow;
				// The timing entry counts every item in the collection as a row.
				DataChangeFields.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save,this.Count, this.Query.es.LastQuery);
			}
		}

	}
}
