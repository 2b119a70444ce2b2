/*
 * Device is the business-object layer over the generated esDevice entity. It decides which
 * database connection each save and each child-collection load uses, and it can copy a saved row
 * into other database groups. Save is the central path. It routes the connection through
 * SessionData and builds copies for each extra group that SessionData reports. It records a change
 * entry for each tracked column that differs from its original value, runs the base save, logs
 * timing, and then saves the copies. Copies of a new row receive the key generated by that first
 * save. The three child collections load lazily by IdDevice, join through prefetch delegates, and
 * receive this row's key after the parent saves.
 */
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;

namespace BusinessObjects
{
    /// <summary>
    /// Serializable and XML-typed as "Device", so instances can travel through XML serialization.
    /// The child collections are marked XmlIgnore and stay out of that output.
    /// </summary>
    [Serializable()]
    [System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
    [XmlType("Device")]
    public class Device : esDevice
    {
        /// <summary>
        /// Cached DeviceLog children. The field stays null until the DeviceLogCollectionByIdDevice
        /// getter first runs, and the setter can only clear it back to null. ApplyPostSaveKeys
        /// skips it while it is null.
        /// </summary>
        private DeviceLogCollection _DeviceLogCollectionByIdDevice;
        /// <summary>
        /// Cached Manifest children with the same lifecycle: the getter creates and loads it on
        /// first read, the setter clears it, and ApplyPostSaveKeys updates it only when it is not
        /// null.
        /// </summary>
        private ManifestCollection _ManifestCollectionByIdDevice;
        /// <summary>
        /// Cached ScanEvent children, built on first read of ScanEventCollectionByIdDevice and
        /// cleared only by assigning null through the setter.
        /// </summary>
        private ScanEventCollection _ScanEventCollectionByIdDevice;

        /// <summary>
        /// Controls whether Save fans out to other database groups and does the change and
        /// performance logging. The copies built inside Save set it to false, so their own Save
        /// goes straight to base.Save and cannot start another fan-out.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        /// <summary>
        /// The parameterless constructor is required because Clone&lt;T&gt; and CreateInstance
        /// build new entities through it.
        /// </summary>
        public Device()
        { }

        #region Debug
        /// <summary>
        /// Hides the wrapper node in the debugger so the base entity's column view shows directly;
        /// the DebuggerDisplay attribute on the class reads this property.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }
        #endregion

        #region CreateColumns
        /// <summary>
        /// Factory the entity framework calls when it needs a fresh object of this concrete type,
        /// for example while filling collections.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new Device();
        }
        #endregion

        #region CloneFunction
        /// <summary>
        /// Builds a new T and copies every current column whose name does not begin with "id" in
        /// any letter case. The copy therefore carries data but no key. For example, IdDevice is
        /// skipped while DeviceSerial and DeviceCurrentIdUser are copied, because the latter starts
        /// with "device". Save uses it to seed copies for other database groups.
        /// </summary>
        public override T Clone<T>()
        {
            // Activator.CreateInstance needs a public parameterless constructor on T and throws if
            // there is none.
            T obj = (T)Activator.CreateInstance(typeof(T));
            foreach (string columnName in this.GetCurrentListOfColumns())
            {
                // Lower-casing before the prefix test makes the filter case-insensitive:
                // "IdDevice" becomes "iddevice" and is skipped.
                if (columnName.ToLower().StartsWith("id"))
                    continue;
                // GetColumn reads the current, possibly modified, value, not the original one.
                object colVal = this.GetColumn(columnName);
                ((esEntity)Convert.ChangeType(obj, typeof(T))).SetColumn(columnName, colVal);
            }
            return obj;
        }

        /// <summary>
        /// Copies the same non-"id" columns onto an existing entity, so the target keeps its own
        /// key and row state handling. Save uses it to overwrite a copy already loaded from another
        /// group with this row's current values.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string columnName in this.GetCurrentListOfColumns())
            {
                if (columnName.ToLower().StartsWith("id"))
                    continue;
                object colVal = this.GetColumn(columnName);
                // Only columns listed for this entity are written; extra columns on the target are
                // left as they were.
                entity.SetColumn(columnName, colVal);
            }
        } 
        #endregion

