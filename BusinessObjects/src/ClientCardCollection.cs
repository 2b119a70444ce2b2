/*
 * Holds ClientCard rows, with lookup by key, loading from SQL text and a save that respects group
 * copying. When other groups share the ClientCard table, each entity saves itself. Otherwise the
 * batch is saved once, with its changes and timing logged together.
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
	[System.Xml.Serialization.XmlType("ClientCardCollection")]
	[DebuggerDisplay("Count = {Count}")]
    public class ClientCardCollection : esClientCardCollection, IEnumerable<ClientCard>
	{
		public ClientCardCollection()
		{
		}
	
		public ClientCard FindByPrimaryKey(long idClientCard) 
		{
			// Searches only loaded entities. It gives null on no match and throws when the key
			// appears more than once.
			return this.SingleOrDefault(e => e.IdClientCard == idClientCard);
		}
	
		public bool LoadFromSql(string sql)
		{
			// The string is run as SQL text.
			return Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

		public override void Save()
		{
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientCard", "Save");

			DateTime startQuery;
			if (SessionData.IfCommonSavetoOtherGroupNumbers("ClientCard", forceDatabaseGroup).Count > 0)
			{
				foreach (var ClientCard in this)
				{
					// Each entity gets the collection's group, so its own Save chooses the
					// matching connection and copy targets.
					ClientCard.ForceDataBaseGroup(forceDatabaseGroup);
					ClientCard.Save();
				}
				return;
			}
			startQuery = DateTime.UtcNow;
			var changesList = new List<LoggingBase>();
			foreach (var ClientCard in this)
			{
				ClientCard.LogChanges(changesList);
				ClientCard.SetSearchText();
			}
			base.Save();
			if (changesList.Count > 0)
				DataLog.ProcessLog (changesList);
			DateTime queryCompleted = DateTime.UtcNow;
			// Timing reports the collection's count as its row count.
			ClientCard.LogDatabasePerformance(startQuery, queryCompleted, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
		

	}
}
