/*
 * Holds ScanMappingRule rows and saves them. Both save paths refresh each row's checksum before
 * writing: the two-argument override does it directly, and the per-row path gets it from
 * ScanMappingRule.Save. When other database groups are set up, each rule is saved on its own so it
 * can copy itself to those groups. Otherwise changes are logged, the batch is saved once, and the
 * logs and timing follow.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("ScanMappingRuleCollection")]
	public class ScanMappingRuleCollection : esScanMappingRuleCollection, IEnumerable<ScanMappingRule>
	{
		public ScanMappingRuleCollection()
		{
		}
		
        /// <summary>
        /// Every row's checksum is recomputed before the base write, so rows saved through this
        /// overload carry values that match their fields.
        /// </summary>
        public override void Save(esSqlAccessType sqlAccessType, bool continueUpdateOnError)
        {
			foreach (ScanMappingRule scanMappingRule in this)
			{
				//Handle Custom Save
				//-------------------------------------------------------------------
				ScanMappingRule.CalcScanMappingRuleCrc(scanMappingRule);
				//-------------------------------------------------------------------
			}

            base.Save(sqlAccessType, continueUpdateOnError);
        }

		/// <summary>
		/// Returns null when no loaded row has this id; more than one match makes SingleOrDefault
		/// throw.
		/// </summary>
		public ScanMappingRule FindByPrimaryKey(Int64 idScanMappingRule)
		{
			return this.SingleOrDefault(e => e.IdScanMappingRule == idScanMappingRule);
		}
		

		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.SQL, sql);
		}	

		public override void Save()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ScanMappingRule", "Save");

			// Saving row by row lets each rule run its own group copying; the batch path below
			// copies nothing to other groups.
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ScanMappingRule", this.forceDatabaseGroup).Count > 0)
			{
				//Handle Custom Save
				//-------------------------------------------------------------------
				foreach (ScanMappingRule scanMappingRule in this)
				{
					scanMappingRule.ForceDataBaseGroup(this.forceDatabaseGroup);
					scanMappingRule.Save();
				}
				//-------------------------------------------------------------------
			}
			else
			{
				//Now for logging purposes lets check values

				DateTime startTime = DateTime.UtcNow;
				List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();

				// Only change logs are gathered before the save; base.Save() goes through the
				// Save(esSqlAccessType, bool) override above, which recalculates the checksums.
				foreach (ScanMappingRule scanMappingRule in this)
				{
					scanMappingRule.LogChanges(changeLogsList);
					scanMappingRule.SetSearchText();
				}

				base.Save(); //Save

				//Log it if there are changes
				if (changeLogsList.Count > 0)
				{
					DataAccess.DataLog.ProcessLog(changeLogsList);
				}

				DateTime endTime = DateTime.UtcNow;

				ScanMappingRule.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Save, this.Count, ((ScanMappingRuleQuery)this.Query).es.LastQuery);
			}
		}
	}
}
