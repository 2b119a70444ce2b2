/*
 * Stores one consignment link of an equipment transaction and saves it to the database group
 * SessionData picks, copying added or modified rows to any other groups SessionData lists for this
 * table. Save gathers change-log entries, writes the row, passes the entries to DataLog and
 * records timing, and only then saves the copies, so a new row's key is known before they get it.
 * Copies have lookForOtherTablesToSave set to false, so their own Save only calls the base save.
 * The parent transaction is lazily loaded through the UpTo property and registered as a pre-save
 * object, and ApplyPreSaveKeys copies its key back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using DataAccess;

namespace BusinessObjects
{
	[Serializable, XmlType ("EquipmentTransactionConsignment"), System.Diagnostics.DebuggerDisplay ("Data = {Debug}")]
	public class EquipmentTransactionConsignment : esEquipmentTransactionConsignment
	{
	    /// <summary>
	    /// When true, Save looks up other database groups for copies and logs changes and timing;
	    /// the copies built in Save set it to false so their own save only calls the base save and
	    /// does not fan out again.
	    /// </summary>
	    internal bool lookForOtherTablesToSave = true; 

	    public EquipmentTransactionConsignment ()
	    {
	    }

	#region debugging implementation

        /// <summary>
        /// RootHidden makes the debugger show the entries of the returned view directly instead of
        /// under a parent node; the value itself is the base class's.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }

        #endregion

	    /// <summary>
	    /// Quick access. Performs an operation equivalent to - this.@es.CreateInstance (); - where @es is a keyword in a language
	    /// of choice that is not C#.
	    /// </summary>
	    public override esEntity CreateInstance ()
	    {
	        return new EquipmentTransactionConsignment ();
	    }

        /// <summary>
        /// Builds a new T and copies every current column except those whose lower-cased name
        /// begins with "id", so the key, IdConsignment and IdEquipmentTransaction are not copied;
        /// of the four columns GetColumnType knows, only ConsignmentOrginalCount carries over.
        /// </summary>
        public override T Clone<T>()
        {
            T cloned = new T();
            foreach (String col in this.GetCurrentListOfColumns())
            {
                if (!col.ToLower().StartsWith("id"))
                {
                    object obj = this.GetColumn(col);
                    cloned.SetColumn(col, obj);
                }
            }
            return cloned;
        }

        /// <summary>
        /// Same column rule as Clone&lt;T&gt;, but writes into an existing entity, so that entity's
        /// key and other id columns keep their values; Save uses this to refresh a copy loaded from
        /// another group.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (String col in this.GetCurrentListOfColumns())
            {
                if (!col.ToLower().StartsWith("id"))
                {
                    object obj = this.GetColumn(col);
                    entity.SetColumn(col, obj);
                }
            }
        }

	    /// <summary>
	    /// Saves the EquipmentTransactionConsignment object to the data store.
	    /// </summary>
	    public override void Save()
	    {
            // Picks the connection for this row's forced database group before anything is read or
            // written.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "EquipmentTransactionConsignment", "Save");

	        // Captured before the base save changes the row state; later it decides whether the
	        // copies take this row's key.
	        var isAddNew = RowState == esDataRowState.Added;
	        var clonedCollection = new List<EquipmentTransactionConsignment>();
	        // The metadata flag is remembered so it can be restored after copies are saved with it
	        // switched off.
	        var wasAutoIncrement = this.Meta.Columns.FindByColumnName("IdEquipmentTransactionConsignment").IsAutoIncrement;
	        var keyedCopies = new List<EquipmentTransactionConsignment>();

	        if (lookForOtherTablesToSave)
            {
                // Each group number returned gets one copy, but only for a modified or added row;
                // a deleted or unchanged row gets none.
                foreach(var i in SessionData.IfCommonSavetoOtherGroupNumbers("EquipmentTransactionConsignment", this.forceDatabaseGroup))
                {
                    if (RowState == esDataRowState.Modified)
                    {
                        // For a modified row the copy is first loaded by key from group i, so the
                        // later save updates the record already there.
                        var cloned          = new EquipmentTransactionConsignment();
                        cloned.ForceDataBaseGroup(i);
                        // If the record is missing in a group other than 0, it is rebuilt as a new
                        // row with the same key; auto-increment is turned off when it is saved, so
                        // the insert keeps the key instead of taking a new one.
                        if (!cloned.LoadByPrimaryKey(IdEquipmentTransactionConsignment) && i != 0)
                        {
                            cloned                      = (EquipmentTransactionConsignment)this.Clone<EquipmentTransactionConsignment>();
                            cloned.IdEquipmentTransactionConsignment = IdEquipmentTransactionConsignment; 
                            keyedCopies.Add(cloned);
                            cloned.ForceDataBaseGroup(i);
                            cloned.RowState     = esDataRowState.Added;          
                        }
                        // Whichever way it was built, the copy must not look for other groups
                        // again when it is saved.
                        cloned.lookForOtherTablesToSave = false;
                        
                        // Overwrites the copy's non-id columns with this row's values; the key it
                        // loaded or was given stays.
                        this.Clone(cloned);
                        
                        clonedCollection.Add(cloned);
                    }
                    else if(RowState == esDataRowState.Added)
                    {
                        // A new row's copy takes the non-id columns now; its key is filled in
                        // after this row has been saved.
                        var cloned          = (EquipmentTransactionConsignment)this.Clone<EquipmentTransactionConsignment>();
                        cloned.ForceDataBaseGroup(i);
                        cloned.lookForOtherTablesToSave = false;
                        clonedCollection.Add(cloned);
                    }
                }
            }
            else
            {
                // With the group lookup off, the row is written as is, with no change log, search
                // text or performance record.
                base.Save();
                return;
            }
            
	        DateTime start = DateTime.UtcNow;


            var DataChanges = new List<LoggingBase>();

            // LogChanges only looks at modified rows, so it must run before base.Save changes the
            // row state.
            this.LogChanges(DataChanges);



            // Also runs before the save, since it returns at once unless the row is still added or
            // modified.
            this.SetSearchText();


            base.Save();

            // DataLog is only called when at least one column produced an entry.
            if (DataChanges.Count > 0)
            {
                DataLog.ProcessLog(DataChanges);
            }



            DateTime end = DateTime.UtcNow;

            // Log Performance
            LogDatabasePerformance(start, 
            	                   end, 
            	                   QueryTypes.Save, 
            	                   1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);


            // Copies are saved only after this row, so an added row's key is known. Example: this
            // row is added and saved with key 42; each copy is given 42 and saved with
            // auto-increment off so it keeps 42.
            foreach(var i in clonedCollection)
            {
                if (isAddNew)
                {
                    i.IdEquipmentTransactionConsignment = this.IdEquipmentTransactionConsignment;
                }
                // Set again for each copy that keeps the key: the shared metadata is restored
                // after each save.
                if (isAddNew || keyedCopies.Contains(i))
                {
                    i.Meta.Columns.FindByColumnName("IdEquipmentTransactionConsignment").IsAutoIncrement = false; 
                }
                
                // The finally puts the flag back even if a copy's save throws; the exception still
                // propagates and the remaining copies are not saved.
                try
                {
                    i.Save();
                }
                finally
                {
                    i.Meta.Columns.FindByColumnName("IdEquipmentTransactionConsignment").IsAutoIncrement = wasAutoIncrement;
                }
            }
            
        }

        internal void SetSearchText()
        {
            if (RowState != esDataRowState.Added && RowState != esDataRowState.Modified)
            {
                return;
            }
	            
        }

        /// <summary>
        /// Maps a column name to the name of its CLR type; any other name, null included, gives an
        /// empty string. Example: ConsignmentOrginalCount gives "System.Int32".
        /// </summary>
        public string GetColumnType(string columnName) 
        {
            switch (columnName)
            {
            case EquipmentTransactionConsignmentMetadata.ColumnNames.IdEquipmentTransactionConsignment:
                return "System.Int64";
            case EquipmentTransactionConsignmentMetadata.ColumnNames.IdConsignment:
                return "System.Int64";
            case EquipmentTransactionConsignmentMetadata.ColumnNames.ConsignmentOrginalCount:
                return "System.Int32";
            case EquipmentTransactionConsignmentMetadata.ColumnNames.IdEquipmentTransaction:
                return "System.Int64";
            default:
                return "";
            }	
        }

        #region Log Changes

        /// <summary>
        /// Adds one entry per changed column, for modified rows only; IdConsignment,
        /// ConsignmentOrginalCount and IdEquipmentTransaction are each compared as text, and the
        /// key column is not checked.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState != esDataRowState.Modified)
                {
                    return;
                }
                
            Object orginalValue = null;
            String currentValue = null;
            String columnType = String.Empty;
            String extraInfo = String.Empty;

            orginalValue = this.GetOriginalColumnValue(EquipmentTransactionConsignmentMetadata.ColumnNames.IdConsignment);
            currentValue = this.str.IdConsignment;
            columnType = "System.Int64";
            extraInfo = String.Empty;
            // An entry is added only when both sides are non-null and their text differs; if
            // either side is null nothing is added. Example: IdConsignment changed from 5 to 7
            // compares "5" with "7" and logs old "5", new "7".
            if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
            {
                const bool hiddenDataChange = false;
                 
                String columnValue = Convert.ToString(orginalValue);
                
                String lookupRefFormula     = "";   
                String lookupForeignKeyFormula  = "";                
                String enumName             = "";
                
            
                String displayColName   = EquipmentTransactionConsignmentMetadata.ColumnNames.IdConsignment;
                String overrideColName  = "";


                
                AddChangeLog(columnValue, currentValue, displayColName, overrideColName, columnType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
            }
            orginalValue = this.GetOriginalColumnValue(EquipmentTransactionConsignmentMetadata.ColumnNames.ConsignmentOrginalCount);
            currentValue = this.str.ConsignmentOrginalCount;
            columnType = "System.Int32";
            extraInfo = String.Empty;
            if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
            {
                const bool hiddenDataChange = false;
                 
                String columnValue = Convert.ToString(orginalValue);
                
                String lookupRefFormula     = "";   
                String lookupForeignKeyFormula  = "";                
                String enumName             = "";
                
            
                String displayColName   = EquipmentTransactionConsignmentMetadata.ColumnNames.ConsignmentOrginalCount;
                String overrideColName  = "";


                
                AddChangeLog(columnValue, currentValue, displayColName, overrideColName, columnType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
            }
            orginalValue = this.GetOriginalColumnValue(EquipmentTransactionConsignmentMetadata.ColumnNames.IdEquipmentTransaction);
            currentValue = this.str.IdEquipmentTransaction;
            columnType = "System.Int64";
            extraInfo = String.Empty;
            if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
            {
                const bool hiddenDataChange = false;
                 
                String columnValue = Convert.ToString(orginalValue);
                
                String lookupRefFormula     = "";   
                String lookupForeignKeyFormula  = "";                
                String enumName             = "";
                
            
                String displayColName   = EquipmentTransactionConsignmentMetadata.ColumnNames.IdEquipmentTransaction;
                String overrideColName  = "";


                
                AddChangeLog(columnValue, currentValue, displayColName, overrideColName, columnType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
            }

        }

        /// <summary>
        /// Wraps one column change in a DataChangeLogger carrying this row's key; DisplayFieldName
        /// comes from overrideColumnName, which LogChanges passes as empty, and DataTypeExtraInfo
        /// comes from the extraInfo argument.
        /// </summary>
        private void AddChangeLog(String orginalValue, String currentValue, String columnName, String overrideColumnName, String dataType, String dataTypeExtraInfo, String enumName, String lookupRefFormula, String lookupForeignKeyFormula, String extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdEquipmentTransactionConsignment,
                DataSetname = "EquipmentTransactionConsignment",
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
        /// Used by both the entity and its collection; it returns at once when the DataLog
        /// performance logger is off, and the empty catch keeps any failure in this logging from
        /// reaching the caller's save.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if(!DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;
                }
                
                queryStr = queryStr.IfNullOrEmpty(String.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("EquipmentTransactionConsignment", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch 
            {
            }
            
        }

        #endregion


        #region Static Helpers

        /// <summary>
        /// Deletes by key without loading the row: AcceptChanges makes the key-only entity count as
        /// an existing unchanged row, so MarkAsDeleted can turn it into a delete. Save then runs
        /// the override above, which makes no group copies for a deleted row.
        /// </summary>
        public static void Delete(long idEquipmentTransactionConsignment)
        {
            var entity = new EquipmentTransactionConsignment() {IdEquipmentTransactionConsignment = idEquipmentTransactionConsignment};
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();

        }

        /// <summary>
        /// Same, but calls the inherited Save overload that takes an access type rather than
        /// Save().
        /// </summary>
        public static void Delete(long idEquipmentTransactionConsignment, esSqlAccessType sqlAccessType)
        {
            var entity = new EquipmentTransactionConsignment() {IdEquipmentTransactionConsignment = idEquipmentTransactionConsignment};
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }

        #endregion

#region Foreign Key Property Calls

        /// <summary>
        /// If set causes DataAccess to automatically upto EquipmentTransaction by IdEquipmentTransaction. Using this method will overwrite any foreign key dependencies you have defined.
        /// </summary>
        [XmlIgnore]
        public EquipmentTransaction UpToEquipmentTransactionByIdEquipmentTransaction
        {
            get
            {
                // Returns null whenever lazy loading is off, even if a parent was set earlier
                // through the setter.
                if (this.es.IsLazyLoadDisabled) return null;
                
                // Loads at most once and only when there is a foreign key; later reads return the
                // cached object, even if IdEquipmentTransaction is changed directly, until the
                // setter replaces it.
                if(this._UpToEquipmentTransactionByIdEquipmentTransaction == null && this.IdEquipmentTransaction != null)
                {
                    this._UpToEquipmentTransactionByIdEquipmentTransaction = new EquipmentTransaction();

                    this._UpToEquipmentTransactionByIdEquipmentTransaction.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EquipmentTransactionConsignment", "CollLoad");
                    // Registering the parent as a pre-save object is what lets ApplyPreSaveKeys
                    // copy its key back into this row.
                    this.SetPreSave("UpToEquipmentTransactionByIdEquipmentTransaction", this._UpToEquipmentTransactionByIdEquipmentTransaction);
                    this._UpToEquipmentTransactionByIdEquipmentTransaction.Query.Where(this._UpToEquipmentTransactionByIdEquipmentTransaction.Query.IdEquipmentTransaction == this.IdEquipmentTransaction);
                    this._UpToEquipmentTransactionByIdEquipmentTransaction.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EquipmentTransactionConsignment", "CollLoad");
                    // The result of Load is ignored; the entity is cached and returned whether or
                    // not a row matched.
                    this._UpToEquipmentTransactionByIdEquipmentTransaction.Query.Load();
                }

                return this._UpToEquipmentTransactionByIdEquipmentTransaction;
            }
            
            set
            {
                // The previous registration is dropped first, so a replaced parent no longer feeds
                // its key into this row.
                this.RemovePreSave("UpToEquipmentTransactionByIdEquipmentTransaction");
                

                // Null clears both the foreign key and the cached parent.
                if (value == null)
                {
                    this.IdEquipmentTransaction = null;
                    this._UpToEquipmentTransactionByIdEquipmentTransaction = null;
                }
                else
                {
                    this.IdEquipmentTransaction = value.IdEquipmentTransaction;
                    this._UpToEquipmentTransactionByIdEquipmentTransaction = value;
                    this.SetPreSave("UpToEquipmentTransactionByIdEquipmentTransaction", this._UpToEquipmentTransactionByIdEquipmentTransaction);
                }
                
            }
        }

        #endregion

        /// <summary>
        /// For a row not marked deleted that holds a parent object, copies the parent's current key
        /// over IdEquipmentTransaction, so a key the parent received when it was saved reaches this
        /// row.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
            if (!this.es.IsDeleted && this._UpToEquipmentTransactionByIdEquipmentTransaction != null)
            {
                this.IdEquipmentTransaction = this._UpToEquipmentTransactionByIdEquipmentTransaction.IdEquipmentTransaction;
            }
        }

        

    }
}
