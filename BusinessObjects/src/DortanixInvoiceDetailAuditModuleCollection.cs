/*
 * Holds DortanixInvoiceDetailAuditModule entities and adds key lookup, raw SQL loading and a
 * logged, timed Save. Save picks a connection, then either saves each entity separately for other
 * database groups or saves the batch once, gathering change logs before the write and passing them
 * on afterward.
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
	/// Encapsulates the 'DortanixInvoiceDetailAuditModule' table
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("DortanixInvoiceDetailAuditModuleCollection")]
	
	public class DortanixInvoiceDetailAuditModuleCollection : esDortanixInvoiceDetailAuditModuleCollection, IEnumerable<DortanixInvoiceDetailAuditModule>
	{
		public DortanixInvoiceDetailAuditModuleCollection()
		{

		}

        /// <summary>
        /// Find the PK record in the collection.
        /// </summary>
        public DortanixInvoiceDetailAuditModule FindByPrimaryKey(System.Int64 idDortanixInvoiceDetailAuditModule)
        {
            // SingleOrDefault searches only entities already loaded, returns null when none
            // matches and throws if two share the key.
            return this.SingleOrDefault(e => e.IdDortanixInvoiceDetailAuditModule == idDortanixInvoiceDetailAuditModule);
        }

        public bool LoadFromSql(string sql)
        {
            return this.Load(esQueryType.SQL, sql);
        }

        public override void Save()
        {
            // The connection name is set from the forced database group before either save path
            // runs.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "DortanixInvoiceDetailAuditModule", "Save");

            // When other group numbers are returned, each entity saves itself under the forced
            // group, and the early return skips this method's change logging and timing.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("DortanixInvoiceDetailAuditModule", this.forceDatabaseGroup).Count > 0)
            {
                foreach (DortanixInvoiceDetailAuditModule group in this)
                {
                    group.ForceDataBaseGroup(this.forceDatabaseGroup);
                    group.Save();
                }
                return;
            }

            DateTime queryStart = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();

            foreach (DortanixInvoiceDetailAuditModule entity in this)
            {
                // Logs are gathered before base.Save, so they see each entity as it was before the
                // write.
                entity.LogChanges(changeLogsList);
                entity.SetSearchText();
            }

            base.Save();

            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            DateTime queryEnd = DateTime.UtcNow;

            DortanixInvoiceDetailAuditModule.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
	}
}
