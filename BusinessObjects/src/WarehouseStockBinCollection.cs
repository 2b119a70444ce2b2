/*
 * Holds loaded WarehouseStockBin entities, finds one by key in memory, loads rows from raw SQL
 * text and saves them as a batch. Save picks a connection for the forced database group. When
 * other groups share the table, it hands each entity to its own Save. Otherwise it gathers change
 * logs, does one batch save, then writes the logs and a timing record.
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
	[XmlType("WarehouseStockBinCollection")]
	public class WarehouseStockBinCollection : esWarehouseStockBinCollection, IEnumerable<WarehouseStockBin>
	{
		public WarehouseStockBinCollection()
		{
		}		
		
		public WarehouseStockBin FindByPrimaryKey(System.Int64 idWarehouseStockBin)
		{
			// Scans only the entities already loaded: null when none match, an exception if two
			// share the key.
			return this.SingleOrDefault(e => e.IdWarehouseStockBin == idWarehouseStockBin);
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

			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WarehouseStockBin", "Save");

			if(SessionData.IfCommonSavetoOtherGroupNumbers("WarehouseStockBin", this.forceDatabaseGroup).Count > 0)
			{
				foreach (WarehouseStockBin obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
					obj.Save();
				}
				
				return;
			}

			DateTime startQuery = DateTime.UtcNow;
			
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Logs are taken before the save, while row states and original values still show what
            // changed.
            foreach (WarehouseStockBin entity in this)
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
			WarehouseStockBin.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, Query.es.LastQuery);
		}
		#endregion
	}
}
