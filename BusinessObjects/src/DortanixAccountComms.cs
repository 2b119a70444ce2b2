using System;
using System.Collections.Generic;
using DataAccess;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Entity for one account communication record; Save copies inserts and edits to the other
	/// database groups configured for this table and logs field changes for edits.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("DortanixAccountComms")]
	public class DortanixAccountComms : esDortanixAccountComms
	{
		#region OtherTablesToSave
		
		/// <summary>
		/// Set to false on the copies made for other groups so their Save goes straight to
		/// base.Save and does not fan out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		#endregion

		public DortanixAccountComms()
		{			
        }

        #region Debugger

        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }
        #endregion

        public override esEntity CreateInstance()
		{
			return new DortanixAccountComms();
		}
		
		/// <summary>
		/// Clones/duplicates the object and returns the newly created object.
		/// </summary>
		public override T Clone<T>()
		{
			var entity = new T();
				
			// Columns starting with "id" in any case, which takes in IdDortanixAccountComms
			// and IdClient, are skipped; callers must set them.
			foreach (var columnName in GetCurrentListOfColumns())
			{
				// trim off columns starting with "Id" i.e. "Id" or "Id1" which could be a "ID" or PrimaryKey
				if (!columnName.ToLower().StartsWith("id"))
				{
					var value = GetColumn(columnName);
					entity.SetColumn(columnName, value);
				}
			}

			return entity;
		}

		/// <summary>
		/// Copies the column values (except the Id columns) into the passed object.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (var columnName in GetCurrentListOfColumns())
			{
				// trim off columns starting with "Id" i.e. "Id" or "Id1" which could be a "ID" or PrimaryKey
				if (!columnName.ToLower().StartsWith("id"))
				{
					var value = GetColumn(columnName);
					entity.SetColumn(columnName, value);
				}
			}
		}

				public override void Save()
		{	
			// This table resolves its connection from SQL1, not SQL2, for the forced group.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "DortanixAccountComms", "Save");
	
			// Captured before base.Save, since the row leaves the Added state once saved.
			bool isItAddingMode = this.RowState == esDataRowState.Added;
			bool keyIsAutoIncrement = this.Meta.Columns.FindByColumnName("IdDortanixAccountComms").IsAutoIncrement;
			
			var listOfOtherTables = new List<DortanixAccountComms>();

			if (this.lookForOtherTablesToSave)
			{
				foreach (int databaseNumber in SessionData.IfCommonSavetoOtherGroupNumbers("DortanixAccountComms", this.forceDatabaseGroup))
				{
					if (this.RowState == esDataRowState.Modified)
					{
						//get the 'other' table
						var otherTable = new DortanixAccountComms();
						otherTable.ForceDataBaseGroup(databaseNumber);
						//because its modified if the data not there it will fail
						//so if we are reseting the id and its not found add the row anyway
						if (!otherTable.LoadByPrimaryKey(this.IdDortanixAccountComms))
						{
							if (databaseNumber == 0) continue;
							otherTable = this.Clone<DortanixAccountComms>();
							otherTable.IdDortanixAccountComms = this.IdDortanixAccountComms;
							// Auto-increment is turned off so the explicit key is inserted.
							otherTable.Meta.Columns.FindByColumnName("IdDortanixAccountComms").IsAutoIncrement = false;
							otherTable.ForceDataBaseGroup(databaseNumber);
							otherTable.RowState = esDataRowState.Added;

						}
						otherTable.lookForOtherTablesToSave = false;
						// Clone skips every id-prefixed column, so IdClient is copied here
						// into the other group's row.
						this.Clone(otherTable);
						otherTable.IdClient = this.IdClient;
						listOfOtherTables.Add(otherTable);
				
					}
					// or added?
					else if (this.RowState == esDataRowState.Added)
					{
						var newEntity = this.Clone<DortanixAccountComms>();
						newEntity.IdClient = this.IdClient;
						newEntity.ForceDataBaseGroup(databaseNumber);
						newEntity.lookForOtherTablesToSave = false;

						listOfOtherTables.Add(newEntity);
					}
				}
			}
			else
			{
				// Copies and rows with no fan-out are saved with no change log or timing.
				base.Save();
				return;
			}
			//===

					var saveStartTime = System.DateTime.UtcNow;

			// Changes are read before base.Save, while original values still exist.
			var changeLogsList = new List<LoggingBase>();
			//and save the log to database
			LogChanges(changeLogsList);
	        
            SetSearchText();
	
			base.Save();

			// The change log is only processed after the row saved.
			if (changeLogsList.Count > 0)
			{
				//finally log all the changes
				DataLog.ProcessLog(changeLogsList);
			}
		
			var saveEndTime = System.DateTime.UtcNow;
			LogDatabasePerformance(
						saveStartTime,
						saveEndTime,
						QueryTypes.Save,
						1,
						this.Query.es.LastQuery
					);

			//===
			
			try
			{
				foreach (var otherEntity in listOfOtherTables)
				{
					//if primary key used in other databases we need to make sure its set
					if (isItAddingMode)
					{
						// Copies of an insert get the key only after base.Save has produced it here.
						otherEntity.IdDortanixAccountComms = this.IdDortanixAccountComms;
						otherEntity.Meta.Columns.FindByColumnName("IdDortanixAccountComms").IsAutoIncrement = false;
					}

					// Copies save one after another after this row; a failure stops the rest but
					// leaves earlier saves in place.
					otherEntity.Save();
				}
			}
			finally
			{
				// Column metadata is shared by all instances, so the key's auto-increment setting
				// is put back once every copy, including re-created ones, is saved.
				this.Meta.Columns.FindByColumnName("IdDortanixAccountComms").IsAutoIncrement = keyIsAutoIncrement;
			}
		}
		
		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
				return;
		}
		
		/// <summary>
		/// Gives the .NET type name for a known column and an empty string for any other name.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdDortanixAccountComms": return "System.Int64";
				case "IdClient": return "System.Int64";
				case "DortanixAccountCommsDate": return "System.DateTime";
				case "DortanixAccountCommsType": return "System.Int32";
				case "MiscId": return "System.Int64";
				default: return "";
			}
		}

		/// <summary>
		/// Only Modified rows are logged, one entry per changed column. A column is skipped if
		/// either side is null or the string forms match.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
					
			//this will be an array of columns updated and made audit logs		
					if (this.RowState == esDataRowState.Modified)
			{
									
														object orginalValue = null;
				string currentValue = null;
				string datatype = String.Empty;
				string enumName = String.Empty;

				orginalValue = this.GetOriginalColumnValue("IdClient");
				currentValue = str.IdClient;
				datatype = "System.Int64";
				enumName = String.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					bool hiddendatachange = false;
					string currentValue1 = "";
					string currentValue2 = "";
					string currentValue3 = "";
					string currentValue4 = "";
					string propertyName = "IdClient";
					string overrideColumnName = "";

					var origVal = Convert.ToString(orginalValue);
					
					AddChangeLog(
							origVal,
							currentValue,
							propertyName,
							overrideColumnName,
							datatype,
							enumName,
							currentValue1,
							currentValue2,
							currentValue3,
							currentValue4,
							changeLogsList,
							hiddendatachange
						);
				}
																									orginalValue = this.GetOriginalColumnValue("DortanixAccountCommsDate");
				currentValue = str.DortanixAccountCommsDate;
				datatype = "System.DateTime";
				enumName = String.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					bool hiddendatachange = false;
					string currentValue1 = "";
					string currentValue2 = "";
					string currentValue3 = "";
					string currentValue4 = "";
					string propertyName = "DortanixAccountCommsDate";
					string overrideColumnName = "";

					var origVal = Convert.ToString(orginalValue);
					// Dates are logged as tick counts so old and new values compare without
					// culture formatting.
					if (orginalValue is DateTime)
					{
						var o = (DateTime)orginalValue;
						origVal = o.Ticks.ToString();
						currentValue = DortanixAccountCommsDate.Ticks.ToString();
					}

					AddChangeLog(
							origVal,
							currentValue,
							propertyName,
							overrideColumnName,
							datatype,
							enumName,
							currentValue1,
							currentValue2,
							currentValue3,
							currentValue4,
							changeLogsList,
							hiddendatachange
						);
				}
																									orginalValue = this.GetOriginalColumnValue("DortanixAccountCommsType");
				currentValue = str.DortanixAccountCommsType;
				datatype = "System.Int32";
				enumName = String.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					bool hiddendatachange = false;
					string currentValue1 = "";
					string currentValue2 = "";
					string currentValue3 = "";
					string currentValue4 = "";
					string propertyName = "DortanixAccountCommsType";
					string overrideColumnName = "";

					var origVal = Convert.ToString(orginalValue);
					
					AddChangeLog(
							origVal,
							currentValue,
							propertyName,
							overrideColumnName,
							datatype,
							enumName,
							currentValue1,
							currentValue2,
							currentValue3,
							currentValue4,
							changeLogsList,
							hiddendatachange
						);
				}
																									orginalValue = this.GetOriginalColumnValue("MiscId");
				currentValue = str.MiscId;
				datatype = "System.Int64";
				enumName = String.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					bool hiddendatachange = false;
					string currentValue1 = "";
					string currentValue2 = "";
					string currentValue3 = "";
					string currentValue4 = "";
					string propertyName = "MiscId";
					string overrideColumnName = "";

					var origVal = Convert.ToString(orginalValue);
					
					AddChangeLog(
							origVal,
							currentValue,
							propertyName,
							overrideColumnName,
							datatype,
							enumName,
							currentValue1,
							currentValue2,
							currentValue3,
							currentValue4,
							changeLogsList,
							hiddendatachange
						);
				}
											}
		}

		/// <summary>
		/// add the audit change log to list to save to database
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger
			{
				Id = this.IdDortanixAccountComms,
				DataSetname = "DortanixAccountComms",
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
				/// Only runs when performance logging is enabled; all exceptions are swallowed so
				/// logging never fails the save.
				/// </summary>
				internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
					return;

				queryStr = queryStr.IfNullOrEmpty(String.Empty);

				DataLog.ProcessLog(new DatabasePerformanceLogger("DortanixAccountComms", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch { }
		}

		/// <summary>
		///public static void Delete using idColumns
		/// </summary>
		public static void Delete(Int64 idDortanixAccountComms)
		{	
			// Deletes by key without loading: AcceptChanges makes the new entity count as existing
			// so MarkAsDeleted can produce a delete.
			var entity = new DortanixAccountComms { IdDortanixAccountComms = idDortanixAccountComms };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
					}
				
						
		/// <summary>
		///public static void Delete using idColumns (using sqlAccessType during save)
		/// </summary>
		public static void Delete(Int64 idDortanixAccountComms, esSqlAccessType sqlAccessType)
		{	
			var entity = new DortanixAccountComms { IdDortanixAccountComms = idDortanixAccountComms };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
					}
				
			}
}
