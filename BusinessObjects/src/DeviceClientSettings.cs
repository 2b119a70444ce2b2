/*
 * Represents one DeviceClientSettings row, built on the generated esDeviceClientSettings base, and
 * adds saving across database groups, field-level auditing and a lazily loaded vehicle link. Save
 * picks the connection for the row's group and, for an update, records one audit entry per changed
 * column. It then saves the row, hands the audit entries to DataLog and logs the timing. Last, it
 * saves the copies it prepared for the other groups returned by SessionData, giving each the key
 * this row has after its save. The copies are built with the Clone methods, which skip every
 * column starting with "id", and each copy's Save takes the plain branch. GetColumnType and
 * LogChanges each hard-code the same column list, so a new column has to be added to both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Serializable and XmlType let the entity be serialised under the table's name.
	/// DebuggerDisplay shows the Debug property below as the one-line summary of an instance in the
	/// debugger.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("DeviceClientSettings")]
	public class DeviceClientSettings : esDeviceClientSettings
	{
        /// <summary>
        /// When true, Save also writes the row to the other database groups. Copies made by Save
        /// have it set to false.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
		/// <summary>
		/// Needed by CreateInstance, by Activator.CreateInstance&lt;T&gt; in Clone&lt;T&gt; and by
		/// both static Delete helpers. The field initialiser above still runs, so every instance
		/// made here starts with lookForOtherTablesToSave set to true.
		/// </summary>
		public DeviceClientSettings()
		{
		}
		
		/// <summary>
		/// RootHidden shows the column entries directly in the debugger, without an extra nesting
		/// level.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			// The getter adds nothing to the base view. Only the DebuggerBrowsable attribute on
			// the property differs from the base member.
			get
			{
				// The same array the base builds, so the columns shown match whatever the base
				// reports for this row.
				return base.Debug;
			}
		}

		/// <summary>
		/// This is the factory the framework uses when it needs a new row of this type, for example
		/// when filling a collection.
		/// </summary>
		public override esEntity CreateInstance()
		{
			// Instances made by the framework start with lookForOtherTablesToSave true, so a row
			// filled into a collection and then saved on its own copies itself to the other groups
			// like any other row.
			return new DeviceClientSettings();
		}
		
		/// <summary>
		/// Returns a new entity of type T with every column copied except those whose name starts
		/// with "id", checked without case. DeviceCurrentIdVehicle starts with "Device", so it is
		/// copied.
		/// </summary>
		public override T Clone<T>()
		{
            // T must have a public parameterless constructor.
            T cloned = Activator.CreateInstance<T>();
			// Only the columns in the current list are copied. Any column left out of the list
			// keeps its default in the clone.
			foreach (string colName in this.GetCurrentListOfColumns())
			{
                // The test lowers the whole name and checks only its start. For example,
                // IdDeviceClientSettings, IdDevice and IdClient all become names starting with
                // "id" and are skipped, while DeviceGpsReadingSeconds and MobileToUploadDatabase
                // are copied.
                if (!colName.ToLower().StartsWith("id"))
                {
                    // The value is read as a plain object and no type conversion is done here, so
                    // the target column has to accept the same CLR type as this row's column.
                    object val = this.GetColumn(colName);
                    // The clone is not pointed at any database group here. Save calls
                    // ForceDataBaseGroup on each clone after it is returned.
                    cloned.SetColumn(colName, val);
                }
			}
			// The clone's RowState is not set by this method. In the missing-row branch, Save sets
			// it to Added itself before the copy is queued.
			return cloned;
		}

        /// <summary>
        /// Copies the same columns as Clone&lt;T&gt;, but onto an entity that already exists. The
        /// target's key, IdDevice and IdClient are left as they were.
        /// </summary>
        public void Clone(esEntity entity)
        {
            // The column list comes from this row, not from the target, so a column that only the
            // target knows about is left as it is.
            foreach (string colName in this.GetCurrentListOfColumns())
            {
                // The same "id" prefix rule as Clone<T>, so the two copy methods always skip the
                // same three columns.
                if (!colName.ToLower().StartsWith("id"))
                {
                    // In Save the target is a row just loaded from another group, or one built by
                    // Clone<T>. Either way, this row's current values replace what the target
                    // held.
                    object val = this.GetColumn(colName);
                    // SetColumn is called on every copied column, even one whose value already
                    // matches the target.
                    entity.SetColumn(colName, val);
                }
            }
        }
        
		/// <summary>
		/// Saves this row and, when the settings table is shared, the matching rows in the other
		/// database groups. The main row is saved first, and the copies are saved after it. If the
		/// main save throws, no change log is written and no copy is saved.
		/// </summary>
		public override void Save()
		{
            // The connection is picked before anything else, because the group lookups and
            // base.Save below both run on the connection chosen for forceDatabaseGroup.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DeviceClientSettings","Save");
            // Read before base.Save, because the copy loop at the end needs the state as it was
            // before saving, not after.
            bool isNew = this.RowState == esDataRowState.Added;
            // This list stays empty when no groups are returned or when the row is Deleted or
            // Unchanged. In those cases the copy loop after base.Save has nothing to do.
            List<DeviceClientSettings> listByDbGroupNumberToAlsoSave = new List<DeviceClientSettings>();
            // Copies are built with this flag cleared, so their own Save takes the plain branch
            // below. That keeps replication one level deep, and no copy is logged or timed.
            if (lookForOtherTablesToSave)
            {
                // Only groups returned here get a copy. An empty list means only this row is
                // saved.
                List<int> dbGroupNumbersToSave = SessionData.IfCommonSavetoOtherGroupNumbers("DeviceClientSettings",forceDatabaseGroup);
                // Each group number adds at most one copy. A group number that appears twice in
                // the returned list therefore gets two copies queued and saved.
                foreach (int num in dbGroupNumbersToSave)
                {
                    // A Deleted or Unchanged row matches neither branch, so no copies are made. A
                    // delete through Save therefore removes the row only from this group.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        // Loads the existing row in the target group by the same key, so the
                        // update lands on that row and not on a new one.
                        DeviceClientSettings clone = new DeviceClientSettings();
                        // The group is set before LoadByPrimaryKey, so the lookup for
                        // IdDeviceClientSettings runs against group num and not against this row's
                        // group.
                        clone.ForceDataBaseGroup(num);
                        // If the row is missing in group num, it is turned into an insert that
                        // carries the same key. Group 0 never gets this insert; nothing is saved
                        // to that group.
                        if (!clone.LoadByPrimaryKey(IdDeviceClientSettings))
                        {
                            // The missing-row case for group 0 is handled before Clone<T> is
                            // called, so no clone is built for it.
                            if (num == 0)
                            {
                                // Nothing is added to the list for group 0, and the loop moves on
                                // to the next group number.
                                continue;
                            }
                            // This replaces the empty entity from the failed load. Clone<T>
                            // already holds every non-id column of this row, so the Clone(clone)
                            // call below writes the same values a second time.
                            clone = this.Clone<DeviceClientSettings>();
                            // Clone<T> skips every column whose name starts with "id", so the key
                            // has to be set by hand here.
                            clone.IdDeviceClientSettings = this.IdDeviceClientSettings;
                            // With auto-increment off, the insert writes the given key instead of
                            // letting the target database create one. This keeps the key the same
                            // in every group.
                            clone.Meta.Columns.FindByColumnName("IdDeviceClientSettings").IsAutoIncrement = false;
                            // Set again because Clone<T> returned a new entity that has not been
                            // pointed at group num.
                            clone.ForceDataBaseGroup(num);
                            // With RowState Added and auto-increment switched off, base.Save on
                            // this copy inserts a row that carries this row's key.
                            clone.RowState = esDataRowState.Added;
                        }
                        // This is set after the if, so it covers both a row loaded from group num
                        // and a freshly built insert.
                        clone.lookForOtherTablesToSave = false;
                        // Copies the current values of this row onto the loaded or built row. Only
                        // columns not starting with "id" are copied, so IdDevice and IdClient keep
                        // whatever the target row already had.
                        this.Clone(clone);
                        // The copy is only queued here. It is saved in the loop at the end of
                        // Save, after the main row and its audit and timing steps.
                        listByDbGroupNumberToAlsoSave.Add(clone);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // For a new row the key is not known yet. It is set in the loop after
                        // base.Save, once the database has created it.
                        DeviceClientSettings newModifiedEntity = this.Clone<DeviceClientSettings>();
                        // The group is set on the clone and not on this row. When the clone's own
                        // Save runs, its connection name is taken for group num.
                        newModifiedEntity.ForceDataBaseGroup(num);
                        // Without this, the copy's Save would ask SessionData for more groups and
                        // queue copies of its own.
                        newModifiedEntity.lookForOtherTablesToSave = false;
                        // For example, if groups 2 and 3 are returned for a new row, two copies
                        // are queued here. Neither has a key until the loop after base.Save sets
                        // it.
                        listByDbGroupNumberToAlsoSave.Add(newModifiedEntity);
                    }
                }
            }
            else
            {
                // Copies arrive here. The connection name set at the top of Save for their own
                // forced group still applies. Only base.Save runs here: no change log, no
                // SetSearchText and no timing entry.
                base.Save();
                // The early return also skips the copy loop, which would have nothing to do here
                // anyway because the list stays empty on this branch.
                return;
            }

            // The timing covers building the change log, the save and processing the log, not only
            // the query.
            DateTime startDt = DateTime.UtcNow;
            // LogChanges fills this list with one entry per changed column. For an insert, a
            // delete or an unchanged row it stays empty.
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // This must run before base.Save, because it reads the original column values, and
            // those are replaced once the save is accepted.
            LogChanges(changeLogsList);
            // Only the main row reaches this call. Copies take the early return above and never
            // call it.
            SetSearchText();

            // ApplyPreSaveKeys is the hook that runs just before the save. A vehicle attached
            // through UpToVehicleByDeviceCurrentIdVehicle has therefore had its key copied into
            // DeviceCurrentIdVehicle by the time the row is written.
            base.Save();

            // The log is only processed after base.Save returns, so a failed save leaves no audit
            // entries.
            if (changeLogsList.Count > 0)
            {
                // The whole list is handed over in one call, so all the entries for one update
                // reach DataLog together and in column order.
                DataLog.ProcessLog(changeLogsList);
            }
            
            // Both ends of the timing use UtcNow, so a local clock change, such as a
            // daylight-saving shift, during the save does not distort the measured span.
            DateTime endDt = DateTime.UtcNow;

            // Only the main row is timed and the row count is always 1. The copies saved below do
            // not go through this path.
            LogDatabasePerformance(startDt, endDt, QueryTypes.Save, 1, this.Query.es.LastQuery);
			
            // Copies are saved one at a time, in the order their group numbers were returned. If
            // one throws, the later copies are not saved, while the main row and its log entries
            // are already written.
            foreach (DeviceClientSettings entity in listByDbGroupNumberToAlsoSave)
            {
                // Only for inserts: by now base.Save has filled in the key created by the
                // database, and each copy takes that same key.
                if(isNew)
                {
                    // For example, if the insert of this row produced key 1500, each queued copy
                    // is given 1500 before its own insert runs.
                    entity.IdDeviceClientSettings = this.IdDeviceClientSettings;
                    // Without this, the copy's insert would create its own key and the groups
                    // would drift apart.
                    entity.Meta.Columns.FindByColumnName("IdDeviceClientSettings").IsAutoIncrement = false;
                }
                // Each copy has lookForOtherTablesToSave false, so this call goes straight to
                // base.Save with no logging.
                entity.Save();
            }
		}

        /// <summary>
        /// Returns early unless the row is being inserted or updated.
        /// </summary>
        internal void SetSearchText()
        {
            // Save calls this after LogChanges, on the main row only. For a Deleted or Unchanged
            // row it returns at once.
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified) { return; }
            string searchStr = string.Empty;
        }

        /// <summary>
        /// Maps a column name to its CLR type name. Any name not listed, including a wrong-case
        /// name, returns an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            string columnType = "";
            // A string switch compares exactly, including case. So "idclient" or "IdClient " with
            // a trailing space falls through to the default case.
            switch (columnName)
            {
                // This is the key column. It is Int64, like the two reference columns after it.
                case "IdDeviceClientSettings":
                    columnType = "System.Int64";
                    break;
                case "IdDevice":
                    columnType = "System.Int64";
                    break;
                case "IdClient":
                    columnType = "System.Int64";
                    break;
                // The flag columns start here. Each returns System.Boolean, which is the same type
                // string that LogChanges passes for that column.
                case "DeviceAllowQuickLogin":
                    columnType = "System.Boolean";
                    break;
                // The two Mobile columns sit among the Device flags. Their order here matches the
                // order of the blocks in LogChanges.
                case "MobileToUploadDatabase":
                    columnType = "System.Boolean";
                    break;
                case "MobileToDownloadDatabase":
                    columnType = "System.Boolean";
                    break;
                case "DeviceAllowNavigationDirections":
                    columnType = "System.Boolean";
                    break;
                case "DeviceLiveScansWhenLoading":
                    columnType = "System.Boolean";
                    break;
                case "DeviceForceLoginPage":
                    columnType = "System.Boolean";
                    break;
                case "DeviceExtraChargesBeforeSignature":
                    columnType = "System.Boolean";
                    break;
                case "DeviceAllowSubDockets":
                    columnType = "System.Boolean";
                    break;
                // This is the only Int32 column. The keys and DeviceCurrentIdVehicle are Int64,
                // and all other columns are Boolean.
                case "DeviceGpsReadingSeconds":
                    columnType = "System.Int32";
                    break;
                case "DeviceEnableTimeZoneSet":
                    columnType = "System.Boolean";
                    break;
                case "DeviceUpdateLatestVersion":
                    columnType = "System.Boolean";
                    break;
                case "DeviceAllowDeleteFromLoadVehicle":
                    columnType = "System.Boolean";
                    break;
                case "DeviceLoadViaItemScans":
                    columnType = "System.Boolean";
                    break;
                case "DeviceCaptureFailedOnDeliveryScans":
                    columnType = "System.Boolean";
                    break;
                case "DeviceAllowDuplicateScans":
                    columnType = "System.Boolean";
                    break;
                case "DeviceAllowClearFromDeliveryPage":
                    columnType = "System.Boolean";
                    break;
                case "DeviceForceVehicleLogin":
                    columnType = "System.Boolean";
                    break;
                // This is the column that the vehicle property fills from IdVehicleInfo. It is
                // Int64 like the keys and unlike the Int32 GPS column.
                case "DeviceCurrentIdVehicle":
                    columnType = "System.Int64";
                    break;
                case "DeviceAllowLoadViaDelPage":
                    columnType = "System.Boolean";
                    break;
                case "DeviceAllowLoadViaConNum":
                    columnType = "System.Boolean";
                    break;
                case "DeviceSearchConsignmentOverManifest":
                    columnType = "System.Boolean";
                    break;
                case "DeviceAllowReWeights":
                    columnType = "System.Boolean";
                    break;
                case "DeviceAllowReBarcode":
                    columnType = "System.Boolean";
                    break;
                case "DeviceAllowEquipmentModule":
                    columnType = "System.Boolean";
                    break;
                case "DeviceAllowVehicleMonitorModule":
                    columnType = "System.Boolean";
                    break;
                case "DeviceAllowOptimalRouteModule":
                    columnType = "System.Boolean";
                    break;
                case "DeviceValidateLinehaulScans":
                    columnType = "System.Boolean";
                    break;
                case "DeviceValidateDepotInScans":
                    columnType = "System.Boolean";
                    break;
                case "DeviceEnableHeadportSet":
                    columnType = "System.Boolean";
                    break;
                case "DeviceAllowVehicleDetailViewEdit":
                    columnType = "System.Boolean";
                    break;
                case "DeviceDisableScanLoadRetrevial":
                    columnType = "System.Boolean";
                    break;
                case "DeviceAllowReWeightsPU":
                    columnType = "System.Boolean";
                    break;
                case "DeviceWarnScanLoadRetrevial":
                    columnType = "System.Boolean";
                    break;
                case "DeviceMonitorDriverEquipment":
                    columnType = "System.Boolean";
                    break;
                case "DeviceAllowEasyReturnDepotCons":
                    columnType = "System.Boolean";
                    break;
                case "DeviceShutDownApplication":
                    columnType = "System.Boolean";
                    break;
                case "DeviceLimitLinehaulToAssignVeh":
                    columnType = "System.Boolean";
                    break;
                case "DeviceForcePasswordClear":
                    columnType = "System.Boolean";
                    break;
                case "DeviceValidateAllScans":
                    columnType = "System.Boolean";
                    break;
                case "DeviceDontAllowEasyMarkFullDelivery":
                    columnType = "System.Boolean";
                    break;
                case "DeviceWarnDriverOnsite15min":
                    columnType = "System.Boolean";
                    break;
                case "DeviceFormBeforeReturnDepot":
                    columnType = "System.Boolean";
                    break;
                case "DeviceCaptBarcodesInSub":
                    columnType = "System.Boolean";
                    break;
                // Any name not listed above ends here, leaving the empty string set at the start.
                default:
                    break;
            }
            // The returned names are the full CLR type names, such as "System.Boolean", and not C#
            // keywords such as "bool".
            return columnType;
        }

        /// <summary>
        /// Adds one entry to changeLogsList for each column whose value differs from the loaded
        /// value. Nothing is added for rows that are new, deleted or unchanged.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // Only updates have an original value to compare against, so inserts produce no field
            // entries.
            if (this.RowState == esDataRowState.Modified)
            {
                // These four locals are shared by every block below. Each block assigns all four
                // before its test, so no value carries over from one column to the next.
                Object origValueObj = null;
                string currentVal = null;
                string type = string.Empty;
                string extraTypeInfo = string.Empty;

                // Each block below follows the same pattern. The original value and the current
                // string form are compared as text. For example, an original True and a current
                // "False" log "True" to "False". A GPS interval changed from 30 to 60 logs "30" to
                // "60".
                origValueObj = this.GetOriginalColumnValue("IdDevice");
                // str gives this column's current value as text. That text is what gets compared
                // with, and stored against, the converted original.
                currentVal = this.str.IdDevice;
                // This string becomes the entry's DataType. It is written out by hand in each
                // block and matches what GetColumnType returns for the same column.
                type = "System.Int64";
                extraTypeInfo = string.Empty;                
                // Both sides must be non-null, so a change from null to a value, or from a value
                // to null, is not logged. The text comparison is case-sensitive and ordinal.
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    // The original is converted again, in the same way as in the comparison, so
                    // the stored OldValue is exactly the text that was found to differ.
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    // colName becomes the entry's FieldName. It has to match the name passed to
                    // GetOriginalColumnValue at the top of the block, or the entry would name a
                    // different column from the one compared.
                    string colName = "IdDevice";
                    string overrideColumnName = "";
                    // Every column is logged visibly. There is no enum, lookup, display-name
                    // override or extra info for any of them.
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // IdClient is audited even though both Clone methods skip it. For example, moving
                // this row from client 5 to client 7 logs "5" to "7", against this row's key only.
                origValueObj = this.GetOriginalColumnValue("IdClient");
                currentVal = this.str.IdClient;
                type = "System.Int64";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "IdClient";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // For a Boolean column, Convert.ToString turns the original into "True" or
                // "False". When str gives the same word, nothing is added.
                origValueObj = this.GetOriginalColumnValue("DeviceAllowQuickLogin");
                currentVal = this.str.DeviceAllowQuickLogin;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceAllowQuickLogin";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // Each block adds at most one entry. An update that changes three columns
                // therefore yields three entries, in the order these blocks appear.
                origValueObj = this.GetOriginalColumnValue("MobileToUploadDatabase");
                currentVal = this.str.MobileToUploadDatabase;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "MobileToUploadDatabase";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // This block does not depend on the one before it. Changing both Mobile columns in
                // one update gives two entries, with the upload column first.
                origValueObj = this.GetOriginalColumnValue("MobileToDownloadDatabase");
                currentVal = this.str.MobileToDownloadDatabase;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "MobileToDownloadDatabase";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // A flag set back to the value it was loaded with compares equal here and adds
                // nothing, even if the row as a whole is still Modified.
                origValueObj = this.GetOriginalColumnValue("DeviceAllowNavigationDirections");
                currentVal = this.str.DeviceAllowNavigationDirections;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceAllowNavigationDirections";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // currentVal is replaced in every block. A null here only skips this column, and
                // the blocks that follow are still checked.
                origValueObj = this.GetOriginalColumnValue("DeviceLiveScansWhenLoading");
                currentVal = this.str.DeviceLiveScansWhenLoading;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceLiveScansWhenLoading";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // For example, if this flag goes from False to True and nothing else changes, the
                // list ends up with one entry whose FieldName is DeviceForceLoginPage.
                origValueObj = this.GetOriginalColumnValue("DeviceForceLoginPage");
                currentVal = this.str.DeviceForceLoginPage;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceForceLoginPage";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // The column name appears twice in this block as a plain string. Renaming the
                // column means changing both places and the matching case in GetColumnType.
                origValueObj = this.GetOriginalColumnValue("DeviceExtraChargesBeforeSignature");
                currentVal = this.str.DeviceExtraChargesBeforeSignature;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceExtraChargesBeforeSignature";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // Every entry from one update carries the same Id, this row's key, so they can be
                // grouped by row after DataLog receives them.
                origValueObj = this.GetOriginalColumnValue("DeviceAllowSubDockets");
                currentVal = this.str.DeviceAllowSubDockets;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceAllowSubDockets";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // Logged as Int32 to match GetColumnType. Compared as text, so for example "30"
                // against "30" records nothing.
                origValueObj = this.GetOriginalColumnValue("DeviceGpsReadingSeconds");
                // The GPS reading is the only Int32 column. Its text is compared as-is, so an
                // original 30 and a current "45" log "30" to "45".
                currentVal = this.str.DeviceGpsReadingSeconds;
                type = "System.Int32";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceGpsReadingSeconds";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // This block and all those after it use the same "System.Boolean" type string,
                // until the vehicle reference column further down.
                origValueObj = this.GetOriginalColumnValue("DeviceEnableTimeZoneSet");
                currentVal = this.str.DeviceEnableTimeZoneSet;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceEnableTimeZoneSet";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // The comparison sees only the value from load and the value now. Several changes
                // made between load and save produce one entry, from the first value to the last.
                origValueObj = this.GetOriginalColumnValue("DeviceUpdateLatestVersion");
                currentVal = this.str.DeviceUpdateLatestVersion;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceUpdateLatestVersion";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // When only the original is missing, for example when this column was null when
                // loaded, the test fails at its first check and no entry is added.
                origValueObj = this.GetOriginalColumnValue("DeviceAllowDeleteFromLoadVehicle");
                currentVal = this.str.DeviceAllowDeleteFromLoadVehicle;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceAllowDeleteFromLoadVehicle";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // Every flag block passes an empty enumName, so the audit keeps the raw True or
                // False text and not any display name.
                origValueObj = this.GetOriginalColumnValue("DeviceLoadViaItemScans");
                currentVal = this.str.DeviceLoadViaItemScans;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceLoadViaItemScans";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // The entries built here describe only this row. The copies written to other
                // groups by Save get no entries of their own.
                origValueObj = this.GetOriginalColumnValue("DeviceCaptureFailedOnDeliveryScans");
                currentVal = this.str.DeviceCaptureFailedOnDeliveryScans;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceCaptureFailedOnDeliveryScans";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // The block is entered only when the two sides differ as text. Otherwise nothing
                // below it runs for this column, not even the local assignments.
                origValueObj = this.GetOriginalColumnValue("DeviceAllowDuplicateScans");
                currentVal = this.str.DeviceAllowDuplicateScans;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceAllowDuplicateScans";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // The string comparison is ordinal, so a difference only in letter case between
                // the two texts would still count as a change and be logged.
                origValueObj = this.GetOriginalColumnValue("DeviceAllowClearFromDeliveryPage");
                currentVal = this.str.DeviceAllowClearFromDeliveryPage;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceAllowClearFromDeliveryPage";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // Like every block, this one reads its original with GetOriginalColumnValue. That
                // is why Save must call LogChanges before base.Save.
                origValueObj = this.GetOriginalColumnValue("DeviceForceVehicleLogin");
                currentVal = this.str.DeviceForceVehicleLogin;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceForceVehicleLogin";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // The vehicle reference is logged as a plain number. No lookup formula is given to
                // turn it into a vehicle name.
                origValueObj = this.GetOriginalColumnValue("DeviceCurrentIdVehicle");
                // DeviceCurrentIdVehicle also changes when a vehicle is set through
                // UpToVehicleByDeviceCurrentIdVehicle. Attaching a different vehicle therefore
                // shows up here as a change between two key numbers.
                currentVal = this.str.DeviceCurrentIdVehicle;
                type = "System.Int64";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceCurrentIdVehicle";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // The values are added to the list as received. No trimming or formatting is
                // applied, so OldValue and NewValue hold the exact compared texts.
                origValueObj = this.GetOriginalColumnValue("DeviceAllowLoadViaDelPage");
                currentVal = this.str.DeviceAllowLoadViaDelPage;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceAllowLoadViaDelPage";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // For example, a row loaded with this flag True and saved with it False adds one
                // entry: FieldName DeviceAllowLoadViaConNum, OldValue "True", NewValue "False".
                origValueObj = this.GetOriginalColumnValue("DeviceAllowLoadViaConNum");
                currentVal = this.str.DeviceAllowLoadViaConNum;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceAllowLoadViaConNum";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // The entry gets DataType "System.Boolean". Because overrideColumnName is empty,
                // its DisplayFieldName is empty too.
                origValueObj = this.GetOriginalColumnValue("DeviceSearchConsignmentOverManifest");
                currentVal = this.str.DeviceSearchConsignmentOverManifest;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceSearchConsignmentOverManifest";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // This and DeviceAllowReWeightsPU further down are separate columns with separate
                // blocks. Changing one never logs the other.
                origValueObj = this.GetOriginalColumnValue("DeviceAllowReWeights");
                currentVal = this.str.DeviceAllowReWeights;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceAllowReWeights";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // No lookup formulas are passed for a flag, so LookupRefFormula and
                // LookupForeignKeyFormula are empty strings in the entry.
                origValueObj = this.GetOriginalColumnValue("DeviceAllowReBarcode");
                currentVal = this.str.DeviceAllowReBarcode;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceAllowReBarcode";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // If this row is Added, none of these blocks runs, because the whole body is
                // inside the Modified test.
                origValueObj = this.GetOriginalColumnValue("DeviceAllowEquipmentModule");
                currentVal = this.str.DeviceAllowEquipmentModule;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceAllowEquipmentModule";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // The blocks run in a fixed order, so the list order follows the code and not the
                // order in which the columns were changed.
                origValueObj = this.GetOriginalColumnValue("DeviceAllowVehicleMonitorModule");
                currentVal = this.str.DeviceAllowVehicleMonitorModule;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceAllowVehicleMonitorModule";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // The entry is appended to the list the caller passed in. Nothing is written until
                // Save hands the list to DataLog after base.Save.
                origValueObj = this.GetOriginalColumnValue("DeviceAllowOptimalRouteModule");
                currentVal = this.str.DeviceAllowOptimalRouteModule;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceAllowOptimalRouteModule";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // HiddenDataChange is false for this column, as it is for all the others, so the
                // entry is not marked as hidden.
                origValueObj = this.GetOriginalColumnValue("DeviceValidateLinehaulScans");
                currentVal = this.str.DeviceValidateLinehaulScans;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceValidateLinehaulScans";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // For example, an update that turns on this flag and the linehaul flag above adds
                // two entries, with the linehaul one first.
                origValueObj = this.GetOriginalColumnValue("DeviceValidateDepotInScans");
                currentVal = this.str.DeviceValidateDepotInScans;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceValidateDepotInScans";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // A null original skips the column here, just as a null current value does, so
                // only changes between two non-null values are recorded.
                origValueObj = this.GetOriginalColumnValue("DeviceEnableHeadportSet");
                currentVal = this.str.DeviceEnableHeadportSet;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceEnableHeadportSet";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // Each block looks up its original value separately. The cost grows with the
                // number of columns, not with how many of them changed.
                origValueObj = this.GetOriginalColumnValue("DeviceAllowVehicleDetailViewEdit");
                currentVal = this.str.DeviceAllowVehicleDetailViewEdit;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceAllowVehicleDetailViewEdit";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // The column name is used exactly as declared, in both GetOriginalColumnValue and
                // the entry's FieldName.
                origValueObj = this.GetOriginalColumnValue("DeviceDisableScanLoadRetrevial");
                currentVal = this.str.DeviceDisableScanLoadRetrevial;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceDisableScanLoadRetrevial";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // The PU column has its own block, so DeviceAllowReWeightsPU and
                // DeviceAllowReWeights are audited on their own even when both change together.
                origValueObj = this.GetOriginalColumnValue("DeviceAllowReWeightsPU");
                currentVal = this.str.DeviceAllowReWeightsPU;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceAllowReWeightsPU";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // The same pattern again: the original is read, the current text is taken, and
                // then the type and the extra type info are reset before the comparison.
                origValueObj = this.GetOriginalColumnValue("DeviceWarnScanLoadRetrevial");
                currentVal = this.str.DeviceWarnScanLoadRetrevial;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceWarnScanLoadRetrevial";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // For example, an original False and a current "False" compare equal, so no entry
                // is added even if this column was assigned during the edit.
                origValueObj = this.GetOriginalColumnValue("DeviceMonitorDriverEquipment");
                currentVal = this.str.DeviceMonitorDriverEquipment;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceMonitorDriverEquipment";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // Every entry built here points at the same DataSetname, "DeviceClientSettings",
                // which AddChangeLog sets for every call.
                origValueObj = this.GetOriginalColumnValue("DeviceAllowEasyReturnDepotCons");
                currentVal = this.str.DeviceAllowEasyReturnDepotCons;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceAllowEasyReturnDepotCons";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // Only the text of the value is compared. A change of the value's type with the
                // same text would not be seen here.
                origValueObj = this.GetOriginalColumnValue("DeviceShutDownApplication");
                currentVal = this.str.DeviceShutDownApplication;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceShutDownApplication";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // This block works the same way whether or not a vehicle is attached, since only
                // this column's own value is compared.
                origValueObj = this.GetOriginalColumnValue("DeviceLimitLinehaulToAssignVeh");
                currentVal = this.str.DeviceLimitLinehaulToAssignVeh;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceLimitLinehaulToAssignVeh";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // The entry records the flag's old and new text only. Nothing else about this row
                // is added to it.
                origValueObj = this.GetOriginalColumnValue("DeviceForcePasswordClear");
                currentVal = this.str.DeviceForcePasswordClear;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceForcePasswordClear";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // For example, an update that changes only this flag and DeviceCaptBarcodesInSub
                // yields two entries, in that order.
                origValueObj = this.GetOriginalColumnValue("DeviceValidateAllScans");
                currentVal = this.str.DeviceValidateAllScans;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceValidateAllScans";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // The column name is long but is passed unchanged. FieldName holds the full name,
                // and DisplayFieldName stays empty.
                origValueObj = this.GetOriginalColumnValue("DeviceDontAllowEasyMarkFullDelivery");
                currentVal = this.str.DeviceDontAllowEasyMarkFullDelivery;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceDontAllowEasyMarkFullDelivery";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // The blocks do not stop early after finding a change, so every column is checked
                // on every update.
                origValueObj = this.GetOriginalColumnValue("DeviceWarnDriverOnsite15min");
                currentVal = this.str.DeviceWarnDriverOnsite15min;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceWarnDriverOnsite15min";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // Like every other block, this one depends on the row being Modified when Save
                // calls LogChanges, before base.Save accepts the changes.
                origValueObj = this.GetOriginalColumnValue("DeviceFormBeforeReturnDepot");
                currentVal = this.str.DeviceFormBeforeReturnDepot;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceFormBeforeReturnDepot";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
                // This is the last column checked. An update that changes only this flag produces
                // a list with exactly one entry.
                origValueObj = this.GetOriginalColumnValue("DeviceCaptBarcodesInSub");
                currentVal = this.str.DeviceCaptBarcodesInSub;
                type = "System.Boolean";
                extraTypeInfo = string.Empty;                
                if (origValueObj != null && currentVal != null && Convert.ToString(origValueObj) != currentVal)
                {
                    string origValue = Convert.ToString(origValueObj);
                    bool hiddenChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string colName = "DeviceCaptBarcodesInSub";
                    string overrideColumnName = "";
                    AddChangeLog(origValue, currentVal, colName, overrideColumnName, type, extraTypeInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenChange);
                }
            }
        }

        /// <summary>
        /// Builds one audit entry tied to this row's key. Passing extraInfo as DataTypeExtraInfo is
        /// what the caller's arguments end up in. The dataTypeExtraInfo parameter is not used.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, 
            string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, 
            string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, 
            bool hiddenDataChange)
        {
            // For an update the key is already set, so every entry carries the real
            // IdDeviceClientSettings.
            changeLogsList.Add(new DataChangeLogger
            {
                Id = this.IdDeviceClientSettings,
                DataSetname = "DeviceClientSettings",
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
        /// Records how long a query took. Any failure is swallowed, so performance logging can
        /// never make a save or load fail.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, 
            string queryStr)
        {
            // The try also covers the enabled check, so no exception from that read or from the
            // lines below leaves this method.
            try
            {
                // This is checked first, so nothing is built when the performance logger is off.
                if (DataLog.LogDatabasePerformanceLoggerEnabled == false) { return; }

                // A null query text is stored as an empty string.
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                // The entry carries the fixed table name, both timestamps, the query text, the row
                // count and the query type, and it is handed to DataLog in one call. Save always
                // passes a row count of 1.
                DataLog.ProcessLog(new DatabasePerformanceLogger("DeviceClientSettings", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deletes by key without reading the row first. AcceptChanges marks the new entity
        /// Unchanged, so MarkAsDeleted then issues a delete for that key. This call goes through
        /// the Save override above, whose Deleted state makes no copies in other groups.
        /// </summary>
        public static void Delete(long idDeviceClientSettings)
        {
            // A fresh entity is used so that nothing needs to be loaded. Only the key column is
            // given a value.
            var obj = new DeviceClientSettings();
            obj.IdDeviceClientSettings = idDeviceClientSettings;        
            // Accepting changes before setting the row Deleted means the framework sees an
            // existing row with a key, not a pending insert.
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            // With RowState Deleted, Save queues no copies. LogChanges adds nothing, ProcessLog is
            // skipped because the list is empty, and one timing entry is still logged for the
            // delete.
            obj.Save();
        }

        /// <summary>
        /// Same as Delete(long), but it calls the base Save overload with an access type. The
        /// override above is skipped, and no connection or group is chosen here.
        /// </summary>
        public static void Delete(long idDeviceClientSettings, esSqlAccessType sqlAccessType)
        {
            // The entity is built exactly as in Delete(long). Only the final Save call differs.
            var obj = new DeviceClientSettings();
            obj.IdDeviceClientSettings = idDeviceClientSettings;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            // Because the override is not called, this delete produces no timing entry, and it
            // also runs the empty change-log step.
            obj.Save(sqlAccessType);
        }
		
		
		#region Foreign Key Properties

        /// <summary>
        /// Loads the vehicle named by DeviceCurrentIdVehicle on first use and caches it. It is
        /// excluded from XML so that serialising does not trigger a load.
        /// </summary>
        [XmlIgnore]
        public Vehicle UpToVehicleByDeviceCurrentIdVehicle
        {
            // The getter may run a query, so reading this property can hit the database on first
            // use.
            get
            {
                // When lazy loading is off, this returns null even if DeviceCurrentIdVehicle is
                // set.
                if (es.IsLazyLoadDisabled) return null;

                // The load runs once. A null key leaves the cache empty, so a later read tries
                // again after the key is set.
                if(_UpToVehicleByDeviceCurrentIdVehicle == null)
                {
                    // DeviceCurrentIdVehicle is nullable. Without a value the cache stays null and
                    // the getter returns null.
                    if (DeviceCurrentIdVehicle.HasValue)
                    {
                        // The entity is cached before its query runs. Even if no vehicle matches,
                        // later reads return this same instance and do not query again.
                        _UpToVehicleByDeviceCurrentIdVehicle = new Vehicle();
                        // The vehicle is read from the same database group as this row.
                        _UpToVehicleByDeviceCurrentIdVehicle.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DeviceClientSettings","CollLoad");
                        // Registered so that ApplyPreSaveKeys copies the vehicle's key into this
                        // row before it is saved.
                        this.SetPreSave("UpToVehicleByDeviceCurrentIdVehicle", _UpToVehicleByDeviceCurrentIdVehicle);
                        // The overloaded == on the query column builds a condition for the load.
                        // It does not compare values at this point.
                        _UpToVehicleByDeviceCurrentIdVehicle.Query.Where(_UpToVehicleByDeviceCurrentIdVehicle.Query.IdVehicleInfo == DeviceCurrentIdVehicle);
                        // The query's es2 connection gets the same name as the entity's
                        // connection. Both use the "CollLoad" tag rather than "Save".
                        _UpToVehicleByDeviceCurrentIdVehicle.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DeviceClientSettings","CollLoad");
                        // The load fills the cached entity in place, and its result is not checked
                        // here.
                        _UpToVehicleByDeviceCurrentIdVehicle.Query.Load();
                    }
                }

                // The cached vehicle is returned even if its load found no row.
                return _UpToVehicleByDeviceCurrentIdVehicle;
            }
            
            // Setting the vehicle also sets DeviceCurrentIdVehicle. Setting null clears both the
            // key and the cached vehicle.
            set
            {
                // Removed first so that a stale vehicle from an earlier set or load is not used to
                // overwrite the key on save.
                this.RemovePreSave("UpToVehicleByDeviceCurrentIdVehicle");

                // A null value undoes a link. The key column and the cache are both cleared.
                if (value == null)
                {
                    // Clearing the key here means the next save writes null to
                    // DeviceCurrentIdVehicle, and LogChanges treats that as a change to null.
                    this.DeviceCurrentIdVehicle = null;
                    // With the cache cleared, a later read sees no key and returns null without
                    // querying.
                    this._UpToVehicleByDeviceCurrentIdVehicle = null;
                }
                else
                {
                    // The key is taken from the vehicle at the time of the set. If the vehicle has
                    // no key yet, ApplyPreSaveKeys refreshes it just before this row is saved.
                    this.DeviceCurrentIdVehicle = value.IdVehicleInfo;
                    // The given instance is cached as it is, so the getter returns it without
                    // loading.
                    this._UpToVehicleByDeviceCurrentIdVehicle = value;
                    // It is registered again here because RemovePreSave above removed the earlier
                    // registration.
                    this.SetPreSave("UpToVehicleByDeviceCurrentIdVehicle", _UpToVehicleByDeviceCurrentIdVehicle);
                }
                
            }
        }
        

		/// <summary>
		/// Runs just before save. It copies the current key of the attached vehicle into
		/// DeviceCurrentIdVehicle, which covers a vehicle whose key was only created when it was
		/// saved.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{

            // This is skipped for deletes, which only need the row's own key.
            if (!this.es.IsDeleted && _UpToVehicleByDeviceCurrentIdVehicle != null)
            {
                // For example, if a new vehicle is attached and then saved with key 42, this row
                // stores 42 even though the key was unknown when the vehicle was set.
                this.DeviceCurrentIdVehicle = _UpToVehicleByDeviceCurrentIdVehicle.IdVehicleInfo;
            }
		}
		
		#endregion
		
	}
}
