/*
 * Holds loaded WarehouseStockBinSnapShot entities, finds one by key in memory, loads rows from raw
 * SQL and saves them. When the table is shared with other database groups, Save forces its own
 * group onto each entity and calls that entity's Save, which also writes copies into the other
 * groups. Otherwise it logs changes per entity, saves once as a batch, then writes the logs and a
 * timing record.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

using DataAccess;
	
namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("WarehouseStockBinSnapShotCollection")]
	public class WarehouseStockBinSnapShotCollection : esWarehouseStockBinSnapShotCollection, IEnumerable<WarehouseStockBinSnapShot>
	{
		public WarehouseStockBinSnapShotCollection()
		{
		}		
		
		public WarehouseStockBinSnapShot FindByPrimaryKey(System.Int64 idWarehouseStockBinSnapShot)
		{
			return this.SingleOrDefault(e => e.IdWarehouseStockBinSnapShot == idWarehouseStockBinSnapShot);
		}	
		
		public bool LoadFromSql(string sql)
		{
			return base.Load(esQueryType.SQL, sql);
		}		
		
		#region Save

		/// <summary>
		/// Overridden to Save any changes made within the esCollection.
		/// </summary>
		public override void Save()
		{

			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WarehouseStockBinSnapShot", "Save");

			if(SessionData.IfCommonSavetoOtherGroupNumbers("WarehouseStockBinSnapShot", this.forceDatabaseGroup).Count > 0)
			{
				foreach (WarehouseStockBinSnapShot obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
					obj.Save();
				}
				
				return;
			}

			DateTime startQuery = DateTime.UtcNow;
			
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // This batch path makes no copies in other groups; it runs only when none are reported
            // for this table.
            foreach (WarehouseStockBinSnapShot entity in this)
            {
                entity.LogChanges(changeLogsList);
                entity.SetSearchText();
            }		

			base.Save();
			
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog (changeLogsList);
			}
			
			DateTime endQuery = DateTime.UtcNow;
			WarehouseStockBinSnapShot.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, Query.es.LastQuery);
		}
		#endregion
	}
}
