/*
 * Holds a set of RateServicePrice entities and saves them either in one batch or row by row. When
 * other database groups are set up for the table, each entity saves itself so that its per-group
 * copies are made. Otherwise the collection logs changes for every entity, runs a single base save
 * and records one timing entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("RateServicePriceCollection")]
	public class RateServicePriceCollection : esRateServicePriceCollection, IEnumerable<RateServicePrice>
	{
		#region Convenience Methods

        /// <summary>
        /// Searches the rows already loaded in memory, without querying. It returns null when no
        /// row matches, and SingleOrDefault throws if more than one row has the key.
        /// </summary>
        public RateServicePrice FindByPrimaryKey(System.Int64 idRateServicePrice)
        {
            return this.SingleOrDefault(e => (System.Int64)e.IdRateServicePrice == idRateServicePrice);
        }

        #endregion


        #region Helper LoadFromSql Methods

        /// <summary>
        /// Runs the given SQL text as is and loads the rows it returns into this collection.
        /// </summary>
        public bool LoadFromSql(string sql)
        {
            return this.Load(EntitySpaces.DynamicQuery.esQueryType.Text, sql);
        }

        #endregion

        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServicePrice", "Save");
            // Any extra group for this table switches to per-entity saves. RateServicePrice.Save
            // makes and saves each entity's copies and handles its logging.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("RateServicePrice", this.forceDatabaseGroup).Count > 0)
            {
                foreach (var item in this)
                {
                    // Each entity is moved to the collection's group before its own Save picks a
                    // connection.
                    item.ForceDataBaseGroup(forceDatabaseGroup);
                    item.Save();
                }
                return;
            }
            var startQuery = System.DateTime.UtcNow;

            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Changes are gathered from every entity before the batch save, while their original
            // values are still in place.
            foreach(var item in this)
            {
                item.LogChanges(changeLogsList);
                item.SetSearchText();
            }

            base.Save();
			if (changeLogsList.Count > 0)
				DataLog.ProcessLog(changeLogsList);

            var endQuery = System.DateTime.UtcNow;
            // The timing record covers all rows, with the collection's count as its row count.
            global::BusinessObjects.RateServicePrice.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, base.Count, this.Query.es.LastQuery);
        }
	}
}
