/*
 * Adds key lookup, raw SQL loading and a logged save to the generated RouteTable collection. Save
 * first picks the connection for the forced database group. If the table is shared with other
 * groups, it hands each item to that item's own Save. Otherwise it collects change logs for every
 * item, saves the whole batch through the base class, and then writes the logs and the timing.
 */
namespace BusinessObjects
{
	using System;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using System.Collections;
	using System.Diagnostics;
	using System.Xml.Serialization;
	using System.Collections.Generic;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;	


    #region RouteTableCollection
    
    [Serializable]
    [XmlType("RouteTableCollection")]
    [DebuggerDisplay("Count = {Count}")]
	public class RouteTableCollection : esRouteTableCollection, IEnumerable<RouteTable>
	{
		public RouteTableCollection()
		{

		}

		public RouteTable FindByPrimaryKey(long idRouteTable)
		{
			// SingleOrDefault returns null when no loaded item has this key and throws when two
			// items share it.
			return System.Linq.Enumerable.SingleOrDefault(this, (e) => e.IdRouteTable == idRouteTable);
		}

		public bool LoadFromSql(string sql)
		{
			return Load(esQueryType.SQL, sql);
		}

		#region IEnumerable Conventional
        /// <summary>
        /// Save all RouteTable objects
		/// </summary>
		public override void Save()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTable", "Save");

			// When copies must reach other groups, each entity's own Save does that work along
			// with its logging, so the batch path below is skipped.
			if(DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("RouteTable", forceDatabaseGroup).Count > 0)
			{
				foreach (RouteTable item in this)
				{
					item.ForceDataBaseGroup(forceDatabaseGroup);
					item.Save();
				}
				return;
			}

			DateTime databasePerformanceStartQry = DateTime.UtcNow;


            List<DataAccess.LoggingBase> logsList = new List<DataAccess.LoggingBase>();
            foreach (RouteTable obj in this)
            {
                obj.LogChanges(logsList);
				obj.SetSearchText();
            }
			// Logs are gathered before this call because LogChanges only acts on rows still marked
			// Modified.
			base.Save();
			if (logsList.Count > 0)
			{
			    DataAccess.DataLog.ProcessLog(logsList);
			}

			DateTime databasePerformanceEndQry = DateTime.UtcNow;
			RouteTable.LogDatabasePerformance(databasePerformanceStartQry, databasePerformanceEndQry, DataAccess.QueryTypes.Save, this.Count, (Query as esDynamicQuerySerializable).es.LastQuery);
		}

        #endregion
	}
    #endregion
}
