/*
 * Persists one DortanixRates row through EntitySpaces and mirrors each insert or update into the
 * other database groups the session lists for this table. Save picks the connection for the forced
 * group and builds one copy per other group. It then records per-column change entries and a
 * timing entry around base.Save, and only after that saves the copies. Copies carry
 * lookForOtherTablesToSave = false, which sends their own Save straight to base.Save, so fan-out
 * and logging happen once per call. New rows hand their copies the key only after base.Save,
 * because that first insert generates it. The static Delete helpers mark a key-only entity deleted
 * and save it.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Entity class for the DortanixRates table. Column properties, str accessors and metadata come
	/// from esDortanixRates, while this class adds cloning, multi-group saving, change logging and
	/// delete helpers. DebuggerDisplay shows the Debug view, and XmlType fixes the serialized type
	/// name.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("DortanixRates")]
	public class DortanixRates : esDortanixRates
	{
        /// <summary>
        /// Whether Save fans out to other database groups and writes change logs. It is true for
        /// ordinary entities. Save sets it to false on every copy it builds, so when a copy is
        /// saved it takes the plain base.Save branch and cannot start another round of copies.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;        
		public DortanixRates() : base()
		{
		}

        /// <summary>
        /// RootHidden makes the debugger list the array items directly instead of under a Debug
        /// node; the override only forwards to the base view.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }

        /// <summary>
        /// Factory hook: returning this subclass means instances created through it get this
        /// class's Save and Clone overrides rather than the base behaviour.
        /// </summary>
        public override EntitySpaces.Core.esEntity CreateInstance()
        {
            return new DortanixRates();
        }
        
        /// <summary>
        /// Copies every column whose name does not start with "id" in any casing. That skips both
        /// IdDortanixRates and IdClient, so the copy carries neither. Callers that need the key set
        /// it themselves, as Save does.
        /// </summary>
        public override T Clone<T>()
        {
            // new T() needs a parameterless constructor; the result starts as a fresh entity and
            // only receives the columns that pass the filter below.
            T entity = new T();

            // Only columns in the current list are copied, so a column absent from that list stays
            // at the new entity's default.
            foreach (string s in base.GetCurrentListOfColumns())
            {
                // Case-insensitive prefix test: "IdClient" lowers to "idclient" and is skipped,
                // while "DortanixWeeklyMin" is copied. Any other column whose name begins with
                // those two letters would be skipped as well.
                if (!s.ToLower().StartsWith("id"))
                {
                    // Values are read and written by column name, so the copy covers whatever
                    // columns exist without per-property code.
                    object o = this.GetColumn(s);
                    ((EntitySpaces.Core.esEntity)entity).SetColumn(s, o);
                }
            }

            return entity;
        }

        /// <summary>
        /// Copies the same non-id columns into an existing entity instead of a new one. Save uses
        /// it to overwrite a copy loaded from another group with this row's current values, while
        /// that copy keeps the keys it was loaded with.
        /// </summary>
        public void Clone(EntitySpaces.Core.esEntity entity)
        {
            foreach (string s in base.GetCurrentListOfColumns())
            {
                if (!s.ToLower().StartsWith("id"))
                {
                    object o = this.GetColumn(s);
                    entity.SetColumn(s, o);
                }
            }
        }

		/// <summary>
		/// Saves this row and, when lookForOtherTablesToSave is true, its copies in other database
		/// groups. Order matters: copies are prepared first, then changes are logged, then this row
		/// is written, and only then are copies saved, since a new row's key exists only after its
		/// own insert. Deleted or unchanged rows get no copies because only the Modified and Added
		/// states build them.
		/// </summary>
		public override void Save()
		{
            // The connection name is chosen from the forced database group before anything is
            // written, so base.Save below targets that group. It is set on every path, including
            // the plain copy path.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "DortanixRates", "Save");

            // Captured before base.Save, because the final loop needs to know whether this was an
            // insert after that save may have changed the row state.
            bool newRecord = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added ? true : false;

			// Copies destined for other groups. They are saved only after this row, so new rows
			// can hand them the generated key.
			List<DortanixRates> entitiesForCommonGroups = new List<DortanixRates>();

            //---
            //--- handle common group database saves
            //---
            if (lookForOtherTablesToSave)
            {
                // One copy per group number returned for this table and the current forced group;
                // an empty result means no copies.
                foreach (int dbGroup in SessionData.IfCommonSavetoOtherGroupNumbers("DortanixRates", this.forceDatabaseGroup))
                {
                    // For an update, the copy starts from the row as it already exists in the
                    // target group, so its state and keys come from that database.
                    if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
                        DortanixRates entityForSave = new DortanixRates();
                        entityForSave.ForceDataBaseGroup(dbGroup);
                        // LoadByPrimaryKey returns false when the target group has no row with
                        // this key. In a non-zero group that miss turns the copy into an insert.
                        // In group 0 the unloaded entity is kept and only receives the column
                        // values below.
                        if (!entityForSave.LoadByPrimaryKey(this.IdDortanixRates) && dbGroup != 0)
                        {
                            // Clone leaves out both id columns, so they are set explicitly on the
                            // next two lines.
                            entityForSave = this.Clone<DortanixRates>();

                            entityForSave.IdDortanixRates = this.IdDortanixRates;
                            entityForSave.IdClient = this.IdClient;
                            // With auto-increment off, the insert writes the copied key instead of
                            // letting the target database assign a new one, so the row keeps the
                            // same id in both groups.
                            entityForSave.Meta.Columns.FindByColumnName("IdDortanixRates").IsAutoIncrement = false;
                            entityForSave.ForceDataBaseGroup(dbGroup);
                            // Forced to Added so the copy is inserted, not updated, when it is
                            // saved.
                            entityForSave.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                        }

                        // Both update branches reach this line, so every update copy is later
                        // saved through the plain branch of this method.
                        entityForSave.lookForOtherTablesToSave = false;
                        // Overwrites the copy's non-id columns with this row's current values,
                        // whether the copy was loaded or freshly built.
                        this.Clone(entityForSave);
                        // Loaded, freshly built and unloaded group-0 copies all join the list, to
                        // be saved after this row.
                        entitiesForCommonGroups.Add(entityForSave);
                    }
                    else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {
                        // For an insert the key is not known yet. Clone leaves IdDortanixRates
                        // unset, and the final loop fills it in after base.Save.
                        DortanixRates entityForSave = this.Clone<DortanixRates>();
                        // IdClient is skipped by Clone but is already known here, so it is copied
                        // now.
                        entityForSave.IdClient = this.IdClient;
                        entityForSave.ForceDataBaseGroup(dbGroup);
                        entityForSave.lookForOtherTablesToSave = false;
                        entitiesForCommonGroups.Add(entityForSave);
                    }
                }
            }
            else
            {
                // Copies, and callers that cleared the flag, stop here. They get no change logs,
                // no search text and no performance entry, just the write.
                base.Save();
                return;
            }

            
            ///---
            ///--- Logging
            ///---
            var logStartTime = DateTime.UtcNow;

            // Timing starts before LogChanges, so the performance entry covers change detection,
            // the write and processing of the change log, not only the SQL.
            var changeLogs = new List<LoggingBase>();
            // Runs before base.Save because it reads RowState and the original column values,
            // which describe the pending update only until the row is written.
            this.LogChanges(changeLogs);

            // Called before the write, in the same state window as LogChanges.
            this.SetSearchText();

            
            // Writes this row to the group chosen above. For an insert, IdDortanixRates afterwards
            // holds the generated key that the copy loop reads.
            base.Save();

            
            // Empty lists are skipped. Inserts always produce an empty list, since LogChanges only
            // records Modified rows.
            if (changeLogs.Count > 0)
            {
                // The whole batch goes to ProcessLog in one call after the write; if base.Save
                // throws, execution never gets here and no change entries are processed.
                DataLog.ProcessLog(changeLogs);
            }

            var logEndTime = DateTime.UtcNow;
            // Reports one row with the last query text held by the entity's Query object.
            // LogDatabasePerformance swallows its own errors, so this cannot fail the save.
            DortanixRates.LogDatabasePerformance(logStartTime, logEndTime, QueryTypes.Save, 1, this.Query.es.LastQuery);
            
            ///---
            ///--- handle common group database saves
            ///---
            foreach (DortanixRates entityForSave in entitiesForCommonGroups)
            {
                // Only inserts need the key pushed down; update copies already carry their key
                // from LoadByPrimaryKey or the explicit assignment above.
                if (newRecord)
                {
                    // Example: if base.Save assigned 42, every copy is inserted with
                    // IdDortanixRates 42 in its own group.
                    entityForSave.IdDortanixRates = this.IdDortanixRates;
                    // Auto-increment is turned off for this copy so its insert keeps the assigned
                    // key rather than asking the target database for one.
                    entityForSave.Meta.Columns.FindByColumnName("IdDortanixRates").IsAutoIncrement = false;
                }

                // Each copy runs this same override, but with lookForOtherTablesToSave false it
                // takes the plain base.Save branch, so there is no further fan-out or logging.
                entityForSave.Save();
            }
		}

        /// <summary>
        /// Hook run by Save just before this row is written.
        /// </summary>
        internal void SetSearchText()
        {
            // Only Added and Modified rows continue past this guard; deleted and unchanged rows
            // return at once.
            if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                return;
            }

            string searchText = string.Empty;
        }

        /// <summary>
        /// Maps a column name to the .NET type name used in change log entries; the strings match
        /// the columnDataType values in LogChanges. The switch is case-sensitive, so "idclient" or
        /// an unknown name returns an empty string rather than null.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                // Both key columns are 64-bit, matching the Int64 parameters of the Delete
                // helpers.
                case "IdDortanixRates": return "System.Int64";
                case "IdClient": return "System.Int64";
                case "DortanixRateStartDate": return "System.DateTime";
                case "DortanixWeeklyMin": return "System.Decimal";
                case "DortanixWeeklyMax": return "System.Decimal";
                case "DortanixPerRate": return "System.Decimal";
                case "DortanixRatesStatus": return "System.Int32";
                case "DortanixDiscountedPerRate": return "System.Decimal";
                case "DortanixChargeMethod": return "System.Int32";
                case "DortanixDueDays": return "System.Int32";
                case "DortanixInvoicePeriod": return "System.Int32";
                case "DortanixRateCurrency": return "System.Int32";
                case "DortanixEquipmentPerDeviceRate": return "System.Decimal";
                case "DortanixEquipmentDiscountedPerRate": return "System.Decimal";
                case "DortanixVehicleMonitorPerDeviceRate": return "System.Decimal";
                case "DortanixVehicleDiscountedPerRate": return "System.Decimal";
                case "DortanixPricingPerUnitRate": return "System.Decimal";
                case "DortanixPricingDiscountedPerRate": return "System.Decimal";
                case "DortanixOptimalRoutePerUnitRate": return "System.Decimal";
                case "DortanixOptimalRouteDiscountedPerRate": return "System.Decimal";
                case "DortanixRateNotes": return "System.String";
                case "DortanixEquipmentNotes": return "System.String";
                case "DortanixVehicleMonitorNotes": return "System.String";
                case "DortanixOptimalRouteNotes": return "System.String";
                case "DortanixPricingNotes": return "System.String";
                case "MelnodexPricingRateStartDate": return "System.DateTime";
                case "DortanixOptimalRouteStartDate": return "System.DateTime";
                case "DortanixEquipmentStartDate": return "System.DateTime";
                case "DortanixFormsStartDate": return "System.DateTime";
                case "DortanixHourlyRate": return "System.Decimal";
                case "DortanixHoursIncludedInSupport": return "System.Decimal";
                case "DortanixHoursSupportExpire": return "System.DateTime";
                case "DortanixSmsRate": return "System.Decimal";
                case "DortanixSmsBalance": return "System.Decimal";
                case "DortanixSmsWarningBalance": return "System.Decimal";
                case "DortanixSmsAutoChargeAmount": return "System.Decimal";
                case "DortanixSmsToBePaidBeforeCredited": return "System.Boolean";
                case "DortanixHourlyRateDevelopment": return "System.Decimal";
                case "DortanixHourlyRatePremium": return "System.Decimal";
            }
            return "";
        }

        /// <summary>
        /// Appends one entry per changed column to changeLogsList, but only while the row is
        /// Modified, so inserts and deletes add nothing. Each block compares the original value as
        /// text against the current str value. A column is logged only when both are non-null and
        /// the strings differ, so changes from or to null are not recorded. IdDortanixRates is
        /// never checked. The blocks run in table order and each reuses the same four locals.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                string currentValue;
                object orginalValue;

                string columnDataType;
                string dataTypeExtraInfo;

                // IdClient is checked even though Clone skips it, so moving a rate to another
                // client is logged.
                orginalValue = this.GetOriginalColumnValue("IdClient");
                currentValue = this.str.IdClient;
                columnDataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;


                // Example: an original of 5 and a current "7" give "5" != "7", so one entry with
                // old "5" and new "7" is added; if the original is null, nothing is added.
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "IdClient", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                // Date columns pass the same null and text test first; only the form of the logged
                // values differs.
                orginalValue = this.GetOriginalColumnValue("DortanixRateStartDate");
                currentValue = this.str.DortanixRateStartDate;
                columnDataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string oldValue = Convert.ToString(orginalValue);
                    // When the original is a DateTime, both sides are logged as tick counts
                    // instead of display text, so the entry holds exact values; a one-day shift
                    // changes the number by 864000000000.
                    if (orginalValue is DateTime)
                    {
                        oldValue = ((DateTime)orginalValue).Ticks.ToString();
                        // This column's property is read as a plain DateTime, so its Ticks are
                        // taken directly with no null fallback.
                        currentValue = this.DortanixRateStartDate.Ticks.ToString();
                    }

                    AddChangeLog(
                        oldValue,
                        currentValue,
                        "DortanixRateStartDate", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixWeeklyMin");
                currentValue = this.str.DortanixWeeklyMin;
                columnDataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixWeeklyMin", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixWeeklyMax");
                currentValue = this.str.DortanixWeeklyMax;
                columnDataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixWeeklyMax", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixPerRate");
                currentValue = this.str.DortanixPerRate;
                columnDataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixPerRate", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixRatesStatus");
                currentValue = this.str.DortanixRatesStatus;
                columnDataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixRatesStatus", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixDiscountedPerRate");
                currentValue = this.str.DortanixDiscountedPerRate;
                columnDataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixDiscountedPerRate", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixChargeMethod");
                currentValue = this.str.DortanixChargeMethod;
                columnDataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixChargeMethod", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixDueDays");
                currentValue = this.str.DortanixDueDays;
                columnDataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixDueDays", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixInvoicePeriod");
                currentValue = this.str.DortanixInvoicePeriod;
                columnDataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixInvoicePeriod", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixRateCurrency");
                currentValue = this.str.DortanixRateCurrency;
                columnDataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixRateCurrency", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixEquipmentPerDeviceRate");
                currentValue = this.str.DortanixEquipmentPerDeviceRate;
                columnDataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixEquipmentPerDeviceRate", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixEquipmentDiscountedPerRate");
                currentValue = this.str.DortanixEquipmentDiscountedPerRate;
                columnDataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixEquipmentDiscountedPerRate", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixVehicleMonitorPerDeviceRate");
                currentValue = this.str.DortanixVehicleMonitorPerDeviceRate;
                columnDataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixVehicleMonitorPerDeviceRate", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixVehicleDiscountedPerRate");
                currentValue = this.str.DortanixVehicleDiscountedPerRate;
                columnDataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixVehicleDiscountedPerRate", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixPricingPerUnitRate");
                currentValue = this.str.DortanixPricingPerUnitRate;
                columnDataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixPricingPerUnitRate", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixPricingDiscountedPerRate");
                currentValue = this.str.DortanixPricingDiscountedPerRate;
                columnDataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixPricingDiscountedPerRate", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixOptimalRoutePerUnitRate");
                currentValue = this.str.DortanixOptimalRoutePerUnitRate;
                columnDataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixOptimalRoutePerUnitRate", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixOptimalRouteDiscountedPerRate");
                currentValue = this.str.DortanixOptimalRouteDiscountedPerRate;
                columnDataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixOptimalRouteDiscountedPerRate", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                // String columns are compared with ordinal string inequality, so a change in
                // letter case or spacing alone is logged.
                orginalValue = this.GetOriginalColumnValue("DortanixRateNotes");
                currentValue = this.str.DortanixRateNotes;
                columnDataType = "System.String";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixRateNotes", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixEquipmentNotes");
                currentValue = this.str.DortanixEquipmentNotes;
                columnDataType = "System.String";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixEquipmentNotes", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixVehicleMonitorNotes");
                currentValue = this.str.DortanixVehicleMonitorNotes;
                columnDataType = "System.String";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixVehicleMonitorNotes", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixOptimalRouteNotes");
                currentValue = this.str.DortanixOptimalRouteNotes;
                columnDataType = "System.String";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixOptimalRouteNotes", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixPricingNotes");
                currentValue = this.str.DortanixPricingNotes;
                columnDataType = "System.String";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixPricingNotes", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("MelnodexPricingRateStartDate");
                currentValue = this.str.MelnodexPricingRateStartDate;
                columnDataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string oldValue = Convert.ToString(orginalValue);
                    if (orginalValue is DateTime)
                    {
                        oldValue = ((DateTime)orginalValue).Ticks.ToString();
                        // This property is nullable; when it has no value, the new side is logged
                        // as "0" ticks.
                        currentValue = this.MelnodexPricingRateStartDate.HasValue ? this.MelnodexPricingRateStartDate.Value.Ticks.ToString() : "0";
                    }

                    AddChangeLog(
                        oldValue,
                        currentValue,
                        "MelnodexPricingRateStartDate", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixOptimalRouteStartDate");
                currentValue = this.str.DortanixOptimalRouteStartDate;
                columnDataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string oldValue = Convert.ToString(orginalValue);
                    if (orginalValue is DateTime)
                    {
                        oldValue = ((DateTime)orginalValue).Ticks.ToString();
                        // Same tick encoding as the other nullable date columns, with "0" when the
                        // property has no value.
                        currentValue = this.DortanixOptimalRouteStartDate.HasValue ? this.DortanixOptimalRouteStartDate.Value.Ticks.ToString() : "0";
                    }

                    AddChangeLog(
                        oldValue,
                        currentValue,
                        "DortanixOptimalRouteStartDate", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixEquipmentStartDate");
                currentValue = this.str.DortanixEquipmentStartDate;
                columnDataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string oldValue = Convert.ToString(orginalValue);
                    if (orginalValue is DateTime)
                    {
                        oldValue = ((DateTime)orginalValue).Ticks.ToString();
                        currentValue = this.DortanixEquipmentStartDate.HasValue ? this.DortanixEquipmentStartDate.Value.Ticks.ToString() : "0";
                    }

                    AddChangeLog(
                        oldValue,
                        currentValue,
                        "DortanixEquipmentStartDate", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixFormsStartDate");
                currentValue = this.str.DortanixFormsStartDate;
                columnDataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string oldValue = Convert.ToString(orginalValue);
                    if (orginalValue is DateTime)
                    {
                        oldValue = ((DateTime)orginalValue).Ticks.ToString();
                        currentValue = this.DortanixFormsStartDate.HasValue ? this.DortanixFormsStartDate.Value.Ticks.ToString() : "0";
                    }

                    AddChangeLog(
                        oldValue,
                        currentValue,
                        "DortanixFormsStartDate", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixHourlyRate");
                currentValue = this.str.DortanixHourlyRate;
                columnDataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixHourlyRate", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixHoursIncludedInSupport");
                currentValue = this.str.DortanixHoursIncludedInSupport;
                columnDataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixHoursIncludedInSupport", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixHoursSupportExpire");
                currentValue = this.str.DortanixHoursSupportExpire;
                columnDataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string oldValue = Convert.ToString(orginalValue);
                    if (orginalValue is DateTime)
                    {
                        oldValue = ((DateTime)orginalValue).Ticks.ToString();
                        // The support expiry date follows the same nullable tick encoding, so old
                        // and new are both tick counts when the original is a DateTime.
                        currentValue = this.DortanixHoursSupportExpire.HasValue ? this.DortanixHoursSupportExpire.Value.Ticks.ToString() : "0";
                    }

                    AddChangeLog(
                        oldValue,
                        currentValue,
                        "DortanixHoursSupportExpire", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixSmsRate");
                currentValue = this.str.DortanixSmsRate;
                columnDataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixSmsRate", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixSmsBalance");
                currentValue = this.str.DortanixSmsBalance;
                columnDataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixSmsBalance", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixSmsWarningBalance");
                currentValue = this.str.DortanixSmsWarningBalance;
                columnDataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixSmsWarningBalance", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixSmsAutoChargeAmount");
                currentValue = this.str.DortanixSmsAutoChargeAmount;
                columnDataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixSmsAutoChargeAmount", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixSmsToBePaidBeforeCredited");
                // The boolean is compared and logged as text like the numeric columns; no tick or
                // other conversion is applied.
                currentValue = this.str.DortanixSmsToBePaidBeforeCredited;
                columnDataType = "System.Boolean";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixSmsToBePaidBeforeCredited", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixHourlyRateDevelopment");
                currentValue = this.str.DortanixHourlyRateDevelopment;
                columnDataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixHourlyRateDevelopment", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }

                orginalValue = this.GetOriginalColumnValue("DortanixHourlyRatePremium");
                currentValue = this.str.DortanixHourlyRatePremium;
                columnDataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;


                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(
                        Convert.ToString(orginalValue),
                        currentValue,
                        "DortanixHourlyRatePremium", "", columnDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false
                        );
                }
            }
        }
        #region LogUtilities
        /// <summary>
        /// Builds one change entry keyed by this record's id and the "DortanixRates" data set name.
        /// The overrideColumnName argument becomes the display field name.
        /// </summary>
        private void AddChangeLog(
           string orginalValue, string currentValue,
           string columnName, string overrideColumnName,
           string dataType, string dataTypeExtraInfo,
           string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo,
           List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Id is read when the entry is built, before base.Save. Since only Modified rows reach
            // here, it is the row's existing key.
            changeLogsList.Add(new DataChangeLogger
            {
                Id = this.IdDortanixRates,
                DataSetname = "DortanixRates",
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
        /// Writes one timing entry for a DortanixRates query when the performance logger is
        /// enabled. The whole body sits in a try with an empty catch, so any failure here,
        /// including in ProcessLog, is dropped and never reaches the caller.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;
                }

                // queryStr passes through IfNullOrEmpty with an empty-string fallback before it is
                // stored.
                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                // The entity name is fixed, so every entry from this class is labelled
                // DortanixRates whatever query type is passed.
                DataLog.ProcessLog(new DatabasePerformanceLogger("DortanixRates", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }
        #endregion

        
        #region StaticMethods			
		/// <summary>
		/// Deletes by key without loading the row first.
		/// </summary>
		public static void Delete(System.Int64 idDortanixRates)
		{
            DortanixRates entity = new DortanixRates();
            // Only the key is set; every other column stays at its default.
            entity.IdDortanixRates = idDortanixRates;

            // Must come before MarkAsDeleted so the entity is treated as an existing row rather
            // than a new one.
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            // Goes through the Save override above. The common-group loop builds copies only for
            // Modified and Added rows, so the delete reaches only the group chosen by the
            // connection name, and LogChanges records nothing.
            entity.Save();	
        }
		
		/// <summary>
		/// Same key-only delete, with the caller choosing the SQL access type.
		/// </summary>
		public static void Delete(System.Int64 idDortanixRates, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
            DortanixRates entity = new DortanixRates();
            entity.IdDortanixRates = idDortanixRates;

            entity.AcceptChanges();
            entity.MarkAsDeleted();
            // Calls the Save overload that takes an access type, not the parameterless Save
            // overridden in this class.
            entity.Save(sqlAccessType);
        }
        #endregion
    }
	
	
}
