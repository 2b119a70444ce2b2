/*
 * Holds a set of StockServiceItemMap rows and saves them through a connection chosen from session
 * data. When other database groups are configured for the table, Save defers to each row's own
 * Save so that the entity can mirror itself. Otherwise it gathers change entries from every row,
 * performs one base save, and then processes the entries and a timing record sized by the
 * collection's Count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Collections;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("StockServiceItemMapCollection")]
	public class StockServiceItemMapCollection : esStockServiceItemMapCollection, IEnumerable<StockServiceItemMap>
	{
		public StockServiceItemMapCollection()
		{
		}

		/// <summary>
		/// SingleOrDefault returns null when no row has the key and throws
		/// InvalidOperationException if more than one does.
		/// </summary>
		public StockServiceItemMap FindByPrimaryKey(Int64 idStockServiceItemMap)
		{
			return this.SingleOrDefault(e => e.IdStockServiceItemMap == idStockServiceItemMap);
		}

		public Boolean LoadFromSql(String sql)
		{
			// Hands the SQL text to Load unchanged as a raw query and returns Load's result.
			return this.Load(esQueryType.SQL, sql);
		}

		/// <summary>
		/// Saves a collection of StockServiceItemMap.
		/// This routine will take the current state of the object and push it to the backend.
		/// </summary>
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "StockServiceItemMap", "Save");

			List<Int32> lstOtherTablesExtra = SessionData.IfCommonSavetoOtherGroupNumbers("StockServiceItemMap", this.forceDatabaseGroup);  // Check for common database group settings across all code table classes
			// In the per-row path the collection writes no change or timing logs of its own; each
			// entity's Save does that.
			if (lstOtherTablesExtra.Count > 0)
			{
				foreach (StockServiceItemMap objStockServiceItemMap in this)
				{
					objStockServiceItemMap.ForceDataBaseGroup(this.forceDatabaseGroup);
					objStockServiceItemMap.Save();
				}
				return;
			}

			DateTime queryStartTime = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			foreach (StockServiceItemMap objStockServiceItemMap in this)
			{
				objStockServiceItemMap.LogChanges(changeLogsList);
				objStockServiceItemMap.SetSearchText();
			}
			// Entries were gathered before this call and are processed only after it returns, so
			// nothing is logged if the save throws.
			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			DateTime queryEndTime = DateTime.UtcNow;
			StockServiceItemMap.LogDatabasePerformance(queryStartTime, queryEndTime, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
		}
	}
}
