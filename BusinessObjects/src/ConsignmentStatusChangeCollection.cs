/*
 * Holds a list of ConsignmentStatusChange rows and provides key lookup, raw SQL loading and a
 * save. When other groups share the table, each row is saved on its own so that its Save builds
 * the copies. Otherwise the collection logs changes and timing itself around a single batch
 * base.Save.
 */
using System;
using System.Collections.Generic;
using DataAccess;
using System.Linq;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]	
	[System.Xml.Serialization.XmlType("ConsignmentStatusChangeCollection")]
	public class ConsignmentStatusChangeCollection : esConsignmentStatusChangeCollection, IEnumerable<ConsignmentStatusChange>
	{
		public ConsignmentStatusChangeCollection()
		{

		}
		/// <summary>
		/// SingleOrDefault returns null when no row matches and throws when more than one row has
		/// the key.
		/// </summary>
		public ConsignmentStatusChange FindByPrimaryKey(long idConsignmentStatusChange)
		{
			return this.SingleOrDefault(e => e.IdConsignmentStatusChange == idConsignmentStatusChange);
		}

		public Boolean LoadFromSql(String sql)
		{
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

		public override void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentStatusChange", "Save");
			if (SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentStatusChange", this.forceDatabaseGroup).Count > 0)
			{
				foreach (var item in this)
				{
					// Points each row at the collection's group before its own Save picks the
					// connection.
					item.ForceDataBaseGroup(this.forceDatabaseGroup);
					item.Save();
				}
			}
			else
			{
				//Logging
				var startQuery = DateTime.UtcNow;
				List<LoggingBase> changeLogsList = new List<LoggingBase>();
				foreach (var item in this)
				{
					item.LogChanges(changeLogsList);
					item.SetSearchText();
				}

				//Save
				base.Save();

				if (changeLogsList.Count > 0)
				{
					DataLog.ProcessLog(changeLogsList);
				}

				var endQuery = DateTime.UtcNow;
                ConsignmentStatusChange.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
            }
		}

	}
}
