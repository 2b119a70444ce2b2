/*
 * Collection of Order entities with two save paths. The overload taking an access type first
 * recalculates each order's CRC through Order.CalcOrderCrc and passes the collection's
 * SaveNoChecks setting to each order's detail collection, then calls the base save. The
 * parameterless Save saves each Order on its own when other database groups are configured for the
 * Order table. Otherwise it gathers change logs, saves the batch once and logs its timing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;




namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'OrderCollection' collection
	/// </summary>

    [Serializable]
	[XmlType("OrderCollection")]
	[DebuggerDisplay("Count = {Count}")]
    public class OrderCollection : esOrderCollection, IEnumerable<Order>
	{
        public OrderCollection()
        {
            // Checks are on by default; SaveNoChecks is internal, so only code in this assembly
            // can switch them off.
            this.SaveNoChecks = false;
        }
        
        internal bool SaveNoChecks 
        { get; set; }

        public override void Save(esSqlAccessType sqlAccessType, bool continueUpdateOnError)
        {
            foreach (var item in this)
            {
                Order.CalcOrderCrc(item);
                // Copied to each order's detail collection before the base save, so the details
                // are saved with the same setting as their orders.
                item.OrderDetailCollectionByIdOrder.SaveNoChecks = this.SaveNoChecks;
            }
            base.Save(sqlAccessType, continueUpdateOnError);
        }

        #region Object Oriented Helper Methods

        public Order FindByPrimaryKey(long idOrder)
        {
            return this.SingleOrDefault(e => e.IdOrder == idOrder);
        }
        public bool LoadFromSql(string sql)
        {
            return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
        }

        
		/// <summary>
		/// This parameterless Save does not call CalcOrderCrc or pass SaveNoChecks on itself.
		/// </summary>
		public override void Save()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Order", "Save");
            
            
            #region codeForCommonCloneToOtherDatabases
            // When other groups are configured, each Order's own Save handles copying and logging,
            // so this path returns without a batch save or a timing record.
            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("Order", forceDatabaseGroup).Count > 0)
            {
                foreach (Order doIt in this)
                {
                    doIt.ForceDataBaseGroup(forceDatabaseGroup);
                    doIt.Save();
                }
                return;
            }
            #endregion

            
            

            DateTime startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();

            foreach (Order doIt in this)
            {
                doIt.LogChanges(changeLogsList);
                doIt.SetSearchText();
            }

			
            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            DateTime endQuery = DateTime.UtcNow;
            // The whole batch is reported as base.Count rows in a single timing record.
            Order.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, base.Count, ((esDynamicQuerySerializable) this.Query).es.LastQuery);
            
		}

		#endregion
        
	}
}
