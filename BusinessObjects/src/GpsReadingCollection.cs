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
	/// Collection of readings; its Save decides between per-item saves and one batched save.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("GpsReadingCollection")]
	public class GpsReadingCollection : esGpsReadingCollection, IEnumerable<GpsReading>
	{
		public GpsReadingCollection()
		{

		}

		public GpsReading FindByPrimaryKey(Int64 idGpsReading)
		{
			// SingleOrDefault throws if more than one loaded item has the same key, and returns
			// null if none does.
			return this.SingleOrDefault(e => e.IdGpsReading == idGpsReading);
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
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "GpsReading", "Save");

            // When copies to other groups are configured, each item saves on its own so each can
            // be copied; the collection then writes no timing log of its own.
            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("GpsReading", this.forceDatabaseGroup).Count > 0)
            {
                foreach (GpsReading i in this)
                {
                    // Each item is forced onto the collection's group so all rows start from the
                    // same group.
                    i.ForceDataBaseGroup(this.forceDatabaseGroup);
                    i.Save();
                }
            }
            else
            {
                DateTime loggingDateTimeNow = DateTime.UtcNow;

                List<DataAccess.LoggingBase> changeLogsList = new List<LoggingBase>();

                foreach (GpsReading i in this)
                {
				i.LogChanges(changeLogsList);
				i.SetSearchText();

                }

                // save to collection
                base.Save();

                if (changeLogsList.Count > 0)
                    DataLog.ProcessLog(changeLogsList);

                DateTime loggingDateTimeNowAfter = DateTime.UtcNow;
                // The row count logged is the number of items in the collection, not the number
                // actually written.
                GpsReading.LogDatabasePerformance(loggingDateTimeNow, loggingDateTimeNowAfter, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
            }
        }
	}
}
