/*
 * Holds a set of ScanEvent rows and saves them either one at a time or as a single batch. When
 * other database groups are set up for ScanEvent, each row is given this collection's group and
 * saved on its own. Otherwise change logs are gathered first, the batch is saved, and the logs and
 * timing are written afterwards.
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
	[XmlType("ScanEventCollection")]
	public class ScanEventCollection : esScanEventCollection, IEnumerable<ScanEvent>
	{
		public ScanEventCollection()
		{
		}
		
		/// <summary>
		/// Returns null when no loaded row has this id; SingleOrDefault throws if more than one row
		/// does.
		/// </summary>
		public ScanEvent FindByPrimaryKey(Int64 idScanEvent)
		{
			return this.SingleOrDefault(e => e.IdScanEvent == idScanEvent);
		}
		

		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.SQL, sql);
		}	

		public override void Save()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ScanEvent", "Save");

			// A non-empty list of other groups means each row saves itself and handles its own
			// copying.
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ScanEvent", this.forceDatabaseGroup).Count > 0)
			{
				//Handle Custom Save
				//-------------------------------------------------------------------
				foreach (ScanEvent scanEvent in this)
				{
					scanEvent.ForceDataBaseGroup(this.forceDatabaseGroup);
					scanEvent.Save();
				}
				//-------------------------------------------------------------------
			}
			else
			{
				//Now for logging purposes lets check values

				DateTime startTime = DateTime.UtcNow;
				List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();

				foreach (ScanEvent scanEvent in this)
				{
					scanEvent.LogChanges(changeLogsList);
					scanEvent.SetSearchText();
				}

				base.Save(); //Save

				//Log it if there are changes
				if (changeLogsList.Count > 0)
				{
					DataAccess.DataLog.ProcessLog(changeLogsList);
				}

				DateTime endTime = DateTime.UtcNow;

				ScanEvent.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Save, this.Count, ((ScanEventQuery)this.Query).es.LastQuery);
			}
		}
	}
}
