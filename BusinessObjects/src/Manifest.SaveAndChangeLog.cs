/*
 * Extends the generated Manifest entity with a save pipeline that copies each insert or update
 * into other database groups, records per-column change logs, times the save, and keeps a CRC of
 * selected fields in ManifestBiCrc. Save() resolves the connection, builds a copy of the row for
 * every extra group SessionData reports, collects change entries while the row is still Modified,
 * runs the base save, hands the entries and a timing record to DataLog, and then saves each copy.
 * Copies carry lookForOtherTablesToSave = false, so their own Save goes straight to the base save
 * and does not fan out again. Static Delete helpers remove a row given only its key.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Linq;

namespace BusinessObjects
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
    [XmlType("Manifest")]
    public partial class Manifest : esManifest
    {
        /// <summary>
        /// Override this if you don't want to check an external table
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        public Manifest() : base()
        {

        }
        /// <summary>
        /// Refreshes ManifestBiCrc from the current field values, then hands off to the base save
        /// with the caller's access type.
        /// </summary>
        public override void Save(esSqlAccessType sqlAccessType)
        {
            // Hashing comes before the base save so the ManifestBiCrc written in this save matches
            // the other values written with it.
            CalcCrc(this);
            base.Save(sqlAccessType);
        }
        /// <summary>
        /// Builds one string from the number, title, vehicle name, status, arrival and departure
        /// ticks, the extra vehicle ids, the totals, memo, linehaul driver name and reportable
        /// cost, and hashes it with Helpers.CalcCrc32. Missing nullable numbers contribute "0",
        /// missing times contribute the ticks of default(DateTime), which are 0, and null strings
        /// add nothing to the concatenation. Example: a manifest with no departure time and no
        /// IdVehicle2 feeds "0" into each of those two slots. Being static and internal, it can
        /// refresh the hash on any Manifest without saving it.
        /// </summary>
        internal static void CalcCrc(Manifest obj)
        {
            string bicrc = DataAccess.Helpers.CalcCrc32(obj.ManifestNumber + obj.ManifestTitle + obj.VehicleName + obj.ManifestStatus.ToString() + obj.ManifestArrivalTime.GetValueOrDefault().Ticks.ToString() + obj.ManifestDepartureTime.GetValueOrDefault().Ticks.ToString() + obj.IdVehicle2.GetValueOrDefault(0).ToString() + obj.IdVehicle3.GetValueOrDefault(0).ToString() + obj.IdVehicle4.GetValueOrDefault(0).ToString() + obj.IdVehicle5.GetValueOrDefault(0).ToString() + obj.ManifestTotalWeight.GetValueOrDefault(0).ToString() + obj.ManifesetTotalCubic.GetValueOrDefault(0).ToString() + obj.ManifestTotalQty.GetValueOrDefault(0).ToString() + obj.ManifestTotalPallets.GetValueOrDefault(0).ToString() + obj.ManifestTotalSkids.GetValueOrDefault(0).ToString() + obj.ManifestTotalConCount.GetValueOrDefault(0).ToString() + obj.ManifestMemo + obj.ManifestLinehaulDriverName + obj.ManifestRunsheetReportableCost.GetValueOrDefault(0).ToString());
            // Assigns only when the stored hash is absent or differs, so an unchanged hash leaves
            // the property untouched.
            if (obj.ManifestBiCrc == null || obj.ManifestBiCrc != bicrc)
                obj.ManifestBiCrc = bicrc;
        }
        /// <summary>
        /// RootHidden makes the debugger list the entries of base.Debug directly under the entity
        /// instead of under a Debug node; the class-level DebuggerDisplay attribute also reads this
        /// property.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }
        /// <summary>
        /// Returns a Manifest rather than an instance of the generated base, so entities created
        /// through this override carry the Save overrides defined in this class.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new Manifest();
        }
        /// <summary>
        /// Copies every column in the current column list into a fresh T, skipping any column whose
        /// name begins with "id" in any letter case. Example: IdManifest, IdClient, IdVehicle and
        /// IdVehicle2 are skipped, whereas ManifestIdConsignmentLink, CustomerIdClient and
        /// AgentIdClient are copied because their names start with other letters. The copy
        /// therefore starts without its key, and Save assigns IdManifest to it by hand.
        /// </summary>
        public override T Clone<T>()
        {
            T t = new T();
            // Only columns in the current column list are copied, so the copy holds no value for
            // any column outside that list.
            foreach (string column in GetCurrentListOfColumns())
            {
                if (column.ToLower().StartsWith("id")) continue;
                var columnValue = GetColumn(column);
                t.SetColumn(column, columnValue);
            }
            return t;
        }
        /// <summary>
        /// Clone properties of current entity to another entity. Id columns are skipped.
        /// </summary>
        /// <param name="entity">destination entity to recieve the cloned properties</param>
        public void Clone(esEntity entity)
        {
            // Applies the same column rule as Clone<T>, but writes into an entity that already
            // exists, so the destination keeps its own id-prefixed values. Save uses this to
            // overwrite a row loaded from another group while leaving the key it was loaded with.
            foreach (string column in GetCurrentListOfColumns())
            {
                if (column.ToLower().StartsWith("id")) continue;
                var columnValue = GetColumn(column);
                entity.SetColumn(column, columnValue);
            }
        }
        /// <summary>
        /// Saves this row on its own connection and, when lookForOtherTablesToSave is set, repeats
        /// the same insert or update in each extra database group SessionData lists for Manifest.
        /// The order matters: copies are prepared first, change entries are gathered while RowState
        /// is still Modified, the base save runs, and copies are saved last so that an inserted
        /// row's IdManifest can be handed to them.
        /// </summary>
        public override void Save()
        {
            //overriding the main connection string group because this calls connection(1)
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Manifest", "Save");
            // Captured before any save runs, so the final loop still knows the row began as an
            // insert whatever RowState reads after base.Save.
            bool sendInsert = RowState == esDataRowState.Added;
            // Holds the per-group copies; they are built in the loop below but saved only after
            // this row, at the end of the method.
            List<Manifest> entityListToSave = new List<Manifest>();
            if (lookForOtherTablesToSave)
            {
                // Returns the group numbers that also need this Manifest write; an empty result
                // leaves entityListToSave empty, and the method then behaves as a single logged
                // save.
                var recordGroupsToSave = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("Manifest", forceDatabaseGroup);
                // Only Modified and Added rows produce copies; a row in any other state, such as
                // one marked deleted by the Delete helpers, adds nothing, so its base save below
                // reaches only this row's own connection.
                foreach (int recordGroup in recordGroupsToSave)
                {
                    //  we assume that current data is Modified, because this won't be called otherwise!
                    //  however, something's wrong. manual tweaking of DB can alter it from what EntitySpaces thinks it should be.
                    if (RowState == esDataRowState.Modified)
                    {
                        // Looks the row up by IdManifest in the target group. If it is missing
                        // there and the group is not 0, a replacement copy is built and marked
                        // Added, so for that group the update becomes an insert that keeps the
                        // same IdManifest.
                        Manifest existingRow = new Manifest();
                        // The group is forced before LoadByPrimaryKey so that the lookup runs
                        // against the target group.
                        existingRow.ForceDataBaseGroup(recordGroup);
                        if ((!existingRow.LoadByPrimaryKey(IdManifest)) && recordGroup != 0)
                        {
                            // Clone<Manifest> returns an entity without id-prefixed values and
                            // with no forced group, so the key and the group are set again on it
                            // in the next lines.
                            existingRow = Clone<Manifest>();
                            existingRow.IdManifest = IdManifest;
                            //prevent setting identity_insert on in sql, since this will really be a new row
                            existingRow.Meta.Columns.FindByColumnName("IdManifest").IsAutoIncrement = false;
                            existingRow.ForceDataBaseGroup(recordGroup);
                            // Marked Added so the copy's save issues an insert for a row the
                            // target group does not yet hold.
                            existingRow.RowState = esDataRowState.Added;
                        }
                        // Keeps the copy's own Save from looking up groups again; with the flag
                        // off its Save goes straight to base.Save instead of fanning out from
                        // every copy.
                        existingRow.lookForOtherTablesToSave = false;
                        // Copies this row's non-id columns onto the loaded or newly built copy, so
                        // both branches end up holding the current values while keeping the key
                        // they already have.
                        Clone(existingRow);
                        entityListToSave.Add(existingRow);
                    }
                    else if (RowState == esDataRowState.Added)
                    {
                        // For an insert the copy gets no IdManifest here; the final loop assigns
                        // it once this row has been saved.
                        Manifest newRow = Clone<Manifest>();
                        newRow.ForceDataBaseGroup(recordGroup);
                        newRow.lookForOtherTablesToSave = false;
                        entityListToSave.Add(newRow);
                    }
                }
            }
            else
            {
                // Copies reach this branch because their flag is false; it also skips change
                // logging and performance logging.
                base.Save();  //call default save(1...) function.
                return;
            }
            // Timing starts after the copies are prepared, so the logged duration covers change
            // logging, SetSearchText, the base save and processing of the change entries, but not
            // the saves of the copies.
            DateTime saveStartTime = DateTime.UtcNow;

            // Filled by LogChanges with one entry per changed column; it stays empty for an Added
            // row.
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            // Must run before base.Save because LogChanges acts only while RowState is Modified
            // and reads the original column values.
            LogChanges(changeLogsList);
            SetSearchText();

            base.Save(); //call default save(1...) function.

            // Entries reach DataLog only after base.Save returns, so a save that throws leaves the
            // collected entries unprocessed.
            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }

            DateTime saveEndTime = DateTime.UtcNow;
            // Records a single-row Save timing with the last SQL text held by this entity's query;
            // the copies saved below are not part of it.
            LogDatabasePerformance(saveStartTime, saveEndTime, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);
            // Copies are saved after this row so that, for an insert, the IdManifest this row
            // holds after base.Save can be handed to each of them.
            foreach (Manifest entityToSave in entityListToSave)
            {
                if (sendInsert)
                {
                    // Gives the copy the key this row holds after base.Save, and clearing
                    // IsAutoIncrement makes the copy's insert carry that key instead of generating
                    // another.
                    entityToSave.IdManifest = IdManifest;
                    //prevent setting identity_insert on in sql, since this will really be a new row
                    entityToSave.Meta.Columns.FindByColumnName("IdManifest").IsAutoIncrement = false;
                }
                // Each copy's Save takes the lookForOtherTablesToSave == false branch, so it is a
                // plain base save against the group forced on it.
                entityToSave.Save();
            }
        }
        internal void SetSearchText()
        {
            if (RowState != esDataRowState.Added && RowState != esDataRowState.Modified)
                return;
            string s = string.Empty;
        }

        /// <summary>
        /// Maps a ManifestMetadata column name to the full name of its CLR type, for example
        /// ManifestTotalWeight to "System.Decimal" and ManifestCreatedViaLinehaulController to
        /// "System.Boolean". The type strings that LogChanges passes to AddChangeLog repeat these
        /// values, so a change of column type needs both places updated.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case ManifestMetadata.ColumnNames.IdManifest:
                    return "System.Int64";
                case ManifestMetadata.ColumnNames.IdClient:
                    return "System.Int64";
                case ManifestMetadata.ColumnNames.ManifestCreatedDate:
                    return "System.DateTime";
                case ManifestMetadata.ColumnNames.ManifestCreatedIdUser:
                    return "System.Int64";
                case ManifestMetadata.ColumnNames.ManifestNumber:
                    return "System.String";
                case ManifestMetadata.ColumnNames.ManifestDate:
                    return "System.DateTime";
                case ManifestMetadata.ColumnNames.IdVehicle:
                    return "System.Int64";
                case ManifestMetadata.ColumnNames.VehicleName:
                    return "System.String";
                case ManifestMetadata.ColumnNames.ManifestType:
                    return "System.Int32";
                case ManifestMetadata.ColumnNames.ManifestTitle:
                    return "System.String";
                case ManifestMetadata.ColumnNames.ManifestScanType:
                    return "System.String";
                case ManifestMetadata.ColumnNames.ManifestScanLocation:
                    return "System.String";
                case ManifestMetadata.ColumnNames.ManifestScanLocation2:
                    return "System.String";
                case ManifestMetadata.ColumnNames.IdRunsheet:
                    return "System.Int64";
                case ManifestMetadata.ColumnNames.IdDevice:
                    return "System.Int64";
                case ManifestMetadata.ColumnNames.ManifestBookingDate:
                    return "System.DateTime";
                case ManifestMetadata.ColumnNames.ManifestBookingReference:
                    return "System.String";
                case ManifestMetadata.ColumnNames.ManifestStatus:
                    return "System.Int32";
                case ManifestMetadata.ColumnNames.ManifestDepartureTime:
                    return "System.DateTime";
                case ManifestMetadata.ColumnNames.ManifestArrivalTime:
                    return "System.DateTime";
                case ManifestMetadata.ColumnNames.CustomerIdClient:
                    return "System.Int64";
                case ManifestMetadata.ColumnNames.ManifestOverrideScanType:
                    return "System.String";
                case ManifestMetadata.ColumnNames.ManifestScanEventTag:
                    return "System.String";
                case ManifestMetadata.ColumnNames.ManifestCreatedDateIdTimeZone:
                    return "System.Int64";
                case ManifestMetadata.ColumnNames.ManifestBookingDateIdTimeZone:
                    return "System.Int64";
                case ManifestMetadata.ColumnNames.ManifestIdConsignmentLink:
                    return "System.Int64";
                case ManifestMetadata.ColumnNames.AgentIdClient:
                    return "System.Int64";
                case ManifestMetadata.ColumnNames.ManifestPickupCloseTime:
                    return "System.DateTime";
                case ManifestMetadata.ColumnNames.ManifestReferenceNumber:
                    return "System.String";
                case ManifestMetadata.ColumnNames.IdVehicle2:
                    return "System.Int64";
                case ManifestMetadata.ColumnNames.IdVehicle3:
                    return "System.Int64";
                case ManifestMetadata.ColumnNames.ManifestTotalWeight:
                    return "System.Decimal";
                case ManifestMetadata.ColumnNames.ManifesetTotalCubic:
                    return "System.Decimal";
                case ManifestMetadata.ColumnNames.ManifestTotalQty:
                    return "System.Int32";
                case ManifestMetadata.ColumnNames.ManifestTotalPallets:
                    return "System.Int32";
                case ManifestMetadata.ColumnNames.ManifestTotalSkids:
                    return "System.Int32";
                case ManifestMetadata.ColumnNames.ManifestTotalNonPalletSkids:
                    return "System.Int32";
                case ManifestMetadata.ColumnNames.ManifestTotalConCount:
                    return "System.Int32";
                case ManifestMetadata.ColumnNames.ManifestMemo:
                    return "System.String";
                case ManifestMetadata.ColumnNames.ManifestLinehaulDriverName:
                    return "System.String";
                case ManifestMetadata.ColumnNames.ManifestCreatedViaLinehaulController:
                    return "System.Boolean";
                case ManifestMetadata.ColumnNames.ManifestRunsheetReportableCost:
                    return "System.Decimal";
                case ManifestMetadata.ColumnNames.ManifestCalculateReportableCost:
                    return "System.Boolean";
                case ManifestMetadata.ColumnNames.IdVehicle4:
                    return "System.Int64";
                case ManifestMetadata.ColumnNames.IdVehicle5:
                    return "System.Int64";
                case ManifestMetadata.ColumnNames.ManifestBiCrc:
                    return "System.String";
                case ManifestMetadata.ColumnNames.ManifestClosedTime:
                    return "System.DateTime";
                case ManifestMetadata.ColumnNames.ManifestPickupReadyTime:
                    return "System.DateTime";
                case ManifestMetadata.ColumnNames.ManifestSystemNotes:
                    return "System.String";
                // Any name not listed, including one in different letter case, yields an empty
                // string rather than an exception, so callers must treat "" as not found.
                default:
                    return "";
            }
        }
        /// <summary>
        /// For a Modified row, compares each column's original value from GetOriginalColumnValue
        /// with the string form exposed by str, and adds a DataChangeLogger entry for every column
        /// whose text differs. Both sides must be non-null, so setting a column to or from null
        /// produces no entry. IdManifest itself is never compared, and Added, Deleted and Unchanged
        /// rows add nothing to the list.
        /// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            if (RowState == esDataRowState.Modified)
            {
                // These four locals are reused by every column block; columnType is set again in
                // each block and enumName stays empty throughout.
                object orginalu = null;
                string current = null;
                string columnType = string.Empty;
                string enumName = string.Empty;
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("IdClient");
                // The comparison is on text: Convert.ToString turns the original object into a
                // string that is set against the current string from str.
                current = str.IdClient;
                columnType = "System.Int64";
                enumName = string.Empty;
                // Example: an original IdClient of 12 and a current "15" give "12" != "15", so one
                // entry with OldValue "12" and NewValue "15" is added.
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.IdClient, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestCreatedDate");
                current = str.ManifestCreatedDate;
                columnType = "System.DateTime";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    // The text comparison above decides whether a change happened; for the entry
                    // both values are then rewritten as tick counts, so a value one day after
                    // DateTime.MinValue is recorded as 864000000000.
                    if (orginalu is DateTime)
                    {
                        orginal = ((DateTime)orginalu).Ticks.ToString();
                        current = ManifestCreatedDate.Ticks.ToString();
                    }
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestCreatedDate, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestCreatedIdUser");
                current = str.ManifestCreatedIdUser;
                columnType = "System.Int64";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestCreatedIdUser, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestNumber");
                current = str.ManifestNumber;
                columnType = "System.String";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestNumber, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestDate");
                current = str.ManifestDate;
                columnType = "System.DateTime";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    if (orginalu is DateTime)
                    {
                        orginal = ((DateTime)orginalu).Ticks.ToString();
                        current = ManifestDate.Ticks.ToString();
                    }
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestDate, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("IdVehicle");
                current = str.IdVehicle;
                columnType = "System.Int64";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.IdVehicle, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("VehicleName");
                current = str.VehicleName;
                columnType = "System.String";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.VehicleName, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestType");
                current = str.ManifestType;
                columnType = "System.Int32";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestType, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestTitle");
                current = str.ManifestTitle;
                columnType = "System.String";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestTitle, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestScanType");
                current = str.ManifestScanType;
                columnType = "System.String";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestScanType, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestScanLocation");
                current = str.ManifestScanLocation;
                columnType = "System.String";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestScanLocation, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestScanLocation2");
                current = str.ManifestScanLocation2;
                columnType = "System.String";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestScanLocation2, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("IdRunsheet");
                current = str.IdRunsheet;
                columnType = "System.Int64";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.IdRunsheet, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("IdDevice");
                current = str.IdDevice;
                columnType = "System.Int64";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.IdDevice, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestBookingDate");
                current = str.ManifestBookingDate;
                columnType = "System.DateTime";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    if (orginalu is DateTime)
                    {
                        orginal = ((DateTime)orginalu).Ticks.ToString();
                        // Nullable date columns fall back to "0" when the current value is empty,
                        // which equals the tick count of default(DateTime).
                        current = (!ManifestBookingDate.HasValue ? "0" : ManifestBookingDate.Value.Ticks.ToString());
                    }
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestBookingDate, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestBookingReference");
                current = str.ManifestBookingReference;
                columnType = "System.String";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestBookingReference, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestStatus");
                // Status is compared and logged as plain Int32 text, since enumName stays empty.
                current = str.ManifestStatus;
                columnType = "System.Int32";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestStatus, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestDepartureTime");
                current = str.ManifestDepartureTime;
                columnType = "System.DateTime";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    if (orginalu is DateTime)
                    {
                        orginal = ((DateTime)orginalu).Ticks.ToString();
                        // Same tick rewrite as the other nullable dates, with "0" used when
                        // ManifestDepartureTime has no value.
                        current = (!ManifestDepartureTime.HasValue ? "0" : ManifestDepartureTime.Value.Ticks.ToString());
                    }
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestDepartureTime, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestArrivalTime");
                current = str.ManifestArrivalTime;
                columnType = "System.DateTime";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    if (orginalu is DateTime)
                    {
                        orginal = ((DateTime)orginalu).Ticks.ToString();
                        current = (!ManifestArrivalTime.HasValue ? "0" : ManifestArrivalTime.Value.Ticks.ToString());
                    }
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestArrivalTime, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("CustomerIdClient");
                current = str.CustomerIdClient;
                columnType = "System.Int64";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.CustomerIdClient, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestOverrideScanType");
                current = str.ManifestOverrideScanType;
                columnType = "System.String";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestOverrideScanType, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestScanEventTag");
                current = str.ManifestScanEventTag;
                columnType = "System.String";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestScanEventTag, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestCreatedDateIdTimeZone");
                current = str.ManifestCreatedDateIdTimeZone;
                columnType = "System.Int64";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestCreatedDateIdTimeZone, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestBookingDateIdTimeZone");
                current = str.ManifestBookingDateIdTimeZone;
                columnType = "System.Int64";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestBookingDateIdTimeZone, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestIdConsignmentLink");
                current = str.ManifestIdConsignmentLink;
                columnType = "System.Int64";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestIdConsignmentLink, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("AgentIdClient");
                current = str.AgentIdClient;
                columnType = "System.Int64";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.AgentIdClient, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestPickupCloseTime");
                current = str.ManifestPickupCloseTime;
                columnType = "System.DateTime";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    if (orginalu is DateTime)
                    {
                        orginal = ((DateTime)orginalu).Ticks.ToString();
                        current = (!ManifestPickupCloseTime.HasValue ? "0" : ManifestPickupCloseTime.Value.Ticks.ToString());
                    }
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestPickupCloseTime, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestReferenceNumber");
                current = str.ManifestReferenceNumber;
                columnType = "System.String";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestReferenceNumber, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("IdVehicle2");
                current = str.IdVehicle2;
                columnType = "System.Int64";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.IdVehicle2, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("IdVehicle3");
                current = str.IdVehicle3;
                columnType = "System.Int64";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.IdVehicle3, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestTotalWeight");
                current = str.ManifestTotalWeight;
                columnType = "System.Decimal";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestTotalWeight, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifesetTotalCubic");
                current = str.ManifesetTotalCubic;
                columnType = "System.Decimal";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifesetTotalCubic, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestTotalQty");
                current = str.ManifestTotalQty;
                columnType = "System.Int32";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestTotalQty, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestTotalPallets");
                current = str.ManifestTotalPallets;
                columnType = "System.Int32";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestTotalPallets, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestTotalSkids");
                current = str.ManifestTotalSkids;
                columnType = "System.Int32";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestTotalSkids, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestTotalNonPalletSkids");
                current = str.ManifestTotalNonPalletSkids;
                columnType = "System.Int32";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestTotalNonPalletSkids, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestTotalConCount");
                current = str.ManifestTotalConCount;
                columnType = "System.Int32";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestTotalConCount, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestMemo");
                current = str.ManifestMemo;
                columnType = "System.String";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestMemo, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestLinehaulDriverName");
                current = str.ManifestLinehaulDriverName;
                columnType = "System.String";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestLinehaulDriverName, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestCreatedViaLinehaulController");
                current = str.ManifestCreatedViaLinehaulController;
                columnType = "System.Boolean";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestCreatedViaLinehaulController, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestRunsheetReportableCost");
                current = str.ManifestRunsheetReportableCost;
                columnType = "System.Decimal";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestRunsheetReportableCost, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestCalculateReportableCost");
                current = str.ManifestCalculateReportableCost;
                columnType = "System.Boolean";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestCalculateReportableCost, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("IdVehicle4");
                current = str.IdVehicle4;
                columnType = "System.Int64";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.IdVehicle4, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("IdVehicle5");
                current = str.IdVehicle5;
                columnType = "System.Int64";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.IdVehicle5, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestBiCrc");
                // ManifestBiCrc is compared like any other column, so when the hash has changed
                // before LogChanges runs, its old and new values are logged alongside the fields
                // that changed it.
                current = str.ManifestBiCrc;
                columnType = "System.String";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestBiCrc, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestClosedTime");
                current = str.ManifestClosedTime;
                columnType = "System.DateTime";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    if (orginalu is DateTime)
                    {
                        orginal = ((DateTime)orginalu).Ticks.ToString();
                        current = (!ManifestClosedTime.HasValue ? "0" : ManifestClosedTime.Value.Ticks.ToString());
                    }
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestClosedTime, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestPickupReadyTime");
                current = str.ManifestPickupReadyTime;
                columnType = "System.DateTime";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    if (orginalu is DateTime)
                    {
                        orginal = ((DateTime)orginalu).Ticks.ToString();
                        current = (!ManifestPickupReadyTime.HasValue ? "0" : ManifestPickupReadyTime.Value.Ticks.ToString());
                    }
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestPickupReadyTime, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
                //get original value, otherwise will get value that is about to be loaded to field.
                orginalu = base.GetOriginalColumnValue("ManifestSystemNotes");
                // Only columns with a block like this one are logged; a new column needs its own
                // block here and a matching case in GetColumnType.
                current = str.ManifestSystemNotes;
                columnType = "System.String";
                enumName = string.Empty;
                if (orginalu != null && current != null && Convert.ToString(orginalu) != current)
                {
                    string orginal = Convert.ToString(orginalu);
                    AddChangeLog(orginal, current, ManifestMetadata.ColumnNames.ManifestSystemNotes, "", columnType, enumName, "", "", "", "", changeLogsList, false);
                }
            }
        }
        /// <summary>
        /// Wraps one column change in a DataChangeLogger tagged with this row's IdManifest and the
        /// dataset name "Manifest", and appends it to the caller's list; nothing is written until
        /// Save passes the list to DataLog.ProcessLog. LogChanges passes empty strings for the
        /// display name and lookup fields and false for HiddenDataChange.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger
            {
                Id = IdManifest,
                DataSetname = "Manifest",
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
        /// Sends one DatabasePerformanceLogger entry for the Manifest dataset when DataLog's
        /// performance logging is switched on. The empty catch swallows any exception from the
        /// check or the logger, so performance logging never throws out of this method.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                    DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("Manifest", startQuery, endQuery, queryStr, rowCount, queryType));
                }
            }
            catch { }
        }
        /// <summary>
        /// Deletes by key without loading the row. AcceptChanges turns the key-only entity into an
        /// unchanged row, so MarkAsDeleted treats it as an existing record rather than as a pending
        /// insert. Save then runs the parameterless pipeline, where a deleted row produces no
        /// copies in other groups and no change entries.
        /// </summary>
        public static void Delete(long idManifest)
        {
            var o = new Manifest { IdManifest = idManifest };
            o.AcceptChanges();
            o.MarkAsDeleted();
            o.Save();
        }
        /// <summary>
        /// Performs the same key-only delete, but through Save(esSqlAccessType), which recomputes
        /// the CRC on the key-only entity and then calls the base save with the given access type.
        /// </summary>
        public static void Delete(long idManifest, esSqlAccessType sqlAccessType)
        {
            var o = new Manifest { IdManifest = idManifest };
            o.AcceptChanges();
            o.MarkAsDeleted();
            o.Save(sqlAccessType);
        }
    }
}
