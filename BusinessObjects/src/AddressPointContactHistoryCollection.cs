/*
 * Adds primary-key lookup, raw SQL loading and a custom batch save to the generated
 * contact-history collection. Save chooses the connection for the collection's group. If
 * SessionData lists other groups for this table, every entity saves on its own so its Save can
 * mirror it into those groups. Otherwise the batch is logged, saved at once and timed.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
#region MetaData
#endregion

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("AddressPointContactHistoryCollection")]
	public class AddressPointContactHistoryCollection : esAddressPointContactHistoryCollection, IEnumerable<AddressPointContactHistory>
	{
		public AddressPointContactHistory FindByPrimaryKey(long idAddressPointContactHistory)
		{
			// The lookup covers loaded rows only and throws if two of them share the key.
			return this.SingleOrDefault(e => e.IdAddressPointContactHistory == idAddressPointContactHistory);
		}
		
		public bool LoadFromSql(string sql)
		{
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "AddressPointContactHistory", "Save");
			
			// With extra groups present, each entity's own Save handles the copies and the
			// logging, so the batch logging below is skipped.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("AddressPointContactHistory", this.forceDatabaseGroup).Count > 0)
			{
				foreach (var ch in this)
				{
					// Each entity gets the collection's group before it chooses its connection.
					ch.ForceDataBaseGroup(this.forceDatabaseGroup);
					ch.Save();
				}
			}
			else
			{
				DateTime startDateTime = DateTime.UtcNow;
				List<LoggingBase> changeLogsList = new List<LoggingBase>();
				
				foreach (var entity in this)
				{
					// Every entity's changes are gathered before the single base.Save.
					entity.LogChanges(changeLogsList);
					entity.SetSearchText();
				}

				base.Save();
				
				if (changeLogsList.Count > 0)
				{
					DataLog.ProcessLog(changeLogsList);
				}
				DateTime endDateTime = DateTime.UtcNow;
				// The timing entry counts every row in the collection, not only the changed ones.
				AddressPointContactHistory.LogDatabasePerformance(startDateTime, endDateTime, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
			}
		}
	}
}
