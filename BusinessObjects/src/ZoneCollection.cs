/*
 * Adds to the generated Zone collection a key lookup, a raw-SQL load and a Save. When other groups
 * are configured for "Zone", Save hands every item to its own Save. Otherwise it gathers audit
 * entries from all items, saves them as one batch and reports one timing entry.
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
	[XmlType("ZoneCollection")]	
	public class ZoneCollection : esZoneCollection, IEnumerable<Zone>
	{
		public ZoneCollection()
		{
			
		}
		
	#region Explicit Primary Key Finder
		
		/// <summary>
		/// SingleOrDefault returns null when no item has the key and throws if more than one item
		/// does.
		/// </summary>
		public Zone FindByPrimaryKey(long idZone)
		{
			return this.SingleOrDefault(e => e.IdZone == idZone);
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
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Zone", "Save");

			// With mirroring groups, each item is forced to the collection's group and saved on
			// its own, and the method returns without any collection-level logging.
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("Zone", forceDatabaseGroup).Count > 0)
			{
				foreach (Zone item in this)
				{
					item.ForceDataBaseGroup(forceDatabaseGroup);
					item.Save();
				}
				return;
			}

			DateTime startDate = DateTime.UtcNow;

			// Logging
			List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
			foreach (Zone item in this)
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
			Zone.LogDatabasePerformance(startDate, endDate, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}

	#endregion
		
	}
}
