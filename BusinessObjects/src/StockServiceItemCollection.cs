/*
 * Holds a set of StockServiceItem rows and saves them through a connection chosen from session
 * data, with per-row change logging and timing logs. The parameterless Save first names the
 * connection. If other database groups share this table, each row is handed to its own Save and
 * the method stops. Otherwise it gathers change entries from every row, saves the whole set in one
 * base call, and then processes the entries and a timing record. The overload that takes an access
 * type first recomputes each row's CRC through StockServiceItem.CalcStockServiceCrc and then
 * defers to the base save.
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
	[XmlType("StockServiceItemCollection")]
	public class StockServiceItemCollection : esStockServiceItemCollection, IEnumerable<StockServiceItem>
	{
		public StockServiceItemCollection()
		{
			SaveNoChecks = false;
		}

		internal bool SaveNoChecks { get; set; }

		/// <summary>
		/// Every row's CRC is recalculated before any row is written, so the base save writes the
		/// refreshed values.
		/// </summary>
		public override void Save(esSqlAccessType sqlAccessType, bool continueUpdateOnError)
		{
			foreach (StockServiceItem stockServiceItem in this)
			{
				StockServiceItem.CalcStockServiceCrc(stockServiceItem);
			}
			base.Save(sqlAccessType, continueUpdateOnError);
		}

		/// <summary>
		/// SingleOrDefault returns null when no row carries the key and throws
		/// InvalidOperationException if two rows share it.
		/// </summary>
		public StockServiceItem FindByPrimaryKey(long idStockServiceItem)
		{
			return this.SingleOrDefault(e => e.IdStockServiceItem == idStockServiceItem);
		}

		/// <summary>
		/// Passes the SQL text unchanged to Load as a raw SQL query and returns Load's own success
		/// flag.
		/// </summary>
		public Boolean LoadFromSql(String sql)
		{
			return this.Load(esQueryType.SQL, sql);
		}

		/// <summary>
		/// Saves a collection of StockServiceItem.
		/// This routine will take the current state of the object and push it to the backend.
		/// </summary>
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "StockServiceItem", "Save");

			List<Int32> lstOtherTablesExtra = SessionData.IfCommonSavetoOtherGroupNumbers("StockServiceItem", this.forceDatabaseGroup);  // Check for common database group settings across all code table classes
			// When other groups are listed, each row saves itself under this collection's forced
			// group, and this method writes none of its own change or timing logs.
			if (lstOtherTablesExtra.Count > 0)
			{
				foreach (StockServiceItem objStockServiceItem in this)
				{
					objStockServiceItem.ForceDataBaseGroup(this.forceDatabaseGroup);
					objStockServiceItem.Save();
				}
				return;
			}

			DateTime queryStartTime = DateTime.UtcNow;
			// Entries are gathered before base.Save and processed only after it returns, so
			// nothing is logged if the save throws.
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			foreach (StockServiceItem objStockServiceItem in this)
			{
				objStockServiceItem.LogChanges(changeLogsList);
				objStockServiceItem.SetSearchText();
			}
			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			DateTime queryEndTime = DateTime.UtcNow;
			// The timing covers change gathering and the base save, and its row count is the
			// collection's Count.
			StockServiceItem.LogDatabasePerformance(queryStartTime, queryEndTime, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
		}
	}
}
