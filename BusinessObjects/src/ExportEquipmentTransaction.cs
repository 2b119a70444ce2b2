/*
 * Saves an export equipment transaction row and mirrors each insert or update into the other
 * database groups that the session lists for this table. Save builds its copies first. A new row
 * gets a fresh clone. A changed row gets the matching row loaded from each group, or, when a group
 * lacks that row, a clone forced to insert under the same id. Save then saves this row, writes
 * change and timing logs, and saves the queued copies last, so a new row's generated id is known
 * before the copies take it. Static Delete methods remove a row by its id alone.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("ExportEquipmentTransaction")]
	public class ExportEquipmentTransaction : esExportEquipmentTransaction
	{
        /// <summary>
        /// True for rows the caller saves. Save sets it false on every copy it queues, so saving a
        /// copy takes the short path and never looks up further groups.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

		public ExportEquipmentTransaction()
		{
			
		}

        #region Private Debugger
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        override protected esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }
        #endregion

        /// <summary>
        /// Gives the base framework a new instance of this type whenever it must create entities of
        /// this table.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new ExportEquipmentTransaction();
        }

        /// <summary>
        /// Builds a new T and copies every column except those whose lowercased name starts with
        /// "id", so the primary key and the foreign keys stay unset. For example, IdExportRule
        /// lowercases to "idexportrule" and is skipped, while ExportEquipmentTransactionCompleted
        /// is copied. The cast through object lets the generic T be handled as an esEntity.
        /// </summary>
        public override T Clone<T>()
        {
            T ret = Activator.CreateInstance<T>();
            foreach (var c in this.GetCurrentListOfColumns())
            {
                if (!(c.ToLower().StartsWith("id")))
                {
                    Object o = this.GetColumn(c);
                    ((esEntity)(object)ret).SetColumn(c, o);
                }
            }
            return ret;
        }

        /// <summary>
        /// Copies the same non-id columns onto an existing entity. Save uses it to overwrite a
        /// loaded or cloned copy with this row's values while that copy keeps its own keys.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (var c in this.GetCurrentListOfColumns())
            {
                if (!(c.ToLower().StartsWith("id")))
                {
                    Object o = this.GetColumn(c);
                    entity.SetColumn(c, o);
                }
            }
        }

        public override void Save()
        {
            // The connection name is chosen from the forced database group, so this row is saved
            // into that group's database.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportEquipmentTransaction", "Save");
            // Read before base.Save runs, because the loop at the end must still know whether this
            // row was an insert after the save.
            bool isNewCheck = this.RowState == esDataRowState.Added;
            var entitySaveList = new List<ExportEquipmentTransaction>();

            // Only a row saved by the caller fans out. Queued copies reach the else branch and are
            // saved with no logging or timing.
            if (this.lookForOtherTablesToSave)
            {
                // Group numbers are looked up by table name and this row's forced group. An empty
                // list queues nothing, and Save then acts as a single save with logging.
                var ifCommonSavetoOtherGroupNumbers = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ExportEquipmentTransaction", base.forceDatabaseGroup);
                foreach (int groupNumber in ifCommonSavetoOtherGroupNumbers)
                {
                    // A changed row updates the matching row in each group. A row in any state
                    // other than Modified or Added queues no copy.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        // Clone a copy
                        ExportEquipmentTransaction entityNewCopy = new ExportEquipmentTransaction();
                        entityNewCopy.ForceDataBaseGroup(groupNumber);
                        // Loads the row with the same primary key from that group, so the update
                        // targets that row and keeps its keys.
                        bool loadReturn = entityNewCopy.LoadByPrimaryKey(this.IdExportEquipmentTransaction);
                        // When the group lacks the row, a clone is built to insert it instead. Its
                        // id is set by hand and auto-increment is turned off so the insert keeps
                        // this row's id, and its state is set to Added.
                        if (!loadReturn && groupNumber != 0)
                        {
                            entityNewCopy = this.Clone<ExportEquipmentTransaction>();
                            entityNewCopy.IdExportEquipmentTransaction = this.IdExportEquipmentTransaction;
                            entityNewCopy.Meta.Columns.FindByColumnName("IdExportEquipmentTransaction").IsAutoIncrement = false;
                            entityNewCopy.ForceDataBaseGroup(groupNumber);
                            entityNewCopy.RowState = esDataRowState.Added;
                        }
                        entityNewCopy.lookForOtherTablesToSave = false; //prevent infinte recursion of looking for otherTablesToSave
                        // Overwrites the loaded or cloned copy with this row's current non-id
                        // values.
                        this.Clone(entityNewCopy);
                        entitySaveList.Add(entityNewCopy);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // A new row has no id yet, so its clone is queued without one. The id is
                        // filled in after this row has been saved.
                        ExportEquipmentTransaction entityNewCopy = this.Clone<ExportEquipmentTransaction>();
                        entityNewCopy.ForceDataBaseGroup(groupNumber);
                        entityNewCopy.lookForOtherTablesToSave = false; //prevent infinte recursion of looking for otherTablesToSave

                        entitySaveList.Add(entityNewCopy);
                    }
                }
            }
            else
            {
                base.Save();
                return;
            }

            // The timing covers change gathering, the save and log processing.
            DateTime start = DateTime.UtcNow;

            List<DataAccess.LoggingBase> changes = new List<DataAccess.LoggingBase>();
            // LogChanges checks RowState, so it must run before base.Save, which changes the row
            // state.
            this.LogChanges(changes);
            this.SetSearchText();
            
            base.Save();

            // The change log is processed only when at least one entry was gathered.
            if (changes.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changes);
            }

            DateTime end = DateTime.UtcNow;
	        // Records a row count of 1 along with the last query text of this entity's query.
	        LogDatabasePerformance(start,end,DataAccess.QueryTypes.Save, 1,((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)this.Query).es.LastQuery);
            // Copies are saved after this row so that, for an insert, this row's id already
            // exists. For example, if this row is inserted with id 57, each queued clone is given
            // 57 with auto-increment off and is inserted into its own group under that id.
            foreach (var ent in entitySaveList)
            {
                if (isNewCheck)
                {
                    ent.IdExportEquipmentTransaction = this.IdExportEquipmentTransaction;
                    ent.Meta.Columns.FindByColumnName("IdExportEquipmentTransaction").IsAutoIncrement = false;
                }
                ent.Save();
            }
        }

        #region GetColumnType
        /// <summary>
        /// Maps a column name to the name of its .NET type. Any name not listed returns an empty
        /// string, including a differently cased one such as "idExportRule".
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdExportEquipmentTransaction": return "System.Int64";
                case "IdEquipmentTransaction": return "System.Int64";
                case "IdExportRule": return "System.Int64";
                case "ExportEquipmentTransactionCompleted": return "System.Boolean";
                case "ExportEquipmentTransactionCreatedDate": return "System.DateTime";
                case "ExportEquipmentTransactionSuccessDate": return "System.DateTime";
                case "ExportEquipmentTransactionCancelledReason": return "System.String";
                default: return "";
            }
        }
        #endregion

        #region Generated set search text
        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
                return;
            
            string tmpSearchText = string.Empty;
        }
        #endregion
        #region Generated log change handling
        
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                 // Foreign Keys
                string tmpForeignKeyName = string.Empty;
                string tmpLookup = string.Empty;
                
                
            }
        }
        private void AddChangeLog(string orginalValue, string currentValue, string columnName,
            string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName,
            string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo,
            List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
        }
        #endregion

        #region Performance Data
        /// <summary>
        /// Writes a timing entry for this table only when the performance logger is enabled, and
        /// turns a null or empty query text into an empty string. Any exception thrown while
        /// logging is swallowed, so it cannot make the calling save fail.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
               
                if (DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled == false)
                    return;
                queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("ExportEquipmentTransaction", startQuery, endQuery,queryStr, rowCount, queryType));
            }
            catch {}
        }
        #endregion

#region When records are not expected to be moved between DBs we can delete a record using its ID map
        /// <summary>
        /// We can use this because table has been flagged as softlink which means it does not need data insert to keep same Id
        /// </summary>
        /// <param name="idExportEquipmentTransaction"></param>
        public static void Delete(long idExportEquipmentTransaction)
        {
            // An entity that holds only the id is enough to delete by key. AcceptChanges first
            // makes it count as an existing row, so MarkAsDeleted marks that row rather than a new
            // one.
            ExportEquipmentTransaction entity = new ExportEquipmentTransaction() { IdExportEquipmentTransaction = idExportEquipmentTransaction };
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            // Save sees a Deleted row and queues no copies, so the delete runs only against this
            // entity's connection.
            entity.Save();
        }

        public static void Delete(long idExportEquipmentTransaction, esSqlAccessType sqlAccessType)
        {
            ExportEquipmentTransaction entity = new ExportEquipmentTransaction() { IdExportEquipmentTransaction = idExportEquipmentTransaction };
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            
            // Calls the base Save overload that takes an access type, not this class's
            // parameterless Save.
            entity.Save(sqlAccessType);
        }
#endregion
    }
}
