/*
 * Holds many DictionaryValue rows and saves them either one at a time or as a single batch. When
 * SessionData lists other groups for DictionaryValue, each row goes through its own Save so that
 * the copying into other groups happens row by row, including deletes. Otherwise the collection
 * logs every row's changes, saves all rows at once through the base, and records one timing entry.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

using DataAccess;


namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("DictionaryValueCollection")]
	public class DictionaryValueCollection : esDictionaryValueCollection, IEnumerable<DictionaryValue>
	{
		public DictionaryValueCollection()
		{
		}	

		/// <summary>
		/// Searches the loaded rows one by one. SingleOrDefault returns null when no row has the
		/// key and throws when two rows share it.
		/// </summary>
		public DictionaryValue FindByPrimaryKey(System.Int64 idDictionaryValue)
		{
			return this.SingleOrDefault(e => e.IdDictionaryValue == idDictionaryValue);
		}
		
		/// <summary>
		/// Runs the given SQL text as written and returns the result of Load.
		/// </summary>
		public bool LoadFromSql(string sql) 
		{
			return Load(esQueryType.Text, sql);
		}
			
		override public void Save()
		{			
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "DictionaryValue", "Save");

			
			// The group list is fetched here only to test its count, and each row's own Save
			// fetches it again.
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("DictionaryValue", this.forceDatabaseGroup).Count > 0)
			{
				foreach (DictionaryValue dictionaryValue in this)
				{
					// Each row is given the collection's database group first, so that its
					// connection and group lookup match the collection's.
					dictionaryValue.ForceDataBaseGroup(this.forceDatabaseGroup);
					dictionaryValue.Save();
				}
				return;
			}


			var startQuery = DateTime.UtcNow;

			// fill the change log
			List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
 
			// Change logging and search text run for every row before the batch save, while each
			// row still holds its pending changes.
			foreach(DictionaryValue dictionaryValue in this)
			{
				dictionaryValue.LogChanges(changeLogsList);

				dictionaryValue.SetSearchText();
			}
			
			base.Save();

			// save our change log as to what changed
			if (changeLogsList.Count > 0)
			{
				DataAccess.DataLog.ProcessLog(changeLogsList);
			}
			
			// log query performance
			var endQuery = DateTime.UtcNow;
			// The number of entities in the collection is passed as the row count.
			DictionaryValue.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
	}
}
