/*
 * Entity for one ExportUnknownScans row whose Save writes the row to its own database group and
 * repeats the write in each other group that SessionData.IfCommonSavetoOtherGroupNumbers lists for
 * this table. Save builds copies with the two Clone methods, saves this row, and only then saves
 * the copies, because an inserted copy needs the key the first insert produced. The
 * lookForOtherTablesToSave flag is cleared on every copy, so a copy's Save goes straight to
 * base.Save.
 */
using System;
using System.Collections.Generic;
using DataAccess;

namespace BusinessObjects
{
	[System.Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("ExportUnknownScans")]
	public class ExportUnknownScans : esExportUnknownScans
	{
		/// <summary>
		/// Save clears this on each copy it builds; while it is true, Save looks for other groups
		/// to copy to.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ExportUnknownScans()
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new ExportUnknownScans();
		}

		/// <summary>
		/// The new object's key is left unset, and for an inserted copy Save fills it in after this
		/// row is saved.
		/// </summary>
		public override T Clone<T>()
		{
			T Object = System.Activator.CreateInstance<T>();
			
			// Only the key column is skipped; foreign keys such as IdScanEvent and IdExportRule
			// are copied.
			foreach (string _Key in this.GetCurrentListOfColumns())
			{
				//Do not overwrite Id column
				if (!_Key.Equals("IdExportUnknownScans", StringComparison.OrdinalIgnoreCase))
				{
					object obj = this.GetColumn(_Key);
					((EntitySpaces.Core.esEntity)Object).SetColumn(_Key, obj);
				}
			}
			
			return Object;
		}

		/// <summary>
		/// Copies the non-id columns into an existing entity, leaving its key and every
		/// "id"-prefixed column as they were.
		/// </summary>
		public void Clone(EntitySpaces.Core.esEntity entity)
		{
			foreach (string _Key in this.GetCurrentListOfColumns())
			{
				//Do not overwrite Id column
				if (!_Key.ToLower().StartsWith("id"))
				{
					object obj = this.GetColumn(_Key);
					entity.SetColumn(_Key, obj);
				}
			}
		}

		public override void Save()
		{
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, base.forceDatabaseGroup, "ExportUnknownScans", "Save");
			// Read before base.Save so the loop at the end still knows this call was an insert.
			bool IsForceInsert = (RowState == EntitySpaces.Interfaces.esDataRowState.Added);
			List<ExportUnknownScans> sameTableList = new List<ExportUnknownScans>();
			if (lookForOtherTablesToSave)
			{
				foreach (int DataBaseGroupNumber in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ExportUnknownScans", base.forceDatabaseGroup))
				{
					if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						ExportUnknownScans sameEntity = new ExportUnknownScans();
						sameEntity.ForceDataBaseGroup(DataBaseGroupNumber);
						// When no row with this key exists in a non-zero group, a copy is built
						// with this key, auto-increment off and state Added, so that it is
						// inserted there.
						if (sameEntity.LoadByPrimaryKey(IdExportUnknownScans) == false && DataBaseGroupNumber != 0)
						{
							sameEntity = this.Clone<ExportUnknownScans>();
							sameEntity.IdExportUnknownScans = IdExportUnknownScans;
							sameEntity.Meta.Columns.FindByColumnName("IdExportUnknownScans").IsAutoIncrement = false;
							sameEntity.ForceDataBaseGroup(DataBaseGroupNumber);
							sameEntity.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						sameEntity.lookForOtherTablesToSave = false;
						this.Clone(sameEntity);
						sameTableList.Add(sameEntity);
					}
					else if (RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// A new row has no key yet; the copy gets one in the final loop.
						ExportUnknownScans sameEntity = this.Clone<ExportUnknownScans>();
						sameEntity.ForceDataBaseGroup(DataBaseGroupNumber);
						sameEntity.lookForOtherTablesToSave = false;
						sameTableList.Add(sameEntity);
					}
				}
			}
			else
			{
				// Copies take this path: a plain save with no logging and no further copies.
				base.Save();
				return;
			}

			// The timed span covers LogChanges, SetSearchText and base.Save.
			System.DateTime StartQuery = System.DateTime.UtcNow;
			List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
			LogChanges(changeLogsList);
			SetSearchText();
			base.Save();
			if (changeLogsList.Count > 0)
				DataAccess.DataLog.ProcessLog(changeLogsList);

			System.DateTime EndQuery = System.DateTime.UtcNow;
			LogDatabasePerformance(StartQuery, EndQuery, DataAccess.QueryTypes.Save, 1, ((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)this.Query).es.LastQuery);

			foreach (ExportUnknownScans sameEntity in sameTableList)
			{
				// Example: if base.Save inserted this row with key 42, each copy takes key 42 with
				// auto-increment off and is inserted with that key in its own group.
				if(IsForceInsert)
				{
					sameEntity.IdExportUnknownScans = IdExportUnknownScans;
					sameEntity.Meta.Columns.FindByColumnName("IdExportUnknownScans").IsAutoIncrement = false;
				}
				sameEntity.Save();
			}
		}

		internal void SetSearchText()
		{
			if (RowState != EntitySpaces.Interfaces.esDataRowState.Added && RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
				return;

			string strText = string.Empty;
		}

		public string GetColumnType(string columnName)
		{
			// The match is case-sensitive, and an unknown column name gives an empty string.
			switch (columnName)
			{
				case "IdExportUnknownScans":
					return "System.Int64";
				case "IdScanEvent":
					return "System.Int64";
				case "IdExportRule":
					return "System.Int64";
				case "ExportUnknownScanComplete":
					return "System.Boolean";
				case "ExportUnknownScanCreatedDate":
					return "System.DateTime";
				case "ExportUnknownScanSuccessDate":
					return "System.DateTime";
				case "ExportUnknownScanCancelledReason":
					return "System.String";

				default:
					return "";
			}
		}

		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				object orginalValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInformation = string.Empty;
			}
		}

		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{

		}

		/// <summary>
		/// Logs only when performance logging is enabled and treats a null query text as empty. Any
		/// exception is caught and dropped, so logging cannot fail the save that called it.
		/// </summary>
		internal static void LogDatabasePerformance(System.DateTime startQuery, System.DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled == false)
					return;

				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("ExportUnknownScans", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch { }
		}

		/// <summary>
		/// Deletes by key without loading the row: AcceptChanges makes the new entity unchanged so
		/// that MarkAsDeleted can mark it. Save builds copies only for Added or Modified rows, so
		/// the delete reaches no other group.
		/// </summary>
		public static void Delete(System.Int64 idExportUnknownScans)
		{
			var entity = new ExportUnknownScans
				{
					IdExportUnknownScans = idExportUnknownScans
				};
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		public static void Delete(System.Int64 idExportUnknownScans, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			var entity = new ExportUnknownScans
				{
					IdExportUnknownScans = idExportUnknownScans
				};
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

	}
}
