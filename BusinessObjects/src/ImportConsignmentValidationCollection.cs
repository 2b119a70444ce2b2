/*
 * Collection of ImportConsignmentValidation rows with a key lookup, a raw SQL loader and a Save
 * that takes one of two paths. When other database groups are set for this table, each entity is
 * saved on its own through the entity Save, which handles copies and logging. Otherwise all rows
 * are change-logged, saved in one base.Save and recorded as a single performance entry with the
 * collection's count.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;

using System.Linq;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("ImportConsignmentValidationCollection")]
	public class ImportConsignmentValidationCollection : esImportConsignmentValidationCollection, IEnumerable<ImportConsignmentValidation>
	{
		public ImportConsignmentValidationCollection()
		{
		}

		/// <summary>
		/// Searches loaded rows only; returns null when none match and throws when more than one
		/// does, as SingleOrDefault does.
		/// </summary>
		public ImportConsignmentValidation FindByPrimaryKey(long idImportValidation)
		{
			return this.SingleOrDefault(e => e.IdImportValidation == idImportValidation);
		}

		public bool LoadFromSql(string sql)
		{
			return Load(esQueryType.Text, sql);
		}

		public override void Save()
		{
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1,
				forceDatabaseGroup,
				"ImportConsignmentValidation",
				"Save");

			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers(
				"ImportConsignmentValidation",
				forceDatabaseGroup).Count > 0)
			{
				// Each entity is forced to the collection's group before its own Save, so the
				// per-row copy and key logic runs for every entity.
				foreach (ImportConsignmentValidation entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
					entity.Save();
				}
			}
			else
			{
				DateTime startTime = DateTime.UtcNow;
				List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();

				foreach (ImportConsignmentValidation entity in this)
				{
					entity.LogChanges(changeLogsList);
					entity.SetSearchText();
				}

				base.Save();

				if (changeLogsList.Count > 0)
					DataAccess.DataLog.ProcessLog(changeLogsList);

				DateTime endTime = DateTime.UtcNow;
				ImportConsignmentValidation.LogDatabasePerformance(
					startTime,
					endTime,
					DataAccess.QueryTypes.Save,
					this.Count,
					this.Query.es.LastQuery);
			}
		}
	}
}
