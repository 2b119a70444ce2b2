/*
 * Represents one FlagOverrideField row and saves it to its own database group and, where
 * SessionData names other groups, to those as well. Save builds a copy of the row for each other
 * group, saves this row with change logging and timing, then saves the copies. Those copies have
 * lookForOtherTablesToSave switched off so they don't fan out again. LogChanges turns each changed
 * column into a DataChangeLogger entry through AddChangeLog, and LogDatabasePerformance records
 * the save's duration. The static Delete methods remove a row by key alone.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Core;
using DataAccess;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;



namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")] // Entity
	[XmlType("FlagOverrideField")]
	public partial class FlagOverrideField : esFlagOverrideField
	{
		/// <summary>
		/// When true, Save makes copies for the other groups; copies built inside Save set it to
		/// false so their own Save does only a plain base save.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public FlagOverrideField()
		{

		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		/// <summary>
		/// Gives the base class a fresh FlagOverrideField whenever it needs a new entity of this
		/// type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new FlagOverrideField();
		}	

		#region Clone Methods

		/// <summary>
		/// Creates a new entity of type T holding a copy of every column
		/// whose name does not start with "id".
		/// </summary>
		/// <returns>T</returns>
		public override T Clone<T>()
		{
			T clone = new T();

			foreach (string col in GetCurrentListOfColumns())
			{
				// The test ignores case, so the key IdFlagOverrideField is skipped while
				// FlagOverrideCreatedIdUser, which has Id only in the middle, is copied.
				if (!col.ToLower().StartsWith("id"))

				{
					var val = GetColumn(col);
					clone.SetColumn(col, val);
				}
			}
			return clone;
		}

	

		/// <summary>
		/// Copies every column whose name does not start with "id" into the given entity.
		/// Used for Save where we need to use the same object
		/// </summary>
		public void Clone(esEntity entity)
		{

			// Same filter as Clone<T>, so the target keeps its own key and row state; Save uses
			// this to push current values onto a row loaded from another group.
			foreach (string col in GetCurrentListOfColumns())
			{
				if (!col.ToLower().StartsWith("id"))

				{
					object val = GetColumn(col);
					entity.SetColumn(col, val);
				}
			}
		}

		#endregion
		#region Save

		/// <summary>
		/// Saves the current entity to the database
		/// </summary>
		public override void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FlagOverrideField", "Save");
			// Read before base.Save so the final loop still knows whether this row was just
			// inserted.
			var isNew = (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added);
			var l = new List<FlagOverrideField>();
			// Copies built below arrive here with the flag off and take the else branch: a plain
			// base save with no change log, timing or further copies.
			if (lookForOtherTablesToSave)
			{
				var g = SessionData.IfCommonSavetoOtherGroupNumbers("FlagOverrideField", forceDatabaseGroup);
				// Only Modified and Added rows get copies; a deleted or unchanged row adds nothing
				// to the list, so only this group is saved.
				foreach (var item in g)
				{
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						var k = new FlagOverrideField();
						k.ForceDataBaseGroup(item);
						// When the row is missing in the target group it is inserted with the same
						// key; group 0 never gets such an insert and is skipped when the row
						// failed to load.
						if (!k.LoadByPrimaryKey(this.IdFlagOverrideField))
						{
							if (item == 0)
							{
								continue;
							}
							// The copy is built from the non-key columns and then given this row's
							// key with auto-increment off, so the insert keeps the same
							// IdFlagOverrideField.
							k = this.Clone<FlagOverrideField>();
							k.IdFlagOverrideField = this.IdFlagOverrideField;
							k.Meta.Columns.FindByColumnName("IdFlagOverrideField").IsAutoIncrement = false;
							k.ForceDataBaseGroup(item);
							k.RowState = (esDataRowState.Added);
						}
						k.lookForOtherTablesToSave = false;
						// Whether loaded or freshly built, the copy then takes this row's current
						// non-key values.
						this.Clone(k);
						l.Add(k);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// No key is set yet because this row has not been inserted; the final loop
						// sets it after base.Save.
						var k = this.Clone<FlagOverrideField>();
						k.ForceDataBaseGroup(item);
						k.lookForOtherTablesToSave = false;
						l.Add(k);
					}
				}
			}
			else
			{				
				base.Save();
				return;
			}

			// The Entity itself can be dirty
			DateTime startQuery = DateTime.UtcNow;
			// Gathered before base.Save, while the row still reports Modified and holds its
			// original values.
			var allLists = new List<DataAccess.LoggingBase>();
			LogChanges(allLists);
			SetSearchText();
			base.Save();
			if (allLists.Count > 0)
			{

				DataAccess.DataLog.ProcessLog(allLists);

			}
			DateTime endQuery = DateTime.UtcNow;
			// Row count is 1 because a single entity was saved.
			LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, base.Query.es.LastQuery);
			foreach (var p in l)
			{
				// For an inserted row, this row's IdFlagOverrideField is read after base.Save and
				// set on each copy with auto-increment off, so if this row got 42, every group's
				// copy is saved as 42.
				if (isNew)
				{
					p.IdFlagOverrideField = this.IdFlagOverrideField;
					p.Meta.Columns.FindByColumnName("IdFlagOverrideField").IsAutoIncrement = false;
				}
				p.Save();
			}

		}	
		#endregion


		internal void SetSearchText()
		{
			if (!((this.RowState == esDataRowState.Modified) ||
				(this.RowState == esDataRowState.Added)))
			{
				return;
			}
			
		}

		#region GetColumnType
		/// <summary>
		/// Maps a column name to its CLR type name; the match is exact and case-sensitive, so
		/// "flagoverridevalue" or any unknown name returns an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdFlagOverrideField":
				return "System.Int64";
			case "FlagOverrideTable":
				return "System.String";
			case "FlagOverrideId":
				return "System.Int64";
			case "FlagOverrideCreatedDate":
				return "System.DateTime";
			case "FlagOverrideCreatedIdUser":
				return "System.Int64";
			case "FlagOverrideValue":
				return "System.String";
			case "FlagOverrideStatus":
				return "System.Int32";
				default:
					return "";
			}
		}
		#endregion
		#region Logging		
		/// <summary>
		/// Only Modified rows are logged, so added and deleted rows produce no entries. For each
		/// non-key column, the original value as a string is compared with the current string form.
		/// An entry is added only when both are non-null and differ, so a change to or from null is
		/// not recorded. Example: FlagOverrideStatus going from 1 to 2 yields one entry with old
		/// "1" and new "2".
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				object original = null;
				string current = null;
				string dataType = String.Empty;
				string dataTypeExtraInfo = String.Empty;
				original = this.GetOriginalColumnValue(FlagOverrideFieldMetadata.ColumnNames.FlagOverrideTable);
				current = this.str.FlagOverrideTable;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;//Extra info					
				if (((original != null && current != null) && (Convert.ToString(original) != current)))
				{
					string originalValue = Convert.ToString(original);					
					bool hiddenDataChange = false;					
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula =
						"";
					string overrideColumnName = "FlagOverrideTable";
					// Should be only used with Column name override
					string extraInfo = "";
					AddChangeLog(originalValue, current,
					overrideColumnName, extraInfo, dataType, dataTypeExtraInfo,
						enumName, lookupRefFormula,
						lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);				
				}
				original = this.GetOriginalColumnValue(FlagOverrideFieldMetadata.ColumnNames.FlagOverrideId);
				current = this.str.FlagOverrideId;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;//Extra info					
				if (((original != null && current != null) && (Convert.ToString(original) != current)))
				{
					string originalValue = Convert.ToString(original);					
					bool hiddenDataChange = false;					
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula =
						"";
					string overrideColumnName = "FlagOverrideId";
					// Should be only used with Column name override
					string extraInfo = "";
					AddChangeLog(originalValue, current,
					overrideColumnName, extraInfo, dataType, dataTypeExtraInfo,
						enumName, lookupRefFormula,
						lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);				
				}
				original = this.GetOriginalColumnValue(FlagOverrideFieldMetadata.ColumnNames.FlagOverrideCreatedDate);
				current = this.str.FlagOverrideCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;//Extra info					
				if (((original != null && current != null) && (Convert.ToString(original) != current)))
				{
					string originalValue = Convert.ToString(original);
					// Once a difference is found, both old and new dates are logged as tick counts
					// rather than formatted text.
					if (original is DateTime)
					{
						var p = (DateTime)original;
						originalValue = p.Ticks.ToString();
						current = this.FlagOverrideCreatedDate.Ticks.ToString();
					}					
					bool hiddenDataChange = false;					
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula =
						"";
					string overrideColumnName = "FlagOverrideCreatedDate";
					// Should be only used with Column name override
					string extraInfo = "";
					AddChangeLog(originalValue, current,
					overrideColumnName, extraInfo, dataType, dataTypeExtraInfo,
						enumName, lookupRefFormula,
						lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);				
				}
				original = this.GetOriginalColumnValue(FlagOverrideFieldMetadata.ColumnNames.FlagOverrideCreatedIdUser);
				current = this.str.FlagOverrideCreatedIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;//Extra info					
				if (((original != null && current != null) && (Convert.ToString(original) != current)))
				{
					string originalValue = Convert.ToString(original);					
					bool hiddenDataChange = false;					
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula =
						"";
					string overrideColumnName = "FlagOverrideCreatedIdUser";
					// Should be only used with Column name override
					string extraInfo = "";
					AddChangeLog(originalValue, current,
					overrideColumnName, extraInfo, dataType, dataTypeExtraInfo,
						enumName, lookupRefFormula,
						lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);				
				}
				original = this.GetOriginalColumnValue(FlagOverrideFieldMetadata.ColumnNames.FlagOverrideValue);
				current = this.str.FlagOverrideValue;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;//Extra info					
				if (((original != null && current != null) && (Convert.ToString(original) != current)))
				{
					string originalValue = Convert.ToString(original);					
					bool hiddenDataChange = false;					
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula =
						"";
					string overrideColumnName = "FlagOverrideValue";
					// Should be only used with Column name override
					string extraInfo = "";
					AddChangeLog(originalValue, current,
					overrideColumnName, extraInfo, dataType, dataTypeExtraInfo,
						enumName, lookupRefFormula,
						lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);				
				}
				original = this.GetOriginalColumnValue(FlagOverrideFieldMetadata.ColumnNames.FlagOverrideStatus);
				current = this.str.FlagOverrideStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;//Extra info					
				if (((original != null && current != null) && (Convert.ToString(original) != current)))
				{
					string originalValue = Convert.ToString(original);					
					bool hiddenDataChange = false;					
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula =
						"";
					string overrideColumnName = "FlagOverrideStatus";
					// Should be only used with Column name override
					string extraInfo = "";
					AddChangeLog(originalValue, current,
					overrideColumnName, extraInfo, dataType, dataTypeExtraInfo,
						enumName, lookupRefFormula,
						lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);				
				}				
			}
		}		

		/// <summary>
		/// FieldName takes the third argument and DisplayFieldName the fourth, which LogChanges
		/// passes as empty; DataTypeExtraInfo comes from extraInfo, and the row's key fills Id.
		/// </summary>
		void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, 
			string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, 
			string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataAccess.DataChangeLogger
			{
				Id = IdFlagOverrideField,
				DataSetname = "FlagOverrideField",
				FieldName = columnName,
				OldValue = orginalValue,
				NewValue = currentValue,
				DataType = dataType,
				DisplayFieldName = overrideColumnName,
				EnumName = enumName,
				LookupRefFormula = lookupRefFormula,
				LookupForeignKeyFormula = lookupForeignKeyFormula,
				DataTypeExtraInfo = extraInfo,
				HiddenDataChange = hiddenDataChange,

			});
		}
		/// <summary>
		/// Returns without work when performance logging is off, and any exception is swallowed, so
		/// a logging failure cannot make a finished save throw.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)		
		{
			try
			{
				if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}
				// A missing query text is replaced by an empty string before it goes into the
				// logger.
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("FlagOverrideField", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{

			}
		}

		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges makes the key-only entity look
		/// like an existing unchanged row, so MarkAsDeleted can flag it. Save then runs with no
		/// copies for other groups and no change log, since the row is neither Modified nor Added.
		/// </summary>
		public static void Delete(long idFlagOverrideField)
		{
			var k = new FlagOverrideField()
			{
				IdFlagOverrideField = idFlagOverrideField
			};
			k.AcceptChanges();
			k.MarkAsDeleted();
			k.Save();
		}

		/// <summary>
		/// Same steps, but the access type goes to the base Save overload rather than to the
		/// parameterless Save above.
		/// </summary>
		public static void Delete(long idFlagOverrideField, esSqlAccessType sqlAccessType)
		{
			var k = new FlagOverrideField()
			{
				IdFlagOverrideField = idFlagOverrideField
			};
			k.AcceptChanges();
			k.MarkAsDeleted();
			k.Save(sqlAccessType);
		}

		#endregion
	}
}
