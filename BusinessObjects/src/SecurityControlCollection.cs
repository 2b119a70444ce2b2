/*
 * Saves a batch of SecurityControl rows. If IfCommonSavetoOtherGroupNumbers yields any group
 * number, each item is forced to the collection's group and saved through SecurityControl.Save,
 * which handles the other groups, and the method returns after that first pass. Otherwise every
 * item's changes are gathered, all rows go through one base batch save, the logs are processed,
 * and one timing entry covers the item count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using System.Diagnostics;
using System.Xml.Serialization;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[XmlType("SecurityControlCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class SecurityControlCollection : esSecurityControlCollection, IEnumerable<SecurityControl>
	{
		#region Constructor
		public SecurityControlCollection()
		{
		}
		#endregion

		#region FindByPrimaryKey
		
		/// <summary>
		/// Find the entity by primary key.
		/// </summary>
		/// <param name="idSecurityControl"></param>
		/// <returns>SecurityControl</returns>
		public SecurityControl FindByPrimaryKey(Int64 idSecurityControl)
		{
			// SingleOrDefault returns null when no loaded item has the key and throws when several
			// do.
			return this.SingleOrDefault(e => e.IdSecurityControl == idSecurityControl);
		}
		#endregion

		#region Load from SQL
		public bool LoadFromSql(string sql)
		{
			// Runs the given SQL text as-is to fill the collection.
			return this.Load(esQueryType.SQL, sql);
		}
		#endregion
	
		#region Save

		public override void Save()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "SecurityControl", "Save");

			foreach(var databaseGroupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("SecurityControl", forceDatabaseGroup))
			{
				foreach(SecurityControl item in this)
				{
					item.ForceDataBaseGroup(forceDatabaseGroup);
					item.Save();
				}
				return;
			}

			DateTime startSave = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			foreach (SecurityControl item in this)
			{
				item.LogChanges(changeLogsList);
				item.SetSearchText();
			}


			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			DateTime stopSave = DateTime.UtcNow;
			SecurityControl.LogDatabasePerformance(startSave, stopSave, QueryTypes.Save, this.Count, Query.es.LastQuery);

		}
		#endregion

	}

}
