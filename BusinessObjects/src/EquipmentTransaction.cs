/*
 * Adds save-time behaviour and relationship navigation to the EquipmentTransaction entity built on
 * esEquipmentTransaction. Save names a connection and prepares copies of an added or modified row
 * for each other database group that SessionData returns. It then records per-column change
 * entries and a timing entry around base.Save, and saves the copies afterwards, each flagged
 * through lookForOtherTablesToSave so it does not fan out again. Three one-to-many child
 * collections and one many-to-one Client reference load lazily into fields and receive keys
 * through ApplyPostSaveKeys and ApplyPreSaveKeys. Static prefetch maps and delegates describe the
 * same child joins for prefetch queries.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Core;

using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// One row keyed by the Int64 column IdEquipmentTransaction; Save, both Clone methods, the
	/// change log and every relationship property below key off that column.
	/// </summary>
	[Serializable]
    [DebuggerDisplay("Data = {Debug}")]
    [XmlType("EquipmentTransaction")]
	public class EquipmentTransaction : esEquipmentTransaction
	{
        /// <summary>
        /// True by default, so an ordinary Save fans out to other database groups. Copies built
        /// inside Save get false, which sends their own Save straight to base.Save. Without this,
        /// saving a copy would run the group loop again, build copies of the copy, and log the same
        /// changes twice.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

		public EquipmentTransaction()
		{
		}

		/// <summary>
		/// RootHidden makes the debugger list the base class's entries directly rather than under a
		/// Debug node; the class's DebuggerDisplay reads this same property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		/// <summary>
		/// Creates a new instance of this specific class
		/// </summary>
		public override esEntity CreateInstance() {
            // Returning this subclass means entities created through this method carry the Save
            // override and relationship properties defined here, not just the base behaviour.
            return new EquipmentTransaction();
		}

		/// <summary>
		/// Builds a new entity of type T from this row's current values. Only the key column
		/// IdEquipmentTransaction is skipped, so the key stays unset on the result while the Id*
		/// foreign keys are copied.
		/// </summary>
		public override T Clone<T>()
		{
			// Activator.CreateInstance<T> runs T's parameterless constructor, so the result starts
			// as a fresh entity with no key before the columns are copied in.
			T t = Activator.CreateInstance<T>();

			// The key name is compared ignoring case, so a column list that spells it
			// "idequipmenttransaction" still leaves the key out.
			foreach (string str in GetCurrentListOfColumns())
			{
				// Only the key column is excluded; "IdClient" and "IdEquipmentType" are copied.
				if (!str.Equals("IdEquipmentTransaction", StringComparison.OrdinalIgnoreCase))
				{
					var v = this.GetColumn(str);
					// Values go across unchanged through GetColumn and SetColumn, so null columns
					// stay null on the new entity.
					t.SetColumn(str, v);
				}
			}

			return t;
		}

		/// <summary>
		/// Copies the same columns onto an existing entity, leaving its key as it was.
		/// </summary>
		public void Clone(esEntity entity)
		{
			// Unlike Clone<T>, the target keeps its own key. When Save copies onto a row loaded
			// from another group, the later update therefore goes to that row's existing key.
			foreach (string str in GetCurrentListOfColumns())
			{
				if (!str.Equals("IdEquipmentTransaction", StringComparison.OrdinalIgnoreCase))
				{
					var v = this.GetColumn(str);
					entity.SetColumn(str, v);
				}
			}
		}

        /// <summary>
        /// The order is fixed: pick the connection, prepare copies, collect change entries, save
        /// this row, process the logs, time the work, and only then save the copies. The copies
        /// need this row's key, which an insert only has after base.Save.
        /// </summary>
        public override void Save() {
            // The connection name depends on the SQL1 setting, this row's forced database group,
            // the table name and the "Save" operation. It is set before any branching, so each
            // copy also passes through here with the group forced on it by ForceDataBaseGroup.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentTransaction", "Save");

            // Captured before anything is saved, because the key handling for the copies after
            // base.Save depends on whether this row was an insert.
            bool isNew = RowState == esDataRowState.Added;
            List<EquipmentTransaction> cloneEntities = new List<EquipmentTransaction>();
            // When the flag is false (a copy, or any row marked that way), nothing is fanned out
            // and the else branch saves the row directly.
            if (this.lookForOtherTablesToSave) {
                // Each group number returned for this table and this row's forced group is a
                // candidate target for a copy; an empty result means no copies and a plain save
                // with logging.
                foreach (var item in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("EquipmentTransaction", this.forceDatabaseGroup)) {
                    // For a modified row, the target group may already hold the row, so it is
                    // first loaded by key and, if found, updated in place. Deleted rows match
                    // neither branch, so a delete adds no copies and other groups keep their row.
                    if (this.RowState == esDataRowState.Modified) {
                        var newItem = new EquipmentTransaction();
                        newItem.ForceDataBaseGroup(item);
                        // If the row is missing from the target group (group 0 gets no copy), an
                        // insert is prepared carrying the same key. Auto-increment is switched off
                        // for the key column so the database keeps this value instead of assigning
                        // a new one.
                        if (!newItem.LoadByPrimaryKey(this.IdEquipmentTransaction)) {
                            if (item == 0) continue;
                            newItem = this.Clone<EquipmentTransaction>();
                            newItem.IdEquipmentTransaction = this.IdEquipmentTransaction;
                            newItem.Meta.Columns.FindByColumnName("IdEquipmentTransaction").IsAutoIncrement = false;
                            newItem.ForceDataBaseGroup(item);
                            newItem.RowState = esDataRowState.Added;
                        }
                        // The flag is set on both the loaded and the newly built copy, so the
                        // copy's own Save goes straight to base.Save.
                        newItem.lookForOtherTablesToSave = false;
                        // Overwrites the loaded or new copy with this row's current values.
                        // The key column IdEquipmentTransaction is not copied by Clone.
                        this.Clone(newItem);
                        // Collected now but saved only at the end of Save, after this row has been
                        // written.
                        cloneEntities.Add(newItem);
                    } else if (this.RowState == esDataRowState.Added) {
                        // An added row has no database key yet, so the copy is cloned without one;
                        // the key is filled in after this row's insert, in the loop at the end,
                        // because isNew is true.
                        EquipmentTransaction cloneEntity = this.Clone<EquipmentTransaction>();
                        cloneEntity.ForceDataBaseGroup(item);
                        cloneEntity.lookForOtherTablesToSave = false;
                        cloneEntities.Add(cloneEntity);
                    }
                }
            } else {
                // Copies made by an outer Save arrive here. They are written with base.Save only,
                // so no change entries, search text or timing entry are produced for them.
                base.Save();
                return;
            }

            // The timed span covers change collection, SetSearchText, base.Save and log
            // processing. It does not cover the copies saved afterwards.
            DateTime queryStartTime = DateTime.UtcNow;
            List<DataAccess.LoggingBase> logs = new List<DataAccess.LoggingBase>();
            // Changes are collected before base.Save, while the row is still in its pre-save
            // state; LogChanges acts only on a Modified row. If base.Save throws, the collected
            // entries never reach ProcessLog.
            this.LogChanges(logs);
            // Runs before base.Save so that any column it sets on an added or modified row goes
            // into the same save.
            this.SetSearchText();
            base.Save();
            // DataLog is called only when at least one column changed, so an insert or an
            // unchanged row produces no call here.
            if (logs.Count > 0) DataAccess.DataLog.ProcessLog(logs);

            // Log Database query performance to a log
            DateTime queryEndTime = DateTime.UtcNow;
            // Reports a row count of one and the text in this.Query.es.LastQuery, tagged as a
            // save.
            LogDatabasePerformance(queryStartTime, queryEndTime, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

            // The copies are saved after this row and its logging. If one throws, this row's
            // base.Save has already returned and the remaining copies are not attempted.
            foreach (var item in cloneEntities) {
                if (isNew) {
                    // For an inserted row, the key exists only now, after base.Save. For example,
                    // if this row received 1234, every copy is inserted with
                    // IdEquipmentTransaction 1234 and auto-increment off, so the row carries the
                    // same key in every group. Modified copies already hold the key, so they skip
                    // this step.
                    item.IdEquipmentTransaction = this.IdEquipmentTransaction;
                    item.Meta.Columns.FindByColumnName("IdEquipmentTransaction").IsAutoIncrement = false;
                }
                item.Save();
            }
        }

        /// <summary>
        /// Only added or modified rows get past the guard; any other row state returns at once.
        /// </summary>
        internal void SetSearchText() {
            if ((this.RowState != esDataRowState.Added) && (this.RowState != esDataRowState.Modified)) {
                return;
            }
            string searchText = string.Empty;
        }

        /// <summary>
        /// Maps a column name to the name of its .NET type, using the same type names LogChanges
        /// passes as dataType for those columns. The match is case-sensitive: "IdUser" gives
        /// "System.Int64", while "iduser" falls through to the default.
        /// </summary>
        public string GetColumnType(string columnName) {
            switch (columnName) {
                case "IdEquipmentTransaction":
                    return "System.Int64";
                case "EquipmentTransactionType":
                    return "System.Int32";
                case "IdEquipmentType":
                    return "System.Int64";
                case "EquipmentTransactionStatus":
                    return "System.Int32";
                case "EquipmentTransactionExportCheckType":
                    return "System.Int32";
                case "EquipmentTransactionAssignmentType":
                    return "System.Int32";
                case "EquipmentTransactionCount":
                    return "System.Int32";
                case "EquipmentTransactionExchangeDocketNumber":
                    return "System.String";
                case "EquipmentTransactionClosingBalance":
                    return "System.Int32";
                case "EquipmentTransactionCreatedDate":
                    return "System.DateTime";
                case "EquipmentTransactionCreatedDateIdTimeZone":
                    return "System.Int64";
                case "EquipmentTransactionCreatedBy":
                    return "System.String";
                case "IdUser":
                    return "System.Int64";
                case "IdDevice":
                    return "System.Int64";
                case "EquipmentTransactionLat":
                    return "System.String";
                case "EquipmentTransactionLong":
                    return "System.String";
                case "EquipmentTransactionLatLongReadTime":
                    return "System.DateTime";
                case "EquipmentTransactionOrginalQty":
                    return "System.Int32";
                case "EquipmentTransactionDriverComment":
                    return "System.String";
                case "EquipmentTransactionIdAddressPoint":
                    return "System.Int64";
                case "IdClient":
                    return "System.Int64";
                case "EquipmentTransactionReceiverName":
                    return "System.String";
                case "EquipmentTransactionRefNumbers":
                    return "System.String";
                case "EquipmentTransactionSystemNote":
                    return "System.String";
                case "EquipmentTransactionNumber":
                    return "System.String";
                case "EquipmentTransactionOrginalIdAddressPoint":
                    return "System.Int64";
                case "EquipmentTransactionDeliveryGroupTag":
                    return "System.String";
                case "EquipmentTransactionSignatureCoords":
                    return "System.String";
                case "SignatureIdFileLocation":
                    return "System.Int64";
                // An unknown or misspelled name yields an empty string rather than an exception,
                // so callers must check for it.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Adds one entry per changed column to changeLogsList, and only for a Modified row; added
        /// and deleted rows add nothing. Every column except the key IdEquipmentTransaction is
        /// checked in turn with the same steps: read the stored original value, read the current
        /// value as text through str, and compare their text forms. The four locals are reused by
        /// every block.
        /// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList) {
            if (this.RowState == esDataRowState.Modified) {

                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;


                // Example: if EquipmentTransactionType was stored as 3 and str now reads "5",
                // Convert.ToString gives "3". The texts differ, so an entry with OldValue "3",
                // NewValue "5" and DataType "System.Int32" is added.
                orginalValue = this.GetOriginalColumnValue("EquipmentTransactionType");
                currentValue = this.str.EquipmentTransactionType;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                // Both sides must be non-null, so a column that goes from null to a value, or from
                // a value to null, adds no entry.
                if (orginalValue != null && currentValue != null) {
                    // The comparison is purely textual, so any difference between how
                    // Convert.ToString and str format the same value also counts as a change.
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionType", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("IdEquipmentType");
                currentValue = this.str.IdEquipmentType;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdEquipmentType", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("EquipmentTransactionStatus");
                currentValue = this.str.EquipmentTransactionStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionStatus", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("EquipmentTransactionExportCheckType");
                currentValue = this.str.EquipmentTransactionExportCheckType;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionExportCheckType", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("EquipmentTransactionAssignmentType");
                currentValue = this.str.EquipmentTransactionAssignmentType;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionAssignmentType", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("EquipmentTransactionCount");
                currentValue = this.str.EquipmentTransactionCount;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionCount", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("EquipmentTransactionExchangeDocketNumber");
                currentValue = this.str.EquipmentTransactionExchangeDocketNumber;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionExchangeDocketNumber", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("EquipmentTransactionClosingBalance");
                currentValue = this.str.EquipmentTransactionClosingBalance;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionClosingBalance", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("EquipmentTransactionCreatedDate");
                currentValue = this.str.EquipmentTransactionCreatedDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        // When the texts differ and the stored value is a DateTime, both sides are
                        // replaced by their Ticks as text. The entry then holds exact integer tick
                        // counts instead of culture-formatted dates, although the comparison
                        // itself used the formatted text.
                        if (orginalValue is DateTime) { orginalValue = ((DateTime)orginalValue).Ticks.ToString(); currentValue = this.EquipmentTransactionCreatedDate.Ticks.ToString(); }
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionCreatedDate", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("EquipmentTransactionCreatedDateIdTimeZone");
                currentValue = this.str.EquipmentTransactionCreatedDateIdTimeZone;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionCreatedDateIdTimeZone", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("EquipmentTransactionCreatedBy");
                currentValue = this.str.EquipmentTransactionCreatedBy;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionCreatedBy", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("IdUser");
                currentValue = this.str.IdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdUser", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("IdDevice");
                currentValue = this.str.IdDevice;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdDevice", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("EquipmentTransactionLat");
                currentValue = this.str.EquipmentTransactionLat;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionLat", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("EquipmentTransactionLong");
                currentValue = this.str.EquipmentTransactionLong;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionLong", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("EquipmentTransactionLatLongReadTime");
                currentValue = this.str.EquipmentTransactionLatLongReadTime;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        // Same tick conversion as the created date, but this column is nullable: a
                        // current value with no value is written as "0" ticks.
                        if (orginalValue is DateTime) { orginalValue = ((DateTime)orginalValue).Ticks.ToString(); currentValue = (this.EquipmentTransactionLatLongReadTime != null) ? this.EquipmentTransactionLatLongReadTime.Value.Ticks.ToString() : "0"; }
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionLatLongReadTime", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("EquipmentTransactionOrginalQty");
                currentValue = this.str.EquipmentTransactionOrginalQty;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionOrginalQty", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("EquipmentTransactionDriverComment");
                currentValue = this.str.EquipmentTransactionDriverComment;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionDriverComment", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("EquipmentTransactionIdAddressPoint");
                currentValue = this.str.EquipmentTransactionIdAddressPoint;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionIdAddressPoint", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("IdClient");
                currentValue = this.str.IdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdClient", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("EquipmentTransactionReceiverName");
                currentValue = this.str.EquipmentTransactionReceiverName;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionReceiverName", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("EquipmentTransactionRefNumbers");
                currentValue = this.str.EquipmentTransactionRefNumbers;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionRefNumbers", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("EquipmentTransactionSystemNote");
                currentValue = this.str.EquipmentTransactionSystemNote;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionSystemNote", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("EquipmentTransactionNumber");
                currentValue = this.str.EquipmentTransactionNumber;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionNumber", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("EquipmentTransactionOrginalIdAddressPoint");
                currentValue = this.str.EquipmentTransactionOrginalIdAddressPoint;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionOrginalIdAddressPoint", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("EquipmentTransactionDeliveryGroupTag");
                currentValue = this.str.EquipmentTransactionDeliveryGroupTag;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionDeliveryGroupTag", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("EquipmentTransactionSignatureCoords");
                currentValue = this.str.EquipmentTransactionSignatureCoords;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionSignatureCoords", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }


                orginalValue = this.GetOriginalColumnValue("SignatureIdFileLocation");
                currentValue = this.str.SignatureIdFileLocation;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null) {
                    if (Convert.ToString(orginalValue) != currentValue) {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, "SignatureIdFileLocation", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }
            }
        }

        /// <summary>
        /// Appends one DataChangeLogger to the caller's list; nothing is written until Save hands
        /// the list to DataLog.ProcessLog. Id is this row's key and DataSetname is fixed to the
        /// table name. Every call in this class passes empty strings for overrideColumnName,
        /// enumName, both formula arguments and extraInfo, and false for hiddenDataChange.
        /// </summary>
        void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange) {
            changeLogsList.Add(new DataAccess.DataChangeLogger() { Id = this.IdEquipmentTransaction, DataSetname = "EquipmentTransaction", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
        }

        /// <summary>
        /// Sends one DatabasePerformanceLogger for this table, with start, end, query text, row
        /// count and query type. It returns at once when DataLog's performance-logging flag is off.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr) {
            // The empty catch discards any exception raised while logging, so a logging problem
            // never reaches the caller of Save.
            try {
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled) return;
                queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("EquipmentTransaction", startQuery, endQuery, queryStr, rowCount, queryType));
            } catch { }
        }

        /// <summary>
        /// Deletes by key without reading the row. The new entity holds only the key, AcceptChanges
        /// makes it an unchanged existing row, and MarkAsDeleted turns that into a delete. Save
        /// then runs the override above: the row is neither Added nor Modified, so no copies and no
        /// change entries are made, and other database groups keep the row.
        /// </summary>
        public static void Delete(System.Int64 idEquipmentTransaction) {
            EquipmentTransaction obj = new EquipmentTransaction();
            obj.IdEquipmentTransaction = idEquipmentTransaction;

            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save();
        }

        /// <summary>
        /// Same delete-by-key steps, but it finishes through Save(sqlAccessType), an overload
        /// distinct from the parameterless Save override defined in this class.
        /// </summary>
        public static void Delete(System.Int64 idEquipmentTransaction, esSqlAccessType sqlAccessType) {
            EquipmentTransaction obj = new EquipmentTransaction();
            obj.IdEquipmentTransaction = idEquipmentTransaction;

            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save(sqlAccessType);
        }

        #region Prefetch Code

        #region Prefetch: EquipmentTransactionConsignmentCollection for 1:M on EquipmentTransaction

        /// <summary>
        /// Builds a new map on every read. It names the child property to fill, the join column on
        /// both sides and the delegate that adds the join; IsMultiPartKey is false because the link
        /// is the single column IdEquipmentTransaction.
        /// </summary>
        public static esPrefetchMap Prefetch_EquipmentTransactionConsignmentCollectionByIdEquipmentTransaction {
            get {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = new esPrefetchDelegate(EquipmentTransactionConsignmentCollectionByIdEquipmentTransaction_Delegate);
                map.PropertyName = "EquipmentTransactionConsignmentCollectionByIdEquipmentTransaction";
                map.MyColumnName = "IdEquipmentTransaction";
                map.ParentColumnName = "IdEquipmentTransaction";
                map.IsMultiPartKey = false;
                return map;
            }
        }

        /// <summary>
        /// Adds one step to a prefetch join chain. The child query comes from data.You when a
        /// previous step supplied one; otherwise a new aliased child query is made, and on the
        /// first step it also becomes data.Root.
        /// </summary>
        private static void EquipmentTransactionConsignmentCollectionByIdEquipmentTransaction_Delegate(esPrefetchParameters data) {
            EquipmentTransactionQuery parent = new EquipmentTransactionQuery(data.NextAlias());
            EquipmentTransactionConsignmentQuery me = data.You != null ? data.You as EquipmentTransactionConsignmentQuery : new EquipmentTransactionConsignmentQuery(data.NextAlias());

            if (data.Root == null) { data.Root = me; }

            // The root is inner-joined to a new aliased parent query on IdEquipmentTransaction, so
            // only child rows whose parent matches the prefetch come back.
            data.Root.InnerJoin(parent).On(parent.IdEquipmentTransaction == me.IdEquipmentTransaction);

            // Handing the parent query on as data.You lets a following step join from this parent.
            data.You = parent;
        }


        /// <summary>
        /// A cached field means the database is read at most once per instance until null is
        /// assigned.
        /// </summary>
        [XmlIgnore]
        public EquipmentTransactionConsignmentCollection EquipmentTransactionConsignmentCollectionByIdEquipmentTransaction {
            get {
                if (_EquipmentTransactionConsignmentCollectionByIdEquipmentTransaction == null) {
                    _EquipmentTransactionConsignmentCollectionByIdEquipmentTransaction = new EquipmentTransactionConsignmentCollection();
                    // The collection, and its query when the key is set, get the connection named
                    // for this row's forced group and the "CollLoad" operation.
                    _EquipmentTransactionConsignmentCollectionByIdEquipmentTransaction.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentTransaction", "CollLoad");
                    // Registered for post-save before any load, so even an empty collection is
                    // saved with this row and its added members receive the key in
                    // ApplyPostSaveKeys.
                    this.SetPostSave("EquipmentTransactionConsignmentCollectionByIdEquipmentTransaction", _EquipmentTransactionConsignmentCollectionByIdEquipmentTransaction);

                    if (this.IdEquipmentTransaction != null) { _EquipmentTransactionConsignmentCollectionByIdEquipmentTransaction.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentTransaction", "CollLoad"); }
                    // With lazy loading disabled, the collection is cached empty, and later reads
                    // return that same empty instance even if lazy loading is turned on again.
                    if (!this.es.IsLazyLoadDisabled) {
                        _EquipmentTransactionConsignmentCollectionByIdEquipmentTransaction.Query.Where(_EquipmentTransactionConsignmentCollectionByIdEquipmentTransaction.Query.IdEquipmentTransaction == this.IdEquipmentTransaction);
                        _EquipmentTransactionConsignmentCollectionByIdEquipmentTransaction.Query.Load();
                    }

                    // The value stored is the key as it stands at first read. For a row not yet
                    // inserted that may be unset, and ApplyPostSaveKeys updates only the children,
                    // not this entry.
                    _EquipmentTransactionConsignmentCollectionByIdEquipmentTransaction.fks.Add("IdEquipmentTransaction", this.IdEquipmentTransaction);
                }
                return _EquipmentTransactionConsignmentCollectionByIdEquipmentTransaction;
            }

            // Only null is accepted; any other value throws. Assigning null drops the cached
            // collection and its post-save registration, so its pending changes are no longer
            // saved with this row and the next read builds and loads a fresh collection.
            set {
                if (value != null) throw new Exception("'value' Must be null");

                if (_EquipmentTransactionConsignmentCollectionByIdEquipmentTransaction != null) {
                    this.RemovePostSave("EquipmentTransactionConsignmentCollectionByIdEquipmentTransaction");
                    _EquipmentTransactionConsignmentCollectionByIdEquipmentTransaction = null;
                }
            }
        }

        #endregion

        #region Prefetch: EquipmentTransactionPhotoCollection for 1:M on EquipmentTransaction

        /// <summary>
        /// Same map shape as the consignment map, pointing at the photo collection property and its
        /// delegate.
        /// </summary>
        public static esPrefetchMap Prefetch_EquipmentTransactionPhotoCollectionByIdEquipmentTransaction {
            get {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = new esPrefetchDelegate(EquipmentTransactionPhotoCollectionByIdEquipmentTransaction_Delegate);
                map.PropertyName = "EquipmentTransactionPhotoCollectionByIdEquipmentTransaction";
                map.MyColumnName = "IdEquipmentTransaction";
                map.ParentColumnName = "IdEquipmentTransaction";
                map.IsMultiPartKey = false;
                return map;
            }
        }

        /// <summary>
        /// Same join step as the consignment delegate, with photo queries as the child side.
        /// </summary>
        private static void EquipmentTransactionPhotoCollectionByIdEquipmentTransaction_Delegate(esPrefetchParameters data) {
            EquipmentTransactionQuery parent = new EquipmentTransactionQuery(data.NextAlias());
            EquipmentTransactionPhotoQuery me = data.You != null ? data.You as EquipmentTransactionPhotoQuery : new EquipmentTransactionPhotoQuery(data.NextAlias());

            if (data.Root == null) { data.Root = me; }

            data.Root.InnerJoin(parent).On(parent.IdEquipmentTransaction == me.IdEquipmentTransaction);

            data.You = parent;
        }


        /// <summary>
        /// Lazily built, registered and loaded exactly like the consignment collection, under the
        /// photo property name.
        /// </summary>
        [XmlIgnore]
        public EquipmentTransactionPhotoCollection EquipmentTransactionPhotoCollectionByIdEquipmentTransaction {
            get {
                if (_EquipmentTransactionPhotoCollectionByIdEquipmentTransaction == null) {
                    _EquipmentTransactionPhotoCollectionByIdEquipmentTransaction = new EquipmentTransactionPhotoCollection();
                    _EquipmentTransactionPhotoCollectionByIdEquipmentTransaction.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentTransaction", "CollLoad");
                    this.SetPostSave("EquipmentTransactionPhotoCollectionByIdEquipmentTransaction", _EquipmentTransactionPhotoCollectionByIdEquipmentTransaction);

                    if (this.IdEquipmentTransaction != null) { _EquipmentTransactionPhotoCollectionByIdEquipmentTransaction.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentTransaction", "CollLoad"); }
                    if (!this.es.IsLazyLoadDisabled) {
                        _EquipmentTransactionPhotoCollectionByIdEquipmentTransaction.Query.Where(_EquipmentTransactionPhotoCollectionByIdEquipmentTransaction.Query.IdEquipmentTransaction == this.IdEquipmentTransaction);
                        _EquipmentTransactionPhotoCollectionByIdEquipmentTransaction.Query.Load();
                    }

                    _EquipmentTransactionPhotoCollectionByIdEquipmentTransaction.fks.Add("IdEquipmentTransaction", this.IdEquipmentTransaction);
                }
                return _EquipmentTransactionPhotoCollectionByIdEquipmentTransaction;
            }

            // Only null is accepted; it unregisters and drops the cached photos so the next read
            // reloads them.
            set {
                if (value != null) throw new Exception("'value' Must be null");

                if (_EquipmentTransactionPhotoCollectionByIdEquipmentTransaction != null) {
                    this.RemovePostSave("EquipmentTransactionPhotoCollectionByIdEquipmentTransaction");
                    _EquipmentTransactionPhotoCollectionByIdEquipmentTransaction = null;
                }
            }
        }

        #endregion

        #region Prefetch: EquipmentTransactionReferencesCollection for 1:M on EquipmentTransaction

        /// <summary>
        /// Same map shape again, for the references collection.
        /// </summary>
        public static esPrefetchMap Prefetch_EquipmentTransactionReferencesCollectionByIdEquipmentTransaction {
            get {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = new esPrefetchDelegate(EquipmentTransactionReferencesCollectionByIdEquipmentTransaction_Delegate);
                map.PropertyName = "EquipmentTransactionReferencesCollectionByIdEquipmentTransaction";
                map.MyColumnName = "IdEquipmentTransaction";
                map.ParentColumnName = "IdEquipmentTransaction";
                map.IsMultiPartKey = false;
                return map;
            }
        }

        /// <summary>
        /// Same join step, with references queries as the child side.
        /// </summary>
        private static void EquipmentTransactionReferencesCollectionByIdEquipmentTransaction_Delegate(esPrefetchParameters data) {
            EquipmentTransactionQuery parent = new EquipmentTransactionQuery(data.NextAlias());
            EquipmentTransactionReferencesQuery me = data.You != null ? data.You as EquipmentTransactionReferencesQuery : new EquipmentTransactionReferencesQuery(data.NextAlias());

            if (data.Root == null) { data.Root = me; }

            data.Root.InnerJoin(parent).On(parent.IdEquipmentTransaction == me.IdEquipmentTransaction);

            data.You = parent;
        }


        /// <summary>
        /// Lazily built, registered and loaded like the other two collections, under the references
        /// property name.
        /// </summary>
        [XmlIgnore]
        public EquipmentTransactionReferencesCollection EquipmentTransactionReferencesCollectionByIdEquipmentTransaction {
            get {
                if (_EquipmentTransactionReferencesCollectionByIdEquipmentTransaction == null) {
                    _EquipmentTransactionReferencesCollectionByIdEquipmentTransaction = new EquipmentTransactionReferencesCollection();
                    _EquipmentTransactionReferencesCollectionByIdEquipmentTransaction.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentTransaction", "CollLoad");
                    this.SetPostSave("EquipmentTransactionReferencesCollectionByIdEquipmentTransaction", _EquipmentTransactionReferencesCollectionByIdEquipmentTransaction);

                    if (this.IdEquipmentTransaction != null) { _EquipmentTransactionReferencesCollectionByIdEquipmentTransaction.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentTransaction", "CollLoad"); }
                    if (!this.es.IsLazyLoadDisabled) {
                        _EquipmentTransactionReferencesCollectionByIdEquipmentTransaction.Query.Where(_EquipmentTransactionReferencesCollectionByIdEquipmentTransaction.Query.IdEquipmentTransaction == this.IdEquipmentTransaction);
                        _EquipmentTransactionReferencesCollectionByIdEquipmentTransaction.Query.Load();
                    }

                    _EquipmentTransactionReferencesCollectionByIdEquipmentTransaction.fks.Add("IdEquipmentTransaction", this.IdEquipmentTransaction);
                }
                return _EquipmentTransactionReferencesCollectionByIdEquipmentTransaction;
            }

            // Only null is accepted; it unregisters and drops the cached references.
            set {
                if (value != null) throw new Exception("'value' Must be null");

                if (_EquipmentTransactionReferencesCollectionByIdEquipmentTransaction != null) {
                    this.RemovePostSave("EquipmentTransactionReferencesCollectionByIdEquipmentTransaction");
                    _EquipmentTransactionReferencesCollectionByIdEquipmentTransaction = null;
                }
            }
        }

        #endregion

        #region Prefetch: UpToClientByIdClient - ManyToOne

        /// <summary>
        /// Many-to-one link to the Client named by IdClient. It is cached like the child
        /// collections but registered for pre-save, so the Client is handled before this row.
        /// </summary>
        [XmlIgnore]
        public Client UpToClientByIdClient {
            get {
                // This check comes before the cache, so with lazy loading disabled the property
                // returns null even when a Client has been loaded or assigned.
                if (this.es.IsLazyLoadDisabled) return null;
                if (_UpToClientByIdClient == null) {
                    // With no IdClient there is nothing to load. Nothing is cached either, so a
                    // later read after IdClient is set will load.
                    if (this.IdClient == null) { return null; }

                    _UpToClientByIdClient = new Client();
                    _UpToClientByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentTransaction", "CollLoad");
                    // The pre-save registration lets ApplyPreSaveKeys copy this Client's key into
                    // IdClient before this row is saved.
                    this.SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);

                    _UpToClientByIdClient.Query.Where(_UpToClientByIdClient.Query.IdClient == this.IdClient);
                    _UpToClientByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentTransaction", "CollLoad");
                    // The result of Load is not checked, so the cached Client is returned whether
                    // or not a matching row was found.
                    _UpToClientByIdClient.Query.Load();
                }

                return _UpToClientByIdClient;
            }

            // Assigning a Client copies its IdClient and registers it for pre-save; assigning null
            // clears both IdClient and the cache. The old registration is removed first, so only
            // one Client is registered under this name.
            set {
                this.RemovePreSave("UpToClientByIdClient");
                if (value == null) {
                    this.IdClient = null;
                                                            _UpToClientByIdClient = null;
                } else { 
                    this.IdClient = value.IdClient;
                                            _UpToClientByIdClient = value; 
                    this.SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
                }
            }
        }

        #endregion

        #endregion
        /// <summary>
        /// Reads the matching property, so the collection is created, registered for post-save and,
        /// unless lazy loading is disabled, loaded before the prefetch fills it. An unmatched name,
        /// including the Client reference, returns null.
        /// </summary>
        protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
        {
            esEntityCollectionBase coll = null;

            switch (name)
            {


                case "EquipmentTransactionConsignmentCollectionByIdEquipmentTransaction":

                    coll = EquipmentTransactionConsignmentCollectionByIdEquipmentTransaction;
                    break;

                case "EquipmentTransactionPhotoCollectionByIdEquipmentTransaction":

                    coll = EquipmentTransactionPhotoCollectionByIdEquipmentTransaction;
                    break;

                case "EquipmentTransactionReferencesCollectionByIdEquipmentTransaction":

                    coll = EquipmentTransactionReferencesCollectionByIdEquipmentTransaction;
                    break;
            }

            return coll;
        }

        /// <summary>
        /// Lists the three child collections, each paired with a new, empty child entity; the
        /// Client reference is not among them.
        /// </summary>
        protected override List<esPropertyDescriptor> GetHierarchicalProperties()
        {
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
            props.Add(new esPropertyDescriptor(this, "EquipmentTransactionConsignmentCollectionByIdEquipmentTransaction", typeof(EquipmentTransactionConsignmentCollection), new EquipmentTransactionConsignment()));

            props.Add(new esPropertyDescriptor(this, "EquipmentTransactionPhotoCollectionByIdEquipmentTransaction", typeof(EquipmentTransactionPhotoCollection), new EquipmentTransactionPhoto()));

            props.Add(new esPropertyDescriptor(this, "EquipmentTransactionReferencesCollectionByIdEquipmentTransaction", typeof(EquipmentTransactionReferencesCollection), new EquipmentTransactionReferences()));

            return props;
        }

        /// <summary>
        /// Runs before this row is saved. A cached Client, possibly just inserted, has its IdClient
        /// copied here so the foreign key matches it; this is skipped for deleted rows and when the
        /// Client was never read or assigned.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
			if(!this.es.IsDeleted && this._UpToClientByIdClient != null)
			{
				this.IdClient = this._UpToClientByIdClient.IdClient;
			}
        }

        /// <summary>
        /// Runs after this row is saved, when a database-assigned key is available. Example: a new
        /// transaction saved as 42 with two new photos gives both photos IdEquipmentTransaction 42.
        /// Children already in the database keep their key, and collections never read are null and
        /// skipped.
        /// </summary>
        protected override void ApplyPostSaveKeys()
        {
			
				if(this._EquipmentTransactionConsignmentCollectionByIdEquipmentTransaction != null)
				{
					foreach(EquipmentTransactionConsignment obj in this._EquipmentTransactionConsignmentCollectionByIdEquipmentTransaction)
					{
						if(obj.es.IsAdded)
						{
							obj.IdEquipmentTransaction = this.IdEquipmentTransaction;
						}
					}
				}
			
				if(this._EquipmentTransactionPhotoCollectionByIdEquipmentTransaction != null)
				{
					foreach(EquipmentTransactionPhoto obj in this._EquipmentTransactionPhotoCollectionByIdEquipmentTransaction)
					{
						if(obj.es.IsAdded)
						{
							obj.IdEquipmentTransaction = this.IdEquipmentTransaction;
						}
					}
				}
			
				if(this._EquipmentTransactionReferencesCollectionByIdEquipmentTransaction != null)
				{
					foreach(EquipmentTransactionReferences obj in this._EquipmentTransactionReferencesCollectionByIdEquipmentTransaction)
					{
						if(obj.es.IsAdded)
						{
							obj.IdEquipmentTransaction = this.IdEquipmentTransaction;
						}
					}
				}
			
        }
		/// <summary>
		/// Backing fields for the three child collections: null until the matching property is
		/// first read, and set back to null by assigning null to that property.
		/// </summary>
		EquipmentTransactionConsignmentCollection _EquipmentTransactionConsignmentCollectionByIdEquipmentTransaction;
		EquipmentTransactionPhotoCollection _EquipmentTransactionPhotoCollectionByIdEquipmentTransaction;
		EquipmentTransactionReferencesCollection _EquipmentTransactionReferencesCollectionByIdEquipmentTransaction;
	}
}
