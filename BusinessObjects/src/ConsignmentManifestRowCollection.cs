using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Collection of manifest rows. Saving fans out per entity when other database groups are
	/// configured.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("ConsignmentManifestRowCollection")]
	public class ConsignmentManifestRowCollection : esConsignmentManifestRowCollection, IEnumerable<ConsignmentManifestRow>
	{
		public ConsignmentManifestRowCollection()
		{
		}

		public ConsignmentManifestRow FindByPrimaryKey(long idConsignmentManifestRow)
		{
			// SingleOrDefault throws if two loaded rows share the key.
			return this.SingleOrDefault(e => e.IdConsignmentManifestRow == idConsignmentManifestRow);
		}

		public bool LoadFromSql(string sql)
		{
			return base.Load(EntitySpaces.DynamicQuery.esQueryType.Text, sql);
		}

		/// <summary>
		/// Saves the collection, does Inserts, Updates or Deletes as needed
		/// </summary>
		public override void Save()
		{
			// ***
			// - Make sure this collection saves only to connections string specified
			// ***
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentManifestRow", "Save");  
				
			// When other groups are configured, each entity saves on its own so it can be copied.
			// This gives up the batched save and the collection-level performance log.
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentManifestRow", forceDatabaseGroup).Count > 0)
			{
				// Only use a foreach step if there is another common database to save to
				foreach(ConsignmentManifestRow entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
					entity.Save();
				}
			}
			else
			{
				//Starting logging 
				DateTime startQuery =  DateTime.UtcNow; 
				List<LoggingBase> changeLogsList = new List<LoggingBase>();
				
				// Optamize for the 99% case, where we are NOT using a connection group
				// Next two lines are processed in .Save called below, but need to be processed now Because
				// of auditTrialLog
				foreach(ConsignmentManifestRow entity in this)
				{
					entity.LogChanges(changeLogsList);
					entity.SetSearchText();  // Add the auto search text column, this is used in Quick Search Features
				}

                base.Save();

                if (changeLogsList.Count > 0)
                    DataAccess.DataLog.ProcessLog(changeLogsList);

			    DateTime endQuery =  DateTime.UtcNow;
				//Logging the Database Performance
                ConsignmentManifestRow.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
			}
			
		}
	}
}
