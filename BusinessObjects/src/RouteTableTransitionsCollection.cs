/*
 * Holds a set of route table transition rows, with a lookup by key, loading from raw SQL, and a
 * batch save that logs changes and timing. When other database groups are configured for the
 * table, the collection instead saves each row on its own so that each row's save handles
 * replication.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Xml.Serialization;
namespace BusinessObjects
{
	[Serializable]
    [XmlType("RouteTableTransitionsCollection")]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    public class RouteTableTransitionsCollection : esRouteTableTransitionsCollection, IEnumerable<RouteTableTransitions>
	{
        public RouteTableTransitionsCollection()
		{
		}
        public RouteTableTransitions FindByPrimaryKey(long idRouteTableTransitions)
        {
            // Returns null when no row has the key; SingleOrDefault throws if the collection holds
            // more than one row with that key.
            return this.SingleOrDefault(e => e.IdRouteTableTransitions == idRouteTableTransitions);
        }
        public bool LoadFromSql(string sql)
        {
            return base.Load(esQueryType.SQL, sql);
        }

        #region Save
        public override void Save()
        {
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RouteTableTransitions", "Save");
            // Per-row saving is used whenever replication applies; each row is moved to the
            // collection's group, then saved with its own logging, and the batch path below is
            // skipped.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("RouteTableTransitions", forceDatabaseGroup).Count > 0)
            {
                foreach (var item in this)
                {
                    item.ForceDataBaseGroup(this.forceDatabaseGroup);
                    item.Save();
                }
                return;
            }

            var startQuery = DateTime.UtcNow;
            var changeLogsList = new List<LoggingBase>();
            //log before save because it needs the original statelogs.currentstate
            foreach (var item in this)
            {
                item.LogChanges(changeLogsList);
                item.SetSearchText();
            }
            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            var endQuery = DateTime.UtcNow;
            RouteTableTransitions.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
        #endregion
    }
}
