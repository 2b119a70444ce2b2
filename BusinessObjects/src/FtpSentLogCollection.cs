/*
 * Holds a set of FtpSentLog rows. When the table is mirrored to other groups, Save passes each row
 * to FtpSentLog.Save; otherwise it batch-saves them with change and performance logging.
 * FindByPrimaryKey searches only loaded rows, and LoadFromSql loads from raw SQL text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("FtpSentLogCollection")]
	public class FtpSentLogCollection : esFtpSentLogCollection, IEnumerable<FtpSentLog>
	{	
		public FtpSentLogCollection()
		{

		}

		public FtpSentLog FindByPrimaryKey(Int64 idFtpSentLog)
		{
			// Returns null when no loaded row matches, and throws if more than one does.
			return this.SingleOrDefault(e => e.IdFtpSentLog == idFtpSentLog);
		}

		public bool LoadFromSql(string sql)
		{
			return Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

		#region Save

		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FtpSentLog", "Save");

			List<int> otherGroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("FtpSentLog", forceDatabaseGroup);

			// Each row's own Save mirrors and logs, so there is no batch save here; rows first
			// take the collection's group.
			if (otherGroupNumbers.Count > 0)
			{
				foreach (FtpSentLog entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
					entity.Save();
				}
			}
			else
			{
				// Change logs are gathered from all rows before base.Save and processed after it,
				// and performance is logged once with Count rows.
				DateTime startQueryTime = DateTime.UtcNow;

				// Log Changes
				List<LoggingBase> changeLogsList = new List<LoggingBase>();
				foreach (FtpSentLog entity in this)
				{
					entity.LogChanges(changeLogsList);
					entity.SetSearchText();
				}

				// Save Data
				base.Save();

				// Processs Logs
				if (changeLogsList.Count > 0)
					DataLog.ProcessLog(changeLogsList);

				DateTime endQueryTime = DateTime.UtcNow;
				FtpSentLog.LogDatabasePerformance(startQueryTime, endQueryTime, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
			}
		}

		#endregion
	}
}
