/*
 * Holds a loaded set of DangerousGoods rows and saves them. If other database groups share the
 * table, each row saves itself so its own copy-and-log logic runs. Otherwise the collection
 * gathers every row's change log and search text, saves all rows in one batch, sends the logs
 * afterwards and writes one timing entry counting all rows.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable, XmlType("DangerousGoodsCollection")]
	[DebuggerDisplay("Count = {Count}")]

	public class DangerousGoodsCollection : esDangerousGoodsCollection, IEnumerable<DangerousGoods>
	{
		public DangerousGoodsCollection()
		{

		}
		/// <summary>
		/// Looks only at rows already loaded. Returns null if none match; SingleOrDefault throws if
		/// the key appears twice.
		/// </summary>
		public DangerousGoods FindByPrimaryKey(long idDangerousGoodsList)
		{
			return this.SingleOrDefault(e => e.IdDangerousGoodsList == idDangerousGoodsList);
		}
		
	
		#region LoadFromSql

		/// <summary>
		/// Runs the given SQL text and returns the result of Load.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}
		
		#endregion

		#region Save

		public override void Save()
			{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DangerousGoods", "Save");
			// Each row runs its own Save with the collection's forced group, so copies, change
			// logs and timing happen per row and the batch path below is skipped.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("DangerousGoods", forceDatabaseGroup).Count > 0)
			{
				foreach (DangerousGoods Item in this)
				{
					Item.ForceDataBaseGroup(forceDatabaseGroup);
					Item.Save();
				}
				return;
			}

            DateTime startQuery = DateTime.UtcNow;

            var changeLogsList = new List<LoggingBase>();
			foreach (DangerousGoods Item in this)
                {
                Item.LogChanges(changeLogsList);
				Item.SetSearchText();
				}

			base.Save();
           
            if (changeLogsList.Count > 0)
                DataLog.ProcessLog( changeLogsList);
            
			DateTime endQuery = DateTime.UtcNow;
			// A single entry for the whole batch, with the row count taken from Count.
			DangerousGoods.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
			}
		#endregion
	}
}
