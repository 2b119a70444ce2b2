/*
 * Typed collection of OrderConsignmentMapDetail entities, with an in-memory key lookup, raw SQL
 * loading and a Save. When no other database group shares the table, Save writes all rows in one
 * batch with change and timing logs; otherwise it saves each row separately, so that each entity
 * copies itself to those groups.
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
	[XmlType("OrderConsignmentMapDetailCollection")]
	public class OrderConsignmentMapDetailCollection : esOrderConsignmentMapDetailCollection
	{
        public OrderConsignmentMapDetailCollection()
        {
        }

		
		/// <summary>
		/// Searches the loaded items in memory. Returns null when no item matches, and
		/// SingleOrDefault throws if two items share the key.
		/// </summary>
		public OrderConsignmentMapDetail FindByPrimaryKey(long idOrderConsignmentMapDetail)
		{
			return (OrderConsignmentMapDetail)this.SingleOrDefault(e => e.IdOrderConsignmentMapDetail == idOrderConsignmentMapDetail);
		}


		/// <summary>
		/// Runs the given text as a query and returns the result of Load.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.Text, sql);
		}

        public override void Save()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "OrderConsignmentMapDetail", "Save");
            // With no other groups, a single base.Save writes every row and one timing entry
            // covers the whole batch. Otherwise each item is given the collection's group and
            // saved on its own, and that Save logs, times and copies itself.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("OrderConsignmentMapDetail", this.forceDatabaseGroup).Count == 0)
            {
				var dateTimeStart = System.DateTime.UtcNow;
            	var changeLogsList = new List<LoggingBase>();
				foreach (OrderConsignmentMapDetail item in this)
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

	       		OrderConsignmentMapDetail.LogDatabasePerformance(dateTimeStart, dateTimeEnd, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
            }
            else
            {
                foreach (OrderConsignmentMapDetail item in this)
                {
                    item.ForceDataBaseGroup(forceDatabaseGroup);
                    item.Save();
                }
            }
        }
	}
}
