/*
 * Holds AddressPointCustomerHistory entities in memory. It finds one by key among those already
 * loaded, fills the set from raw SQL text and writes it back. Save picks a connection from session
 * data, then does one of two things: it saves entity by entity, or it logs changes, saves the set
 * in one call and records the timing.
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
    [XmlType("AddressPointCustomerHistoryCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class AddressPointCustomerHistoryCollection : esAddressPointCustomerHistoryCollection, IEnumerable<AddressPointCustomerHistory>
    {
		public AddressPointCustomerHistoryCollection()
		{

		}

		/// <summary>
		/// Searches only the entities already in the collection, not the database. It returns null
		/// when none match, and SingleOrDefault throws if two share the key.
		/// </summary>
		public AddressPointCustomerHistory FindByPrimaryKey(Int64 idAddressPointCustomerHistory)
		{
			return this.SingleOrDefault(e => e.IdAddressPointCustomerHistory == idAddressPointCustomerHistory);
		}

		public bool LoadFromSql(string sql)
		{
			return Load(esQueryType.Text, sql);
		}

		public override void Save()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AddressPointCustomerHistory", "Save");

			// When other database groups must also get this save, each entity saves itself under
			// the forced group. The method then returns and skips the collection-level logging and
			// timing below.
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("AddressPointCustomerHistory", this.forceDatabaseGroup).Count > 0)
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

			AddressPointCustomerHistory.LogDatabasePerformance(startDate, endDate, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
    }
}
