/*
 * Vehicle adds save, clone, delete, change-logging and child-collection behaviour on top of the
 * esVehicle base entity. Every save path first recomputes VehicleCrcBi from a fixed set of
 * columns. The parameterless Save picks a connection for this entity's database group and prepares
 * copies for the other groups that SessionData returns. It then records per-column change logs,
 * saves this row, and writes the logs and a timing entry. Last, it saves each copy with
 * replication switched off, so a copy never fans out again. Three child collections load lazily by
 * IdVehicleInfo, and ApplyPostSaveKeys stamps the vehicle's key onto newly added children.
 */
using System;
using System.Collections.Generic;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// The entity is serializable, shows its Debug view in the debugger display, and serializes to
	/// XML under the type name Vehicle. The column properties, RowState, the connection settings
	/// and the base Save machinery all come from esVehicle and the framework beneath it; this class
	/// wraps its own behaviour around them.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("Vehicle")]
	public class Vehicle : esVehicle
	{
        /// <summary>
        /// Parameterless constructor used by CreateInstance, by the group copies built in Save and
        /// by both static Delete helpers.
        /// </summary>
        public Vehicle() { }

        #region Save Overrides
        /// <summary>
        /// Save overload taking an access type. It refreshes VehicleCrcBi and passes straight to
        /// the base Save with that access type. Its body does none of the group copying, change
        /// logging or timing that the parameterless Save performs. The static Delete(long,
        /// esSqlAccessType) reaches the database through this overload.
        /// </summary>
        public override void Save(esSqlAccessType sqlAccessType)
        {
            // The hash is set before base.Save so that the stored VehicleCrcBi matches the column
            // values written in the same save.
            CalcCrc( this );

            base.Save(sqlAccessType);
        }

        /// <summary>
        /// Builds one string from a fixed subset of columns and stores the CRC text of it in
        /// VehicleCrcBi. Null values are first replaced by defaults: false, 0, or the default
        /// DateTime, whose Ticks is 0; VehicleIsCompanyOwned defaults to true instead. For example,
        /// a row whose VehicleIsCompanyOwned is null and one where it is true both contribute
        /// "True" and hash alike. Likewise a null and a 0 VehicleLimitTo give the same text.
        /// Columns outside this list, such as VehicleMake or VehicleGvm, never affect the value.
        /// </summary>
        internal static void CalcCrc( Vehicle obj )
        {
            // Date parts enter as their Ticks count and every other part through ToString, so
            // numeric text follows the current culture's number formatting while booleans are
            // always "True" or "False". DataAccess.Helpers.CalcCrc32 turns the combined string
            // into the text that is stored.
            string hashValue = DataAccess.Helpers.CalcCrc32(
                    obj.VehicleRegoStateProvince + "_"
                    + obj.VehicleTypesTowable + "_"
                    + obj.VehicleNotToBeUsed.GetValueOrDefault( false ).ToString() + "_"
                    + obj.VehicleRunsheetHourlyRate.GetValueOrDefault( 0 ).ToString()
                    + obj.VehicleMemo + "_"
                    + obj.VehicleAgentIdClient.GetValueOrDefault( 0 ).ToString() + "_"
                    + obj.VehicleRegoDue.GetValueOrDefault().Ticks.ToString()
                    + obj.VehicleFuelConsumptionTotal.GetValueOrDefault( 0 ).ToString()
                    + obj.VehicleCostPerDistance.GetValueOrDefault( 0 ).ToString() + "_"
                    + obj.VehicleNextServiceDistance.GetValueOrDefault( 0 ).ToString() + "_"
                    + obj.VehicleNextServiceDate.GetValueOrDefault().Ticks.ToString()
                    + obj.VehicleServiceIntervalDistance.GetValueOrDefault( 0 ).ToString() + "_"
                    + obj.VehicleServiceIntervalMonths.GetValueOrDefault( 0 ).ToString() + "_"
                    + obj.VehicleAssestNumber + "_"
                    + obj.VehicleLastServiced.GetValueOrDefault().Ticks.ToString() + "_"
                    + obj.VehicleIsCompanyOwned.GetValueOrDefault( true ).ToString() + "_"
                    + obj.VehicleLimitTo.GetValueOrDefault( 0 ).ToString()
                    + obj.VehicleRego
                    + obj.VehicleAka
                    + obj.VehicleName
                    + obj.VehicleStatus.ToString()
                     );

            // Assigns only when the stored text is missing or differs, so an entity whose hashed
            // columns are unchanged keeps the same VehicleCrcBi. When the value does change, the
            // parameterless Save later logs VehicleCrcBi alongside the edited column, because
            // CalcCrc runs there before LogChanges.
            if( obj.VehicleCrcBi == null || obj.VehicleCrcBi != hashValue )
            {
                obj.VehicleCrcBi = hashValue;
            }
        }
        #endregion


        /// <summary>
        /// RootHidden makes the debugger list the base Debug view's entries directly instead of
        /// nesting them under a Debug node. The getter only forwards to the base, so the attribute
        /// is the only change this override makes.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug {
            get { return base.Debug; }
        }

        /// <summary>
        /// Factory hook for the framework. Any code that creates entities through CreateInstance
        /// gets this subclass, with its Save overrides and child collections, rather than a plain
        /// esVehicle.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new Vehicle();
        }

        /// <summary>
        /// Copies each current column whose name does not start with "id" (case-insensitive) into a
        /// new T, so the clone carries no key values from this row. For example, "IdVehicleInfo"
        /// and "IdClient" lower to "idvehicleinfo" and "idclient" and are skipped.
        /// "VehicleCurrentIdDevice" starts with "vehicle" and is copied. T is created by Activator,
        /// so it needs a public parameterless constructor. The cast at the SetColumn call throws
        /// InvalidCastException if T is not an esEntity.
        /// </summary>
        public override T Clone<T>() 
        {
            var newObj = Activator.CreateInstance<T>();

            foreach (string columnName in GetCurrentListOfColumns())
            {
                if (!columnName.ToLower().StartsWith("id")) // skip all the Id Columns
                {
                    object columnVal = this.GetColumn(columnName);
                    ((esEntity)(object)newObj).SetColumn(columnName, columnVal);                         
                }
            }

            return newObj;
        }

        /// <summary>
        /// Overwrites the target entity's columns with this entity's values, using the same
        /// "id"-prefix rule as Clone&lt;T&gt;. The target therefore keeps its own IdVehicleInfo and
        /// any other Id-prefixed column, such as IdClient. Save uses this on a row loaded from
        /// another database group, so that row takes this entity's data but keeps the key and
        /// IdClient it already has there.
        /// </summary>
        public void Clone( esEntity entity)
        {
            foreach (string columnName in GetCurrentListOfColumns())
            {
                if (!columnName.ToLower().StartsWith("id")) // skip all the Id Columns
                {
                    object columnVal = this.GetColumn(columnName);
                    entity.SetColumn(columnName, columnVal);
                }
            }
        }


        /// <summary>
        /// Save this instance. can potentially be saved to multiple database groups.
        /// </summary>
        public override void Save()
        {
            // The connection for this entity's own group is chosen first, from forceDatabaseGroup,
            // so that base.Save below writes there. Each copy does the same for its own group when
            // it later runs through this method.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Vehicle", "Save");
            // The hash is refreshed before any group copy is cloned. As a result each copy, and
            // the change log built below, sees the new VehicleCrcBi.
            CalcCrc( this );

            // RowState is read now, before base.Save runs. The final loop uses it to know that the
            // copies came from a new row and must receive the key this entity holds after its
            // save.
            bool wasAdded = RowState == esDataRowState.Added;
            // Copies destined for other database groups. They are saved only after this entity, in
            // the final loop, so a new row's key exists before it is given to them.
            List<Vehicle> multipleDbList = new List<Vehicle>();
            // Entities with this flag cleared, such as the copies built below, take the else
            // branch. The fan-out therefore runs only from the entity the caller saved and never
            // recursively.
            if (lookForOtherTablesToSave)
            {
                // One pass per group number returned for the Vehicle table and this entity's
                // group. Entities in any other state match neither branch, so nothing is copied
                // for them. That includes rows marked deleted by the static Delete helpers, so a
                // delete reaches only this entity's own group.
                foreach (int dbGroup in SessionData.IfCommonSavetoOtherGroupNumbers( "Vehicle", forceDatabaseGroup ))
                {
                    // For an update, the row is looked up by key in the target group, so the copy
                    // can update that group's existing row when there is one.
                    if (RowState == esDataRowState.Modified)
                    {
                        Vehicle tmp = new Vehicle();
                        tmp.ForceDataBaseGroup(dbGroup);
                        // An update here becomes an insert in the other group when the row is not
                        // found there. Group 0 is excluded, so for group 0 a missing row is
                        // skipped.
                        if (!tmp.LoadByPrimaryKey(this.IdVehicleInfo))
                        {
                            if (dbGroup == 0) continue;
                            // A fresh clone lacks every Id-prefixed column, so the key has to be
                            // restored on the next line.
                            tmp = Clone<Vehicle>();
                            tmp.IdVehicleInfo = this.IdVehicleInfo; // copy over the SN
                            // Auto-increment is switched off on the key so the insert in the
                            // target group carries this explicit IdVehicleInfo. Both groups then
                            // hold the row under the same key.
                            tmp.Meta.Columns.FindByColumnName("IdVehicleInfo").IsAutoIncrement = false;
                            // The clone replaced tmp, so the group has to be forced again on the
                            // new object.
                            tmp.ForceDataBaseGroup(dbGroup);
                            // The clone is marked Added so that its Save inserts in the target
                            // group rather than updating the row that was just found missing.
                            tmp.RowState = esDataRowState.Added;
                        }
                        // Stops the copy's own Save from looking for further groups; it takes the
                        // direct branch and only hashes and saves.
                        tmp.lookForOtherTablesToSave = false;
                        // For a row found in the target group, this overwrites its non-id columns
                        // with this entity's values. For a clone made just above, it writes the
                        // same values again.
                        Clone(tmp);
                        multipleDbList.Add(tmp);
                    }
                    else if (RowState == esDataRowState.Added)
                    {
                        // A new row is cloned without its Id-prefixed columns. Because wasAdded is
                        // true, the final loop fills in IdVehicleInfo after base.Save.
                        Vehicle tmp = Clone<Vehicle>();
                        tmp.ForceDataBaseGroup(dbGroup);
                        tmp.lookForOtherTablesToSave = false;
                        multipleDbList.Add(tmp);
                    }
                }
            }
            else
            {
                // The direct path hashes (already done above) and saves only. It produces no
                // change log and no timing entry.
                base.Save();
                return; // bail now
            }

            // The timing entry spans the change-log scan, base.Save and the processing of change
            // logs. It does not include preparing the group copies above.
            DateTime start = DateTime.UtcNow; 

            // A fresh list for each save. LogChanges appends to it, and ProcessLog receives the
            // whole list in one call.
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Change logs are gathered before base.Save, so GetOriginalColumnValue is read before
            // the save commits the edits. LogChanges adds nothing unless the row is Modified, so
            // inserts and deletes produce no change entries.
            LogChanges(changeLogsList);

            SetSearchText();
            base.Save();

            // Nothing is sent when no logged column changed, which is always the case for inserts
            // and deletes.
            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }

            DateTime end = DateTime.UtcNow;
            // The row count is fixed at 1, and the query text is whatever this entity's Query last
            // recorded. LogDatabasePerformance does nothing unless performance logging is enabled.
            LogDatabasePerformance(start, end, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

            // Copies are saved after this entity's save and its logging, in the order the group
            // numbers were returned.
            foreach (Vehicle entity in multipleDbList)
            {
                // For a new row, the key this entity holds after base.Save is copied onto each
                // copy, and auto-increment is switched off. Each copy then inserts the same
                // IdVehicleInfo. For example, if this insert leaves IdVehicleInfo at 42, every
                // copy is inserted with IdVehicleInfo 42 in its own group.
                if (wasAdded)
                {
                    entity.IdVehicleInfo = this.IdVehicleInfo; // copy over the SN
                    entity.Meta.Columns.FindByColumnName("IdVehicleInfo").IsAutoIncrement = false;
                }
                // Each copy re-enters this method with its flag false. It only picks its own
                // group's connection, recomputes its hash and calls base.Save.
                entity.Save();
            }
        }

        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Modified && this.RowState != esDataRowState.Added)
                return;
        }   

        /// <summary>
        /// Maps a column name to the CLR type name of its value, as text. For example,
        /// "VehicleStatus" maps to "System.Int32" and "VehicleRegoDue" to "System.DateTime". Names
        /// are matched exactly and case-sensitively, and any name not listed returns the empty
        /// string. The same type strings appear as the dataType values in LogChanges.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdVehicleInfo": return "System.Int64";
                case "VehicleStatus": return "System.Int32";
                case "VehicleCreatedDate": return "System.DateTime";
                case "VehicleCreatedIdUser": return "System.Int64";
                case "VehicleName": return "System.String";
                case "IdClient": return "System.Int64";
                case "VehicleAka": return "System.String";
                case "VehicleRego": return "System.String";
                case "VehicleCrc": return "System.String";
                case "VehicleTypeTag": return "System.String";
                case "VehicleCurrentIdDevice": return "System.Int64";
                // The current latitude and longitude are typed as strings, while the accuracy,
                // altitude, bearing and speed of the same fix are decimals.
                case "VehicleCurrentLat": return "System.String";
                case "VehicleCurrentLong": return "System.String";
                case "VehicleCurrentLatLngSetTime": return "System.DateTime";
                case "VehicleCurrentLatLngAccuracy": return "System.Decimal";
                case "VehicleCurrentLatLngAltitude": return "System.Decimal";
                case "VehicleCurrentLatLngBearing": return "System.Decimal";
                case "VehicleCurrentLatLngSpeed": return "System.Decimal";
                case "VehicleCurrentIdUser": return "System.Int64";
                case "VehicleLatLngDisplayName": return "System.String";
                case "VehicleMapIcon": return "System.Int32";
                case "VehicleLimitTo": return "System.Int32";
                case "VehicleIsCompanyOwned": return "System.Boolean";
                case "VehicleImageIdFileLocation": return "System.Int64";
                case "VehicleLastServiced": return "System.DateTime";
                case "VehicleLastWorkPerformed": return "System.DateTime";
                // The date of manufacture and the odometer columns are typed as strings here, not
                // as dates or numbers.
                case "VehicleDateOfManf": return "System.String";
                case "VehicleMake": return "System.String";
                case "VehicleModel": return "System.String";
                case "VehicleSerial": return "System.String";
                case "VehicleVin": return "System.String";
                case "VehiclePurchaseDate": return "System.DateTime";
                case "VehicleLastServiceOdometer": return "System.String";
                case "VehicleBaseIdZone": return "System.Int64";
                case "VehicleAssestNumber": return "System.String";
                case "VehicleServiceIntervalMonths": return "System.Int32";
                case "VehicleServiceIntervalDistance": return "System.Int32";
                case "VehicleCurrentOdometer": return "System.String";
                case "VehicleCurrentOdometerReadingDate": return "System.DateTime";
                case "VehicleNextServiceDate": return "System.DateTime";
                case "VehicleNextServiceDistance": return "System.Int32";
                case "VehiclePurchasedOdometer": return "System.String";
                case "VehicleFuelCostPerDistanceTotal": return "System.Decimal";
                case "VehicleFuelCostPerDistance3Mths": return "System.Decimal";
                case "VehicleMaintCostPerDistance": return "System.Decimal";
                case "VehicleMaintCostTotal": return "System.Decimal";
                case "VehicleFuelCostTotal": return "System.Decimal";
                case "VehicleCostTotal": return "System.Decimal";
                case "VehicleCostPerDistance": return "System.Decimal";
                case "VehicleFuelConsumption3mths": return "System.Decimal";
                case "VehicleFuelConsumptionTotal": return "System.Decimal";
                case "VehicleStatsCalReq": return "System.Boolean";
                case "VehicleRegoDue": return "System.DateTime";
                case "VehicleLinehaulConDescriptionFor1Vehicle": return "System.String";
                case "VehicleLinehaulConDescriptionFor2Vehicle": return "System.String";
                case "VehicleLinehaulConDescriptionFor3Vehicle": return "System.String";
                case "VehicleAgentIdClient": return "System.Int64";
                case "VehicleMemo": return "System.String";
                case "VehicleRunsheetHourlyRate": return "System.Decimal";
                case "VehicleNotToBeUsed": return "System.Boolean";
                case "VehicleTypesTowable": return "System.String";
                case "VehicleRegoStateProvince": return "System.String";
                case "VehicleCrcBi": return "System.String";
                case "VehicleGvm": return "System.String";
                // A name this switch does not list, including a differently cased one, gives ""
                // rather than null or an exception.
                default: return "";
            }
        }
    
        /// <summary>
        /// Logs all the modified columns
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // Only edits to an existing row are logged. For Added, Deleted or unchanged rows, the
            // method returns at once and leaves the list as passed.
            if (RowState != esDataRowState.Modified)
                return;

            // These locals are reused by every column block below. Each block resets them before
            // use, so no value carries over from the previous column.
            object orgvalue = null;
            string currentValue = null;

            string dataTypeExtraInfo = string.Empty;
            string dataType = "System.Int32";
            string enumName = string.Empty;

            // Each block follows the same pattern. It takes the value the row held before editing
            // and the current value as text from the str accessor. It adds an entry only when both
            // are non-null and the original's Convert.ToString text differs from the current text.
            // A change from null to a value, or from a value to null, therefore produces no entry.
            orgvalue = base.GetOriginalColumnValue("VehicleStatus");
            currentValue = str.VehicleStatus;
            dataType = "System.Int32";
            enumName = string.Empty;

            // Example: VehicleStatus held 1 originally; if str.VehicleStatus now reads "2", the
            // texts "1" and "2" differ, so one entry with old "1" and new "2" is added.
            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleStatus";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.DateTime";
            enumName = string.Empty;

            // Date blocks compare the texts first. When they differ and the original is a
            // DateTime, both sides are replaced by their Ticks counts, so the log holds plain
            // integers rather than formatted dates.
            orgvalue = base.GetOriginalColumnValue("VehicleCreatedDate");
            currentValue = str.VehicleCreatedDate;
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string existingVal = Convert.ToString(orgvalue);
                if (orgvalue is DateTime)
                {
                    existingVal = ((DateTime)orgvalue).Ticks.ToString();
                    currentValue = ((DateTime)((esVehicle)this).VehicleCreatedDate).Ticks.ToString();
                }
                string columnName = "VehicleCreatedDate";
                AddChangeLog( existingVal, currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            // Integer, string, decimal and boolean blocks set dataType twice, date blocks once;
            // the value passed to AddChangeLog is the same either way.
            dataTypeExtraInfo = string.Empty;
            dataType = "System.Int64";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleCreatedIdUser");
            currentValue = str.VehicleCreatedIdUser;
            dataType = "System.Int64";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleCreatedIdUser";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.String";
            enumName = string.Empty;

            // VehicleName is one of the hashed columns. Editing it therefore also yields a second
            // entry, for VehicleCrcBi, whenever the new hash differs.
            orgvalue = base.GetOriginalColumnValue("VehicleName");
            currentValue = str.VehicleName;
            dataType = "System.String";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleName";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.Int64";
            enumName = string.Empty;

            // IdClient is logged like any other column, even though Clone and Clone<T> never copy
            // it because of its "id" prefix.
            orgvalue = base.GetOriginalColumnValue("IdClient");
            currentValue = str.IdClient;
            dataType = "System.Int64";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "IdClient";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.String";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleAka");
            currentValue = str.VehicleAka;
            dataType = "System.String";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleAka";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.String";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleRego");
            currentValue = str.VehicleRego;
            dataType = "System.String";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleRego";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.String";
            enumName = string.Empty;

            // VehicleCrc is a separate column from VehicleCrcBi. CalcCrc does not write it, and it
            // is logged like an ordinary string.
            orgvalue = base.GetOriginalColumnValue("VehicleCrc");
            currentValue = str.VehicleCrc;
            dataType = "System.String";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleCrc";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.String";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleTypeTag");
            currentValue = str.VehicleTypeTag;
            dataType = "System.String";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleTypeTag";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.Int64";
            enumName = string.Empty;

            // The current latitude, longitude and related fix columns that GetColumnType lists
            // after this one have no block here, so changes to them never produce a log entry.
            orgvalue = base.GetOriginalColumnValue("VehicleCurrentIdDevice");
            currentValue = str.VehicleCurrentIdDevice;
            dataType = "System.Int64";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleCurrentIdDevice";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.Int64";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleCurrentIdUser");
            currentValue = str.VehicleCurrentIdUser;
            dataType = "System.Int64";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleCurrentIdUser";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.String";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleLatLngDisplayName");
            currentValue = str.VehicleLatLngDisplayName;
            dataType = "System.String";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleLatLngDisplayName";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.Int32";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleMapIcon");
            currentValue = str.VehicleMapIcon;
            dataType = "System.Int32";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleMapIcon";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.Int32";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleLimitTo");
            currentValue = str.VehicleLimitTo;
            dataType = "System.Int32";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleLimitTo";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.Boolean";
            enumName = string.Empty;

            // A null VehicleIsCompanyOwned on either side is passed over by the null test here,
            // even though CalcCrc treats a null as true.
            orgvalue = base.GetOriginalColumnValue("VehicleIsCompanyOwned");
            currentValue = str.VehicleIsCompanyOwned;
            dataType = "System.Boolean";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleIsCompanyOwned";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.Int64";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleImageIdFileLocation");
            currentValue = str.VehicleImageIdFileLocation;
            dataType = "System.Int64";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleImageIdFileLocation";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.DateTime";
            enumName = string.Empty;

            // This and the later date blocks check HasValue and use "0" when the entity's value is
            // null. That is the same text CalcCrc uses for a null date, since a default DateTime
            // has Ticks 0.
            orgvalue = base.GetOriginalColumnValue("VehicleLastServiced");
            currentValue = str.VehicleLastServiced;
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string existingVal = Convert.ToString(orgvalue);
                if (orgvalue is DateTime)
                {
                    existingVal = ((DateTime)orgvalue).Ticks.ToString();
                    currentValue = (((esVehicle)this).VehicleLastServiced.HasValue) ? ((DateTime)((esVehicle)this).VehicleLastServiced).Ticks.ToString() : "0";
                }
                string columnName = "VehicleLastServiced";
                AddChangeLog( existingVal, currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.DateTime";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleLastWorkPerformed");
            currentValue = str.VehicleLastWorkPerformed;
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string existingVal = Convert.ToString(orgvalue);
                if (orgvalue is DateTime)
                {
                    existingVal = ((DateTime)orgvalue).Ticks.ToString();
                    currentValue = (((esVehicle)this).VehicleLastWorkPerformed.HasValue) ? ((DateTime)((esVehicle)this).VehicleLastWorkPerformed).Ticks.ToString() : "0";
                }
                string columnName = "VehicleLastWorkPerformed";
                AddChangeLog( existingVal, currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.String";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleDateOfManf");
            currentValue = str.VehicleDateOfManf;
            dataType = "System.String";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleDateOfManf";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.String";
            enumName = string.Empty;

            // VehicleMake is not part of the hash, and neither are the model, serial and VIN
            // below. Editing only these produces just their own entries and leaves VehicleCrcBi
            // unchanged.
            orgvalue = base.GetOriginalColumnValue("VehicleMake");
            currentValue = str.VehicleMake;
            dataType = "System.String";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleMake";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.String";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleModel");
            currentValue = str.VehicleModel;
            dataType = "System.String";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleModel";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.String";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleSerial");
            currentValue = str.VehicleSerial;
            dataType = "System.String";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleSerial";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.String";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleVin");
            currentValue = str.VehicleVin;
            dataType = "System.String";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleVin";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.DateTime";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehiclePurchaseDate");
            currentValue = str.VehiclePurchaseDate;
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string existingVal = Convert.ToString(orgvalue);
                if (orgvalue is DateTime)
                {
                    existingVal = ((DateTime)orgvalue).Ticks.ToString();
                    currentValue = (((esVehicle)this).VehiclePurchaseDate.HasValue) ? ((DateTime)((esVehicle)this).VehiclePurchaseDate).Ticks.ToString() : "0";
                }
                string columnName = "VehiclePurchaseDate";
                AddChangeLog( existingVal, currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.String";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleLastServiceOdometer");
            currentValue = str.VehicleLastServiceOdometer;
            dataType = "System.String";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleLastServiceOdometer";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.Int64";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleBaseIdZone");
            currentValue = str.VehicleBaseIdZone;
            dataType = "System.Int64";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleBaseIdZone";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.String";
            enumName = string.Empty;

            // This column also feeds CalcCrc and appears in GetColumnType; the name string must
            // match in all three places for the hash, the log and the type lookup to agree.
            orgvalue = base.GetOriginalColumnValue("VehicleAssestNumber");
            currentValue = str.VehicleAssestNumber;
            dataType = "System.String";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleAssestNumber";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.Int32";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleServiceIntervalMonths");
            currentValue = str.VehicleServiceIntervalMonths;
            dataType = "System.Int32";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleServiceIntervalMonths";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.Int32";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleServiceIntervalDistance");
            currentValue = str.VehicleServiceIntervalDistance;
            dataType = "System.Int32";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleServiceIntervalDistance";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.String";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleCurrentOdometer");
            currentValue = str.VehicleCurrentOdometer;
            dataType = "System.String";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleCurrentOdometer";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.DateTime";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleCurrentOdometerReadingDate");
            currentValue = str.VehicleCurrentOdometerReadingDate;
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string existingVal = Convert.ToString(orgvalue);
                if (orgvalue is DateTime)
                {
                    existingVal = ((DateTime)orgvalue).Ticks.ToString();
                    currentValue = (((esVehicle)this).VehicleCurrentOdometerReadingDate.HasValue) ? ((DateTime)((esVehicle)this).VehicleCurrentOdometerReadingDate).Ticks.ToString() : "0";
                }
                string columnName = "VehicleCurrentOdometerReadingDate";
                AddChangeLog( existingVal, currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.DateTime";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleNextServiceDate");
            currentValue = str.VehicleNextServiceDate;
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string existingVal = Convert.ToString(orgvalue);
                if (orgvalue is DateTime)
                {
                    existingVal = ((DateTime)orgvalue).Ticks.ToString();
                    currentValue = (((esVehicle)this).VehicleNextServiceDate.HasValue) ? ((DateTime)((esVehicle)this).VehicleNextServiceDate).Ticks.ToString() : "0";
                }
                string columnName = "VehicleNextServiceDate";
                AddChangeLog( existingVal, currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.Int32";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleNextServiceDistance");
            currentValue = str.VehicleNextServiceDistance;
            dataType = "System.Int32";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleNextServiceDistance";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.String";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehiclePurchasedOdometer");
            currentValue = str.VehiclePurchasedOdometer;
            dataType = "System.String";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehiclePurchasedOdometer";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.Decimal";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleFuelCostPerDistanceTotal");
            currentValue = str.VehicleFuelCostPerDistanceTotal;
            dataType = "System.Decimal";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleFuelCostPerDistanceTotal";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.Decimal";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleFuelCostPerDistance3Mths");
            currentValue = str.VehicleFuelCostPerDistance3Mths;
            dataType = "System.Decimal";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleFuelCostPerDistance3Mths";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.Decimal";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleMaintCostPerDistance");
            currentValue = str.VehicleMaintCostPerDistance;
            dataType = "System.Decimal";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleMaintCostPerDistance";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.Decimal";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleMaintCostTotal");
            currentValue = str.VehicleMaintCostTotal;
            dataType = "System.Decimal";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleMaintCostTotal";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.Decimal";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleFuelCostTotal");
            currentValue = str.VehicleFuelCostTotal;
            dataType = "System.Decimal";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleFuelCostTotal";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.Decimal";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleCostTotal");
            currentValue = str.VehicleCostTotal;
            dataType = "System.Decimal";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleCostTotal";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.Decimal";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleCostPerDistance");
            currentValue = str.VehicleCostPerDistance;
            dataType = "System.Decimal";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleCostPerDistance";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.Decimal";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleFuelConsumption3mths");
            currentValue = str.VehicleFuelConsumption3mths;
            dataType = "System.Decimal";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleFuelConsumption3mths";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.Decimal";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleFuelConsumptionTotal");
            currentValue = str.VehicleFuelConsumptionTotal;
            dataType = "System.Decimal";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleFuelConsumptionTotal";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.Boolean";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleStatsCalReq");
            currentValue = str.VehicleStatsCalReq;
            dataType = "System.Boolean";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleStatsCalReq";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.DateTime";
            enumName = string.Empty;

            // VehicleRegoDue feeds the hash as Ticks. A changed due date therefore gives this
            // entry in tick counts, plus a VehicleCrcBi entry whenever the hash text differs.
            orgvalue = base.GetOriginalColumnValue("VehicleRegoDue");
            currentValue = str.VehicleRegoDue;
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string existingVal = Convert.ToString(orgvalue);
                if (orgvalue is DateTime)
                {
                    existingVal = ((DateTime)orgvalue).Ticks.ToString();
                    currentValue = (((esVehicle)this).VehicleRegoDue.HasValue) ? ((DateTime)((esVehicle)this).VehicleRegoDue).Ticks.ToString() : "0";
                }
                string columnName = "VehicleRegoDue";
                AddChangeLog( existingVal, currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.String";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleLinehaulConDescriptionFor1Vehicle");
            currentValue = str.VehicleLinehaulConDescriptionFor1Vehicle;
            dataType = "System.String";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleLinehaulConDescriptionFor1Vehicle";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.String";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleLinehaulConDescriptionFor2Vehicle");
            currentValue = str.VehicleLinehaulConDescriptionFor2Vehicle;
            dataType = "System.String";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleLinehaulConDescriptionFor2Vehicle";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.String";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleLinehaulConDescriptionFor3Vehicle");
            currentValue = str.VehicleLinehaulConDescriptionFor3Vehicle;
            dataType = "System.String";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleLinehaulConDescriptionFor3Vehicle";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.Int64";
            enumName = string.Empty;

            // This column names a client id but starts with "Vehicle", so Clone and Clone<T> copy
            // it, unlike IdClient.
            orgvalue = base.GetOriginalColumnValue("VehicleAgentIdClient");
            currentValue = str.VehicleAgentIdClient;
            dataType = "System.Int64";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleAgentIdClient";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.String";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleMemo");
            currentValue = str.VehicleMemo;
            dataType = "System.String";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleMemo";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.Decimal";
            enumName = string.Empty;

            // VehicleRunsheetHourlyRate is hashed with a default of 0, so a null rate and a rate
            // of 0 share a hash. Here a change to or from null is not logged at all.
            orgvalue = base.GetOriginalColumnValue("VehicleRunsheetHourlyRate");
            currentValue = str.VehicleRunsheetHourlyRate;
            dataType = "System.Decimal";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleRunsheetHourlyRate";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.Boolean";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleNotToBeUsed");
            currentValue = str.VehicleNotToBeUsed;
            dataType = "System.Boolean";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleNotToBeUsed";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.String";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleTypesTowable");
            currentValue = str.VehicleTypesTowable;
            dataType = "System.String";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleTypesTowable";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.String";
            enumName = string.Empty;

            orgvalue = base.GetOriginalColumnValue("VehicleRegoStateProvince");
            currentValue = str.VehicleRegoStateProvince;
            dataType = "System.String";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleRegoStateProvince";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.String";
            enumName = string.Empty;

            // Save recalculated VehicleCrcBi before this method ran. An entry appears here
            // whenever the hashed columns changed the stored hash, with the old and new CRC texts
            // as its values.
            orgvalue = base.GetOriginalColumnValue("VehicleCrcBi");
            currentValue = str.VehicleCrcBi;
            dataType = "System.String";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleCrcBi";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }

            dataTypeExtraInfo = string.Empty;
            dataType = "System.String";
            enumName = string.Empty;

            // VehicleGvm is the last column checked. Only columns that have a block in this method
            // are ever logged.
            orgvalue = base.GetOriginalColumnValue("VehicleGvm");
            currentValue = str.VehicleGvm;
            dataType = "System.String";
            enumName = string.Empty;

            if( orgvalue != null && currentValue != null && Convert.ToString(orgvalue) != currentValue )
            {
                string columnName = "VehicleGvm";
                AddChangeLog( Convert.ToString(orgvalue), currentValue, columnName, string.Empty, dataType, dataTypeExtraInfo, enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false );
            }
        }

        /// <summary>
        /// Appends one DataChangeLogger entry, keyed by this entity's IdVehicleInfo, under the data
        /// set name "Vehicle". Nothing is written to storage here; Save hands the whole list to
        /// DataLog.ProcessLog after base.Save. Every call in LogChanges passes an empty display
        /// name, empty lookup formulas and false for hiddenDataChange.
        /// </summary>
        private void AddChangeLog( string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange )
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger()
            {
                Id = this.IdVehicleInfo,
                DataSetname = "Vehicle",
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
        /// This is the Log method for the DatabasePerformanceLoggerEnabled setting.
        /// </summary>
        internal static void LogDatabasePerformance( DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            // Any exception from the enabled check, the logger construction or ProcessLog is
            // caught and discarded. A failure in performance logging therefore never propagates
            // into the save that called it.
            try
            {
                // The static enabled flag is checked first, so when it is off no logger object is
                // built or sent.
                if( !DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled )
                    return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);


                // The entry is tagged with the table name "Vehicle", the UTC start and end times
                // the caller recorded, the query text, the row count and the query type.
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("Vehicle", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }

        /// <summary>
        /// Deletes by key without loading the row. A new entity receives the key, and AcceptChanges
        /// makes it count as an existing unchanged row. MarkAsDeleted then flags it, so Save issues
        /// a delete. The parameterless Save is used, so the connection is chosen from this new
        /// entity's group setting, and no other group is touched, because deleted rows match
        /// neither copy branch.
        /// </summary>
        public static void Delete(long idVehicleInfo)
		{
			Vehicle entityToDelete = new Vehicle();
			entityToDelete.IdVehicleInfo = idVehicleInfo;
		    // AcceptChanges comes before MarkAsDeleted so the entity is treated as an existing row
		    // being deleted rather than as a new row that is simply discarded.
		    entityToDelete.AcceptChanges();
			entityToDelete.MarkAsDeleted();
			entityToDelete.Save();
		}

		/// <summary>
		/// Same as Delete(long), but it saves through Save(esSqlAccessType). That overload only
		/// refreshes the hash before the base save and skips the group and logging steps of the
		/// parameterless Save.
		/// </summary>
		public static void Delete(long idVehicleInfo, esSqlAccessType sqlAccessType)
		{
			Vehicle entityToDelete = new Vehicle();
			entityToDelete.IdVehicleInfo = idVehicleInfo;
		    entityToDelete.AcceptChanges();
			entityToDelete.MarkAsDeleted();
			entityToDelete.Save(sqlAccessType);
		}

        /// <summary>
        /// Describes the DeviceClientSettings child collection for prefetching: the property to
        /// fill, the child's DeviceCurrentIdVehicle column matched against this entity's
        /// IdVehicleInfo, a single-column key, and the delegate that builds the join. A new map is
        /// created on every read.
        /// </summary>
        public static esPrefetchMap Prefetch_DeviceClientSettingsCollectionByDeviceCurrentIdVehicle
        {
            get
            {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = new esPrefetchDelegate(DeviceClientSettingsCollectionByDeviceCurrentIdVehicle_Delegate);
                map.PropertyName = "DeviceClientSettingsCollectionByDeviceCurrentIdVehicle";
                map.MyColumnName = "DeviceCurrentIdVehicle";
                map.ParentColumnName = "IdVehicleInfo";
                map.IsMultiPartKey = false;
                return map;
            }
        }

        /// <summary>
        /// Adds one level to a prefetch query chain. The child query comes from data.You when an
        /// earlier level supplied it; otherwise a new one is made with a fresh alias, and the first
        /// level becomes the root. The root is inner-joined to a new Vehicle query on IdVehicleInfo
        /// = DeviceCurrentIdVehicle. That Vehicle query then becomes data.You, so a further level
        /// can join from it.
        /// </summary>
        private static void DeviceClientSettingsCollectionByDeviceCurrentIdVehicle_Delegate(esPrefetchParameters data)
        {
            // Taking a fresh alias from data.NextAlias for each query keeps the queries in the
            // chain distinct when several levels join the same tables.
            VehicleQuery parent = new VehicleQuery(data.NextAlias());
            DeviceClientSettingsQuery me = data.You != null ? data.You as DeviceClientSettingsQuery : new DeviceClientSettingsQuery(data.NextAlias());

            if (data.Root == null)
            {
                data.Root = me;
            }

            data.Root.InnerJoin(parent).On(parent.IdVehicleInfo == me.DeviceCurrentIdVehicle);
            data.You = parent;
        }


		/// <summary>
		/// Lazily created child collection of DeviceClientSettings rows whose
		/// DeviceCurrentIdVehicle equals this vehicle's key. The first read builds it, points it
		/// and its query at this entity's database group, and registers it for post-save handling.
		/// When the key is set and lazy loading is allowed, it also loads the rows. Later reads
		/// return the cached object. XmlIgnore keeps it out of XML serialization.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public DeviceClientSettingsCollection DeviceClientSettingsCollectionByDeviceCurrentIdVehicle
		{
			get
			{
				if(_DeviceClientSettingsCollectionByDeviceCurrentIdVehicle == null)
				{
					_DeviceClientSettingsCollectionByDeviceCurrentIdVehicle = new DeviceClientSettingsCollection();
					(_DeviceClientSettingsCollectionByDeviceCurrentIdVehicle).es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Vehicle", "CollLoad");
					// The collection is registered under its property name before any loading. It
					// is therefore tied to this entity's post-save handling even when no key
					// exists yet to load by.
					this.SetPostSave("DeviceClientSettingsCollectionByDeviceCurrentIdVehicle", _DeviceClientSettingsCollectionByDeviceCurrentIdVehicle);
					// A vehicle without a key gets an empty collection, since there is nothing to
					// filter on.
					if(this.IdVehicleInfo != null)
					{
						_DeviceClientSettingsCollectionByDeviceCurrentIdVehicle.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Vehicle", "CollLoad");
						// With lazy loading disabled, the collection stays empty but still records
						// the foreign key below.
						if(!this.es.IsLazyLoadDisabled)
						{
							_DeviceClientSettingsCollectionByDeviceCurrentIdVehicle.Query.Where(_DeviceClientSettingsCollectionByDeviceCurrentIdVehicle.Query.DeviceCurrentIdVehicle == this.IdVehicleInfo);
							_DeviceClientSettingsCollectionByDeviceCurrentIdVehicle.Query.Load();
						}

						// The key is stored in fks under the child's column name,
						// DeviceCurrentIdVehicle.
						_DeviceClientSettingsCollectionByDeviceCurrentIdVehicle.fks.Add("DeviceCurrentIdVehicle", this.IdVehicleInfo);
					}
				}

				return _DeviceClientSettingsCollectionByDeviceCurrentIdVehicle;
			}
			
			// Only null may be assigned; any other value throws. Assigning null drops the cached
			// collection and its post-save registration, so the next read builds the collection
			// again and reloads it.
			set
			{
			    if (value != null) throw new System.Exception("'value' Must be null");
			    if(_DeviceClientSettingsCollectionByDeviceCurrentIdVehicle != null) 
				{ 
					this.RemovePostSave("DeviceClientSettingsCollectionByDeviceCurrentIdVehicle"); 
					_DeviceClientSettingsCollectionByDeviceCurrentIdVehicle = null;
					
				} 
			} 			
		}

        /// <summary>
        /// Same shape as the DeviceClientSettings map, for VehicleAlerts rows whose IdVehicle
        /// column holds this vehicle's key.
        /// </summary>
        public static esPrefetchMap Prefetch_VehicleAlertsCollectionByIdVehicle
        {
            get
            {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = new esPrefetchDelegate(VehicleAlertsCollectionByIdVehicle_Delegate);
                map.PropertyName = "VehicleAlertsCollectionByIdVehicle";
                map.MyColumnName = "IdVehicle";
                map.ParentColumnName = "IdVehicleInfo";
                map.IsMultiPartKey = false;
                return map;
            }
        }

        /// <summary>
        /// Builds the VehicleAlerts join level the same way, matching the parent's IdVehicleInfo to
        /// the child's IdVehicle, and leaves the parent query in data.You.
        /// </summary>
        private static void VehicleAlertsCollectionByIdVehicle_Delegate(esPrefetchParameters data)
        {
            VehicleQuery parent = new VehicleQuery(data.NextAlias());
            VehicleAlertsQuery me = data.You != null ? data.You as VehicleAlertsQuery : new VehicleAlertsQuery(data.NextAlias());

            if (data.Root == null)
            {
                data.Root = me;
            }

            data.Root.InnerJoin(parent).On(parent.IdVehicleInfo == me.IdVehicle);
            data.You = parent;
        }


		/// <summary>
		/// Lazy VehicleAlerts collection filtered on IdVehicle. Its creation, group connection,
		/// loading, key recording and reset follow the DeviceClientSettings property above.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public VehicleAlertsCollection VehicleAlertsCollectionByIdVehicle
		{
			get
			{
				if(_VehicleAlertsCollectionByIdVehicle == null)
				{
					_VehicleAlertsCollectionByIdVehicle = new VehicleAlertsCollection();
					(_VehicleAlertsCollectionByIdVehicle).es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Vehicle", "CollLoad");
					this.SetPostSave("VehicleAlertsCollectionByIdVehicle", _VehicleAlertsCollectionByIdVehicle);
					if(this.IdVehicleInfo != null)
					{
						_VehicleAlertsCollectionByIdVehicle.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Vehicle", "CollLoad");
						if(!this.es.IsLazyLoadDisabled)
						{
							_VehicleAlertsCollectionByIdVehicle.Query.Where(_VehicleAlertsCollectionByIdVehicle.Query.IdVehicle == this.IdVehicleInfo);
							_VehicleAlertsCollectionByIdVehicle.Query.Load();
						}

						_VehicleAlertsCollectionByIdVehicle.fks.Add("IdVehicle", this.IdVehicleInfo);
					}
				}

				return _VehicleAlertsCollectionByIdVehicle;
			}
			
			set
			{
			    // Non-null values are rejected; clearing removes the post-save registration and
			    // makes the next read reload from the database.
			    if (value != null) throw new System.Exception("'value' Must be null");
			    if(_VehicleAlertsCollectionByIdVehicle != null) 
				{ 
					this.RemovePostSave("VehicleAlertsCollectionByIdVehicle"); 
					_VehicleAlertsCollectionByIdVehicle = null;
					
				} 
			} 			
		}

        /// <summary>
        /// Prefetch map for VehicleHeadport rows, whose IdVehicle column is matched against this
        /// vehicle's IdVehicleInfo.
        /// </summary>
        public static esPrefetchMap Prefetch_VehicleHeadportCollectionByIdVehicle
        {
            get
            {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = new esPrefetchDelegate(VehicleHeadportCollectionByIdVehicle_Delegate);
                map.PropertyName = "VehicleHeadportCollectionByIdVehicle";
                map.MyColumnName = "IdVehicle";
                map.ParentColumnName = "IdVehicleInfo";
                map.IsMultiPartKey = false;
                return map;
            }
        }

        /// <summary>
        /// Builds the VehicleHeadport join level, matching the parent's IdVehicleInfo to IdVehicle,
        /// and hands the parent query on through data.You.
        /// </summary>
        private static void VehicleHeadportCollectionByIdVehicle_Delegate(esPrefetchParameters data)
        {
            VehicleQuery parent = new VehicleQuery(data.NextAlias());
            VehicleHeadportQuery me = data.You != null ? data.You as VehicleHeadportQuery : new VehicleHeadportQuery(data.NextAlias());

            if (data.Root == null)
            {
                data.Root = me;
            }

            data.Root.InnerJoin(parent).On(parent.IdVehicleInfo == me.IdVehicle);
            data.You = parent;
        }


		/// <summary>
		/// Lazy VehicleHeadport collection filtered on IdVehicle, created, loaded and reset in the
		/// same way as the two collections above.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public VehicleHeadportCollection VehicleHeadportCollectionByIdVehicle
		{
			get
			{
				if(_VehicleHeadportCollectionByIdVehicle == null)
				{
					_VehicleHeadportCollectionByIdVehicle = new VehicleHeadportCollection();
					(_VehicleHeadportCollectionByIdVehicle).es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Vehicle", "CollLoad");
					this.SetPostSave("VehicleHeadportCollectionByIdVehicle", _VehicleHeadportCollectionByIdVehicle);
					if(this.IdVehicleInfo != null)
					{
						_VehicleHeadportCollectionByIdVehicle.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Vehicle", "CollLoad");
						if(!this.es.IsLazyLoadDisabled)
						{
							_VehicleHeadportCollectionByIdVehicle.Query.Where(_VehicleHeadportCollectionByIdVehicle.Query.IdVehicle == this.IdVehicleInfo);
							_VehicleHeadportCollectionByIdVehicle.Query.Load();
						}

						_VehicleHeadportCollectionByIdVehicle.fks.Add("IdVehicle", this.IdVehicleInfo);
					}
				}

				return _VehicleHeadportCollectionByIdVehicle;
			}
			
			set
			{
			    if (value != null) throw new System.Exception("'value' Must be null");
			    if(_VehicleHeadportCollectionByIdVehicle != null) 
				{ 
					this.RemovePostSave("VehicleHeadportCollectionByIdVehicle"); 
					_VehicleHeadportCollectionByIdVehicle = null;
					
				} 
			} 			
		}

		#region ICollectionable
		/// <summary>
		/// Returns the child collection for a prefetch property name by reading the matching
		/// property, which creates and possibly loads it on first use. A name other than the three
		/// listed yields null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			switch(name)
			{
				case "DeviceClientSettingsCollectionByDeviceCurrentIdVehicle":
					coll = this.DeviceClientSettingsCollectionByDeviceCurrentIdVehicle;
					break;
				case "VehicleAlertsCollectionByIdVehicle":
					coll = this.VehicleAlertsCollectionByIdVehicle;
					break;
				case "VehicleHeadportCollectionByIdVehicle":
					coll = this.VehicleHeadportCollectionByIdVehicle;
					break;
			}
			
			return coll;
		}
		#endregion
		#region Fetch Policy Implementation
		/// <summary>
		/// Lists the three child collections as hierarchical properties, each with its collection
		/// type and an element instance. A new list and new element objects are created on every
		/// call.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "DeviceClientSettingsCollectionByDeviceCurrentIdVehicle", typeof(DeviceClientSettingsCollection), new DeviceClientSettings()));
			props.Add(new esPropertyDescriptor(this, "VehicleAlertsCollectionByIdVehicle", typeof(VehicleAlertsCollection), new VehicleAlerts()));
			props.Add(new esPropertyDescriptor(this, "VehicleHeadportCollectionByIdVehicle", typeof(VehicleHeadportCollection), new VehicleHeadport()));
			
			return props;
		}
		#endregion

		#region ApplyPostSaveKeys
		/// <summary>
		/// This method applies the foreign key values to those child objects
		/// of this Vehicle object when Save() is called. This method only gets
		/// called if those child objects have been previously loaded.
		/// </summary>		
		protected override void ApplyPostSaveKeys()
		{
			// Reads the backing fields rather than the properties, so a collection that was never
			// read is not created or loaded here. Only children still marked Added receive the
			// key; existing children keep the value they already have.
			if(_DeviceClientSettingsCollectionByDeviceCurrentIdVehicle != null)
			{
				foreach(DeviceClientSettings obj in _DeviceClientSettingsCollectionByDeviceCurrentIdVehicle)
				{
					if(obj.es.IsAdded)
					{
						obj.DeviceCurrentIdVehicle = this.IdVehicleInfo;
					}
				}
			}
			if(_VehicleAlertsCollectionByIdVehicle != null)
			{
				foreach(VehicleAlerts obj in _VehicleAlertsCollectionByIdVehicle)
				{
					if(obj.es.IsAdded)
					{
						obj.IdVehicle = this.IdVehicleInfo;
					}
				}
			}
			if(_VehicleHeadportCollectionByIdVehicle != null)
			{
				foreach(VehicleHeadport obj in _VehicleHeadportCollectionByIdVehicle)
				{
					if(obj.es.IsAdded)
					{
						obj.IdVehicle = this.IdVehicleInfo;
					}
				}
			}

		}
		#endregion

		#region Private Members
		
		/// <summary>
		/// Backing fields for the lazy collection properties. A null field means the collection has
		/// not been created yet or was reset by assigning null.
		/// </summary>
		private DeviceClientSettingsCollection _DeviceClientSettingsCollectionByDeviceCurrentIdVehicle;
		private VehicleAlertsCollection _VehicleAlertsCollectionByIdVehicle;
		private VehicleHeadportCollection _VehicleHeadportCollectionByIdVehicle;

        /// <summary>
        /// True on every entity built through the constructor. Save clears it on the copies it
        /// builds for other database groups, which makes their own Save take the direct path.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

		#endregion		
	}
}
