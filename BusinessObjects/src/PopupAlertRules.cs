/*
 * Extends the PopupAlertRules entity so that saving a row also inserts or updates a matching row,
 * with the same key, in each extra database group listed by
 * SessionData.IfCommonSavetoOtherGroupNumbers. Save prepares those copies first, then writes this
 * row with change logging and timing, and then writes the copies. Copies are built with the Clone
 * methods, which copy all columns except IdPopupAlertRules, and carry lookForOtherTablesToSave set
 * to false, so their Save skips the group step. LogChanges compares each non-key column with its
 * original and collects DataChangeLogger entries for DataLog.ProcessLog.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[XmlType("PopupAlertRules")]
	[DebuggerDisplay("Data = {Debug}")]
	public partial class PopupAlertRules : esPopupAlertRules
	{
		/// <summary>
		/// Decides which path Save takes. When it is true, the row copies itself into other groups
		/// and logs; when it is false, as on every copy Save builds, only base.Save runs.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public PopupAlertRules()
		{
		}
		
		/// <summary>
		/// Shows the base debugger view without its root node.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get	{ return base.Debug; }
		}
		
	
	
		/// <summary>
		/// Supplies a new, empty PopupAlertRules to the base class.
		/// </summary>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new PopupAlertRules();
		}
		
		
		/// <summary>
		/// Returns a new T with every current column except the key, matched in lowercase as
		/// idpopupalertrules, so that the copy can be inserted under a key that Save sets
		/// explicitly.
		/// </summary>
		public override T Clone<T>()
		{
			T tmp = new T();

			foreach (string columnName in GetCurrentListOfColumns())
			{
				if (columnName.ToLower() != "idpopupalertrules")
				{
					object columnValue = GetColumn(columnName);
					tmp.SetColumn(columnName, columnValue);
				}
			}

			return tmp;
		}
		
		/// <summary>
		/// Writes this row's non-key column values onto an existing entity, whose key stays as
		/// loaded.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string columnName in GetCurrentListOfColumns())
			{
				if (columnName.ToLower() != "idpopupalertrules")
				{
					object columnValue = GetColumn(columnName);
					entity.SetColumn(columnName, columnValue);
				}
			}			
		}		

		
		/// <summary>
		/// Saves this row in its own group and mirrors the change into each listed group. Copies
		/// are built before base.Save, because afterwards this object's state no longer shows
		/// whether it was new or edited. They are saved after it, because a new row's key is only
		/// available then.
		/// </summary>
		public override void Save()
		{
			// Refresh the connection name at the last minute.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "PopupAlertRules", "Save");

			// Kept for the loop at the end, which copies the key only when this row was an insert.
			var IsInsert = this.RowState == esDataRowState.Added;
			List<PopupAlertRules> otherInserts = new List<PopupAlertRules>();

			if (lookForOtherTablesToSave)
			{
				var groupsThisTableNeedsToInserTo = SessionData.IfCommonSavetoOtherGroupNumbers("PopupAlertRules", forceDatabaseGroup);

				// Each group is handled by row state: Modified updates or inserts there, Added
				// queues a keyless clone, and any other state adds no copy.
				foreach (int group in groupsThisTableNeedsToInserTo)
				{
					if (RowState == esDataRowState.Modified)
					{
						PopupAlertRules other = new PopupAlertRules();
						other.ForceDataBaseGroup(group);
						// When the other group has no row with this key, group 0 is left alone,
						// and any other group receives an explicit insert of a clone.
						if (other.LoadByPrimaryKey(this.IdPopupAlertRules) == false)
						{
							if (group == 0) continue;
							// if the item is not in the table, we want to insert...
							other = this.Clone<PopupAlertRules>();
							other.IdPopupAlertRules = IdPopupAlertRules;
							// With auto-increment off, the insert writes IdPopupAlertRules as set
							// just above, instead of taking a generated key.
							other.Meta.Columns.FindByColumnName("IdPopupAlertRules").IsAutoIncrement = false;
							other.ForceDataBaseGroup(group);
							other.RowState = esDataRowState.Added;							
						}
						other.lookForOtherTablesToSave = false;
						// Whether the copy was loaded or cloned, it ends up with this row's
						// current non-key values and will not mirror itself again.
						this.Clone(other);

						otherInserts.Add(other);
					}
					else if (RowState == esDataRowState.Added)
					{
						// we have to clone before we save this object else this original will also be saved,
						// since save does not just throw the Data into the table.. it decides if its an insert or an update.
						PopupAlertRules other = this.Clone<PopupAlertRules>();
						// The key is left unset here and is filled in after this row is saved.
						other.ForceDataBaseGroup(group);
						other.lookForOtherTablesToSave = false;
						otherInserts.Add(other);
					}
				}
			}
			else
			{
				// Path taken by copies: a plain base.Save, without change logs, search text or
				// performance logging.
				base.Save();
				return;
			}
			// Start of the timing span that covers change logging, this row's write and log
			// processing; the copies' saves come after it ends.
			DateTime newInsertStartTimeUtc = DateTime.UtcNow;
			// Logging
			List<LoggingBase> databaseChangeLoggers = new List<LoggingBase>();
			// Runs before base.Save, since it needs the row to be Modified and to still hold its
			// original values.
			LogChanges(databaseChangeLoggers);

			// Keywords
			SetSearchText();
										
			// After this write, a new row's IdPopupAlertRules is read from this object for the
			// copies.
			base.Save();

			// Logging
			if (databaseChangeLoggers.Count > 0)
			{
				DataLog.ProcessLog(databaseChangeLoggers);
			}

			DateTime newInsertEndTimeUtc = DateTime.UtcNow;
			// Reports one row together with the Query's LastQuery text.
			LogDatabasePerformance(newInsertStartTimeUtc, newInsertEndTimeUtc, QueryTypes.Save, 1, ((esDynamicQuerySerializable)Query).es.LastQuery);
			
			foreach (PopupAlertRules note in otherInserts)
			{
				// when saving other tables, copy the ids over..
				if (IsInsert)
				{
					// For an insert, every copy gets this row's key and has auto-increment off, so
					// all groups share one key. Copies of an edit already have it.
					note.IdPopupAlertRules = IdPopupAlertRules;
					note.Meta.Columns.FindByColumnName("IdPopupAlertRules").IsAutoIncrement = false;
				}
				// Copies are saved in turn, each through base.Save only; an exception stops the
				// ones after it.
				note.Save();
			}			
		}
		
		
		/// <summary>
		/// Set the keywords for this database object.
		/// </summary>
		internal void SetSearchText()
		{
			// Only update for New and Modified rowsState.
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
			{
				return;
			}
		}
		
		/// <summary>
		/// Only for a Modified row: each column that GetColumnType lists, except the key, is
		/// compared by its text form, and a DataChangeLogger is added when the texts differ. A null
		/// original or null current string skips the column. The collection's Save also calls this
		/// for each row.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				object orginalValueObject = null;
				string currentValue = null;
				string dataType = String.Empty;
				string dataTypeExtraInfo = String.Empty;
				
				orginalValueObject = this.GetOriginalColumnValue("IdClient");
				currentValue = str.IdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
				// Example: an original IdClient of 12 against str.IdClient "15" compares "12" with
				// "15" and logs both strings.
				if (orginalValueObject != null && currentValue != null && Convert.ToString(orginalValueObject) != currentValue)
				{
					string orginalValue = Convert.ToString(orginalValueObject);
					bool hiddenDataChange = false;
					string enumName = "";
					
					string lookupRefFormula = "";
					
					string lookupForeignKeyFormula = "";
					
					string extraInfo = "";
					
					string columnName = "IdClient";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValueObject = this.GetOriginalColumnValue("PopupAlertType");
				currentValue = str.PopupAlertType;
				dataType = "System.String";
				dataTypeExtraInfo = String.Empty;
				// PopupAlertType is text, so any difference in the string, including case, is
				// logged.
				if (orginalValueObject != null && currentValue != null && Convert.ToString(orginalValueObject) != currentValue)
				{
					string orginalValue = Convert.ToString(orginalValueObject);
					bool hiddenDataChange = false;
					string enumName = "";
					
					string lookupRefFormula = "";
					
					string lookupForeignKeyFormula = "";
					
					string extraInfo = "";
					
					string columnName = "PopupAlertType";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValueObject = this.GetOriginalColumnValue("PopupAlertCreated");
				currentValue = str.PopupAlertCreated;
				dataType = "System.DateTime";
				dataTypeExtraInfo = String.Empty;
				if (orginalValueObject != null && currentValue != null && Convert.ToString(orginalValueObject) != currentValue)
				{
					string orginalValue = Convert.ToString(orginalValueObject);
					// For the PopupAlertCreated column, old and new are logged as tick counts, so
					// one minute apart shows as a difference of 600,000,000.
					if (orginalValueObject is DateTime)
					{
						orginalValue = ((DateTime) orginalValueObject).Ticks.ToString();
						currentValue = this.PopupAlertCreated.Ticks.ToString();
					}
					bool hiddenDataChange = false;
					string enumName = "";
					
					string lookupRefFormula = "";
					
					string lookupForeignKeyFormula = "";
					
					string extraInfo = "";
					
					string columnName = "PopupAlertCreated";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValueObject = this.GetOriginalColumnValue("PopupAlertCreatedIdUser");
				currentValue = str.PopupAlertCreatedIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
				if (orginalValueObject != null && currentValue != null && Convert.ToString(orginalValueObject) != currentValue)
				{
					string orginalValue = Convert.ToString(orginalValueObject);
					bool hiddenDataChange = false;
					string enumName = "";
					
					string lookupRefFormula = "";
					
					string lookupForeignKeyFormula = "";
					
					string extraInfo = "";
					
					string columnName = "PopupAlertCreatedIdUser";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValueObject = this.GetOriginalColumnValue("PopupAlertStatus");
				currentValue = str.PopupAlertStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = String.Empty;
				if (orginalValueObject != null && currentValue != null && Convert.ToString(orginalValueObject) != currentValue)
				{
					string orginalValue = Convert.ToString(orginalValueObject);
					bool hiddenDataChange = false;
					string enumName = "";
					
					string lookupRefFormula = "";
					
					string lookupForeignKeyFormula = "";
					
					string extraInfo = "";
					
					string columnName = "PopupAlertStatus";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValueObject = this.GetOriginalColumnValue("PopupAlertTitle");
				currentValue = str.PopupAlertTitle;
				dataType = "System.String";
				dataTypeExtraInfo = String.Empty;
				if (orginalValueObject != null && currentValue != null && Convert.ToString(orginalValueObject) != currentValue)
				{
					string orginalValue = Convert.ToString(orginalValueObject);
					bool hiddenDataChange = false;
					string enumName = "";
					
					string lookupRefFormula = "";
					
					string lookupForeignKeyFormula = "";
					
					string extraInfo = "";
					
					string columnName = "PopupAlertTitle";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValueObject = this.GetOriginalColumnValue("PopupAlertNote");
				currentValue = str.PopupAlertNote;
				dataType = "System.String";
				dataTypeExtraInfo = String.Empty;
				if (orginalValueObject != null && currentValue != null && Convert.ToString(orginalValueObject) != currentValue)
				{
					string orginalValue = Convert.ToString(orginalValueObject);
					bool hiddenDataChange = false;
					string enumName = "";
					
					string lookupRefFormula = "";
					
					string lookupForeignKeyFormula = "";
					
					string extraInfo = "";
					
					string columnName = "PopupAlertNote";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValueObject = this.GetOriginalColumnValue("PopupAlertLogic");
				currentValue = str.PopupAlertLogic;
				dataType = "System.String";
				dataTypeExtraInfo = String.Empty;
				if (orginalValueObject != null && currentValue != null && Convert.ToString(orginalValueObject) != currentValue)
				{
					string orginalValue = Convert.ToString(orginalValueObject);
					bool hiddenDataChange = false;
					string enumName = "";
					
					string lookupRefFormula = "";
					
					string lookupForeignKeyFormula = "";
					
					string extraInfo = "";
					
					string columnName = "PopupAlertLogic";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValueObject = this.GetOriginalColumnValue("PopupAlertExtraLogic");
				currentValue = str.PopupAlertExtraLogic;
				dataType = "System.String";
				dataTypeExtraInfo = String.Empty;
				if (orginalValueObject != null && currentValue != null && Convert.ToString(orginalValueObject) != currentValue)
				{
					string orginalValue = Convert.ToString(orginalValueObject);
					bool hiddenDataChange = false;
					string enumName = "";
					
					string lookupRefFormula = "";
					
					string lookupForeignKeyFormula = "";
					
					string extraInfo = "";
					
					string columnName = "PopupAlertExtraLogic";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
			}
		}

		/// <summary>
		/// Appends a DataChangeLogger for one column, keyed by IdPopupAlertRules under the dataset
		/// PopupAlertRules, to the caller's list; Save processes the list after the write.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			var changeLog = new DataChangeLogger()
			{
				Id = IdPopupAlertRules,
				DataSetname = "PopupAlertRules",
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
			};

			changeLogsList.Add(changeLog);
		}					
		
		/// <summary>
		/// Deletes by key without a read: the object holds only the key, AcceptChanges makes it
		/// look like an existing row, and MarkAsDeleted makes Save delete it. In Save, a deleted
		/// row gets no copies for other groups and no change log.
		/// </summary>
		public static void Delete(System.Int64 idPopupAlertRules)
		{
			BusinessObjects.PopupAlertRules tmp = new BusinessObjects.PopupAlertRules();
			tmp.IdPopupAlertRules = idPopupAlertRules;
			tmp.AcceptChanges();
			tmp.MarkAsDeleted();
			tmp.Save();
		}
		
		/// <summary>
		/// Same as the delete above, but calls the Save overload that takes an esSqlAccessType.
		/// </summary>
		public static void Delete(System.Int64 idPopupAlertRules, esSqlAccessType sqlAccessType)
		{
			BusinessObjects.PopupAlertRules tmp = new BusinessObjects.PopupAlertRules();
			tmp.IdPopupAlertRules = idPopupAlertRules;
			tmp.AcceptChanges();
			tmp.MarkAsDeleted();
			tmp.Save(sqlAccessType);
		}

		/// <summary>
		/// Logs the save timing for PopupAlertRules only while
		/// DataLog.LogDatabasePerformanceLoggerEnabled is true. The empty catch keeps any error
		/// here from failing the caller.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				bool omitLogging = DataLog.LogDatabasePerformanceLoggerEnabled == false;// Omit logging on the database performance save.
				if (omitLogging)
				{
					return;
				}
				
				// The query text passes through IfNullOrEmpty with String.Empty as the fallback.
				queryStr = queryStr.IfNullOrEmpty(String.Empty);

				DataLog.ProcessLog(new DatabasePerformanceLogger("PopupAlertRules", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				// No catch needed.
			}						
		}		

		/// <summary>
		/// Returns the CLR type name for an exact, case-sensitive column name. For example,
		/// "PopupAlertStatus" gives "System.Int32", and an unknown name gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch(columnName)
			{
				case "IdPopupAlertRules": return "System.Int64";
				case "IdClient": return "System.Int64";
				case "PopupAlertType": return "System.String";
				case "PopupAlertCreated": return "System.DateTime";
				case "PopupAlertCreatedIdUser": return "System.Int64";
				case "PopupAlertStatus": return "System.Int32";
				case "PopupAlertTitle": return "System.String";
				case "PopupAlertNote": return "System.String";
				case "PopupAlertLogic": return "System.String";
				case "PopupAlertExtraLogic": return "System.String";
			}
			return "";
		}
	}
}
