/*
 * Entity for one ExtraChargeItemTypeList row that keeps copies of the row in other database groups
 * and records a per-field change log for edits. Save decides which groups need a copy, saves this
 * row between change logging and timing, and then saves the copies, giving inserted copies the key
 * the first insert produced. LogChanges compares five non-key columns with their loaded values,
 * and AddChangeLog turns each difference into a DataChangeLogger entry, which Save passes to
 * DataAccess.DataLog after base.Save. Copies are built with lookForOtherTablesToSave cleared, so
 * their own Save goes straight to base.Save.
 */
using System;
using System.Collections.Generic;
using DataAccess;

namespace BusinessObjects
{
	[System.Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("ExtraChargeItemTypeList")]
	public class ExtraChargeItemTypeList : esExtraChargeItemTypeList
	{
		/// <summary>
		/// Set false only on copies built by Save, where it turns Save into a plain base.Save.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ExtraChargeItemTypeList()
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
			return new ExtraChargeItemTypeList();
		}

		public override T Clone<T>()
		{
			// The copy's key stays unset; Save sets it for inserted copies once this row has one.
			T Object = System.Activator.CreateInstance<T>();
			
			// Only the key column IdExtraChargeItemTypeList is skipped; IdExtraChargeType
			// and IdItemType are copied like every other column.
			foreach (string _Key in this.GetCurrentListOfColumns())
			{
				//Do not overwrite Id column
				if (!string.Equals(_Key, "IdExtraChargeItemTypeList", StringComparison.OrdinalIgnoreCase))
				{
					object obj = this.GetColumn(_Key);
					((EntitySpaces.Core.esEntity)Object).SetColumn(_Key, obj);
				}
			}
			
			return Object;
		}

		/// <summary>
		/// Copies the same non-key columns into an existing entity, leaving its key column
		/// as it was.
		/// </summary>
		public void Clone(EntitySpaces.Core.esEntity entity)
		{
			foreach (string _Key in this.GetCurrentListOfColumns())
			{
				//Do not overwrite Id column
				if (!string.Equals(_Key, "IdExtraChargeItemTypeList", StringComparison.OrdinalIgnoreCase))
				{
					object obj = this.GetColumn(_Key);
					entity.SetColumn(_Key, obj);
				}
			}
		}

