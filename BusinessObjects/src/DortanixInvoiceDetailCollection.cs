/*
 * Holds DortanixInvoiceDetail entities and adds key lookup, raw SQL loading and a Save with change
 * logging and timing. Save either lets each entity save itself for other database groups or saves
 * the batch once, gathering change logs before the write and handing them on afterward.
 */
namespace BusinessObjects
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using DataAccess;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;
	
	using System.Diagnostics;
	using System.Xml.Serialization;

	/// <summary>
	/// Encapsulates the 'DortanixInvoiceDetail' table
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("DortanixInvoiceDetailCollection")]
	
	public class DortanixInvoiceDetailCollection : esDortanixInvoiceDetailCollection, IEnumerable<DortanixInvoiceDetail>
	{
		public DortanixInvoiceDetailCollection()
		{

		}

        /// <summary>
        /// Find the PK record in the collection.
        /// </summary>
        public DortanixInvoiceDetail FindByPrimaryKey(System.Int64 idDortanixInvoiceDetail)
        {
            // Only entities already in memory are searched; no match gives null, and a duplicate
            // key throws.
            return this.SingleOrDefault(e => e.IdDortanixInvoiceDetail == idDortanixInvoiceDetail);
        }

        public bool LoadFromSql(string sql)
        {
            return this.Load(esQueryType.SQL, sql);
        }

        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "DortanixInvoiceDetail", "Save");

            // A non-empty group list sends each entity through its own Save with the forced group,
            // and the return skips the batch logging below.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("DortanixInvoiceDetail", this.forceDatabaseGroup).Count > 0)
            {
                foreach (DortanixInvoiceDetail group in this)
                {
                    group.ForceDataBaseGroup(this.forceDatabaseGroup);
                    group.Save();
                }
                return;
            }

            DateTime queryStart = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();

            foreach (DortanixInvoiceDetail entity in this)
            {
                // This runs before base.Save, so the logs reflect the values before they are
                // written.
                entity.LogChanges(changeLogsList);
                entity.SetSearchText();
            }

            base.Save();

            if (changeLogsList.Count > 0)
            {
                // ProcessLog is called only when at least one change was logged.
                DataLog.ProcessLog(changeLogsList);
            }

            DateTime queryEnd = DateTime.UtcNow;

            DortanixInvoiceDetail.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
	}
}
