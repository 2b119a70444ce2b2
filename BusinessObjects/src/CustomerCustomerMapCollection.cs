/*
 * Holds CustomerCustomerMap rows and saves them either one by one, when other database groups
 * share this table, or in one batch with shared change and performance logging.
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
	[XmlType("CustomerCustomerMapCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class CustomerCustomerMapCollection : esCustomerCustomerMapCollection, IEnumerable<CustomerCustomerMap>
	{
		public CustomerCustomerMapCollection()
		{

		}		      

		public CustomerCustomerMap FindByPrimaryKey(long idCustomerCustomerMap)
		{
		    // Returns null when no row matches and throws InvalidOperationException when more than
		    // one does.
		    return this.SingleOrDefault(e => e.IdCustomerCustomerMap == idCustomerCustomerMap);
		}

		public bool LoadFromSql(string sql)
		{
			// Loads rows from raw SQL passed as it is to base.Load.
			return base.Load(esQueryType.SQL, sql);
		}

		public override void Save()
		{
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CustomerCustomerMap", "Save");

            // When copies to other groups are set up, each row gets the collection's group and
            // saves itself, so its own Save makes the copies and logs. The batch path is then
            // skipped.
            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("CustomerCustomerMap", this.forceDatabaseGroup).Count > 0)
            {
                foreach (CustomerCustomerMap cCollection in this)
                {
                    cCollection.ForceDataBaseGroup(this.forceDatabaseGroup);
                    cCollection.Save();
                }
                return;
            }

			DateTime start = DateTime.UtcNow;
	        var changeLogsList = new List<LoggingBase>();
			// Every row is logged before base.Save, while the rows are still Modified.
			foreach(CustomerCustomerMap obj in this)
			{
                obj.LogChanges(changeLogsList);

				obj.SetSearchText();
			}

			base.Save();

	       if (changeLogsList.Count > 0)
	            DataLog.ProcessLog(changeLogsList);

			DateTime end = DateTime.UtcNow;
            // The row count is the collection's Count.
            CustomerCustomerMap.LogDatabasePerformance(start, end, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
		}
	}
}
