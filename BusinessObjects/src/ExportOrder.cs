/*
 * Maps one export-order record and saves it to one database group, copying each new or changed row
 * to any further groups that SessionData returns for the "ExportOrder" table. Save works in a
 * fixed order: it builds replica entities from the current RowState, records field-level change
 * logs, saves this row, times that save, and then saves the replicas. For an insert, the key
 * generated by the first save is copied onto each replica before it is saved. The replicas have
 * lookForOtherTablesToSave cleared, so their own Save calls skip straight to the plain base save.
 * The static Delete helpers remove a row by key alone, and GetColumnType gives the CLR type name
 * for each mapped column.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Data.SqlClient;

namespace BusinessObjects
{
	/// <summary>
	/// Serializable, an XML type name and a debugger display that uses the Debug property below.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("ExportOrder")]
	public class ExportOrder : esExportOrder
	{
		/// <summary>
		/// When false, Save performs only a plain base save; replica clones set it false so their
		/// saves do not replicate again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		
		public ExportOrder()
		{
		}

		/// <summary>
		/// RootHidden shows the base view's entries directly in the debugger, with no extra wrapper
		/// node.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }
		
		// Create new instance of the entity
		override public esEntity CreateInstance()
		{
			// Returns this subclass, so instances made through this factory carry the Save and
			// LogChanges overrides below.
			return new ExportOrder();
		}
		
		// Clone shallow, copy so that PrimaryKey(s) are now in New state 
		// Must do a save to make the clone actually exist in the database
		public override T Clone<T>()
		{
			// T must have a parameterless constructor, and the new instance starts with no columns
			// set.
			T clone = new T();
			var columns = GetCurrentListOfColumns();

			foreach (string name in columns)
			{
				// Only the primary key is skipped, and case does not matter, so IdExportRule and
				// IdOrder are copied. An insert of the clone therefore gets a new or explicitly
				// set IdExportOrder.
				if (!name.Equals("IdExportOrder", StringComparison.OrdinalIgnoreCase))
				{
					object value = GetColumn(name);
					clone.SetColumn(name, value);
				}
			}

			return clone;
		}
		
		// Clone shallow copy, columns are copied into the Entity passed in the parameter 
		public void Clone(esEntity entity)
		{
			// Unlike Clone<T>, this copies into an existing entity, which keeps that entity's own
			// key and row state.
			var columns = GetCurrentListOfColumns();

			foreach (string name in columns)
			{
				// ToLower().StartsWith("id") skips every column whose name begins with "id" in any
				// case, not only the key.
				if (!name.ToLower().StartsWith("id"))
				{
					object value = GetColumn(name);
					entity.SetColumn(name, value);
				}
			}
		}
		
		/// <summary>
		/// Replicas are prepared from the current RowState first, this row is then logged, saved
		/// and timed, and replicas are saved last so an inserted row's key can be copied to them.
		/// </summary>
		public override void Save()
		{
            // The connection is chosen before the replica check, so the early plain-save path also
            // uses the group picked here from forceDatabaseGroup.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ExportOrder","Save");
            // Must be read before base.Save changes RowState.
            bool alwaysInsert = RowState == esDataRowState.Added;
            // Holds the replicas built before this row is saved. They are saved only after
            // base.Save, in list order.
            List<ExportOrder> cloneList = new List<ExportOrder>();

            // Replica saves arrive here with the flag false and take the else branch, so
            // replication never recurses.
            if (lookForOtherTablesToSave)
            {
                // One replica is planned for each returned group number. An empty result leaves
                // cloneList empty and makes this a normal save with logging.
                var dbGroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("ExportOrder", this.forceDatabaseGroup);

                foreach (var dbGroupNumber in dbGroupNumbers)
                {
                    // Rows in any other state, such as Deleted or Unchanged, add no replica. The
                    // static Delete helpers therefore remove the row only from the group this
                    // entity's connection uses.
                    if (RowState == esDataRowState.Modified)
                    {
                        // First looks for an existing copy of the row in the target group, so that
                        // an update can be applied to it in place.
                        ExportOrder testEntity = new ExportOrder();
                        testEntity.ForceDataBaseGroup(dbGroupNumber);

                        // A missing copy in a group other than 0 is inserted with the same key
                        // rather than updated.
                        if (!testEntity.LoadByPrimaryKey(this.IdExportOrder) && dbGroupNumber != 0)
                        {
                            // Clone<T> leaves the key unset, so the key is assigned on the next
                            // line. For example, a modified row 42 that is missing in group 3
                            // becomes an Added clone with IdExportOrder 42.
                            testEntity = this.Clone<ExportOrder>();
                            testEntity.IdExportOrder = this.IdExportOrder;
                            // Turning off auto-increment lets the replica insert use the same
                            // IdExportOrder as this row.
                            testEntity.Meta.Columns.FindByColumnName("IdExportOrder").IsAutoIncrement = false;
                            testEntity.ForceDataBaseGroup(dbGroupNumber);
                            testEntity.RowState = esDataRowState.Added;
                        }

                        // Set on both the loaded copy and the new clone, so saving either one
                        // performs only a plain base save.
                        testEntity.lookForOtherTablesToSave = false;
                        // Columns whose names start with "id", including IdExportRule and IdOrder,
                        // are not copied by this step.
                        this.Clone(testEntity);
                        cloneList.Add(testEntity);
                    }
                    else if (RowState == esDataRowState.Added)
                    {
                        // The clone has no IdExportOrder yet, because the value only exists after
                        // this row's insert. It is filled in the loop after base.Save.
                        ExportOrder entity = this.Clone<ExportOrder>();
                        entity.ForceDataBaseGroup(dbGroupNumber);

                        entity.lookForOtherTablesToSave = false;
                        cloneList.Add(entity);
                    }
                }
            }
            else
            {
                // When replication is off, change logging and performance timing are skipped as
                // well.
                base.Save();
                return;
            }

            // The timing window covers change logging, search text and the save, but not the
            // replica saves.
            var startTime = DateTime.UtcNow;

            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Must run before base.Save, while the original values are still held.
            this.LogChanges(changeLogsList);

            this.SetSearchText();

            // For an Added row with an auto-increment key, IdExportOrder holds the generated value
            // after this call, and the replica loop relies on that.
            base.Save();

            // The list stays empty unless the row was Modified and a compared field differed, so
            // ProcessLog is called only when there are entries.
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            var endTime = DateTime.UtcNow;

            // Records one row and the text of the last query run, which is the save just made.
            LogDatabasePerformance(startTime, endTime, QueryTypes.Save, 1, this.Query.es.LastQuery);

            //Save the others
            foreach (ExportOrder entityClone in cloneList)
            {
                // Uses the state captured before base.Save. By now RowState reflects the completed
                // save and no longer shows that this was an insert.
                if (alwaysInsert)
                {
                    // Copies the key generated for this row so every group stores the same
                    // IdExportOrder.
                    entityClone.IdExportOrder = this.IdExportOrder;
                    entityClone.Meta.Columns.FindByColumnName("IdExportOrder").IsAutoIncrement = false;
                }

                // Each replica's Save goes through this override with the flag off, so it does a
                // plain base save on the connection for its forced group.
                entityClone.Save();
            }
        }
		
		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
            {
                return;
            }
		}

		/// <summary>
		/// The switch is case-sensitive. "idorder" or an unknown name returns an empty string, not
		/// an exception.
		/// </summary>
		public string GetColumnType(string columnName)
			{
				switch (columnName)
				{
					case "IdExportOrder":
						return "System.Int64";
					case "IdExportRule":
						return "System.Int64";
					case "IdOrder":
						return "System.Int64";
					case "ExportOrderComplete":
						return "System.Boolean";
					case "ExportOrderCreatedDate":
						return "System.DateTime";
					case "ExportOrderSuccessDate":
						return "System.DateTime";
					case "ExportOrderCancelledReason":
						return "System.String";
					case "ExportOrderReqkey":
						return "System.String";
					default :
						return "";
				}
			}
        
        /// <summary>
        /// Only Modified rows are logged, and only fields whose original and current values are
        /// both non-null and differ as strings.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // Added, Deleted and Unchanged rows produce no entries. Each block below compares one
            // column's original value with the current value from the str accessor, which gives
            // columns as strings.
            if (RowState == esDataRowState.Modified)
            {
                object origValue = null;
                string currentValue = null;

                string dataType = string.Empty;
                string extraInfo = string.Empty;

                #region IdExportRule (System.Int64)

                // IdExportOrder is not compared. As the key, it is instead stored as the Id of
                // every entry.
                origValue = base.GetOriginalColumnValue("IdExportRule");
                currentValue = this.str.IdExportRule;

                dataType = "System.Int64";
                extraInfo = string.Empty;

                // Both sides are compared as strings. For example, IdExportRule changed from 5 to
                // 7 compares "5" with "7" and logs OldValue "5" and NewValue "7".
                if (origValue != null && currentValue != null && Convert.ToString(origValue) != currentValue)
                {
                    var orginalValue = Convert.ToString(origValue);
                    var columnName = "IdExportRule";
                    var overrideColumnName = "";
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    const bool HiddenDataChange = false;

                    AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, HiddenDataChange);
                }


                #endregion

                #region IdOrder (System.Int64)

                origValue = base.GetOriginalColumnValue("IdOrder");
                currentValue = this.str.IdOrder;

                dataType = "System.Int64";
                extraInfo = string.Empty;

                if (origValue != null && currentValue != null && Convert.ToString(origValue) != currentValue)
                {
                    var orginalValue = Convert.ToString(origValue);
                    var columnName = "IdOrder";
                    var overrideColumnName = "";
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    const bool HiddenDataChange = false;

                    AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, HiddenDataChange);
                }


                #endregion

                #region ExportOrderComplete (System.Boolean)

                origValue = base.GetOriginalColumnValue("ExportOrderComplete");
                currentValue = this.str.ExportOrderComplete;

                dataType = "System.Boolean";
                extraInfo = string.Empty;

                if (origValue != null && currentValue != null && Convert.ToString(origValue) != currentValue)
                {
                    var orginalValue = Convert.ToString(origValue);
                    var columnName = "ExportOrderComplete";
                    var overrideColumnName = "";
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    const bool HiddenDataChange = false;

                    AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, HiddenDataChange);
                }


                #endregion

                #region ExportOrderCreatedDate (System.DateTime)

                origValue = base.GetOriginalColumnValue("ExportOrderCreatedDate");
                currentValue = this.str.ExportOrderCreatedDate;

                dataType = "System.DateTime";
                extraInfo = string.Empty;

                if (origValue != null && currentValue != null && Convert.ToString(origValue) != currentValue)
                {
                    // The change is detected by comparing formatted strings first. The values are
                    // converted to ticks only after a difference is found.
                    var orginalValue = Convert.ToString(origValue);
                    // Dates are logged as tick counts rather than formatted text.
                    if (origValue is DateTime)
                    {
                        orginalValue = ((DateTime)origValue).Ticks.ToString();
                        currentValue = this.ExportOrderCreatedDate.Ticks.ToString();
                    }
                    var columnName = "ExportOrderCreatedDate";
                    var overrideColumnName = "";
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    const bool HiddenDataChange = false;

                    AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, HiddenDataChange);
                }


                #endregion

                #region ExportOrderSuccessDate (System.DateTime)

                origValue = base.GetOriginalColumnValue("ExportOrderSuccessDate");
                currentValue = this.str.ExportOrderSuccessDate;

                dataType = "System.DateTime";
                extraInfo = string.Empty;

                if (origValue != null && currentValue != null && Convert.ToString(origValue) != currentValue)
                {
                    var orginalValue = Convert.ToString(origValue);
                    if (origValue is DateTime)
                    {
                        orginalValue = ((DateTime)origValue).Ticks.ToString();
                        // A null success date is logged as "0".
                        currentValue = this.ExportOrderSuccessDate == null ? "0" : this.ExportOrderSuccessDate.Value.Ticks.ToString();
                    }
                    var columnName = "ExportOrderSuccessDate";
                    var overrideColumnName = "";
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    const bool HiddenDataChange = false;

                    AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, HiddenDataChange);
                }


                #endregion

                #region ExportOrderCancelledReason (System.String)

                origValue = base.GetOriginalColumnValue("ExportOrderCancelledReason");
                currentValue = this.str.ExportOrderCancelledReason;

                dataType = "System.String";
                extraInfo = string.Empty;

                if (origValue != null && currentValue != null && Convert.ToString(origValue) != currentValue)
                {
                    var orginalValue = Convert.ToString(origValue);
                    var columnName = "ExportOrderCancelledReason";
                    var overrideColumnName = "";
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    const bool HiddenDataChange = false;

                    AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, HiddenDataChange);
                }


                #endregion

                #region ExportOrderReqkey (System.String)

                origValue = base.GetOriginalColumnValue("ExportOrderReqkey");
                currentValue = this.str.ExportOrderReqkey;

                dataType = "System.String";
                extraInfo = string.Empty;

                if (origValue != null && currentValue != null && Convert.ToString(origValue) != currentValue)
                {
                    var orginalValue = Convert.ToString(origValue);
                    var columnName = "ExportOrderReqkey";
                    var overrideColumnName = "";
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    const bool HiddenDataChange = false;

                    AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, HiddenDataChange);
                }


                #endregion

            }
        }

        /// <summary>
        /// Each call adds one DataChangeLogger entry under the dataset name "ExportOrder", keyed by
        /// this row's IdExportOrder. DataTypeExtraInfo is filled from the extraInfo argument.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName,
            string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName,
            string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList
            , bool hiddenDataChange)
        {
            // The entry is only added to the caller's list. Save passes the whole list to
            // DataLog.ProcessLog after base.Save succeeds.
            changeLogsList.Add(
            new DataChangeLogger()
            {
                Id = IdExportOrder,
                DataSetname = "ExportOrder",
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
        /// Errors are swallowed so timing logging never breaks a save.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                // When the logger is disabled, nothing is built and the method returns at once.
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;

                // IfNullOrEmpty is given an empty-string fallback, so the logger receives a string
                // even when there was no last query.
                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(new DatabasePerformanceLogger("ExportOrder", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }
        
        #region Methods for Delete
        
        /// <summary>
        /// Marks a key-only row as deleted so Save deletes by key without loading the row.
        /// </summary>
        public static void Delete(Int64 idExportOrder)
        {
            ExportOrder entity = new ExportOrder();
            //Use the strongly typed property 
            entity.IdExportOrder = idExportOrder;

            // AcceptChanges comes before MarkAsDeleted so that the key-only row counts as an
            // existing row being deleted, not as a new row being inserted.
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            // This runs through the Save override with RowState Deleted. Neither replica branch
            // matches and LogChanges records nothing, so only this group's row is deleted, and the
            // delete is timed.
            entity.Save();
        }

        /// <summary>
        /// Same as the overload above, but it calls the base Save with an explicit access type
        /// instead of going through the Save override.
        /// </summary>
        public static void Delete(Int64 idExportOrder, esSqlAccessType sqlAccessType)
        {
            ExportOrder entity = new ExportOrder();
            //Use the strongly typed property 
            entity.IdExportOrder = idExportOrder;

            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }

        #endregion

	}
}
