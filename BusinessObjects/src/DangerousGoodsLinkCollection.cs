/*
 * Holds a set of DangerousGoodsLink entities. When other database groups share this table, each
 * item is saved through its own Save, which copies and logs it. Otherwise all items are saved in
 * one base save, with combined change and performance logging.
 */
#region Using Directives

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;

using DataAccess;

#endregion

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("DangerousGoodsLinkCollection")]
	public class DangerousGoodsLinkCollection : esDangerousGoodsLinkCollection
    , IEnumerable<DangerousGoodsLink>
	{
		public DangerousGoodsLinkCollection()
		{
		}
        /// <summary>
        /// Searches the loaded items only. Returns null when none match, and LINQ SingleOrDefault
        /// throws if more than one item has the key.
        /// </summary>
        public DangerousGoodsLink FindByPrimaryKey(Int64 idDangerousGoodsLink)
        {
            return this.SingleOrDefault(e => e.IdDangerousGoodsLink == idDangerousGoodsLink);
        }

		public Boolean LoadFromSql(string sql)
		{
			return Load(esQueryType.SQL, sql);
		}
		public override void Save()
		{
			// Set Connection Info
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "DangerousGoodsLink", "Save");

			// Any extra group sends every item through DangerousGoodsLink.Save, after the item is
			// forced onto this collection's group.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("DangerousGoodsLink", this.forceDatabaseGroup).Count > 0)
			{

				foreach (DangerousGoodsLink Item in this)
				{
					Item.ForceDataBaseGroup(this.forceDatabaseGroup);
					Item.Save();
				}

				return;
			}

			// Batch path: changes for all items are collected before base.Save, and the
			// performance entry counts every item.
			DateTime startQuery = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			foreach (DangerousGoodsLink Item in this)
			{
				Item.LogChanges(changeLogsList);
				Item.SetSearchText(); // Make Search Array
			}
			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			DateTime endQuery = DateTime.UtcNow;
			DangerousGoodsLink.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, Query.es.LastQuery);
		}
	}
}
