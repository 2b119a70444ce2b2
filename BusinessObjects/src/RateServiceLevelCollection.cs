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
	[XmlType("RateServiceLevelCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class RateServiceLevelCollection : esRateServiceLevelCollection, IEnumerable<RateServiceLevel>
	{
		#region FindByPrimaryKey
		/// <summary>
		/// Finds the RateServiceLevel in this collection that has the given primary key, or null if there is none.
		/// </summary>
		/// <param name="idRateServiceLevel">idRateServiceLevel</param>
		public RateServiceLevel FindByPrimaryKey(long idRateServiceLevel)
		{
			// SingleOrDefault throws if the collection holds two entities with the same key.
			return this.SingleOrDefault(e => e.IdRateServiceLevel == idRateServiceLevel);
		}
		#endregion
		
		#region LoadFromSql
		/// <summary>
		/// Loads a <see cref="RateServiceLevelCollection"/> collection from the database by specifying the SELECT statement.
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
			// batch path use the same database group.
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServiceLevel", "Save");
			// When other database groups are configured, each entity saves itself so it can copy
			// its row to those groups; the batch path would skip that.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("RateServiceLevel", forceDatabaseGroup).Count > 0)
			{
				foreach (var entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
					entity.Save();
				}
				// Returns early so the batch save, logging and timing below do not run again for
				// the same rows.
				return;
			}
			var queryDateTime = DateTime.UtcNow;
			var changeLogsList = new List<LoggingBase>();
			foreach (RateServiceLevel entity in this)
			{
				// Change logs are collected before base.Save(), while the original values can
				// still be read after it they are lost.
				entity.LogChanges(changeLogsList);
				entity.SetSearchText();
			}
			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			
			var queryDateTimeEnd = DateTime.UtcNow;
			// The row count reported is the size of the whole collection, not only the rows that
			// changed.
			RateServiceLevel.LogDatabasePerformance(queryDateTime, queryDateTimeEnd, QueryTypes.Save,  this.Count, this.Query.es.LastQuery);
		}
		#endregion
	}
}
