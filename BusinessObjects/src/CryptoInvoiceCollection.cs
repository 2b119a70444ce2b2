#region Using directives

using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Collections;
using System.Linq;

using BusinessObjects;

using DataAccess;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
#endregion

namespace BusinessObjects
{
	/// <summary>
	/// Collection of CryptoInvoice rows with lookup, raw SQL loading and a save that follows the
	/// same mirroring rules as single rows.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("CryptoInvoiceCollection")]
	public class CryptoInvoiceCollection : esCryptoInvoiceCollection 
        , IEnumerable<CryptoInvoice>
		{
		public CryptoInvoiceCollection()
		{
		
		}

		public CryptoInvoice FindByPrimaryKey(System.Int64 idCryptoInvoice)
        {
			// Searches only rows already in memory. It throws if two rows share the key and
			// returns null when none matches.
			return this.SingleOrDefault(e => e.IdCryptoInvoice == idCryptoInvoice);
		}
		/// <summary>
		/// Loads a collection from the passed in SQL statement. The SQL statement should
		/// be fully formed and ready to execute. You can join many tables together
		/// even overlap different data stores, ie Access and SqlServer together in the same SQL.
		/// </summary>
		/// <param name="sql">The SQL to execute to fill the collection</param>
		public bool LoadFromSql(string sql)
		{
			// The SQL text is run as given, with no parameters.
			return base.Load(esQueryType.SQL, sql);
		}

        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "CryptoInvoice", "Save");

            // When mirroring applies, each row is saved on its own so that every row goes through
            // the single-row mirroring. Batch logging and timing are skipped in that case.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("CryptoInvoice", this.forceDatabaseGroup).Count > 0)
            {
                foreach (var row in this)
                {
                    // Rows take the collection's database group so that they save to the same
                    // place as the collection.
                    row.ForceDataBaseGroup(this.forceDatabaseGroup);
                    row.Save();
                }
                return;
            }

            DateTime startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            foreach (var row in this)
            {
                // Change logs are gathered for all rows before the batch save, while the original
                // values are still present.
                row.LogChanges(changeLogsList);
                // Handle search field update here
                row.SetSearchText();
            }

            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            DateTime endQuery = DateTime.UtcNow;
            // The performance entry records the collection count as its row count, including rows
            // that were unchanged.
            CryptoInvoice.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
	}
}
