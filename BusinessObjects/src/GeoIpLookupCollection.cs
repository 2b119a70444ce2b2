/*
 * GeoIpLookupCollection holds GeoIpLookup rows with key lookup, raw SQL loading and a group-aware
 * Save. When other groups are listed for "GeoIpLookup", each item is saved through
 * GeoIpLookup.Save so its copies are written. Otherwise all items are logged and saved in one
 * batch with timing recorded.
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
	[XmlType("GeoIpLookupCollection")]
	public class GeoIpLookupCollection : esGeoIpLookupCollection, IEnumerable<GeoIpLookup>
	{
		public GeoIpLookupCollection()
		{
		}
		
	public GeoIpLookup FindByPrimaryKey(long idGeoIpLookup)
		{
			// Returns null when no item has the key; SingleOrDefault throws
			// InvalidOperationException if two or more items match.
			return this.SingleOrDefault(e => e.IdGeoIpLookup == idGeoIpLookup);
		}
	public bool LoadFromSql(string sql)
	{
		return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
	}
	public override void Save()
		{
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "GeoIpLookup", "Save");
			
 			var commonSaveGroupNumberList = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("GeoIpLookup", this.forceDatabaseGroup);
 			if (commonSaveGroupNumberList.Count > 0)
 			{
 				foreach (var item in this)
 				{
 					// Every item is given the collection's group before its own Save spreads it to
 					// the other groups.
 					item.ForceDataBaseGroup(this.forceDatabaseGroup);
 					item.Save();
 				}
 
 				// After the items are saved one by one, base.Save still runs over the whole
 				// collection before returning.
 				base.Save();
 				return;
 			}

            var startQuery = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            foreach (var item in this)
            {
                // Change records for every item are gathered before the batch save while original
                // values remain comparable.
                item.LogChanges(changeLogsList);
                item.SetSearchText();
            }
            
            base.Save();

            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }

            var endQuery = DateTime.UtcNow;
            // The row count logged is the number of items in the collection.
            GeoIpLookup.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
	}
}
