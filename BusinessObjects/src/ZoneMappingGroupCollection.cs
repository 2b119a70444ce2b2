/*
 * Adds to the generated ZoneMappingGroup collection a key lookup, a raw-SQL load and a Save. When
 * other groups are configured, Save passes each item to ZoneMappingGroup.Save, which also mirrors
 * it. Otherwise it gathers every item's audit entries, saves all items in one batch and reports
 * one timing entry.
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
	[XmlType("ZoneMappingGroupCollection")]	
	public class ZoneMappingGroupCollection : esZoneMappingGroupCollection, IEnumerable<ZoneMappingGroup>
	{
		public ZoneMappingGroupCollection()
		{
			
		}
		
	#region Explicit Primary Key Finder
		
		/// <summary>
		/// SingleOrDefault returns null when no item has the key and throws if more than one item
		/// does.
		/// </summary>
		public ZoneMappingGroup FindByPrimaryKey(long idZoneMappingGroup)
		{
			return this.SingleOrDefault(e => e.IdZoneMappingGroup == idZoneMappingGroup);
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
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ZoneMappingGroup", "Save");

			// With mirroring groups, each item takes the collection's forced group and saves
			// itself. Audit, timing and mirroring then happen per row in ZoneMappingGroup.Save,
			// and nothing more is done here.
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ZoneMappingGroup", forceDatabaseGroup).Count > 0)
			{
				foreach (ZoneMappingGroup item in this)
				{
					item.ForceDataBaseGroup(forceDatabaseGroup);
					item.Save();
				}
				return;
			}

			DateTime startDate = DateTime.UtcNow;

			// Logging
			List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
			foreach (ZoneMappingGroup item in this)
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
			ZoneMappingGroup.LogDatabasePerformance(startDate, endDate, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}

	#endregion
		
	}
}
