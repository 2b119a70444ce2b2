/*
 * Collection counterpart of ConsignmentManifest. When other database groups are configured, its
 * Save hands each entity to that entity's own Save, so replication happens row by row. Otherwise
 * it saves the whole batch once, with the same change and performance logging the entity uses.
 */
using System;
using System.Collections;
using System.Data.Common;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using DataAccess;
using System.Data.SqlClient;

namespace BusinessObjects
{
	[Serializable]
	[XmlType("ConsignmentManifestCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class ConsignmentManifestCollection : esConsignmentManifestCollection, IEnumerable<ConsignmentManifest>
	{
		public ConsignmentManifestCollection()
		{
		}
		
		#region Custom Methods
		
		/// <summary>
		/// Uses LINQ SingleOrDefault: null when no loaded entity has the key, and an exception when
		/// more than one does.
		/// </summary>
		public ConsignmentManifest FindByPrimaryKey(long idConsignmentManifest)
		{
			return this.SingleOrDefault(e => e.IdConsignmentManifest == idConsignmentManifest);
		}
		
		/// <summary>
		/// Loads rows from raw SQL text through the base loader and returns its success flag.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return base.Load(esQueryType.SQL, sql);
		}

		public override void Save()
		{
			// Decide what connection to use, default (none)
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentManifest", "Save");
			// With other groups configured, each entity is forced to this collection's group and
			// saved on its own, so its Save builds replicas and logs. The batch save below is then
			// skipped.
			if(SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentManifest", forceDatabaseGroup).Count > 0)
			{
				foreach(ConsignmentManifest e in this)
				{
					e.ForceDataBaseGroup(forceDatabaseGroup);
					e.Save();
				}
				return;
			}

			DateTime startLogTime = DateTime.UtcNow;
			List<LoggingBase> changeLogList = new List<LoggingBase>();
			foreach(ConsignmentManifest e in this)
			{
				e.LogChanges(changeLogList);
				e.SetSearchText();
			}
			
			base.Save();
			
			if (changeLogList.Count > 0)
			{
				// Log history
				DataLog.ProcessLog(changeLogList);
			}
			DateTime endLogTime = DateTime.UtcNow;
			// Reports the collection's Count as the row count for the batch.
			ConsignmentManifest.LogDatabasePerformance(startLogTime, endLogTime, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
		#endregion			
	}

}
