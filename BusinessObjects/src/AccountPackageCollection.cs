/*
 * Holds a set of AccountPackage rows, with lookup by key, loading from raw SQL and a save that
 * mirrors the single-row save. When the session lists other groups for the table, Save forces the
 * collection's group on each item and hands it to AccountPackage.Save, so fan-out, change logging
 * and timing happen per row. Otherwise it logs changes for all items, saves the batch once and
 * records one timing entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Linq;
//
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	[Serializable()]
	[DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("AccountPackageCollection")]
	public class AccountPackageCollection : esAccountPackageCollection, IEnumerable<AccountPackage>
	{
		#region Constructors
		public AccountPackageCollection() {}
		#endregion
		
		#region Public Methods
		public AccountPackage FindByPrimaryKey(long idAccountPackage)
		{
			// SingleOrDefault returns null when no item has the key and throws if two items share
			// it.
			return this.SingleOrDefault(e => e.IdAccountPackage == idAccountPackage);
		}
		#endregion
		
		#region Query Methods
		public bool LoadFromSql(string sql)
		{
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}
		#endregion

		#region Save
		public override void Save()
		{
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AccountPackage", "Save");

			#region handle common tables, will change the databasegroup to save
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("AccountPackage", forceDatabaseGroup).Count > 0)
			{
				foreach (AccountPackage item in this)
				{
					item.ForceDataBaseGroup(this.forceDatabaseGroup);
					item.Save();
				}
				// Skips the batch save below, because each item has already been saved.
				return;
			}
			#endregion
			
			DateTime startQuery = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			
			foreach (AccountPackage item in this)
			{
				item.LogChanges(changeLogsList);
				item.SetSearchText();
			}
			
			base.Save();

			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			
			DateTime endQuery = DateTime.UtcNow;
			AccountPackage.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)base.Query).es.LastQuery);
		}
		#endregion
	}
}
