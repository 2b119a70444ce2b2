/*
 * Holds CustomerCreditBalance rows, with lookup by key, loading from raw SQL, and a save that
 * follows the table's multi-group rule. When other groups are listed for this table, each
 * enumerated row is forced to the collection's group and saved through the entity's own Save,
 * which mirrors and logs it. Otherwise every row's changes are gathered and the collection is
 * saved in one base call. The logs and a timing entry carrying the row count follow that call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using DataAccess;


namespace BusinessObjects
{
	[Serializable]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("CustomerCreditBalanceCollection")]
	public class CustomerCreditBalanceCollection : esCustomerCreditBalanceCollection, IEnumerable<CustomerCreditBalance>
	{
		public CustomerCreditBalanceCollection()
		{	
		}

        public CustomerCreditBalance FindByPrimaryKey(long idCustomerCreditBalance)
        {
            // Returns null when no row has the key; SingleOrDefault throws if several rows have
            // it.
            return this.SingleOrDefault(e => e.IdCustomerCreditBalance == idCustomerCreditBalance);
        }

        public Boolean LoadFromSql(string sql)
        {
            return this.Load(esQueryType.SQL, sql);
        }



        public override void Save()
        {
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerCreditBalance", "Save");

            List<int> ids = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("CustomerCreditBalance", forceDatabaseGroup);

            if (ids.Count > 0)
            {
                foreach (CustomerCreditBalance row in this)
                {
                    // Each row takes the collection's forced group before its own Save picks a
                    // connection and a mirror list from it.
                    row.ForceDataBaseGroup(this.forceDatabaseGroup);
                    row.Save();
                }
            }
            else
            {
                DateTime timeStart = DateTime.UtcNow;

                List<LoggingBase> changeLogsList = new List<LoggingBase>();

                foreach (CustomerCreditBalance e in this)
                {
                    // Changes are gathered from every row before the single base save, while the
                    // rows are still Modified.
                    e.LogChanges(changeLogsList);
                    e.SetSearchText();
                }

                base.Save();

                if (changeLogsList.Count > 0)
                {
                    DataLog.ProcessLog(changeLogsList);
                }

                DateTime timeEnd = DateTime.UtcNow;

                CustomerCreditBalance.LogDatabasePerformance(timeStart, timeEnd, QueryTypes.Save, base.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
            }
        }


       
	}
}
