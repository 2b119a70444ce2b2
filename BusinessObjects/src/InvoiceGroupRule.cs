/*
 * Wraps one InvoiceGroupRule row and adds a save that can mirror the row into other database
 * groups, plus per-column change logging and timing logs. Save first picks the connection. Unless
 * the row is itself such a copy, it then asks SessionData which other group numbers share the
 * table and prepares one copy per group: a clone for an insert, or a loaded or newly built row
 * brought up to date for an edit. The main row is then change-logged, saved and timed. The copies
 * are saved only afterwards, because a new row's key is known only after its own insert. The
 * lookForOtherTablesToSave flag, set false on every copy, keeps those copies from fanning out
 * again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'InvoiceGroupRule' table
	/// </summary>
	
	[Serializable]			
	[DebuggerDisplay("Data = {Debug}")]	
	[XmlType("InvoiceGroupRule")]
	public class InvoiceGroupRule : esInvoiceGroupRule
	{		
	

	#region Private Declarations -------------------------------------------		
		/// <summary>
		/// True on every instance built by the constructor, so Save prepares copies for other
		/// groups; Save sets it false on each copy it creates, which sends the copy's own Save
		/// straight to base.Save without logging or further copies.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public InvoiceGroupRule()
		{		
		}
		#endregion Private Declarations ----------------------------------------
				
		#region Public Functions -----------------------------------------------					
		/// <summary>
		/// RootHidden makes the debugger show the elements of the returned array directly instead
		/// of a collapsed Debug node; the class-level DebuggerDisplay also reads this property.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		#endregion
		
		
		#region Public Overrides Functions -------------------------------------	
        /// <summary>
        /// Returns this subclass rather than the generated base type, so instances created through
        /// this call carry the overridden Save and the logging below.
        /// </summary>
        public override EntitySpaces.Core.esEntity CreateInstance()
        {
            return new InvoiceGroupRule();
        }

        /// <summary>
        /// Builds a fresh T and copies every current column except those whose lower-cased name
        /// starts with "id"; for example "IdInvoiceGroupRule" and "IdClient" become
        /// "idinvoicegrouprule" and "idclient" and are skipped, while "CustomerAgentIdClient" is
        /// copied, so callers must set the key themselves.
        /// </summary>
        public override T Clone<T>()
        {
            T entity = new T();
            var originalValues = GetCurrentListOfColumns();
            // Assign all of the current values to the cloned entity

            foreach (var prop in originalValues)
            {
                // Case-insensitive prefix test; it matches any column name beginning with "Id",
                // not only the primary key.
                if (!prop.ToLower().StartsWith("id"))
                {
                    var value = GetColumn(prop);
                    entity.SetColumn(prop, value);
                }
            }


            return entity;
        }

        /// <summary>
        /// Same column copy as Clone&lt;T&gt;, but into an existing entity, so the target keeps its
        /// own key and its own "Id…" columns; Save uses this to overwrite a row loaded from another
        /// group with this row's values.
        /// </summary>
        public void Clone(esEntity entity)
        {
            var originalValues = GetCurrentListOfColumns();
            // Assign all of the current values to the cloned entity

            foreach (var prop in originalValues)
            {
                if (!prop.ToLower().StartsWith("id"))
                {
                    var value = GetColumn(prop);
                    entity.SetColumn(prop, value);
                }
            }
        }

		/// <summary>
		/// Saves the entity.  If the entity does not exist in the database, it is inserted - otherwise it is updated.
		/// </summary>
        public override void Save()
        {
            // The connection name is resolved from the forced database group, if any, before
            // anything is read or written, so the main save goes to the group this entity belongs
            // to.
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "InvoiceGroupRule", "Save");

            // Read before base.Save, so that the loop at the end still knows whether the main row
            // was an insert when it assigns keys to the copies.
            bool isNew = RowState == EntitySpaces.Interfaces.esDataRowState.Added;
            List<InvoiceGroupRule> extraDataBAseEntity = new List<InvoiceGroupRule>();
            if (lookForOtherTablesToSave)
            {
                // Group numbers that should also receive this table's rows; an empty list leaves
                // extraDataBAseEntity empty, and Save then behaves like a single-database save
                // with logging.
                List<int> otherGroupList = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("InvoiceGroupRule", forceDatabaseGroup);
                foreach (int dbGroupNo in otherGroupList)
                {
                    // For an edit, the row is looked up by the same key in the other group so an
                    // existing copy is updated in place rather than duplicated.
                    if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
                        InvoiceGroupRule entityComm = new InvoiceGroupRule();
                        entityComm.ForceDataBaseGroup(dbGroupNo);
                        // When the key is not found in a group other than 0, the row has to be
                        // inserted there instead of updated.
                        if (!entityComm.LoadByPrimaryKey(this.IdInvoiceGroupRule) && dbGroupNo != 0)
                        {
                            // Clone skips the "Id…" columns, so the primary key is set explicitly
                            // and auto-increment is switched off, letting the insert reuse this
                            // row's key instead of generating a new one.
                            entityComm = this.Clone<InvoiceGroupRule>();
                            entityComm.IdInvoiceGroupRule = this.IdInvoiceGroupRule;
                            entityComm.Meta.Columns.FindByColumnName("IdInvoiceGroupRule").IsAutoIncrement = false;
                            entityComm.ForceDataBaseGroup(dbGroupNo);
                            // Marking the clone Added makes its later Save issue an insert.
                            entityComm.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                        }
                        // A copy must not look for further groups itself; otherwise every copy
                        // would fan out again to the same groups.
                        entityComm.lookForOtherTablesToSave = false;
                        // Copies this row's current non-"Id" columns onto the loaded or newly
                        // built copy, so it ends up holding the edited values.
                        this.Clone(entityComm);
                        extraDataBAseEntity.Add(entityComm);

                    }
                    else if (RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {
                        // For an insert, the clone has no key yet; the key is filled in only after
                        // the main row has been saved and has received its own.
                        InvoiceGroupRule entityComm = this.Clone<InvoiceGroupRule>();
                        entityComm.ForceDataBaseGroup(dbGroupNo);
                        entityComm.lookForOtherTablesToSave = false;
                        extraDataBAseEntity.Add(entityComm);

                    }
                }
            }
            else
            {
                // Copies, and any entity whose flag was cleared, are saved directly, without
                // change logging, search text or performance logging.
                base.Save();
                return;
            }



            // The timing covers change collection, the main save and the log write, but not the
            // saves of the copies that follow.
            DateTime startQuery = DateTime.UtcNow;
            var changeLogsList = new List<DataAccess.LoggingBase>();
            // Collected before base.Save, while the row still reports Modified and still holds its
            // original column values; LogChanges does nothing for any other row state.
            this.LogChanges(changeLogsList);
            this.SetSearchText();
            base.Save();
            // The log writer is called only when at least one column actually changed.
            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }
            DateTime endQuery = DateTime.UtcNow;
            // One row is reported, together with the last SQL the query object ran.
            LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);
            // Save Any Rows outside of the database to other server connected


            foreach (InvoiceGroupRule entityQ in extraDataBAseEntity)
            {
                // For an insert, the key created for the main row is copied onto each clone, and
                // auto-increment is switched off so each copy is stored under the same key in its
                // group; for an edit the copies already carry their key.
                if (isNew)
                {
                    entityQ.IdInvoiceGroupRule = this.IdInvoiceGroupRule;
                    entityQ.Meta.Columns.FindByColumnName("IdInvoiceGroupRule").IsAutoIncrement = false;
                }
                // Each copy has lookForOtherTablesToSave false, so this call goes straight to
                // base.Save on the copy's own forced group.
                entityQ.Save();
            }
        }

        ///<summary>
        /// Sets the search text that will be used to search <see cref="InvoiceGroupRule"/>.
        ///</summary>
        internal void SetSearchText()
        {
            // Only rows about to be inserted or updated pass this guard; unchanged and deleted
            // rows return at once.
            if (RowState != EntitySpaces.Interfaces.esDataRowState.Added &&
                RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                return;
            }
            string searchText = string.Empty;
        }

        /// <summary>
        /// Gets the type of the column from column name.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public string GetColumnType(string columnName)
        {
            // Maps a column name from InvoiceGroupRuleMetadata.ColumnNames to the .NET type name
            // of its value, for example CustomerAgentLimit gives "System.Int32" and
            // InvoiceGroupRuleCreatedDate gives "System.DateTime".
            switch (columnName)
            {
                case InvoiceGroupRuleMetadata.ColumnNames.IdInvoiceGroupRule:
                    return "System.Int64";
                case InvoiceGroupRuleMetadata.ColumnNames.IdClient:
                    return "System.Int64";
                case InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleCreatedDate:
                    return "System.DateTime";
                case InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleCreatedIdUser:
                    return "System.Int64";
                case InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleTitle:
                    return "System.String";
                case InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleLogicFilter:
                    return "System.String";
                case InvoiceGroupRuleMetadata.ColumnNames.CustomerAgentIdClient:
                    return "System.Int64";
                case InvoiceGroupRuleMetadata.ColumnNames.CustomerAgentLimit:
                    return "System.Int32";
                case InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRulePriority:
                    return "System.Int32";
                case InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleDateCreatedType:
                    return "System.Int32";
                case InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleStatus:
                    return "System.Int32";
                case InvoiceGroupRuleMetadata.ColumnNames.InvoiceProcessType:
                    return "System.Int32";
                case InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleDateCloseType:
                    return "System.Int32";
                case InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleInvoiceDueDateType:
                    return "System.Int32";
                case InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleDateCreatedTypeAdditional:
                    return "System.Int32";
            }
            // Any name not listed, including null, yields an empty string rather than an
            // exception.
            return String.Empty;
        }

        /// <summary>
        /// Adds one change entry per edited column to the caller's list, writing nothing itself;
        /// only rows in the Modified state are examined, so inserts and deletes log nothing here.
        /// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {

                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string extraInfo = string.Empty;
                // Each block compares the stored original value, turned into a string, with the
                // column's current string form from the str accessor; both must be non-null, so a
                // change from or to null is not logged. For example, a priority of 3 changed to 5
                // compares "3" with "5" and adds an entry holding old "3" and new "5".
                originalValue = GetOriginalColumnValue(str.IdClient);
                // The primary key is not among the compared columns; the blocks cover IdClient
                // through InvoiceGroupRuleDateCreatedTypeAdditional.
                currentValue = str.IdClient;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string dataTypeExtraInfo = string.Empty;
                    bool hidden = false;
                    string enumName = string.Empty;
                    string lookupRef = string.Empty;
                    string lookupForeignKeyFormula = string.Empty;
                    string overrideColumnName = string.Empty;
                    string orginalValue = Convert.ToString(originalValue);
                    string columnName = InvoiceGroupRuleMetadata.ColumnNames.IdClient; string overRideColumnName = string.Empty;
                    AddChangeLog(orginalValue, currentValue, columnName, overRideColumnName, dataType, dataTypeExtraInfo,enumName, lookupRef,lookupForeignKeyFormula, extraInfo, changeLogsList, hidden);
                }
                // The created date is first compared as text, like the other columns; only when it
                // differs are both values rewritten as tick counts before the entry is added.
                originalValue = GetOriginalColumnValue(str.InvoiceGroupRuleCreatedDate);
                currentValue = str.InvoiceGroupRuleCreatedDate;
                dataType = "System.DateTime";
                extraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string dataTypeExtraInfo = string.Empty;
                    bool hidden = false;
                    string enumName = string.Empty;
                    string lookupRef = string.Empty;
                    string lookupForeignKeyFormula = string.Empty;
                    string overrideColumnName = string.Empty;
                    string orginalValue = Convert.ToString(originalValue);
            // Tick counts give the log a culture-independent value: a date whose ticks are
            // 638000000000000000 is stored as that digit string instead of as formatted date text.
            if (originalValue is DateTime)
			{
				DateTime dateOrginalValue = (DateTime)originalValue;
				 orginalValue = dateOrginalValue.Ticks.ToString();
				 // currentValue is overwritten here, but it is reassigned before the next column
				 // is compared, so only this entry carries ticks.
				 currentValue = InvoiceGroupRuleCreatedDate.Ticks.ToString();
			}
                    string columnName = InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleCreatedDate; string overRideColumnName = string.Empty;
                    AddChangeLog(orginalValue, currentValue, columnName, overRideColumnName, dataType, dataTypeExtraInfo,enumName, lookupRef,lookupForeignKeyFormula, extraInfo, changeLogsList, hidden);
                }
                originalValue = GetOriginalColumnValue(str.InvoiceGroupRuleCreatedIdUser);
                currentValue = str.InvoiceGroupRuleCreatedIdUser;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string dataTypeExtraInfo = string.Empty;
                    bool hidden = false;
                    string enumName = string.Empty;
                    string lookupRef = string.Empty;
                    string lookupForeignKeyFormula = string.Empty;
                    string overrideColumnName = string.Empty;
                    string orginalValue = Convert.ToString(originalValue);
                    string columnName = InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleCreatedIdUser; string overRideColumnName = string.Empty;
                    AddChangeLog(orginalValue, currentValue, columnName, overRideColumnName, dataType, dataTypeExtraInfo,enumName, lookupRef,lookupForeignKeyFormula, extraInfo, changeLogsList, hidden);
                }
                // Strings are compared with ordinal equality, so a change only in letter case is
                // logged as well.
                originalValue = GetOriginalColumnValue(str.InvoiceGroupRuleTitle);
                currentValue = str.InvoiceGroupRuleTitle;
                dataType = "System.String";
                extraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string dataTypeExtraInfo = string.Empty;
                    bool hidden = false;
                    string enumName = string.Empty;
                    string lookupRef = string.Empty;
                    string lookupForeignKeyFormula = string.Empty;
                    string overrideColumnName = string.Empty;
                    string orginalValue = Convert.ToString(originalValue);
                    string columnName = InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleTitle; string overRideColumnName = string.Empty;
                    AddChangeLog(orginalValue, currentValue, columnName, overRideColumnName, dataType, dataTypeExtraInfo,enumName, lookupRef,lookupForeignKeyFormula, extraInfo, changeLogsList, hidden);
                }
                originalValue = GetOriginalColumnValue(str.InvoiceGroupRuleLogicFilter);
                currentValue = str.InvoiceGroupRuleLogicFilter;
                dataType = "System.String";
                extraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string dataTypeExtraInfo = string.Empty;
                    bool hidden = false;
                    string enumName = string.Empty;
                    string lookupRef = string.Empty;
                    string lookupForeignKeyFormula = string.Empty;
                    string overrideColumnName = string.Empty;
                    string orginalValue = Convert.ToString(originalValue);
                    string columnName = InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleLogicFilter; string overRideColumnName = string.Empty;
                    AddChangeLog(orginalValue, currentValue, columnName, overRideColumnName, dataType, dataTypeExtraInfo,enumName, lookupRef,lookupForeignKeyFormula, extraInfo, changeLogsList, hidden);
                }
                originalValue = GetOriginalColumnValue(str.CustomerAgentIdClient);
                currentValue = str.CustomerAgentIdClient;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string dataTypeExtraInfo = string.Empty;
                    bool hidden = false;
                    string enumName = string.Empty;
                    string lookupRef = string.Empty;
                    string lookupForeignKeyFormula = string.Empty;
                    string overrideColumnName = string.Empty;
                    string orginalValue = Convert.ToString(originalValue);
                    string columnName = InvoiceGroupRuleMetadata.ColumnNames.CustomerAgentIdClient; string overRideColumnName = string.Empty;
                    AddChangeLog(orginalValue, currentValue, columnName, overRideColumnName, dataType, dataTypeExtraInfo,enumName, lookupRef,lookupForeignKeyFormula, extraInfo, changeLogsList, hidden);
                }
                originalValue = GetOriginalColumnValue(str.CustomerAgentLimit);
                currentValue = str.CustomerAgentLimit;
                dataType = "System.Int32";
                extraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string dataTypeExtraInfo = string.Empty;
                    bool hidden = false;
                    string enumName = string.Empty;
                    string lookupRef = string.Empty;
                    string lookupForeignKeyFormula = string.Empty;
                    string overrideColumnName = string.Empty;
                    string orginalValue = Convert.ToString(originalValue);
                    string columnName = InvoiceGroupRuleMetadata.ColumnNames.CustomerAgentLimit; string overRideColumnName = string.Empty;
                    AddChangeLog(orginalValue, currentValue, columnName, overRideColumnName, dataType, dataTypeExtraInfo,enumName, lookupRef,lookupForeignKeyFormula, extraInfo, changeLogsList, hidden);
                }
                originalValue = GetOriginalColumnValue(str.InvoiceGroupRulePriority);
                currentValue = str.InvoiceGroupRulePriority;
                dataType = "System.Int32";
                extraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string dataTypeExtraInfo = string.Empty;
                    bool hidden = false;
                    string enumName = string.Empty;
                    string lookupRef = string.Empty;
                    string lookupForeignKeyFormula = string.Empty;
                    string overrideColumnName = string.Empty;
                    string orginalValue = Convert.ToString(originalValue);
                    string columnName = InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRulePriority; string overRideColumnName = string.Empty;
                    AddChangeLog(orginalValue, currentValue, columnName, overRideColumnName, dataType, dataTypeExtraInfo,enumName, lookupRef,lookupForeignKeyFormula, extraInfo, changeLogsList, hidden);
                }
                originalValue = GetOriginalColumnValue(str.InvoiceGroupRuleDateCreatedType);
                currentValue = str.InvoiceGroupRuleDateCreatedType;
                dataType = "System.Int32";
                extraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string dataTypeExtraInfo = string.Empty;
                    bool hidden = false;
                    string enumName = string.Empty;
                    string lookupRef = string.Empty;
                    string lookupForeignKeyFormula = string.Empty;
                    string overrideColumnName = string.Empty;
                    string orginalValue = Convert.ToString(originalValue);
                    string columnName = InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleDateCreatedType; string overRideColumnName = string.Empty;
                    AddChangeLog(orginalValue, currentValue, columnName, overRideColumnName, dataType, dataTypeExtraInfo,enumName, lookupRef,lookupForeignKeyFormula, extraInfo, changeLogsList, hidden);
                }
                originalValue = GetOriginalColumnValue(str.InvoiceGroupRuleStatus);
                currentValue = str.InvoiceGroupRuleStatus;
                dataType = "System.Int32";
                extraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string dataTypeExtraInfo = string.Empty;
                    bool hidden = false;
                    string enumName = string.Empty;
                    string lookupRef = string.Empty;
                    string lookupForeignKeyFormula = string.Empty;
                    string overrideColumnName = string.Empty;
                    string orginalValue = Convert.ToString(originalValue);
                    string columnName = InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleStatus; string overRideColumnName = string.Empty;
                    AddChangeLog(orginalValue, currentValue, columnName, overRideColumnName, dataType, dataTypeExtraInfo,enumName, lookupRef,lookupForeignKeyFormula, extraInfo, changeLogsList, hidden);
                }
                originalValue = GetOriginalColumnValue(str.InvoiceProcessType);
                currentValue = str.InvoiceProcessType;
                dataType = "System.Int32";
                extraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string dataTypeExtraInfo = string.Empty;
                    bool hidden = false;
                    string enumName = string.Empty;
                    string lookupRef = string.Empty;
                    string lookupForeignKeyFormula = string.Empty;
                    string overrideColumnName = string.Empty;
                    string orginalValue = Convert.ToString(originalValue);
                    string columnName = InvoiceGroupRuleMetadata.ColumnNames.InvoiceProcessType; string overRideColumnName = string.Empty;
                    AddChangeLog(orginalValue, currentValue, columnName, overRideColumnName, dataType, dataTypeExtraInfo,enumName, lookupRef,lookupForeignKeyFormula, extraInfo, changeLogsList, hidden);
                }
                originalValue = GetOriginalColumnValue(str.InvoiceGroupRuleDateCloseType);
                currentValue = str.InvoiceGroupRuleDateCloseType;
                dataType = "System.Int32";
                extraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string dataTypeExtraInfo = string.Empty;
                    bool hidden = false;
                    string enumName = string.Empty;
                    string lookupRef = string.Empty;
                    string lookupForeignKeyFormula = string.Empty;
                    string overrideColumnName = string.Empty;
                    string orginalValue = Convert.ToString(originalValue);
                    string columnName = InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleDateCloseType; string overRideColumnName = string.Empty;
                    AddChangeLog(orginalValue, currentValue, columnName, overRideColumnName, dataType, dataTypeExtraInfo,enumName, lookupRef,lookupForeignKeyFormula, extraInfo, changeLogsList, hidden);
                }
                originalValue = GetOriginalColumnValue(str.InvoiceGroupRuleInvoiceDueDateType);
                currentValue = str.InvoiceGroupRuleInvoiceDueDateType;
                dataType = "System.Int32";
                extraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string dataTypeExtraInfo = string.Empty;
                    bool hidden = false;
                    string enumName = string.Empty;
                    string lookupRef = string.Empty;
                    string lookupForeignKeyFormula = string.Empty;
                    string overrideColumnName = string.Empty;
                    string orginalValue = Convert.ToString(originalValue);
                    string columnName = InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleInvoiceDueDateType; string overRideColumnName = string.Empty;
                    AddChangeLog(orginalValue, currentValue, columnName, overRideColumnName, dataType, dataTypeExtraInfo,enumName, lookupRef,lookupForeignKeyFormula, extraInfo, changeLogsList, hidden);
                }
                originalValue = GetOriginalColumnValue(str.InvoiceGroupRuleDateCreatedTypeAdditional);
                currentValue = str.InvoiceGroupRuleDateCreatedTypeAdditional;
                dataType = "System.Int32";
                extraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string dataTypeExtraInfo = string.Empty;
                    bool hidden = false;
                    string enumName = string.Empty;
                    string lookupRef = string.Empty;
                    string lookupForeignKeyFormula = string.Empty;
                    string overrideColumnName = string.Empty;
                    string orginalValue = Convert.ToString(originalValue);
                    string columnName = InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleDateCreatedTypeAdditional; string overRideColumnName = string.Empty;
                    AddChangeLog(orginalValue, currentValue, columnName, overRideColumnName, dataType, dataTypeExtraInfo,enumName, lookupRef,lookupForeignKeyFormula, extraInfo, changeLogsList, hidden);
                }
            }
        }

        /// <summary>
        /// Builds one DataChangeLogger entry keyed by this row's IdInvoiceGroupRule with dataset
        /// name "InvoiceGroupRule" and appends it to the shared list; the entries are written
        /// later, in one batch, by DataLog.ProcessLog in Save.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // The extraInfo argument is stored as DataTypeExtraInfo, and hiddenDataChange is
            // stored as HiddenDataChange, which every caller above passes as false.
            changeLogsList.Add(new DataAccess.DataChangeLogger
            {
                Id = this.IdInvoiceGroupRule,
                DataSetname = "InvoiceGroupRule",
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
        /// Static and internal, so that the collection's Save can report its batch through the same
        /// path with its own row count.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                // When performance logging is switched off, nothing is built and the call costs
                // only this check.
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;
                }
                // A null or empty query string is passed through IfNullOrEmpty with an
                // empty-string fallback before the log entry is built.
                queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                // Any exception raised while building or writing the entry is swallowed by the
                // empty catch below, so a logging failure never makes the save that called it
                // fail.
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("InvoiceGroupRule", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            { }
        }
        /// <summary>
        /// Removes the <see cref="InvoiceGroupRule"/> from the database immediately.
        /// </summary>
        /// <param name="idInvoiceGroupRule">The IdInvoiceGroupRule.</param>
        public static void Delete(long idInvoiceGroupRule)
        {
            // No database read happens; the entity holds only the key, and AcceptChanges followed
            // by MarkAsDeleted turns it into a row marked Deleted.
            InvoiceGroupRule entity = new InvoiceGroupRule { IdInvoiceGroupRule = idInvoiceGroupRule };
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            // Save here is the override in this class: a Deleted row matches neither the Modified
            // nor the Added branch, so no copies are prepared, LogChanges adds nothing, and only
            // this group's row is deleted and timed.
            entity.Save();
        }

        /// <summary>
        /// Removes the <see cref="InvoiceGroupRule"/> from the database immediately.
        /// </summary>
        /// <param name="idInvoiceGroupRule">The IdInvoiceGroupRule.</param>
        /// <param name="sqlAccessType">The SQL access type.</param>
        public static void Delete(long idInvoiceGroupRule, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            // Same key-only delete as the overload above.
            InvoiceGroupRule entity = new InvoiceGroupRule{ IdInvoiceGroupRule = idInvoiceGroupRule };
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            // The overload that takes an access type is inherited rather than defined in this
            // class, so this delete does not pass through the logging and copying Save above.
            entity.Save(sqlAccessType);
        }
		#endregion Public Overrides Functions ------------------------------------
    }
}