        #region SaveFunction
        /// <summary>
        /// Saves this row and, when lookForOtherTablesToSave is true, mirrors it into every extra
        /// database group SessionData returns. Change logging and search text must run while the
        /// row is still pending, so they happen before base.Save. The copies wait until after it,
        /// so a new row's generated IdDevice can be handed to them.
        /// </summary>
        public override void Save()
        {
            // The connection name is fixed before any database work, so the base save, the change
            // logging and the performance log all refer to the connection chosen for
            // "Device"/"Save" under the forced group.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Device", "Save");

            // Captured up front because the copies are keyed after base.Save, and the decision
            // must reflect the state the row had when Save began.
            bool isNew = (this.RowState == esDataRowState.Added);

            // Holds the per-group copies. They are saved only after this row, in the order
            // SessionData listed the groups.
            List<Device> otherEntityList = new List<Device>();
            List<DataAccess.LoggingBase> changeLogsList;

            // Entities with the flag off, such as the copies themselves, skip fan-out, logging and
            // timing entirely.
            if (lookForOtherTablesToSave)
            {
                // Group numbers that should also receive this Device row. An empty list means only
                // this entity's own save happens below.
                List<int> numberList = SessionData.IfCommonSavetoOtherGroupNumbers("Device", forceDatabaseGroup);
                // Only Modified and Added rows produce copies. A deleted or unchanged row runs the
                // loop without adding anything.
                foreach (int i in numberList)
                {
                    // For an update, the copy starts from whatever row already exists in group i
                    // under the same key.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        Device dataNew = new Device();
                        dataNew.ForceDataBaseGroup(i);
                        // A false result means group i has no row with this IdDevice yet.
                        if (!dataNew.LoadByPrimaryKey(IdDevice))
                        {
                            // Outside group 0, the missing row is rebuilt as an insert with the
                            // same key. For group 0 no insert copy is built, and the unloaded
                            // entity from above is what gets the column copy below.
                            if (i != 0)
                            {
                                dataNew = this.Clone<Device>();
                                // The copy keeps this row's existing key, so the same device has
                                // one IdDevice across groups.
                                dataNew.IdDevice = IdDevice;
                                // Turning off auto-increment makes the insert send the explicit
                                // IdDevice instead of asking the database for a new one.
                                dataNew.Meta.Columns.FindByColumnName("IdDevice").IsAutoIncrement = false;
                                // The forced group is set again because Clone<Device> produced a
                                // new object without the group chosen earlier.
                                dataNew.ForceDataBaseGroup(i);
                                // Marks the copy as an insert for its group.
                                dataNew.RowState = esDataRowState.Added;
                            }
                        }
                        dataNew.lookForOtherTablesToSave = false;
                        // Writes this row's current non-key values onto the copy, whether it was
                        // loaded or freshly cloned, so the copy matches this row.
                        this.Clone(dataNew);
                        otherEntityList.Add(dataNew);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // A new row has no key yet, so its copy is built without one. The key is
                        // filled in after base.Save, in the loop at the end.
                        Device dataNew = this.Clone<Device>();
                        dataNew.ForceDataBaseGroup(i);
                        dataNew.lookForOtherTablesToSave = false;
                        otherEntityList.Add(dataNew);
                    }
                }
            }
            else
            {
                // The plain path for copies and for callers that turned fan-out off: no change
                // log, no search text, no timing.
                base.Save();
                return;
            }

            DateTime startQuery;
            DateTime endQuery;

            // Timing starts before logging and ends after the change log is processed, so the
            // recorded duration covers more than the SQL alone.
            startQuery = DateTime.UtcNow;

            // A fresh list per save, so entries from earlier saves cannot be processed again.
            changeLogsList = new List<DataAccess.LoggingBase>();

            // Must precede base.Save. LogChanges acts only while RowState is Modified and compares
            // against original column values.
            LogChanges(changeLogsList);

            // Same ordering rule: it checks for an Added or Modified state, which only holds
            // before the base save runs.
            SetSearchText();

            base.Save();

            // DataLog is called only when at least one tracked column actually changed.
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            endQuery = DateTime.UtcNow;

            // Records this save as one row, with the last query text the entity's Query object
            // holds.
            Device.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

