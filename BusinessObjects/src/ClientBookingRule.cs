/*
 * Wraps the ClientBookingRule entity with a save that writes the row to its own database group and
 * then mirrors inserts and updates into every other group returned by
 * SessionData.IfCommonSavetoOtherGroupNumbers. Save first builds the mirror copies, then logs
 * field changes and query timing for the main row, saves it, and finally saves each copy. Copies
 * have lookForOtherTablesToSave turned off, so they take the plain base save path and never fan
 * out again. Clone supplies the non-key values for copies, and the static Delete helpers send a
 * key-only deletion through the same Save.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("ClientBookingRule")]
	public class ClientBookingRule : esClientBookingRule
	{
		/// <summary>
		/// Set to false on mirror copies, so their Save goes straight to base.Save and skips change
		/// logging, performance logging and any further copying.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public ClientBookingRule() { }

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		public override esEntity CreateInstance()
		{
			return new ClientBookingRule();
		}

		/// <summary>
		/// Copies every column whose lowercased name does not start with "id" into a new T, leaving
		/// both keys unset for the caller. For example, IdClient is skipped while
		/// ClientBookingTitle and ClientBookingRuleCreatedIdUser are copied. T needs a
		/// parameterless constructor for Activator and must derive from esEntity for the cast.
		/// </summary>
		public override T Clone<T>()
		{
			var item = Activator.CreateInstance<T>();
			foreach (var column in GetCurrentListOfColumns())
			{
				if (!column.ToLower().StartsWith("id"))
				{
					Object value = GetColumn(column);
					((esEntity)item).SetColumn(column, value);
				}
			}
			return item;
		}
		/// <summary>
		/// Uses the same column filter as Clone&lt;T&gt;, but overwrites the values on an existing
		/// entity, so that entity keeps its own id columns.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (var column in GetCurrentListOfColumns())
			{
				if (!column.ToLower().StartsWith("id"))
				{
					Object value = GetColumn(column);
					entity.SetColumn(column, value);
				}
			}
		}

		public override void Save()
		{
			// The connection is chosen from this object's database group before anything else, so
			// base.Save writes to that group's database.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientBookingRule", "Save");
			// Captured before base.Save because the copies are handled afterwards, and they need
			// to know whether this row was an insert whose new key must be passed on.
			var resetPrimaryKeyAutoIncrements = this.RowState == esDataRowState.Added;
			var lookAheadToOtherTables = new List<ClientBookingRule>();
			if (lookForOtherTablesToSave)
			{
				var saveToTheseDatabases = SessionData.IfCommonSavetoOtherGroupNumbers("ClientBookingRule", forceDatabaseGroup);
				foreach (int databaseNum in saveToTheseDatabases)
				{
					// For an update, the row is loaded by the same key in the other group, and the
					// current non-id values are copied onto it. If the row is missing there and
					// the group is not 0, it is inserted instead; group 0 then gets no copy.
					if (this.RowState == esDataRowState.Modified)
					{
						var workObject = new ClientBookingRule();
						workObject.ForceDataBaseGroup(databaseNum);
						if (!workObject.LoadByPrimaryKey(this.IdClientBookingRule))
						{
							if (databaseNum == 0) continue;
							workObject = this.Clone<ClientBookingRule>();
							workObject.IdClientBookingRule = this.IdClientBookingRule;
							workObject.IdClient = this.IdClient;
							// The copy must be inserted with this exact key, so the key column's
							// auto-increment flag is cleared to keep the value set just above.
							workObject.Meta.Columns.FindByColumnName("IdClientBookingRule").IsAutoIncrement = false;
							workObject.ForceDataBaseGroup(databaseNum);
							workObject.RowState = esDataRowState.Added;
						}
						workObject.lookForOtherTablesToSave = false;
						Clone(workObject);
						lookAheadToOtherTables.Add(workObject);
					}
					else
					{
						// Only Added rows get copies here; a Deleted or Unchanged row falls
						// through, so a deletion is applied to this group alone.
						if (this.RowState == esDataRowState.Added)
						{
							// The copy gets no key yet, because this row's key only exists once
							// base.Save inserts it; the key is filled in after that save.
							var workObject = this.Clone<ClientBookingRule>();
							workObject.IdClient = this.IdClient;
							workObject.ForceDataBaseGroup(databaseNum);
							workObject.lookForOtherTablesToSave = false;
							lookAheadToOtherTables.Add(workObject);
						}
					}
				}
			}
			else
			{
				base.Save();
				return;
			}
			// Timing covers change logging, base.Save and log processing, and it ends before any
			// copy is saved, so the performance entry counts one row for this group only.
			var startQuery = DateTime.UtcNow;
			var logsList = new List<LoggingBase>();
			// Changes are gathered before base.Save, while the row still reads Modified; for Added
			// or Deleted rows nothing is logged.
			LogChanges(logsList);
			SetSearchText();
			base.Save();
			// Change logs are written only after base.Save returns, so a save that throws records
			// none of them.
			if (logsList.Count > 0) DataLog.ProcessLog(logsList);
			var endQuery = DateTime.UtcNow;
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, Query.es.LastQuery);
			// Copies are saved only after this row succeeds. For an insert, each copy takes the
			// key just generated: if this row was inserted as 57, every other group receives a row
			// with IdClientBookingRule 57 and auto-increment turned off.
			foreach (var workObject in lookAheadToOtherTables)
			{
				if (resetPrimaryKeyAutoIncrements)
				{
					workObject.IdClientBookingRule = this.IdClientBookingRule;
					workObject.Meta.Columns.FindByColumnName("IdClientBookingRule").IsAutoIncrement = false;
				}
				workObject.Save();
			}
		}
		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified) return;
		}
		/// <summary>
		/// Maps each of the nine column names to its CLR type name; for example, "IdClient" gives
		/// "System.Int64". Any other name, including one in different case, returns an empty
		/// string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdClientBookingRule": return "System.Int64";
				case "IdClient": return "System.Int64";
				case "ClientBookingRuleStatus": return "System.Int32";
				case "ClientBookingCreatedDate": return "System.DateTime";
				case "ClientBookingRuleLogic": return "System.String";
				case "ClientBookingRuleApplyPickup": return "System.Boolean";
				case "ClientBookingRuleApplyDelivery": return "System.Boolean";
				case "ClientBookingRuleCreatedIdUser": return "System.Int64";
				case "ClientBookingTitle": return "System.String";
			}
			return "";
		}
		/// <summary>
		/// For a Modified row, each of the eight non-key columns has its original value converted
		/// to a string and compared with the current value from the str accessor. One
		/// DataChangeLogger is added for each column that differs. A change to or from null is
		/// never logged, because both sides must be non-null, and rows in other states add nothing.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				Object original = null;
				String current = null;
				string dataType = "";
				string displayFieldName = "";

				original = this.GetOriginalColumnValue(ClientBookingRuleMetadata.ColumnNames.IdClient);
				current = this.str.IdClient;
				dataType = "System.Int64";
				displayFieldName = string.Empty;
				if (original != null && current != null && Convert.ToString(original) != current)
				{
					string orginalValue = Convert.ToString(original);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = ClientBookingRuleMetadata.ColumnNames.IdClient;
					string overrideColumnName = "";
					string extraInfo = "";
					AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, displayFieldName, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				original = this.GetOriginalColumnValue(ClientBookingRuleMetadata.ColumnNames.ClientBookingRuleStatus);
				current = this.str.ClientBookingRuleStatus;
				dataType = "System.Int32";
				displayFieldName = string.Empty;
				if (original != null && current != null && Convert.ToString(original) != current)
				{
					string orginalValue = Convert.ToString(original);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = ClientBookingRuleMetadata.ColumnNames.ClientBookingRuleStatus;
					string overrideColumnName = "";
					string extraInfo = "";
					AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, displayFieldName, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				original = this.GetOriginalColumnValue(ClientBookingRuleMetadata.ColumnNames.ClientBookingCreatedDate);
				current = this.str.ClientBookingCreatedDate;
				dataType = "System.DateTime";
				displayFieldName = string.Empty;
				if (original != null && current != null && Convert.ToString(original) != current)
				{
					string orginalValue = Convert.ToString(original);
					// Check date formating of ticks, for type DateTime
					if (original is DateTime)
					{
						var originalDate = (DateTime)original;
						orginalValue = originalDate.Ticks.ToString();
						current = this.ClientBookingCreatedDate.Ticks.ToString();
					}

					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = ClientBookingRuleMetadata.ColumnNames.ClientBookingCreatedDate;
					string overrideColumnName = "";
					string extraInfo = "";
					AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, displayFieldName, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				original = this.GetOriginalColumnValue(ClientBookingRuleMetadata.ColumnNames.ClientBookingRuleLogic);
				current = this.str.ClientBookingRuleLogic;
				dataType = "System.String";
				displayFieldName = string.Empty;
				if (original != null && current != null && Convert.ToString(original) != current)
				{
					string orginalValue = Convert.ToString(original);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = ClientBookingRuleMetadata.ColumnNames.ClientBookingRuleLogic;
					string overrideColumnName = "";
					string extraInfo = "";
					AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, displayFieldName, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				original = this.GetOriginalColumnValue(ClientBookingRuleMetadata.ColumnNames.ClientBookingRuleApplyPickup);
				current = this.str.ClientBookingRuleApplyPickup;
				dataType = "System.Boolean";
				displayFieldName = string.Empty;
				if (original != null && current != null && Convert.ToString(original) != current)
				{
					string orginalValue = Convert.ToString(original);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = ClientBookingRuleMetadata.ColumnNames.ClientBookingRuleApplyPickup;
					string overrideColumnName = "";
					string extraInfo = "";
					AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, displayFieldName, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				original = this.GetOriginalColumnValue(ClientBookingRuleMetadata.ColumnNames.ClientBookingRuleApplyDelivery);
				current = this.str.ClientBookingRuleApplyDelivery;
				dataType = "System.Boolean";
				displayFieldName = string.Empty;
				if (original != null && current != null && Convert.ToString(original) != current)
				{
					string orginalValue = Convert.ToString(original);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = ClientBookingRuleMetadata.ColumnNames.ClientBookingRuleApplyDelivery;
					string overrideColumnName = "";
					string extraInfo = "";
					AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, displayFieldName, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				original = this.GetOriginalColumnValue(ClientBookingRuleMetadata.ColumnNames.ClientBookingRuleCreatedIdUser);
				current = this.str.ClientBookingRuleCreatedIdUser;
				dataType = "System.Int64";
				displayFieldName = string.Empty;
				if (original != null && current != null && Convert.ToString(original) != current)
				{
					string orginalValue = Convert.ToString(original);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = ClientBookingRuleMetadata.ColumnNames.ClientBookingRuleCreatedIdUser;
					string overrideColumnName = "";
					string extraInfo = "";
					AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, displayFieldName, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				original = this.GetOriginalColumnValue(ClientBookingRuleMetadata.ColumnNames.ClientBookingTitle);
				current = this.str.ClientBookingTitle;
				dataType = "System.String";
				displayFieldName = string.Empty;
				if (original != null && current != null && Convert.ToString(original) != current)
				{
					string orginalValue = Convert.ToString(original);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = ClientBookingRuleMetadata.ColumnNames.ClientBookingTitle;
					string overrideColumnName = "";
					string extraInfo = "";
					AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, displayFieldName, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
			}
		}
		/// <summary>
		/// Wraps one column change in a DataChangeLogger tagged with this row's key and the
		/// "ClientBookingRule" data set name, then appends it to the caller's list. Nothing is
		/// written until that list is passed to DataLog.ProcessLog.
		/// </summary>
		void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger()
			{
				Id = this.IdClientBookingRule,
				DataSetname = "ClientBookingRule",
				FieldName = columnName,
				OldValue = orginalValue,
				NewValue = currentValue,
				DataType = dataType,
				DisplayFieldName = overrideColumnName,
				EnumName = enumName,
				LookupRefFormula = lookupRefFormula,
				LookupForeignKeyFormula = lookupForeignKeyFormula,
				DataTypeExtraInfo = extraInfo,
				HiddenDataChange = hiddenDataChange
			});
		}
		/// <summary>
		/// Returns at once when performance logging is disabled. Any exception is caught and
		/// discarded, so a logging failure never escapes into the entity's or the collection's
		/// Save.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("ClientBookingRule", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
			}
		}
		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges marks the key-only object as
		/// unchanged, so MarkAsDeleted turns it into a delete of that key. Save then runs the
		/// override above, which records timing but makes no copies for other groups.
		/// </summary>
		new public static void Delete(long idClientBookingRule)
		{
			var item = new ClientBookingRule()
			{
				IdClientBookingRule = idClientBookingRule
			};
			item.AcceptChanges();
			item.MarkAsDeleted();
			item.Save();
		}
		/// <summary>
		/// Performs the same key-only delete, but through the inherited Save overload that takes an
		/// access type instead of this class's parameterless Save.
		/// </summary>
		new public static void Delete(long idClientBookingRule, esSqlAccessType sqlAccessType)
		{
			var item = new ClientBookingRule()
			{
				IdClientBookingRule = idClientBookingRule
			};
			item.AcceptChanges();
			item.MarkAsDeleted();
			item.Save(sqlAccessType);
		}

	}
}
