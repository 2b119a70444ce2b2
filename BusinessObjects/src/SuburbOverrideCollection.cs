/*
 * Holds a set of SuburbOverride rows and saves them through a connection chosen from session data.
 * If other database groups share the table, every row runs its own Save so that the entity can
 * copy itself across. Otherwise the collection gathers change entries from all rows, saves them in
 * one base call, and then processes the entries and a timing record sized by the collection's
 * Count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Collections;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("SuburbOverrideCollection")]
	public class SuburbOverrideCollection : esSuburbOverrideCollection, IEnumerable<SuburbOverride>
	{
		public SuburbOverrideCollection()
		{
		}

		/// <summary>
		/// SingleOrDefault gives null when the key is absent and throws InvalidOperationException
		/// when two rows share it.
		/// </summary>
		public SuburbOverride FindByPrimaryKey(Int64 idSuburbOverride)
		{
			return this.SingleOrDefault(e => e.IdSuburbOverride == idSuburbOverride);
		}

		public Boolean LoadFromSql(String sql)
		{
			// Sends the SQL text to Load unchanged as a raw query and returns Load's success flag.
			return this.Load(esQueryType.SQL, sql);
		}

		/// <summary>
		/// Saves a collection of SuburbOverride.
		/// This routine will take the current state of the object and push it to the backend.
		/// </summary>
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "SuburbOverride", "Save");

			List<Int32> lstOtherTablesExtra = SessionData.IfCommonSavetoOtherGroupNumbers("SuburbOverride", this.forceDatabaseGroup);  // Check for common database group settings across all code table classes
			// When this path is taken, the collection adds no logs itself; each row's Save handles
			// logging and copying.
			if (lstOtherTablesExtra.Count > 0)
			{
				foreach (SuburbOverride objSuburbOverride in this)
				{
					objSuburbOverride.ForceDataBaseGroup(this.forceDatabaseGroup);
					objSuburbOverride.Save();
				}
				return;
			}

			DateTime queryStartTime = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			foreach (SuburbOverride objSuburbOverride in this)
			{
				objSuburbOverride.LogChanges(changeLogsList);
				objSuburbOverride.SetSearchText();
			}
			// Entries were collected before this call and are processed only after it returns, so
			// a save that throws logs nothing.
			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			DateTime queryEndTime = DateTime.UtcNow;
			SuburbOverride.LogDatabasePerformance(queryStartTime, queryEndTime, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
		}
	}
}
