/*
 * Holds one consignment extra charge row as an EntitySpaces entity and keeps copies of it in other
 * database groups. When a caller saves it, Save queues an insert, update or delete copy for each
 * group number returned by SessionData.IfCommonSavetoOtherGroupNumbers. It then saves this row and
 * writes the field change log and timing. Last, it saves the copies, and copies made for an insert
 * get the key the database has just given this row. Copies carry lookForOtherTablesToSave = false,
 * so their own Save is a plain save. The other members wire up the related rows: the lazily loaded
 * ExportExtraCharge children keyed by IdConsignmentExtraCharge, the lazily loaded Consignment and
 * Quote parents, and the pre-save and post-save hooks that copy keys between them.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;   
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Marked serializable and named "ConsignmentExtraCharge" for XML. The relation properties
	/// carry XmlIgnore, so the lazily built related rows are left out of XML output.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("ConsignmentExtraCharge")]
	public class ConsignmentExtraCharge : esConsignmentExtraCharge
	{
        /// <summary>
        /// Cache for the lazily built child collection. It is null until the first read, and null
        /// again after the setter clears it.
        /// </summary>
        private ExportExtraChargeCollection _ExportExtraChargeCollectionByIdConsignmentExtraCharge;
        /// <summary>
        /// True on rows that callers build. Save sets it to false on each copy it makes for another
        /// group, so the copy's Save skips copying, change logging and timing.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

		#region Constructor
		public ConsignmentExtraCharge()
		{
		}

        /// <summary>
        /// RootHidden shows the entries of the returned array straight under the object in the
        /// debugger, and the class-level DebuggerDisplay reads this same property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }
        #endregion Constructor

        /// <summary>
        /// Lets the base framework create new rows of this concrete type rather than of the
        /// generated base type.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new ConsignmentExtraCharge();
        }

        /// <summary>
        /// Copies every current column except the key IdConsignmentExtraCharge, so IdConsignment,
        /// IdUser, IdQuote and IdClient are copied too.
        /// </summary>
        public override T Clone<T>()
        {
            // new T() needs a parameterless constructor, which the empty constructor above
            // provides for this class.
            T cloned = new T();

            // Each listed column is read from this row and written unchanged into the new one, so
            // the result is a new row with no key until one is set or generated.
            foreach (string column in base.GetCurrentListOfColumns())
            {
                if (column != ConsignmentExtraChargeMetadata.ColumnNames.IdConsignmentExtraCharge) //ignor key
                {
                    object copycolumn = GetColumn(column);
                    cloned.SetColumn(column, copycolumn);
                }
            }
			
			return cloned;
		}
        /// <summary>
        /// Same column rule as Clone&lt;T&gt;, but writes into an entity that already exists. The
        /// target keeps its own key.
        /// </summary>
        public void Clone(esEntity entity)
        {
            // Save uses this to overwrite a copy loaded from another group, so every non-key
            // column there takes this row's value even if that value did not change here.
            foreach (string column in base.GetCurrentListOfColumns())
            {
                if (column != ConsignmentExtraChargeMetadata.ColumnNames.IdConsignmentExtraCharge) //ignor key
                {
                    object copycolumn = GetColumn(column);
                    entity.SetColumn(column, copycolumn);
                }
            }
        }

        /// <summary>
        /// Saves this row and mirrors the change into each other group returned for this table. The
        /// order matters: copies are prepared while RowState still shows the change, then this row
        /// is saved and logged, then the copies are saved. Example: a new row with two other groups
        /// gets key 500 from its own save, and both copies are then inserted with key 500.
        /// </summary>
        public override void Save()
        {
            //choose a connection string from the list, and Save
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentExtraCharge", "Save");


            // Captured before anything is saved, because base.Save resets RowState. It later
            // decides whether the copies must be given the key just assigned to this row.
            bool isAdding = RowState == esDataRowState.Added;


            //create seperate copies if this is to go into more than 1 Notes dbs  esDataRowState.
            //dupliacted objects are set field   lookForOtherTablesToSave = false,  so that Save will not recalled 
            var duplicatedObjects = new List<ConsignmentExtraCharge> { };
            // The copies are built before this row is saved. After base.Save the RowState is
            // neither Added, Modified nor Deleted, so no branch below would run.
            if (lookForOtherTablesToSave)
            {
                // Each returned number is a database group that gets its own copy. An empty result
                // leaves duplicatedObjects empty, so only this row is saved.
                var otherIds = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentExtraCharge",forceDatabaseGroup);
                //foreach other extra notes groups, either create or update.
                foreach (var id in otherIds)
                { 
                    //duplcate an entry into another datagroup
                    if (RowState == esDataRowState.Modified)
                    {
                        // A fresh entity is given the group number before the lookup, so it looks
                        // for a row with this key in that group.
                        ConsignmentExtraCharge clonedCopy = new ConsignmentExtraCharge();
                        clonedCopy.ForceDataBaseGroup(id);
                        // No copy exists in that group, so one is inserted under the same key.
                        // Group 0 is never given a new copy this way. A failed load for group 0
                        // is skipped, and nothing is saved there.
                        if (clonedCopy.LoadByPrimaryKey(this.IdConsignmentExtraCharge) == false)
                        {
                            if (id == 0) continue;
                            // Clone returns a new object, so the group set before the lookup is
                            // set again below. The key is copied by hand because Clone skips it,
                            // and auto increment is switched off so the given key is inserted.
                            clonedCopy = Clone<ConsignmentExtraCharge>();
                            clonedCopy.IdConsignmentExtraCharge = this.IdConsignmentExtraCharge;
                            clonedCopy.Meta.Columns.FindByColumnName("IdConsignmentExtraCharge").IsAutoIncrement = false;
                            clonedCopy.ForceDataBaseGroup(id);
                            // Marking the copy Added makes its Save insert it rather than update
                            // it.
                            clonedCopy.RowState = esDataRowState.Added;
                        }
                        // Without this flag, the copy's own Save would run this same copying again
                        // for its group.
                        clonedCopy.lookForOtherTablesToSave = false;
                        //earlier code confirmed copy or modified status for each field, all fields are written, so just always modify all.
                        this.Clone(clonedCopy); //modify all columns, to secondary database.
 
                        // Queued only; it is saved after this row, in the loop further down.
                        duplicatedObjects.Add(clonedCopy);
                    }
                    else if (RowState == esDataRowState.Added)//insert approach
                    {
                        // The new row has no key yet, because Clone skips the key. The key is
                        // filled in after base.Save below.
                        ConsignmentExtraCharge clonedCopy = this.Clone<ConsignmentExtraCharge>();
                        // Clone copies columns only, so the target group and the flag are set on
                        // the copy here.
                        clonedCopy.ForceDataBaseGroup(id);
                        clonedCopy.lookForOtherTablesToSave = false;
                        duplicatedObjects.Add(clonedCopy);
                    }
                    else if (RowState == esDataRowState.Deleted)
                    {
                        // The same key is removed from each other group where it exists.
                        ConsignmentExtraCharge clonedCopy = new ConsignmentExtraCharge();
                        clonedCopy.ForceDataBaseGroup(id);
                        // If no row with this key exists in that group, nothing is queued for it
                        // and no delete runs there.
                        if (clonedCopy.LoadByPrimaryKey(this.IdConsignmentExtraCharge))
                        {
                            // The loaded copy is marked deleted, so its own Save removes it from
                            // that group.
                            clonedCopy.MarkAsDeleted();
                            clonedCopy.lookForOtherTablesToSave = false;
                            duplicatedObjects.Add(clonedCopy);
                        }
                    }
                }
            }
            else
            {
                // Copies take this path: a plain save with no change log, search text, timing or
                // further copies.
                base.Save();
                return;
            }
            // The timed span covers change logging, search text, this row's save and the log
            // write. It does not cover the copies.
            var queryStartTime= DateTime.UtcNow;

            //log only if needs logging.
            var changeLogsList = new List<LoggingBase>();
            // Must run before base.Save, because the Modified state and the original values are
            // read from the row before it is saved. Entries are only collected here and are
            // written only if the save returns without throwing.
            LogChanges(changeLogsList);

            // Called after LogChanges and before base.Save, while RowState still says Added or
            // Modified.
            this.SetSearchText();

            //proceed to save this data event.
            base.Save();

            //log changDs to logging db.
            if (changeLogsList.Count > 0) DataLog.ProcessLog(changeLogsList);

            var queryEndTime = DateTime.UtcNow;
            // Reports one row, with Query.es.LastQuery as the query text.
            LogDatabasePerformance(queryStartTime, queryEndTime, QueryTypes.Save, 1, Query.es.LastQuery);

            //save out duplicate entries
            foreach (var clonedCopy in duplicatedObjects)
            {
                //if this copy was added, then its primary keys must be updated to the duplicates, after the save above.
                if (isAdding)
                {
                    clonedCopy.IdConsignmentExtraCharge = this.IdConsignmentExtraCharge; //setting this primary key means an update, not insert, and must not be autoincrement flagged
                    // The key column is flagged as not auto increment, so the copy is written with
                    // this key instead of taking a new one in its own group.
                    clonedCopy.Meta.Columns.FindByColumnName("IdConsignmentExtraCharge").IsAutoIncrement = false;
 
                }
                // The flag set on each copy sends this call straight to base.Save.
                clonedCopy.Save();
            }
            // The metadata is shared by every ConsignmentExtraCharge, so auto increment is turned
            // back on for later inserts.
            Meta.Columns.FindByColumnName("IdConsignmentExtraCharge").IsAutoIncrement = true;
        }

        internal void SetSearchText()
        {

			// Deleted and unchanged rows are left alone.
			if (RowState != esDataRowState.Added && RowState != esDataRowState.Modified) return;

			string searchText = string.Empty; //settable as required
		}

        /// <summary>
        /// Maps a column name to the full .NET name of its type, such as "System.Int64" for
        /// IdConsignment. LogChanges stores the result as the data type of each log entry.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
				
                case "IdConsignmentExtraCharge":						return typeof(System.Int64).ToString();
                case "IdConsignment":						return typeof(System.Int64).ToString();
                case "IdUser":						return typeof(System.Int64).ToString();
                case "ConsignmentExtraChargeStatus":						return typeof(System.String).ToString();
                case "ConsignmentExtraChargeDriverNotes":						return typeof(System.String).ToString();
                case "ConsignmentExtraChargeTitle":						return typeof(System.String).ToString();
                // ConsignmentExtraChargeValue and ConsignmentExtraChargeUnits map to Decimal, the
                // flag columns to Boolean, and the Id columns to Int64.
                case "ConsignmentExtraChargeValue":						return typeof(System.Decimal).ToString();
                case "ConsignmentExtraChargeUnits":						return typeof(System.Decimal).ToString();
                case "ConsignmentExtraChargeCreatedTime":						return typeof(System.DateTime).ToString();
                case "ConsignmentExtraChargeCreatedBy":						return typeof(System.String).ToString();
                case "ConsignmentExtraChargeReplicateStatus":						return typeof(System.Int32).ToString();
                case "ConsignmentExtraPickupRelated":						return typeof(System.Boolean).ToString();
                case "ConsignmentExtraChargeIdImportRule":						return typeof(System.Int64).ToString();
                case "ConsignmentExtraChargeApiImportTag":						return typeof(System.String).ToString();
                case "ConsignmentExtraChargeCreatedInWeb":						return typeof(System.Boolean).ToString();
                case "ConsignmentExtraChargePriceCheck":						return typeof(System.Boolean).ToString();
                case "ConsignmentExtraChargeAgentIdClient":						return typeof(System.Int64).ToString();
                case "ConsignmentExtraChargeAgentPriceCheck":						return typeof(System.Boolean).ToString();
                case "CustomerIdPriceDetail":						return typeof(System.Int64).ToString();
                case "AgentIdPriceDetail":						return typeof(System.Int64).ToString();
                case "IdQuote":						return typeof(System.Int64).ToString();
                case "ConsignmentExtraChargeApprovalRequired":						return typeof(System.Boolean).ToString();
                case "ConsignmentExtraChargeApprovalByIdUser":						return typeof(System.Int64).ToString();
                case "ConsignmentExtraChargeApprovalDateTime":						return typeof(System.DateTime).ToString();
                case "ConsignmentExtraChargeApprovalNotes":						return typeof(System.String).ToString();
                case "IdClient":						return typeof(System.Int64).ToString();
                case "ConsignmentExtraChargeLockCustomerPrice":						return typeof(System.Boolean).ToString();
                case "ConsignmentExtraChargeLockAgentPrice":						return typeof(System.Boolean).ToString();
                case "ConsignmentExtraChargeMergeName":						return typeof(System.String).ToString();
                // Any name not listed gives an empty string, including a name that differs only in
                // letter case, since the switch matches exactly.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Appends one entry to changeLogsList for each non-key column whose value changed, and
        /// Save sends the list after saving. The key column is never compared.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // Only updates are compared. For Added or Deleted rows the list is left untouched.
            if (RowState == esDataRowState.Modified)
            {

                // These four locals are reused by every block below and reassigned at the start of
                // each one.
                object currentValue = null;
                object orginalValue = null;
                string dataType = String.Empty;
                string dataTypeExtraInfo = String.Empty;


                #region IdConsignment
				
                // Each block repeats the same steps for one column in a fixed order, so entries
                // reach the list in that order.
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.IdConsignment);
                // The current value is read through str and the original through Convert.ToString,
                // so the two are compared as text.
                currentValue = this.str.IdConsignment;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.IdConsignment);
                dataTypeExtraInfo = string.Empty;

                // Both values must be non-null, so a change from null to a value, or back to null,
                // is not logged. Example: an original of 12 and a current "15" give one entry,
                // "12" to "15".
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.IdConsignment, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region IdUser
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.IdUser);
                currentValue = this.str.IdUser;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.IdUser);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.IdUser, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region ConsignmentExtraChargeStatus
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeStatus);
                currentValue = this.str.ConsignmentExtraChargeStatus;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeStatus);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeStatus, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region ConsignmentExtraChargeDriverNotes
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeDriverNotes);
                currentValue = this.str.ConsignmentExtraChargeDriverNotes;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeDriverNotes);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeDriverNotes, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region ConsignmentExtraChargeTitle
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeTitle);
                currentValue = this.str.ConsignmentExtraChargeTitle;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeTitle);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeTitle, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region ConsignmentExtraChargeValue
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeValue);
                currentValue = this.str.ConsignmentExtraChargeValue;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeValue);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeValue, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region ConsignmentExtraChargeUnits
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeUnits);
                currentValue = this.str.ConsignmentExtraChargeUnits;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeUnits);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeUnits, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region ConsignmentExtraChargeCreatedTime
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeCreatedTime);
                currentValue = this.str.ConsignmentExtraChargeCreatedTime;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeCreatedTime);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    var orginalValueStr = Convert.ToString(orginalValue);
                    // When the stored value is a DateTime, both sides are logged as tick counts
                    // instead of text, so a time one second later shows as 10,000,000 more ticks.
                    // The text comparison above still decides whether an entry is made.
                    if (orginalValue is DateTime) { orginalValueStr = ((DateTime)orginalValue).Ticks.ToString(); currentValue = this.ConsignmentExtraChargeCreatedTime.Ticks.ToString(); }
                    AddChangeLog(orginalValueStr, Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeCreatedTime, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region ConsignmentExtraChargeCreatedBy
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeCreatedBy);
                currentValue = this.str.ConsignmentExtraChargeCreatedBy;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeCreatedBy);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeCreatedBy, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region ConsignmentExtraChargeReplicateStatus
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeReplicateStatus);
                currentValue = this.str.ConsignmentExtraChargeReplicateStatus;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeReplicateStatus);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeReplicateStatus, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region ConsignmentExtraPickupRelated
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraPickupRelated);
                currentValue = this.str.ConsignmentExtraPickupRelated;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraPickupRelated);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraPickupRelated, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region ConsignmentExtraChargeIdImportRule
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeIdImportRule);
                currentValue = this.str.ConsignmentExtraChargeIdImportRule;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeIdImportRule);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeIdImportRule, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region ConsignmentExtraChargeApiImportTag
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeApiImportTag);
                currentValue = this.str.ConsignmentExtraChargeApiImportTag;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeApiImportTag);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeApiImportTag, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region ConsignmentExtraChargeCreatedInWeb
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeCreatedInWeb);
                currentValue = this.str.ConsignmentExtraChargeCreatedInWeb;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeCreatedInWeb);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeCreatedInWeb, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region ConsignmentExtraChargePriceCheck
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargePriceCheck);
                currentValue = this.str.ConsignmentExtraChargePriceCheck;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargePriceCheck);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargePriceCheck, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region ConsignmentExtraChargeAgentIdClient
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeAgentIdClient);
                currentValue = this.str.ConsignmentExtraChargeAgentIdClient;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeAgentIdClient);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeAgentIdClient, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region ConsignmentExtraChargeAgentPriceCheck
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeAgentPriceCheck);
                currentValue = this.str.ConsignmentExtraChargeAgentPriceCheck;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeAgentPriceCheck);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeAgentPriceCheck, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region CustomerIdPriceDetail
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.CustomerIdPriceDetail);
                currentValue = this.str.CustomerIdPriceDetail;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.CustomerIdPriceDetail);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.CustomerIdPriceDetail, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region AgentIdPriceDetail
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.AgentIdPriceDetail);
                currentValue = this.str.AgentIdPriceDetail;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.AgentIdPriceDetail);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.AgentIdPriceDetail, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region IdQuote
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.IdQuote);
                currentValue = this.str.IdQuote;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.IdQuote);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.IdQuote, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region ConsignmentExtraChargeApprovalRequired
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeApprovalRequired);
                currentValue = this.str.ConsignmentExtraChargeApprovalRequired;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeApprovalRequired);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeApprovalRequired, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region ConsignmentExtraChargeApprovalByIdUser
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeApprovalByIdUser);
                currentValue = this.str.ConsignmentExtraChargeApprovalByIdUser;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeApprovalByIdUser);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeApprovalByIdUser, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region ConsignmentExtraChargeApprovalDateTime
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeApprovalDateTime);
                currentValue = this.str.ConsignmentExtraChargeApprovalDateTime;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeApprovalDateTime);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    var orginalValueStr = Convert.ToString(orginalValue);
                    // Same tick rule as for the created time, but this column is nullable, so a
                    // current value with nothing in it is logged as "0".
                    if (orginalValue is DateTime) { orginalValueStr = ((DateTime)orginalValue).Ticks.ToString(); currentValue = this.ConsignmentExtraChargeApprovalDateTime.HasValue? this.ConsignmentExtraChargeApprovalDateTime.Value.Ticks.ToString():"0"; }
                    AddChangeLog(orginalValueStr, Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeApprovalDateTime, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region ConsignmentExtraChargeApprovalNotes
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeApprovalNotes);
                currentValue = this.str.ConsignmentExtraChargeApprovalNotes;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeApprovalNotes);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeApprovalNotes, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region IdClient
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.IdClient);
                currentValue = this.str.IdClient;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.IdClient);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.IdClient, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region ConsignmentExtraChargeLockCustomerPrice
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeLockCustomerPrice);
                currentValue = this.str.ConsignmentExtraChargeLockCustomerPrice;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeLockCustomerPrice);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeLockCustomerPrice, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region ConsignmentExtraChargeLockAgentPrice
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeLockAgentPrice);
                currentValue = this.str.ConsignmentExtraChargeLockAgentPrice;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeLockAgentPrice);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeLockAgentPrice, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
				
                #region ConsignmentExtraChargeMergeName
				
                orginalValue = GetOriginalColumnValue(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeMergeName);
                currentValue = this.str.ConsignmentExtraChargeMergeName;
                dataType = GetColumnType(ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeMergeName);
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != Convert.ToString(currentValue))
                {
                    AddChangeLog(Convert.ToString(orginalValue), Convert.ToString(currentValue), ConsignmentExtraChargeMetadata.ColumnNames.ConsignmentExtraChargeMergeName, string.Empty, dataType, dataTypeExtraInfo, string.Empty,  string.Empty,  string.Empty, string.Empty, changeLogsList, false );
                }
                #endregion
		
            }
        }

        /// <summary>
        /// Wraps one changed field in a DataChangeLogger tagged with this row's key and the data
        /// set name "ConsignmentExtraCharge", and overrideColumnName becomes the display name.
        /// Every call in this class passes empty strings for the optional texts and false for
        /// hiddenDataChange.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName,  string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger { Id = this.IdConsignmentExtraCharge, DataSetname = "ConsignmentExtraCharge", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange});
        }

        /// <summary>
        /// Static, so it reads no state of the row. Save calls it with a row count of one and the
        /// last query text.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            // Any exception, from the enabled check, the text fallback or the logger, is caught
            // and dropped, so timing can never make a save throw.
            try {
            // When performance logging is switched off, nothing is built or sent.
            if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
                return;

            queryStr = queryStr.IfNullOrEmpty(string.Empty);
            DataLog.ProcessLog(new DatabasePerformanceLogger("ConsignmentExtraCharge", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }

		/// <summary>
		/// Delete must be loaded by PK first
		/// </summary>
		public static void Delete(System.Int64 idConsignmentExtraCharge)
		{
			// No row is read from the database. An entity holding only the key is built and handed
			// to Save.
			ConsignmentExtraCharge objConsignmentExtraCharge = new ConsignmentExtraCharge();
			objConsignmentExtraCharge.IdConsignmentExtraCharge = idConsignmentExtraCharge;
			// AcceptChanges turns the newly set key into unchanged data before the row is marked
			// deleted.
			objConsignmentExtraCharge.AcceptChanges();
			objConsignmentExtraCharge.MarkAsDeleted();
			// This is the Save override above, so the delete also runs in each other group where a
			// row with the key exists.
			objConsignmentExtraCharge.Save();
		}

		/// <summary>
		/// Delete must be loaded by PK first, Client is required for DirectSQL when a non standard table has no groupsID
		/// </summary>
		public static void Delete(System.Int64 idConsignmentExtraCharge, esSqlAccessType sqlAccessType)
		{
			ConsignmentExtraCharge objConsignmentExtraCharge = new ConsignmentExtraCharge();
			objConsignmentExtraCharge.IdConsignmentExtraCharge = idConsignmentExtraCharge;
			objConsignmentExtraCharge.AcceptChanges();
			objConsignmentExtraCharge.MarkAsDeleted();
			// This overload takes esSqlAccessType and is not the parameterless Save override in
			// this class, so it does not call that override's connection choice or group copying
			// directly.
			objConsignmentExtraCharge.Save(sqlAccessType);
		}
		#region ExportExtraChargeCollectionByIdConsignmentExtraCharge - esOneToMany IdConsignmentExtraCharge to esOneToMany IdConsignmentExtraCharge

        /// <summary>
        /// Describes the one-to-many link to ExportExtraCharge for prefetching. Both sides join on
        /// IdConsignmentExtraCharge, a single-column key, and a new map is built on each read.
        /// </summary>
        public static esPrefetchMap Prefetch_ExportExtraChargeCollectionByIdConsignmentExtraCharge
        {
            get
            {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = ExportExtraChargeCollectionByIdConsignmentExtraCharge_Delegate;
                map.PropertyName = "ExportExtraChargeCollectionByIdConsignmentExtraCharge";
                map.MyColumnName = "IdConsignmentExtraCharge";
                map.ParentColumnName = "IdConsignmentExtraCharge";
                map.IsMultiPartKey = false;
                return map;
            }
        }

        /// <summary>
        /// Adds one join step to a prefetch path.
        /// </summary>
        private static void ExportExtraChargeCollectionByIdConsignmentExtraCharge_Delegate(esPrefetchParameters data)
        {
            ConsignmentExtraChargeQuery parent = new ConsignmentExtraChargeQuery(data.NextAlias());
            // Reuses the query left by the previous step if there is one, or else starts from a
            // new ExportExtraChargeQuery. NextAlias keeps the table aliases distinct.
            ExportExtraChargeQuery me = data.You != null ? data.You as ExportExtraChargeQuery : new ExportExtraChargeQuery(data.NextAlias());

            // The first step makes the child query the root that every later join hangs from.
            if (data.Root == null)
            {
                data.Root = me;
            }

            data.Root.InnerJoin(parent).On(parent.IdConsignmentExtraCharge == me.IdConsignmentExtraCharge);
            // Hands the parent query on, so a longer path continues its joins from here.
            data.You = parent;
        }


		
		/// <summary>
		/// Represents the collection for IdConsignmentExtraCharge property.
        /// 'value' must be null
		/// </summary>
		[XmlIgnore()]
		public ExportExtraChargeCollection ExportExtraChargeCollectionByIdConsignmentExtraCharge
        {
            get
            {
                // Built once and cached, so later reads return the same collection even if this
                // row's key changes in the meantime.
                if (_ExportExtraChargeCollectionByIdConsignmentExtraCharge == null)
                {
                    _ExportExtraChargeCollectionByIdConsignmentExtraCharge = new ExportExtraChargeCollection();
                    // The collection and, further down, its query both get the connection chosen
                    // for this row's database group under the CollLoad tag.
                    _ExportExtraChargeCollectionByIdConsignmentExtraCharge.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentExtraCharge", "CollLoad");
                    // Registering the collection for post-save lets ApplyPostSaveKeys give new
                    // children this row's key once this row is saved.
                    this.SetPostSave("ExportExtraChargeCollectionByIdConsignmentExtraCharge", _ExportExtraChargeCollectionByIdConsignmentExtraCharge);

                    // A row with no key yet gets an empty collection, and with lazy loading
                    // disabled nothing is loaded either. In both cases the foreign key default
                    // added below makes children added later carry IdConsignmentExtraCharge.
                    if(IdConsignmentExtraCharge != null)
                    {
                        _ExportExtraChargeCollectionByIdConsignmentExtraCharge.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentExtraCharge", "CollLoad");
                        if (!es.IsLazyLoadDisabled)
                        {
                            _ExportExtraChargeCollectionByIdConsignmentExtraCharge.Query.Where(_ExportExtraChargeCollectionByIdConsignmentExtraCharge.Query.IdConsignmentExtraCharge == this.IdConsignmentExtraCharge);
                            _ExportExtraChargeCollectionByIdConsignmentExtraCharge.Query.Load();
                        }
                    }

                    // Auto-hook up Foreign Keys
                    _ExportExtraChargeCollectionByIdConsignmentExtraCharge.fks.Add(ExportExtraChargeMetadata.ColumnNames.IdConsignmentExtraCharge, this.IdConsignmentExtraCharge);
                }
                return _ExportExtraChargeCollectionByIdConsignmentExtraCharge;
            }
            set
            {
                // Only null is accepted. It drops the cached collection and its post-save entry,
                // so the next read rebuilds and reloads it.
                if (value != null) throw new Exception("'value' Must be null");
                
                if (_ExportExtraChargeCollectionByIdConsignmentExtraCharge != null)
                {
                    this.RemovePostSave("ExportExtraChargeCollectionByIdConsignmentExtraCharge");
                    _ExportExtraChargeCollectionByIdConsignmentExtraCharge = null;
                    

                }
			} 
		}



        /// <summary>
		/// Represents the parent object having a Foreign Key to this object
		/// </summary>
        [XmlIgnore]
		public Consignment UpToConsignmentByIdConsignment
		{
			get
			{
			    // This check comes before the cache, so with lazy loading disabled even a parent
			    // that was already set reads as null.
			    if (es.IsLazyLoadDisabled) return null;

				if(_UpToConsignmentByIdConsignment == null)
				{
				    // With no IdConsignment, nothing is created or cached and null is returned, so
				    // a later read tries again.
				    if(this.IdConsignment.HasValue)
                    {
					    _UpToConsignmentByIdConsignment = new Consignment();
					    _UpToConsignmentByIdConsignment.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentExtraCharge", "CollLoad");
					    // The pre-save entry lets the parent be saved ahead of this row, and lets
					    // ApplyPreSaveKeys copy its key back afterwards.
					    this.SetPreSave("UpToConsignmentByIdConsignment", _UpToConsignmentByIdConsignment);
					    _UpToConsignmentByIdConsignment.Query.Where(_UpToConsignmentByIdConsignment.Query.IdConsignment == this.IdConsignment);
					    _UpToConsignmentByIdConsignment.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentExtraCharge", "CollLoad");
					    _UpToConsignmentByIdConsignment.Query.Load();
				    }
                }

				return _UpToConsignmentByIdConsignment;
			}
			
			set
			{
			    // The old pre-save entry is removed first, so a parent that has been replaced is
			    // no longer saved along with this row.
			    this.RemovePreSave("UpToConsignmentByIdConsignment");
			    

				// Setting null also clears IdConsignment.
				if(value == null)
				{
                    this.IdConsignment = null;
					_UpToConsignmentByIdConsignment = null;
				}
				else
				{
					// The key is copied now and again in ApplyPreSaveKeys, which covers a parent
					// whose key is only assigned when that parent is saved.
					this.IdConsignment = value.IdConsignment;
					_UpToConsignmentByIdConsignment = value;
                    this.SetPreSave("UpToConsignmentByIdConsignment", _UpToConsignmentByIdConsignment);
				}
				
			}
		}

        /// <summary>
		/// Represents the parent object having a Foreign Key to this object
		/// </summary>
        [XmlIgnore]
		public Quote UpToQuoteByIdQuote
		{
			// Same pattern as UpToConsignmentByIdConsignment, keyed by IdQuote: null while lazy
			// loading is off, no load without IdQuote, and a setter that keeps IdQuote and the
			// pre-save entry in step.
			get
			{
			    if (es.IsLazyLoadDisabled) return null;

				if(_UpToQuoteByIdQuote == null)
				{
				    if(this.IdQuote.HasValue)
                    {
					    _UpToQuoteByIdQuote = new Quote();
					    _UpToQuoteByIdQuote.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentExtraCharge", "CollLoad");
					    this.SetPreSave("UpToQuoteByIdQuote", _UpToQuoteByIdQuote);
					    _UpToQuoteByIdQuote.Query.Where(_UpToQuoteByIdQuote.Query.IdQuote == this.IdQuote);
					    _UpToQuoteByIdQuote.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentExtraCharge", "CollLoad");
					    _UpToQuoteByIdQuote.Query.Load();
				    }
                }

				return _UpToQuoteByIdQuote;
			}
			
			set
			{
			    this.RemovePreSave("UpToQuoteByIdQuote");
			    

				if(value == null)
				{
                    this.IdQuote = null;
					_UpToQuoteByIdQuote = null;
				}
				else
				{
					this.IdQuote = value.IdQuote;
					_UpToQuoteByIdQuote = value;
                    this.SetPreSave("UpToQuoteByIdQuote", _UpToQuoteByIdQuote);
				}
				
			}
		}
		#endregion


		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
        override protected esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			// Returns the named child collection through its property, which may create and load
			// it. Any other name gives null.
			esEntityCollectionBase coll = null;

            if (name == "ExportExtraChargeCollectionByIdConsignmentExtraCharge")
			{
                coll = this.ExportExtraChargeCollectionByIdConsignmentExtraCharge;
            }			
			
			return coll;
		}
		
		/// <summary>
		/// Used internally to fetch set up the property collection.
		/// </summary>
		override protected List<esPropertyDescriptor>  GetHierarchicalProperties()
		{	
		 	List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

            // Lists the single child collection as a hierarchical property of type
            // ExportExtraChargeCollection.
            props.Add(new esPropertyDescriptor(this, "ExportExtraChargeCollectionByIdConsignmentExtraCharge", typeof(ExportExtraChargeCollection), new ExportExtraCharge()));
		
			
			return props;
		}		

		/// <summary>
		/// Called by ApplyPreSaveKeys
		/// </summary>
		override protected void ApplyPreSaveKeys()
		{
						
		
            // Rows being deleted keep their keys. For other rows, a parent set through the
            // property hands over its current key, which its own save may have just assigned.
            if (!this.es.IsDeleted && _UpToConsignmentByIdConsignment != null)
            {
                this.IdConsignment = _UpToConsignmentByIdConsignment.IdConsignment;
            }
		
            // The same rule applies to the Quote parent and IdQuote.
            if (!this.es.IsDeleted && _UpToQuoteByIdQuote != null)
            {
                this.IdQuote = _UpToQuoteByIdQuote.IdQuote;
            }
        }

		/// <summary>
		/// Called by ApplyPostSaveKeys
		/// </summary>
		override protected void ApplyPostSaveKeys()
		{
            // Only a collection that has been read exists here. Children in it that are being
            // inserted get this row's key, which is known after this row's save, and children
            // already stored are left as they are.
            if (_ExportExtraChargeCollectionByIdConsignmentExtraCharge != null)
            {
                foreach(ExportExtraCharge obj in _ExportExtraChargeCollectionByIdConsignmentExtraCharge)
                {
                    if (obj.es.IsAdded)
                    {
                        obj.IdConsignmentExtraCharge = this.IdConsignmentExtraCharge;
                    }
                }
            }

			
		}

	}
}
