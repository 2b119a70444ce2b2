/*
 * Wraps one DictionaryValue row using the same pattern as Dictionary: Save copies inserts, updates
 * and deletes into other database groups, logs field-level changes, and records how long the save
 * took. Unlike Dictionary, its clones skip only the IdDictionaryValue key, and after saving the
 * copies Save turns auto increment back on for that column. On the many-to-one side, it lazily
 * loads the parent Dictionary through IdDictionary and, before a save, copies the parent's key
 * back into IdDictionary.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;


using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

using DataAccess;


namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("DictionaryValue")]
	public class DictionaryValue : esDictionaryValue
	{
		/// <summary>
		/// When true, Save copies the row into other groups. Copies built inside Save set this to
		/// false, so their own Save calls only run the base save.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		#region Constructors
		public DictionaryValue() : base()
		{
		}
		#endregion

		#region Base Class Overrides
	
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }
		
		public override esEntity CreateInstance()
		{
			return new DictionaryValue();
		}
				
		/// <summary>
		/// Skips only the key IdDictionaryValue, so IdDictionary and DictionaryValueCreatedIdUser
		/// are copied too.
		/// </summary>
		override public T Clone<T>()
		{
			T clone = Activator.CreateInstance<T>();

			foreach (string s in this.GetCurrentListOfColumns())
			{
				// Id is reserved for the auto increment Datasetid feature, so just ignore this selection
				if (s != DictionaryValueMetadata.ColumnNames.IdDictionaryValue)
				{
					object linkingColumnValue = this.GetColumn(s);
					clone.SetColumn(s, linkingColumnValue);
				}
			}
			
			return clone;
		}
		
		/// <summary>
		/// Copies the same columns as Clone&lt;T&gt; onto an existing entity, overwriting its
		/// values but not its key.
		/// </summary>
		public void Clone(esEntity entity)
		{			
			foreach (string s in this.GetCurrentListOfColumns())
			{
				// Id is reserved for the auto increment Datasetid feature, so just ignore this selection
				if (s != DictionaryValueMetadata.ColumnNames.IdDictionaryValue)
				{
					object linkingColumnValue = this.GetColumn(s);				
					entity.SetColumn(s, linkingColumnValue);
				}
			}
		}		
		#endregion
		
	
		#region Save & Delete Methods
		
		/// <summary>
		/// Make sure we call the stored procedure appropriate to what happened
		/// </summary>
		public override void Save()
		{			
			// The connection name depends on the forced database group and the operation, so it is
			// set before any load or save below.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DictionaryValue", "Save");

			
			// Captured before base.Save so that the final loop still knows this save was an
			// insert.
			bool performInsertAndUpdate = this.RowState == esDataRowState.Added;
			
			List<DictionaryValue> insertAndUpdateTables = new List<DictionaryValue>();
			
			
			// look for other tables that you have to save to.
			if (lookForOtherTablesToSave)
			{
				
				// Runs once for each extra group number SessionData reports for DictionaryValue.
				// Modified, Added and Deleted rows each produce copies here.
				foreach (int groupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("DictionaryValue", this.forceDatabaseGroup))
				{
				
					if (this.RowState == esDataRowState.Modified)
					{				
						DictionaryValue dictionaryValueToSave = new DictionaryValue();
						dictionaryValueToSave.ForceDataBaseGroup(groupNumber);
				
						// Looks up the same key in the target group. If the row is found, the
						// loaded row becomes the copy to update.
						bool foundGroup = dictionaryValueToSave.LoadByPrimaryKey(this.IdDictionaryValue);
						if (foundGroup == false)
						{				
							// If the key is missing in a non-zero group, the row is rebuilt there
							// as an insert with the same key. For group 0, the unloaded new entity
							// is kept as it is.
							if (groupNumber != 0)
							{
								dictionaryValueToSave = this.Clone<DictionaryValue>();
								dictionaryValueToSave.IdDictionaryValue = this.IdDictionaryValue;
								
								// Turns off auto increment on the copy so that the explicit
								// IdDictionaryValue is written instead of a generated one.
								dictionaryValueToSave.Meta.Columns.FindByColumnName("IdDictionaryValue").IsAutoIncrement = false;
								dictionaryValueToSave.ForceDataBaseGroup(groupNumber);
								dictionaryValueToSave.RowState = esDataRowState.Added;
							}
						}
							
					
						dictionaryValueToSave.lookForOtherTablesToSave = false;
						// Copies every column but the key onto the found or cloned row, so
						// IdDictionary is updated in other groups too.
						this.Clone(dictionaryValueToSave);
						insertAndUpdateTables.Add(dictionaryValueToSave);									
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// For an insert, the copy is a clone without a key. The key is filled in
						// at the end, once this row's base save has produced it.
						DictionaryValue dictionaryValueToSave = this.Clone<DictionaryValue>();
		
						dictionaryValueToSave.ForceDataBaseGroup(groupNumber);
				
						
						dictionaryValueToSave.lookForOtherTablesToSave = false;
						insertAndUpdateTables.Add(dictionaryValueToSave);
					}
					else if (this.RowState == esDataRowState.Deleted)
					{
						// The same key is removed from each other group where it exists.
						DictionaryValue dictionaryValueToSave = new DictionaryValue();
						dictionaryValueToSave.ForceDataBaseGroup(groupNumber);
						// A group that does not hold the key gets nothing to delete.
						if (dictionaryValueToSave.LoadByPrimaryKey(this.IdDictionaryValue))
						{
							dictionaryValueToSave.MarkAsDeleted();
							dictionaryValueToSave.lookForOtherTablesToSave = false;
							insertAndUpdateTables.Add(dictionaryValueToSave);
						}
					}
				}
			}
			else
			{
				// Copies built by another DictionaryValue's Save end here. They are saved alone,
				// without change logging, timing, or turning auto increment back on.
				base.Save();
				
				return;
			}
			

			
			var startQuery = DateTime.UtcNow;
			// fill the change log
			List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();

		

			// Runs before base.Save because it reads RowState and the original column values while
			// the changes are still waiting to be saved.
			LogChanges(changeLogsList);
			
			// add the search text here

			SetSearchText();
		
			
			// save the one off change fields
			base.Save();

			// save our change log as to what changed
			if (changeLogsList.Count > 0)
			{
				// Change entries are written only when at least one tracked column differed.
				DataAccess.DataLog.ProcessLog(changeLogsList);
			}
			
			
			// log query performance
			var endQuery = DateTime.UtcNow;
			// The row count is 1 because one entity was saved. The SQL text is whatever the query
			// last ran.
			LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);
			
			
			
			#region also save to other tables


			// Copies are saved only after this row, so that an inserted row can pass them the key
			// it was just given.
			foreach (DictionaryValue dictionaryValueToSave in insertAndUpdateTables)
			{
				if (performInsertAndUpdate)
				{
					// Only copies made for an insert take the new key here. For example, if this
					// row receives IdDictionaryValue 7, every copy is written with 7 and auto
					// increment off. Update and delete copies keep the key they were loaded with.
					dictionaryValueToSave.IdDictionaryValue = this.IdDictionaryValue;
					dictionaryValueToSave.Meta.Columns.FindByColumnName("IdDictionaryValue").IsAutoIncrement = false;
				}
				
						   
				dictionaryValueToSave.Save();
			}				
			// The metadata is shared by every DictionaryValue, so auto increment is turned back on
			// for later inserts.
			Meta.Columns.FindByColumnName("IdDictionaryValue").IsAutoIncrement = true;
			#endregion	
			
		}

		/// <summary>
		/// Maps a column name to the name of its .NET type. Any other name, including one with
		/// different letter case, returns an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdDictionaryValue": return "System.Int64";
				case "IdDictionary": return "System.Int64";
				case "DictionaryValue": return "System.String";
				case "DictionaryValueStatus": return "System.Int32";
				case "DictionaryValueCreatedDate": return "System.DateTime";
				case "DictionaryValueCreatedIdUser": return "System.Int64";
			}

			return "";
		}	


		internal void SetSearchText()
		{
			// this function builds the search text which is used to display the search for a record display
			//  this function is called before the save so bear that in mind
		
			if (this.RowState == esDataRowState.Added ||
				this.RowState == esDataRowState.Modified)
			{
				string searchText = string.Empty;
				
			}
		}
		
		
		/// <summary>
		/// Works only on Modified rows. It appends one DataChangeLogger entry for each of
		/// IdDictionary, DictionaryValue, DictionaryValueStatus, DictionaryValueCreatedDate and
		/// DictionaryValueCreatedIdUser whose original and current values differ as strings. The
		/// IdDictionaryValue key is not compared. A column is skipped when either value is null, so
		/// a change to or from null adds no entry.
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				
				
				
				object originalValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;
				
				originalValue = this.GetOriginalColumnValue(DictionaryValueMetadata.ColumnNames.IdDictionary);
				// str supplies the current value already as a string, so it can be compared with
				// Convert.ToString of the original value.
				currentValue = str.IdDictionary;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				
				
							
				
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						string originalValueString = Convert.ToString(originalValue);
						
						bool isVirtualColumn = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string extraInfo = "";
						
					
						string columnName = DictionaryValueMetadata.ColumnNames.IdDictionary;
						string overrideColumnName = ""; 

						
						AddChangeLog(originalValueString, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isVirtualColumn);	

					}
				}
				
				
				
				originalValue = this.GetOriginalColumnValue(DictionaryValueMetadata.ColumnNames.DictionaryValue);
				currentValue = str.DictionaryValue;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				
				
							
				
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						string originalValueString = Convert.ToString(originalValue);
						
						bool isVirtualColumn = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string extraInfo = "";
						
					
						string columnName = DictionaryValueMetadata.ColumnNames.DictionaryValue;
						string overrideColumnName = ""; 

						
						AddChangeLog(originalValueString, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isVirtualColumn);	

					}
				}
				
				
				
				originalValue = this.GetOriginalColumnValue(DictionaryValueMetadata.ColumnNames.DictionaryValueStatus);
				currentValue = str.DictionaryValueStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				
				
							
				
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						string originalValueString = Convert.ToString(originalValue);
						
						bool isVirtualColumn = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string extraInfo = "";
						
					
						string columnName = DictionaryValueMetadata.ColumnNames.DictionaryValueStatus;
						string overrideColumnName = ""; 

						
						AddChangeLog(originalValueString, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isVirtualColumn);	

					}
				}
				
				
				
				originalValue = this.GetOriginalColumnValue(DictionaryValueMetadata.ColumnNames.DictionaryValueCreatedDate);
				currentValue = str.DictionaryValueCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				
				
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						string originalValueString = Convert.ToString(originalValue);
						// Dates are logged as tick counts, and the new value is converted the same
						// way. For example, an original whose Ticks are 5000 is logged as "5000".
						// If the original is not a DateTime, the formatted strings are kept.
						if (originalValue is System.DateTime)
						{
							System.DateTime originalDateTime = (System.DateTime)originalValue;
							
							originalValueString = originalDateTime.Ticks.ToString(); // thus tell the log we have to convert back to datetime if we want to display this
							currentValue = this.DictionaryValueCreatedDate.Ticks.ToString();
							

						}
						
						
						bool isVirtualColumn = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string extraInfo = "";
						
					
						string columnName = DictionaryValueMetadata.ColumnNames.DictionaryValueCreatedDate;
						string overrideColumnName = ""; 

						
						AddChangeLog(originalValueString, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isVirtualColumn);	
					}
				}
				
				
				
				originalValue = this.GetOriginalColumnValue(DictionaryValueMetadata.ColumnNames.DictionaryValueCreatedIdUser);
				currentValue = str.DictionaryValueCreatedIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				
				
							
				
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						string originalValueString = Convert.ToString(originalValue);
						
						bool isVirtualColumn = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string extraInfo = "";
						
					
						string columnName = DictionaryValueMetadata.ColumnNames.DictionaryValueCreatedIdUser;
						string overrideColumnName = ""; 

						
						AddChangeLog(originalValueString, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isVirtualColumn);	

					}
				}
				
				
				
			}
		}
		
		/// <summary>
		/// Wraps the arguments in a DataChangeLogger tagged with this row's IdDictionaryValue and
		/// the dataset name "DictionaryValue". The last argument is stored as HiddenDataChange.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataAccess.DataChangeLogger
			{
				Id = this.IdDictionaryValue,
				DataSetname = "DictionaryValue",                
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
		/// Writes a timing record for DictionaryValue only when the performance logger is enabled.
		/// Any exception is caught and ignored, so performance logging cannot make a save fail.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{

				if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}

				queryStr = queryStr.IfNullOrEmpty(string.Empty);


				DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("DictionaryValue", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				// dont fail
			}
		}


		#endregion
		


		#region DestroyMethods

		///<summary>
		/// Pass i.e. clientId
		/// </summary>
		public static void Delete(System.Int64 idDictionaryValue)
		{
			// Deletes by key without loading the row: AcceptChanges makes the new entity count as
			// an existing row, and MarkAsDeleted turns Save into a delete. Because the row is
			// Deleted, Save also deletes the key in each other group where LoadByPrimaryKey finds
			// it.
			var obj = new DictionaryValue
			{
				IdDictionaryValue = idDictionaryValue
			};

			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}
		
		///<summary>
		/// Pass i.e. clientId
		/// </summary>
		public static void Delete(System.Int64 idDictionaryValue, esSqlAccessType sqlAccessType)
		{
			// Does the same delete by key, passing the access type to the Save overload that takes
			// an esSqlAccessType.
			var obj = new DictionaryValue
			{
				IdDictionaryValue = idDictionaryValue
			};

			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}

		#endregion

		#region UpToDictionaryByIdDictionary - Many To One
		/// <summary>
		/// Many to One
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Dictionary UpToDictionaryByIdDictionary
		{
			// Returns null whenever lazy loading is disabled, even if a parent was assigned
			// earlier. Otherwise, on the first read with a non-null IdDictionary, it creates a
			// Dictionary, registers it for pre-save and loads it by that key. The result is then
			// cached.
			get
			{
				if (this.es.IsLazyLoadDisabled) return null;

				if(_UpToDictionaryByIdDictionary == null
					&& IdDictionary != null					)
				{
					_UpToDictionaryByIdDictionary = new Dictionary();
					_UpToDictionaryByIdDictionary.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "DictionaryValue", "CollLoad");
					this.SetPreSave("UpToDictionaryByIdDictionary", _UpToDictionaryByIdDictionary);
					_UpToDictionaryByIdDictionary.Query.Where(_UpToDictionaryByIdDictionary.Query.IdDictionary == this.IdDictionary);
					_UpToDictionaryByIdDictionary.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "DictionaryValue", "CollLoad");
					_UpToDictionaryByIdDictionary.Query.Load();
				}
				return _UpToDictionaryByIdDictionary;
			}
			
			// Assigning null clears both IdDictionary and the cached parent. Assigning a
			// Dictionary copies its key at once and registers the parent, so that ApplyPreSaveKeys
			// copies the key again at save time, which covers a parent whose key is only generated
			// later.
			set
			{
				this.RemovePreSave("UpToDictionaryByIdDictionary");

				if (value == null)
				{
					
					this.IdDictionary = null;
					_UpToDictionaryByIdDictionary = null;
				}
				else
				{
					
					this.IdDictionary = value.IdDictionary;
					_UpToDictionaryByIdDictionary = value;
					this.SetPreSave("UpToDictionaryByIdDictionary", _UpToDictionaryByIdDictionary);
				}
				
			}
		}
		#endregion

		
		#region ApplyPreSaveKeys

		/// <summary>
		/// This is used For deep saves and auto generated keys
		/// This one is a one way or filed for the call to the onsave
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Skipped for deleted rows. Otherwise it refreshes IdDictionary from the parent that
			// was assigned or loaded.
			if(!this.es.IsDeleted && _UpToDictionaryByIdDictionary != null)
			{
				this.IdDictionary = _UpToDictionaryByIdDictionary.IdDictionary;
			}
		}
		#endregion
	}
}
