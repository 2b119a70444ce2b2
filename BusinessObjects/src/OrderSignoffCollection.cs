/*
 * Holds a collection of OrderSignoff entities and adds key lookup, raw SQL loading, and a Save
 * that mirrors the entity's logging and multi-group behaviour. When SessionData reports other
 * groups for this table, each entity is saved on its own, so its own Save builds the copies.
 * Otherwise change logs are collected for all rows and a single base.Save runs.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("OrderSignoffCollection")]
	public class OrderSignoffCollection : esOrderSignoffCollection, IEnumerable<OrderSignoff>
	{
		public OrderSignoffCollection() 
		{
		}

		/// <summary>
		/// Returns null when no item has the key; SingleOrDefault throws if more than one item
		/// does.
		/// </summary>
		public OrderSignoff FindByPrimaryKey(long idOrderSignoff)
		{
			return this.SingleOrDefault(e => e.IdOrderSignoff == idOrderSignoff);
		}
		public bool LoadFromSql(string sql)
			{
			return Load(esQueryType.SQL, sql);
			}

		#region Save
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "OrderSignoff", "Save");

			if (SessionData.IfCommonSavetoOtherGroupNumbers("OrderSignoff", this.forceDatabaseGroup).Count > 0)
			{
				foreach (OrderSignoff entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
					entity.Save();
				}
				return;
			}

			DateTime startQuery = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			foreach (OrderSignoff entity in this)
			{
				entity.LogChanges(changeLogsList);
				entity.SetSearchText();
			}

			base.Save();

			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

            DateTime endQuery = DateTime.UtcNow;
            // Timing is logged with the item count as its row count.
            OrderSignoff.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
			}
		#endregion
	}
}
