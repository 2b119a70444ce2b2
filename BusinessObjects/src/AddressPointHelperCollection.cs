/*
 * Holds AddressPointHelper entities in memory. It looks one up by key among those loaded, fills
 * the set from raw SQL text and saves it. Save takes its connection name from session data. It
 * then either saves entity by entity for multi-group saves, or logs changes, saves the set at once
 * and records the timing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using DataAccess;
using EntitySpaces.Core;
using System.Xml.Serialization;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    [Serializable]
    [XmlType("AddressPointHelperCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class AddressPointHelperCollection : esAddressPointHelperCollection, IEnumerable<AddressPointHelper>
    {
		public AddressPointHelperCollection()
		{

		}

		public AddressPointHelper FindByPrimaryKey(Int64 idAddressPointHelper)
		{
			return this.SingleOrDefault(e => e.IdAddressPointHelper == idAddressPointHelper);
		}

		public bool LoadFromSql(string sql)
		{
			return Load(esQueryType.Text, sql);
		}

		public override void Save()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AddressPointHelper", "Save");

			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("AddressPointHelper", this.forceDatabaseGroup).Count > 0)
			{
				foreach (var entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
					entity.Save();
				}
				return;
			}

			DateTime startDate = DateTime.UtcNow;

			List<LoggingBase> changeLogsList = new List<LoggingBase>();

			// Both calls run before base.Save, so anything they set on an entity goes into the
			// same write. Logs are gathered into one list and processed afterwards only if the
			// list is non-empty.
			foreach (var entity in this)
			{
				entity.LogChanges(changeLogsList);
				entity.SetSearchText();
			}

			base.Save();

			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			DateTime endDate = DateTime.UtcNow;

			AddressPointHelper.LogDatabasePerformance(startDate, endDate, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
    }
}
