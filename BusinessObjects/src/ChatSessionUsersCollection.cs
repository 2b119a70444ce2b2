using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates a collection of ChatSessionUsers objects.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("ChatSessionUsersCollection")]
	public class ChatSessionUsersCollection : esChatSessionUsersCollection, IEnumerable<ChatSessionUsers>
	{
		public ChatSessionUsersCollection()
		{

		}
		
		/// <summary>
		/// Returns ChatSessionUsers if found otherwise Null
		/// </summary>
		/// <param name="idChatSessionUsers"></param>
		/// <returns></returns>
		public ChatSessionUsers FindByPrimaryKey(long idChatSessionUsers)
		{
			// SingleOrDefault throws if the collection holds the same key twice.
			return this.SingleOrDefault(e => e.IdChatSessionUsers == idChatSessionUsers);
		}

		#region Query Logic
		/// <summary>
		/// Loads the collection using a complete SQL string.
		/// </summary>
		/// <param name="sql"></param>
		/// <returns>true if the collection is successfully loaded from the provided sql.</returns>
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.SQL, sql);
		}
		#endregion

		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ChatSessionUsers", "Save");

			// When rows are shared with other groups, each entity saves itself one at a time so
			// each one can copy itself; its group is forced to the collection's group first.
			// Otherwise the whole collection is saved in a single batch.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("ChatSessionUsers", this.forceDatabaseGroup).Count > 0)
			{
				foreach (ChatSessionUsers entity in this)
				{
						entity.ForceDataBaseGroup(this.forceDatabaseGroup);
						entity.Save();
				}
				return;
			}

			DateTime startQuery = DateTime.UtcNow;

			List<LoggingBase> logData = new List<LoggingBase>();

			// All changes are logged before base.Save, since the save clears the original values.
			foreach (ChatSessionUsers entity in this)
			{
					entity.LogChanges(logData);
					entity.SetSearchText();
			}

			base.Save();

			if (logData.Count > 0)
				DataLog.ProcessLog(logData);

			DateTime endQuery = DateTime.UtcNow;

			// The row count logged is the collection's Count, which includes unchanged rows.
			ChatSessionUsers.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, ((ChatSessionUsersQuery)this.Query).es.LastQuery);
		}
	}
}
