/*
 * Wraps one row of the ClientMobileSettings table as an EntitySpaces entity and adds save-time
 * behaviour on top of the generated base class. Save first picks a connection for the entity's
 * database group. It then builds copies of the row for each group that SessionData lists for this
 * table, records per-column change-log entries for modified rows, saves this row, logs the timing
 * and finally saves the copies. The copies have lookForOtherTablesToSave set to false, so their
 * own Save skips the fan-out and logging and goes straight to the base save. GetColumnType
 * supplies type names to the change log, and the Client navigation property lazily loads the
 * related row and keeps IdClient in step through the pre-save hooks.
 */
using System;
using System.Collections.Generic;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ClientMobileSettings' table
	/// </summary>

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("ClientMobileSettings")]
	public class ClientMobileSettings : esClientMobileSettings
	{
		/// <summary>
		/// Every new instance starts with this set to true, and then Save fans the row out to other
		/// database groups and records change logs and performance timing. Save sets it to false on
		/// the copies it creates, so saving a copy goes straight to base.Save and cannot start
		/// another fan-out. Because it is internal, code in the same assembly can clear it to get
		/// the plain base save for one instance.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		/// <summary>
		/// The parameterless constructor is what CreateInstance, both Delete helpers, Save's copies
		/// and Clone&lt;ClientMobileSettings&gt; rely on. It does no work of its own, so the field
		/// initializer above is the only state it sets.
		/// </summary>
		public ClientMobileSettings()
		{
		}

		/// <summary>
		/// RootHidden makes the debugger list the entries of the Debug array directly instead of
		/// under a collapsed property node; the class-level DebuggerDisplay also reads this
		/// property.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get
			{
				// Returns the base view unchanged; what differs from the base member is only the
				// debugger attribute attached to this override.
				return base.Debug;
			}
		}

		/// <summary>
		/// Overrides the base factory so that any base code creating instances through it gets this
		/// subclass, with the overridden Save and change logging, rather than a plain base entity.
		/// </summary>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new ClientMobileSettings();
        }
				
        /// <summary>
        /// Builds a new T and copies into it the value of every column currently present on this
        /// entity, except any column whose lower-cased name begins with "id". For this table that
        /// skips both IdClientMobileSettings and IdClient, so this method sets neither the key nor
        /// the client reference on the clone; Save sets the key itself afterwards where it needs
        /// one. The source entity is not modified.
        /// </summary>
        public override T Clone<T>()
        {
            // new T() compiles because the override inherits the base method's new() constraint;
            // the cast through object on the SetColumn line lets the generic T be treated as an
            // esEntity.
            T clone = new T();
            foreach (var col in this.GetCurrentListOfColumns())
            {
                // The prefix test ignores case: "IdClient" lowers to "idclient", which starts with
                // "id", so it is skipped just like the primary key, while a column such as
                // "EquipmentModuleTitle" passes and is copied.
                if (!col.ToLower().StartsWith("id"))
                {
                    // Values move column by column through GetColumn and SetColumn, so the clone
                    // reflects this entity's current values, including ones not yet saved.
                    var obj = this.GetColumn(col);  
                    ((EntitySpaces.Core.esEntity)(object)clone).SetColumn(col, obj);
                }
            }
            // The clone is a separate entity; callers such as Save choose its database group, row
            // state and key afterwards.
            return clone;
        }

        /// <summary>
        /// Uses the same column filter as Clone&lt;T&gt; but writes into an existing entity instead
        /// of creating one. Save uses it to overwrite a row loaded from another database group with
        /// this entity's current values. Columns on the target whose names begin with "id" keep
        /// whatever they already held, so a loaded target keeps its own key and IdClient.
        /// </summary>
        public void Clone(EntitySpaces.Core.esEntity entity)
        {
            foreach (var col in this.GetCurrentListOfColumns())
            {
                // The "id" prefix rule is the same as in the generic overload, so both overloads
                // copy exactly the same set of columns.
                if (!col.ToLower().StartsWith("id"))
                {
                    var obj = this.GetColumn(col);
                    entity.SetColumn(col, obj);
                }
            }
        }

        /// <summary>
        /// Saves this row and mirrors it into each database group that
        /// SessionData.IfCommonSavetoOtherGroupNumbers lists for this table. The order is fixed:
        /// choose the connection, prepare the copies, gather change logs, save this row, process
        /// logs, record timing, save the copies. The copies come last because an Added row only has
        /// its generated IdClientMobileSettings after base.Save, and the copies need that value as
        /// an explicit key. Rows in other states, such as Deleted or Unchanged, get no copies but
        /// still pass through logging and base.Save.
        /// </summary>
        public override void Save()
        {
            // The connection name depends on forceDatabaseGroup and is rebuilt on every Save. A
            // copy whose group was forced before its Save therefore gets a name for that group,
            // not the one this entity used. The table name and method name are passed along as
            // well.
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ClientMobileSettings", nameof(Save));
            // Captured before base.Save so that the final loop acts on the row state the caller
            // left, not on whatever state the save leaves behind; it decides whether copies
            // receive this row's new key after the save.
            bool setAsIdentityColumn = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
            // Holds the copies built for the other groups; they are saved only after this row, in
            // the order the groups were returned.
            List<ClientMobileSettings> copiedEntities = new List<ClientMobileSettings>();
            // When the flag is false, as on the copies built below, the else branch performs only
            // base.Save, with no further copies, change log, search text or timing.
            if (this.lookForOtherTablesToSave)
            {
                // Asks SessionData which group numbers should also receive this table's rows,
                // given the group this entity is forced to. An empty result leaves copiedEntities
                // empty, and Save then behaves as a single-database save.
                var groupsToSave = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ClientMobileSettings", this.forceDatabaseGroup);
                foreach (var group in groupsToSave)
                {
				    // For a Modified row, each group's existing row with the same
				    // IdClientMobileSettings is loaded first so the update lands on it. When a
				    // non-zero group has no such row, a new row with the same key is inserted
				    // there instead.
				    if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
					    // Its group is forced before LoadByPrimaryKey, so the lookup and the later
					    // Save of this object both run with that group's forceDatabaseGroup.
					    var obj = new ClientMobileSettings();
                        obj.ForceDataBaseGroup(group);

                        // Looks the row up by this entity's key; false means the group has no row
                        // with this IdClientMobileSettings.
                        var loadSucess = obj.LoadByPrimaryKey(this.IdClientMobileSettings);
                        if (!loadSucess)
                        {
                            // Group 0 is excluded from the insert fallback. For it, obj stays the
                            // unloaded entity created above, still receives the copied values
                            // below and is saved later like the others. For any other group the
                            // missing row is recreated.
                            if (group != 0)
                            {
                                // For example, this row has key 57 and group 3 has no row 57. The
                                // clone takes all columns not starting with "id", key 57 is set
                                // explicitly, auto-increment is switched off for that column, the
                                // group is forced to 3 and the state becomes Added, so the copy's
                                // save inserts row 57 into group 3.
                                obj = this.Clone<ClientMobileSettings>();
                                obj.IdClientMobileSettings = this.IdClientMobileSettings;
                                // Turning auto-increment off makes the key an ordinary column for
                                // this copy, so the value assigned on the line above is the one
                                // written and the copy keeps the same key as the primary row.
                                obj.Meta.Columns.FindByColumnName("IdClientMobileSettings").IsAutoIncrement = false;
                                // The group is forced again because the clone is a new object; the
                                // group set on the unloaded entity above does not carry over to
                                // it.
                                obj.ForceDataBaseGroup(group);
                                // Setting Added explicitly makes this copy's Save insert the row
                                // instead of trying to update one that does not exist in that
                                // group.
                                obj.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                            }
                        }
					    
					    // Without this, the copy's own Save would look up the other groups again
					    // and could create further copies of itself.
					    obj.lookForOtherTablesToSave = false;
					    // Overwrites the target's columns with this row's current values, except
					    // those whose names begin with "id". On a loaded row that keeps the loaded
					    // key and IdClient; on the recreated clone it simply writes the same
					    // values again.
					    this.Clone(obj);
                        // Only queued here; the write happens after the primary save, in the final
                        // loop.
                        copiedEntities.Add(obj);                        
				    }
                    else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {
                        // For a new row, each group gets a clone of the current values. Its key is
                        // left unset because this row has no saved key yet; the final loop fills
                        // it in after base.Save.
                        var obj = this.Clone<ClientMobileSettings>();
                        // The copy is pointed at the target group before it is queued, so its
                        // later Save builds the connection name from that group.
                        obj.ForceDataBaseGroup(group);
					    // Stops the copy's Save from repeating the fan-out for every group.
					    obj.lookForOtherTablesToSave = false;
					    copiedEntities.Add(obj);                        
				    }
                }
            }
            else
            {
                // This plain save path is taken when fan-out is turned off, as on the copies. The
                // early return skips the change log, search text and timing, so those are recorded
                // only once, by the primary row.
                base.Save();
                return;
            }

            // Start of the timed span. It covers change logging, SetSearchText, base.Save and log
            // processing, but not building the copies above or saving them below.
            var dateTimeNowQuery1 = DateTime.UtcNow;
            // Collects the entries for this save only; LogChanges adds to it, and nothing is sent
            // until base.Save has returned.
            var changeLogsList = new List<DataAccess.LoggingBase>();
            // Runs before base.Save so it compares against the original values and the Modified
            // state as the caller left them; it adds nothing for Added, Deleted or Unchanged rows.
            this.LogChanges(changeLogsList);            
            this.SetSearchText();
            // This is the database write for this row. For an Added row it is where
            // IdClientMobileSettings receives the generated value that the final loop copies onto
            // the queued entities.
            base.Save();            
            // An empty list means no compared column changed, so nothing is sent to the data log.
            // Because this follows base.Save, an exception from the save means no change entries
            // are processed.
            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }
            // End of the timed span, taken after the change log has been processed.
            var dateTimeNowQuery2 = DateTime.UtcNow;
            // Reports one row with query type Save and the SQL text of the last query run through
            // this entity's query object. Nothing is recorded unless performance logging is
            // enabled, and failures inside the call are swallowed.
            LogDatabasePerformance(dateTimeNowQuery1,dateTimeNowQuery2, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);
            // Copies are saved one by one in the order they were queued. Each goes through its own
            // Save, which with lookForOtherTablesToSave false is a plain base save on that copy's
            // group.
            foreach (var entity in copiedEntities)
            {
                // This runs only for inserts, because those copies were cloned before this row had
                // a key. For example, if base.Save gives this row key 58, each queued copy gets 58
                // with auto-increment off, so every group stores the row under 58. For Modified
                // rows the copies already carry a loaded or explicit key.
                if (setAsIdentityColumn)
                {
                    entity.IdClientMobileSettings = this.IdClientMobileSettings;
                    entity.Meta.Columns.FindByColumnName("IdClientMobileSettings").IsAutoIncrement = false;
                }
                // Each copy goes through the override above: its first step sets the connection
                // from the copy's forced group, and the cleared flag then sends it straight to
                // base.Save.
                entity.Save();
            }
        }

        /// <summary>
        /// Acts only on rows about to be inserted or updated; for Deleted or Unchanged rows it
        /// returns at once. Save calls it just before base.Save, after the change log has been
        /// gathered.
        /// </summary>
        internal void SetSearchText()
        {
            if (!(RowState == EntitySpaces.Interfaces.esDataRowState.Added || RowState == EntitySpaces.Interfaces.esDataRowState.Modified))
            {
                return;
            }

            string strSearchContent = string.Empty;
        }

        /// <summary>
        /// Maps a column name to the full CLR type name that is stored with each change-log entry.
        /// The match is an exact, case-sensitive switch, so "idclient" falls through, and the names
        /// must be spelled exactly as the columns are, including ones such as
        /// "CllientMobileValidateDepotinScans". Any name not listed returns the empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                //Returning "System.Int64" is the same as "long"
                case "IdClientMobileSettings": return "System.Int64";
                // The two key columns are Int64; ClientMobileGpsReadingSeconds is the only Int32,
                // six columns are String, and all the other non-key columns are Boolean.
                case "IdClient": return "System.Int64";
                case "ClientMobileSettingExtraChargesBeforeSignature": return "System.Boolean";
                case "ClientMobileSettingAllowSubDockets": return "System.Boolean";
                // As the only Int32 column, its logged values are plain integer text such as "30".
                case "ClientMobileGpsReadingSeconds": return "System.Int32";
                // For String columns the change log compares with ordinal string equality, so a
                // change in letter case alone counts as a change and is logged.
                case "ClientMobileReceivedDeclaration": return "System.String";
                case "ClientMobileSenderDeclaration": return "System.String";
                case "ClientMobileEnableTimeZoneSet": return "System.Boolean";
                case "ClientMobileUpdateLatestVersion": return "System.Boolean";
                case "ClientMobileSummarizeItemsInConPage": return "System.Boolean";
                case "ClientMobileOverrideUrl": return "System.String";
                case "ClientMobileDefaultLiveScansWhenLoading": return "System.Boolean";
                case "ClientMobileDefaultForceLoginPage": return "System.Boolean";
                case "ClientMobileSettingAllowConsignmentMultiDevice": return "System.Boolean";
                case "ClientMobileSettingAllowDeviceIfAlreadyDelivered": return "System.Boolean";
                case "ClientMobileAllowQuickLogin": return "System.Boolean";
                case "ClientMobileAllowNaviagtionDirections": return "System.Boolean";
                case "ClientMobileAllowDeleteFromLoadVehicle": return "System.Boolean";
                case "ClientMobileLoadViaItemScans": return "System.Boolean";
                case "ClientMobileCaptureFailedOnDeliveryScans": return "System.Boolean";
                case "ClientMobileAllowDuplicateScans": return "System.Boolean";
                case "ClientMobileAllowDuplicateOnDeliveryAcrossDevices": return "System.Boolean";
                case "ClientMobileAllowClearFromDeliveryPage": return "System.Boolean";
                case "ClientMobileDefaultForceVehicleLogin": return "System.Boolean";
                case "ClientMobileAllowLoadViaDelPage": return "System.Boolean";
                case "ClientMobileAllowLoadViaConNum": return "System.Boolean";
                case "ClientMobileSearchConsignmentOverManifest": return "System.Boolean";
                case "ClientMobileAllowReWeight": return "System.Boolean";
                case "ClientMobileAllowReBarcode": return "System.Boolean";
                case "ClientMobileAllowEquipmentModule": return "System.Boolean";
                case "ClientMobileAllowVehicleMonitorModule": return "System.Boolean";
                case "ClientModuleOtherSettingsDto": return "System.String";
                case "EquipmentModuleTitle": return "System.String";
                case "EquipmentLabelInConsignment": return "System.String";
                case "EquipmentHideEquipmentGivenSection": return "System.Boolean";
                case "EquipmentForceNotesReferenceSection": return "System.Boolean";
                case "ClientMobileValidateLinehaulScans": return "System.Boolean";
                case "CllientMobileValidateDepotinScans": return "System.Boolean";
                case "ClientMobileForceCustomerInSubdocket": return "System.Boolean";
                case "ClientMobileCaptureItemBarcodesInSubdocket": return "System.Boolean";
                case "ClientMobileEnableHeadportSet": return "System.Boolean";
                case "DeviceAllowVehicleDetailViewEdit": return "System.Boolean";
                case "EquipmentAutoTransactionToCustomer": return "System.Boolean";
                case "ClientMobileReWeightCustomerOnly": return "System.Boolean";
                case "ClientMobileDisableScanLoadRetrevial": return "System.Boolean";
                case "ClientMobileAllowReWeightPU": return "System.Boolean";
                case "ClientMobileWarnScanLoadRetrevial": return "System.Boolean";
                case "ClientMobileMonitorDriverEquipment": return "System.Boolean";
                case "ClientMobileAllowEasyReturnDepotCons": return "System.Boolean";
                case "ClientMobileLimitLinehaulToAssignVeh": return "System.Boolean";
                case "ClientMobileDefaultForcePasswordClear": return "System.Boolean";
                case "ClientMobileValidateAllScans": return "System.Boolean";
                case "ClientMobileWarnDriverOnsite15min": return "System.Boolean";
                case "ClientMobileDontAllowEasyMarkFullDelivery": return "System.Boolean";
                case "ClientMobileCheckVehicleLockdownDuringLogin": return "System.Boolean";
                case "ClientMobileFormBeforeReturnDepot": return "System.Boolean";
                case "ClientMobileReWeightAllowRowBreakup": return "System.Boolean";
                // Unknown names yield an empty string rather than null, so the data type handed to
                // a log entry is never null.
                default: return "";
            }
        }

        /// <summary>
        /// Appends one DataChangeLogger entry per changed column, and only for Modified rows. For
        /// each column it reads the original value, converts it with Convert.ToString and compares
        /// it with the current value's string form from str. An entry is made only when both sides
        /// are non-null and the strings differ, so a column moving from null to a value, or back to
        /// null, adds nothing. The key IdClientMobileSettings is not compared; the 56 other columns
        /// in GetColumnType are, so one save adds at most 56 entries.
        /// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            // Any other row state, including Added and Deleted, leaves the list untouched.
            if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                // These locals are shared by all the column blocks and overwritten at the start of
                // each one, so no block can pick up the previous column's values.
                object originalValue = null;
                string currentValueStr = null;
                string columnDataTypeStr = string.Empty;
                // The data-type extra-info string stays empty for every column in this method.
                string columnDataTypeLogStr = string.Empty;
                // IdClient is the Int64 link to the client row. For example, with original 12 and
                // current string "15", Convert.ToString gives "12", which differs, so an entry
                // with old "12", new "15" and type "System.Int64" is added.
                originalValue = GetOriginalColumnValue("IdClient");
                currentValueStr = str.IdClient;
                columnDataTypeStr = GetColumnType("IdClient");
                columnDataTypeLogStr = string.Empty;
                // The null checks come first because Convert.ToString of a null object yields an
                // empty string; without them a null original would be compared, and logged, as "".
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    // The old value is stored in the same string form that was used for the
                    // comparison.
                    string origValue = System.Convert.ToString(originalValue);
                    // No column in this method is marked hidden, and none passes enum, lookup or
                    // extra-info data; every block sends the same empty values for these.
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    // This name must match the one used to read the original value and the one
                    // passed to GetColumnType; the display-name override stays empty.
                    string columnName = "IdClient";
                    string overrideColumnName = string.Empty;
                    // Adds the entry to the caller's list; nothing is written until Save hands the
                    // list to DataLog.ProcessLog after the row has been saved.
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean column: Convert.ToString renders the original as "True" or "False", and
                // an entry is made when that text differs from the current string, for example
                // "False" against "True".
                originalValue = GetOriginalColumnValue("ClientMobileSettingExtraChargesBeforeSignature");
                currentValueStr = str.ClientMobileSettingExtraChargesBeforeSignature;
                columnDataTypeStr = GetColumnType("ClientMobileSettingExtraChargesBeforeSignature");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileSettingExtraChargesBeforeSignature";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean, compared as text; if the stored original is null, no entry is made
                // whatever the current value is.
                originalValue = GetOriginalColumnValue("ClientMobileSettingAllowSubDockets");
                currentValueStr = str.ClientMobileSettingAllowSubDockets;
                columnDataTypeStr = GetColumnType("ClientMobileSettingAllowSubDockets");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileSettingAllowSubDockets";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // For example, an original of 30 gives "30"; a current string of "45" differs, so
                // old "30", new "45" and type "System.Int32" are recorded.
                originalValue = GetOriginalColumnValue("ClientMobileGpsReadingSeconds");
                currentValueStr = str.ClientMobileGpsReadingSeconds;
                columnDataTypeStr = GetColumnType("ClientMobileGpsReadingSeconds");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileGpsReadingSeconds";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // String column compared ordinally: "Received" against "received" counts as a
                // change and is logged.
                originalValue = GetOriginalColumnValue("ClientMobileReceivedDeclaration");
                currentValueStr = str.ClientMobileReceivedDeclaration;
                columnDataTypeStr = GetColumnType("ClientMobileReceivedDeclaration");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileReceivedDeclaration";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // String column. An original empty string is non-null, so a change from "" to some
                // text is logged, unlike a change from null.
                originalValue = GetOriginalColumnValue("ClientMobileSenderDeclaration");
                currentValueStr = str.ClientMobileSenderDeclaration;
                columnDataTypeStr = GetColumnType("ClientMobileSenderDeclaration");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileSenderDeclaration";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean, tagged "System.Boolean" through GetColumnType; its entry, if any,
                // follows the one for ClientMobileSenderDeclaration in the list.
                originalValue = GetOriginalColumnValue("ClientMobileEnableTimeZoneSet");
                currentValueStr = str.ClientMobileEnableTimeZoneSet;
                columnDataTypeStr = GetColumnType("ClientMobileEnableTimeZoneSet");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileEnableTimeZoneSet";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean. When both sides render the same text no entry is made, so assigning the
                // value the row already held leaves the log empty for this column.
                originalValue = GetOriginalColumnValue("ClientMobileUpdateLatestVersion");
                currentValueStr = str.ClientMobileUpdateLatestVersion;
                columnDataTypeStr = GetColumnType("ClientMobileUpdateLatestVersion");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileUpdateLatestVersion";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean. The column name literal appears three times in this block, and all
                // three must stay identical for the lookup, the type and the logged field name to
                // agree.
                originalValue = GetOriginalColumnValue("ClientMobileSummarizeItemsInConPage");
                currentValueStr = str.ClientMobileSummarizeItemsInConPage;
                columnDataTypeStr = GetColumnType("ClientMobileSummarizeItemsInConPage");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileSummarizeItemsInConPage";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // String column. The whole old and new strings go into the entry unmasked, since
                // hideValue is false.
                originalValue = GetOriginalColumnValue("ClientMobileOverrideUrl");
                currentValueStr = str.ClientMobileOverrideUrl;
                columnDataTypeStr = GetColumnType("ClientMobileOverrideUrl");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileOverrideUrl";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean. The old and new values are logged as strings, not as bool values, so
                // readers of the log get "True" or "False" text for the original.
                originalValue = GetOriginalColumnValue("ClientMobileDefaultLiveScansWhenLoading");
                currentValueStr = str.ClientMobileDefaultLiveScansWhenLoading;
                columnDataTypeStr = GetColumnType("ClientMobileDefaultLiveScansWhenLoading");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileDefaultLiveScansWhenLoading";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean, same rule as the others: both sides non-null and textually different.
                originalValue = GetOriginalColumnValue("ClientMobileDefaultForceLoginPage");
                currentValueStr = str.ClientMobileDefaultForceLoginPage;
                columnDataTypeStr = GetColumnType("ClientMobileDefaultForceLoginPage");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileDefaultForceLoginPage";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean. This block is independent of the others; a change here adds one entry
                // no matter what happened to earlier columns.
                originalValue = GetOriginalColumnValue("ClientMobileSettingAllowConsignmentMultiDevice");
                currentValueStr = str.ClientMobileSettingAllowConsignmentMultiDevice;
                columnDataTypeStr = GetColumnType("ClientMobileSettingAllowConsignmentMultiDevice");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileSettingAllowConsignmentMultiDevice";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean. Each block makes one comparison, so at most one entry per column is
                // added per save.
                originalValue = GetOriginalColumnValue("ClientMobileSettingAllowDeviceIfAlreadyDelivered");
                currentValueStr = str.ClientMobileSettingAllowDeviceIfAlreadyDelivered;
                columnDataTypeStr = GetColumnType("ClientMobileSettingAllowDeviceIfAlreadyDelivered");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileSettingAllowDeviceIfAlreadyDelivered";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean. The entry's Id is this row's IdClientMobileSettings, set in
                // AddChangeLog, not a value read in this block.
                originalValue = GetOriginalColumnValue("ClientMobileAllowQuickLogin");
                currentValueStr = str.ClientMobileAllowQuickLogin;
                columnDataTypeStr = GetColumnType("ClientMobileAllowQuickLogin");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileAllowQuickLogin";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // The name is used as it stands in the lookup, in GetColumnType and as the logged
                // field name; if any one of them differs, GetColumnType returns "" or a different
                // column is read.
                originalValue = GetOriginalColumnValue("ClientMobileAllowNaviagtionDirections");
                currentValueStr = str.ClientMobileAllowNaviagtionDirections;
                columnDataTypeStr = GetColumnType("ClientMobileAllowNaviagtionDirections");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileAllowNaviagtionDirections";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean, compared through its string form like every other flag in this method.
                originalValue = GetOriginalColumnValue("ClientMobileAllowDeleteFromLoadVehicle");
                currentValueStr = str.ClientMobileAllowDeleteFromLoadVehicle;
                columnDataTypeStr = GetColumnType("ClientMobileAllowDeleteFromLoadVehicle");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileAllowDeleteFromLoadVehicle";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean. A null current string from str makes the block skip the entry even when
                // the original is non-null.
                originalValue = GetOriginalColumnValue("ClientMobileLoadViaItemScans");
                currentValueStr = str.ClientMobileLoadViaItemScans;
                columnDataTypeStr = GetColumnType("ClientMobileLoadViaItemScans");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileLoadViaItemScans";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean. Change entries for this row are only built here; the copies saved to
                // other groups add none of their own.
                originalValue = GetOriginalColumnValue("ClientMobileCaptureFailedOnDeliveryScans");
                currentValueStr = str.ClientMobileCaptureFailedOnDeliveryScans;
                columnDataTypeStr = GetColumnType("ClientMobileCaptureFailedOnDeliveryScans");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileCaptureFailedOnDeliveryScans";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean, logged with type "System.Boolean" when its text changes.
                originalValue = GetOriginalColumnValue("ClientMobileAllowDuplicateScans");
                currentValueStr = str.ClientMobileAllowDuplicateScans;
                columnDataTypeStr = GetColumnType("ClientMobileAllowDuplicateScans");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileAllowDuplicateScans";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean. Entries are appended in block order, so this one follows
                // ClientMobileAllowDuplicateScans when both change in one save.
                originalValue = GetOriginalColumnValue("ClientMobileAllowDuplicateOnDeliveryAcrossDevices");
                currentValueStr = str.ClientMobileAllowDuplicateOnDeliveryAcrossDevices;
                columnDataTypeStr = GetColumnType("ClientMobileAllowDuplicateOnDeliveryAcrossDevices");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileAllowDuplicateOnDeliveryAcrossDevices";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean. The comparison reads GetOriginalColumnValue before base.Save, while the
                // original value is still the one loaded.
                originalValue = GetOriginalColumnValue("ClientMobileAllowClearFromDeliveryPage");
                currentValueStr = str.ClientMobileAllowClearFromDeliveryPage;
                columnDataTypeStr = GetColumnType("ClientMobileAllowClearFromDeliveryPage");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileAllowClearFromDeliveryPage";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean, handled with the same null and text rules as the flags above.
                originalValue = GetOriginalColumnValue("ClientMobileDefaultForceVehicleLogin");
                currentValueStr = str.ClientMobileDefaultForceVehicleLogin;
                columnDataTypeStr = GetColumnType("ClientMobileDefaultForceVehicleLogin");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileDefaultForceVehicleLogin";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean. Adding a new column needs both a block here and a case in
                // GetColumnType, or its entries carry an empty data type.
                originalValue = GetOriginalColumnValue("ClientMobileAllowLoadViaDelPage");
                currentValueStr = str.ClientMobileAllowLoadViaDelPage;
                columnDataTypeStr = GetColumnType("ClientMobileAllowLoadViaDelPage");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileAllowLoadViaDelPage";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean. Only a textual difference counts, so the same flag written again
                // produces no entry.
                originalValue = GetOriginalColumnValue("ClientMobileAllowLoadViaConNum");
                currentValueStr = str.ClientMobileAllowLoadViaConNum;
                columnDataTypeStr = GetColumnType("ClientMobileAllowLoadViaConNum");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileAllowLoadViaConNum";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean. This comparison is part of the span timed in Save, as are all the other
                // blocks.
                originalValue = GetOriginalColumnValue("ClientMobileSearchConsignmentOverManifest");
                currentValueStr = str.ClientMobileSearchConsignmentOverManifest;
                columnDataTypeStr = GetColumnType("ClientMobileSearchConsignmentOverManifest");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileSearchConsignmentOverManifest";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean; an entry records old and new text plus "System.Boolean".
                originalValue = GetOriginalColumnValue("ClientMobileAllowReWeight");
                currentValueStr = str.ClientMobileAllowReWeight;
                columnDataTypeStr = GetColumnType("ClientMobileAllowReWeight");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileAllowReWeight";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean, compared the same way as ClientMobileAllowReWeight just above.
                originalValue = GetOriginalColumnValue("ClientMobileAllowReBarcode");
                currentValueStr = str.ClientMobileAllowReBarcode;
                columnDataTypeStr = GetColumnType("ClientMobileAllowReBarcode");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileAllowReBarcode";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean. A null original, for example a column never given a value, means no
                // entry even when a value is set now.
                originalValue = GetOriginalColumnValue("ClientMobileAllowEquipmentModule");
                currentValueStr = str.ClientMobileAllowEquipmentModule;
                columnDataTypeStr = GetColumnType("ClientMobileAllowEquipmentModule");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileAllowEquipmentModule";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean; same rule: both values present and their strings different.
                originalValue = GetOriginalColumnValue("ClientMobileAllowVehicleMonitorModule");
                currentValueStr = str.ClientMobileAllowVehicleMonitorModule;
                columnDataTypeStr = GetColumnType("ClientMobileAllowVehicleMonitorModule");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileAllowVehicleMonitorModule";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // One of the six String columns. Its full text is logged as old and new values
                // whenever the strings differ ordinally.
                originalValue = GetOriginalColumnValue("ClientModuleOtherSettingsDto");
                currentValueStr = str.ClientModuleOtherSettingsDto;
                columnDataTypeStr = GetColumnType("ClientModuleOtherSettingsDto");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientModuleOtherSettingsDto";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // String column. Whitespace counts in the comparison, so "Title" against "Title "
                // is logged as a change.
                originalValue = GetOriginalColumnValue("EquipmentModuleTitle");
                currentValueStr = str.EquipmentModuleTitle;
                columnDataTypeStr = GetColumnType("EquipmentModuleTitle");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "EquipmentModuleTitle";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // String column, logged with type "System.String".
                originalValue = GetOriginalColumnValue("EquipmentLabelInConsignment");
                currentValueStr = str.EquipmentLabelInConsignment;
                columnDataTypeStr = GetColumnType("EquipmentLabelInConsignment");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "EquipmentLabelInConsignment";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean; the entry's field name is "EquipmentHideEquipmentGivenSection" and no
                // display override is set.
                originalValue = GetOriginalColumnValue("EquipmentHideEquipmentGivenSection");
                currentValueStr = str.EquipmentHideEquipmentGivenSection;
                columnDataTypeStr = GetColumnType("EquipmentHideEquipmentGivenSection");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "EquipmentHideEquipmentGivenSection";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean, compared and logged like the other Equipment flags.
                originalValue = GetOriginalColumnValue("EquipmentForceNotesReferenceSection");
                currentValueStr = str.EquipmentForceNotesReferenceSection;
                columnDataTypeStr = GetColumnType("EquipmentForceNotesReferenceSection");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "EquipmentForceNotesReferenceSection";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean; its entry, if any, is tagged with this row's key like every entry built
                // here.
                originalValue = GetOriginalColumnValue("ClientMobileValidateLinehaulScans");
                currentValueStr = str.ClientMobileValidateLinehaulScans;
                columnDataTypeStr = GetColumnType("ClientMobileValidateLinehaulScans");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileValidateLinehaulScans";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // The name is used as it stands; the same spelling appears in GetColumnType, so
                // its entries get "System.Boolean".
                originalValue = GetOriginalColumnValue("CllientMobileValidateDepotinScans");
                currentValueStr = str.CllientMobileValidateDepotinScans;
                columnDataTypeStr = GetColumnType("CllientMobileValidateDepotinScans");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "CllientMobileValidateDepotinScans";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean. No entry is made unless both values are non-null.
                originalValue = GetOriginalColumnValue("ClientMobileForceCustomerInSubdocket");
                currentValueStr = str.ClientMobileForceCustomerInSubdocket;
                columnDataTypeStr = GetColumnType("ClientMobileForceCustomerInSubdocket");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileForceCustomerInSubdocket";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean, compared through Convert.ToString of the original against the current
                // string.
                originalValue = GetOriginalColumnValue("ClientMobileCaptureItemBarcodesInSubdocket");
                currentValueStr = str.ClientMobileCaptureItemBarcodesInSubdocket;
                columnDataTypeStr = GetColumnType("ClientMobileCaptureItemBarcodesInSubdocket");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileCaptureItemBarcodesInSubdocket";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean. Unchanged columns add nothing, so a save that changes only this flag
                // produces a single entry.
                originalValue = GetOriginalColumnValue("ClientMobileEnableHeadportSet");
                currentValueStr = str.ClientMobileEnableHeadportSet;
                columnDataTypeStr = GetColumnType("ClientMobileEnableHeadportSet");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileEnableHeadportSet";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean. The column name does not start with the ClientMobile prefix but is
                // handled exactly like the others.
                originalValue = GetOriginalColumnValue("DeviceAllowVehicleDetailViewEdit");
                currentValueStr = str.DeviceAllowVehicleDetailViewEdit;
                columnDataTypeStr = GetColumnType("DeviceAllowVehicleDetailViewEdit");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "DeviceAllowVehicleDetailViewEdit";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean, logged with "System.Boolean" when the text changes.
                originalValue = GetOriginalColumnValue("EquipmentAutoTransactionToCustomer");
                currentValueStr = str.EquipmentAutoTransactionToCustomer;
                columnDataTypeStr = GetColumnType("EquipmentAutoTransactionToCustomer");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "EquipmentAutoTransactionToCustomer";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean; same null and text-comparison rules as ClientMobileAllowReWeight.
                originalValue = GetOriginalColumnValue("ClientMobileReWeightCustomerOnly");
                currentValueStr = str.ClientMobileReWeightCustomerOnly;
                columnDataTypeStr = GetColumnType("ClientMobileReWeightCustomerOnly");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileReWeightCustomerOnly";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // The name is used as it stands in all three places within this block.
                originalValue = GetOriginalColumnValue("ClientMobileDisableScanLoadRetrevial");
                currentValueStr = str.ClientMobileDisableScanLoadRetrevial;
                columnDataTypeStr = GetColumnType("ClientMobileDisableScanLoadRetrevial");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileDisableScanLoadRetrevial";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean; a change from "False" to "True" produces one entry with those two
                // strings.
                originalValue = GetOriginalColumnValue("ClientMobileAllowReWeightPU");
                currentValueStr = str.ClientMobileAllowReWeightPU;
                columnDataTypeStr = GetColumnType("ClientMobileAllowReWeightPU");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileAllowReWeightPU";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean; the spelling must match GetColumnType's case, as for
                // ClientMobileDisableScanLoadRetrevial.
                originalValue = GetOriginalColumnValue("ClientMobileWarnScanLoadRetrevial");
                currentValueStr = str.ClientMobileWarnScanLoadRetrevial;
                columnDataTypeStr = GetColumnType("ClientMobileWarnScanLoadRetrevial");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileWarnScanLoadRetrevial";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean, compared as text like the others.
                originalValue = GetOriginalColumnValue("ClientMobileMonitorDriverEquipment");
                currentValueStr = str.ClientMobileMonitorDriverEquipment;
                columnDataTypeStr = GetColumnType("ClientMobileMonitorDriverEquipment");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileMonitorDriverEquipment";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean. The entry's data type comes from GetColumnType, looked up again in
                // every block rather than cached.
                originalValue = GetOriginalColumnValue("ClientMobileAllowEasyReturnDepotCons");
                currentValueStr = str.ClientMobileAllowEasyReturnDepotCons;
                columnDataTypeStr = GetColumnType("ClientMobileAllowEasyReturnDepotCons");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileAllowEasyReturnDepotCons";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean; one entry at most, and only when the original is present.
                originalValue = GetOriginalColumnValue("ClientMobileLimitLinehaulToAssignVeh");
                currentValueStr = str.ClientMobileLimitLinehaulToAssignVeh;
                columnDataTypeStr = GetColumnType("ClientMobileLimitLinehaulToAssignVeh");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileLimitLinehaulToAssignVeh";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean. The value is a flag, not a password, and is logged with hideValue false
                // like every other column here.
                originalValue = GetOriginalColumnValue("ClientMobileDefaultForcePasswordClear");
                currentValueStr = str.ClientMobileDefaultForcePasswordClear;
                columnDataTypeStr = GetColumnType("ClientMobileDefaultForcePasswordClear");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileDefaultForcePasswordClear";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean, compared with the same null checks and string inequality.
                originalValue = GetOriginalColumnValue("ClientMobileValidateAllScans");
                currentValueStr = str.ClientMobileValidateAllScans;
                columnDataTypeStr = GetColumnType("ClientMobileValidateAllScans");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileValidateAllScans";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // The name is used as it stands; GetColumnType has a matching case, so its entries
                // are typed "System.Boolean".
                originalValue = GetOriginalColumnValue("ClientMobileWarnDriverOnsite15min");
                currentValueStr = str.ClientMobileWarnDriverOnsite15min;
                columnDataTypeStr = GetColumnType("ClientMobileWarnDriverOnsite15min");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileWarnDriverOnsite15min";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean; its entry, if any, follows the one for
                // ClientMobileWarnDriverOnsite15min.
                originalValue = GetOriginalColumnValue("ClientMobileDontAllowEasyMarkFullDelivery");
                currentValueStr = str.ClientMobileDontAllowEasyMarkFullDelivery;
                columnDataTypeStr = GetColumnType("ClientMobileDontAllowEasyMarkFullDelivery");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileDontAllowEasyMarkFullDelivery";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean, compared through the string forms of the original and current values.
                originalValue = GetOriginalColumnValue("ClientMobileCheckVehicleLockdownDuringLogin");
                currentValueStr = str.ClientMobileCheckVehicleLockdownDuringLogin;
                columnDataTypeStr = GetColumnType("ClientMobileCheckVehicleLockdownDuringLogin");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileCheckVehicleLockdownDuringLogin";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Boolean; same handling as the flags above.
                originalValue = GetOriginalColumnValue("ClientMobileFormBeforeReturnDepot");
                currentValueStr = str.ClientMobileFormBeforeReturnDepot;
                columnDataTypeStr = GetColumnType("ClientMobileFormBeforeReturnDepot");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileFormBeforeReturnDepot";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }

                // Last column compared. When this block finishes, the list holds one entry per
                // changed non-null column, in block order, and control returns to Save before
                // base.Save.
                originalValue = GetOriginalColumnValue("ClientMobileReWeightAllowRowBreakup");
                currentValueStr = str.ClientMobileReWeightAllowRowBreakup;
                columnDataTypeStr = GetColumnType("ClientMobileReWeightAllowRowBreakup");
                columnDataTypeLogStr = string.Empty;
                if (originalValue != null && currentValueStr != null && System.Convert.ToString(originalValue) != currentValueStr)
                {
                    string origValue = System.Convert.ToString(originalValue);
                    bool hideValue = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupFKFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "ClientMobileReWeightAllowRowBreakup";
                    string overrideColumnName = string.Empty;
                    this.AddChangeLog(origValue, currentValueStr, columnName, overrideColumnName, columnDataTypeStr, columnDataTypeLogStr, enumName, lookupRefFormula, lookupFKFormula, extraInfo, changeLogsList, hideValue);
                }
            }
		}

        /// <summary>
        /// Packs one column change into a DataChangeLogger tagged with this row's key and the
        /// dataset name "ClientMobileSettings", then appends it to the caller's list. It does not
        /// check whether the values differ; LogChanges makes that decision before calling.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        { 	
            DataAccess.DataChangeLogger change = new DataAccess.DataChangeLogger();
            // The entry is keyed by this row's IdClientMobileSettings, which for a Modified row is
            // the stored key, so the change can be tied back to the row.
            change.Id = this.IdClientMobileSettings;        
            change.DataSetname = "ClientMobileSettings";
            change.FieldName = columnName;
            change.OldValue = orginalValue;
            change.NewValue = currentValue;
            change.DataType = dataType;
            // LogChanges passes an empty string here, so no display-name override is recorded.
            change.DisplayFieldName = overrideColumnName;
            change.EnumName = enumName;
            change.LookupRefFormula = lookupRefFormula;
            change.LookupForeignKeyFormula = lookupForeignKeyFormula;
            change.DataTypeExtraInfo = extraInfo;
            // LogChanges passes false for every column, so every entry it creates is stored with
            // its values visible.
            change.HiddenDataChange = hiddenDataChange;
            // Entries are only appended here; Save decides when the list is processed.
            changeLogsList.Add(change);
        }

        /// <summary>
        /// Writes a timing record for a query against this table when the performance logger is
        /// enabled. It is static, so no entity is needed to call it. Errors anywhere inside are
        /// swallowed, so a logging failure never makes the calling save fail.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                // Checked first so that a disabled logger costs only this flag read.
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;
                }
                // queryStr is passed through IfNullOrEmpty with string.Empty as the fallback
                // before it is stored.
                queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                // Records the table name, both timestamps, the query text, the row count and the
                // query type; Save passes a row count of 1 and QueryTypes.Save.
                var perf = new DataAccess.DatabasePerformanceLogger("ClientMobileSettings", startQuery, endQuery, queryStr, rowCount, queryType);
                // This is the same ProcessLog entry point that Save uses for change entries, here
                // called with a single performance record.
                DataAccess.DataLog.ProcessLog(perf);
            }
            catch
            {
            }
        }	

		/// <summary>
		/// Deletes a row by key without loading it first: a bare entity gets only the key, is made
		/// to look like an existing unchanged row, is marked deleted and is saved. It goes through
		/// the Save override with lookForOtherTablesToSave true, but Deleted rows get no copies and
		/// LogChanges adds nothing for them, so only this group's row is deleted and no change
		/// entries are made.
		/// </summary>
		public static void Delete(System.Int64 idClientMobileSettings)
		{
            ClientMobileSettings entity = new ClientMobileSettings();
			entity.IdClientMobileSettings = idClientMobileSettings;
			// AcceptChanges commits the key just set as the row's current state. Without it the
			// entity would still be a new Added row, and marking it deleted would not delete a
			// stored row.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
        
		/// <summary>
		/// Works like the overload above, but ends by calling the base Save overload that takes an
		/// access type, not the parameterless Save overridden in this class.
		/// </summary>
		public static void Delete(System.Int64 idClientMobileSettings, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
            ClientMobileSettings entity = new ClientMobileSettings();
			entity.IdClientMobileSettings = idClientMobileSettings;
			entity.AcceptChanges();
	    	entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

        /// <summary>
        /// Gets the <see cref="BusinessObjects.Client"/> object for the 'UpToClientByIdClient' relationship.
        /// </summary>
        /// <value>Returns the associated <see cref="Client"/> object.</value>
        [System.Xml.Serialization.XmlIgnore]
        public BusinessObjects.Client UpToClientByIdClient
        {
		    // Lazily loads the related Client the first time it is read, using IdClient, and
		    // caches it in _UpToClientByIdClient. Later reads return the cached object without
		    // querying again.
		    get
		    {
				// With lazy loading disabled the getter returns null, even when a client is cached
				// or was assigned through the setter.
				if(this.es.IsLazyLoadDisabled) return null;
			
                // Loads only when nothing is cached and there is a key; a null IdClient returns
                // null without touching the database.
                if(this._UpToClientByIdClient == null
                    && IdClient != null					)
                {
                    // The cache is filled before the query runs, so if no client row matches, the
                    // empty Client object stays cached and is returned on later reads without
                    // another query.
                    this._UpToClientByIdClient = new BusinessObjects.Client();
					// The entity and its query both get a connection name built from this row's
					// forceDatabaseGroup, with "CollLoad" as the operation label.
					this._UpToClientByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ClientMobileSettings", "CollLoad");
                    // Registers the client under the relationship name with SetPreSave, just as
                    // the setter does for an assigned client.
                    this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
                    // Filters Client rows to those whose IdClient equals this row's IdClient.
                    this._UpToClientByIdClient.Query.Where(this._UpToClientByIdClient.Query.IdClient == this.IdClient);
					this._UpToClientByIdClient.Query.es2.Connection.Name=DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ClientMobileSettings", "CollLoad");
                    this._UpToClientByIdClient.Query.Load();
                }

                return this._UpToClientByIdClient;
            }
			
		    // Assigning replaces any earlier registration: RemovePreSave drops the old one first.
		    // Assigning null clears both the foreign key and the cache; assigning a client copies
		    // its IdClient into this row and registers it again. For example, assigning a client
		    // whose IdClient is 12 sets this row's IdClient to 12.
		    set
		    {
				this.RemovePreSave("UpToClientByIdClient");
				

				if(value == null)
				{
					this.IdClient = null;
					this._UpToClientByIdClient = null;
				}
				else
				{
					// If the assigned client has no key yet, IdClient receives that empty value
					// here; ApplyPreSaveKeys copies it again from the cached client when it runs.
					this.IdClient = value.IdClient;
					this._UpToClientByIdClient = value;
					this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
				}
				
			}
		}

		/// <summary>
		/// Copies the related client's IdClient into this row unless the row is deleted or no
		/// client is cached or assigned. This keeps the foreign key equal to the client's key,
		/// including a key given to the client after it was attached.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
            // A deleted row is left untouched, so its foreign key is not rewritten just before the
            // delete.
            if (!this.es.IsDeleted && this._UpToClientByIdClient != null)
			{
				this.IdClient = this._UpToClientByIdClient.IdClient;
			}
		}
    }
}
