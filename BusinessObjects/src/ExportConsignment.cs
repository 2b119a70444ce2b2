/*
 * Extends the generated EntitySpaces entity for the ExportConsignment table; only the entity type
 * is defined, with no collection or query class. Its Save takes a connection name from SessionData
 * under the SQL1 key, prepares copies of the row for other database groups listed for the table,
 * writes the row, sends a timing record to DataLog and then saves the copies. The copies carry
 * lookForOtherTablesToSave false, so their own Save calls base.Save directly without copying
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using EntitySpaces.Interfaces;
using DataAccess;
using System.Data.SqlTypes;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	[System.Xml.Serialization.XmlType("ExportConsignment")]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]

	public class ExportConsignment : esExportConsignment
	{
		/// <summary>
		/// False on the copies built for other groups, which sends their Save straight to
		/// base.Save.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public ExportConsignment()
		{
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
		    get { return base.Debug; }
		}
		
		override public EntitySpaces.Core.esEntity CreateInstance()
		{
		    return new ExportConsignment();
		}
		
		/// <summary>
		/// Copies all columns whose lower-cased name does not start with "id" into a new T, leaving
		/// the primary key unset.
		/// </summary>
		override public T Clone<T>()
		{
		    T cloned = System.Activator.CreateInstance<T>();
		    foreach (string key in this.GetCurrentListOfColumns()){
		        // IdExportRule and IdConsignment also start with "id", so neither clone method
		        // copies them; ExportConsignmentComplete or ExportConsignmentReqKey, for example,
		        // do carry over.
		        if (!key.ToLower().StartsWith("id"))
		        {
		            object value = this.GetColumn(key);
		            cloned.SetColumn(key, value);
		        }
		    }
		    return cloned;
		}
		
		/// <summary>
		/// Copies every column whose name does not start with "id" from this entity onto the given entity.
		/// </summary>
		public void Clone(EntitySpaces.Core.esEntity entity)
		{
		    foreach (string key in this.GetCurrentListOfColumns()){
		        if (!key.ToLower().StartsWith("id"))
		        {
		            object value = this.GetColumn(key);
		            entity.SetColumn(key, value);
		        }
		    }
		}
		
		
		/// <summary>
		/// Copies are built first, this row is written next, and the copies are saved last, so an
		/// inserted copy can take this row's new key.
		/// </summary>
		override public void Save()
		{

            // The connection name comes from the SQL1 key, taking forceDatabaseGroup into account.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportConsignment", "Save");

		    bool isInsert = this.RowState == esDataRowState.Added;
		    List<ExportConsignment> cloneSaves = new List<ExportConsignment>();
		    if (lookForOtherTablesToSave)
		    {
		        foreach (int otherdatabasegroup in SessionData.IfCommonSavetoOtherGroupNumbers("ExportConsignment", forceDatabaseGroup))
		        {
		            if (this.RowState == esDataRowState.Modified)
		            {
		                ExportConsignment myClone = new ExportConsignment();
		                myClone.ForceDataBaseGroup(otherdatabasegroup);
		                // If an update finds no row with this key in a group other than 0, a new
		                // copy is inserted there under the same key.
		                if (!myClone.LoadByPrimaryKey(this.IdExportConsignment) && otherdatabasegroup != 0)
		                {
		                    myClone = this.Clone<ExportConsignment>();
		                    myClone.IdExportConsignment = this.IdExportConsignment;
		                    // With auto-increment off on the copy's key, the explicit
		                    // IdExportConsignment is written instead of a generated one.
		                    myClone.Meta.Columns.FindByColumnName(ExportConsignmentMetadata.ColumnNames.IdExportConsignment).IsAutoIncrement = false;
		                    myClone.ForceDataBaseGroup(otherdatabasegroup);
		                    myClone.RowState = esDataRowState.Added;
		                }
		                myClone.lookForOtherTablesToSave = false;
		                this.Clone(myClone);
		                cloneSaves.Add(myClone);
		            }
		            else if (this.RowState == esDataRowState.Added)
		            {
		                // An insert copy gets its key only after base.Save below.
		                ExportConsignment myClone = this.Clone<ExportConsignment>();
		                myClone.ForceDataBaseGroup(otherdatabasegroup);
		                myClone.lookForOtherTablesToSave = false;
		                cloneSaves.Add(myClone);
		            }
		        }
		    }
		    else
		    {
		        // Copies end here, written with no change entries and no timing record.
		        base.Save();
		        return;
		    }
		    DateTime startTime = DateTime.UtcNow;
		    List<LoggingBase> changeLogsList = new List<LoggingBase>();
		    this.LogChanges(changeLogsList);
			this.SetSearchText();
		    base.Save();
		    if (changeLogsList.Count > 0)
		    {
		        DataLog.ProcessLog(changeLogsList);
		    }
		    
		    // log performance
		    DateTime endTime = DateTime.UtcNow;
		    LogDatabasePerformance(startTime, endTime, QueryTypes.Save, 1, this.Query.es.LastQuery);
		    
		    foreach (ExportConsignment cloneSave in cloneSaves)
		    {
		        if (isInsert)
		        {
		            // For inserts the copy takes this row's key, for example 310, so the other
		            // group stores row 310 too.
		            cloneSave.IdExportConsignment = this.IdExportConsignment;
		            cloneSave.Meta.Columns.FindByColumnName(ExportConsignmentMetadata.ColumnNames.IdExportConsignment).IsAutoIncrement = false;
		        }
		        cloneSave.Save();
		    }
        }
        

		internal void SetSearchText()
		{
			 // Only rows about to be inserted or updated go past this check.
			 if (this.RowState!=esDataRowState.Added && this.RowState!=esDataRowState.Modified) return;
			 string SearchText = String.Empty;

		}
        #region LogChanges

        /// <summary>
        /// Maps a column name from ExportConsignmentMetadata to its .NET type name;
        /// ExportConsignmentLiveTrigger, for example, gives System.Boolean, and unlisted or
        /// differently cased names give an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
		    case ExportConsignmentMetadata.ColumnNames.IdExportConsignment:
				return "System.Int64";
		    case ExportConsignmentMetadata.ColumnNames.IdExportRule:
				return "System.Int64";
		    case ExportConsignmentMetadata.ColumnNames.IdConsignment:
				return "System.Int64";
		    case ExportConsignmentMetadata.ColumnNames.ExportConsignmentComplete:
				return "System.Boolean";
		    case ExportConsignmentMetadata.ColumnNames.ExportConsignmentCreatedDate:
				return "System.DateTime";
		    case ExportConsignmentMetadata.ColumnNames.ExportConsignmentSucessDate:
				return "System.DateTime";
		    case ExportConsignmentMetadata.ColumnNames.ExportConsignmentCancelledReason:
				return "System.String";
		    case ExportConsignmentMetadata.ColumnNames.ExportConsignmentReqKey:
				return "System.String";
		    case ExportConsignmentMetadata.ColumnNames.ExportConsignmentLiveTrigger:
				return "System.Boolean";
            }
            return "";
        }

        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object orginalValueObject = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;
            }
        }

        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, 
            string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
        }

        #endregion

        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            // An empty catch surrounds the body, so a failure while sending the timing record
            // never reaches the save that called it.
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;
                }
                queryStr = StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                LoggingBase performanceLogger = new DatabasePerformanceLogger("ExportConsignment", startQuery, endQuery, queryStr, rowCount, queryType);
                DataLog.ProcessLog(performanceLogger);
            }
            catch
            {
            }
        }

		/// <summary>
		/// Deletes by key without loading the row: AcceptChanges then MarkAsDeleted turn a key-only
		/// entity into a delete, and the override makes no copies for a Deleted row.
		/// </summary>
		public static void Delete(System.Int64 _idExportConsignment)
		{
			ExportConsignment entity = new ExportConsignment();
			entity.IdExportConsignment= _idExportConsignment;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
			
		}
		
		/// <summary>
		/// Calls the base Save overload taking an access type rather than the parameterless Save
		/// overridden above.
		/// </summary>
		public static void Delete(System.Int64 _idExportConsignment, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			ExportConsignment entity = new ExportConsignment();
			entity.IdExportConsignment= _idExportConsignment;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
	}
}
