/*
 * Adds to the generated ZoneAka collection a key lookup, a raw-SQL load and a Save. When other
 * groups are configured for the table, Save hands every item to ZoneAka.Save. Otherwise it audits
 * all items and saves them as one batch with a single timing entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("ZoneAkaCollection")]	
	public class ZoneAkaCollection : esZoneAkaCollection, IEnumerable<ZoneAka>
	{
		public ZoneAkaCollection()
		{
			
		}
		
	#region Explicit Primary Key Finder
		
		/// <summary>
		/// SingleOrDefault returns null when no item has the key and throws if more than one item
		/// does.
		/// </summary>
		public ZoneAka FindByPrimaryKey(long idZoneAka)
		{
			return this.SingleOrDefault(e => e.IdZoneAka == idZoneAka);
		}

	#endregion
		
	#region Load From Provided Sql Statement

		/// <summary>
		/// Runs the given text as a raw SQL query through Load and returns Load's result.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return Load(esQueryType.Text, sql);
		}

	#endregion

		
	#region "Custom Properties/Methods/Events"
		
		public override void Save()
		{
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ZoneAka", "Save");

			// With mirroring groups, each item takes the collection's forced group and saves
			// itself. Audit and timing then come from ZoneAka.Save once per row, and nothing is
			// logged here.
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ZoneAka", forceDatabaseGroup).Count > 0)
			{
				foreach (ZoneAka item in this)
				{
					item.ForceDataBaseGroup(forceDatabaseGroup);
					item.Save();
				}
				return;
			}

			DateTime startDate = DateTime.UtcNow;

			// Logging
			List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
			foreach (ZoneAka item in this)
			{
				item.LogChanges(changeLogsList); // Must do before base.Save(); otherwise will not retain the "modified" state.
				item.SetSearchText();
			}
			
			// Call base; save changes
			base.Save();
			
			// Save Log Changes to Log Database
			if(changeLogsList.Count > 0)
			{
				DataAccess.DataLog.ProcessLog(changeLogsList);
			}
			
			DateTime endDate = DateTime.UtcNow;

			// Static Log Database Performance
			ZoneAka.LogDatabasePerformance(startDate, endDate, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}

	#endregion
		
	}
}
