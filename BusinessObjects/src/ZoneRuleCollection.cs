using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;
using System.Collections;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("ZoneRuleCollection")]
	public class ZoneRuleCollection : esZoneRuleCollection, IEnumerable<ZoneRule>
	{
		public ZoneRuleCollection()
		{
		}

		/// <summary>
		/// Gets a ZoneRule object with a Primary Key (PK) which consists of: idZoneRule
		/// </summary>
		public ZoneRule FindByPrimaryKey(System.Int64 idZoneRule)
		{
			// Throws if more than one loaded row has the same key. Returns null if none has it.
			return this.SingleOrDefault(e => e.IdZoneRule == idZoneRule);
		}

		/// <summary>
		/// Load from a sql statement ie: string sql = "SELECT * FROM ZoneRule WHERE <clause>";
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return base.Load(esQueryType.Text, sql);
		}

		/// <summary>
		/// Save the collection.
		/// </summary>
		public override void Save()
		{
			// manage what connection and database
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ZoneRule", "Save");

			// When rows must also be copied to other groups, each entity saves itself so that its
			// own fan-out and key sync run. The batch save, batch log and timing below are
			// skipped.
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ZoneRule", this.forceDatabaseGroup).Count > 0)
			{
				foreach (ZoneRule data in this)
				{
					data.ForceDataBaseGroup(this.forceDatabaseGroup);
					data.Save();
				}
				return;
			}

			DateTime startQuery = DateTime.UtcNow;

			List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();


			// Change logs are collected before base.Save() because the original values are gone
			// once the save completes.
			foreach (ZoneRule data in this)
			{
				data.LogChanges(changeLogsList);
				data.SetSearchText();
			}
			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataAccess.DataLog.ProcessLog(changeLogsList);
			}
			DateTime endQuery = DateTime.UtcNow;
			ZoneRule.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, 
				this.Query.es.LastQuery);
		}
	}
}