            // Copies are saved after this row, so on an insert they can reuse the IdDevice the
            // database just generated.
            foreach (Device subDevice in otherEntityList)
            {
                if (isNew)
                {
                    // Example: if this insert produced IdDevice 57, every group copy is inserted
                    // with IdDevice 57 instead of getting its own number.
                    subDevice.IdDevice = IdDevice;
                    subDevice.Meta.Columns.FindByColumnName("IdDevice").IsAutoIncrement = false;
                }
                // Each copy has lookForOtherTablesToSave false, so this call reaches base.Save
                // directly under the copy's forced group.
                subDevice.Save();
            }
        }

        /// <summary>
        /// Runs during Save just before the base save. It returns at once unless the row is Added
        /// or Modified.
        /// </summary>
        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Modified && this.RowState != esDataRowState.Added)
                return;

            string SearchTextString = String.Empty;
        }

        #endregion

        #region GetColumnType
        /// <summary>
        /// Returns the CLR type name of a Device column as text, matched case-sensitively against
        /// the metadata column-name constants. A name that matches no case, including null, falls
        /// through to the empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                // Key and foreign-reference columns such as IdDevice, the user, client and vehicle
                // ids are all reported as Int64.
                case DeviceMetadata.ColumnNames.IdDevice: return "System.Int64";
                case DeviceMetadata.ColumnNames.DeviceSerial: return "System.String";
                case DeviceMetadata.ColumnNames.DeviceManufactor: return "System.String";
                case DeviceMetadata.ColumnNames.DeviceName: return "System.String";
                case DeviceMetadata.ColumnNames.DeviceCurrentIdUser: return "System.Int64";
                case DeviceMetadata.ColumnNames.DeviceCurrentIdClient: return "System.Int64";
                // The current latitude and longitude are kept as strings. The fix details further
                // down (accuracy, altitude, bearing, speed) are Decimal.
                case DeviceMetadata.ColumnNames.DeviceCurrentLat: return "System.String";
                case DeviceMetadata.ColumnNames.DeviceCurrentLong: return "System.String";
                case DeviceMetadata.ColumnNames.DeviceCurrentVersion: return "System.Int32";
                case DeviceMetadata.ColumnNames.DeviceLastCheckin: return "System.DateTime";
                case DeviceMetadata.ColumnNames.DeviceVersionSource: return "System.String";
                case DeviceMetadata.ColumnNames.DeviceHideGPSDataInternalUse: return "System.Boolean";
                case DeviceMetadata.ColumnNames.DeviceGpsIsEnabled: return "System.Boolean";
                case DeviceMetadata.ColumnNames.DeviceCurrentLatLngSetTime: return "System.DateTime";
                case DeviceMetadata.ColumnNames.DeviceTagName: return "System.String";
                case DeviceMetadata.ColumnNames.DeviceStatus: return "System.Int32";
                case DeviceMetadata.ColumnNames.DeviceTagGroup: return "System.String";
                case DeviceMetadata.ColumnNames.DeviceGoogleGmsInstalled: return "System.Boolean";
                case DeviceMetadata.ColumnNames.DeviceGoogleMapInstalled: return "System.Boolean";
                case DeviceMetadata.ColumnNames.DeviceCurrentLatLngAccuracy: return "System.Decimal";
                case DeviceMetadata.ColumnNames.DeviceCurrentLatLngAltitude: return "System.Decimal";
                case DeviceMetadata.ColumnNames.DeviceCurrentLatLngBearing: return "System.Decimal";
                case DeviceMetadata.ColumnNames.DeviceCurrentLatLngSpeed: return "System.Decimal";
                case DeviceMetadata.ColumnNames.DeviceLatLngDisplayName: return "System.String";
                case DeviceMetadata.ColumnNames.DeviceMapIcon: return "System.Int32";
                case DeviceMetadata.ColumnNames.DeviceCurrentIdVehicle1: return "System.Int64";
                case DeviceMetadata.ColumnNames.DeviceCurrentIdVehicle2: return "System.Int64";
                case DeviceMetadata.ColumnNames.DeviceCurrentIdVehicle3: return "System.Int64";
                case DeviceMetadata.ColumnNames.DeviceCurrentIdVehicle4: return "System.Int64";
                case DeviceMetadata.ColumnNames.DeviceCurrentIdVehicle5: return "System.Int64";
                case DeviceMetadata.ColumnNames.DevicePushToken: return "System.String";
                // Callers must treat "" as meaning the column is not a Device column.
                default: return "";
            }
        }
        #endregion

        #region LogChanges
        /// <summary>
        /// Adds a change entry for each tracked column whose original and current values differ
        /// when both are converted to text. It only does this for a Modified row; for any other
        /// state it adds nothing. Both values must be non-null, so a change from null to a value,
        /// or back, produces no entry. Only the 22 columns listed below are checked: the key, the
        /// raw latitude/longitude, the check-in and fix-time columns, and the
        /// accuracy/altitude/bearing/speed columns are never logged.
        /// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                // These locals are reused by every column block. Each block overwrites all four
                // before its comparison, so no value carries over between columns.
                object colOrgVal = null;
                String colVal = null;
                string dataType = String.Empty;
                string dataTypeExtraInfo = String.Empty;


                // GetOriginalColumnValue returns the value the row had when loaded. The str
                // accessor gives the current value in string form for comparison.
                colOrgVal = GetOriginalColumnValue("DeviceSerial");
                colVal = this.str.DeviceSerial;
                dataType = "System.String";
                dataTypeExtraInfo = String.Empty;
                // Example: DeviceSerial loaded as "A1" and now "A2" gives "A1" != "A2", so one
                // entry with old "A1" and new "A2" is added. If the serial was null before, the
                // check fails and nothing is logged.
                if (colOrgVal != null && colVal != null && Convert.ToString(colOrgVal) != colVal)
                {
                    string orginalValue = Convert.ToString(colOrgVal);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "DeviceSerial";
                    string overrideColumnName = "";
                    // This column has no display-name override, enum or lookup formula, so those
                    // fields go in empty, and the change is marked as visible.
                    AddChangeLog(orginalValue, colVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                colOrgVal = GetOriginalColumnValue("DeviceManufactor");
                colVal = this.str.DeviceManufactor;
                dataType = "System.String";
                dataTypeExtraInfo = String.Empty;
                if (colOrgVal != null && colVal != null && Convert.ToString(colOrgVal) != colVal)
                {
                    string orginalValue = Convert.ToString(colOrgVal);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "DeviceManufactor";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, colVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                colOrgVal = GetOriginalColumnValue("DeviceName");
                colVal = this.str.DeviceName;
                dataType = "System.String";
                dataTypeExtraInfo = String.Empty;
                if (colOrgVal != null && colVal != null && Convert.ToString(colOrgVal) != colVal)
                {
                    string orginalValue = Convert.ToString(colOrgVal);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "DeviceName";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, colVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                // Numeric ids are compared as text: Convert.ToString of the stored Int64 against
                // the str form of the current value. An entry appears only when those strings
                // differ.
                colOrgVal = GetOriginalColumnValue("DeviceCurrentIdUser");
                colVal = this.str.DeviceCurrentIdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;
                if (colOrgVal != null && colVal != null && Convert.ToString(colOrgVal) != colVal)
                {
                    string orginalValue = Convert.ToString(colOrgVal);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "DeviceCurrentIdUser";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, colVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                colOrgVal = GetOriginalColumnValue("DeviceCurrentIdClient");
                colVal = this.str.DeviceCurrentIdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;
                if (colOrgVal != null && colVal != null && Convert.ToString(colOrgVal) != colVal)
                {
                    string orginalValue = Convert.ToString(colOrgVal);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "DeviceCurrentIdClient";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, colVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                // The version is an Int32 column and follows the same text comparison as the other
                // columns.
                colOrgVal = GetOriginalColumnValue("DeviceCurrentVersion");
                colVal = this.str.DeviceCurrentVersion;
                dataType = "System.Int32";
                dataTypeExtraInfo = String.Empty;
                if (colOrgVal != null && colVal != null && Convert.ToString(colOrgVal) != colVal)
                {
                    string orginalValue = Convert.ToString(colOrgVal);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "DeviceCurrentVersion";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, colVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                colOrgVal = GetOriginalColumnValue("DeviceVersionSource");
                colVal = this.str.DeviceVersionSource;
                dataType = "System.String";
                dataTypeExtraInfo = String.Empty;
                if (colOrgVal != null && colVal != null && Convert.ToString(colOrgVal) != colVal)
                {
                    string orginalValue = Convert.ToString(colOrgVal);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "DeviceVersionSource";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, colVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                // Boolean flags are compared in the same text form, so switching the flag from
                // false to true produces one entry, provided neither side is null.
                colOrgVal = GetOriginalColumnValue("DeviceHideGPSDataInternalUse");
                colVal = this.str.DeviceHideGPSDataInternalUse;
                dataType = "System.Boolean";
                dataTypeExtraInfo = String.Empty;
                if (colOrgVal != null && colVal != null && Convert.ToString(colOrgVal) != colVal)
                {
                    string orginalValue = Convert.ToString(colOrgVal);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "DeviceHideGPSDataInternalUse";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, colVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                colOrgVal = GetOriginalColumnValue("DeviceGpsIsEnabled");
                colVal = this.str.DeviceGpsIsEnabled;
                dataType = "System.Boolean";
                dataTypeExtraInfo = String.Empty;
                if (colOrgVal != null && colVal != null && Convert.ToString(colOrgVal) != colVal)
                {
                    string orginalValue = Convert.ToString(colOrgVal);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "DeviceGpsIsEnabled";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, colVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                colOrgVal = GetOriginalColumnValue("DeviceTagName");
                colVal = this.str.DeviceTagName;
                dataType = "System.String";
                dataTypeExtraInfo = String.Empty;
                if (colOrgVal != null && colVal != null && Convert.ToString(colOrgVal) != colVal)
                {
                    string orginalValue = Convert.ToString(colOrgVal);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "DeviceTagName";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, colVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                // Status is logged as a plain Int32. The enumName stays empty, so the entry
                // carries only the raw number, for example "1" to "2".
                colOrgVal = GetOriginalColumnValue("DeviceStatus");
                colVal = this.str.DeviceStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = String.Empty;
                if (colOrgVal != null && colVal != null && Convert.ToString(colOrgVal) != colVal)
                {
                    string orginalValue = Convert.ToString(colOrgVal);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "DeviceStatus";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, colVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                colOrgVal = GetOriginalColumnValue("DeviceTagGroup");
                colVal = this.str.DeviceTagGroup;
                dataType = "System.String";
                dataTypeExtraInfo = String.Empty;
                if (colOrgVal != null && colVal != null && Convert.ToString(colOrgVal) != colVal)
                {
                    string orginalValue = Convert.ToString(colOrgVal);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "DeviceTagGroup";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, colVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                colOrgVal = GetOriginalColumnValue("DeviceGoogleGmsInstalled");
                colVal = this.str.DeviceGoogleGmsInstalled;
                dataType = "System.Boolean";
                dataTypeExtraInfo = String.Empty;
                if (colOrgVal != null && colVal != null && Convert.ToString(colOrgVal) != colVal)
                {
                    string orginalValue = Convert.ToString(colOrgVal);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "DeviceGoogleGmsInstalled";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, colVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                colOrgVal = GetOriginalColumnValue("DeviceGoogleMapInstalled");
                colVal = this.str.DeviceGoogleMapInstalled;
                dataType = "System.Boolean";
                dataTypeExtraInfo = String.Empty;
                if (colOrgVal != null && colVal != null && Convert.ToString(colOrgVal) != colVal)
                {
                    string orginalValue = Convert.ToString(colOrgVal);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "DeviceGoogleMapInstalled";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, colVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                // The display name tied to the position is logged, even though the raw latitude
                // and longitude columns are not.
                colOrgVal = GetOriginalColumnValue("DeviceLatLngDisplayName");
                colVal = this.str.DeviceLatLngDisplayName;
                dataType = "System.String";
                dataTypeExtraInfo = String.Empty;
                if (colOrgVal != null && colVal != null && Convert.ToString(colOrgVal) != colVal)
                {
                    string orginalValue = Convert.ToString(colOrgVal);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "DeviceLatLngDisplayName";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, colVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                colOrgVal = GetOriginalColumnValue("DeviceMapIcon");
                colVal = this.str.DeviceMapIcon;
                dataType = "System.Int32";
                dataTypeExtraInfo = String.Empty;
                if (colOrgVal != null && colVal != null && Convert.ToString(colOrgVal) != colVal)
                {
                    string orginalValue = Convert.ToString(colOrgVal);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "DeviceMapIcon";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, colVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                // Each of the five vehicle slots is checked on its own, so moving a vehicle from
                // slot 1 to slot 2 can yield two entries.
                colOrgVal = GetOriginalColumnValue("DeviceCurrentIdVehicle1");
                colVal = this.str.DeviceCurrentIdVehicle1;
                dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;
                if (colOrgVal != null && colVal != null && Convert.ToString(colOrgVal) != colVal)
                {
                    string orginalValue = Convert.ToString(colOrgVal);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "DeviceCurrentIdVehicle1";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, colVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                colOrgVal = GetOriginalColumnValue("DeviceCurrentIdVehicle2");
                colVal = this.str.DeviceCurrentIdVehicle2;
                dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;
                if (colOrgVal != null && colVal != null && Convert.ToString(colOrgVal) != colVal)
                {
                    string orginalValue = Convert.ToString(colOrgVal);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "DeviceCurrentIdVehicle2";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, colVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                colOrgVal = GetOriginalColumnValue("DeviceCurrentIdVehicle3");
                colVal = this.str.DeviceCurrentIdVehicle3;
                dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;
                if (colOrgVal != null && colVal != null && Convert.ToString(colOrgVal) != colVal)
                {
                    string orginalValue = Convert.ToString(colOrgVal);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "DeviceCurrentIdVehicle3";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, colVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                colOrgVal = GetOriginalColumnValue("DeviceCurrentIdVehicle4");
                colVal = this.str.DeviceCurrentIdVehicle4;
                dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;
                if (colOrgVal != null && colVal != null && Convert.ToString(colOrgVal) != colVal)
                {
                    string orginalValue = Convert.ToString(colOrgVal);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "DeviceCurrentIdVehicle4";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, colVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                colOrgVal = GetOriginalColumnValue("DeviceCurrentIdVehicle5");
                colVal = this.str.DeviceCurrentIdVehicle5;
                dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;
                if (colOrgVal != null && colVal != null && Convert.ToString(colOrgVal) != colVal)
                {
                    string orginalValue = Convert.ToString(colOrgVal);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "DeviceCurrentIdVehicle5";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, colVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                // The push token is logged in plain text like the other string columns, since
                // hiddenDataChange is passed as false.
                colOrgVal = GetOriginalColumnValue("DevicePushToken");
                colVal = this.str.DevicePushToken;
                dataType = "System.String";
                dataTypeExtraInfo = String.Empty;
                if (colOrgVal != null && colVal != null && Convert.ToString(colOrgVal) != colVal)
                {
                    string orginalValue = Convert.ToString(colOrgVal);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "DevicePushToken";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, colVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
            }
        }

        /// <summary>
        /// Appends one DataChangeLogger describing a single column change, keyed by this row's
        /// IdDevice and the dataset name "Device". Nothing is written here: the entries go out only
        /// when Save hands the whole list to DataLog.ProcessLog after base.Save. DisplayFieldName
        /// takes the override name, which is empty for every column above.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = IdDevice,
                DataSetname = "Device",
                FieldName = columnName,
                OldValue = orginalValue,
                NewValue = currentValue,
                DataType = dataType,
                DisplayFieldName = overrideColumnName,
                EnumName = enumName,
                LookupRefFormula = lookupRefFormula,
                LookupForeignKeyFormula = lookupForeignKeyFormula,
                DataTypeExtraInfo = extraInfo,
                HiddenDataChange = hiddenDataChange,
            });
        }

        /// <summary>
        /// Sends one timing record for a Device query to DataLog when performance logging is
        /// switched on. The empty catch drops any exception raised inside, so a logging failure
        /// cannot surface to Save or any other caller.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                // Cheap early exit, checked before any record is built, when the performance
                // logger is off.
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;

                // The query text goes through IfNullOrEmpty with String.Empty as the fallback
                // before it is placed in the record.
                queryStr = queryStr.IfNullOrEmpty(String.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("Device", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }
        #endregion

        #region Delete
        /// <summary>
        /// Deletes by key without loading the row first. AcceptChanges makes the key-only entity
        /// look unchanged, so MarkAsDeleted turns it into a delete of an existing row. Save then
        /// runs with fan-out on, but a Deleted row builds no group copies, and LogChanges adds
        /// nothing because the row is not Modified.
        /// </summary>
        public static void Delete(long idDevice)
        {
            Device entity = new Device();
            entity.IdDevice = idDevice;
            // Without this step the entity would still be Added, and marking it deleted would not
            // target a stored row.
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// The same key-only delete, but it finishes through the base Save overload that takes an
        /// esSqlAccessType, which this class does not override.
        /// </summary>
        public static void Delete(long idDevice, esSqlAccessType sqlAccessType)
        {
            Device entity = new Device();
            entity.IdDevice = idDevice;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
        #endregion

        #region Collections

        #region Prefetch

        /// <summary>
        /// Prefetch description for the DeviceLog children: a single-column link from
        /// DeviceLog.IdDevice to Device.IdDevice. Its name matches the property and the case in
        /// CreateCollectionForPrefetch.
        /// </summary>
        public static esPrefetchMap Prefetch_DeviceLogCollectionByIdDevice
        {
            get
            {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = DeviceLogCollectionByIdDevice_Delegate;
                map.PropertyName = "DeviceLogCollectionByIdDevice";
                map.MyColumnName = "IdDevice";
                map.ParentColumnName = "IdDevice";
                map.IsMultiPartKey = false;
                return map;
            }
        }

        /// <summary>
        /// Extends a prefetch join chain by one level. It reuses the child query passed in as You,
        /// or creates one with a fresh alias. The first call makes that child the root. It then
        /// inner-joins a new Device query on IdDevice and hands that Device query on as You, so a
        /// further level joins through it.
        /// </summary>
        static private void DeviceLogCollectionByIdDevice_Delegate(esPrefetchParameters data)
        {
            DeviceQuery parent = new DeviceQuery(data.NextAlias());
            // Aliases come from data.NextAlias, so each query in a chain gets a distinct alias and
            // repeated tables do not clash.
            DeviceLogQuery me = data.You != null ? data.You as DeviceLogQuery : new DeviceLogQuery(data.NextAlias());

            if (data.Root == null)
            {
                data.Root = me;
            }

            // The join is added to the root, not to the child, so every level of a multi-step
            // prefetch hangs off one query.
            data.Root.InnerJoin(parent).On(parent.IdDevice == me.IdDevice);
            data.You = parent;
        }


        /// <summary>
        /// Represents the collection of DeviceLog for DeviceLogCollectionByIdDevice	This is a one to many relationship.
        /// </summary>
        [XmlIgnore()]
        public DeviceLogCollection DeviceLogCollectionByIdDevice
        {
            // On first read, creates the collection and routes its connection. It registers the
            // collection to be saved after this entity and loads the rows whose IdDevice equals
            // this row's key. Later reads return the cached collection without touching the
            // database again.
            get
            {
                if(this._DeviceLogCollectionByIdDevice == null)
                {
                    this._DeviceLogCollectionByIdDevice = new  DeviceLogCollection();
                    // The collection and its query object both get the "CollLoad" connection for
                    // the current forced group, so loading and later saving of children use the
                    // same routing as this Device.
                    this._DeviceLogCollectionByIdDevice.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Device", "CollLoad");
                    // Registering under the property name lets the framework save the children
                    // after this row. The setter removes the registration under the same name.
                    this.SetPostSave("DeviceLogCollectionByIdDevice", this._DeviceLogCollectionByIdDevice);
                    object obj = this.IdDevice;
                    this._DeviceLogCollectionByIdDevice.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Device", "CollLoad");                    
                    // With lazy loading disabled, the collection is still created and registered
                    // but stays empty until filled some other way.
                    if(!this.es.IsLazyLoadDisabled)
                    {
                        this._DeviceLogCollectionByIdDevice.Query.Where(this._DeviceLogCollectionByIdDevice.Query.IdDevice == this.IdDevice);
                        this._DeviceLogCollectionByIdDevice.Query.Load();
                    }

                    // Records this row's key as the foreign-key value for the collection's
                    // IdDevice column.
                    this._DeviceLogCollectionByIdDevice.fks.Add("IdDevice", this.IdDevice);
                }
                return this._DeviceLogCollectionByIdDevice;
            }
            
            set
            {
                // Only null can be assigned, and any other value throws. The property can be
                // cleared but never replaced.
                if(value != null)                
                    throw new Exception("'value' Must be null");

                // Clearing drops the post-save registration and the cache, so the next read builds
                // and loads the collection again.
                if(this._DeviceLogCollectionByIdDevice != null)
                {
                    this.RemovePostSave("DeviceLogCollectionByIdDevice");
                    this._DeviceLogCollectionByIdDevice = null;
                }
            } 
        }
        #endregion

        #region Prefetch

        /// <summary>
        /// Prefetch description for Manifest rows that point at this device through a single
        /// IdDevice column.
        /// </summary>
        public static esPrefetchMap Prefetch_ManifestCollectionByIdDevice
        {
            get
            {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = ManifestCollectionByIdDevice_Delegate;
                map.PropertyName = "ManifestCollectionByIdDevice";
                map.MyColumnName = "IdDevice";
                map.ParentColumnName = "IdDevice";
                map.IsMultiPartKey = false;
                return map;
            }
        }

        /// <summary>
        /// Adds a Manifest-to-Device hop to the prefetch chain, with the same alias, root and join
        /// handling as the DeviceLog delegate above.
        /// </summary>
        static private void ManifestCollectionByIdDevice_Delegate(esPrefetchParameters data)
        {
            DeviceQuery parent = new DeviceQuery(data.NextAlias());
            ManifestQuery me = data.You != null ? data.You as ManifestQuery : new ManifestQuery(data.NextAlias());

            if (data.Root == null)
            {
                data.Root = me;
            }

            data.Root.InnerJoin(parent).On(parent.IdDevice == me.IdDevice);
            data.You = parent;
        }


        /// <summary>
        /// Represents the collection of Manifest for ManifestCollectionByIdDevice	This is a one to many relationship.
        /// </summary>
        [XmlIgnore()]
        public ManifestCollection ManifestCollectionByIdDevice
        {
            // Lazily builds, routes and loads the Manifest children for this IdDevice on first
            // read. It registers them for saving after this row and reuses the cached collection
            // afterwards.
            get
            {
                if(this._ManifestCollectionByIdDevice == null)
                {
                    this._ManifestCollectionByIdDevice = new  ManifestCollection();
                    this._ManifestCollectionByIdDevice.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Device", "CollLoad");
                    this.SetPostSave("ManifestCollectionByIdDevice", this._ManifestCollectionByIdDevice);
                    object obj = this.IdDevice;
                    // The query's connection is set separately from the collection's, so the Load
                    // below uses the same "CollLoad" routing.
                    this._ManifestCollectionByIdDevice.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Device", "CollLoad");                    
                    if(!this.es.IsLazyLoadDisabled)
                    {
                        this._ManifestCollectionByIdDevice.Query.Where(this._ManifestCollectionByIdDevice.Query.IdDevice == this.IdDevice);
                        this._ManifestCollectionByIdDevice.Query.Load();
                    }

                    // Pairs the IdDevice foreign key with this row's key so Manifest rows in the
                    // collection link back to this device.
                    this._ManifestCollectionByIdDevice.fks.Add("IdDevice", this.IdDevice);
                }
                return this._ManifestCollectionByIdDevice;
            }
            
            set
            {
                // Assigning anything but null throws; null clears the cache and the post-save
                // registration.
                if(value != null)                
                    throw new Exception("'value' Must be null");

                if(this._ManifestCollectionByIdDevice != null)
                {
                    this.RemovePostSave("ManifestCollectionByIdDevice");
                    this._ManifestCollectionByIdDevice = null;
                }
            } 
        }
        #endregion

        #region Prefetch

        /// <summary>
        /// Prefetch description for ScanEvent rows linked to this device by IdDevice, with a
        /// single-column key.
        /// </summary>
        public static esPrefetchMap Prefetch_ScanEventCollectionByIdDevice
        {
            get
            {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = ScanEventCollectionByIdDevice_Delegate;
                map.PropertyName = "ScanEventCollectionByIdDevice";
                map.MyColumnName = "IdDevice";
                map.ParentColumnName = "IdDevice";
                map.IsMultiPartKey = false;
                return map;
            }
        }

        /// <summary>
        /// Adds a ScanEvent-to-Device hop to a prefetch chain: it reuses or creates the child
        /// query, fixes the root on the first call, and joins on IdDevice.
        /// </summary>
        static private void ScanEventCollectionByIdDevice_Delegate(esPrefetchParameters data)
        {
            DeviceQuery parent = new DeviceQuery(data.NextAlias());
            ScanEventQuery me = data.You != null ? data.You as ScanEventQuery : new ScanEventQuery(data.NextAlias());

            if (data.Root == null)
            {
                data.Root = me;
            }

            data.Root.InnerJoin(parent).On(parent.IdDevice == me.IdDevice);
            data.You = parent;
        }


        /// <summary>
        /// Represents the collection of ScanEvent for ScanEventCollectionByIdDevice	This is a one to many relationship.
        /// </summary>
        [XmlIgnore()]
        public ScanEventCollection ScanEventCollectionByIdDevice
        {
            // Lazily creates the ScanEvent collection on first access and points it at the group's
            // "CollLoad" connection. Unless lazy loading is off, it loads the scan events whose
            // IdDevice matches.
            get
            {
                if(this._ScanEventCollectionByIdDevice == null)
                {
                    this._ScanEventCollectionByIdDevice = new  ScanEventCollection();
                    this._ScanEventCollectionByIdDevice.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Device", "CollLoad");
                    this.SetPostSave("ScanEventCollectionByIdDevice", this._ScanEventCollectionByIdDevice);
                    object obj = this.IdDevice;
                    this._ScanEventCollectionByIdDevice.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Device", "CollLoad");                    
                    if(!this.es.IsLazyLoadDisabled)
                    {
                        this._ScanEventCollectionByIdDevice.Query.Where(this._ScanEventCollectionByIdDevice.Query.IdDevice == this.IdDevice);
                        this._ScanEventCollectionByIdDevice.Query.Load();
                    }

                    // Registers IdDevice as the collection's foreign key with this row's current
                    // key value.
                    this._ScanEventCollectionByIdDevice.fks.Add("IdDevice", this.IdDevice);
                }
                return this._ScanEventCollectionByIdDevice;
            }
            
            set
            {
                // Only null is accepted here, and it detaches the cached collection and its
                // post-save hook.
                if(value != null)                
                    throw new Exception("'value' Must be null");

                if(this._ScanEventCollectionByIdDevice != null)
                {
                    this.RemovePostSave("ScanEventCollectionByIdDevice");
                    this._ScanEventCollectionByIdDevice = null;
                }
            } 
        }
        #endregion

        /// <summary>
        /// Maps a prefetch property name to its collection by reading the matching property, which
        /// creates the collection on first use and may lazily load it. A name that matches none of
        /// the three cases returns null.
        /// </summary>
        protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
        {
            esEntityCollectionBase coll = null;
            switch (name)
            {
                case "DeviceLogCollectionByIdDevice":
                    coll = this.DeviceLogCollectionByIdDevice;
                    break;
                case "ManifestCollectionByIdDevice":
                    coll = this.ManifestCollectionByIdDevice;
                    break;
                case "ScanEventCollectionByIdDevice":
                    coll = this.ScanEventCollectionByIdDevice;
                    break;
            }
            return coll;
        }

        /// <summary>
        /// Describes the three child collections, each with an empty prototype item, so
        /// hierarchical binding can find the child properties and their item types.
        /// </summary>
        protected override List<esPropertyDescriptor> GetHierarchicalProperties()
        {
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
            props.Add(new esPropertyDescriptor(this, "DeviceLogCollectionByIdDevice", typeof(DeviceLogCollection), new DeviceLog()));
            props.Add(new esPropertyDescriptor(this, "ManifestCollectionByIdDevice", typeof(ManifestCollection), new Manifest()));
            props.Add(new esPropertyDescriptor(this, "ScanEventCollectionByIdDevice", typeof(ScanEventCollection), new ScanEvent()));
            return props;
        }
        #endregion

        #region ApplyPostSaveKeys
        /// <summary>
        /// Runs after this Device has been saved. It writes the row's IdDevice into every child
        /// that is still an insert, so new children point at a key that now exists. Only
        /// collections that were read at least once (non-null fields) are visited, and rows already
        /// stored keep their IdDevice. Example: a new device saved as 57 with two added DeviceLog
        /// rows gives both rows IdDevice 57 before they are saved.
        /// </summary>
        protected override void ApplyPostSaveKeys()
        {
            if (this._DeviceLogCollectionByIdDevice != null)
            {
                foreach(DeviceLog obj in this._DeviceLogCollectionByIdDevice)
                {
                    // Checking IsAdded leaves rows that are already stored untouched.
                    if(obj.es.IsAdded)
                    {
                        obj.IdDevice = this.IdDevice;
                    }
                }
            }
            if (this._ManifestCollectionByIdDevice != null)
            {
                foreach(Manifest obj in this._ManifestCollectionByIdDevice)
                {
                    if(obj.es.IsAdded)
                    {
                        obj.IdDevice = this.IdDevice;
                    }
                }
            }
            if (this._ScanEventCollectionByIdDevice != null)
            {
                foreach(ScanEvent obj in this._ScanEventCollectionByIdDevice)
                {
                    if(obj.es.IsAdded)
                    {
                        obj.IdDevice = this.IdDevice;
                    }
                }
            }
        }
        #endregion
    }
}
