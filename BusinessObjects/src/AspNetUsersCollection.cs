/*
 * A collection of user rows with lookup by id, raw SQL and stored-procedure loading, and a save
 * that picks its connection per database group. When the table also saves to other group numbers,
 * each row saves itself; otherwise changes are logged on every row, the batch is saved, the logs
 * are processed and the timing is recorded.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Linq;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("AspNetUsersCollection")]

	public class AspNetUsersCollection : esAspNetUsersCollection, IEnumerable<AspNetUsers>
	{
		public AspNetUsersCollection()
		{
		}

		public AspNetUsers FindByPrimaryKey(string id)
		{
			// SingleOrDefault gives null when no row matches and throws if two rows share the id.
			return System.Linq.Enumerable.SingleOrDefault(this, e => e.Id == id);
		}
		public bool LoadFromSql(string sql)
		{
			return Load(esQueryType.Text, sql);
		}
		public override void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetUsers", "Save");

			if (SessionData.IfCommonSavetoOtherGroupNumbers("AspNetUsers", forceDatabaseGroup).Count > 0)
			{
				//if they are currently in common_sync, we cant do save by collection as it saves to multiple databases at once
				foreach (var obj in this)
				{
					// Each row takes the collection's group so its own save targets the same
					// databases.
					obj.ForceDataBaseGroup(forceDatabaseGroup);
					obj.Save();
				}

				return;
			}

			var startQuery = DateTime.UtcNow;

			var changeLogsList = new List<LoggingBase>();

			foreach (var obj in this)
			{
				obj.LogChanges(changeLogsList);
				obj.SetSearchText();
			}

			// Change logs are gathered before this save and processed only if it returns without
			// throwing.
			base.Save();

			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			var endQuery = DateTime.UtcNow;
			AspNetUsers.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
		public bool ManyToManyAspNetRolesCollection(string Id)
		{
			var parms = new esParameters();
			parms.Add("Id", Id);

			return Load(esQueryType.StoredProcedure, "AspNetUsers,AspNetUserRoles|Id,UserId|RoleId", parms);
		}
	}
}
