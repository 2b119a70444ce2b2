/*
 * Represents a SuburbOverride row that, on save, can copy itself into other database groups and
 * log field changes and query timing. Save asks SessionData for the extra groups that share this
 * table and prepares one entity per group, loaded and overwritten for a modified row or cloned for
 * a new one. It then saves this row and afterwards saves those entities with their flag cleared,
 * so they take the plain base path. Change detection compares each tracked column's original value
 * with its current string form. For the creation timestamp, the logged values become tick counts.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using System.Diagnostics;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("SuburbOverride")]
	public class SuburbOverride : esSuburbOverride
	{
		/// <summary>
		/// When false, Save skips the group lookup and all logging. Only copies made inside Save
		/// have it cleared.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public SuburbOverride()
		{
		} // constructor

		#region Debug code to watch down entities in debug

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		override protected esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		#endregion

		#region Entity BusinessObject Overrides

		/// <summary>
		/// Supplies a new SuburbOverride whenever the framework asks this entity for a fresh
		/// instance.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new SuburbOverride();
		}

		/// <summary>
		/// Copies every column except those whose lower-cased name starts with "id". "IdSuburb" is
		/// skipped, while "SuburbOverrideIdUser" starts with "suburb" and is therefore copied along
		/// with the text, status and creation columns.
		/// </summary>
		public override T Clone<T>()
		{
			T clone = Activator.CreateInstance<T>();
			foreach (String field in this.GetCurrentListOfColumns())
			{
				if (!field.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(field);
					clone.SetColumn(field, value);
				}
			}
			return clone;
		}

		/// <summary>
		/// Applies the same "id" prefix filter, writing into an existing entity so that its key and
		/// foreign keys are left untouched.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (String field in this.GetCurrentListOfColumns())
			{
				if (!field.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(field);
					entity.SetColumn(field, value);
				}
			}
		}

		/// <summary>
		/// Saves a SuburbOverride.
		/// This routine will take the current state of the object and push it to the backend.
		/// </summary>
		public override void Save()
		{
			// The connection name is resolved from the session and this entity's forced group on
			// every save, whichever path follows.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "SuburbOverride", "Save");
			// Read before base.Save so that the final loop can tell whether this save was an
			// insert whose new key must be handed to the copies.
			Boolean isInsert = (this.RowState == esDataRowState.Added);
			List<SuburbOverride> objAdditionalSaveRecords = new List<SuburbOverride>();
			if (this.lookForOtherTablesToSave) // Check for common database group settings across all code table classes
			{
				List<Int32> lstOtherTablesExtra = SessionData.IfCommonSavetoOtherGroupNumbers("SuburbOverride", this.forceDatabaseGroup);  // Check for common database group settings across all code table classes
				// An empty group list leaves the copy list empty, and the method then behaves as a
				// single logged save.
				foreach (Int32 intDatabaseGroup in lstOtherTablesExtra)
				{
					// For a modified row, the matching record in the other group is loaded by this
					// row's key and becomes the target for the update.
					if (this.RowState == esDataRowState.Modified)
					{
						SuburbOverride objLookForRecord = new SuburbOverride();
						objLookForRecord.ForceDataBaseGroup(intDatabaseGroup);
						// Only in a non-zero group does a failed lookup lead to a fresh Added
						// copy. In group 0, the entity from the lookup is used as it stands.
						if (!objLookForRecord.LoadByPrimaryKey(this.IdSuburbOverride) && intDatabaseGroup != 0)  // No record found matching the primary key
						{
							objLookForRecord = this.Clone<SuburbOverride>();
							objLookForRecord.IdSuburbOverride = this.IdSuburbOverride;
							// The copy keeps this row's key, so auto-increment is switched off on
							// its metadata to make the insert write that value.
							objLookForRecord.Meta.Columns.FindByColumnName("IdSuburbOverride").IsAutoIncrement = false;
							objLookForRecord.ForceDataBaseGroup(intDatabaseGroup);
							// Marking the copy Added makes its later save an insert into the other
							// group rather than an update.
							objLookForRecord.RowState = esDataRowState.Added;
						}
						// Prevents the copy from repeating the group lookup when its own Save
						// runs.
						objLookForRecord.lookForOtherTablesToSave = false;
						// Refreshes the target's non-id columns from this row. IdClient and
						// IdSuburb on the target keep the values it already had.
						this.Clone(objLookForRecord);
						objAdditionalSaveRecords.Add(objLookForRecord);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// The new row's clone has no key yet; it receives one in the loop after
						// this row is inserted.
						SuburbOverride objItemToSave = this.Clone<SuburbOverride>();
						objItemToSave.ForceDataBaseGroup(intDatabaseGroup);
						objItemToSave.lookForOtherTablesToSave = false;
						objAdditionalSaveRecords.Add(objItemToSave);
					}
				}
			}
			else
			{
				// Copies queued by another entity end here, skipping change logging, search text
				// and timing.
				base.Save(); // Just run the standard save methodology
				return;
			}

			DateTime queryStartTime = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// LogChanges runs before base.Save, and its entries are processed only after that save
			// returns, so nothing is logged if the save throws.
			this.LogChanges(changeLogsList);
			this.SetSearchText();
			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			DateTime queryEndTime = DateTime.UtcNow;
			// Logs one row of timing with the framework's last query text.
			LogDatabasePerformance(queryStartTime, queryEndTime, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

			// Runs only after this row is saved, so for an insert this row's freshly assigned key
			// is available for every copy.
			foreach (SuburbOverride objItemToSave in objAdditionalSaveRecords)
			{
				if (isInsert)
				{
					// Push the latest identity column back to the related saved record(s)
					objItemToSave.IdSuburbOverride = this.IdSuburbOverride;
					// Auto-increment is disabled so that the copy's insert uses the key just
					// copied from this row.
					objItemToSave.Meta.Columns.FindByColumnName("IdSuburbOverride").IsAutoIncrement = false;
				}
				// With the flag cleared on every copy, this runs the plain base save in the copy's
				// own group.
				objItemToSave.Save();
			}
		}


		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Modified && this.RowState != esDataRowState.Added)
				return;
		}

		/// <summary>
		/// Returns the CLR type name for a known column. The match is case-sensitive, and unknown
		/// names give an empty string.
		/// </summary>
		public String GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdSuburbOverride":
					return "System.Int64";
				case "IdClient":
					return "System.Int64";
				case "IdSuburb":
					return "System.Int64";
				case "SuburbText":
					return "System.String";
				case "PostcodeText":
					return "System.String";
				case "StateText":
					return "System.String";
				case "SuburbOverrideStatus":
					return "System.Int32";
				case "SuburbOverrideCreated":
					return "System.DateTime";
				case "SuburbOverrideIdUser":
					return "System.Int64";
				default:
					return "";
			}
		}

		/// <summary>
		/// Records entries only while the row is Modified. Each of the eight non-key columns is
		/// checked, and the primary key is not compared.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				object objOriginalValue = null;
				String strCurrentValue = null;
				String strDataType = String.Empty;
				String strDataTypeExtraInfo = String.Empty;

				objOriginalValue = this.GetOriginalColumnValue(SuburbOverrideMetadata.ColumnNames.IdClient);
				strCurrentValue = this.str.IdClient;
				strDataType = "System.Int64";
				strDataTypeExtraInfo = String.Empty;

				// Skips the column if either value is null, so setting a value to null or filling
				// a null is not recorded.
				if (objOriginalValue != null && strCurrentValue != null)
					if (Convert.ToString(objOriginalValue) != strCurrentValue)
					{
						String strOldValue = Convert.ToString(objOriginalValue);
						Boolean blnHiddenDataChange = false;
						String strEnumName = "";
						String strLookupRefFormula = "";
						String strLookupForeignKeyFormula = "";
						String strExtraInfo = "";
						String strColumnName = SuburbOverrideMetadata.ColumnNames.IdClient;
						String strOverrideColumnName = "";
						AddChangeLog(strOldValue, strCurrentValue, strColumnName, strOverrideColumnName, strDataType, strDataTypeExtraInfo, strEnumName, strLookupRefFormula, strLookupForeignKeyFormula, strExtraInfo, changeLogsList, blnHiddenDataChange);
					}

				// IdSuburb is compared like IdClient, as an Int64 converted to text.
				objOriginalValue = this.GetOriginalColumnValue(SuburbOverrideMetadata.ColumnNames.IdSuburb);
				strCurrentValue = this.str.IdSuburb;
				strDataType = "System.Int64";
				strDataTypeExtraInfo = String.Empty;

				if (objOriginalValue != null && strCurrentValue != null)
					if (Convert.ToString(objOriginalValue) != strCurrentValue)
					{
						String strOldValue = Convert.ToString(objOriginalValue);
						Boolean blnHiddenDataChange = false;
						String strEnumName = "";
						String strLookupRefFormula = "";
						String strLookupForeignKeyFormula = "";
						String strExtraInfo = "";
						String strColumnName = SuburbOverrideMetadata.ColumnNames.IdSuburb;
						String strOverrideColumnName = "";
						AddChangeLog(strOldValue, strCurrentValue, strColumnName, strOverrideColumnName, strDataType, strDataTypeExtraInfo, strEnumName, strLookupRefFormula, strLookupForeignKeyFormula, strExtraInfo, changeLogsList, blnHiddenDataChange);
					}

				objOriginalValue = this.GetOriginalColumnValue(SuburbOverrideMetadata.ColumnNames.SuburbText);
				strCurrentValue = this.str.SuburbText;
				strDataType = "System.String";
				strDataTypeExtraInfo = String.Empty;

				// Strings are compared ordinally, so a change only in letter case, such as "abc"
				// to "ABC", produces an entry.
				if (objOriginalValue != null && strCurrentValue != null)
					if (Convert.ToString(objOriginalValue) != strCurrentValue)
					{
						String strOldValue = Convert.ToString(objOriginalValue);
						Boolean blnHiddenDataChange = false;
						String strEnumName = "";
						String strLookupRefFormula = "";
						String strLookupForeignKeyFormula = "";
						String strExtraInfo = "";
						String strColumnName = SuburbOverrideMetadata.ColumnNames.SuburbText;
						String strOverrideColumnName = "";
						AddChangeLog(strOldValue, strCurrentValue, strColumnName, strOverrideColumnName, strDataType, strDataTypeExtraInfo, strEnumName, strLookupRefFormula, strLookupForeignKeyFormula, strExtraInfo, changeLogsList, blnHiddenDataChange);
					}

				// PostcodeText uses the same string comparison.
				objOriginalValue = this.GetOriginalColumnValue(SuburbOverrideMetadata.ColumnNames.PostcodeText);
				strCurrentValue = this.str.PostcodeText;
				strDataType = "System.String";
				strDataTypeExtraInfo = String.Empty;

				if (objOriginalValue != null && strCurrentValue != null)
					if (Convert.ToString(objOriginalValue) != strCurrentValue)
					{
						String strOldValue = Convert.ToString(objOriginalValue);
						Boolean blnHiddenDataChange = false;
						String strEnumName = "";
						String strLookupRefFormula = "";
						String strLookupForeignKeyFormula = "";
						String strExtraInfo = "";
						String strColumnName = SuburbOverrideMetadata.ColumnNames.PostcodeText;
						String strOverrideColumnName = "";
						AddChangeLog(strOldValue, strCurrentValue, strColumnName, strOverrideColumnName, strDataType, strDataTypeExtraInfo, strEnumName, strLookupRefFormula, strLookupForeignKeyFormula, strExtraInfo, changeLogsList, blnHiddenDataChange);
					}

				// StateText uses the same string comparison.
				objOriginalValue = this.GetOriginalColumnValue(SuburbOverrideMetadata.ColumnNames.StateText);
				strCurrentValue = this.str.StateText;
				strDataType = "System.String";
				strDataTypeExtraInfo = String.Empty;

				if (objOriginalValue != null && strCurrentValue != null)
					if (Convert.ToString(objOriginalValue) != strCurrentValue)
					{
						String strOldValue = Convert.ToString(objOriginalValue);
						Boolean blnHiddenDataChange = false;
						String strEnumName = "";
						String strLookupRefFormula = "";
						String strLookupForeignKeyFormula = "";
						String strExtraInfo = "";
						String strColumnName = SuburbOverrideMetadata.ColumnNames.StateText;
						String strOverrideColumnName = "";
						AddChangeLog(strOldValue, strCurrentValue, strColumnName, strOverrideColumnName, strDataType, strDataTypeExtraInfo, strEnumName, strLookupRefFormula, strLookupForeignKeyFormula, strExtraInfo, changeLogsList, blnHiddenDataChange);
					}

				// The status column is logged with an Int32 type string.
				objOriginalValue = this.GetOriginalColumnValue(SuburbOverrideMetadata.ColumnNames.SuburbOverrideStatus);
				strCurrentValue = this.str.SuburbOverrideStatus;
				strDataType = "System.Int32";
				strDataTypeExtraInfo = String.Empty;

				if (objOriginalValue != null && strCurrentValue != null)
					if (Convert.ToString(objOriginalValue) != strCurrentValue)
					{
						String strOldValue = Convert.ToString(objOriginalValue);
						Boolean blnHiddenDataChange = false;
						String strEnumName = "";
						String strLookupRefFormula = "";
						String strLookupForeignKeyFormula = "";
						String strExtraInfo = "";
						String strColumnName = SuburbOverrideMetadata.ColumnNames.SuburbOverrideStatus;
						String strOverrideColumnName = "";
						AddChangeLog(strOldValue, strCurrentValue, strColumnName, strOverrideColumnName, strDataType, strDataTypeExtraInfo, strEnumName, strLookupRefFormula, strLookupForeignKeyFormula, strExtraInfo, changeLogsList, blnHiddenDataChange);
					}

				objOriginalValue = this.GetOriginalColumnValue(SuburbOverrideMetadata.ColumnNames.SuburbOverrideCreated);
				strCurrentValue = this.str.SuburbOverrideCreated;
				strDataType = "System.DateTime";
				strDataTypeExtraInfo = String.Empty;

				if (objOriginalValue != null && strCurrentValue != null)
					if (Convert.ToString(objOriginalValue) != strCurrentValue)
					{
						// The decision to log was already made by the string comparison above. The
						// DateTime branch below changes only what the entry records.
						String strOldValue = Convert.ToString(objOriginalValue);

						// Handled for database tables that have FieldType of DateTime
						if (objOriginalValue is DateTime)
						{
							DateTime dtOrig = (DateTime)objOriginalValue;
							// When the original is a DateTime, both logged values become tick
							// counts, so the entry holds whole-number strings at full tick
							// precision instead of culture-formatted text.
							strOldValue = dtOrig.Ticks.ToString(); // Compare the ticks value
							// The new value is read from the typed SuburbOverrideCreated property,
							// replacing the string taken from this.str.
							strCurrentValue = this.SuburbOverrideCreated.Ticks.ToString(); // Comparing ticks value
						}

						Boolean blnHiddenDataChange = false;
						String strEnumName = "";
						String strLookupRefFormula = "";
						String strLookupForeignKeyFormula = "";
						String strExtraInfo = "";
						String strColumnName = SuburbOverrideMetadata.ColumnNames.SuburbOverrideCreated;
						String strOverrideColumnName = "";
						AddChangeLog(strOldValue, strCurrentValue, strColumnName, strOverrideColumnName, strDataType, strDataTypeExtraInfo, strEnumName, strLookupRefFormula, strLookupForeignKeyFormula, strExtraInfo, changeLogsList, blnHiddenDataChange);
					}

				// SuburbOverrideIdUser is compared as an Int64 converted to text.
				objOriginalValue = this.GetOriginalColumnValue(SuburbOverrideMetadata.ColumnNames.SuburbOverrideIdUser);
				strCurrentValue = this.str.SuburbOverrideIdUser;
				strDataType = "System.Int64";
				strDataTypeExtraInfo = String.Empty;

				if (objOriginalValue != null && strCurrentValue != null)
					if (Convert.ToString(objOriginalValue) != strCurrentValue)
					{
						String strOldValue = Convert.ToString(objOriginalValue);
						Boolean blnHiddenDataChange = false;
						String strEnumName = "";
						String strLookupRefFormula = "";
						String strLookupForeignKeyFormula = "";
						String strExtraInfo = "";
						String strColumnName = SuburbOverrideMetadata.ColumnNames.SuburbOverrideIdUser;
						String strOverrideColumnName = "";
						AddChangeLog(strOldValue, strCurrentValue, strColumnName, strOverrideColumnName, strDataType, strDataTypeExtraInfo, strEnumName, strLookupRefFormula, strLookupForeignKeyFormula, strExtraInfo, changeLogsList, blnHiddenDataChange);
					}
			}
		}

		/// <summary>
		/// Appends one DataChangeLogger keyed by this row's IdSuburbOverride under the fixed data
		/// set name. The caller's list is sent to DataLog only after the save.
		/// </summary>
		void AddChangeLog(String orginalValue, String currentValue, String columnName, String overrideColumnName, String dataType, String dataTypeExtraInfo, String enumName, String lookupRefFormula, String lookupForeignKeyFormula, String extraInfo, List<LoggingBase> changeLogsList, Boolean hiddenDataChange)
		{
			changeLogsList.Add(new DataAccess.DataChangeLogger() { Id = this.IdSuburbOverride, DataSetname = "SuburbOverride", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
		}

		/// <summary>
		/// Does nothing when the performance logger is disabled. Otherwise it passes the query text
		/// through IfNullOrEmpty with String.Empty and logs it, swallowing any exception so that a
		/// completed save is not reported as failed.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, Int32 rowCount, String queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
					return;
				queryStr = queryStr.IfNullOrEmpty(String.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("SuburbOverride", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{ } // Don't want logging affecting anything else
		}


		#endregion End Entity BusinessObject Overrides Region

		#region Static Methods

		/// <summary>
		/// Mark current object as deleted and save it into a database
		/// </summary>
		/// <param name="idSuburbOverride"></param>
		public static void Delete(Int64 idSuburbOverride)
		{
			// Deletes by key without loading the row. AcceptChanges turns the blank entity into an
			// unchanged existing row so that MarkAsDeleted can flag it, and Save then runs this
			// class's Save, which logs no field changes and makes no copies for a Deleted row.
			SuburbOverride objTemp = new SuburbOverride();
			objTemp.IdSuburbOverride = idSuburbOverride;
			objTemp.AcceptChanges();
			objTemp.MarkAsDeleted();
			objTemp.Save();
		}

		/// <summary>
		/// Mark current object as deleted and save it into a database
		/// </summary>
		/// <param name="idSuburbOverride"></param>
		public static void Delete(Int64 idSuburbOverride, esSqlAccessType sqlAccessType)
		{
			// Same steps, but passes sqlAccessType to the Save overload that accepts it.
			SuburbOverride objTemp = new SuburbOverride();
			objTemp.IdSuburbOverride = idSuburbOverride;
			objTemp.AcceptChanges();
			objTemp.MarkAsDeleted();
			objTemp.Save(sqlAccessType);
		}
		#endregion Static Methods
	} // class
} // namespace
