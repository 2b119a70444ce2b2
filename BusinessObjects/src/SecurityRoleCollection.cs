/*
 * Collection of roles with two save paths. When the table is also saved to other database groups,
 * it hands each role to that role's own Save. Otherwise it logs changes for all roles, saves them
 * in one batch and records one timing entry for the batch.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using DataAccess;
using BusinessObjects;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("SecurityRoleCollection")]
	public class SecurityRoleCollection : esSecurityRoleCollection, System.Collections.Generic.IEnumerable<SecurityRole>
	{
		public SecurityRoleCollection()
		{
		}

		/// <summary>
		/// Searches only the rows already loaded; returns null when none match and throws if two
		/// share the key.
		/// </summary>
		public SecurityRole FindByPrimaryKey(long idSecurityRole)
		{
			return this.SingleOrDefault(e => e.IdSecurityRole == idSecurityRole);
		}

		public bool LoadFromSql( string sql)
		{
			return this.Load(esQueryType.SQL, sql);
		}
		
		public override void Save()
		{
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "SecurityRole", "Save");

			// Each role is bound to this collection's group and saved on its own, so it can copy
			// itself to the other groups.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("SecurityRole", forceDatabaseGroup).Count > 0)
			{
				// Each entity takes care of saving to the other database groups
				foreach(SecurityRole d in this)
				{
					d.ForceDataBaseGroup(forceDatabaseGroup);
					d.Save();
				}
				return;
			}

			DateTime startQuery = DateTime.UtcNow;

			// Prepare the log
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			foreach(SecurityRole d in this)
			{
				d.LogChanges(changeLogsList);
				d.SetSearchText();
			}

			// Save
			base.Save();

			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			DateTime endQuery = DateTime.UtcNow;

			SecurityRole.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
	}
}
