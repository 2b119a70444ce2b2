/*
 * Holds CustomerCreditTransaction rows and saves them. When other database groups share this
 * table, each row is saved by itself; otherwise all rows are saved in one batch with shared change
 * and performance logging.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Collections.Generic;
using EntitySpaces.DynamicQuery;
using System.Data.Common;
using System.Linq;
using System.Xml.Serialization;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[XmlType("CustomerCreditTransactionCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class CustomerCreditTransactionCollection : esCustomerCreditTransactionCollection, IEnumerable<CustomerCreditTransaction>
	{
		public CustomerCreditTransactionCollection()
		{

		}		      

		public CustomerCreditTransaction FindByPrimaryKey(long idCustomerCreditTransaction)
		{
		    // SingleOrDefault returns null when no row has the key and throws
		    // InvalidOperationException if more than one does.
		    return this.SingleOrDefault(e => e.IdCustomerCreditTransaction == idCustomerCreditTransaction);
		}

		public bool LoadFromSql(string sql)
		{
			// The SQL text is passed as it is to base.Load.
			return base.Load(esQueryType.SQL, sql);
		}

		public override void Save()
		{
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CustomerCreditTransaction", "Save");

            // When copies to other groups are set up, each row takes the collection's group and
            // runs its own Save, which copies it and logs it. The batch path below is then
            // skipped.
            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("CustomerCreditTransaction", this.forceDatabaseGroup).Count > 0)
            {
                foreach (CustomerCreditTransaction cCollection in this)
                {
                    cCollection.ForceDataBaseGroup(this.forceDatabaseGroup);
                    cCollection.Save();
                }
                return;
            }

			DateTime start = DateTime.UtcNow;
	        var changeLogsList = new List<LoggingBase>();
			// Logs changes for every row before the single base.Save, while the rows are still
			// Modified.
			foreach(CustomerCreditTransaction obj in this)
			{
                obj.LogChanges(changeLogsList);

				obj.SetSearchText();
			}

			base.Save();

	        if (changeLogsList.Count > 0)
	            DataLog.ProcessLog(changeLogsList);

			DateTime end = DateTime.UtcNow;
            // The row count logged is the number of items in the collection.
            CustomerCreditTransaction.LogDatabasePerformance(start, end, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
		}
	}
}
