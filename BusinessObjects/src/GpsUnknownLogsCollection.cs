using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Collections;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{	
	/// <summary>
	/// Collection of unknown-message rows; Save picks between per-item saves and one batched save.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("GpsUnknownLogsCollection")]
	public class GpsUnknownLogsCollection : esGpsUnknownLogsCollection, IEnumerable<GpsUnknownLogs>
	{
		public GpsUnknownLogsCollection()
		{

		}

		public GpsUnknownLogs FindByPrimaryKey(Int64 idGpsUnknownLogs)
		{
			// Throws if two loaded items share the key; returns null if none match.
			return this.SingleOrDefault(e => e.IdGpsUnknownLogs == idGpsUnknownLogs);
		}

		/// <summary>
		/// Loads a collection based on an SQL statement that returns all fields in the order specified.
		/// </summary>
		/// <remarks>
		/// Because this method requires an SQL statement that returns all fields, theoretically it could be used 
		/// against any table.
		/// <para></para><para></para>
		/// All Load methods call this one. This method calls the overridable virtual method InitQuery. If you override this 
		/// method you can change the behavior of all the Load methods.
		/// <para></para><para></para>
		/// You have full control over the connection. The Query object has Connection property and 
		/// the Connection object has ConnectionString property. 
		/// <para></para><para></para>
		/// Nullable properties: If any of the fields in your Entity are mapped to nullable properties, your SQL 
		/// should return NULL for those fields when they IsNull(field) in your table.
		/// </remarks>
		/// <param name="sql">An SQL SELECT statement that returns all columns from the View.</param>
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.Text, sql as String);
		} 

		/// <summary>
        /// saves the local collection, or each item on its own when other database groups are configured for this table
        /// </summary>
        public override void Save()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "GpsUnknownLogs", "Save");

            // With other groups configured, each item saves itself so it can be copied; no
            // collection-level timing is logged then.
            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("GpsUnknownLogs", this.forceDatabaseGroup).Count > 0)
            {
                foreach (GpsUnknownLogs i in this)
                {
                    // All items are forced onto the collection's group before saving.
                    i.ForceDataBaseGroup(this.forceDatabaseGroup);
                    i.Save();
                }
            }
            else
            {
                DateTime loggingDateTimeNow = DateTime.UtcNow;

                List<DataAccess.LoggingBase> changeLogsList = new List<LoggingBase>();

                foreach (GpsUnknownLogs i in this)
                {
				i.LogChanges(changeLogsList);
				i.SetSearchText();

                }

                // save to collection
                base.Save();

                if (changeLogsList.Count > 0)
                    DataLog.ProcessLog(changeLogsList);

                DateTime loggingDateTimeNowAfter = DateTime.UtcNow;
                // Logs the collection count as the row count, including rows that did not change.
                GpsUnknownLogs.LogDatabasePerformance(loggingDateTimeNow, loggingDateTimeNowAfter, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
            }
        }
	}
}
