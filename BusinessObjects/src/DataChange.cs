/*
 * Represents one DataChange row and saves it on the SQL3 connection, copying the write to other
 * database groups and recording changed columns. Save prepares a replica for each extra group
 * number, writes this row, logs column changes and timing, then saves the replicas with this row's
 * IdDataChange. Replicas have lookForOtherTablesToSave cleared, so their Save is a plain base
 * save. LogChanges compares original and current values for nine columns and turns differences
 * into DataChangeLogger entries that DataLog processes after the save.
 */
#region Using Directives

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;

using DataAccess;

#endregion

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("DataChange")]
	public class DataChange : esDataChange
	{
		#region Runtime Properties
			/// <summary>
			/// When true, Save copies the row to other groups and writes change and performance
			/// logs. When false, Save only calls base.Save. Replicas built in Save set it to false,
			/// so saving them starts no further copies.
			/// </summary>
			internal bool lookForOtherTablesToSave = true;
		#endregion

		#region Constructor Related
			public DataChange() : base()
			{
			}
		#endregion

		#region Properties

		#endregion

		#region Debugging Related
			[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
			protected override esEntityDebuggerView[] Debug
			{
				get
				{
					return base.Debug;
				}
			}
		#endregion

		#region Override Operators, Methods
			/// <summary>
			/// Gives the framework a new DataChange instance, not the generated base type.
			/// </summary>
			public override esEntity CreateInstance()
			{
				return new DataChange();
			}

			/// <summary>
			/// Copies every current column except those whose lowercase name starts with "id" into
			/// a new T. This leaves out IdDataChange, IdDataChangeFields and IdTimeZone, but keeps
			/// columns such as DataChangeHistoryCreatedByIdUser.
			/// </summary>
			public override T Clone<T>()
			{
				var DataChangeClone = Activator.CreateInstance<T>();
				
				
				foreach (var column in GetCurrentListOfColumns())
				{
                        if (!column.ToLower().StartsWith("id"))
                        {
                            object Value = GetColumn(column);
                            DataChangeClone.SetColumn(column, Value);
                        }
				}
				return DataChangeClone;
			}

			/// <summary>
			/// Uses the same filter as Clone&lt;T&gt;, but overwrites the non-id columns of an
			/// existing entity, keeping that entity's own key and id references.
			/// </summary>
			public void Clone(esEntity entity)
			{
				foreach (var column in GetCurrentListOfColumns())
				{
					if (!column.ToLower().StartsWith("id"))
					{
						Object Value = GetColumn(column);
						entity.SetColumn(column, Value);
					}
				}
			}
			
			/// <summary>
			/// Order matters: replicas are prepared, this row is saved to obtain or confirm its
			/// key, and the replicas are saved last. Only Added and Modified rows produce replicas;
			/// a Deleted or Unchanged row is written to its own group only.
			/// </summary>
			public override void Save()
			{
				// Set Connection Info
				this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL3, this.forceDatabaseGroup, "DataChange", "Save");

				// Recorded before base.Save because the replica loop at the end must know whether
				// this row was inserted.
				bool IsInsert = this.RowState == esDataRowState.Added;
				List<DataChange> myOtherDBslist = new List<DataChange>();
				

                if (lookForOtherTablesToSave)
                {
                    // An empty list adds no replicas, so the method behaves as a single-group save
                    // with logging.
                    List<int> ListOfNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("DataChange", this.forceDatabaseGroup);
                    foreach (int number in ListOfNumbers)
                    {
                        if (this.RowState == esDataRowState.Modified)
                        {

                            var DataChangeOtherDB = new DataChange();
                            DataChangeOtherDB.ForceDataBaseGroup(number);
                            // The replica row may already exist in that group, so it is first
                            // looked up by IdDataChange. If it is missing and the number is not 0,
                            // a clone with the same key is inserted instead, with auto-increment
                            // off so the explicit key is stored.
                            if (!DataChangeOtherDB.LoadByPrimaryKey(this.IdDataChange) && number != 0)
                            {

                                // clone 
                                DataChangeOtherDB = this.Clone<DataChange>();
                                DataChangeOtherDB.IdDataChange = this.IdDataChange;
                                DataChangeOtherDB.Meta.Columns.FindByColumnName("IdDataChange").IsAutoIncrement = false; // We are trying to save to a database that does not have the autolnc.
                                DataChangeOtherDB.ForceDataBaseGroup(number);
                                DataChangeOtherDB.RowState = esDataRowState.Added;

                            }


                            DataChangeOtherDB.lookForOtherTablesToSave = false; // Stop Infinite Loop

                            // Applies this row's current non-id values to the replica, whether it
                            // was loaded or cloned.
                            Clone(DataChangeOtherDB);

                            myOtherDBslist.Add(DataChangeOtherDB);

                        }
                        else if (this.RowState == esDataRowState.Added)
                        {

                            // This new row has no key yet, so the clone gets IdDataChange only
                            // after base.Save below.
                            DataChange DataChangeOtherDB = this.Clone<DataChange>();
                            DataChangeOtherDB.ForceDataBaseGroup(number);
                            DataChangeOtherDB.lookForOtherTablesToSave = false; // Stop Infinite Loop
                            myOtherDBslist.Add(DataChangeOtherDB);
                        }
                    }
                }
                else
                {
                    // Replicas end here: no change log, no performance log and no further copies.
                    base.Save();
                    return;
                }


                DateTime startQuery = DateTime.UtcNow;

				List<LoggingBase> changeLogsList;


				// Set Change Log List
				changeLogsList = new List<LoggingBase>();
				// Runs before base.Save, while original column values are still available for
				// comparison.
				LogChanges(changeLogsList);


				SetSearchText(); // Make Search Array

				// Base Save
				base.Save();

				// DataLog.ProcessLog is called only when at least one tracked column changed.
				if (changeLogsList.Count > 0)
				{
					DataLog.ProcessLog(changeLogsList);
				}
				DateTime endQuery = DateTime.UtcNow;
				// Reports one row with Query's last SQL text. The replica saves that follow are
				// outside this timing.
				LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, Query.es.LastQuery);

				foreach (DataChange otherDB in myOtherDBslist)
				{
					// Example: this insert gets IdDataChange 100 from auto-increment, and each
					// replica is set to 100 with auto-increment off, so all groups hold the same
					// key.
					if (IsInsert)
					{
						otherDB.IdDataChange = this.IdDataChange;
						otherDB.Meta.Columns.FindByColumnName("IdDataChange").IsAutoIncrement = false; // We are trying to save to a database that does not have the autolnc.
					}
					otherDB.Save();
				}
			}

			internal void SetSearchText()
			{
				if (RowState != esDataRowState.Added && RowState != esDataRowState.Modified)
				{
					return;
				}
			}
			/// <summary>
			/// Returns the .NET type name LogChanges records for a column. The match is
			/// case-sensitive, and an unknown name returns an empty string.
			/// </summary>
			public string GetColumnType(string columnName)
			{
				switch (columnName)
				{
					case "IdDataChange": return "System.Int64";
					case "DataChangeHistoryPK": return "System.Int64";
					case "DataChangeHistoryOldValue": return "System.String";
					case "DataChangeHistoryNewValue": return "System.String";
					case "DataChangeHistoryCreatedDateTime": return "System.DateTime";
					case "DataChangeHistoryCreatedByIdUser": return "System.Int64";
					case "DataChangeHistoryExtraDataInfo": return "System.String";
					case "DataChangeHistoryCreatedUsersTimeZoneId": return "System.String";
					case "DataChangeHistoryCreatedIdClient": return "System.Int64";
					case "IdDataChangeFields": return "System.Int64";
					case "IdTimeZone": return "System.Int64";
					default: return "";
				}
			}


			/// <summary>
			/// Acts only on Modified rows and tracks every column except IdDataChange. Each column
			/// compares the string form of the original with the current string, and skips the
			/// column when either is null, so setting or clearing a value produces no entry.
			/// Example: IdTimeZone changing from 3 to 4 compares "3" with "4" and logs old 3, new
			/// 4.
			/// </summary>
			internal void LogChanges(List<LoggingBase> changeLogsList)
			{

				if (this.RowState == esDataRowState.Modified)
				{
					object original = null;
					string current = null;
					string dataType = string.Empty;
					string dataTypeExtra = string.Empty;
					original = GetOriginalColumnValue(DataChangeMetadata.ColumnNames.DataChangeHistoryPK);
					current = str.DataChangeHistoryPK;
					dataType = "System.Int64";
					dataTypeExtra = string.Empty;
					if (original != null && current != null) // both values need to have some type of value for a change.
					{
						if (Convert.ToString(original) != current)
						{
							string orginalStr = Convert.ToString(original);
							bool hideChange = false;
							string extraInfo = "";
							string enumName = "";
							string lookupRefFormula = "";
							string lookupFkFormula = "";
							string overRideColumnName = "DataChangeHistoryPK";
							string foreignTableName = "";
							AddChangeLog(orginalStr, current, overRideColumnName, foreignTableName, dataType, dataTypeExtra, enumName, lookupRefFormula, lookupFkFormula, extraInfo, changeLogsList, hideChange);
						}
					}
					original = GetOriginalColumnValue(DataChangeMetadata.ColumnNames.DataChangeHistoryOldValue);
					current = str.DataChangeHistoryOldValue;
					dataType = "System.String";
					dataTypeExtra = string.Empty;
					if (original != null && current != null) // both values need to have some type of value for a change.
					{
						if (Convert.ToString(original) != current)
						{
							string orginalStr = Convert.ToString(original);
							bool hideChange = false;
							string extraInfo = "";
							string enumName = "";
							string lookupRefFormula = "";
							string lookupFkFormula = "";
							string overRideColumnName = "DataChangeHistoryOldValue";
							string foreignTableName = "";
							AddChangeLog(orginalStr, current, overRideColumnName, foreignTableName, dataType, dataTypeExtra, enumName, lookupRefFormula, lookupFkFormula, extraInfo, changeLogsList, hideChange);
						}
					}
					original = GetOriginalColumnValue(DataChangeMetadata.ColumnNames.DataChangeHistoryNewValue);
					current = str.DataChangeHistoryNewValue;
					dataType = "System.String";
					dataTypeExtra = string.Empty;
					if (original != null && current != null) // both values need to have some type of value for a change.
					{
						if (Convert.ToString(original) != current)
						{
							string orginalStr = Convert.ToString(original);
							bool hideChange = false;
							string extraInfo = "";
							string enumName = "";
							string lookupRefFormula = "";
							string lookupFkFormula = "";
							string overRideColumnName = "DataChangeHistoryNewValue";
							string foreignTableName = "";
							AddChangeLog(orginalStr, current, overRideColumnName, foreignTableName, dataType, dataTypeExtra, enumName, lookupRefFormula, lookupFkFormula, extraInfo, changeLogsList, hideChange);
						}
					}
					original = GetOriginalColumnValue(DataChangeMetadata.ColumnNames.DataChangeHistoryCreatedDateTime);
					current = str.DataChangeHistoryCreatedDateTime;
					dataType = "System.DateTime";
					dataTypeExtra = string.Empty;
					if (original != null && current != null) // both values need to have some type of value for a change.
					{
						if (Convert.ToString(original) != current)
						{
							string orginalStr = Convert.ToString(original);
							// When the original is a DateTime, both logged values become tick
							// counts, so the entry holds exact integers rather than
							// culture-formatted text. The comparison above still used the string
							// forms.
							if (original is DateTime)
							{
								DateTime v = (DateTime)original;
								orginalStr = v.Ticks.ToString();
								current = DataChangeHistoryCreatedDateTime.Ticks.ToString();
							}
							bool hideChange = false;
							string extraInfo = "";
							string enumName = "";
							string lookupRefFormula = "";
							string lookupFkFormula = "";
							string overRideColumnName = "DataChangeHistoryCreatedDateTime";
							string foreignTableName = "";
							AddChangeLog(orginalStr, current, overRideColumnName, foreignTableName, dataType, dataTypeExtra, enumName, lookupRefFormula, lookupFkFormula, extraInfo, changeLogsList, hideChange);
						}
					}
					original = GetOriginalColumnValue(DataChangeMetadata.ColumnNames.DataChangeHistoryCreatedByIdUser);
					current = str.DataChangeHistoryCreatedByIdUser;
					dataType = "System.Int64";
					dataTypeExtra = string.Empty;
					if (original != null && current != null) // both values need to have some type of value for a change.
					{
						if (Convert.ToString(original) != current)
						{
							string orginalStr = Convert.ToString(original);
							bool hideChange = false;
							string extraInfo = "";
							string enumName = "";
							string lookupRefFormula = "";
							string lookupFkFormula = "";
							string overRideColumnName = "DataChangeHistoryCreatedByIdUser";
							string foreignTableName = "";
							AddChangeLog(orginalStr, current, overRideColumnName, foreignTableName, dataType, dataTypeExtra, enumName, lookupRefFormula, lookupFkFormula, extraInfo, changeLogsList, hideChange);
						}
					}
					original = GetOriginalColumnValue(DataChangeMetadata.ColumnNames.DataChangeHistoryExtraDataInfo);
					current = str.DataChangeHistoryExtraDataInfo;
					dataType = "System.String";
					dataTypeExtra = string.Empty;
					if (original != null && current != null) // both values need to have some type of value for a change.
					{
						if (Convert.ToString(original) != current)
						{
							string orginalStr = Convert.ToString(original);
							bool hideChange = false;
							string extraInfo = "";
							string enumName = "";
							string lookupRefFormula = "";
							string lookupFkFormula = "";
							string overRideColumnName = "DataChangeHistoryExtraDataInfo";
							string foreignTableName = "";
							AddChangeLog(orginalStr, current, overRideColumnName, foreignTableName, dataType, dataTypeExtra, enumName, lookupRefFormula, lookupFkFormula, extraInfo, changeLogsList, hideChange);
						}
					}
					original = GetOriginalColumnValue(DataChangeMetadata.ColumnNames.DataChangeHistoryCreatedUsersTimeZoneId);
					current = str.DataChangeHistoryCreatedUsersTimeZoneId;
					dataType = "System.String";
					dataTypeExtra = string.Empty;
					if (original != null && current != null) // both values need to have some type of value for a change.
					{
						if (Convert.ToString(original) != current)
						{
							string orginalStr = Convert.ToString(original);
							bool hideChange = false;
							string extraInfo = "";
							string enumName = "";
							string lookupRefFormula = "";
							string lookupFkFormula = "";
							string overRideColumnName = "DataChangeHistoryCreatedUsersTimeZoneId";
							string foreignTableName = "";
							AddChangeLog(orginalStr, current, overRideColumnName, foreignTableName, dataType, dataTypeExtra, enumName, lookupRefFormula, lookupFkFormula, extraInfo, changeLogsList, hideChange);
						}
					}
					original = GetOriginalColumnValue(DataChangeMetadata.ColumnNames.DataChangeHistoryCreatedIdClient);
					current = str.DataChangeHistoryCreatedIdClient;
					dataType = "System.Int64";
					dataTypeExtra = string.Empty;
					if (original != null && current != null) // both values need to have some type of value for a change.
					{
						if (Convert.ToString(original) != current)
						{
							string orginalStr = Convert.ToString(original);
							bool hideChange = false;
							string extraInfo = "";
							string enumName = "";
							string lookupRefFormula = "";
							string lookupFkFormula = "";
							string overRideColumnName = "DataChangeHistoryCreatedIdClient";
							string foreignTableName = "";
							AddChangeLog(orginalStr, current, overRideColumnName, foreignTableName, dataType, dataTypeExtra, enumName, lookupRefFormula, lookupFkFormula, extraInfo, changeLogsList, hideChange);
						}
					}
					original = GetOriginalColumnValue(DataChangeMetadata.ColumnNames.IdDataChangeFields);
					current = str.IdDataChangeFields;
					dataType = "System.Int64";
					dataTypeExtra = string.Empty;
					if (original != null && current != null) // both values need to have some type of value for a change.
					{
						if (Convert.ToString(original) != current)
						{
							string orginalStr = Convert.ToString(original);
							bool hideChange = false;
							string extraInfo = "";
							string enumName = "";
							string lookupRefFormula = "";
							string lookupFkFormula = "";
							string overRideColumnName = "IdDataChangeFields";
							string foreignTableName = "";
							AddChangeLog(orginalStr, current, overRideColumnName, foreignTableName, dataType, dataTypeExtra, enumName, lookupRefFormula, lookupFkFormula, extraInfo, changeLogsList, hideChange);
						}
					}
					original = GetOriginalColumnValue(DataChangeMetadata.ColumnNames.IdTimeZone);
					current = str.IdTimeZone;
					dataType = "System.Int64";
					dataTypeExtra = string.Empty;
					if (original != null && current != null) // both values need to have some type of value for a change.
					{
						if (Convert.ToString(original) != current)
						{
							string orginalStr = Convert.ToString(original);
							bool hideChange = false;
							string extraInfo = "";
							string enumName = "";
							string lookupRefFormula = "";
							string lookupFkFormula = "";
							string overRideColumnName = "IdTimeZone";
							string foreignTableName = "";
							AddChangeLog(orginalStr, current, overRideColumnName, foreignTableName, dataType, dataTypeExtra, enumName, lookupRefFormula, lookupFkFormula, extraInfo, changeLogsList, hideChange);
						}
					}
				}
			}

			/// <summary>
			/// Wraps one change as a DataChangeLogger keyed by IdDataChange. Given the parameter
			/// order, the caller's column name fills FieldName and the empty foreignTableName fills
			/// DisplayFieldName. DataTypeExtraInfo is taken from extraInfo.
			/// </summary>
			private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
			{
				changeLogsList.Add
				(
					new DataChangeLogger
					{
						Id = this.IdDataChange,
						DataSetname = "DataChange",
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
					}

				);
			}

			/// <summary>
			/// Sends a DatabasePerformanceLogger entry for DataChange only when performance logging
			/// is enabled, and replaces a null or empty query with an empty string. Any exception
			/// is caught and dropped, so the caller never sees it.
			/// </summary>
			internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
			{
				try
				{
					if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
					{
						return;
					}

					queryStr = queryStr.IfNullOrEmpty(string.Empty);
					DataLog.ProcessLog
					(
						new DatabasePerformanceLogger("DataChange", startQuery, endQuery, queryStr, rowCount, queryType)
					);
				}
				catch
				{

				}

			}
			/// <summary>
			/// Deletes by key without loading the row. AcceptChanges makes the key-only entity
			/// Unchanged, so MarkAsDeleted can mark it Deleted before Save. A Deleted row has no
			/// replicas and no change entries.
			/// </summary>
			public static void Delete(Int64 idDataChange)
			{
				var entity = new DataChange()
				{
					IdDataChange = idDataChange
				};
				entity.AcceptChanges();
				entity.MarkAsDeleted();
				entity.Save();
			}
			/// <summary>
			/// Performs the same key-only delete, passing sqlAccessType to the base Save overload.
			/// </summary>
			public static void Delete(Int64 idDataChange, esSqlAccessType sqlAccessType)
			{
				var entity = new DataChange()
				{
					IdDataChange = idDataChange
				};
				entity.AcceptChanges();
				entity.MarkAsDeleted();
				entity.Save(sqlAccessType);
			}
		#endregion

	}
}
