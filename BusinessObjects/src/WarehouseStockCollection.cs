/*
 * Holds loaded WarehouseStock entities, finds one by key in memory, loads rows from raw SQL text
 * and saves them. Save picks a connection for the forced database group. When other groups share
 * the table it saves each entity on its own and returns; otherwise it gathers change logs, saves
 * once as a batch and then writes the logs and timing.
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
	[XmlType("WarehouseStockCollection")]
	public class WarehouseStockCollection : esWarehouseStockCollection, IEnumerable<WarehouseStock>
	{
		public WarehouseStockCollection()
		{
		}		
		
		public WarehouseStock FindByPrimaryKey(System.Int64 idWarehouseStock)
		{
			// Searches loaded entities only: null if none match, an exception if more than one
			// does.
			return this.SingleOrDefault(e => e.IdWarehouseStock == idWarehouseStock);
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

			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WarehouseStock", "Save");

			if(SessionData.IfCommonSavetoOtherGroupNumbers("WarehouseStock", this.forceDatabaseGroup).Count > 0)
			{
				foreach (WarehouseStock obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
					obj.Save();
				}
				
				return;
			}

			DateTime startQuery = DateTime.UtcNow;
			
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
            foreach (WarehouseStock entity in this)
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
			// The row count passed is every entity in the collection, not just the changed ones.
			WarehouseStock.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, Query.es.LastQuery);
		}
		#endregion
	}
}
