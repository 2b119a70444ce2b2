/*
 * A collection of ZoneMaster rows with key lookup, raw SQL loading, and a save that works one of
 * two ways. When SessionData lists other database groups for the table, each row goes through
 * ZoneMaster.Save so that it replicates on its own. Otherwise all rows are logged and then written
 * in a single framework save.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("ZoneMasterCollection")]
	public class ZoneMasterCollection : esZoneMasterCollection, IEnumerable<ZoneMaster>
	{				
        
        #region Find Methods
            /// <summary>
            /// Returns null when no row matches; SingleOrDefault throws when several rows do.
            /// </summary>
            public ZoneMaster FindByPrimaryKey(long idZoneMaster)
            {
                return this.SingleOrDefault(e => e.IdZoneMaster == idZoneMaster);
            }
        #endregion

        #region Extra SqlLoading

		public bool LoadFromSql(string sql)
		{
			// Passes the SQL text unchanged to the framework loader and returns that loader's
			// result.
			return this.Load(esQueryType.SQL, sql);
		}

		#endregion

		#region SaveFilter
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this .forceDatabaseGroup, "ZoneMaster", "Save");

            List<int> otherDatabaseGroupToCheckList = SessionData.IfCommonSavetoOtherGroupNumbers("ZoneMaster", this.forceDatabaseGroup);
			if (otherDatabaseGroupToCheckList.Count > 0)
			{
				foreach (ZoneMaster o in this)
				{
					// Each row takes the collection's group, so its peers are the groups the
					// collection itself would write to.
					o.ForceDataBaseGroup(this.forceDatabaseGroup);
					o.Save();
				}
			}
			else
			{
				DateTime startQuery = DateTime.UtcNow;
				List<LoggingBase> changeLogsList = new System.Collections.Generic.List<LoggingBase>();

				foreach (ZoneMaster o in this)
				{
					o.LogChanges(changeLogsList);
					o.SetSearchText();
				}

				base.Save();

				if (changeLogsList.Count > 0)
				{
					DataLog.ProcessLog(changeLogsList);
				}

				DateTime endQuery = DateTime.UtcNow;
				// One timing entry covers the whole batch, with Count as the row count.
				ZoneMaster.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
			}

		}
		#endregion

	}
}
