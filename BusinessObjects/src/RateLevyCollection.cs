/*
 * Saves a batch of rate-levy rows. If the collection's group has other groups to copy into, each
 * row is saved on its own through RateLevy.Save to get copying and logging. Otherwise all rows are
 * logged, saved in one base save and timed as a single query covering Count rows.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Collections;
using System.Data.SqlClient;
using System.Linq;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlTypeAttribute("RateLevyCollection")]
	public class RateLevyCollection : esRateLevyCollection, IEnumerable<BusinessObjects.RateLevy>
	{
		public RateLevyCollection()
		{

		}

		/// <summary>
		/// Returns null when no row has the key, and SingleOrDefault throws if two rows share it.
		/// </summary>
		public RateLevy FindByPrimaryKey(Int64 idRateLevy) {
			return this.SingleOrDefault<RateLevy>(e => e.IdRateLevy == idRateLevy);
		}

		/// <summary>
		/// Runs the text as a raw SQL query and returns the result of Load.
		/// </summary>
		public bool LoadFromSql(string sql) 
		{
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.Text, sql);
		}

		public override void Save() {
			int forceDatabaseGroup = this.forceDatabaseGroup;
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateLevy", "Save");
			
			if (SessionData.IfCommonSavetoOtherGroupNumbers("RateLevy", forceDatabaseGroup).Count > 0) {
				foreach (RateLevy currentRow in this) {
					// Each row takes the collection's group, so its own Save connects there and
					// copies to the same other groups.
					currentRow.ForceDataBaseGroup(forceDatabaseGroup);
					currentRow.Save();
				}
			} else { 

				DateTime startQuery = DateTime.UtcNow;
				
				List<LoggingBase> changeLogsList = new List<LoggingBase>();
				//Log the changes
				foreach (RateLevy currentRow in this) {
					currentRow.LogChanges(changeLogsList);
					//Get Search Text.
					currentRow.SetSearchText();
				}
				base.Save();
				// Log the changes
				if (changeLogsList.Count > 0) {
					DataLog.ProcessLog(changeLogsList);
				}

				DateTime endQuery = DateTime.UtcNow;
								
				RateLevy.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			}

		}

	}
}