		public override void Save()
		{
			// Picks the connection for this table and the entity's forced group before any other
			// database work.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, base.forceDatabaseGroup, "ExtraChargeItemTypeList", "Save");
			// Captured before base.Save, because the final loop must know whether this call
			// inserted the row.
			bool IsForceInsert = (RowState == EntitySpaces.Interfaces.esDataRowState.Added);
			List<ExtraChargeItemTypeList> sameTableList = new List<ExtraChargeItemTypeList>();
			if (lookForOtherTablesToSave)
			{
				// When no other groups are listed, the loop adds nothing and only this row is
				// saved.
				foreach (int DataBaseGroupNumber in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ExtraChargeItemTypeList", base.forceDatabaseGroup))
				{
					// An edited row is loaded from each other group; when it is missing there and
					// the group is not 0, it is inserted as a copy with the same key; group 0
					// then gets no copy.
					if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						ExtraChargeItemTypeList sameEntity = new ExtraChargeItemTypeList();
						sameEntity.ForceDataBaseGroup(DataBaseGroupNumber);
						// LoadByPrimaryKey fills sameEntity when the row is found, so an existing
						// row is updated in place.
						if (sameEntity.LoadByPrimaryKey(IdExtraChargeItemTypeList) == false)
						{
							if (DataBaseGroupNumber == 0) continue;
							sameEntity = this.Clone<ExtraChargeItemTypeList>();
							sameEntity.IdExtraChargeItemTypeList = IdExtraChargeItemTypeList;
							// Auto-increment is turned off so the insert writes this key instead
							// of letting the database choose one.
							sameEntity.Meta.Columns.FindByColumnName("IdExtraChargeItemTypeList").IsAutoIncrement = false;
							sameEntity.ForceDataBaseGroup(DataBaseGroupNumber);
							sameEntity.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						// Stops the copy's own Save from looking for further groups.
						sameEntity.lookForOtherTablesToSave = false;
						// Overwrites the copy with the current values; only the key column
						// keeps whatever the copy already holds.
						this.Clone(sameEntity);
						sameTableList.Add(sameEntity);
					}
					else if (RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// A new row's copy has no key yet; the final loop gives it one.
						ExtraChargeItemTypeList sameEntity = this.Clone<ExtraChargeItemTypeList>();
						sameEntity.ForceDataBaseGroup(DataBaseGroupNumber);
						sameEntity.lookForOtherTablesToSave = false;
						sameTableList.Add(sameEntity);
					}
				}
			}
			else
			{
				// Copies take this path: a plain save with no change logging, no timing and no
				// further copies.
				base.Save();
				return;
			}

			// The timed span covers LogChanges, SetSearchText and base.Save.
			System.DateTime StartQuery = System.DateTime.UtcNow;
			List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
			LogChanges(changeLogsList);
			SetSearchText();
			base.Save();
			// Reached only after base.Save returns, so a save that throws writes no change
			// entries.
			if (changeLogsList.Count > 0)
				DataAccess.DataLog.ProcessLog(changeLogsList);

			System.DateTime EndQuery = System.DateTime.UtcNow;
			LogDatabasePerformance(StartQuery, EndQuery, DataAccess.QueryTypes.Save, 1, ((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)this.Query).es.LastQuery);

			foreach (ExtraChargeItemTypeList sameEntity in sameTableList)
			{
				// Example: if base.Save inserted this row as key 42, each copy is set to key 42
				// with auto-increment off and inserted with that key in its group. For an edit,
				// the copies already hold the key.
				if(IsForceInsert)
				{
					sameEntity.IdExtraChargeItemTypeList = IdExtraChargeItemTypeList;
					sameEntity.Meta.Columns.FindByColumnName("IdExtraChargeItemTypeList").IsAutoIncrement = false;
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
			// The match is case-sensitive, and any column not listed gives an empty string.
			switch (columnName)
			{
				case "IdExtraChargeItemTypeList":
					return "System.Int64";
				case "IdExtraChargeType":
					return "System.Int64";
				case "IdItemType":
					return "System.Int64";
				case "ExtraChargeItemTypeCreated":
					return "System.DateTime";
				case "ExtraChargeItemTypeCreatedIdUser":
					return "System.Int64";
				case "ExtraChargeItemTypeStatus":
					return "System.Int32";
				default:
					return "";
			}
		}

		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			// Only edits are logged; inserts and deletes add no entries. Each of the five non-key
			// columns is checked the same way: the loaded value and the current value from str are
			// compared as strings, and a difference adds one entry through AddChangeLog. When
			// either side is null, no entry is added, so a change from or to null is not logged.
			if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				object orginalValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInformation = string.Empty;

				orginalValue = base.GetOriginalColumnValue("IdExtraChargeType");
				currentValue = str.IdExtraChargeType;
				dataType = "System.Int64";
				dataTypeExtraInformation = string.Empty;

				// Example: an original value of 7 and a current value of "9" differ as strings, so
				// an entry with old "7", new "9" and type System.Int64 is added.
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string strOriginalValue = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string extraInfo = "";
					string columnName = "IdExtraChargeType";
					string overrideColumnName = "";
					this.AddChangeLog(strOriginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInformation, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = base.GetOriginalColumnValue("IdItemType");
				currentValue = str.IdItemType;
				dataType = "System.Int64";
				dataTypeExtraInformation = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string strOriginalValue = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string extraInfo = "";
					string columnName = "IdItemType";
					string overrideColumnName = "";
					this.AddChangeLog(strOriginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInformation, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = base.GetOriginalColumnValue("ExtraChargeItemTypeCreated");
				currentValue = str.ExtraChargeItemTypeCreated;
				dataType = "System.DateTime";
				dataTypeExtraInformation = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string strOriginalValue = Convert.ToString(orginalValue);
					// Dates are logged as tick counts on both sides, so the entry holds the full
					// value rather than its text form.
					if (orginalValue is System.DateTime)
					{
						DateTime dtOriginal = (System.DateTime)orginalValue;
						strOriginalValue = dtOriginal.Ticks.ToString();
						// The current side is taken from the typed property, not from str, so both
						// sides use the same tick form.
						currentValue = ExtraChargeItemTypeCreated.Ticks.ToString();
					}
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string extraInfo = "";
					string columnName = "ExtraChargeItemTypeCreated";
					string overrideColumnName = "";
					this.AddChangeLog(strOriginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInformation, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = base.GetOriginalColumnValue("ExtraChargeItemTypeCreatedIdUser");
				currentValue = str.ExtraChargeItemTypeCreatedIdUser;
				dataType = "System.Int64";
				dataTypeExtraInformation = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string strOriginalValue = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string extraInfo = "";
					string columnName = "ExtraChargeItemTypeCreatedIdUser";
					string overrideColumnName = "";
					this.AddChangeLog(strOriginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInformation, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = base.GetOriginalColumnValue("ExtraChargeItemTypeStatus");
				currentValue = str.ExtraChargeItemTypeStatus;
				dataType = "System.Int32";
				dataTypeExtraInformation = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string strOriginalValue = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string extraInfo = "";
					string columnName = "ExtraChargeItemTypeStatus";
					string overrideColumnName = "";
					this.AddChangeLog(strOriginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInformation, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
			}
		}

		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			// Adds one DataChangeLogger per changed column, tagged with this row's key and the
			// table name. overrideColumnName becomes the display field name, and LogChanges passes
			// empty strings for the lookup, enum and extra-info values.
			changeLogsList.Add(new DataAccess.DataChangeLogger { Id = this.IdExtraChargeItemTypeList, DataSetname = "ExtraChargeItemTypeList", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange});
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
				DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("ExtraChargeItemTypeList", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch { }
		}

		/// <summary>
		/// Deletes by key without loading the row: AcceptChanges makes the new entity unchanged so
		/// MarkAsDeleted can mark it. Save builds copies only for Added or Modified rows, so the
		/// delete reaches no other group.
		/// </summary>
		public static void Delete(System.Int64 idExtraChargeItemTypeList)
		{
			var entity = new ExtraChargeItemTypeList
				{
					IdExtraChargeItemTypeList = idExtraChargeItemTypeList
				};
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same steps as the one-argument Delete, but the save goes through the base Save overload
		/// that takes sqlAccessType.
		/// </summary>
		public static void Delete(System.Int64 idExtraChargeItemTypeList, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			var entity = new ExtraChargeItemTypeList
				{
					IdExtraChargeItemTypeList = idExtraChargeItemTypeList
				};
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

	}
}
