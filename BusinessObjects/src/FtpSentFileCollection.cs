/*
 * Holds a set of FtpSentFile rows. When the table is mirrored to other database groups, Save hands
 * each row to FtpSentFile.Save; otherwise it saves all rows in one batch with change and
 * performance logging. FindByPrimaryKey searches only rows already in memory, and LoadFromSql
 * loads rows from raw SQL text.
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
	[XmlType("FtpSentFileCollection")]
	public class FtpSentFileCollection : esFtpSentFileCollection, IEnumerable<FtpSentFile>
	{	
		public FtpSentFileCollection()
		{

		}

		public FtpSentFile FindByPrimaryKey(Int64 idFtpSentFile)
		{
			// SingleOrDefault returns null when no loaded row has the key and throws if more than
			// one does.
			return this.SingleOrDefault(e => e.IdFtpSentFile == idFtpSentFile);
		}

		public bool LoadFromSql(string sql)
		{
			return Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

		#region Save

		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FtpSentFile", "Save");

			List<int> otherGroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("FtpSentFile", forceDatabaseGroup);

			// With other groups, each row's own Save does the mirroring and logging, so no batch
			// save or collection-level logging happens here. Each row is first set to the
			// collection's group.
			if (otherGroupNumbers.Count > 0)
			{
				foreach (FtpSentFile entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
					entity.Save();
				}
			}
			else
			{
				// Batch path: change logs are gathered from every row before base.Save and
				// processed only after it returns, and performance is logged once with the
				// collection's Count as the row count.
				DateTime startQueryTime = DateTime.UtcNow;

				// Log Changes
				List<LoggingBase> changeLogsList = new List<LoggingBase>();
				foreach (FtpSentFile entity in this)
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
				FtpSentFile.LogDatabasePerformance(startQueryTime, endQueryTime, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
			}
		}

		#endregion
	}
}
