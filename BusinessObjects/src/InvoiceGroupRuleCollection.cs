/*
 * Collection of InvoiceGroupRule rows with lookup by key, loading from raw SQL, and a save that
 * handles replication to other groups. When SessionData lists other groups for the table, each
 * entity is saved one by one through its own Save, which makes the copies. Otherwise all changes
 * are collected, saved in one batch and logged once with the collection's count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates a collection of <see cref="BusinessObjects.InvoiceGroupRule"/> objects.
	/// </summary>
	[Serializable]	
	[DebuggerDisplay("Count = {Count}")]	
	[XmlType("InvoiceGroupRuleCollection")]
	public class InvoiceGroupRuleCollection : esInvoiceGroupRuleCollection, IEnumerable<InvoiceGroupRule>
	{				
		#region Public Functions -----------------------------------------------	
		/// <summary>
		/// Finds the by primary key.
		/// </summary>
		/// <param name="idInvoiceGroupRule">The IdInvoiceGroupRule.</param>
		/// <returns></returns>
		public InvoiceGroupRule FindByPrimaryKey(long idInvoiceGroupRule)
		{
			// Searches only the rows already loaded; SingleOrDefault returns null when none
			// matches and throws if more than one row has the key.
			return this.SingleOrDefault(e => e.IdInvoiceGroupRule == idInvoiceGroupRule);
		}
		
		/// <summary>
		/// Loads this collection from a SQL string.
		/// </summary>
		/// <param name="sql">The SQL.</param>
		public bool LoadFromSql(string sql)
		{
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}
		/// <summary>
		/// Saves this instance.
		/// </summary>
        public override void Save()
        {
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "InvoiceGroupRule", "Save");

            // Per-entity saves are used whenever other groups exist, because only
            // InvoiceGroupRule.Save creates the copies; each entity first gets the collection's
            // forced group.
            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("InvoiceGroupRule", forceDatabaseGroup).Count > 0)
            {
                foreach (InvoiceGroupRule entity in this)
                {
                    entity.ForceDataBaseGroup(forceDatabaseGroup);
                    entity.Save();
                }
                return;
            }


            DateTime startQuery = DateTime.UtcNow;
            var changeLogsList = new List<DataAccess.LoggingBase>();
            foreach (InvoiceGroupRule entity in this)
            {
                // Collected before base.Save, while each row still reports Modified.
                entity.LogChanges(changeLogsList);
                entity.SetSearchText();
            }
            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }
            DateTime endQuery = DateTime.UtcNow;
            // One performance entry covers the whole batch and counts every row in the collection,
            // changed or not.
            InvoiceGroupRule.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
		#endregion
	}
}
