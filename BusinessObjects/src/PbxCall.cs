/*
 * Defines the PbxCall entity, which saves a call row, copies the same write into other database
 * groups, and records per-column change logs and save timings. Save first picks a connection for
 * the forced group and asks SessionData which other group numbers share the table, then prepares
 * copy entities before the main write. The main write runs LogChanges, SetSearchText and base.Save
 * in that order, then hands the change logs and one timing entry to DataLog, and only after that
 * saves the copies. Each copy has lookForOtherTablesToSave set to false, so its own Save goes
 * straight to base.Save and does not fan out again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{ 
	/// <summary>
	/// Encapsulates the 'PbxCall' table
	/// </summary>

	[Serializable]
    [DebuggerDisplay("Data = {Debug}")]
	[XmlType("PbxCall")]
	public class PbxCall : esPbxCall
	{
        /// <summary>
        /// When true, Save looks for other database groups to copy this row into and does change
        /// and timing logging. Copies built by Save set it to false, so saving one writes only that
        /// row, with no change log, no timing entry and no further copies.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        /// <summary>
        /// Exposes the base debugger view so the DebuggerDisplay string on the class can read it.
        /// RootHidden shows its entries directly instead of under a Debug node.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }

		public PbxCall() : base() { }

		/// <summary>
		/// Returns a PbxCall rather than a base entity whenever a fresh instance of this type is
		/// needed.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new PbxCall();
		}

		/// <summary>
		/// Copies every column except those whose lower-cased name begins with "id", so neither
		/// IdPbxCall nor IdPbxAccount reaches the new instance; for example "IdPbxAccount" lowers
		/// to "idpbxaccount" and is skipped. T needs a public parameterless constructor for
		/// Activator and must be an esEntity, or the cast on the copy line fails at run time.
		/// </summary>
		public override T Clone<T>()
		{
			T clone = Activator.CreateInstance<T>();

			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(columnName);
					((esEntity)(object)clone).SetColumn(columnName, value);
				}
			}

			return clone;
		}

		/// <summary>
		/// Uses the same column filter as Clone&lt;T&gt;, but writes into an existing entity, so
		/// that entity keeps its own id columns. Save uses this to bring a row loaded from another
		/// group up to date with this one.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(columnName);
					entity.SetColumn(columnName, value);
				}
			}
		}

		public override void Save()
		{
			

            // The connection name depends on forceDatabaseGroup, so it must be set before anything
            // on this entity queries or saves.
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "PbxCall", "Save");
            // Captured before the main save so that the copy loop afterwards knows whether this
            // row was an insert and needs its newly assigned id.
            bool isinsert = base.RowState == esDataRowState.Added;

            // Holds the copy entities for the other groups. They are saved only after this row's
            // own save has returned without an exception.
            List<PbxCall> AltSavePbxCall = new List<PbxCall>();

            if (lookForOtherTablesToSave)
            {
                // Lists the group numbers that also hold a PbxCall table and must receive the same
                // write. An empty list means only this group is written, with the usual logging.
                var commonNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("PbxCall", forceDatabaseGroup);

                // If we have other tables we need to save too
                if (commonNumbers.Count > 0)
                {
                    foreach (int databaseNum in commonNumbers)
                    {
                        // If this record is being updated
                        if (base.RowState == esDataRowState.Modified)
                        {
                            // Tries to load the row with the same id from the other group so that
                            // it can be updated in place.
                            PbxCall checkEntity = new PbxCall();
                            checkEntity.ForceDataBaseGroup(databaseNum);

                            if (!checkEntity.LoadByPrimaryKey(IdPbxCall))
                            {
                                // When the row is missing on update, group 0 is skipped instead of
                                // getting the row inserted.
                                if (databaseNum == 0)
                                {
                                    continue;
                                }

                                // In any other group, the missing row is inserted as a copy under
                                // the same id. Clone leaves id columns out, so the id is set by
                                // hand and auto-increment is turned off for the column, which
                                // makes the save write the given value rather than generate one.
                                checkEntity = this.Clone<PbxCall>();
                                checkEntity.IdPbxCall = IdPbxCall;
                                checkEntity.Meta.Columns.FindByColumnName("IdPbxCall").IsAutoIncrement = false;
                                checkEntity.ForceDataBaseGroup(databaseNum);
                                // Marks the copy as a new row so that its save issues an insert
                                // rather than an update.
                                checkEntity.RowState = esDataRowState.Added;
                            }

                            // Keeps the copy from fanning out again. The next line then overwrites
                            // its non-id columns with this row's current values, so a row that was
                            // loaded ends up matching this one.
                            checkEntity.lookForOtherTablesToSave = false;
                            this.Clone(checkEntity);
                            AltSavePbxCall.Add(checkEntity);
                        }
                        // Else a new record gets inserted there too
                        else if (base.RowState == esDataRowState.Added)
                        {
                            // A new row is cloned now, but its id is not known until the main save
                            // assigns it. The loop after the main save fills it in.
                            PbxCall toSave = this.Clone<PbxCall>();
                            toSave.ForceDataBaseGroup(databaseNum);
                            toSave.lookForOtherTablesToSave = false;
                            AltSavePbxCall.Add(toSave);
                        }
                    }
                }
            }
            else
            {
                // Copies, and any row saved with fan-out turned off, skip change logging, search
                // text and timing and are written directly.
                base.Save();
                return;
            }

            // Lets log the database performance
            var began = DateTime.UtcNow;

            // LogChanges must run before base.Save, while the original column values are still
            // there to compare against.
            List<LoggingBase> changeLoggerList = new List<LoggingBase>();
            LogChanges(changeLoggerList);

            SetSearchText();
			
			// Writes this row to the group chosen above. If this throws, the change logs are not
			// sent and none of the copies are saved.
			base.Save();

            // We lets put the change logs in after because this way if the save fails we don't have to update the sequence number
            if (changeLoggerList.Count > 0)
            {
                DataLog.ProcessLog(changeLoggerList);
            }

            // Lets log the database performance
            var finished = DateTime.UtcNow;
            // Records a row count of 1 for this save, together with the last SQL that the query
            // object ran.
            LogDatabasePerformance(began, finished, QueryTypes.Save, (int)1, ((PbxCallQuery)base.Query).es.LastQuery);

            foreach (PbxCall toSave in AltSavePbxCall)
            {
                // For an insert, each copy takes the id just generated by the main save and is
                // written with auto-increment off, so every listed group stores the row under the
                // same id.
                if (isinsert)
                {
                    toSave.IdPbxCall = IdPbxCall;
                    toSave.Meta.Columns.FindByColumnName("IdPbxCall").IsAutoIncrement = false;
                }

                // Copies are saved one at a time. If one fails, the copies after it are not saved,
                // and the main row stays written.
                toSave.Save();
            }
		}

        internal void SetSearchText()
        {
            if (base.RowState != esDataRowState.Added && base.RowState != esDataRowState.Modified)
            {
                return;
            }
        }

        /// <summary>
        /// Maps a column name to its CLR type name as a string, with an exact, case-sensitive
        /// match. Any name not listed, including one with different casing, returns an empty
        /// string. The same type names appear as dataType in LogChanges.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdPbxCall":
                    return "System.Int64";

                case "IdPbxAccount":
                    return "System.Int64";

                case "PbxCallUuid":
                    return "System.String";

                case "PbxCallStatus":
                    return "System.Int32";

                case "PbxCallDirection":
                    return "System.Int32";

                case "PbxCallFrom":
                    return "System.String";

                case "PbxCallTo":
                    return "System.String";

                case "PbxCallerName":
                    return "System.String";

                case "PbxCallStart":
                    return "System.DateTime";

                case "PbxCallEnd":
                    return "System.DateTime";

                case "PbxCallDuration":
                    return "System.Int32";

                case "PbxCallBilledDuration":
                    return "System.Int32";

                case "PbxCallBillDuration":
                    return "System.Int32";

                case "PbxCallAnswerTime":
                    return "System.DateTime";

                case "PbxCallTotalAmount":
                    return "System.Decimal";

                case "PbxCallTotalRate":
                    return "System.Decimal";

                case "PbxCallHangupCause":
                    return "System.String";

                case "PbxCallHangupCode":
                    return "System.String";

                case "PbxCallHangupSource":
                    return "System.String";

                case "PbxCallSessionStart":
                    return "System.DateTime";

                default:
                    return "";
            }
        }

        /// <summary>
        /// Works only on a modified row. It compares each non-key column's original value,
        /// converted to a string, with the current value from the str accessor, and adds one
        /// DataChangeLogger to the caller's list for each difference. An entry is added only when
        /// both values are non-null, so a change from or to null is not recorded. Added and deleted
        /// rows produce no entries, and IdPbxCall is never compared.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object orginalValue = null;
                string currentValue = null;

                string dataType = string.Empty;
                string enumName = string.Empty;

                // Each block below follows the same pattern, with dataType matching GetColumnType
                // and enumName left empty for every column.
                orginalValue = this.GetOriginalColumnValue("IdPbxAccount");
                currentValue = str.IdPbxAccount;
                dataType = "System.Int64";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdPbxAccount", "", dataType, "", enumName, "", "","", changeLogsList, false);
                }

                orginalValue = this.GetOriginalColumnValue("PbxCallUuid");
                currentValue = str.PbxCallUuid;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "PbxCallUuid", "", dataType, "", enumName, "", "","", changeLogsList, false);
                }

                orginalValue = this.GetOriginalColumnValue("PbxCallStatus");
                currentValue = str.PbxCallStatus;
                dataType = "System.Int32";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "PbxCallStatus", "", dataType, "", enumName, "", "","", changeLogsList, false);
                }

                orginalValue = this.GetOriginalColumnValue("PbxCallDirection");
                currentValue = str.PbxCallDirection;
                dataType = "System.Int32";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "PbxCallDirection", "", dataType, "", enumName, "", "","", changeLogsList, false);
                }

                orginalValue = this.GetOriginalColumnValue("PbxCallFrom");
                currentValue = str.PbxCallFrom;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "PbxCallFrom", "", dataType, "", enumName, "", "","", changeLogsList, false);
                }

                orginalValue = this.GetOriginalColumnValue("PbxCallTo");
                currentValue = str.PbxCallTo;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "PbxCallTo", "", dataType, "", enumName, "", "","", changeLogsList, false);
                }

                orginalValue = this.GetOriginalColumnValue("PbxCallerName");
                currentValue = str.PbxCallerName;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "PbxCallerName", "", dataType, "", enumName, "", "","", changeLogsList, false);
                }

                orginalValue = this.GetOriginalColumnValue("PbxCallStart");
                currentValue = str.PbxCallStart;
                dataType = "System.DateTime";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    // For date columns, once the string forms differ, both sides are rewritten as
                    // tick counts so the log stores exact values rather than formatted text; for
                    // example, one day past DateTime.MinValue is logged as 864000000000.
                    if (orginalValue is DateTime)
                    {
                        orginalValue = ((DateTime)orginalValue).Ticks.ToString();
                        currentValue = PbxCallStart.Ticks.ToString();
                    }

                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "PbxCallStart", "", dataType, "", enumName, "", "","", changeLogsList, false);
                }

                orginalValue = this.GetOriginalColumnValue("PbxCallEnd");
                currentValue = str.PbxCallEnd;
                dataType = "System.DateTime";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    if (orginalValue is DateTime)
                    {
                        orginalValue = ((DateTime)orginalValue).Ticks.ToString();
                        // A missing end time is logged as "0" ticks.
                        currentValue = (!PbxCallEnd.HasValue)? "0" : PbxCallEnd.Value.Ticks.ToString();
                    }

                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "PbxCallEnd", "", dataType, "", enumName, "", "","", changeLogsList, false);
                }

                orginalValue = this.GetOriginalColumnValue("PbxCallDuration");
                currentValue = str.PbxCallDuration;
                dataType = "System.Int32";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "PbxCallDuration", "", dataType, "", enumName, "", "","", changeLogsList, false);
                }

                orginalValue = this.GetOriginalColumnValue("PbxCallBilledDuration");
                currentValue = str.PbxCallBilledDuration;
                dataType = "System.Int32";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "PbxCallBilledDuration", "", dataType, "", enumName, "", "","", changeLogsList, false);
                }

                orginalValue = this.GetOriginalColumnValue("PbxCallBillDuration");
                currentValue = str.PbxCallBillDuration;
                dataType = "System.Int32";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "PbxCallBillDuration", "", dataType, "", enumName, "", "","", changeLogsList, false);
                }

                orginalValue = this.GetOriginalColumnValue("PbxCallAnswerTime");
                currentValue = str.PbxCallAnswerTime;
                dataType = "System.DateTime";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    if (orginalValue is DateTime)
                    {
                        orginalValue = ((DateTime)orginalValue).Ticks.ToString();
                        // The same tick conversion applies here, and a missing answer time becomes
                        // "0".
                        currentValue = (!PbxCallAnswerTime.HasValue)? "0" : PbxCallAnswerTime.Value.Ticks.ToString();
                    }

                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "PbxCallAnswerTime", "", dataType, "", enumName, "", "","", changeLogsList, false);
                }

                orginalValue = this.GetOriginalColumnValue("PbxCallTotalAmount");
                currentValue = str.PbxCallTotalAmount;
                dataType = "System.Decimal";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "PbxCallTotalAmount", "", dataType, "", enumName, "", "","", changeLogsList, false);
                }

                orginalValue = this.GetOriginalColumnValue("PbxCallTotalRate");
                currentValue = str.PbxCallTotalRate;
                dataType = "System.Decimal";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "PbxCallTotalRate", "", dataType, "", enumName, "", "","", changeLogsList, false);
                }

                orginalValue = this.GetOriginalColumnValue("PbxCallHangupCause");
                currentValue = str.PbxCallHangupCause;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "PbxCallHangupCause", "", dataType, "", enumName, "", "","", changeLogsList, false);
                }

                orginalValue = this.GetOriginalColumnValue("PbxCallHangupCode");
                currentValue = str.PbxCallHangupCode;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "PbxCallHangupCode", "", dataType, "", enumName, "", "","", changeLogsList, false);
                }

                orginalValue = this.GetOriginalColumnValue("PbxCallHangupSource");
                currentValue = str.PbxCallHangupSource;
                dataType = "System.String";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "PbxCallHangupSource", "", dataType, "", enumName, "", "","", changeLogsList, false);
                }

                orginalValue = this.GetOriginalColumnValue("PbxCallSessionStart");
                currentValue = str.PbxCallSessionStart;
                dataType = "System.DateTime";
                enumName = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    if (orginalValue is DateTime)
                    {
                        orginalValue = ((DateTime)orginalValue).Ticks.ToString();
                        currentValue = (!PbxCallSessionStart.HasValue)? "0" : PbxCallSessionStart.Value.Ticks.ToString();
                    }

                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "PbxCallSessionStart", "", dataType, "", enumName, "", "","", changeLogsList, false);
                }
            }
        }

        /// <summary>
        /// Wraps one column change in a DataChangeLogger keyed by this row's IdPbxCall and the
        /// table name "PbxCall". Every caller here passes empty strings for the display name,
        /// formulas and extra info, and false for hidden.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = IdPbxCall,
                DataSetname = "PbxCall",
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
        /// Sends one timing entry for this table to DataLog, but only when performance logging is
        /// turned on. Any exception is swallowed, so this logging cannot make a save fail. The
        /// method is static so that the collection can reuse it.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;
                }
                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(new DatabasePerformanceLogger("PbxCall", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch {}
        }

        /// <summary>
        /// Deletes by id without loading the row. A new entity gets only the id, AcceptChanges
        /// makes it look like an existing unchanged row, and MarkAsDeleted turns the save into a
        /// delete. In this class's Save, a deleted row matches neither the modified nor the added
        /// branch and gets no change log entries, so the delete runs only against this entity's own
        /// group.
        /// </summary>
        public static void Delete(Int64 idPbxCall)
        {
            PbxCall obj = new PbxCall();
            obj.IdPbxCall = idPbxCall;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save();
        }
        /// <summary>
        /// This version of Delete can be used in a Transaction because the programmer passes in the esSqlAccessType 
        /// </summary>
        public static void Delete(Int64 idPbxCall, esSqlAccessType sqlAccessType)
        {
            PbxCall obj = new PbxCall();
            obj.IdPbxCall = idPbxCall;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save(sqlAccessType);
        }	
	}
}
