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
	/// Status-update record whose Save also writes copies to the other database groups set up for
	/// this table.
	/// </summary>
	[Serializable]
	[XmlType("ExportConsignmentStatusUpdate")]
	[DebuggerDisplay("Data = {Debug}")]
	public class ExportConsignmentStatusUpdate : esExportConsignmentStatusUpdate
	{
		/// <summary>
		/// Copies are saved with this set to false so their own Save goes straight to base.Save and
		/// they do not fan out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ExportConsignmentStatusUpdate()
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
			return new ExportConsignmentStatusUpdate();
		}			
		#endregion
		
		#region Clone	
		// Clone - From Entity Source to New object with all it's values
		public override T Clone<T>()
		{
		    // Copies every column except the primary key, so the key is left at its default on
		    // the new object.
		    T clone = Activator.CreateInstance<T>();

			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				// Ignore the Id Field as we do not want to be the same as the record we are cloning
				if (columnName == "IdExportConsignmentStatusUpdates")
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
				if (columnName == "IdExportConsignmentStatusUpdates")
					continue;
					
				// The cloned column must equal the source
				object columnValue = this.GetColumn(columnName);
				// Overwrites the target's non-key columns only; the target keeps its own key.
				entity.SetColumn(columnName, columnValue);
			}
		}
				
		#endregion
		
		#region Save
		// Overload Methods
		public override void Save()
		{
			// Setting the connection string incase there has been a change of database/CommonDatabaseGroupId
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportConsignmentStatusUpdate", "Save");
			
            // Taken before base.Save, since the row leaves the Added state once it is saved.
            bool needToInsertId = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
            
			var cloneObjects = new List<ExportConsignmentStatusUpdate>();
			
			// Check if there are rows that are to be saved to the other CommonDatabaseGroupIds
			if (this.lookForOtherTablesToSave)
			{
				foreach(int i in SessionData.IfCommonSavetoOtherGroupNumbers("ExportConsignmentStatusUpdate", forceDatabaseGroup))
				{
					// For an edited row, each group's copy is loaded by key; if it is missing, a
					// new Added copy is made with the same key and auto-increment turned off so
					// that key is inserted as given.
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						// Check if the clone already exists and has been edited
						var cloneExportConsignmentStatusUpdate = new ExportConsignmentStatusUpdate();
						cloneExportConsignmentStatusUpdate.ForceDataBaseGroup(i);
						bool loadUpdateRule = cloneExportConsignmentStatusUpdate.LoadByPrimaryKey(this.IdExportConsignmentStatusUpdates);
						
						// Group 0 never gets a new copy made here; if its copy cannot be loaded,
						// that group is skipped.
						if (!loadUpdateRule)
						{
							if (i == 0)
								continue;
							// Set the cloneExportConsignmentStatusUpdate to be saved and the defauls and current 
							cloneExportConsignmentStatusUpdate = this.Clone<ExportConsignmentStatusUpdate>();
							cloneExportConsignmentStatusUpdate.IdExportConsignmentStatusUpdates = this.IdExportConsignmentStatusUpdates;
							cloneExportConsignmentStatusUpdate.Meta.Columns.FindByColumnName("IdExportConsignmentStatusUpdates").IsAutoIncrement = false;
							
							cloneExportConsignmentStatusUpdate.ForceDataBaseGroup(i);
							cloneExportConsignmentStatusUpdate.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						cloneExportConsignmentStatusUpdate.lookForOtherTablesToSave = false;
						// Copies this row's current non-key values over the loaded or new copy.
						this.Clone(cloneExportConsignmentStatusUpdate);
						cloneObjects.Add(cloneExportConsignmentStatusUpdate);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// A new row's copy cannot take its key yet; the key is set after the local
						// insert has produced it.
						var cloneExportConsignmentStatusUpdate = this.Clone<ExportConsignmentStatusUpdate>();
						
						// Set the new object database to the one that will be attached
						cloneExportConsignmentStatusUpdate.ForceDataBaseGroup(i);
						cloneExportConsignmentStatusUpdate.lookForOtherTablesToSave = false;
						cloneObjects.Add(cloneExportConsignmentStatusUpdate);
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
			foreach (ExportConsignmentStatusUpdate cloneRecord in cloneObjects)
			{
           		if (needToInsertId)
            	{
                	// Only after base.Save does this row hold its generated key, so the copy gets
                	// that same key and auto-increment is turned off so the given value is
                	// inserted.
                	cloneRecord.IdExportConsignmentStatusUpdates = this.IdExportConsignmentStatusUpdates ; // Need to set the Auto-Increment ID.
                	cloneRecord.Meta.Columns.FindByColumnName("IdExportConsignmentStatusUpdates").IsAutoIncrement = false;
            	}

				// Copies are saved one by one after the local save; a failure here leaves the
				// local row already saved.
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
				case "IdExportConsignmentStatusUpdates":
					return "System.Int64";
				case "IdExportRule":
					return "System.Int64";
				case "IdConsignmentStatusChange":
					return "System.Int64";
				case "ExportConsignmentStatusUpdateComplete":
					return "System.Boolean";
				case "ExportConsignmentStatusUpdateCreatedDate":
					return "System.DateTime";
				case "ExportConsignmentStatusUpdateSuccessDate":
					return "System.DateTime";
				case "ExportConsignmentStatusUpdateCancelledReason":
					return "System.String";
				default:
					return "";
			}
		}
		#endregion
		
		#region LogChanges
		
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				
			}
		}
		
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, 
		                          string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, 
								  string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{			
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
				// Returns early when performance logging is off, so no logger object is built.
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}
				
				// A null query text is replaced with an empty string before logging.
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				
				// Any exception in logging is swallowed so a save never fails because of its
				// timing log.
				DataLog.ProcessLog(new DatabasePerformanceLogger("ExportConsignmentStatusUpdate", startQuery, endQuery, queryStr, rowCount, queryType));
			} 
			catch 
			{

			}
		}
		#endregion
		
		#region Delete
		public static void Delete(long idExportConsignmentStatusUpdates)
		{
			var entity = new ExportConsignmentStatusUpdate();
			entity.IdExportConsignmentStatusUpdates = idExportConsignmentStatusUpdates;
			// AcceptChanges marks the key-only entity as unchanged, so MarkAsDeleted issues a
			// delete by key without loading the row first.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		public static void Delete(long idExportConsignmentStatusUpdates, esSqlAccessType sqlAccessType)
		{
			var entity = new ExportConsignmentStatusUpdate();
			entity.IdExportConsignmentStatusUpdates = idExportConsignmentStatusUpdates;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion
	}
}
