/*
 * Typed collection of OrderConsignmentMap entities, with an in-memory key lookup, raw SQL loading
 * and a Save. When no other database group shares the table, Save writes all rows in one batch
 * with change and timing logs; otherwise it saves each row on its own, so that each entity's
 * copying to those groups runs.
 */
using System;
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
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("OrderConsignmentMapCollection")]
	public class OrderConsignmentMapCollection : esOrderConsignmentMapCollection
	{
        public OrderConsignmentMapCollection()
        {
        }

		
		/// <summary>
		/// Searches the loaded items in memory. Returns null when no item matches, and
		/// SingleOrDefault throws if two items share the key.
		/// </summary>
		public OrderConsignmentMap FindByPrimaryKey(long idOrderConsignmentMap)
		{
			return (OrderConsignmentMap)this.SingleOrDefault(e => e.IdOrderConsignmentMap == idOrderConsignmentMap);
		}


		/// <summary>
		/// Runs the given text as a query and returns Load's result.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.Text, sql);
		}

        public override void Save()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "OrderConsignmentMap", "Save");
            // With no other groups, a single base.Save writes every row. Otherwise each item is
            // given the collection's group and saved on its own, and that Save does its own change
            // logging, timing and copying.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("OrderConsignmentMap", this.forceDatabaseGroup).Count == 0)
            {
				var dateTimeStart = System.DateTime.UtcNow;
            	var changeLogsList = new List<LoggingBase>();
				foreach (OrderConsignmentMap item in this)
				{
					item.LogChanges(changeLogsList);
					item.SetSearchText();
				}

				base.Save();

				if (changeLogsList.Count > 0)
				{
                    DataLog.ProcessLog(changeLogsList);
				}

				var dateTimeEnd = System.DateTime.UtcNow;

	       		OrderConsignmentMap.LogDatabasePerformance(dateTimeStart, dateTimeEnd, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
            }
            else
            {
                foreach (OrderConsignmentMap item in this)
                {
                    item.ForceDataBaseGroup(forceDatabaseGroup);
                    item.Save();
                }
            }
        }
	}
}
