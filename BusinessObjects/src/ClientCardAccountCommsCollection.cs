/*
 * Holds ClientCardAccountComms rows, with lookup by key, loading from SQL text and a save that
 * respects group copying. When other groups share the table, Save hands each entity to its own
 * Save, so each one copies, logs and times itself. Otherwise it gathers every entity's changes,
 * saves the whole batch in one base.Save, and logs changes and timing once for the batch.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using BusinessObjects;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Xml.Serialization.XmlType("ClientCardAccountCommsCollection")]
	[DebuggerDisplay("Count = {Count}")]
    public class ClientCardAccountCommsCollection : esClientCardAccountCommsCollection, IEnumerable<ClientCardAccountComms>
	{
		public ClientCardAccountCommsCollection()
		{
		}
	
		public ClientCardAccountComms FindByPrimaryKey(long idClientCardAccountComms) 
		{
			// Searches only entities already loaded. It gives null when none match and throws when
			// more than one does.
			return this.SingleOrDefault(e => e.IdClientCardAccountComms == idClientCardAccountComms);
		}
	
		public bool LoadFromSql(string sql)
		{
			// The string is run as SQL text, and the framework's load result is returned.
			return Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

		public override void Save()
		{
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientCardAccountComms", "Save");

			DateTime startQuery;
			if (SessionData.IfCommonSavetoOtherGroupNumbers("ClientCardAccountComms", forceDatabaseGroup).Count > 0)
			{
				foreach (var ClientCardAccountComms in this)
				{
					// Each entity is given the collection's group first, so its own Save uses the
					// same connection and copy targets.
					ClientCardAccountComms.ForceDataBaseGroup(forceDatabaseGroup);
					ClientCardAccountComms.Save();
				}
				return;
			}
			startQuery = DateTime.UtcNow;
			var changesList = new List<LoggingBase>();
			foreach (var ClientCardAccountComms in this)
			{
				// Changes are gathered for every entity before the single base.Save, while
				// original values can still be compared.
				ClientCardAccountComms.LogChanges(changesList);
				ClientCardAccountComms.SetSearchText();
			}
			base.Save();
			if (changesList.Count > 0)
				DataLog.ProcessLog (changesList);
			DateTime queryCompleted = DateTime.UtcNow;
			// The reported row count is the number of entities in the collection, whether or not
			// each one changed.
			ClientCardAccountComms.LogDatabasePerformance(startQuery, queryCompleted, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
		

	}
}
