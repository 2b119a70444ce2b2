/*
 * Holds ClientCardComms rows, with lookup by key, loading from SQL text and a save that respects
 * group copying. When other groups share the table, each entity saves itself so it can copy to
 * them. Otherwise all changes are gathered, the batch is saved in one call, and changes and timing
 * are logged once.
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
	[System.Xml.Serialization.XmlType("ClientCardCommsCollection")]
	[DebuggerDisplay("Count = {Count}")]
    public class ClientCardCommsCollection : esClientCardCommsCollection, IEnumerable<ClientCardComms>
	{
		public ClientCardCommsCollection()
		{
		}
	
		public ClientCardComms FindByPrimaryKey(long idClientCardComms) 
		{
			// Searches only loaded entities. It gives null on no match and throws on a duplicated
			// key.
			return this.SingleOrDefault(e => e.IdClientCardComms == idClientCardComms);
		}
	
		public bool LoadFromSql(string sql)
		{
			// The string is run as SQL text.
			return Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

		public override void Save()
		{
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientCardComms", "Save");

			DateTime startQuery;
			if (SessionData.IfCommonSavetoOtherGroupNumbers("ClientCardComms", forceDatabaseGroup).Count > 0)
			{
				foreach (var ClientCardComms in this)
				{
					// Gives each entity the collection's group, so its Save uses that group's
					// connection and copy targets.
					ClientCardComms.ForceDataBaseGroup(forceDatabaseGroup);
					ClientCardComms.Save();
				}
				return;
			}
			startQuery = DateTime.UtcNow;
			var changesList = new List<LoggingBase>();
			foreach (var ClientCardComms in this)
			{
				ClientCardComms.LogChanges(changesList);
				ClientCardComms.SetSearchText();
			}
			base.Save();
			if (changesList.Count > 0)
				DataLog.ProcessLog (changesList);
			DateTime queryCompleted = DateTime.UtcNow;
			// The reported row count is the collection's count.
			ClientCardComms.LogDatabasePerformance(startQuery, queryCompleted, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
		

	}
}
