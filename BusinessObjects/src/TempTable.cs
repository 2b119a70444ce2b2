/*
 * Defines the TempTable entity on top of the EntitySpaces base esTempTable and extends its save so
 * that one logical row is kept in several database groups. Save first selects a connection. It
 * then builds copy entities for each other group that SessionData reports, records field-level
 * changes of a modified row in a list, saves this row, and hands the list and a timing entry to
 * DataLog before saving the copies. The copies share this row's IdTempTable and carry
 * lookForOtherTablesToSave false, which sends their own Save down a short path so copying stops
 * after one level. The Clone helpers move column values between entities but leave out columns
 * whose names start with "id", and the static Delete helpers delete by key through the same Save.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
    /// <summary>
    /// The data columns and properties such as IdTempTable are inherited from esTempTable. This
    /// class adds the multi-group save, the change and performance logging, the column-copy helpers
    /// and the delete-by-key helpers. DebuggerDisplay shows an instance through the Debug property
    /// declared below.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Data = {Debug}")]
    [XmlType("TempTable")]
    public class TempTable : esTempTable
    {
        /// <summary>
        /// When true, Save copies the row to the other database groups configured for TempTable and
        /// does change and performance logging. Copies made inside Save set it to false, so saving
        /// a copy takes the plain path and cannot start another round of copies.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
        /// <summary>
        /// Required by EntitySpaces Deep Loads
        /// </summary>
        public TempTable() : base() {

        }


        /// <summary>
        /// Returns the base debugger view unchanged. RootHidden makes the debugger list the array's
        /// items directly instead of under a collapsed Debug node, and the class-level
        /// DebuggerDisplay reads this same property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }


        /// <summary>
        /// Lets EntitySpaces create TempTable instances when it materialises rows.
        /// </summary>
        public override EntitySpaces.Core.esEntity CreateInstance()
        {
            // Rows that the framework builds come from here, so each loaded TempTable starts with
            // lookForOtherTablesToSave true and takes the full Save path unless code clears the
            // flag afterwards.
            return new TempTable();
        }

        /// <summary>
        /// Returns a new T that holds every current column except those whose name starts with "id"
        /// in any letter case. The clone therefore has no key and is saved as a new row unless the
        /// caller sets IdTempTable.
        /// </summary>
        public override T Clone<T>()
        {
            // T must have a public parameterless constructor. It must also derive from esEntity,
            // or the cast below throws.
            T cloned = Activator.CreateInstance<T>();
            // GetCurrentListOfColumns drives the copy, so only columns this instance currently
            // holds are transferred, and the new object keeps its defaults for the rest. The test
            // lower-cases each name, so IdTempTable ("idtemptable") is skipped, while
            // TempTableIdUser is copied because its name starts with "temp", not "id".
            foreach (string colName in GetCurrentListOfColumns())
            {
                //global system variables - Including any custom fields added to the row will cause flow through effects.
                if (colName.ToLower().StartsWith("id"))
                    continue;

                // The value goes to SetColumn exactly as GetColumn returned it, with no conversion
                // in this method, so the target column has to accept that value as it is.
                object colValue = GetColumn(colName);
                ((EntitySpaces.Core.esEntity)(object)cloned).SetColumn(colName, colValue);
            }
            // The caller gets a separate entity, and its group and flag are whatever a new T
            // starts with. That is why Save sets the database group and lookForOtherTablesToSave
            // on every clone it makes.
            return cloned;
        }
        /// <summary>
        /// Writes this row's column values onto an existing entity and overwrites what it held.
        /// Columns starting with "id" are left alone, so the target keeps its key.
        /// </summary>
        public void Clone(esEntity entity)
        {
            // Uses the same name filter as Clone<T>, but writes into an entity the caller already
            // holds. Save uses it to push this row's current values onto a copy that may have been
            // loaded from another group, and that copy keeps its own loaded key.
            foreach (string colName in GetCurrentListOfColumns())
            {
                //global system variables - Including any custom fields added to the row will cause flow through effects.
                if (colName.ToLower().StartsWith("id"))
                    continue;

                // GetColumn reads this row's value under the same name that SetColumn then writes
                // on the target, so both entities must use matching column names for a value to
                // land in the right place.
                object colValue = GetColumn(colName);
                // SetColumn is called for every kept column, including columns whose value did not
                // change, so every non-id column of the target ends up equal to this row's current
                // value.
                entity.SetColumn(colName, colValue);
            }
        }
        /// <summary>
        /// Save runs in a fixed order. First it picks the connection, then builds copies for the
        /// other database groups, then logs the changes, saves this row and records the timing. The
        /// copies are saved last. Copies built here carry lookForOtherTablesToSave = false, so each
        /// of them saves once and never fans out again.
        /// </summary>
        public override void Save()
        {
            // The connection name is chosen from forceDatabaseGroup before anything else, so
            // base.Save and the logging both use that group's connection.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "TempTable", "Save");            
            // Captured before base.Save, because the copies for a new row still need to know it
            // was an insert after this row has been saved.
            var isNew = RowState == EntitySpaces.Interfaces.esDataRowState.Added;

            // Copies are only collected here and are saved at the very end of the method, after
            // this row's own save. That gives a new row's key time to exist before the copies
            // receive it.
            var otherGroupSaveTemp = new List<TempTable>();
            // Rows that are neither Added nor Modified (for example Deleted) add no copies, so a
            // delete acts only on the current group.
            if (lookForOtherTablesToSave)
            {                
                // Returns the group numbers TempTable should also be saved to, given the group
                // this row is forced to. When the result is empty the loop does nothing, and Save
                // then behaves like a single-group save that still logs changes and timing.
                var otherGroupNumberlist = SessionData.IfCommonSavetoOtherGroupNumbers("TempTable", forceDatabaseGroup);
                // Each group number yields at most one copy, and only while this row is Added or
                // Modified. The RowState checks inside the loop read this row, not the copy.
                foreach (int databaseGroupNumber in otherGroupNumberlist)
                {
                    // A modified row may or may not already exist in the other group, so the code
                    // loads it by key first. If the row is found, it is updated in place.
                    if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
                        // A fresh entity, so its flag starts true. The flag is cleared further
                        // down in this branch before the copy can ever be saved.
                        var otherFile = new TempTable();
                        // The group is forced before loading so that LoadByPrimaryKey reads from
                        // that group's database rather than from this row's group.
                        otherFile.ForceDataBaseGroup(databaseGroupNumber);

                        //Load to see if already exists
                        if (!otherFile.LoadByPrimaryKey(this.IdTempTable) && databaseGroupNumber != 0)
                        {
                            //If Default group then it would simple be an update
                            otherFile = this.Clone<TempTable>();
                            // Clone<T> skips every column whose name starts with "id", so the key
                            // has to be copied across by hand. Otherwise the copy inserted into
                            // the other group would carry no IdTempTable.
                            otherFile.IdTempTable = this.IdTempTable;
                            // The key is written explicitly, so auto-increment is switched off on
                            // the copy. Otherwise the insert would take a new identity value.
                            otherFile.Meta.Columns.FindByColumnName("IdTempTable").IsAutoIncrement = false;
                            // The clone is a different object from the one loaded above, so the
                            // group forced on that object does not carry over and has to be set
                            // again here.
                            otherFile.ForceDataBaseGroup(databaseGroupNumber);
                            // Forced to Added so that saving the copy inserts it rather than
                            // trying to update a row that is not there.
                            otherFile.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                        }

                        // Prevents the copy's own Save from looking for further groups.
                        otherFile.lookForOtherTablesToSave = false;
                        // Copies the current values over the target in both cases, so an existing
                        // row receives this row's edits. Columns whose names start with "id" are
                        // skipped, so the target keeps its own key.
                        Clone(otherFile);
                        // The entry added is either the row loaded from the other group or a new
                        // clone marked Added. Both now hold this row's current non-id values.
                        otherGroupSaveTemp.Add(otherFile);
                    }
                    else if (RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {
                        // For a new row the key does not exist yet. It is filled in after
                        // base.Save, further down.
                        var otherFile = this.Clone<TempTable>();
                        // The group is forced after cloning, so the copy saves to its own group
                        // and not to this row's group.
                        otherFile.ForceDataBaseGroup(databaseGroupNumber);
                        // Without this line the copy's own Save would ask SessionData for groups
                        // again and build copies of its own.
                        otherFile.lookForOtherTablesToSave = false;
                        // The copy's IdTempTable is still unset at this point. The loop after
                        // base.Save fills it in once this row has its key.
                        otherGroupSaveTemp.Add(otherFile);
                    }                    
                }
            }            
            else
            {
                // This is the plain path for copies made by another TempTable's Save. It does no
                // logging, no timing and no further copying.
                base.Save();
                // The list created above stays empty on this path and is dropped when the method
                // returns.
                return;
            }

            // The measured time covers change logging, the database save and the processing of the
            // change log, not only the query itself.
            var startQuery = DateTime.UtcNow;
            // LogChanges fills this list with one entry per changed field. For Added or Deleted
            // rows it stays empty, and ProcessLog is then skipped below.
            var changeLogsList = new List<LoggingBase>();
            // Must run before base.Save. It reads the original column values, and those are only
            // available while the row is still in the Modified state.
            LogChanges(changeLogsList);
            // Called after change logging and before base.Save, while the row state still shows
            // Added or Modified. With the body shown here it leaves the row unchanged.
            SetSearchText();
            // Writes this row using the connection name chosen at the start. The copy loop below
            // depends on this row's IdTempTable being set once this call returns.
            base.Save();
            // ProcessLog is called only when at least one field changed.
            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);
            // The end time is taken after ProcessLog, so the logged duration includes handling of
            // the change log.
            var endQuery = DateTime.UtcNow;
            
            // The row count is always 1 because this saves a single entity. The SQL text comes
            // from the last query run through this entity's Query.
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

            //Save other group with current settings.
            foreach (var otherFile in otherGroupSaveTemp)
            {
                // A new row has no IdTempTable until base.Save has run, so the copies built in the
                // Added branch get the key here, after this row's insert.
                if (isNew)
                {
                    // isNew is true only when the row was Added at the start, so every copy
                    // reaching this point came from the Added branch. Modified copies were given
                    // the key when they were built.
                    otherFile.IdTempTable = this.IdTempTable;
                    // Turning off auto-increment makes the copy insert the same key as this row
                    // rather than a new one, so the row has one IdTempTable across all groups.
                    otherFile.Meta.Columns.FindByColumnName("IdTempTable").IsAutoIncrement = false;
                }

                // The copy has lookForOtherTablesToSave = false, so this call goes straight to
                // base.Save. It writes no change log and no performance entry for the copy.
                otherFile.Save();
            }                        
        }

        /// <summary>
        /// Returns at once for rows that are neither Added nor Modified.
        /// </summary>
        internal void SetSearchText()
        {
            // The state check is the method's only statement, so the row is left as it is in every
            // state.
            if (RowState != EntitySpaces.Interfaces.esDataRowState.Added && RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
                return;
        }
        /// <summary>
        /// Returns the CLR type name of a known column and an empty string for any other name. The
        /// types match the dataType values that LogChanges writes for the same columns.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            // The switch compares names exactly, including letter case, against the metadata
            // constants. For example, the TempTableVar11 column yields "System.Decimal", but the
            // same name written in other letter case falls through to the default.
            switch (columnName)
            {
                // The key column is listed here even though LogChanges never compares it.
                case TempTableMetadata.ColumnNames.IdTempTable: return "System.Int64";
                case TempTableMetadata.ColumnNames.TempTableGroup: return "System.Int64";
                case TempTableMetadata.ColumnNames.TempTableFkId: return "System.Int64";
                // The only DateTime column. Its reported type stays "System.DateTime" even though
                // LogChanges writes its old and new values as tick counts.
                case TempTableMetadata.ColumnNames.TempTableCreatedDate: return "System.DateTime";
                case TempTableMetadata.ColumnNames.TempTableIdUser: return "System.Int64";
                // String columns are TempTableVar1 to TempTableVar5 here, and TempTableVar6 to
                // TempTableVar10 and TempTableVar30 to TempTableVar35 further down.
                case TempTableMetadata.ColumnNames.TempTableVar1: return "System.String";
                case TempTableMetadata.ColumnNames.TempTableVar2: return "System.String";
                case TempTableMetadata.ColumnNames.TempTableVar3: return "System.String";
                case TempTableMetadata.ColumnNames.TempTableVar4: return "System.String";
                case TempTableMetadata.ColumnNames.TempTableVar5: return "System.String";
                // Decimal columns are TempTableVar11 to TempTableVar25 here and TempTableVar36 to
                // TempTableVar40 at the end. Case order has no effect in a switch, so the string
                // cases placed after this run still match.
                case TempTableMetadata.ColumnNames.TempTableVar11: return "System.Decimal";
                case TempTableMetadata.ColumnNames.TempTableVar12: return "System.Decimal";
                case TempTableMetadata.ColumnNames.TempTableVar13: return "System.Decimal";
                case TempTableMetadata.ColumnNames.TempTableVar14: return "System.Decimal";
                case TempTableMetadata.ColumnNames.TempTableVar15: return "System.Decimal";
                case TempTableMetadata.ColumnNames.TempTableVar16: return "System.Decimal";
                case TempTableMetadata.ColumnNames.TempTableVar17: return "System.Decimal";
                case TempTableMetadata.ColumnNames.TempTableVar18: return "System.Decimal";
                case TempTableMetadata.ColumnNames.TempTableVar19: return "System.Decimal";
                case TempTableMetadata.ColumnNames.TempTableVar20: return "System.Decimal";
                case TempTableMetadata.ColumnNames.TempTableVar21: return "System.Decimal";
                case TempTableMetadata.ColumnNames.TempTableVar22: return "System.Decimal";
                case TempTableMetadata.ColumnNames.TempTableVar23: return "System.Decimal";
                case TempTableMetadata.ColumnNames.TempTableVar24: return "System.Decimal";
                case TempTableMetadata.ColumnNames.TempTableVar25: return "System.Decimal";
                case TempTableMetadata.ColumnNames.TempTableVar6: return "System.String";
                case TempTableMetadata.ColumnNames.TempTableVar7: return "System.String";
                case TempTableMetadata.ColumnNames.TempTableVar8: return "System.String";
                case TempTableMetadata.ColumnNames.TempTableVar9: return "System.String";
                case TempTableMetadata.ColumnNames.TempTableVar10: return "System.String";
                case TempTableMetadata.ColumnNames.TempTableVar30: return "System.String";
                case TempTableMetadata.ColumnNames.TempTableVar31: return "System.String";
                case TempTableMetadata.ColumnNames.TempTableVar32: return "System.String";
                case TempTableMetadata.ColumnNames.TempTableVar33: return "System.String";
                case TempTableMetadata.ColumnNames.TempTableVar34: return "System.String";
                case TempTableMetadata.ColumnNames.TempTableVar35: return "System.String";
                // The only Int64 column among the Var names, alongside TempTableGroup,
                // TempTableFkId, TempTableIdUser and the key.
                case TempTableMetadata.ColumnNames.TempTableVarFkId: return "System.Int64";
                case TempTableMetadata.ColumnNames.TempTableVar36: return "System.Decimal";
                case TempTableMetadata.ColumnNames.TempTableVar37: return "System.Decimal";
                case TempTableMetadata.ColumnNames.TempTableVar38: return "System.Decimal";
                case TempTableMetadata.ColumnNames.TempTableVar39: return "System.Decimal";
                case TempTableMetadata.ColumnNames.TempTableVar40: return "System.Decimal";
                // An unknown name gives an empty string rather than an exception, so a caller that
                // needs a type name has to treat an empty result as not found.
                default: return "";
            }
        }

        /// <summary>
        /// Only Modified rows are logged. Added and Deleted rows add nothing to the list. Each
        /// field is compared as text, and a change is logged only when both the original and the
        /// current value are non-null. A field set to or from null is therefore not logged.
        /// IdTempTable is not compared.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // Checked once for the whole method. When the row is not Modified, none of the field
            // blocks below run and the list is left as it came in.
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                // These four locals are shared by every field block below and are overwritten at
                // the start of each one, so no value carries over from one field to the next.
                object orginalValue = null;
                string currentValue = null;
                var dataType = string.Empty;
                var dataTypeExtraInfo = string.Empty;
                // For example, an original value of 5 and a current text of "7" give one entry
                // with OldValue "5" and NewValue "7". If both are 5, no entry is added.
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableGroup);
                // The current value comes from str as a string, while the original comes back as
                // an object and is turned into text with Convert.ToString. The two are therefore
                // compared as text, not as numbers.
                currentValue = str.TempTableGroup;
                // Each block sets dataType to the same type name that GetColumnType returns for
                // its column, so the two methods must be changed together.
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                // If either side is null the field is skipped, even when the other side has a
                // value. The string inequality is ordinal and case-sensitive, so an original 5
                // becomes "5", and a current "5" produces no entry.
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    // The original is converted a second time here to get the text stored as
                    // OldValue. It yields the same text that the comparison just used.
                    var value = Convert.ToString(orginalValue);
                    // Every field block in this method passes false here, and empty strings for
                    // the lookup, enum, extra-info and override name arguments.
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    // colName becomes FieldName in the log entry. Each block sets it to the same
                    // constant it passed to GetOriginalColumnValue.
                    string colName = TempTableMetadata.ColumnNames.TempTableGroup;
                    string overrideColumnName = "";
                    // AddChangeLog stamps the entry with this row's current IdTempTable, so all
                    // entries from one Save share that key.
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                // TempTableFkId is Int64 and follows the same pattern. An original 12 and a
                // current text "15" give OldValue "12" and NewValue "15".
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableFkId);
                currentValue = str.TempTableFkId;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableFkId;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                // TempTableCreatedDate is the only field with special handling. The first
                // comparison still uses text, and both sides are rewritten as ticks only after
                // that comparison finds a difference.
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableCreatedDate);
                currentValue = str.TempTableCreatedDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                // Convert.ToString of a DateTime uses the current culture's format, so whether a
                // change is seen here depends on the text from str matching that format.
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    // Dates are logged as tick counts, so the old and new values share one format
                    // whatever the culture's date format. For example, values one second apart
                    // differ by 10,000,000 ticks.
                    if(orginalValue is DateTime)
                    {
                        // The cast only runs after the is test, so it only ever sees a DateTime.
                        // For any other original type, value keeps its text form and currentValue
                        // keeps the text from str.
                        var dt = (DateTime)orginalValue;
                        // Ticks count 100-nanosecond intervals, so the two logged numbers can be
                        // subtracted directly. Values one minute apart, for example, differ by
                        // 600,000,000.
                        value = dt.Ticks.ToString();
                        // The current value is re-read from the typed property so it matches the
                        // tick form of the original value.
                        currentValue = this.TempTableCreatedDate.Ticks.ToString();
                    }
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableCreatedDate;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                // TempTableIdUser is compared like the other Int64 fields. Its name starts with
                // "TempTable", so both Clone methods copy it even though it contains "Id".
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableIdUser);
                currentValue = str.TempTableIdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableIdUser;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                // String fields compare as exact text. "abc" against "ABC", or against "abc " with
                // a trailing space, gives an entry, because neither case nor spacing is ignored.
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar1);
                currentValue = str.TempTableVar1;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar1;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                // An empty original and an empty current value are equal and log nothing. A change
                // from empty to text does log, because an empty string is not null.
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar2);
                currentValue = str.TempTableVar2;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar2;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                // When a field is added or renamed, the constant given to GetOriginalColumnValue,
                // the str property and colName must all name the same column, or two different
                // columns would be compared.
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar3);
                currentValue = str.TempTableVar3;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar3;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar4);
                currentValue = str.TempTableVar4;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar4;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                // TempTableVar5 ends the first string run. The next block starts the decimal run
                // at TempTableVar11.
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar5);
                currentValue = str.TempTableVar5;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar5;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                // First decimal field. Convert.ToString keeps the decimal's scale and uses the
                // current culture, so 2.50 becomes "2.50", and a current text of "2.5" would count
                // as a change even though the numbers are equal.
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar11);
                currentValue = str.TempTableVar11;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar11;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar12);
                currentValue = str.TempTableVar12;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar12;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar13);
                currentValue = str.TempTableVar13;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar13;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                // The decimal fields are checked in column-number order, and their entries in
                // changeLogsList keep that order.
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar14);
                currentValue = str.TempTableVar14;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar14;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar15);
                currentValue = str.TempTableVar15;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar15;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar16);
                currentValue = str.TempTableVar16;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar16;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar17);
                currentValue = str.TempTableVar17;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar17;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                // Each block adds at most one entry. There is one block for every column in
                // GetColumnType except IdTempTable, 41 in all, so one Save can add at most 41
                // entries.
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar18);
                currentValue = str.TempTableVar18;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar18;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar19);
                currentValue = str.TempTableVar19;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar19;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar20);
                currentValue = str.TempTableVar20;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar20;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar21);
                currentValue = str.TempTableVar21;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar21;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar22);
                currentValue = str.TempTableVar22;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar22;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar23);
                currentValue = str.TempTableVar23;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar23;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar24);
                currentValue = str.TempTableVar24;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar24;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                // TempTableVar25 ends the first decimal run. The string columns TempTableVar6 to
                // TempTableVar10 follow.
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar25);
                currentValue = str.TempTableVar25;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar25;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                // TempTableVar6 to TempTableVar10 come after the decimals, in the same place they
                // have in GetColumnType. This is also the order of their log entries.
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar6);
                currentValue = str.TempTableVar6;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar6;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar7);
                currentValue = str.TempTableVar7;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar7;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar8);
                currentValue = str.TempTableVar8;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar8;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar9);
                currentValue = str.TempTableVar9;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar9;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar10);
                currentValue = str.TempTableVar10;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar10;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                // TempTableVar30 to TempTableVar35 are strings as well, and compare exactly as
                // described for TempTableVar1.
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar30);
                currentValue = str.TempTableVar30;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar30;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar31);
                currentValue = str.TempTableVar31;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar31;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar32);
                currentValue = str.TempTableVar32;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar32;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar33);
                currentValue = str.TempTableVar33;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar33;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar34);
                currentValue = str.TempTableVar34;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar34;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar35);
                currentValue = str.TempTableVar35;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar35;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                // TempTableVarFkId is Int64 and compared as text like TempTableGroup. A change
                // from 0 to 3 logs OldValue "0" and NewValue "3".
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVarFkId);
                currentValue = str.TempTableVarFkId;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVarFkId;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                // TempTableVar36 to TempTableVar40 close the list and follow the decimal rule
                // described for TempTableVar11.
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar36);
                currentValue = str.TempTableVar36;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar36;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar37);
                currentValue = str.TempTableVar37;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar37;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar38);
                currentValue = str.TempTableVar38;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar38;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar39);
                currentValue = str.TempTableVar39;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar39;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                // This is the last block. After it the method ends, and Save decides from the
                // list's count whether to call ProcessLog.
                orginalValue = GetOriginalColumnValue(TempTableMetadata.ColumnNames.TempTableVar40);
                currentValue = str.TempTableVar40;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    var value = Convert.ToString(orginalValue);
                    var hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string colName = TempTableMetadata.ColumnNames.TempTableVar40;
                    string overrideColumnName = "";
                    AddChangeLog(value, currentValue, colName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                
            }
        }

        /// <summary>
        /// Adds one change entry for this row, keyed by the IdTempTable value at the time of the
        /// call. For a modified row that is its existing key.
        /// </summary>
        void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
                // Each call creates one new DataChangeLogger and appends it, with no duplicate
                // check, so running LogChanges twice on the same list would record each change
                // twice. DataSetname is the fixed text "TempTable" for every entry.
                changeLogsList.Add(new DataChangeLogger
                {
                    Id = IdTempTable,                    
                    DataSetname = "TempTable",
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
        /// Performance logging never throws to the caller. Any failure, including in ProcessLog, is
        /// swallowed. When the performance logger is disabled, nothing is built.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            // The try covers both the enabled check and ProcessLog, so an exception from either
            // one is caught here.
            try
            {
                // Checked first so that no DatabasePerformanceLogger is created while the logger
                // is off.
                if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
                    return;

                // A null query text is stored as an empty string.
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                // Save passes UTC start and end times. rowCount and queryType are forwarded from
                // the caller unchanged.
                DataLog.ProcessLog(new DatabasePerformanceLogger("TempTable", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
                //logging shouldn't break system.
            }
        }
        /// <summary>
        /// Deletes by key without loading the row. AcceptChanges makes the stub Unchanged, so that
        /// MarkAsDeleted can then move it to Deleted. A Deleted row makes no copies for other
        /// groups and writes no change log.
        /// </summary>
        public static void Delete(long idTempTable)
        {
            // The object initializer only sets the key on a new entity. Nothing is read from the
            // database before the delete.
            var obj = new BusinessObjects.TempTable { IdTempTable = idTempTable };
                        
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            // This goes through the Save override above with the flag true. The connection name is
            // chosen, the group loop adds nothing, LogChanges adds nothing, base.Save runs the
            // delete, and one Save performance entry is logged.
            obj.Save();
        }
        /// <summary>
        /// Same as Delete(long), but the save goes through Save(sqlAccessType) with the given
        /// access type.
        /// </summary>
        public static void Delete(long idTempTable, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            // Builds the same key-only entity as Delete(long), with the same AcceptChanges and
            // MarkAsDeleted steps.
            var obj = new BusinessObjects.TempTable { IdTempTable = idTempTable };
            
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            // Save(sqlAccessType) is not overridden in this class, so the Save override above,
            // with its connection choice and logging, is not called directly from here.
            obj.Save(sqlAccessType);
        }
    }
}
