/*
 * Extends the ScanEvent entity with save logic that copies each insert or update into other
 * database groups, records per-column change logs and times each save. Save picks the connection
 * for the forced group and builds a copy for each extra group that SessionData returns when the
 * row is new or modified. It logs changes while the row is still Modified, saves itself, then
 * saves the copies, handing down the key an insert generated. Copies carry
 * lookForOtherTablesToSave set to false, so their own Save goes straight to base.Save. The
 * remaining members wire up EntitySpaces relations: lazily loaded ExportScan and ManifestScanEvent
 * children keyed by IdScanEvent, lazily loaded parent Consignment and Device, prefetch maps, and
 * the pre- and post-save hooks that copy keys between related rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;





namespace BusinessObjects
{
	/// <summary>
	/// Serializable entity for one scan row; the XmlType attribute fixes the XML element name, and
	/// DebuggerDisplay shows the Debug property when the object is inspected in the debugger.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("ScanEvent")]
	public class ScanEvent : esScanEvent
	{

        #region ExportRESTService column values
		/// <summary>
		/// Cache for the child ExportScan rows whose IdScanEvent matches this row; it is created on
		/// first read of ExportScanCollectionByIdScanEvent and dropped by setting that property to
		/// null.
		/// </summary>
		private ExportScanCollection _ExportScanCollectionByIdScanEvent;
		#endregion

		#region ImportSDK column values
		/// <summary>
		/// Cache for the child ManifestScanEvent rows whose IdScanEvent matches this row, with the
		/// same lifetime rules as the ExportScan cache above.
		/// </summary>
		private ManifestScanEventCollection _ManifestScanEventCollectionByIdScanEvent;
		#endregion
		/// <summary>
		/// When true, Save looks up other database groups, builds copies for them, and writes
		/// change and performance logs. Copies built by Save set it to false, so saving a copy is a
		/// plain base.Save that does not look up further groups.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		/// <summary>
		/// No setup of its own; column values, row state and database group are set afterwards by
		/// the caller, by loading, or by Save when it builds copies.
		/// </summary>
		public ScanEvent()
		{
		
		}

		/// <summary>
		/// RootHidden lets the debugger show the entries of the base view directly instead of a
		/// wrapper node; the getter adds nothing to the base implementation.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		/// <summary>
		/// Returns a new ScanEvent, so code that works through esEntity gets this subclass with its
		/// Save override rather than a bare base entity.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new ScanEvent();
		}

        /// <summary>
        /// Creates a new T and copies every current column except those whose lower-case name
        /// starts with "id". IdScanEvent, IdDevice, IdUser, IdClient and IdConsignment therefore
        /// stay unset on the clone, while ScanEventIdFileLocation and ScanAgentIdClient are copied
        /// because "Id" appears only later in their names. Save relies on this to build a copy
        /// whose primary key it assigns itself.
        /// </summary>
        public override T Clone<T>()
        {
            // Activator needs a public parameterless constructor on T, which ScanEvent provides.
            T clone = Activator.CreateInstance<T>();
            foreach (String col in base.GetCurrentListOfColumns())
            {
                // ToLower makes the prefix test ignore case, so "IdUser" and "idUser" are skipped
                // alike.
                if (!col.ToLower().StartsWith("id"))
                {
                    object val = GetColumn(col);
                    clone.SetColumn(col, val);
                }
            }
            return clone;
        }

        /// <summary>
        /// Copies the same non-id columns onto an entity that already exists instead of a new one.
        /// Save uses it to overwrite a row loaded from another database group with this row's
        /// values while leaving that row's id columns untouched.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (String col in base.GetCurrentListOfColumns())
            {
                if (!col.ToLower().StartsWith("id"))
                {
                    object val = GetColumn(col);
                    entity.SetColumn(col, val);
                }
            }
        }

        /// <summary>
        /// Saves this row and, when lookForOtherTablesToSave is set, the matching row in each other
        /// database group. The steps run in a fixed order: build copies, log changes, base.Save,
        /// pass the change log on, record timing, then save the copies.
        /// </summary>
        public override void Save()
        {
            // Sends this save to the SQL1 connection chosen for the forced database group, the
            // table name and the "Save" operation. It must be set before base.Save runs, and it is
            // set on the replica path as well.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScanEvent", "Save");

            bool isNew = RowState ==
                         EntitySpaces.Interfaces.esDataRowState.Added; // We need to know this before saving as the next set of methods will set that status as UnChanged
            // Copies for other database groups. They are saved only after this row, so that an
            // inserted row's generated IdScanEvent can be copied onto them first.
            List<ScanEvent> otherGroupTablesToSave = new List<ScanEvent>();

            if (this.lookForOtherTablesToSave)
            {
                // Asks SessionData which further database groups must hold the same ScanEvent row.
                // An empty result means the loop adds nothing and only this row is saved and
                // logged.
                var alsOtherGroups = SessionData.IfCommonSavetoOtherGroupNumbers("ScanEvent", forceDatabaseGroup);
                // A Deleted or Unchanged row matches neither branch, so no copies are made for it
                // even when other groups are returned.
                foreach (int iDataBaseGroup in alsOtherGroups)
                {
                    // For an update, the copy should match an existing row in the other group, so
                    // that row is first loaded there by the shared primary key.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        // A fresh instance is pointed at the other group before loading, so the
                        // load reads from that group's connection.
                        ScanEvent otherDBTable = new ScanEvent();
                        otherDBTable.ForceDataBaseGroup(iDataBaseGroup);
                        if (!otherDBTable.LoadByPrimaryKey(this.IdScanEvent))
                        {
                            // If the other group has no such row, a clone is turned into an insert
                            // that carries the same IdScanEvent. Group 0 is left out of this step,
                            // so for it the unloaded fresh instance is kept and still receives the
                            // copied columns below.
                            if (iDataBaseGroup != 0)
                            {
                                otherDBTable = this.Clone<ScanEvent>();
                                otherDBTable.IdScanEvent = this.IdScanEvent;
                                // Switching off auto-increment on the copy's key column metadata
                                // makes its insert use the assigned IdScanEvent instead of a
                                // generated one.
                                otherDBTable.Meta.Columns.FindByColumnName("IdScanEvent").IsAutoIncrement = false;
                                otherDBTable.ForceDataBaseGroup(iDataBaseGroup);
                                // The copy is flagged Added so its save inserts into the other
                                // group rather than attempting an update of a row that is not
                                // there.
                                otherDBTable.RowState = esDataRowState.Added;
                            }
                        }
                        // Marks the copy as a replica, so its own Save takes the plain base.Save
                        // branch and does not look up further groups.
                        otherDBTable.lookForOtherTablesToSave = false;
                        // Overwrites the loaded or cloned copy with this row's current non-id
                        // values, so both groups end up holding the same data.
                        this.Clone(otherDBTable);
                        otherGroupTablesToSave.Add(otherDBTable);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // For an insert, the copy is a clone without IdScanEvent; its key is
                        // filled in further down, after this row's insert has produced one.
                        ScanEvent otherDBTable = this.Clone<ScanEvent>();
                        // Each copy is bound to its own group before it is queued, so the later
                        // Save writes to that group's database.
                        otherDBTable.ForceDataBaseGroup(iDataBaseGroup);
                        otherDBTable.lookForOtherTablesToSave = false;
                        otherGroupTablesToSave.Add(otherDBTable);
                    }
                }
            }
            else
            {
                // Replica path, used by copies built in another Save: a plain save with no change
                // log, no performance entry and no further replication.
                base.Save();
                return;
            }

            // Start time of the performance entry; the measured span covers change logging, the
            // save itself and passing the change log to DataLog.
            DateTime startLogTime = DateTime.UtcNow;
            var changeLogsList = new List<LoggingBase>();
            // Must run before base.Save. LogChanges acts only while RowState is Modified and reads
            // the original column values, and the save leaves the row Unchanged.
            this.LogChanges(changeLogsList);
            this.SetSearchText();
            // Writes this row; for an insert, this is where IdScanEvent receives its generated
            // value.
            base.Save();
            
            // DataLog is called only when at least one compared column changed, so an insert, a
            // delete or an update touching no logged column sends nothing.
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            DateTime endLogTime = DateTime.UtcNow;
            // Records the elapsed time together with the SQL text last run by this entity's query
            // object, counted as one row.
            ScanEvent.LogDatabasePerformance(startLogTime, endLogTime, QueryTypes.Save, rowCount: 1, queryStr: ((esDynamicQuerySerializable)this.Query).es.LastQuery);
            
            // Copies are saved one at a time after this row. An exception from one copy ends the
            // loop, leaving this row and the copies before it already saved.
            foreach (ScanEvent otherDBTable in otherGroupTablesToSave)
            {
                // isNew was captured before base.Save, because by this point the row is no longer
                // in the Added state.
                if (isNew)
                {
                    // This row's new key is set on the copy, and auto-increment is switched off on
                    // the copy's metadata, so the copy is inserted under the same IdScanEvent in
                    // its own group.
                    otherDBTable.IdScanEvent = this.IdScanEvent;
                    otherDBTable.Meta.Columns.FindByColumnName("IdScanEvent").IsAutoIncrement = false;
                }
                // Because the copy's lookForOtherTablesToSave is false, this call takes the early
                // base.Save branch of the copy's own Save.
                otherDBTable.Save();
            }
        }

        internal void SetSearchText()
        {
            if ((this.RowState != EntitySpaces.Interfaces.esDataRowState.Added
                && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)) return;

            string searchText = string.Empty;
        }

        #region DataChangeLogs
        /// <summary>
        /// Maps a ScanEvent column name to the full name of its CLR type, the same strings
        /// LogChanges passes as DataType. Matching is exact and case-sensitive, so "ScanDate" gives
        /// "System.DateTime" while "scandate" falls to the default.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdScanEvent": return "System.Int64";
                case "IdDevice": return "System.Int64";
                case "ScanDate": return "System.DateTime";
                case "ScanValue": return "System.String";
                case "ScanStatus": return "System.String";
                case "IdUser": return "System.Int64";
                case "IdClient": return "System.Int64";
                case "IdConsignment": return "System.Int64";
                case "ScanType": return "System.String";
                case "ScanEventCreatedDate": return "System.DateTime";
                case "ScanIndexFound": return "System.Int32";
                case "ScanPostcodeFound": return "System.String";
                case "ScanLocation": return "System.String";
                case "ScanEventUnknownExportCheck1Complete": return "System.Boolean";
                case "ScanEventUnknownExportCheck2Complete": return "System.Boolean";
                case "ScanEventUnknownExportCheck3Complete": return "System.Boolean";
                case "ScanEventUnknownExportCheck4Complete": return "System.Boolean";
                case "ScanEventReplicateStatus": return "System.Int32";
                case "ScanEventByUsername": return "System.String";
                case "ScanEventLocation2": return "System.String";
                case "IdVehicle": return "System.Int64";
                case "VehicleName": return "System.String";
                case "ScanEventTag": return "System.String";
                case "ScanDateIdTimeZone": return "System.Int64";
                case "ScanEventInternalImport": return "System.Boolean";
                case "ScanEventUserComment": return "System.String";
                case "ScanEventIdFileLocation": return "System.Int64";
                case "ScanEventWeightCheckDescription": return "System.String";
                case "ScanEventWeightCheckLength": return "System.Decimal";
                case "ScanEventWeightCheckWidth": return "System.Decimal";
                case "ScanEventWeightCheckHeight": return "System.Decimal";
                case "ScanEventWeightCheckUom": return "System.String";
                case "ScanEventLengthCheckUom": return "System.String";
                case "ScanEventEquipmentJson": return "System.String";
                case "ScanEventWeight": return "System.Int32";
                case "ScanEventIdImportRule": return "System.Int64";
                case "ScanEventApiImportTag": return "System.String";
                case "ScanEventQrCode": return "System.String";
                case "ScanAgentIdClient": return "System.Int64";
                case "IdConsignmentItem": return "System.Int64";
                case "IdConsignmentRowSummary": return "System.Int64";
                case "ScanBinLocation": return "System.String";
                // Any unknown name yields an empty string rather than an exception.
                default: return "";
            }
        }

        /// <summary>
        /// Appends one DataChangeLogger to changeLogsList for each compared column whose original
        /// and current values differ, and only while RowState is Modified; added, deleted and
        /// unchanged rows add nothing. Each block reads the original value, takes the current value
        /// as text from the str accessor, and compares the two as strings. A column is skipped when
        /// either side is null, so a change to or from null is not recorded. IdScanEvent,
        /// ScanStatus, IdConsignment, ScanIndexFound and ScanEventReplicateStatus have no block and
        /// never produce entries.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                // Working variables shared by every column block below; each block overwrites all
                // four before its comparison.
                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string extraInfo = string.Empty;

                // For example, an original IdDevice of 5 and a current text of "7" give "5" !=
                // "7", so an entry with OldValue "5", NewValue "7" and DataType System.Int64 is
                // added.
                originalValue = this.GetOriginalColumnValue("IdDevice");
                currentValue = this.str.IdDevice;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "IdDevice",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                // DateTime columns are first compared by their text. When that differs, both sides
                // are logged as Ticks counts instead of formatted text, so a change of one second
                // shows up as values 10,000,000 apart.
                originalValue = this.GetOriginalColumnValue("ScanDate");
                currentValue = this.str.ScanDate;
                dataType = "System.DateTime";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                    {
                        string originalValueStr = Convert.ToString(originalValue);
                        if (originalValue is DateTime)
                        {
                            originalValueStr = ((DateTime)originalValue).Ticks.ToString();
                            // The current side is taken from the ScanDate property itself, so both
                            // sides are written in the same Ticks form.
                            currentValue = this.ScanDate.Ticks.ToString();
                        }                         
                        
                        this.AddChangeLog(originalValueStr,
                                          currentValue,
                                          "ScanDate",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                    }
                // Text comparison with != is ordinal and case-sensitive, so a change in letter
                // case alone is logged as a change of ScanValue.
                originalValue = this.GetOriginalColumnValue("ScanValue");
                currentValue = this.str.ScanValue;
                dataType = "System.String";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanValue",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                // Id columns are compared as their decimal text; identical numbers always produce
                // identical strings, so only a real change of the referenced id is logged.
                originalValue = this.GetOriginalColumnValue("IdUser");
                currentValue = this.str.IdUser;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "IdUser",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                originalValue = this.GetOriginalColumnValue("IdClient");
                currentValue = this.str.IdClient;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "IdClient",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                originalValue = this.GetOriginalColumnValue("ScanType");
                currentValue = this.str.ScanType;
                dataType = "System.String";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanType",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                // Same Ticks handling as ScanDate, applied to the nullable ScanEventCreatedDate.
                originalValue = this.GetOriginalColumnValue("ScanEventCreatedDate");
                currentValue = this.str.ScanEventCreatedDate;
                dataType = "System.DateTime";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                    {
                        string originalValueStr = Convert.ToString(originalValue);
                        if (originalValue is DateTime)
                        {
                            originalValueStr = ((DateTime)originalValue).Ticks.ToString();
                            // If the nullable property holds no value at this point, the current
                            // side is written as "0" ticks.
                            currentValue = (ScanEventCreatedDate == null ? "0" : ScanEventCreatedDate.Value.Ticks.ToString());
                        }
                        
                        this.AddChangeLog(originalValueStr,
                                          currentValue,
                                          "ScanEventCreatedDate",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                    }
                originalValue = this.GetOriginalColumnValue("ScanPostcodeFound");
                currentValue = this.str.ScanPostcodeFound;
                dataType = "System.String";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanPostcodeFound",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                // Location text is compared in full, so any edit, including trailing spaces,
                // produces an entry holding the whole old and new text.
                originalValue = this.GetOriginalColumnValue("ScanLocation");
                currentValue = this.str.ScanLocation;
                dataType = "System.String";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanLocation",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                // The four export check flags follow the same string comparison, and their entries
                // carry System.Boolean as DataType.
                originalValue = this.GetOriginalColumnValue("ScanEventUnknownExportCheck1Complete");
                currentValue = this.str.ScanEventUnknownExportCheck1Complete;
               dataType = "System.Boolean";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanEventUnknownExportCheck1Complete",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                originalValue = this.GetOriginalColumnValue("ScanEventUnknownExportCheck2Complete");
                currentValue = this.str.ScanEventUnknownExportCheck2Complete;
               dataType = "System.Boolean";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanEventUnknownExportCheck2Complete",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                originalValue = this.GetOriginalColumnValue("ScanEventUnknownExportCheck3Complete");
                currentValue = this.str.ScanEventUnknownExportCheck3Complete;
               dataType = "System.Boolean";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanEventUnknownExportCheck3Complete",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                originalValue = this.GetOriginalColumnValue("ScanEventUnknownExportCheck4Complete");
                currentValue = this.str.ScanEventUnknownExportCheck4Complete;
               dataType = "System.Boolean";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanEventUnknownExportCheck4Complete",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                // The user name is logged like any other text column; the entry records only the
                // changed value, not who made the change.
                originalValue = this.GetOriginalColumnValue("ScanEventByUsername");
                currentValue = this.str.ScanEventByUsername;
                dataType = "System.String";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanEventByUsername",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                originalValue = this.GetOriginalColumnValue("ScanEventLocation2");
                currentValue = this.str.ScanEventLocation2;
                dataType = "System.String";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanEventLocation2",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                originalValue = this.GetOriginalColumnValue("IdVehicle");
                currentValue = this.str.IdVehicle;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "IdVehicle",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                originalValue = this.GetOriginalColumnValue("VehicleName");
                currentValue = this.str.VehicleName;
                dataType = "System.String";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "VehicleName",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                originalValue = this.GetOriginalColumnValue("ScanEventTag");
                currentValue = this.str.ScanEventTag;
                dataType = "System.String";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanEventTag",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                // The time zone id travels with ScanDate but is compared on its own, so changing
                // only the zone produces one entry for this column alone.
                originalValue = this.GetOriginalColumnValue("ScanDateIdTimeZone");
                currentValue = this.str.ScanDateIdTimeZone;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanDateIdTimeZone",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                originalValue = this.GetOriginalColumnValue("ScanEventInternalImport");
                currentValue = this.str.ScanEventInternalImport;
                dataType = "System.Boolean";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanEventInternalImport",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                // Free-text comment; the comparison is ordinal, so a change of letter case or
                // spacing alone is logged with the full old and new text.
                originalValue = this.GetOriginalColumnValue("ScanEventUserComment");
                currentValue = this.str.ScanEventUserComment;
                dataType = "System.String";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanEventUserComment",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                originalValue = this.GetOriginalColumnValue("ScanEventIdFileLocation");
                currentValue = this.str.ScanEventIdFileLocation;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanEventIdFileLocation",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                originalValue = this.GetOriginalColumnValue("ScanEventWeightCheckDescription");
                currentValue = this.str.ScanEventWeightCheckDescription;
                dataType = "System.String";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanEventWeightCheckDescription",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                // The three weight-check measurements are compared as text and labelled
                // System.Decimal; each changed dimension gives its own entry.
                originalValue = this.GetOriginalColumnValue("ScanEventWeightCheckLength");
                currentValue = this.str.ScanEventWeightCheckLength;
                dataType = "System.Decimal";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanEventWeightCheckLength",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                originalValue = this.GetOriginalColumnValue("ScanEventWeightCheckWidth");
                currentValue = this.str.ScanEventWeightCheckWidth;
                dataType = "System.Decimal";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanEventWeightCheckWidth",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                originalValue = this.GetOriginalColumnValue("ScanEventWeightCheckHeight");
                currentValue = this.str.ScanEventWeightCheckHeight;
                dataType = "System.Decimal";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanEventWeightCheckHeight",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                originalValue = this.GetOriginalColumnValue("ScanEventWeightCheckUom");
                currentValue = this.str.ScanEventWeightCheckUom;
                dataType = "System.String";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanEventWeightCheckUom",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                originalValue = this.GetOriginalColumnValue("ScanEventLengthCheckUom");
                currentValue = this.str.ScanEventLengthCheckUom;
                dataType = "System.String";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanEventLengthCheckUom",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                // The equipment JSON is compared as a whole string, so any difference in its text,
                // including whitespace or key order, counts as a change and both full documents go
                // into the entry.
                originalValue = this.GetOriginalColumnValue("ScanEventEquipmentJson");
                currentValue = this.str.ScanEventEquipmentJson;
                dataType = "System.String";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanEventEquipmentJson",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                // ScanEventWeight is an integer column, labelled System.Int32 in its entry.
                originalValue = this.GetOriginalColumnValue("ScanEventWeight");
                currentValue = this.str.ScanEventWeight;
                dataType = "System.Int32";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanEventWeight",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                originalValue = this.GetOriginalColumnValue("ScanEventIdImportRule");
                currentValue = this.str.ScanEventIdImportRule;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanEventIdImportRule",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                originalValue = this.GetOriginalColumnValue("ScanEventApiImportTag");
                currentValue = this.str.ScanEventApiImportTag;
                dataType = "System.String";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanEventApiImportTag",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                originalValue = this.GetOriginalColumnValue("ScanEventQrCode");
                currentValue = this.str.ScanEventQrCode;
                dataType = "System.String";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanEventQrCode",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                originalValue = this.GetOriginalColumnValue("ScanAgentIdClient");
                currentValue = this.str.ScanAgentIdClient;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanAgentIdClient",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                originalValue = this.GetOriginalColumnValue("IdConsignmentItem");
                currentValue = this.str.IdConsignmentItem;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "IdConsignmentItem",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                originalValue = this.GetOriginalColumnValue("IdConsignmentRowSummary");
                currentValue = this.str.IdConsignmentRowSummary;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "IdConsignmentRowSummary",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
                // Last compared column; no comparisons follow after ScanBinLocation.
                originalValue = this.GetOriginalColumnValue("ScanBinLocation");
                currentValue = this.str.ScanBinLocation;
                dataType = "System.String";
                extraInfo = string.Empty;
                if (originalValue is not null && currentValue is not null)
                    if (originalValue.ToString() != currentValue)
                        this.AddChangeLog(Convert.ToString(originalValue),
                                          currentValue,
                                          "ScanBinLocation",
                                          "",
                                          dataType,
                                          extraInfo,
                                          "",
                                          "",
                                          "",
                                          "",
                                          changeLogsList,
                                          false);
            }
        }

        /// <summary>
        /// Builds one DataChangeLogger for this row's IdScanEvent under the data set name
        /// "ScanEvent" and appends it to the list; nothing is written here. Save hands the filled
        /// list to DataLog.ProcessLog once the row has been saved. DisplayFieldName comes from
        /// overrideColumnName, for which every caller here passes an empty string, and every caller
        /// passes false for hiddenDataChange.
        /// </summary>
        private void AddChangeLog(string orginalValue,
                                  string currentValue,
                                  string columnName,
                                  string overrideColumnName,
                                  string dataType,
                                  string dataTypeExtraInfo,
                                  string enumName,
                                  string lookupRefFormula,
                                  string lookupForeignKeyFormula,
                                  string extraInfo,
                                  List<LoggingBase> changeLogsList,
                                  bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger
            {
                Id = this.IdScanEvent,
                DataSetname = "ScanEvent",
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
        #endregion

        #region Database Performance
        /// <summary>
        /// Sends a timing entry for a ScanEvent query to DataLog, but only while the performance
        /// logger is switched on. Any exception thrown inside this method, whether from building
        /// the entry or from DataLog, is caught and dropped, so a logging failure here does not
        /// reach the calling save.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;
                // A null or empty query text is replaced by an empty string before the entry is
                // built.
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                
                DataLog.ProcessLog(new DatabasePerformanceLogger(dataSetName: "ScanEvent",
                                                                startTime: startQuery,
                                                                endTime: endQuery,
                                                                queryStr: queryStr,
                                                                rowCount: rowCount,
                                                                queryType: queryType));
            }
            catch
            {

            }
		}
        #endregion

		#region Stored Procedures
		/// <summary>
		/// Deletes a row by key without loading it. AcceptChanges makes the bare entity look like
		/// an existing, unchanged row, MarkAsDeleted then flags it, and Save issues the delete. The
		/// call goes through the Save override, which builds no copies and logs no column changes
		/// for a Deleted row, so only the current database group is touched.
		/// </summary>
		public static void Delete(Int64 idScanEvent)
		{
			// Only the key is set; no other column needs a value for a delete by primary key.
			var obj = new ScanEvent();
			obj.IdScanEvent = idScanEvent;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// Same steps as the one-argument overload, except that the final save passes the given
		/// esSqlAccessType to that Save overload.
		/// </summary>
		public static void Delete(Int64 idScanEvent, esSqlAccessType sqlAccessType)
		{
			var obj = new ScanEvent();
			obj.IdScanEvent = idScanEvent;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}
		#endregion

		#region Prefetch Home methods

		/// <summary>
		/// Describes the ExportScan child relation for EntitySpaces prefetching: the property to
		/// fill, IdScanEvent as the key column on both sides, and the delegate that builds the
		/// join. A new map is built on each read.
		/// </summary>
		public static esPrefetchMap Prefetch_ExportScanCollectionByIdScanEvent
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = ExportScanCollectionByIdScanEvent_Delegate;
				map.PropertyName = "ExportScanCollectionByIdScanEvent";
				map.MyColumnName = "IdScanEvent";
				map.ParentColumnName = "IdScanEvent";
				// A single-column key, so the framework matches parent and child rows on
				// IdScanEvent alone.
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Adds one join step to a prefetch chain. If no earlier step left a query in data.You, a
		/// new ExportScanQuery starts the chain and becomes data.Root. The root is then
		/// inner-joined to a fresh ScanEvent query on IdScanEvent, and that ScanEvent query is left
		/// in data.You for the next step to join onto. NextAlias gives each query in the chain a
		/// separate alias.
		/// </summary>
		private static void ExportScanCollectionByIdScanEvent_Delegate(esPrefetchParameters data)
		{
            BusinessObjects.ScanEventQuery r = new BusinessObjects.ScanEventQuery(data.NextAlias());
            BusinessObjects.ExportScanQuery o = (data.You is null ? new BusinessObjects.ExportScanQuery(data.NextAlias()) : data.You as BusinessObjects.ExportScanQuery);

            if (data.Root is null)
                data.Root = o;

            data.Root.InnerJoin(r).On(r.IdScanEvent == o.IdScanEvent);
            data.You = r;
		}

		[System.Xml.Serialization.XmlIgnore]
		public ExportScanCollection ExportScanCollectionByIdScanEvent
		{
			// Loads the child ExportScan rows on first read, then returns the cached collection.
			// The collection and its query both get the SQL1 connection for this row's database
			// group with the "CollLoad" operation, and SetPostSave registers the collection so it
			// is saved after this row. When lazy loading is disabled, the collection stays empty
			// but is still cached and registered.
			get
			{
				if(this._ExportScanCollectionByIdScanEvent == null)
				{
					this._ExportScanCollectionByIdScanEvent = new ExportScanCollection();
					this._ExportScanCollectionByIdScanEvent.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScanEvent", "CollLoad");
					this.SetPostSave("ExportScanCollectionByIdScanEvent", this._ExportScanCollectionByIdScanEvent);
					this._ExportScanCollectionByIdScanEvent.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScanEvent", "CollLoad");
					if(!this.es.IsLazyLoadDisabled)
					{
						// Filters on the IdScanEvent held at first access; the cached collection
						// is not reloaded if the key changes later.
						this._ExportScanCollectionByIdScanEvent.Query.Where(this._ExportScanCollectionByIdScanEvent.Query.IdScanEvent == this.IdScanEvent);
						this._ExportScanCollectionByIdScanEvent.Query.Load();
					}
					
					// Auto hookup FK's
					this._ExportScanCollectionByIdScanEvent.fks.Add("IdScanEvent", this.IdScanEvent);
				}
				return this._ExportScanCollectionByIdScanEvent;
			}
			
			// Only null is accepted, as a way to drop the cached collection together with its
			// post-save registration; the next read builds and loads a fresh one. Any other value
			// throws.
			set
			{
				if (value is not null) throw new Exception("'value' Must be null");
				if(this._ExportScanCollectionByIdScanEvent != null) 
				{ 
					this.RemovePostSave("ExportScanCollectionByIdScanEvent");
					this._ExportScanCollectionByIdScanEvent = null;
				}
			}  
		}
		#endregion
		

		#region Prefetch Home methods

		/// <summary>
		/// Same map shape as the ExportScan relation, for the ManifestScanEvent children, joined on
		/// IdScanEvent on both sides.
		/// </summary>
		public static esPrefetchMap Prefetch_ManifestScanEventCollectionByIdScanEvent
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = ManifestScanEventCollectionByIdScanEvent_Delegate;
				map.PropertyName = "ManifestScanEventCollectionByIdScanEvent";
				map.MyColumnName = "IdScanEvent";
				map.ParentColumnName = "IdScanEvent";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Same chaining as the ExportScan delegate: it starts with a ManifestScanEventQuery when
		/// no earlier step exists, joins it to a new ScanEvent query on IdScanEvent, and leaves
		/// that query in data.You.
		/// </summary>
		private static void ManifestScanEventCollectionByIdScanEvent_Delegate(esPrefetchParameters data)
		{
            BusinessObjects.ScanEventQuery r = new BusinessObjects.ScanEventQuery(data.NextAlias());
            BusinessObjects.ManifestScanEventQuery o = (data.You is null ? new BusinessObjects.ManifestScanEventQuery(data.NextAlias()) : data.You as BusinessObjects.ManifestScanEventQuery);

            if (data.Root is null)
                data.Root = o;

            data.Root.InnerJoin(r).On(r.IdScanEvent == o.IdScanEvent);
            data.You = r;
		}

		[System.Xml.Serialization.XmlIgnore]
		public ManifestScanEventCollection ManifestScanEventCollectionByIdScanEvent
		{
			// Lazily builds, connects, registers for post-save and, unless lazy loading is off,
			// loads the ManifestScanEvent rows for this IdScanEvent, exactly as the ExportScan
			// property does.
			get
			{
				if(this._ManifestScanEventCollectionByIdScanEvent == null)
				{
					this._ManifestScanEventCollectionByIdScanEvent = new ManifestScanEventCollection();
					this._ManifestScanEventCollectionByIdScanEvent.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScanEvent", "CollLoad");
					this.SetPostSave("ManifestScanEventCollectionByIdScanEvent", this._ManifestScanEventCollectionByIdScanEvent);
					this._ManifestScanEventCollectionByIdScanEvent.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScanEvent", "CollLoad");
					if(!this.es.IsLazyLoadDisabled)
					{
						this._ManifestScanEventCollectionByIdScanEvent.Query.Where(this._ManifestScanEventCollectionByIdScanEvent.Query.IdScanEvent == this.IdScanEvent);
						this._ManifestScanEventCollectionByIdScanEvent.Query.Load();
					}
					
					// Auto hookup FK's
					this._ManifestScanEventCollectionByIdScanEvent.fks.Add("IdScanEvent", this.IdScanEvent);
				}
				return this._ManifestScanEventCollectionByIdScanEvent;
			}
			
			// Null-only setter that clears the cache and its post-save registration; a non-null
			// value throws.
			set
			{
				if (value is not null) throw new Exception("'value' Must be null");
				if(this._ManifestScanEventCollectionByIdScanEvent != null) 
				{ 
					this.RemovePostSave("ManifestScanEventCollectionByIdScanEvent");
					this._ManifestScanEventCollectionByIdScanEvent = null;
				}
			}  
		}
		#endregion
		
		[System.Xml.Serialization.XmlIgnore]
		public Consignment UpToConsignmentByIdConsignment
		{
			// Parent Consignment referenced by IdConsignment. It returns null when lazy loading is
			// disabled, and also when nothing is cached and IdConsignment is null. Otherwise it
			// loads the parent once on the group's "CollLoad" connection and registers it with
			// SetPreSave, so the parent is saved before this row.
			get
			{
				if (this.es.IsLazyLoadDisabled) 
				{
					return null;
				}
				else
				{

					// Once cached, the parent is returned as is, even if IdConsignment has been
					// changed directly since.
					if(this._UpToConsignmentByIdConsignment == null
						&& IdConsignment != null					)
					{

						this._UpToConsignmentByIdConsignment = new Consignment();
						this._UpToConsignmentByIdConsignment.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScanEvent", "CollLoad");
						this.SetPreSave("UpToConsignmentByIdConsignment", this._UpToConsignmentByIdConsignment);
						this._UpToConsignmentByIdConsignment.Query.Where(this._UpToConsignmentByIdConsignment.Query.IdConsignment == this.IdConsignment);
						this._UpToConsignmentByIdConsignment.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScanEvent", "CollLoad");
						this._UpToConsignmentByIdConsignment.Query.Load();
					}

					return this._UpToConsignmentByIdConsignment;
				}
				
			}
			
			set
			{
				// The old pre-save registration is always removed first, so at most one
				// Consignment is registered, and it is added back only for a non-null value.
				this.RemovePreSave("UpToConsignmentByIdConsignment");
				

				if(value == null)
				{
					// Assigning null clears both the foreign key and the cached parent.
					this.IdConsignment = null;
					this._UpToConsignmentByIdConsignment = null;
				}
				else
				{
					// If the assigned parent is new, its key may not exist yet; ApplyPreSaveKeys
					// copies it again just before this row is saved.
					this.IdConsignment = value.IdConsignment;
					this._UpToConsignmentByIdConsignment = value;
					this.SetPreSave("UpToConsignmentByIdConsignment", this._UpToConsignmentByIdConsignment);
				}
				
			}
		}
		#region Prefetch Home methods

		[System.Xml.Serialization.XmlIgnore]
		public Device UpToDeviceByIdDevice
		{
			// Parent Device referenced by IdDevice, loaded lazily and registered for pre-save
			// under the same rules as UpToConsignmentByIdConsignment, including null when lazy
			// loading is disabled.
			get
			{
				if (this.es.IsLazyLoadDisabled) 
				{
					return null;
				}
				else
				{

					// A cached Device is returned even if IdDevice has changed since it was
					// loaded.
					if(this._UpToDeviceByIdDevice == null
						&& IdDevice != null					)
					{

						this._UpToDeviceByIdDevice = new Device();
						this._UpToDeviceByIdDevice.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScanEvent", "CollLoad");
						this.SetPreSave("UpToDeviceByIdDevice", this._UpToDeviceByIdDevice);
						this._UpToDeviceByIdDevice.Query.Where(this._UpToDeviceByIdDevice.Query.IdDevice == this.IdDevice);
						this._UpToDeviceByIdDevice.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScanEvent", "CollLoad");
						this._UpToDeviceByIdDevice.Query.Load();
					}

					return this._UpToDeviceByIdDevice;
				}
				
			}
			
			// Assigning a Device copies its IdDevice into this row and caches it, while assigning
			// null clears both; the registration is replaced each time.
			set
			{
				this.RemovePreSave("UpToDeviceByIdDevice");
				

				if(value == null)
				{
					this.IdDevice = null;
					this._UpToDeviceByIdDevice = null;
				}
				else
				{
					this.IdDevice = value.IdDevice;
					this._UpToDeviceByIdDevice = value;
					this.SetPreSave("UpToDeviceByIdDevice", this._UpToDeviceByIdDevice);
				}
				
			}
		}
		#endregion

		/// <summary>
		/// Returns the child collection named by a prefetch map's PropertyName. Reading the
		/// property creates the collection and, unless lazy loading is off, loads it. Names other
		/// than the two child relations give null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;
			switch (name)
			{
				case "ExportScanCollectionByIdScanEvent":
					coll = this.ExportScanCollectionByIdScanEvent;
					break;
				case "ManifestScanEventCollectionByIdScanEvent":
					coll = this.ManifestScanEventCollectionByIdScanEvent;
					break;
				default:
					coll = null;
					break;
			}
			return coll;
		}

		/// <summary>
		/// Used internally for retrieving the child collection properties. Useful
		/// when dynamically binding business objects to data aware UI controls.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// Each descriptor pairs a child collection type with a blank entity of its element
			// type, one for ExportScan and one for ManifestScanEvent.
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
			props.Add(new esPropertyDescriptor(this, "ExportScanCollectionByIdScanEvent", typeof(ExportScanCollection), new ExportScan()));
			props.Add(new esPropertyDescriptor(this, "ManifestScanEventCollectionByIdScanEvent", typeof(ManifestScanEventCollection), new ManifestScanEvent()));
		
			return props;		
 
		}

		/// <summary>
		/// Called prior to any Inserts, Updates, InsertAlls, UpdateAlls
		/// </summary>
		protected override void ApplyPreSaveKeys() 
		{
			// Copies the key of each cached parent into the matching foreign key, so a parent
			// saved earlier in the same operation passes on its generated key. Deleted rows are
			// skipped, and a parent that was never read or assigned leaves its foreign key
			// untouched.
			if(!this.es.IsDeleted && this._UpToConsignmentByIdConsignment != null)
			{
				this.IdConsignment = this._UpToConsignmentByIdConsignment.IdConsignment;
			}
			if(!this.es.IsDeleted && this._UpToDeviceByIdDevice != null)
			{
				this.IdDevice = this._UpToDeviceByIdDevice.IdDevice;
			}
		}

		/// <summary>
		/// Called after any Inserts, Updates
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{	
			// Gives each newly added child in a cached collection this row's IdScanEvent, which
			// for an insert exists only now. Children that were loaded or modified keep their key,
			// and collections never read are left alone.
			if(this._ExportScanCollectionByIdScanEvent != null)
			{
				foreach(ExportScan obj in this._ExportScanCollectionByIdScanEvent)
				{
					if(obj.es.IsAdded)
					{
						obj.IdScanEvent = this.IdScanEvent;
					}
				}
			}	
			// The same key hand-off for added ManifestScanEvent children.
			if(this._ManifestScanEventCollectionByIdScanEvent != null)
			{
				foreach(ManifestScanEvent obj in this._ManifestScanEventCollectionByIdScanEvent)
				{
					if(obj.es.IsAdded)
					{
						obj.IdScanEvent = this.IdScanEvent;
					}
				}
			}	
		}
		
	}
}
