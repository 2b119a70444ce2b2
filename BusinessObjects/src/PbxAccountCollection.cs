/*
 * Loads and saves sets of PbxAccount rows. When the table is copied to other database groups, Save
 * hands each entity to its own Save, which handles the copying and logging. Otherwise the whole
 * set is saved in one batch, with change logs gathered first and a single timing entry afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Diagnostics;
using EntitySpaces.DynamicQuery;
using DataAccess;
using System.Collections;


namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates a collection of 'PbxAccount' table
	/// </summary>

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("PbxAccountCollection")]
	public class PbxAccountCollection : esPbxAccountCollection, IEnumerable<PbxAccount>
	{
		public PbxAccountCollection()
		{
		}

		public PbxAccount FindByPrimaryKey(long idPbxAccount)
		{
			// Throws if two loaded entities share the key; returns null when none match.
			return this.SingleOrDefault(e => e.IdPbxAccount == idPbxAccount);
		}

		public bool LoadFromSql(string sql)
		{
			// Runs the given SQL as raw text.
			return base.Load(esQueryType.Text, sql);
		}

		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "PbxAccount", "Save");

			// Saving one by one lets each entity create its copies for the other groups. The
			// collection's group is forced onto each entity first so they all target the same
			// database.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("PbxAccount", this.forceDatabaseGroup).Count > 0)
			{
				foreach (PbxAccount bo in this)
				{
					bo.ForceDataBaseGroup(this.forceDatabaseGroup);
					bo.Save();
				}

				return;
			}

			// Logging
			DateTime startQuery = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			foreach (PbxAccount bo in this)
			{
				// Changes are gathered before the batch save, while original values are still
				// available.
				bo.LogChanges(changeLogsList);
				bo.SetSearchText();
			}

			base.Save();

			if (changeLogsList.Count > 0)
				DataLog.ProcessLog(changeLogsList);

			DateTime endQuery = DateTime.UtcNow;
			// Note the object still holds the "from part" of the query, so we can get back the WHERE clause.  

			PbxAccount.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
	}
}
