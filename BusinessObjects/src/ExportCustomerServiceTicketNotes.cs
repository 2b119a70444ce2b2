using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Ticket-note export record whose Save also writes copies to the other database groups set up
	/// for this table, and audits edited fields.
	/// </summary>
	[Serializable]
	[XmlType("ExportCustomerServiceTicketNotes")]
	[DebuggerDisplay("Data = {Debug}")]
	public class ExportCustomerServiceTicketNotes : esExportCustomerServiceTicketNotes
	{
		/// <summary>
		/// Copies are saved with this set to false so their Save goes straight to base.Save and
		/// does not replicate again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ExportCustomerServiceTicketNotes()
		{
		}
	
		#region Debug
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}	
		#endregion

		#region CreateInstance
		public override esEntity CreateInstance()
		{
			// This re-route is required for this to work correctly
			return new ExportCustomerServiceTicketNotes();
		}			
		#endregion
		
		#region Clone	
		// Clone - From Entity Source to New object with all it's values
		public override T Clone<T>()
		{
		    // Skips only the key column, so IdCustomerServiceTicketNotes and IdExportRule are
		    // copied to the new object.
		    T clone = Activator.CreateInstance<T>();

			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				// Ignore the Id Field as we do not want to be the same as the record we are cloning
				if (string.Equals(columnName, "IdExportCustomerServiceTicketNotes", StringComparison.OrdinalIgnoreCase))
					continue;
					
				// The Clones' column must equal the cloned one
				object cloneColumnValue = this.GetColumn(columnName);
				((esEntity)clone).SetColumn(columnName, cloneColumnValue);
			}
			
			return clone;
		}
		
		// Clone - From Entity Source to Entity Destination with all it's values
		public void Clone(esEntity entity)
		{
			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				// Ignore the Id Field as we do not want to be the same as the record we are cloning
				if (string.Equals(columnName, "IdExportCustomerServiceTicketNotes", StringComparison.OrdinalIgnoreCase))
					continue;
					
				// The cloned column must equal the source
				object columnValue = this.GetColumn(columnName);
				// Only non-key columns are overwritten; the target keeps its key.
				entity.SetColumn(columnName, columnValue);
			}
		}
				
		#endregion
		
		#region Save
		// Overload Methods
		public override void Save()
		{
			// Setting the connection string incase there has been a change of database/CommonDatabaseGroupId
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportCustomerServiceTicketNotes", "Save");
			
            // Captured before base.Save, after which the row is no longer in the Added state.
            bool needToInsertId = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
            
			var cloneObjects = new List<ExportCustomerServiceTicketNotes>();
			
			// Check if there are rows that are to be saved to the other CommonDatabaseGroupIds
			if (this.lookForOtherTablesToSave)
			{
				foreach(int i in SessionData.IfCommonSavetoOtherGroupNumbers("ExportCustomerServiceTicketNotes", forceDatabaseGroup))
				{
					// An edited row updates each group's existing copy; if none loads, a new Added
					// copy is built with this key and auto-increment turned off so the same key is
					// inserted.
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						// Check if the clone already exists and has been edited
						var cloneExportCustomerServiceTicketNotes = new ExportCustomerServiceTicketNotes();
						cloneExportCustomerServiceTicketNotes.ForceDataBaseGroup(i);
						bool loadUpdateRule = cloneExportCustomerServiceTicketNotes.LoadByPrimaryKey(this.IdExportCustomerServiceTicketNotes);
						
						// Group 0 never gets a new copy made here; an unloaded entity is
						// skipped.
						if (!loadUpdateRule)
						{
							if (i == 0)
								continue;
							// Set the cloneExportCustomerServiceTicketNotes to be saved and the defauls and current 
							cloneExportCustomerServiceTicketNotes = this.Clone<ExportCustomerServiceTicketNotes>();
							cloneExportCustomerServiceTicketNotes.IdExportCustomerServiceTicketNotes = this.IdExportCustomerServiceTicketNotes;
							cloneExportCustomerServiceTicketNotes.Meta.Columns.FindByColumnName("IdExportCustomerServiceTicketNotes").IsAutoIncrement = false;
							
							cloneExportCustomerServiceTicketNotes.ForceDataBaseGroup(i);
							cloneExportCustomerServiceTicketNotes.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						cloneExportCustomerServiceTicketNotes.lookForOtherTablesToSave = false;
						// Copies current non-key values onto the loaded or new copy.
						this.Clone(cloneExportCustomerServiceTicketNotes);
						cloneObjects.Add(cloneExportCustomerServiceTicketNotes);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// A new row has no key yet; its copies get the key after the local insert.
						var cloneExportCustomerServiceTicketNotes = this.Clone<ExportCustomerServiceTicketNotes>();
						
						// Set the new object database to the one that will be attached
						cloneExportCustomerServiceTicketNotes.ForceDataBaseGroup(i);
						cloneExportCustomerServiceTicketNotes.lookForOtherTablesToSave = false;
						cloneObjects.Add(cloneExportCustomerServiceTicketNotes);
					}
				}
			}
			else
			{
				// Base the Save as we do not want to replicate this save to other database groups
				base.Save();
				return;
			}
			
			// Logging - Set up the datetime when the query has been called	
			DateTime startQueryTimeStamp = DateTime.UtcNow;
			
			// Logging - All the Changes to the objects are checked and a List is made to be entered into the trail
			var changeLogsList = new List<LoggingBase>();
			// Field changes are read before base.Save; afterwards the original values would equal
			// the current ones.
			LogChanges(changeLogsList);
			SetSearchText();

			// Save the records
			base.Save();
			
			// Logging - Enter the changed records to the trail
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			
			// Logging - Write the time taken to save to the database
			DateTime endQueryTimeStamp = DateTime.UtcNow;			
			LogDatabasePerformance(startQueryTimeStamp, endQueryTimeStamp, QueryTypes.Save, 1, this.Query.es.LastQuery);
					
			// Save the records for the other databases.
			foreach (ExportCustomerServiceTicketNotes cloneRecord in cloneObjects)
			{
           		if (needToInsertId)
            	{
                	// The generated key exists only after base.Save; copying it with
                	// auto-increment off keeps the same key in every group.
                	cloneRecord.IdExportCustomerServiceTicketNotes = this.IdExportCustomerServiceTicketNotes ; // Need to set the Auto-Increment ID.
                	cloneRecord.Meta.Columns.FindByColumnName("IdExportCustomerServiceTicketNotes").IsAutoIncrement = false;
            	}

				// Copies save after the local row; a failure leaves the local save already done.
				cloneRecord.Save();
			}			
		}
			
		//Local search text generations
		internal void SetSearchText()
		{
			if(this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
				return;
		}		
		#endregion
	
		#region GetColumnType
		/// <summary>
		/// Returns the CLR type name for a known column, or an empty string for any other name.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdExportCustomerServiceTicketNotes":
					return "System.Int64";
				case "IdCustomerServiceTicketNotes":
					return "System.Int64";
				case "IdExportRule":
					return "System.Int64";
				case "ExportCustomerServiceTicketNotesCompleted":
					return "System.Boolean";
				case "ExportCustomerServiceTicketNotesCreatedDate":
					return "System.DateTime";
				case "ExportCustomerServiceTicketNotesSuccessDate":
					return "System.DateTime";
				case "ExportCustomerServiceTicketNotesCancelledReason":
					return "System.String";
				default:
					return "";
			}
		}
		#endregion
		
		#region LogChanges
		
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// Only edited rows are audited; added and deleted rows produce no field entries.
			if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				object originalColumnValue = null;
				string newColumnValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;
				originalColumnValue = this.GetOriginalColumnValue("IdCustomerServiceTicketNotes");
				newColumnValue = str.IdCustomerServiceTicketNotes;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				// A column is logged only when both old and new text are non-null and differ, so a
				// change from or to null is never recorded.
				if (originalColumnValue != null && newColumnValue != null && Convert.ToString(originalColumnValue) != newColumnValue)
				{
					AddChangeLog(Convert.ToString(originalColumnValue), newColumnValue, "IdCustomerServiceTicketNotes", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				originalColumnValue = this.GetOriginalColumnValue("IdExportRule");
				newColumnValue = str.IdExportRule;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalColumnValue != null && newColumnValue != null && Convert.ToString(originalColumnValue) != newColumnValue)
				{
					AddChangeLog(Convert.ToString(originalColumnValue), newColumnValue, "IdExportRule", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				originalColumnValue = this.GetOriginalColumnValue("ExportCustomerServiceTicketNotesCompleted");
				newColumnValue = str.ExportCustomerServiceTicketNotesCompleted;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				if (originalColumnValue != null && newColumnValue != null && Convert.ToString(originalColumnValue) != newColumnValue)
				{
					AddChangeLog(Convert.ToString(originalColumnValue), newColumnValue, "ExportCustomerServiceTicketNotesCompleted", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				originalColumnValue = this.GetOriginalColumnValue("ExportCustomerServiceTicketNotesCreatedDate");
				newColumnValue = str.ExportCustomerServiceTicketNotesCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (originalColumnValue != null && newColumnValue != null && Convert.ToString(originalColumnValue) != newColumnValue)
				{
					// Dates are logged as tick counts, not text; for example, 1 January 2000 at
					// midnight becomes 630822816000000000.
					string originalValue = Convert.ToString(originalColumnValue);
					if (originalColumnValue is DateTime)
					{
						originalValue = ((DateTime)originalColumnValue).Ticks.ToString();
						newColumnValue = this.ExportCustomerServiceTicketNotesCreatedDate.Ticks.ToString();
					}
					AddChangeLog(originalValue, newColumnValue, "ExportCustomerServiceTicketNotesCreatedDate", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				originalColumnValue = this.GetOriginalColumnValue("ExportCustomerServiceTicketNotesSuccessDate");
				newColumnValue = str.ExportCustomerServiceTicketNotesSuccessDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (originalColumnValue != null && newColumnValue != null && Convert.ToString(originalColumnValue) != newColumnValue)
				{
					string originalValue = Convert.ToString(originalColumnValue);
					if (originalColumnValue is DateTime)
					{
						originalValue = ((DateTime)originalColumnValue).Ticks.ToString();
						// A SuccessDate that has no value is logged as "0" ticks.
						newColumnValue = (this.ExportCustomerServiceTicketNotesSuccessDate.HasValue) ? this.ExportCustomerServiceTicketNotesSuccessDate.Value.Ticks.ToString() : "0";
					}
					AddChangeLog(originalValue, newColumnValue, "ExportCustomerServiceTicketNotesSuccessDate", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				originalColumnValue = this.GetOriginalColumnValue("ExportCustomerServiceTicketNotesCancelledReason");
				newColumnValue = str.ExportCustomerServiceTicketNotesCancelledReason;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (originalColumnValue != null && newColumnValue != null && Convert.ToString(originalColumnValue) != newColumnValue)
				{
					AddChangeLog(Convert.ToString(originalColumnValue), newColumnValue, "ExportCustomerServiceTicketNotesCancelledReason", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
			}
		}
		
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, 
		                          string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, 
								  string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{	
			// Each entry is keyed by this record's id; DataTypeExtraInfo is filled from extraInfo,
			// not dataTypeExtraInfo.
			changeLogsList.Add
		    (
				new DataChangeLogger
				{
					Id = this.IdExportCustomerServiceTicketNotes,
					DataSetname = "ExportCustomerServiceTicketNotes", 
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
		
		#endregion
		
		#region LogDatabasePerformance
		/// <summary>
		/// Logs the database performance on the query being used.
		/// </summary>
		/// <param name="startQuery">The start query.</param>
		/// <param name="endQuery">The end query.</param>
		/// <param name="queryType">Type of the query.</param>
		/// <param name="queryStr">The query STR.</param>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try 
			{
				// Returns early when performance logging is off.
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}
				
				// A null query text is replaced with an empty string before logging.
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				
				// Exceptions are swallowed so timing logs never fail a save.
				DataLog.ProcessLog(new DatabasePerformanceLogger("ExportCustomerServiceTicketNotes", startQuery, endQuery, queryStr, rowCount, queryType));
			} 
			catch 
			{

			}
		}
		#endregion
		
		#region Delete
		public static void Delete(long idExportCustomerServiceTicketNotes)
		{
			var entity = new ExportCustomerServiceTicketNotes();
			entity.IdExportCustomerServiceTicketNotes = idExportCustomerServiceTicketNotes;
			// AcceptChanges marks the key-only entity as unchanged, so MarkAsDeleted deletes by
			// key without a load.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		public static void Delete(long idExportCustomerServiceTicketNotes, esSqlAccessType sqlAccessType)
		{
			var entity = new ExportCustomerServiceTicketNotes();
			entity.IdExportCustomerServiceTicketNotes = idExportCustomerServiceTicketNotes;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion
	}
}
