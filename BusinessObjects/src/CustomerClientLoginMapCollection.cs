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
	/// Collection of CustomerClientLoginMap rows with lookup, raw SQL loading and mirroring-aware
	/// saves.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("CustomerClientLoginMapCollection")]
	public class CustomerClientLoginMapCollection : esCustomerClientLoginMapCollection 
        , IEnumerable<CustomerClientLoginMap>
		{
		public CustomerClientLoginMapCollection()
		{
		
		}

		public CustomerClientLoginMap FindByPrimaryKey(System.Int64 idCustomerClientLoginMap)
        {
			// Looks only at loaded rows. It returns null when none matches and throws on a
			// duplicate key.
			return this.SingleOrDefault(e => e.IdCustomerClientLoginMap == idCustomerClientLoginMap);
		}
		/// <summary>
		/// Loads a collection from the passed in SQL statement. The SQL statement should
		/// be fully formed and ready to execute. You can join many tables together
		/// even overlap different data stores, ie Access and SqlServer together in the same SQL.
		/// </summary>
		/// <param name="sql">The SQL to execute to fill the collection</param>
		public bool LoadFromSql(string sql)
		{
			// Executes the SQL text exactly as given, without parameters.
			return base.Load(esQueryType.SQL, sql);
		}

        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "CustomerClientLoginMap", "Save");

            // If any other group needs a copy, each row is saved individually so that the
            // row-level mirroring applies. Batch change logging and timing are skipped on that
            // path.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("CustomerClientLoginMap", this.forceDatabaseGroup).Count > 0)
            {
                foreach (var row in this)
                {
                    row.ForceDataBaseGroup(this.forceDatabaseGroup);
                    row.Save();
                }
                return;
            }

            DateTime startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            foreach (var row in this)
            {
                // Logs are collected before base.Save, while the original values still exist.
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
            // The row count logged is the size of the whole collection, not the number of changed
            // rows.
            CustomerClientLoginMap.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
	}
}
