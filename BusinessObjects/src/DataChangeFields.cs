/*
 * Entity class for a DataChangeFields row that, on Save, mirrors each insert, update or delete
 * into other database groups. Save first asks SessionData which other groups to copy to, and
 * builds one copy per group from the row's current state. It then records field changes, saves
 * this row, sends the change log and a timing entry to DataLog, and finally saves the copies.
 * Copies carry lookForOtherTablesToSave = false, so their own Save goes straight to the base save.
 * The collection class and the static Delete methods reuse LogChanges, SetSearchText and
 * LogDatabasePerformance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlTypeAttribute("DataChangeFields")]
	public class DataChangeFields : esDataChangeFields
	{
		/// <summary>
		/// When true, Save builds and saves the copies for other groups; each copy sets it to
		/// false, so its Save neither recurses nor logs changes or timing.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public DataChangeFields()
		{		
		}
		
		[DebuggerBrowsable( DebuggerBrowsableState.RootHidden )]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		/// <summary>
		/// Returns this subclass so the base creates DataChangeFields objects rather than the
		/// generated base type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new DataChangeFields();
		}


		
	 /// <summary>
	 /// Creates T through its parameterless constructor and copies every current column whose
	 /// lower-cased name does not start with "id", e.g. "IdDataChangeFields" becomes
	 /// "iddatachangefields" and is skipped, so the copy gets no key.
	 /// </summary>
	 public override T  Clone<T>() 
		{
			T entity = (T)Activator.CreateInstance(typeof(T)); 
			foreach (string column in base.GetCurrentListOfColumns())
				if (!column.ToLower().StartsWith("id")) 
				{
					object value = this.GetColumn(column);
					((esEntity)(object)entity).SetColumn(column, value);
				}
			return entity; 
		}

		/// <summary>
		/// Same column copy as Clone&lt;T&gt;, but overwrites the non-id columns of an existing
		/// entity; Save uses it to bring a row loaded from another group up to date.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string column in base.GetCurrentListOfColumns())
				if (!column.ToLower().StartsWith("id")) 
				{
					object value = this.GetColumn(column);
					entity.SetColumn(column, value);
				}
		}

		
		public override void Save()
		{			
            // The connection is picked from SessionData for this row's forced database group
            // before anything is read or written.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL3, forceDatabaseGroup, "DataChangeFields", "Save");
			// Captured now so that, after base.Save, the loop over copies still knows this was an
			// insert and must hand on the new key.
			var isNewRow = this.RowState == esDataRowState.Added;

			var changeGroups = new List<DataChangeFields>();
			if (this.lookForOtherTablesToSave)
			{
				// The copies are built before this row is saved, while RowState still says Added,
				// Modified or Deleted.
				var otherGroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("DataChangeFields", this.forceDatabaseGroup);
				foreach (var currentGroupNumber in otherGroupNumbers)
					if (this.RowState == esDataRowState.Modified)
					{
						var item = new DataChangeFields();
						item.ForceDataBaseGroup(currentGroupNumber);
						// Looks for the same key in the target group; a missing row there turns
						// the update into an insert.
						if (!item.LoadByPrimaryKey(this.IdDataChangeFields))
						{
							if (currentGroupNumber != 0)
							{
								// For a non-zero group the copy takes this row's key explicitly
								// and has auto-increment switched off, so the insert keeps the
								// same IdDataChangeFields in every group.
								item = this.Clone<DataChangeFields>();
								item.IdDataChangeFields = this.IdDataChangeFields;
								item.Meta.Columns.FindByColumnName("IdDataChangeFields").IsAutoIncrement = false;
								item.ForceDataBaseGroup(currentGroupNumber);
								item.RowState = esDataRowState.Added;
							}
						}
						item.lookForOtherTablesToSave = false;
						// Whether loaded or newly cloned, the copy gets this row's current non-id
						// values.
						this.Clone(item);
						changeGroups.Add(item);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// The cloned insert has no key yet; it gets one from this row after
						// base.Save.
						var item = this.Clone<DataChangeFields>();
						item.ForceDataBaseGroup(currentGroupNumber);
						item.lookForOtherTablesToSave = false;
						changeGroups.Add(item);
					}
					else if (this.RowState == esDataRowState.Deleted)
					{
						var item = new DataChangeFields();
						item.ForceDataBaseGroup(currentGroupNumber);
						// A delete is only mirrored into groups where the key exists.
						if (item.LoadByPrimaryKey(this.IdDataChangeFields))
						{
							item.MarkAsDeleted();
							item.lookForOtherTablesToSave = false;
							changeGroups.Add(item);
						}
					}
			}
			else
			{
				base.Save();
				return;
			}
			

			DateTime startQuery =DateTime.UtcNow;
			var changeLogsList = new List<LoggingBase>();
			// LogChanges runs before base.Save because it compares original and current column
			// values.
			this.LogChanges(changeLogsList);
			this.SetSearchText();			
			base.Save();
			if (changeLogsList.Count > 0)
				DataLog.ProcessLog(changeLogsList);


			var endQuery = DateTime.UtcNow;
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);
			// Copies are saved after this row so that, for an insert, its generated
			// IdDataChangeFields can be copied into each of them first.
			foreach (var changeGroup in changeGroups)
			{
				if (isNewRow)
				{
				   changeGroup.IdDataChangeFields = this.IdDataChangeFields;
				   changeGroup.Meta.Columns.FindByColumnName("IdDataChangeFields").IsAutoIncrement = false;
				}
				changeGroup.Save();
			}

		}




	internal void SetSearchText()
	{
		// Only Added or Modified rows reach the rest of this method; the others return at once.
		if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
			return;
		string searchText= string.Empty;
		
	}


	/// <summary>
	/// Maps a column name to its CLR type name, e.g. "HiddenDataChange" gives "System.Boolean"; an
	/// unknown name gives an empty string.
	/// </summary>
	public string GetColumnType(string columnName)
	{
		switch (columnName)
		{
			case "IdDataChangeFields":
				return "System.Int64";
			case "DataChangeHistoryTable":
				return "System.String";
			case "DataChangeHistoryFieldName":
				return "System.String";
			case "DataChangeHistoryDataType":
				return "System.String";
			case "DataChangeFieldDisplayName":
				return "System.String";
			case "DataChangeFieldEnumName":
				return "System.String";
			case "DataChangeFieldLookupReferenceName":
				return "System.String";
			case "DataChangeValueLookupForeignReferenceName":
				return "System.String";
			case "DataChangeFieldExtraDisplayInfo":
				return "System.String";
			case "HiddenDataChange":
				return "System.Boolean";
			default:
				return "";
		}
	}



		/// <summary>
		/// Only Modified rows are logged, one entry per column whose original value differs from
		/// its current text form. A change is skipped when either side is null, so setting a column
		/// to or from null leaves no entry. Example: DataChangeFieldDisplayName going from "Name"
		/// to "Full name" adds an entry with old "Name" and new "Full name".
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
					var value = default(object);
					var currentValue = default(string);
					var dataType = string.Empty;
					var dataTypeExtraInfo = string.Empty;


					// Each block below follows the same pattern: read the original value, read the
					// current value as text through str, then compare the two as strings.
					value = this.GetOriginalColumnValue("DataChangeHistoryTable");
					currentValue = str.DataChangeHistoryTable;
					dataType = "System.String";
					dataTypeExtraInfo = string.Empty;
					if (value != null && currentValue != null && Convert.ToString(value) != currentValue) 
					{
						AddChangeLog(Convert.ToString(value), 
							currentValue,
							"DataChangeHistoryTable", 
							string.Empty, 
							dataType, 
							dataTypeExtraInfo, 
							"",
							"",
							"", 
							"",
							changeLogsList,
							false);  					
					}
					value = this.GetOriginalColumnValue("DataChangeHistoryFieldName");
					currentValue = str.DataChangeHistoryFieldName;
					dataType = "System.String";
					dataTypeExtraInfo = string.Empty;
					if (value != null && currentValue != null && Convert.ToString(value) != currentValue) 
					{
						AddChangeLog(Convert.ToString(value), 
							currentValue,
							"DataChangeHistoryFieldName", 
							string.Empty, 
							dataType, 
							dataTypeExtraInfo, 
							"",
							"",
							"", 
							"",
							changeLogsList,
							false);  					
					}
					value = this.GetOriginalColumnValue("DataChangeHistoryDataType");
					currentValue = str.DataChangeHistoryDataType;
					dataType = "System.String";
					dataTypeExtraInfo = string.Empty;
					if (value != null && currentValue != null && Convert.ToString(value) != currentValue) 
					{
						AddChangeLog(Convert.ToString(value), 
							currentValue,
							"DataChangeHistoryDataType", 
							string.Empty, 
							dataType, 
							dataTypeExtraInfo, 
							"",
							"",
							"", 
							"",
							changeLogsList,
							false);  					
					}
					value = this.GetOriginalColumnValue("DataChangeFieldDisplayName");
					currentValue = str.DataChangeFieldDisplayName;
					dataType = "System.String";
					dataTypeExtraInfo = string.Empty;
					if (value != null && currentValue != null && Convert.ToString(value) != currentValue) 
					{
						AddChangeLog(Convert.ToString(value), 
							currentValue,
							"DataChangeFieldDisplayName", 
							string.Empty, 
							dataType, 
							dataTypeExtraInfo, 
							"",
							"",
							"", 
							"",
							changeLogsList,
							false);  					
					}
					value = this.GetOriginalColumnValue("DataChangeFieldEnumName");
					currentValue = str.DataChangeFieldEnumName;
					dataType = "System.String";
					dataTypeExtraInfo = string.Empty;
					if (value != null && currentValue != null && Convert.ToString(value) != currentValue) 
					{
						AddChangeLog(Convert.ToString(value), 
							currentValue,
							"DataChangeFieldEnumName", 
							string.Empty, 
							dataType, 
							dataTypeExtraInfo, 
							"",
							"",
							"", 
							"",
							changeLogsList,
							false);  					
					}
					value = this.GetOriginalColumnValue("DataChangeFieldLookupReferenceName");
					currentValue = str.DataChangeFieldLookupReferenceName;
					dataType = "System.String";
					dataTypeExtraInfo = string.Empty;
					if (value != null && currentValue != null && Convert.ToString(value) != currentValue) 
					{
						AddChangeLog(Convert.ToString(value), 
							currentValue,
							"DataChangeFieldLookupReferenceName", 
							string.Empty, 
							dataType, 
							dataTypeExtraInfo, 
							"",
							"",
							"", 
							"",
							changeLogsList,
							false);  					
					}
					value = this.GetOriginalColumnValue("DataChangeValueLookupForeignReferenceName");
					currentValue = str.DataChangeValueLookupForeignReferenceName;
					dataType = "System.String";
					dataTypeExtraInfo = string.Empty;
					if (value != null && currentValue != null && Convert.ToString(value) != currentValue) 
					{
						AddChangeLog(Convert.ToString(value), 
							currentValue,
							"DataChangeValueLookupForeignReferenceName", 
							string.Empty, 
							dataType, 
							dataTypeExtraInfo, 
							"",
							"",
							"", 
							"",
							changeLogsList,
							false);  					
					}
					value = this.GetOriginalColumnValue("DataChangeFieldExtraDisplayInfo");
					currentValue = str.DataChangeFieldExtraDisplayInfo;
					dataType = "System.String";
					dataTypeExtraInfo = string.Empty;
					if (value != null && currentValue != null && Convert.ToString(value) != currentValue) 
					{
						AddChangeLog(Convert.ToString(value), 
							currentValue,
							"DataChangeFieldExtraDisplayInfo", 
							string.Empty, 
							dataType, 
							dataTypeExtraInfo, 
							"",
							"",
							"", 
							"",
							changeLogsList,
							false);  					
					}
					// The boolean column is compared as text, like the string columns.
					value = this.GetOriginalColumnValue("HiddenDataChange");
					currentValue = str.HiddenDataChange;
					dataType = "System.Boolean";
					dataTypeExtraInfo = string.Empty;
					if (value != null && currentValue != null && Convert.ToString(value) != currentValue) 
					{
						AddChangeLog(Convert.ToString(value), 
							currentValue,
							"HiddenDataChange", 
							string.Empty, 
							dataType, 
							dataTypeExtraInfo, 
							"",
							"",
							"", 
							"",
							changeLogsList,
							false);  					
					}
			}

		}

		/// <summary>
		/// Appends one DataChangeLogger tagged with this row's key and the dataset name; nothing is
		/// written until the caller passes the list to DataLog.ProcessLog.
		/// </summary>
		private void AddChangeLog(string orginalValue, 
			string currentValue, 
			string columnName,
			string overrideColumnName,
			string dataType, 
			string dataTypeExtraInfo, 
			string enumName, 
			string lookupRefFormula,
			string lookupForeignKeyFormula,
			string extraInfo, 
			List<LoggingBase> changeLogsList,
			bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger
			{
				Id = this.IdDataChangeFields,
				DataSetname = "DataChangeFields",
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
		/// Shared with the collection's Save. It returns early when performance logging is off, and
		/// any exception is swallowed, so a failure here never fails the save that was timed.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
					return;

				// A null query text is turned into an empty string before it is logged.
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("DataChangeFields", startQuery, endQuery, queryStr, rowCount,queryType));
			}
			catch
			{

			}

		}

		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges makes the new entity count as an
		/// existing unchanged row, so MarkAsDeleted followed by Save issues a delete. The
		/// overridden Save also removes the key from other groups where it is found.
		/// </summary>
		public static void Delete(long idDataChangeFields)
		{
			var entity = new DataChangeFields
			{
				IdDataChangeFields = idDataChangeFields
			};
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same steps, but the access type is passed to the base Save overload.
		/// </summary>
		public static void Delete(long idDataChangeFields, esSqlAccessType sqlAccessType)
		{
			var entity = new DataChangeFields
			{
				IdDataChangeFields = idDataChangeFields
			};
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}



	}
}
