/*
 * GeoInfoCollection holds GeoInfo rows and adds key lookup, raw SQL loading and a Save that keeps
 * the entity's multi-group behaviour. When SessionData lists other groups for "GeoInfo", every
 * item is saved one by one through GeoInfo.Save so its copies get made. Otherwise the whole
 * collection is saved in one batch, with change and timing logs.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;

using EntitySpaces;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("GeoInfoCollection")]
	public class GeoInfoCollection : esGeoInfoCollection, IEnumerable<GeoInfo>
	{
		public GeoInfoCollection()
		{
		}
		
	public GeoInfo FindByPrimaryKey(long idGeoInfo)
		{
			// SingleOrDefault returns null when no item has the key and throws
			// InvalidOperationException if more than one does.
			return this.SingleOrDefault(e => e.IdGeoInfo == idGeoInfo);
		}
	public bool LoadFromSql(string sql)
	{
		return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
	}
	public override void Save()
		{
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "GeoInfo", "Save");
			
 			var commonSaveGroupNumberList = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("GeoInfo", this.forceDatabaseGroup);
 			if (commonSaveGroupNumberList.Count > 0)
 			{
 				foreach (var item in this)
 				{
 					// Each item takes the collection's group before its own Save writes the other
 					// groups. On this path the collection's base.Save is never called.
 					item.ForceDataBaseGroup(this.forceDatabaseGroup);
 					item.Save();
 				}
 
 				return;
 			}

            var startQuery = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            foreach (var item in this)
            {
                // Every item adds its change records before the batch save, while original values
                // are still available.
                item.LogChanges(changeLogsList);
                item.SetSearchText();
            }
            
            base.Save();

            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }

            var endQuery = DateTime.UtcNow;
            // The timing record counts all items in the collection as rows.
            GeoInfo.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
	}
}
