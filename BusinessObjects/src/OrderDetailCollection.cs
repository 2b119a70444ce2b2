/*
 * Saves order-detail rows and keeps CRC values on the details and their parent orders current.
 * Save(sqlAccessType, continueUpdateOnError) recomputes a CRC on each changed detail and gathers
 * the distinct parent orders. It then runs the base save with SaveNoChecks raised, and afterwards
 * recomputes and saves each gathered order's CRC. Save() first picks a connection name. When other
 * database groups are configured, it hands each row to its own Save; otherwise it collects change
 * logs and search text, runs the base save, processes the logs and records the save's timing.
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
	[System.Xml.Serialization.XmlType("OrderDetailCollection")]
	public class OrderDetailCollection : esOrderDetailCollection, IEnumerable<OrderDetail>
	{
		public OrderDetailCollection() {
			SaveNoChecks = false;
		}
		
		internal bool SaveNoChecks { get; set; }

        /// <summary>
        /// SaveNoChecks is set during the base save, so a call reached again from it returns
        /// without saving anything; a later call on the same collection saves again.
        /// </summary>
        public override void Save(esSqlAccessType sqlAccessType, bool continueUpdateOnError)
        {
            if (this.SaveNoChecks)
                return;

            #region OrderUpdate

            // Stays true only when every row is Unchanged; in that case the CRC update of parent
            // orders after the base save is skipped entirely.
            bool fMadeCrcChange = true;
            Dictionary<long, Order> Orders = new Dictionary<long, Order>();
            foreach (var item in this)
            {
                if (item.RowState != esDataRowState.Unchanged)
                {
                    fMadeCrcChange = false;
                    OrderDetail.CalcOrderDetailCrc(item);
                    // The dictionary keeps one entry per order, so three changed details of order
                    // 12 recompute order 12 once. A null IdOrder reads as 0 and, like any id of 0
                    // or below, adds no order.
                    if (!Orders.ContainsKey(item.IdOrder.GetValueOrDefault()))
                    {
                        if (item.IdOrder.GetValueOrDefault() > 0)
                            Orders.Add(item.IdOrder.GetValueOrDefault(), item.UpToOrderByIdOrder);
                    }
                }
            }

            this.SaveNoChecks = true;
            try
            {
                base.Save(sqlAccessType, continueUpdateOnError);
            }
            finally
            {
                // Reset in finally so that an exception from the base save does not leave the flag
                // set, which would make every later call on this collection return at once.
                this.SaveNoChecks = false;
            }

            if (fMadeCrcChange)
                return;

            // Runs after the details are saved, so each order's CRC is computed from the details'
            // freshly calculated values.
            foreach (var idOrder in Orders.Keys)
            {
                var o = Orders[idOrder];
                Order.CalcOrderCrc(o);
                o.SaveNoChecks = true;
                o.Save(sqlAccessType);
            }

            #endregion
        }

        /// <summary>
        /// Searches only the rows already loaded in memory; returns null when no row matches and
        /// throws if two rows carry the same id.
        /// </summary>
        public new OrderDetail FindByPrimaryKey(long idOrderDetail)
        {
            return this.SingleOrDefault(e => e.IdOrderDetail == idOrderDetail);
        }

        public bool LoadFromSql(string sql)
        {
            return Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
        }

        public override void Save()
        {
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "OrderDetail", "Save");

            #region SavetoOtherDB
            // When any extra group numbers exist, each row saves itself with the collection's
            // forced group, and the collection-level logging and timing below are skipped.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("OrderDetail", this.forceDatabaseGroup).Count > 0)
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

            // Change logs are gathered before base.Save, while the rows still carry their pending
            // state and original values.
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            foreach (OrderDetail businessObject in this)
            {
                businessObject.LogChanges(changeLogsList);
                businessObject.SetSearchText();
            }
            base.Save();

            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            #region Database Performance Logger

            DateTime endQuery = DateTime.UtcNow;
            // The collection's Count is reported as the row count, together with the last query
            // text the query object ran.
            OrderDetail.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

            #endregion
        }
    }
}
