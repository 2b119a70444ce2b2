/*
 * Collection of ExportUnknownScans rows. When other database groups must receive copies, its Save
 * hands each row to the entity's own Save; otherwise it saves the whole set in one batch, with
 * change logging and one timing entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BusinessObjects
{
	[System.Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("ExportUnknownScansCollection")]
	public class ExportUnknownScansCollection : esExportUnknownScansCollection, System.Collections.Generic.IEnumerable<ExportUnknownScans>
	{
		public ExportUnknownScansCollection()
		{
		}

		public ExportUnknownScans FindByPrimaryKey(System.Int64 idExportUnknownScans)
		{
			// Returns null when no row has the key; SingleOrDefault throws if more than one row
			// does.
			return this.SingleOrDefault(e => e.IdExportUnknownScans == idExportUnknownScans);
		}

		public bool LoadFromSql(string sql)
		{
			return base.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

		public override void Save()
		{
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, base.forceDatabaseGroup, "ExportUnknownScans", "Save");
			// When any other group is listed, each row is saved on its own so it can build its own
			// copies, and this path writes no collection-level timing entry.
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ExportUnknownScans", base.forceDatabaseGroup).Count > 0)
			{
				foreach (ExportUnknownScans item in this)
				{
					item.ForceDataBaseGroup(base.forceDatabaseGroup);
					item.Save();
				}
				return;
			}

			System.DateTime StartQuery = System.DateTime.UtcNow;
			List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
			foreach (ExportUnknownScans item in this)
			{
				item.LogChanges(changeLogsList);
				item.SetSearchText();
			}

			base.Save();
			if (changeLogsList.Count > 0)
				DataAccess.DataLog.ProcessLog(changeLogsList);

			System.DateTime EndQuery = System.DateTime.UtcNow;
			// The row count logged is the number of items in the collection.
			ExportUnknownScans.LogDatabasePerformance(StartQuery, EndQuery, DataAccess.QueryTypes.Save, this.Count, ((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)this.Query).es.LastQuery);
		}

	}
}
