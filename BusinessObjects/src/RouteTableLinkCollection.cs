/*
 * Adds key lookup, raw SQL loading and a logged save to the generated RouteTableLink collection.
 * Save picks the connection for the forced group and checks whether the table is shared with other
 * groups. If it is, every item is saved through RouteTableLink.Save, which handles copying and
 * logging for each row. If not, per-item change logs are gathered, the batch is saved once, and
 * the logs and one timing entry covering all items are written.
 */
namespace BusinessObjects
{
	using System;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using System.Collections;
	using System.Diagnostics;
	using System.Xml.Serialization;
	using System.Collections.Generic;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;	


    #region RouteTableLinkCollection
    
    [Serializable]
    [XmlType("RouteTableLinkCollection")]
    [DebuggerDisplay("Count = {Count}")]
	public class RouteTableLinkCollection : esRouteTableLinkCollection, IEnumerable<RouteTableLink>
	{
		public RouteTableLinkCollection()
		{

		}

		public RouteTableLink FindByPrimaryKey(long idRouteTableLink)
		{
			// Searches only the items already loaded. It returns null when none match and throws
			// when the key appears twice.
			return System.Linq.Enumerable.SingleOrDefault(this, (e) => e.IdRouteTableLink == idRouteTableLink);
		}

		public bool LoadFromSql(string sql)
		{
			return Load(esQueryType.SQL, sql);
		}

		#region IEnumerable Conventional
        /// <summary>
        /// Save all RouteTableLink objects
		/// </summary>
		public override void Save()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTableLink", "Save");

			// The forced group is pushed onto each item so the connection each item picks matches
			// this collection's.
			if(DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("RouteTableLink", forceDatabaseGroup).Count > 0)
			{
				foreach (RouteTableLink item in this)
				{
					item.ForceDataBaseGroup(forceDatabaseGroup);
					item.Save();
				}
				return;
			}

			DateTime databasePerformanceStartQry = DateTime.UtcNow;


            List<DataAccess.LoggingBase> logsList = new List<DataAccess.LoggingBase>();
            foreach (RouteTableLink obj in this)
            {
                // Collected before base.Save, while rows are still Modified and their original
                // values remain available.
                obj.LogChanges(logsList);
				obj.SetSearchText();
            }
			base.Save();
			if (logsList.Count > 0)
			{
			    DataAccess.DataLog.ProcessLog(logsList);
			}

			DateTime databasePerformanceEndQry = DateTime.UtcNow;
			// The row count passed to the performance log is the number of items in the
			// collection, not the number actually changed.
			RouteTableLink.LogDatabasePerformance(databasePerformanceStartQry, databasePerformanceEndQry, DataAccess.QueryTypes.Save, this.Count, (Query as esDynamicQuerySerializable).es.LastQuery);
		}

        #endregion
	}
    #endregion
}
