/*
 * Saves, audits and deletes Trace rows, and keeps copies of a row in other database groups in
 * step. When other groups share the table, Save builds the copies before the main save, gathers
 * change-log entries, saves this row, logs the timing, then saves each copy with its fan-out flag
 * off so the copy goes straight to the base save. Clone supplies those copies without their
 * id-prefixed columns, and the static Delete helpers build a key-only row and run it through Save.
 */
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
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("Trace")]
	public class Trace : esTrace
	{
		#region OtherTablesToSave
		
		/// <summary>
		/// Turned off on the copies that Save builds, so a copy's own Save only writes its row and
		/// never fans out to other groups again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		#endregion

		public Trace()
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
			return new Trace();
		}
		
		/// <summary>
		/// Clones/duplicates the object and returns the newly created object.
		/// </summary>
		public override T Clone<T>()
		{
			// The copy starts fresh and only non-id columns are set on it, so its key stays unset
			// until the caller assigns one.
			var entity = new T();
				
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
			// Writes into an existing entity instead of a new one, which lets Save overwrite a row
			// loaded from another group while that row keeps its own key.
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
			// The connection comes from the SQL2 setting and the forced group, so a copy pinned to
			// another group by ForceDataBaseGroup saves to that group's database.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "Trace", "Save");
	
			// Taken before base.Save, because handing the key to the copies afterwards depends on
			// whether this row was an insert when Save began.
			bool isItAddingMode = this.RowState == esDataRowState.Added;
			
			var listOfOtherTables = new List<Trace>();

			if (this.lookForOtherTablesToSave)
			{
				// One pass per other group that shares this table; a row that is neither modified
				// nor added, such as a deleted one, gets no copy in any group.
				foreach (int databaseNumber in SessionData.IfCommonSavetoOtherGroupNumbers("Trace", this.forceDatabaseGroup))
				{
					if (this.RowState == esDataRowState.Modified)
					{
						//get the 'other' table
						var otherTable = new Trace();
						otherTable.ForceDataBaseGroup(databaseNumber);
						//because its modified if the data not there it will fail
						//so if we are reseting the id and its not found add the row anyway
						if (!otherTable.LoadByPrimaryKey(this.IdTrace) && databaseNumber != 0)
						{
							otherTable = this.Clone<Trace>();
							otherTable.IdTrace = this.IdTrace;
							otherTable.Meta.Columns.FindByColumnName("IdTrace").IsAutoIncrement = false;
							otherTable.ForceDataBaseGroup(databaseNumber);
							otherTable.RowState = esDataRowState.Added;

						}
						otherTable.lookForOtherTablesToSave = false;
						// Puts the current non-id values over whatever was loaded, so the other
						// group's row matches this one.
						this.Clone(otherTable);
						listOfOtherTables.Add(otherTable);
				
					}
					// or added?
					else if (this.RowState == esDataRowState.Added)
					{
						// A new row has no key yet; the copy gets it only after this row has been
						// inserted.
						var newEntity = this.Clone<Trace>();
						newEntity.ForceDataBaseGroup(databaseNumber);
						newEntity.lookForOtherTablesToSave = false;

						listOfOtherTables.Add(newEntity);
					}
				}
			}
			else
			{
				// The path for copies and for any entity with fan-out off: a plain save with no
				// change logging and no timing.
				base.Save();
				return;
			}
			//===

					var saveStartTime = System.DateTime.UtcNow;

			// Entries are gathered before the row is written and are handed to DataLog only after
			// base.Save returns, and only when at least one was made.
			var changeLogsList = new List<LoggingBase>();
			//and save the log to database
			LogChanges(changeLogsList);
	        
            SetSearchText();
	
			base.Save();

			if (changeLogsList.Count > 0)
			{
				//finally log all the changes
				DataLog.ProcessLog(changeLogsList);
			}
		
			var saveEndTime = System.DateTime.UtcNow;
			// Times one row's save and records it with the last query text.
			LogDatabasePerformance(
						saveStartTime,
						saveEndTime,
						QueryTypes.Save,
						1,
						this.Query.es.LastQuery
					);

			//===
			
			foreach (var otherEntity in listOfOtherTables)
			{
				//if primary key used in other databases we need to make sure its set
				if (isItAddingMode)
				{
					// After the insert this row's key is known, so each copy gets the same key,
					// and auto-increment is turned off so the key is inserted unchanged.
					otherEntity.IdTrace = this.IdTrace;
					otherEntity.Meta.Columns.FindByColumnName("IdTrace").IsAutoIncrement = false;
				}

				// Copies are saved in list order after the main row; each one has its flag off, so
				// it goes straight to the base save.
				otherEntity.Save();
			}
		}
		
		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
				return;
		}
		
		/// <summary>
		/// Maps a column name to the .NET type name of its value; any name not listed gives an
		/// empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdTrace": return "System.Int64";
				case "TraceCreatedDateTime": return "System.DateTime";
				case "TraceValue": return "System.String";
				case "TraceStackTrace": return "System.String";
				default: return "";
			}
		}

		/// <summary>
		/// Only modified rows make entries. Each column below is checked the same way: an entry is
		/// added only when both the original and the current value are non-null and their strings
		/// differ, so a change to or from null adds nothing.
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

				orginalValue = this.GetOriginalColumnValue("TraceCreatedDateTime");
				currentValue = str.TraceCreatedDateTime;
				datatype = "System.DateTime";
				enumName = String.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					bool hiddendatachange = false;
					string currentValue1 = "";
					string currentValue2 = "";
					string currentValue3 = "";
					string currentValue4 = "";
					string propertyName = "TraceCreatedDateTime";
					string overrideColumnName = "";

					var origVal = Convert.ToString(orginalValue);
					// Changed dates are logged as tick counts rather than text; for example a
					// value one second after DateTime.MinValue is logged as "10000000".
					if (orginalValue is DateTime)
					{
						var o = (DateTime)orginalValue;
						origVal = o.Ticks.ToString();
						currentValue = TraceCreatedDateTime.Ticks.ToString();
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
																									orginalValue = this.GetOriginalColumnValue("TraceValue");
				currentValue = str.TraceValue;
				datatype = "System.String";
				enumName = String.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					bool hiddendatachange = false;
					string currentValue1 = "";
					string currentValue2 = "";
					string currentValue3 = "";
					string currentValue4 = "";
					string propertyName = "TraceValue";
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
																									orginalValue = this.GetOriginalColumnValue("TraceStackTrace");
				currentValue = str.TraceStackTrace;
				datatype = "System.String";
				enumName = String.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					bool hiddendatachange = false;
					string currentValue1 = "";
					string currentValue2 = "";
					string currentValue3 = "";
					string currentValue4 = "";
					string propertyName = "TraceStackTrace";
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
			// Each entry is keyed by this row's IdTrace and the data set name "Trace", and the
			// column name is stored as the field.
			changeLogsList.Add(new DataChangeLogger
			{
				Id = this.IdTrace,
				DataSetname = "Trace",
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
		
				internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				// When performance logging is off nothing is built; the empty catch below drops
				// any exception, so a logging failure never fails the save that called this.
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
					return;

				queryStr = queryStr.IfNullOrEmpty(String.Empty);

				DataLog.ProcessLog(new DatabasePerformanceLogger("Trace", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch { }
		}

		/// <summary>
		///public static void Delete using idColumns
		/// </summary>
		public static void Delete(Int64 idTrace)
		{	
			var entity = new Trace { IdTrace = idTrace };
			// AcceptChanges makes the key-only entity count as an unchanged row, so MarkAsDeleted
			// can mark it for deletion without first loading it. In Save a deleted row builds no
			// copies and LogChanges adds no entries.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
					}
				
						
		/// <summary>
		///public static void Delete using idColumns (using sqlAccessType during save)
		/// </summary>
		public static void Delete(Int64 idTrace, esSqlAccessType sqlAccessType)
		{	
			var entity = new Trace { IdTrace = idTrace };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Same steps, but the final save is given the access type.
			entity.Save(sqlAccessType);
					}
				
			}
}
