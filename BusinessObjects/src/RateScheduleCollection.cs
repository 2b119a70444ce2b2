using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Linq;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{

	[Serializable]
	[XmlType("RateScheduleCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class RateScheduleCollection : esRateScheduleCollection, IEnumerable<RateSchedule>
	{
		#region FindByPrimaryKey
		/// <summary>
		/// Finds the RateSchedule in this collection that has the given primary key, or null if there is none.
		/// </summary>
		/// <param name="idRateSchedule">idRateSchedule</param>
		public RateSchedule FindByPrimaryKey(long idRateSchedule)
		{
			return this.SingleOrDefault(e => e.IdRateSchedule == idRateSchedule);
		}
		#endregion
		
		#region LoadFromSql
		/// <summary>
		/// Loads a <see cref="RateScheduleCollection"/> collection from the database by specifying the SELECT statement.
		/// </summary>
		/// <param name="sql">Specifies the select statement.</param>
		/// <returns><see cref="bool"/></returns>
		public bool LoadFromSql(string sql)
		{
			return base.Load(esQueryType.SQL, sql);
		}
		#endregion
		
		#region Save Override
		/// <summary>
		/// Save the Collection
		/// </summary>
		public override void Save()
		{
			// The connection name is set before the branch so both the per-entity path and the
			// batch path start from the same database group.
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateSchedule", "Save");
			// When other database groups are configured, each entity is saved on its own so that
			// its Save can copy the row to those groups; the batch path below would skip that
			// copying.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("RateSchedule", forceDatabaseGroup).Count > 0)
			{
				foreach (var entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
					entity.Save();
				}
				// Returns early so the batch save, change logging and timing below do not run a
				// second time for the same rows.
				return;
			}
			var queryDateTime = DateTime.UtcNow;
			var changeLogsList = new List<LoggingBase>();
			foreach (RateSchedule entity in this)
			{
				// Changes are collected before base.Save(), because after the save the original
				// column values are no longer available to compare.
				entity.LogChanges(changeLogsList);
				entity.SetSearchText();
			}
			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			
			var queryDateTimeEnd = DateTime.UtcNow;
			// Timing covers the save and the processing of the change log, and reports the
			// collection count as the row count.
			RateSchedule.LogDatabasePerformance(queryDateTime, queryDateTimeEnd, QueryTypes.Save,  this.Count, this.Query.es.LastQuery);
		}
		#endregion
	}
}
