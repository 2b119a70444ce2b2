/*
 * Holds a typed collection of ClientBookingRule entities with key lookup, raw SQL loading and a
 * group-aware Save. When the table has no other database groups to mirror into, all items are
 * logged and written in one batch. Otherwise each item is saved on its own, so its Save makes the
 * copies.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("ClientBookingRuleCollection")]
	public class ClientBookingRuleCollection : esClientBookingRuleCollection, IEnumerable<ClientBookingRule>
	{
		public ClientBookingRuleCollection()
		{
		}
		public ClientBookingRule FindByPrimaryKey(long idClientBookingRule)
		{
			// Searches only the loaded items; SingleOrDefault returns null when none match and
			// throws if more than one does.
			return this.SingleOrDefault(e => e.IdClientBookingRule == idClientBookingRule);

		}

		public bool LoadFromSql(string sql)
		{
			return Load(esQueryType.SQL, sql);
		}

		public override void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientBookingRule", "Save");
			var CheckForOtherDataBases = SessionData.IfCommonSavetoOtherGroupNumbers("ClientBookingRule", forceDatabaseGroup);
			if (CheckForOtherDataBases.Count <= 0)
			{ // Single Database
				var startQuery = DateTime.UtcNow;
				var logsList = new List<LoggingBase>();
				foreach (var item in this)
				{
					item.LogChanges(logsList);
					item.SetSearchText();
				}
				base.Save();
				if (logsList.Count > 0) DataLog.ProcessLog(logsList);
				var endQuery = DateTime.UtcNow;
				ClientBookingRule.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, Count, Query.es.LastQuery);
			}
			else
			{
				// Each item is forced to the collection's group before its own Save, which then
				// logs it and mirrors it as a single save would.
				foreach (ClientBookingRule item in this)
				{
					item.ForceDataBaseGroup(forceDatabaseGroup);
					item.Save();
				}
			}
		}
	}
}
