/*
 * Collection of order-image entities that can find a loaded row by id, load from raw SQL and save
 * all rows. Save picks a connection name. When other database groups are configured, each row is
 * saved through OrderImage.Save, which also writes the copies into the other groups. Otherwise the
 * collection gathers change logs, saves in one base call, processes the logs and records timing
 * through OrderImage.LogDatabasePerformance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("OrderImageCollection")]
	public class OrderImageCollection : esOrderImageCollection, IEnumerable<OrderImage>
	{
		public OrderImageCollection()
		{	
		}

        /// <summary>
        /// Looks only at rows already in memory; it returns null when none matches and throws on
        /// duplicate ids.
        /// </summary>
        public new OrderImage FindByPrimaryKey(long idOrderImage)
        {
            return this.SingleOrDefault(e => e.IdOrderImage == idOrderImage);
        }

        public bool LoadFromSql(string sql)
        {
            return Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
        }

        public override void Save()
        {
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "OrderImage", "Save");

            #region SavetoOtherDB
            // Any extra group number switches to per-row saves, so each row is copied to the other
            // groups; the collection's own logging below is then skipped.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("OrderImage", this.forceDatabaseGroup).Count > 0)
            {
                foreach (var rec in this)
                {
                    rec.ForceDataBaseGroup(this.forceDatabaseGroup);
                    rec.Save();
                }
                return;
            }
            #endregion

            #region Database Performance Logger

            DateTime startQuery = DateTime.UtcNow;

            #endregion

            // Gathered before base.Save, while the rows still hold their Modified state and
            // original values.
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            foreach (OrderImage businessObject in this)
            {
                businessObject.LogChanges(changeLogsList);
                businessObject.SetSearchText();
            }
            base.Save();

            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            #region Database Performance Logger

            DateTime endQuery = DateTime.UtcNow;
            OrderImage.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

            #endregion
        }
    }
}
