/*
 * Adds saving, change logging and navigation to related records on top of the generated ticket
 * entity and its EntitySpaces base class. The parameterless Save first picks a connection for the
 * entity's database group. It then prepares copies of the row for every other group that
 * SessionData lists for this table, logs column changes, saves and times the main row, and finally
 * saves the copies, so that an added row's new key can be stamped onto them. Clone and
 * Clone(entity) copy every current column except the primary key, and the copying in Save depends
 * on that. The Save overload that takes an access type refreshes a CRC32 digest of selected
 * columns before the base save. The notes collection and the category parent are loaded lazily,
 * and the pre-save and post-save hooks move keys between them and this ticket.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
    /// <summary>
    /// Serializable and XmlType let binary and XML serializers handle the entity under the element
    /// name CustomerServiceTicket, and DebuggerDisplay shows the Debug property as the entity's
    /// summary in the debugger.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Data = {Debug}")]
    [XmlTypeAttribute("CustomerServiceTicket")]
	public class CustomerServiceTicket : esCustomerServiceTicket
	{
		/// <summary>
		/// Has no body of its own; CreateInstance and Clone&lt;T&gt;, through Activator, rely on
		/// this public parameterless constructor existing.
		/// </summary>
		public CustomerServiceTicket()
		{
        }

        /// <summary>
        /// Cache behind the lazily loaded notes property. It stays null until the getter first runs
        /// and goes back to null only when null is assigned through the property setter.
        /// </summary>
        private CustomerServiceTicketNotesCollection _CustomerServiceTicketNotesCollectionByIdCustomerServiceTicket;
        /// <summary>
        /// When true, the parameterless Save copies this row into the other database groups. Copies
        /// built inside Save get false, so their own Save goes straight to the base save and
        /// replication stops after one level.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        /// <summary>
        /// Refreshes the digest column and then hands the save to the base class with the given
        /// access type; the connection choice, replication and change logging of the parameterless
        /// Save are not part of this path.
        /// </summary>
        public override void Save(esSqlAccessType sqlAccessType)
        {
            // Runs before base.Save so that the refreshed digest is part of the same write;
            // computing it afterwards would leave the stored value describing the previous state
            // of the row.
            CalcCrc(this);
            base.Save(sqlAccessType);
        }

        /// <summary>
        /// Builds a CRC32 text over a fixed concatenation of ticket columns and stores it in
        /// CustomerServiceTicketBiCrc. Columns outside the concatenation, such as the created date,
        /// the time totals in minutes or hours, the assignment and on-hold timestamps and the key,
        /// do not affect the digest, so changing only those leaves it as it was.
        /// </summary>
        internal static void CalcCrc(CustomerServiceTicket obj)
        {
            // Nullable numbers and flags are flattened with GetValueOrDefault, so null and 0, or
            // null and false, give the same text and therefore the same digest. Null strings add
            // nothing to the concatenation, and the closed date is rendered with the current
            // culture's default DateTime format. Values are joined with no separator, so only the
            // combined text counts: number "A1" with status 23 and number "A12" with status 3 both
            // begin "A123".
            string tmpCrc = DataAccess.Helpers.CalcCrc32(obj.CustomerServiceTicketNumber
            + obj.CustomerServiceTicketStatus.ToString()
            + obj.CustomerIdClient.GetValueOrDefault(0).ToString()
            + obj.AgentIdClient.GetValueOrDefault(0).ToString()
            + obj.CustomerServiceTicketAssignedIdUser.GetValueOrDefault(0).ToString()
            + obj.CustomerServiceTicketExternalFreightReport.ToString()
            + obj.CustomerServiceTicketInitialNotes
            + obj.CustomerServiceTicketClosedDate.ToString()
            + obj.CustomerServiceTicketType.ToString()
            + obj.CustomerServiceTicketFK.GetValueOrDefault(0).ToString()
            + obj.IdCustomerServiceTicketCategory.GetValueOrDefault(0).ToString()
            + obj.CustomerServiceTicketAssigeeHeadportIdZone.GetValueOrDefault(0).ToString()
            + obj.CustomerServiceTicketPriority.ToString()
            + obj.CustomerServiceTicketPriority.ToString()
            + obj.CustomerServiceTicketContactName
            + obj.CustomerServiceTicketContactEmail
            + obj.CustomerServiceTicketContactPhone
            + obj.CustomerServiceTicketChatGroup
            + obj.CustomerServiceTicketSkipAssignment.GetValueOrDefault(false).ToString()
            + obj.CustomerServiceTicketEmailSubject
            + obj.CustomerServiceTicketContactCcEmailList
            + obj.CustomerServiceTicketWaitingResponse.GetValueOrDefault(false).ToString()
            );

            // The property is written only when the stored digest is missing or differs from the
            // newly computed one; an unchanged row keeps its value as it is.
            if (obj.CustomerServiceTicketBiCrc == null || (obj.CustomerServiceTicketBiCrc != tmpCrc))
            {
                obj.CustomerServiceTicketBiCrc = tmpCrc;
            }
        }
		
		/// <summary>
		/// RootHidden makes the debugger list the base entity's column view entries directly,
		/// instead of showing them under a nested Debug node.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		/// <summary>
		/// Lets base-class code create a fresh entity of this concrete type rather than of the
		/// generated base type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new CustomerServiceTicket();
		}

        /// <summary>
        /// Creates a new T through its parameterless constructor and copies every current column
        /// except IdCustomerServiceTicket into it. The clone starts without a key, so its key comes
        /// either from the database on insert or from an explicit assignment, which is what Save
        /// does for the copies it sends to other groups.
        /// </summary>
        public override T Clone<T>()
        {
            // T must have a public parameterless constructor; if it does not, Activator throws at
            // run time instead of at compile time.
            T newClone = Activator.CreateInstance<T>();

            // The column list of this entity drives the copy, so only the columns it currently
            // holds are carried over to the clone.
            foreach (string currentColumnValue in GetCurrentListOfColumns())
            {
                // The key name is compared without regard to case, so a column list that spells
                // the key column with different casing still skips it.
                if (!string.Equals(currentColumnValue, CustomerServiceTicketMetadata.ColumnNames.IdCustomerServiceTicket, StringComparison.OrdinalIgnoreCase))//never clone the id column
                {
                    // Values move across as raw objects through GetColumn and SetColumn, and nulls
                    // are copied as nulls.
                    object columnValue = GetColumn(currentColumnValue);
                    newClone.SetColumn(currentColumnValue, columnValue);
                }
            }

            return newClone;
        }

        /// <summary>
        /// Performs the same key-skipping copy as Clone&lt;T&gt;, but into an entity that already
        /// exists. The target keeps its own key, which lets Save overwrite a copy loaded from
        /// another group while that copy still points at its own row.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string currentColumnValue in GetCurrentListOfColumns())
            {
                if (!string.Equals(currentColumnValue, CustomerServiceTicketMetadata.ColumnNames.IdCustomerServiceTicket, StringComparison.OrdinalIgnoreCase))//never clone the id column
                {
                    object columnValue = GetColumn(currentColumnValue);
                    entity.SetColumn(currentColumnValue, columnValue);
                }
            }

            return;
        }

        /// <summary>
        /// Saves this ticket and mirrors it into each other database group that SessionData lists
        /// for this table. Copies are prepared first. The main row is then saved with change
        /// logging, search text preparation and timing, and each copy is saved last. A copy's own
        /// call to this method takes the else branch because its lookForOtherTablesToSave is false.
        /// </summary>
        public override void Save()
        {
            // Chooses the connection name before anything touches the database; forceDatabaseGroup
            // is passed along so that an entity forced into a group is saved through that group's
            // connection.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceTicket", "Save");

            // Captured before saving, because the save changes the row state, while the copies
            // still need to know afterwards that the key was generated by this insert.
            bool RowAdded = (this.RowState == esDataRowState.Added);
            // Copies collected here are saved only after the main row, in the order in which the
            // group numbers were returned.
            List<CustomerServiceTicket> customerserviceticketList = new List<CustomerServiceTicket>();

            // False only on the copies built below, which keeps their saves from starting another
            // round of replication.
            if (this.lookForOtherTablesToSave)
            {
                // One pass per group number returned for this table. A Modified row reloads or
                // builds a copy in that group, and an Added row gets a plain clone. A row in any
                // other state, such as one marked deleted, adds no copy, so deletes reach only
                // this entity's own connection.
                foreach (int lookup in SessionData.IfCommonSavetoOtherGroupNumbers("CustomerServiceTicket", this.forceDatabaseGroup))
                {
                    if (this.RowState == esDataRowState.Modified)
                    {
                        // A fresh entity forced into the target group, used to look the ticket up
                        // there by the same key.
                        CustomerServiceTicket tmpcustomerserviceticket = new CustomerServiceTicket();
                        tmpcustomerserviceticket.ForceDataBaseGroup(lookup);

                        // When the target group has no row with this key, a new Added copy is
                        // built, so the edit still reaches that group as an insert.
                        if (!tmpcustomerserviceticket.LoadByPrimaryKey(IdCustomerServiceTicket))
                        {
                            // Group number 0 is the exception: when the row is missing there,
                            // nothing is inserted and the loop moves on to the next group.
                            if (lookup == 0) continue;
                            // The clone has no key, because Clone<T> skips it, so the key is set
                            // explicitly on the next line.
                            tmpcustomerserviceticket = Clone<CustomerServiceTicket>();
                            tmpcustomerserviceticket.IdCustomerServiceTicket = this.IdCustomerServiceTicket;
                            // Turning auto-increment off on this copy's column metadata makes its
                            // insert use the supplied key instead of a database-generated one,
                            // which keeps the key the same across groups.
                            tmpcustomerserviceticket.Meta.Columns.FindByColumnName("IdCustomerServiceTicket").IsAutoIncrement = false;
                            // Clone<T> returned a new entity, so the target group has to be forced
                            // again on it.
                            tmpcustomerserviceticket.ForceDataBaseGroup(lookup);
                            // Marked Added so that saving it issues an insert rather than an
                            // update.
                            tmpcustomerserviceticket.RowState = esDataRowState.Added;
                        }

                        // Stops the copy's own Save from replicating once more.
                        tmpcustomerserviceticket.lookForOtherTablesToSave = false;
                        // Copies this row's current non-key values onto the loaded or newly built
                        // copy, so both paths end up with the same data before the copy is queued.
                        Clone(tmpcustomerserviceticket);
                        customerserviceticketList.Add(tmpcustomerserviceticket);
                        // A Modified row cannot also be Added, so continue only skips the second
                        // state test.
                        continue;
                    }

                    // An added row has nothing to look up, and its key is not known yet because
                    // the main row has not been saved; the key is filled in after the main save.
                    if (this.RowState == esDataRowState.Added)
                    {
                        CustomerServiceTicket tmpcustomerserviceticket = Clone<CustomerServiceTicket>();
                        tmpcustomerserviceticket.ForceDataBaseGroup(lookup);
                        tmpcustomerserviceticket.lookForOtherTablesToSave = false;
                        // Each group gets its own clone; the same entity object is never shared
                        // between two groups.
                        customerserviceticketList.Add(tmpcustomerserviceticket);
                    }
                }
            }
            else
            {
                // Path taken for copies and for any entity with replication turned off: a direct
                // save with no change logging, no performance timing and no further copies.
                base.Save();
                return;
            }
            // The timed window covers change logging, the search text step and the main save, but
            // not the later saves of the copies.
            DateTime startDateTime = DateTime.UtcNow;
            // Collects the change entries for this save only; they are processed once the main
            // save has finished.
            List<LoggingBase> loggingList = new List<LoggingBase>();
            // Must run before base.Save while the original column values are still available for
            // comparison; after the save they would match the current values and no change would
            // be found.
            LogChanges(loggingList);
            SetSearchText();
            // The main row is written before the copies, so an insert has its generated key by the
            // time the loop below reads it.
            base.Save();

            // Change logs are sent only when at least one column changed, and only after the main
            // save has finished without throwing.
            if(loggingList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(loggingList);
            }

            DateTime endDateTime = DateTime.UtcNow;
            // Records a single-row Save using the query text that EntitySpaces last kept on this
            // entity's Query object.
            CustomerServiceTicket.LogDatabasePerformance(startDateTime, endDateTime, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

            // The copies are saved one after another. If one throws, the main row and any earlier
            // copies have already been saved and stay saved.
            foreach (CustomerServiceTicket tmpcustomerserviceticket in customerserviceticketList)
            {
                // Copies of an added ticket were cloned without a key, so each receives the key
                // just generated for the main row: if the main row was given 5012, every copy is
                // inserted with 5012.
                if (RowAdded)
                {
                    tmpcustomerserviceticket.IdCustomerServiceTicket = this.IdCustomerServiceTicket;
                    // Auto-increment is switched off again on each copy so that its insert keeps
                    // the assigned key.
                    tmpcustomerserviceticket.Meta.Columns.FindByColumnName("IdCustomerServiceTicket").IsAutoIncrement = false;
                }

                // Calls this same method on the copy, which takes the direct, non-replicating
                // branch.
                tmpcustomerserviceticket.Save();
            }
        }

        /// <summary>
        /// Called from Save right before the main write; only added or modified rows get past the
        /// state check.
        /// </summary>
        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
            {
                return;
            }
        }

        /// <summary>
        /// Maps a column name constant to the .NET type name of that column; for example the digest
        /// column gives System.String and the key column gives System.Int64. The switch compares
        /// names exactly, so an unknown, null or differently cased name falls to the default case.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case CustomerServiceTicketMetadata.ColumnNames.IdCustomerServiceTicket:
                    return "System.Int64";
                case CustomerServiceTicketMetadata.ColumnNames.IdClient:
                    return "System.Int64";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketCreatedDate:
                    return "System.DateTime";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketCreatedIdUser:
                    return "System.Int64";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketStatus:
                    return "System.Int32";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerIdClient:
                    return "System.Int64";
                case CustomerServiceTicketMetadata.ColumnNames.AgentIdClient:
                    return "System.Int64";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketAssignedIdUser:
                    return "System.Int64";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketExternalFreightReport:
                    return "System.Boolean";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketInitialNotes:
                    return "System.String";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketClosedDate:
                    return "System.DateTime";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTotalWorkingTimeMinutes:
                    return "System.Decimal";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketType:
                    return "System.Int32";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketFK:
                    return "System.Int64";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTable:
                    return "System.Int32";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketHeadportIdZone:
                    return "System.Int64";
                case CustomerServiceTicketMetadata.ColumnNames.IdCustomerServiceTicketCategory:
                    return "System.Int64";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTimeUntilAssignedMinutes:
                    return "System.Decimal";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketOpenTimeHours:
                    return "System.Decimal";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketAssigeeHeadportIdZone:
                    return "System.Int64";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketNumber:
                    return "System.String";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketPriority:
                    return "System.Int32";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactName:
                    return "System.String";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactEmail:
                    return "System.String";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactPhone:
                    return "System.String";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketChatGroup:
                    return "System.String";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTimeUntilInitialResponseMinutes:
                    return "System.Decimal";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTimeOnHoldHours:
                    return "System.Decimal";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketLastStatusChange:
                    return "System.DateTime";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketInitialResponseTime:
                    return "System.DateTime";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketAssignedTime:
                    return "System.DateTime";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketClosedByIdUser:
                    return "System.Int64";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketSkipAssignment:
                    return "System.Boolean";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketLastOnHoldStartTime:
                    return "System.DateTime";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketLastOnHoldEndTime:
                    return "System.DateTime";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketPreOnHoldHours:
                    return "System.Decimal";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketEmailSubject:
                    return "System.String";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketIdImportRule:
                    return "System.Int64";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactCcEmailList:
                    return "System.String";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketAssignedUserSeen:
                    return "System.Boolean";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketBiCrc:
                    return "System.String";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketWaitingResponse:
                    return "System.Boolean";
                case CustomerServiceTicketMetadata.ColumnNames.IdFormCompleted:
                    return "System.Int64";
                case CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketLastForcedStatusChange:
                    return "System.DateTime";
                // Callers get an empty string rather than an exception for any name not listed
                // above.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Adds one log entry for each column whose original and current values differ, but only
        /// for Modified rows; added and deleted rows produce no entries. Every column except the
        /// key is checked, in a fixed order, and a column is skipped when either its original value
        /// or its current text is null. Entries are only collected here; Save decides when they are
        /// processed.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                // Working variables reused by every column block; each block sets them again
                // before use, so no value carries over from the previous column.
                object orginalValue = null;
                string currentValue;
                string extraInfo;
                string dataType = string.Empty;
                string enumName = string.Empty;

                // The original value comes from the entity's stored original data, and the current
                // value comes from the str accessor, which gives the column as text.
                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.IdClient);
                currentValue = this.str.IdClient;
                // The data type string matches what GetColumnType returns for the same column and
                // travels with the log entry.
                dataType = "System.Int64";
                enumName = string.Empty;

                // A null on either side skips the column, so changes to or from null produce no
                // entry here.
                if (orginalValue != null && currentValue != null)
                {
                    // Plain text comparison: the original is converted with Convert.ToString and
                    // compared with the str text, and equal texts add no entry.
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.IdClient, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                // Date columns are first compared as text, then logged as tick counts when the
                // original is a DateTime, so the log holds culture-independent numbers; a shift of
                // one second shows as a difference of 10,000,000 ticks.
                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketCreatedDate);
                currentValue = this.str.CustomerServiceTicketCreatedDate;
                dataType = "System.DateTime";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null && System.Convert.ToString(orginalValue) != currentValue)
                {
                    string columnValue = System.Convert.ToString(orginalValue);
                    // The type test guards the cast; if the stored original is not a DateTime,
                    // both sides keep their text form.
                    if (orginalValue is System.DateTime)
                    {
                        columnValue = ((System.DateTime)orginalValue).Ticks.ToString();
                        // This column's property is a plain DateTime, so its ticks are read
                        // directly without a HasValue test.
                        currentValue = this.CustomerServiceTicketCreatedDate.Ticks.ToString();
                    }

                    extraInfo = string.Empty;
                    AddChangeLog(columnValue, currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketCreatedDate, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                }

                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketCreatedIdUser);
                currentValue = this.str.CustomerServiceTicketCreatedIdUser;
                dataType = "System.Int64";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketCreatedIdUser, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                // Status is logged as its raw number; enumName stays empty, so the entry carries
                // no enum name for this column.
                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketStatus);
                currentValue = this.str.CustomerServiceTicketStatus;
                dataType = "System.Int32";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketStatus, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerIdClient);
                currentValue = this.str.CustomerIdClient;
                dataType = "System.Int64";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerIdClient, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.AgentIdClient);
                currentValue = this.str.AgentIdClient;
                dataType = "System.Int64";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.AgentIdClient, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                // The assigned user is compared as text, like every other Int64 column in this
                // method.
                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketAssignedIdUser);
                currentValue = this.str.CustomerServiceTicketAssignedIdUser;
                dataType = "System.Int64";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketAssignedIdUser, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                // Flags are compared as the True or False text that Convert.ToString produces for
                // the original, against the str text of the current value.
                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketExternalFreightReport);
                currentValue = this.str.CustomerServiceTicketExternalFreightReport;
                dataType = "System.Boolean";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketExternalFreightReport, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                // Strings are compared with the ordinal, case-sensitive string operator, so
                // changing only the letter case counts as a change.
                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketInitialNotes);
                currentValue = this.str.CustomerServiceTicketInitialNotes;
                dataType = "System.String";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketInitialNotes, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                // Nullable date: when the property has no value at the point of logging, the new
                // value is written as "0" instead of a tick count.
                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketClosedDate);
                currentValue = this.str.CustomerServiceTicketClosedDate;
                dataType = "System.DateTime";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null && System.Convert.ToString(orginalValue) != currentValue)
                {
                    string columnValue = System.Convert.ToString(orginalValue);
                    if (orginalValue is System.DateTime)
                    {
                        columnValue = ((System.DateTime)orginalValue).Ticks.ToString();
                        currentValue = (!this.CustomerServiceTicketClosedDate.HasValue ? "0" : this.CustomerServiceTicketClosedDate.Value.Ticks.ToString());
                    }

                    extraInfo = string.Empty;
                    AddChangeLog(columnValue, currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketClosedDate, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                }

                // Decimal totals are compared as text, so two values that are numerically equal
                // but have different scales, such as 1.5 and 1.50, would count as different.
                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTotalWorkingTimeMinutes);
                currentValue = this.str.CustomerServiceTicketTotalWorkingTimeMinutes;
                dataType = "System.Decimal";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTotalWorkingTimeMinutes, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketType);
                currentValue = this.str.CustomerServiceTicketType;
                dataType = "System.Int32";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketType, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketFK);
                currentValue = this.str.CustomerServiceTicketFK;
                dataType = "System.Int64";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketFK, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                // Compared as its Int32 text like the other integer columns.
                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTable);
                currentValue = this.str.CustomerServiceTicketTable;
                dataType = "System.Int32";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTable, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketHeadportIdZone);
                currentValue = this.str.CustomerServiceTicketHeadportIdZone;
                dataType = "System.Int64";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketHeadportIdZone, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                // Category key changes made through
                // UpToCustomerServiceTicketCategoryByIdCustomerServiceTicketCategory show up here,
                // because the setter writes this column.
                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.IdCustomerServiceTicketCategory);
                currentValue = this.str.IdCustomerServiceTicketCategory;
                dataType = "System.Int64";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.IdCustomerServiceTicketCategory, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTimeUntilAssignedMinutes);
                currentValue = this.str.CustomerServiceTicketTimeUntilAssignedMinutes;
                dataType = "System.Decimal";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTimeUntilAssignedMinutes, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketOpenTimeHours);
                currentValue = this.str.CustomerServiceTicketOpenTimeHours;
                dataType = "System.Decimal";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketOpenTimeHours, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketAssigeeHeadportIdZone);
                currentValue = this.str.CustomerServiceTicketAssigeeHeadportIdZone;
                dataType = "System.Int64";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketAssigeeHeadportIdZone, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                // The ticket number also feeds CalcCrc, so changing it changes both this entry and
                // the digest.
                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketNumber);
                currentValue = this.str.CustomerServiceTicketNumber;
                dataType = "System.String";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketNumber, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                // Priority is logged as its raw number with no enum name.
                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketPriority);
                currentValue = this.str.CustomerServiceTicketPriority;
                dataType = "System.Int32";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketPriority, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                // The contact fields are compared as exact text, including surrounding spaces.
                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactName);
                currentValue = this.str.CustomerServiceTicketContactName;
                dataType = "System.String";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactName, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactEmail);
                currentValue = this.str.CustomerServiceTicketContactEmail;
                dataType = "System.String";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactEmail, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactPhone);
                currentValue = this.str.CustomerServiceTicketContactPhone;
                dataType = "System.String";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactPhone, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketChatGroup);
                currentValue = this.str.CustomerServiceTicketChatGroup;
                dataType = "System.String";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketChatGroup, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTimeUntilInitialResponseMinutes);
                currentValue = this.str.CustomerServiceTicketTimeUntilInitialResponseMinutes;
                dataType = "System.Decimal";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTimeUntilInitialResponseMinutes, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTimeOnHoldHours);
                currentValue = this.str.CustomerServiceTicketTimeOnHoldHours;
                dataType = "System.Decimal";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketTimeOnHoldHours, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                // Uses the same tick conversion and "0" rule for a missing value as the closed
                // date block.
                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketLastStatusChange);
                currentValue = this.str.CustomerServiceTicketLastStatusChange;
                dataType = "System.DateTime";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null && System.Convert.ToString(orginalValue) != currentValue)
                {
                    string columnValue = System.Convert.ToString(orginalValue);
                    if (orginalValue is System.DateTime)
                    {
                        columnValue = ((System.DateTime)orginalValue).Ticks.ToString();
                        currentValue = (!this.CustomerServiceTicketLastStatusChange.HasValue ? "0" : this.CustomerServiceTicketLastStatusChange.Value.Ticks.ToString());
                    }

                    extraInfo = string.Empty;
                    AddChangeLog(columnValue, currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketLastStatusChange, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                }

                // Same tick conversion for the initial response timestamp.
                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketInitialResponseTime);
                currentValue = this.str.CustomerServiceTicketInitialResponseTime;
                dataType = "System.DateTime";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null && System.Convert.ToString(orginalValue) != currentValue)
                {
                    string columnValue = System.Convert.ToString(orginalValue);
                    if (orginalValue is System.DateTime)
                    {
                        columnValue = ((System.DateTime)orginalValue).Ticks.ToString();
                        currentValue = (!this.CustomerServiceTicketInitialResponseTime.HasValue ? "0" : this.CustomerServiceTicketInitialResponseTime.Value.Ticks.ToString());
                    }

                    extraInfo = string.Empty;
                    AddChangeLog(columnValue, currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketInitialResponseTime, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                }

                // Same tick conversion for the assignment timestamp.
                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketAssignedTime);
                currentValue = this.str.CustomerServiceTicketAssignedTime;
                dataType = "System.DateTime";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null && System.Convert.ToString(orginalValue) != currentValue)
                {
                    string columnValue = System.Convert.ToString(orginalValue);
                    if (orginalValue is System.DateTime)
                    {
                        columnValue = ((System.DateTime)orginalValue).Ticks.ToString();
                        currentValue = (!this.CustomerServiceTicketAssignedTime.HasValue ? "0" : this.CustomerServiceTicketAssignedTime.Value.Ticks.ToString());
                    }

                    extraInfo = string.Empty;
                    AddChangeLog(columnValue, currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketAssignedTime, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                }

                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketClosedByIdUser);
                currentValue = this.str.CustomerServiceTicketClosedByIdUser;
                dataType = "System.Int64";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketClosedByIdUser, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                // A flag compared as True or False text, like the other flags.
                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketSkipAssignment);
                currentValue = this.str.CustomerServiceTicketSkipAssignment;
                dataType = "System.Boolean";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketSkipAssignment, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                // The on-hold start and end timestamps are logged separately, each with its own
                // tick conversion.
                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketLastOnHoldStartTime);
                currentValue = this.str.CustomerServiceTicketLastOnHoldStartTime;
                dataType = "System.DateTime";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null && System.Convert.ToString(orginalValue) != currentValue)
                {
                    string columnValue = System.Convert.ToString(orginalValue);
                    if (orginalValue is System.DateTime)
                    {
                        columnValue = ((System.DateTime)orginalValue).Ticks.ToString();
                        currentValue = (!this.CustomerServiceTicketLastOnHoldStartTime.HasValue ? "0" : this.CustomerServiceTicketLastOnHoldStartTime.Value.Ticks.ToString());
                    }

                    extraInfo = string.Empty;
                    AddChangeLog(columnValue, currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketLastOnHoldStartTime, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                }

                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketLastOnHoldEndTime);
                currentValue = this.str.CustomerServiceTicketLastOnHoldEndTime;
                dataType = "System.DateTime";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null && System.Convert.ToString(orginalValue) != currentValue)
                {
                    string columnValue = System.Convert.ToString(orginalValue);
                    if (orginalValue is System.DateTime)
                    {
                        columnValue = ((System.DateTime)orginalValue).Ticks.ToString();
                        currentValue = (!this.CustomerServiceTicketLastOnHoldEndTime.HasValue ? "0" : this.CustomerServiceTicketLastOnHoldEndTime.Value.Ticks.ToString());
                    }

                    extraInfo = string.Empty;
                    AddChangeLog(columnValue, currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketLastOnHoldEndTime, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                }

                // The hours total before on-hold is compared as decimal text, as the other totals
                // are.
                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketPreOnHoldHours);
                currentValue = this.str.CustomerServiceTicketPreOnHoldHours;
                dataType = "System.Decimal";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketPreOnHoldHours, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketEmailSubject);
                currentValue = this.str.CustomerServiceTicketEmailSubject;
                dataType = "System.String";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketEmailSubject, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                // Import rule key, compared as Int64 text.
                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketIdImportRule);
                currentValue = this.str.CustomerServiceTicketIdImportRule;
                dataType = "System.Int64";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketIdImportRule, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                // The whole CC list is compared as one string, so reordering the same addresses
                // also counts as a change.
                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactCcEmailList);
                currentValue = this.str.CustomerServiceTicketContactCcEmailList;
                dataType = "System.String";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketContactCcEmailList, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketAssignedUserSeen);
                currentValue = this.str.CustomerServiceTicketAssignedUserSeen;
                dataType = "System.Boolean";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketAssignedUserSeen, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                // The digest column is compared like any other text column, so a new digest value
                // produces its own log entry.
                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketBiCrc);
                currentValue = this.str.CustomerServiceTicketBiCrc;
                dataType = "System.String";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketBiCrc, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketWaitingResponse);
                currentValue = this.str.CustomerServiceTicketWaitingResponse;
                dataType = "System.Boolean";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketWaitingResponse, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                // Form key, compared as Int64 text.
                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.IdFormCompleted);
                currentValue = this.str.IdFormCompleted;
                dataType = "System.Int64";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null)
                {
                    if (System.Convert.ToString(orginalValue) != currentValue)
                    {
                        extraInfo = string.Empty;
                        AddChangeLog(System.Convert.ToString(orginalValue), currentValue, CustomerServiceTicketMetadata.ColumnNames.IdFormCompleted, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                    }
                }

                // Last column checked, using the same tick conversion as the other nullable dates.
                orginalValue = this.GetOriginalColumnValue(CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketLastForcedStatusChange);
                currentValue = this.str.CustomerServiceTicketLastForcedStatusChange;
                dataType = "System.DateTime";
                enumName = string.Empty;

                if (orginalValue != null && currentValue != null && System.Convert.ToString(orginalValue) != currentValue)
                {
                    string columnValue = System.Convert.ToString(orginalValue);
                    if (orginalValue is System.DateTime)
                    {
                        columnValue = ((System.DateTime)orginalValue).Ticks.ToString();
                        currentValue = (!this.CustomerServiceTicketLastForcedStatusChange.HasValue ? "0" : this.CustomerServiceTicketLastForcedStatusChange.Value.Ticks.ToString());
                    }

                    extraInfo = string.Empty;
                    AddChangeLog(columnValue, currentValue, CustomerServiceTicketMetadata.ColumnNames.CustomerServiceTicketLastForcedStatusChange, string.Empty, dataType, string.Empty, enumName, string.Empty, string.Empty, extraInfo, changeLogsList, false);
                } 
            }
        }

        /// <summary>
        /// Wraps one column change in a DataChangeLogger tagged with this ticket's key and the
        /// dataset name CustomerServiceTicket, and appends it to the caller's list. Nothing is
        /// written here; Save hands the list to DataLog.ProcessLog after the main save.
        /// </summary>
        private void AddChangeLog(
            string orginalValue,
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
            // Id is read when the entry is built, so entries carry the key the ticket has before
            // its save.
            changeLogsList.Add(new DataAccess.DataChangeLogger()
            {
                Id = this.IdCustomerServiceTicket,
                DataSetname = "CustomerServiceTicket",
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
        /// Sends one performance record when the logger is enabled. Any exception from the enabled
        /// check or from logging is swallowed, so timing problems never make a save fail.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    // Passes the query text through IfNullOrEmpty with an empty default before the
                    // record is built.
                    queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                    DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("CustomerServiceTicket", startQuery, endQuery, queryStr, rowCount, queryType));
                }
            }
            catch
            {
                //Do Nothing...
            }
        }

        /// <summary>
        /// Deletes by key without loading the row. A new entity gets the key, AcceptChanges makes
        /// it look like an unchanged stored row, and MarkAsDeleted turns the next save into a
        /// delete.
        /// </summary>
        static public void Delete(long idCustomerServiceTicket)
        {
            CustomerServiceTicket obj = new CustomerServiceTicket();
            obj.IdCustomerServiceTicket = idCustomerServiceTicket;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            // Goes through the overridden Save. For a deleted row the replication loop adds no
            // copies and LogChanges records nothing, so only the connection chosen for this
            // entity's group is affected.
            obj.Save();
        }

        /// <summary>
        /// Same key-only delete, but saved through the access-type overload. That overload runs
        /// CalcCrc on the otherwise empty entity and then the base save, without the connection
        /// choice and replication of the parameterless Save.
        /// </summary>
        static public void Delete(long idCustomerServiceTicket, esSqlAccessType sqlAccessType)
        {
            CustomerServiceTicket obj = new CustomerServiceTicket();
            obj.IdCustomerServiceTicket = idCustomerServiceTicket;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save(sqlAccessType);
        }

        /// <summary>
        /// Describes how to prefetch notes together with tickets. The delegate builds the join, and
        /// the column names link each note's IdCustomerServiceTicket to the ticket's
        /// IdCustomerServiceTicket through a single-column key.
        /// </summary>
        static public esPrefetchMap Prefetch_CustomerServiceTicketNotesCollectionByIdCustomerServiceTicket
        {
            get
            {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = CustomerServiceTicketNotesCollectionByIdCustomerServiceTicket_Delegate;
                map.PropertyName = "CustomerServiceTicketNotesCollectionByIdCustomerServiceTicket";
                map.MyColumnName = "IdCustomerServiceTicket";
                map.ParentColumnName = "IdCustomerServiceTicket";
                map.IsMultiPartKey = false;
                return map;
            }
        }

        /// <summary>
        /// Called while a prefetch query is built. It reuses the notes query passed in data.You or
        /// creates a new one, makes that query the root on the first call, inner-joins a new ticket
        /// query on the shared key, and returns the ticket query as data.You for the next level.
        /// </summary>
        static private void CustomerServiceTicketNotesCollectionByIdCustomerServiceTicket_Delegate(esPrefetchParameters data)
        {
            // Each query receives a fresh alias from data.NextAlias, so repeated joins of the same
            // table do not clash.
            CustomerServiceTicketQuery parent = new CustomerServiceTicketQuery(data.NextAlias());
            CustomerServiceTicketNotesQuery me = data.You != null ? data.You as CustomerServiceTicketNotesQuery : new CustomerServiceTicketNotesQuery(data.NextAlias());

            if (data.Root == null)
            {
                data.Root = me;
            }

            // The join is always added to the root query, whatever level this call is building.
            data.Root.InnerJoin(parent).On(parent.IdCustomerServiceTicket == me.IdCustomerServiceTicket);

            data.You = parent;
        }

        /// <summary>
        /// Gets the related CustomerServiceTicketNotesCollection by IdCustomerServiceTicket
        /// </summary>
        [XmlIgnore]
        public CustomerServiceTicketNotesCollection CustomerServiceTicketNotesCollectionByIdCustomerServiceTicket
        {
            // The first read builds the collection and registers it for post-save. When this
            // ticket has a key and lazy loading is on, the notes for that key are loaded. Later
            // reads return the cached collection, even if the ticket's key has changed since.
            get
            {
                if (_CustomerServiceTicketNotesCollectionByIdCustomerServiceTicket == null)
                {
                    _CustomerServiceTicketNotesCollectionByIdCustomerServiceTicket = new CustomerServiceTicketNotesCollection();
                    // The collection uses the same group-aware connection naming as Save, so its
                    // notes come from this entity's database group.
                    _CustomerServiceTicketNotesCollectionByIdCustomerServiceTicket.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceTicket", "CollLoad");
                    // Registered under the property name, so that RemovePostSave in the setter can
                    // undo exactly this registration.
                    this.SetPostSave("CustomerServiceTicketNotesCollectionByIdCustomerServiceTicket", _CustomerServiceTicketNotesCollectionByIdCustomerServiceTicket);

                    // A ticket without a key gets an empty collection, with no query and no
                    // foreign key hookup.
                    if (this.IdCustomerServiceTicket != null)
                    {
                        _CustomerServiceTicketNotesCollectionByIdCustomerServiceTicket.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceTicket", "CollLoad");

                        // With lazy loading disabled the collection stays empty but still receives
                        // the foreign key hookup below.
                        if (!es.IsLazyLoadDisabled)
                        {
                            _CustomerServiceTicketNotesCollectionByIdCustomerServiceTicket.Query.Where(_CustomerServiceTicketNotesCollectionByIdCustomerServiceTicket.Query.IdCustomerServiceTicket == this.IdCustomerServiceTicket);
                            // Loads only the notes whose IdCustomerServiceTicket equals this
                            // ticket's key.
                            _CustomerServiceTicketNotesCollectionByIdCustomerServiceTicket.Query.Load();
                        }

                        // Auto-hookup Foreign Keys
                        _CustomerServiceTicketNotesCollectionByIdCustomerServiceTicket.fks.Add(CustomerServiceTicketNotesMetadata.ColumnNames.IdCustomerServiceTicket, this.IdCustomerServiceTicket);
                    }
                }
                return _CustomerServiceTicketNotesCollectionByIdCustomerServiceTicket;
            }

            // Only null is accepted. It drops the cached collection and its post-save registration
            // so that the next read rebuilds it; any other value throws.
            set
            {
                if (value != null) throw new Exception("'value' Must be null");

                if (_CustomerServiceTicketNotesCollectionByIdCustomerServiceTicket != null)
                {
                    this.RemovePostSave("CustomerServiceTicketNotesCollectionByIdCustomerServiceTicket");
                    _CustomerServiceTicketNotesCollectionByIdCustomerServiceTicket = null;
                }
            }
        }

        /// <summary>
        /// Parent category found through IdCustomerServiceTicketCategory. The getter returns null
        /// whenever lazy loading is disabled, even if a category was assigned through the setter.
        /// </summary>
        [XmlIgnore]
        public CustomerServiceTicketCategory UpToCustomerServiceTicketCategoryByIdCustomerServiceTicketCategory
        {
            get
            {
                if (es.IsLazyLoadDisabled)
                {
                    return null;
                }

                // Loads once, only when nothing is cached and the ticket has a category key. The
                // loaded category is registered as a pre-save object and uses the same group-aware
                // connection as the ticket.
                if (_UpToCustomerServiceTicketCategoryByIdCustomerServiceTicketCategory == null && IdCustomerServiceTicketCategory != null)
                {
                    _UpToCustomerServiceTicketCategoryByIdCustomerServiceTicketCategory = new CustomerServiceTicketCategory();
                    _UpToCustomerServiceTicketCategoryByIdCustomerServiceTicketCategory.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceTicket", "CollLoad");
                    this.SetPreSave("UpToCustomerServiceTicketCategoryByIdCustomerServiceTicketCategory", _UpToCustomerServiceTicketCategoryByIdCustomerServiceTicketCategory);
                    _UpToCustomerServiceTicketCategoryByIdCustomerServiceTicketCategory.Query.Where(_UpToCustomerServiceTicketCategoryByIdCustomerServiceTicketCategory.Query.IdCustomerServiceTicketCategory == this.IdCustomerServiceTicketCategory);
                    _UpToCustomerServiceTicketCategoryByIdCustomerServiceTicketCategory.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceTicket", "CollLoad");
                    _UpToCustomerServiceTicketCategoryByIdCustomerServiceTicketCategory.Query.Load();
                }

                return _UpToCustomerServiceTicketCategoryByIdCustomerServiceTicketCategory;
            }
            
            // Assigning a category copies its key into IdCustomerServiceTicketCategory and
            // registers it for pre-save; assigning null clears both the key and the cache. Any
            // earlier registration is removed first, so at most one remains.
            set
            {
                this.RemovePreSave("UpToCustomerServiceTicketCategoryByIdCustomerServiceTicketCategory");
                
                if (value == null)
                {
                    this.IdCustomerServiceTicketCategory = null;
                    this._UpToCustomerServiceTicketCategoryByIdCustomerServiceTicketCategory = null;
                }
                else
                {
                    this.IdCustomerServiceTicketCategory = value.IdCustomerServiceTicketCategory;
                    this._UpToCustomerServiceTicketCategoryByIdCustomerServiceTicketCategory = value;
                    this.SetPreSave("UpToCustomerServiceTicketCategoryByIdCustomerServiceTicketCategory", _UpToCustomerServiceTicketCategoryByIdCustomerServiceTicketCategory);
                }
                
            }
        }

        /// <summary>
        /// Only the notes collection name is recognised, and any other name yields null. Reading
        /// the property here can trigger its lazy load.
        /// </summary>
        protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
        {
            esEntityCollectionBase coll = null;

            if (name == "CustomerServiceTicketNotesCollectionByIdCustomerServiceTicket")
            {
                coll = this.CustomerServiceTicketNotesCollectionByIdCustomerServiceTicket;
            }

            return coll;
        }

        /// <summary>
        /// Exposes the notes collection as the only child property for hierarchical binding; the
        /// sample CustomerServiceTicketNotes instance describes the type of its items.
        /// </summary>
        protected override List<esPropertyDescriptor> GetHierarchicalProperties()
        {
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
            props.Add(new esPropertyDescriptor(this, "CustomerServiceTicketNotesCollectionByIdCustomerServiceTicket", typeof(CustomerServiceTicketNotesCollection), new CustomerServiceTicketNotes()));
            return props;
        }

        /// <summary>
        /// Before a ticket that is not deleted is saved, copies the key of an attached category
        /// into the foreign key column. This way a category that received its key during its own
        /// pre-save is linked with that key.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
            if (!this.es.IsDeleted && _UpToCustomerServiceTicketCategoryByIdCustomerServiceTicketCategory != null)
            {
                this.IdCustomerServiceTicketCategory = _UpToCustomerServiceTicketCategoryByIdCustomerServiceTicketCategory.IdCustomerServiceTicketCategory;
            }
        }

        /// <summary>
        /// After this ticket is saved, writes its key into notes that are still Added: a new ticket
        /// saved with key 77 gives each new note IdCustomerServiceTicket 77, while notes that are
        /// already stored keep their value.
        /// </summary>
        protected override void ApplyPostSaveKeys()
        {
            // Does nothing when the notes property was never read, because the collection then
            // does not exist.
            if (_CustomerServiceTicketNotesCollectionByIdCustomerServiceTicket != null)
            {
                foreach (CustomerServiceTicketNotes obj in _CustomerServiceTicketNotesCollectionByIdCustomerServiceTicket)
                {
                    if (obj.es.IsAdded)
                    {
                        obj.IdCustomerServiceTicket = this.IdCustomerServiceTicket;
                    }
                }
            }
        }
    }
}
