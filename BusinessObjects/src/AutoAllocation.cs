/*
 * Extends the generated AutoAllocation entity so that a save can also copy the row into other
 * database groups returned by SessionData.IfCommonSavetoOtherGroupNumbers, log each changed column
 * and log the query time. Save first builds the copies for those groups with Clone and the
 * lookForOtherTablesToSave flag. It then runs LogChanges and SetSearchText, does the base save,
 * writes the change log and performance entry, and only then saves each copy. Copies have the flag
 * cleared, so their own Save calls only the base save, with no further copying or logging. The
 * static Delete helpers and AutoAllocationCollection reuse this entity's Save, LogChanges and
 * LogDatabasePerformance.
 */
namespace BusinessObjects
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;
	using EntitySpaces.Interfaces;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using DataAccess;

	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("AutoAllocation")]
	public class AutoAllocation : esAutoAllocation
	{
        /// <summary>
        /// When true, Save copies the row into the other groups and logs changes. The copies that
        /// Save builds set it to false, so saving a copy does not start another round of copying.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

		public AutoAllocation()
		{
			
		}
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }
        public override esEntity CreateInstance()
        {
            return new AutoAllocation();
        }
        /// <summary>
        /// Creates a new T and copies every current column whose lowercase name does not start with
        /// "id". IdAutoAllocation, IdClient and IdUser therefore keep their defaults, while
        /// AgentIdClient, which starts with "agent", is copied. Callers that need the ids set them
        /// afterwards, as Save does. The cast to esEntity throws if T is not an esEntity at run
        /// time.
        /// </summary>
        public override T Clone<T>() 
        {
            T clone = System.Activator.CreateInstance<T>();

            foreach (string colName in this.GetCurrentListOfColumns())
            {
                if (!colName.ToLower().StartsWith("id"))
                {
                    object value = this.GetColumn(colName);
                    ((esEntity)(object)clone).SetColumn(colName, value);
                }
            }

            return clone;
        }

        /// <summary>
        /// Uses the same "id" filter as Clone&lt;T&gt; but writes into an existing entity. A row
        /// already loaded from another group keeps its own id columns while every other column is
        /// overwritten with this row's values.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string colName in this.GetCurrentListOfColumns())
            {
                if (!colName.ToLower().StartsWith("id"))
                {
                    object value = this.GetColumn(colName);
                    entity.SetColumn(colName, value);
                }
            }
        }

        public override void Save()
        {
            // Both the base save and the last-query text used for timing below run on this
            // connection, which SessionData picks from this entity's forced database group.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "AutoAllocation", "Save");

            // Read before base.Save, because that save moves an added row out of the Added state.
            // The value later decides whether the newly generated id must be copied onto the
            // queued copies.
            bool mustInsertBecauseIdCommonNotFound = this.RowState == esDataRowState.Added;

            // Copies to save after this row, at most one per other group.
            List<AutoAllocation> dataEventRefs = new List<AutoAllocation>();

            if (lookForOtherTablesToSave)
            {
                List<int> otherTablesToSaveToo = SessionData.IfCommonSavetoOtherGroupNumbers("AutoAllocation", this.forceDatabaseGroup);

                // A row in any state other than Modified or Added, for example Deleted, matches
                // neither branch, so nothing is queued for any group.
                foreach (int otherGroup in otherTablesToSaveToo)
                {
                    if (this.RowState == esDataRowState.Modified)
                    {
                        // A modified row overwrites the copy already stored in the other group,
                        // found by the same IdAutoAllocation.
                        AutoAllocation minEntity = new AutoAllocation();
                        minEntity.ForceDataBaseGroup(otherGroup);

                        // If the row is missing in a nonzero group, it is inserted there under the
                        // same id. When otherGroup is 0 and the load fails, nothing is queued for
                        // that group.
                        if (!minEntity.LoadByPrimaryKey(this.IdAutoAllocation))
                        {
                            if (otherGroup == 0) continue;
                            minEntity = this.Clone<AutoAllocation>();
                            minEntity.IdAutoAllocation = this.IdAutoAllocation;
                            // The inserted copy must keep this row's id, so auto-increment is
                            // switched off for that column on the copy; otherwise the other group
                            // would assign its own value.
                            minEntity.Meta.Columns.FindByColumnName("IdAutoAllocation").IsAutoIncrement = false;
                            minEntity.ForceDataBaseGroup(otherGroup);
                            // Marks the clone as new so that its Save inserts the row into the
                            // other group instead of updating it.
                            minEntity.RowState = esDataRowState.Added;
                        }
                        // The flag is cleared so the copy's Save does only a base save. Clone then
                        // overwrites its non-id columns, and IdClient and IdUser are set by hand
                        // because Clone skips every column starting with "id".
                        minEntity.lookForOtherTablesToSave = false;
                        this.Clone(minEntity);
                        minEntity.IdClient = this.IdClient;
                        minEntity.IdUser = this.IdUser;
                        dataEventRefs.Add(minEntity);

                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // For a new row the copy is a plain clone. Its IdAutoAllocation is not
                        // known until this row's base save generates it, so the id is filled in
                        // after base.Save below.
                        AutoAllocation minEntity = this.Clone<AutoAllocation>();
                        minEntity.IdClient = this.IdClient;
                        minEntity.IdUser = this.IdUser;
                        minEntity.ForceDataBaseGroup(otherGroup);
                        minEntity.lookForOtherTablesToSave = false;
                        dataEventRefs.Add(minEntity);
                    }
                }
            }
            else
            {
                // Copies end here: a plain base save with no change or performance logging.
                base.Save();
                return;
            }

            // The measured time covers change collection, search text and the base save.
            DateTime startQuery = DateTime.UtcNow;

            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Must run before base.Save, because it logs only while RowState is still Modified and
            // it reads the original column values.
            this.LogChanges(changeLogsList);
            this.SetSearchText();

            base.Save();

            // Change entries are written only after the save has returned; if base.Save throws,
            // nothing is logged.
            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            DateTime endQuery = DateTime.UtcNow;
            // Counts one row and records the last query text held by this entity's Query object.
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

            // Copies are saved only after this row, so an insert can pass on its generated id.
            // Example: a new row receives IdAutoAllocation 42 here, and each queued copy is then
            // inserted into its own group with id 42 and auto-increment off.
            foreach (AutoAllocation eventItem in dataEventRefs)
            {
                if (mustInsertBecauseIdCommonNotFound)
                {
                    eventItem.IdAutoAllocation = this.IdAutoAllocation;
                    eventItem.Meta.Columns.FindByColumnName("IdAutoAllocation").IsAutoIncrement = false;
                }
                eventItem.Save();
            }
        }


        /// <summary>
        /// Returns at once unless the row is Added or Modified. Both this entity's Save and the
        /// collection's Save call it just before the base save.
        /// </summary>
        internal void SetSearchText()
        {
            if ((this.RowState != esDataRowState.Added) && (this.RowState != esDataRowState.Modified))
            {
                return;
            }

            string searchText = string.Empty;
        }

        /// <summary>
        /// Maps a column name to the CLR type name, the same strings LogChanges uses as dataType.
        /// The switch is case-sensitive, so any other name or casing returns an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName) 
            { 
                case "IdAutoAllocation":
                    return "System.Int64";
                case "IdClient":
                    return "System.Int64";
                case "AutoAllocationPriority":
                    return "System.Int32";
                case "AutoAllocationRule":
                    return "System.String";
                case "IdUser":
                    return "System.Int64";
                case "AgentIdClient":
                    return "System.Int64";
                case "AutoAllocationTitle":
                    return "System.String";
                case "AutoAllocationStatus":
                    return "System.Int32";
                case "AutoAllocationType":
                    return "System.String";
                case "AutoAllocationCreatedDate":
                    return "System.DateTime";
                case "AutoAllocationCreatedIdUser":
                    return "System.Int64";
                case "DeliveryTriggerEvent":
                    return "System.Int32";
                case "AutoAllocationStartPeriod":
                    return "System.DateTime";
                case "AutoAllocationEndPeriod":
                    return "System.DateTime";
                case "AutoAllocationMemo":
                    return "System.String";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Adds one DataChangeLogger to changeLogsList for each changed column, but only when the
        /// row is Modified; added and deleted rows log nothing. Each check compares
        /// Convert.ToString of the original value with the string form from str and is skipped when
        /// either side is null, so a change from or to null is not logged. Example:
        /// AutoAllocationPriority loaded as 3 and set to 5 gives an entry with old "3" and new "5".
        /// IdAutoAllocation itself is never compared.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified) // Compares last saved with what going to be saved
            {
                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;


                orginalValue = this.GetOriginalColumnValue("IdClient");
                currentValue = this.str.IdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
					string origValue = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string overrideColumnName = string.Empty; // not used in this logging (yet!)
                    string enumName = "IdClient";
                    string overrideTableName = string.Empty; // not used in this logging (yet!)
					// The local enumName holds the column name and fills AddChangeLog's columnName
					// parameter, while overrideTableName fills its enumName parameter.
					AddChangeLog(origValue, currentValue, enumName, overrideColumnName, dataType, dataTypeExtraInfo, overrideTableName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}


                orginalValue = this.GetOriginalColumnValue("AutoAllocationPriority");
                currentValue = this.str.AutoAllocationPriority;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
					string origValue = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string overrideColumnName = string.Empty; // not used in this logging (yet!)
                    string enumName = "AutoAllocationPriority";
                    string overrideTableName = string.Empty; // not used in this logging (yet!)
					AddChangeLog(origValue, currentValue, enumName, overrideColumnName, dataType, dataTypeExtraInfo, overrideTableName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}


                orginalValue = this.GetOriginalColumnValue("AutoAllocationRule");
                currentValue = this.str.AutoAllocationRule;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
					string origValue = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string overrideColumnName = string.Empty; // not used in this logging (yet!)
                    string enumName = "AutoAllocationRule";
                    string overrideTableName = string.Empty; // not used in this logging (yet!)
					AddChangeLog(origValue, currentValue, enumName, overrideColumnName, dataType, dataTypeExtraInfo, overrideTableName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}


                orginalValue = this.GetOriginalColumnValue("IdUser");
                currentValue = this.str.IdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
					string origValue = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string overrideColumnName = string.Empty; // not used in this logging (yet!)
                    string enumName = "IdUser";
                    string overrideTableName = string.Empty; // not used in this logging (yet!)
					AddChangeLog(origValue, currentValue, enumName, overrideColumnName, dataType, dataTypeExtraInfo, overrideTableName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}


                orginalValue = this.GetOriginalColumnValue("AgentIdClient");
                currentValue = this.str.AgentIdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
					string origValue = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string overrideColumnName = string.Empty; // not used in this logging (yet!)
                    string enumName = "AgentIdClient";
                    string overrideTableName = string.Empty; // not used in this logging (yet!)
					AddChangeLog(origValue, currentValue, enumName, overrideColumnName, dataType, dataTypeExtraInfo, overrideTableName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}


                orginalValue = this.GetOriginalColumnValue("AutoAllocationTitle");
                currentValue = this.str.AutoAllocationTitle;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
					string origValue = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string overrideColumnName = string.Empty; // not used in this logging (yet!)
                    string enumName = "AutoAllocationTitle";
                    string overrideTableName = string.Empty; // not used in this logging (yet!)
					AddChangeLog(origValue, currentValue, enumName, overrideColumnName, dataType, dataTypeExtraInfo, overrideTableName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}


                orginalValue = this.GetOriginalColumnValue("AutoAllocationStatus");
                currentValue = this.str.AutoAllocationStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
					string origValue = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string overrideColumnName = string.Empty; // not used in this logging (yet!)
                    string enumName = "AutoAllocationStatus";
                    string overrideTableName = string.Empty; // not used in this logging (yet!)
					AddChangeLog(origValue, currentValue, enumName, overrideColumnName, dataType, dataTypeExtraInfo, overrideTableName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}


                orginalValue = this.GetOriginalColumnValue("AutoAllocationType");
                currentValue = this.str.AutoAllocationType;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
					string origValue = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string overrideColumnName = string.Empty; // not used in this logging (yet!)
                    string enumName = "AutoAllocationType";
                    string overrideTableName = string.Empty; // not used in this logging (yet!)
					AddChangeLog(origValue, currentValue, enumName, overrideColumnName, dataType, dataTypeExtraInfo, overrideTableName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}


                orginalValue = this.GetOriginalColumnValue("AutoAllocationCreatedDate");
                currentValue = this.str.AutoAllocationCreatedDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
					string origValue = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;

					// Date columns are logged as tick counts instead of formatted text, with "0"
					// when the property has no value. The null test above still runs on the string
					// forms.
					if (orginalValue is DateTime) 
					{
						DateTime origDate = (DateTime)orginalValue;
						origValue = origDate.Ticks.ToString();
						currentValue = this.AutoAllocationCreatedDate.HasValue ? this.AutoAllocationCreatedDate.Value.Ticks.ToString() : "0";
					}


                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string overrideColumnName = string.Empty; // not used in this logging (yet!)
                    string enumName = "AutoAllocationCreatedDate";
                    string overrideTableName = string.Empty; // not used in this logging (yet!)
					AddChangeLog(origValue, currentValue, enumName, overrideColumnName, dataType, dataTypeExtraInfo, overrideTableName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}


                orginalValue = this.GetOriginalColumnValue("AutoAllocationCreatedIdUser");
                currentValue = this.str.AutoAllocationCreatedIdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
					string origValue = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string overrideColumnName = string.Empty; // not used in this logging (yet!)
                    string enumName = "AutoAllocationCreatedIdUser";
                    string overrideTableName = string.Empty; // not used in this logging (yet!)
					AddChangeLog(origValue, currentValue, enumName, overrideColumnName, dataType, dataTypeExtraInfo, overrideTableName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}


                orginalValue = this.GetOriginalColumnValue("DeliveryTriggerEvent");
                currentValue = this.str.DeliveryTriggerEvent;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
					string origValue = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string overrideColumnName = string.Empty; // not used in this logging (yet!)
                    string enumName = "DeliveryTriggerEvent";
                    string overrideTableName = string.Empty; // not used in this logging (yet!)
					AddChangeLog(origValue, currentValue, enumName, overrideColumnName, dataType, dataTypeExtraInfo, overrideTableName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}


                orginalValue = this.GetOriginalColumnValue("AutoAllocationStartPeriod");
                currentValue = this.str.AutoAllocationStartPeriod;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
					string origValue = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;

					// Same tick conversion as for AutoAllocationCreatedDate.
					if (orginalValue is DateTime) 
					{
						DateTime origDate = (DateTime)orginalValue;
						origValue = origDate.Ticks.ToString();
						currentValue = this.AutoAllocationStartPeriod.HasValue ? this.AutoAllocationStartPeriod.Value.Ticks.ToString() : "0";
					}


                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string overrideColumnName = string.Empty; // not used in this logging (yet!)
                    string enumName = "AutoAllocationStartPeriod";
                    string overrideTableName = string.Empty; // not used in this logging (yet!)
					AddChangeLog(origValue, currentValue, enumName, overrideColumnName, dataType, dataTypeExtraInfo, overrideTableName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}


                orginalValue = this.GetOriginalColumnValue("AutoAllocationEndPeriod");
                currentValue = this.str.AutoAllocationEndPeriod;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
					string origValue = Convert.ToString(orginalValue);

					// Same tick conversion as for AutoAllocationCreatedDate.
					if (orginalValue is DateTime) 
					{
						DateTime origDate = (DateTime)orginalValue;
						origValue = origDate.Ticks.ToString();
						currentValue = this.AutoAllocationEndPeriod.HasValue ? this.AutoAllocationEndPeriod.Value.Ticks.ToString() : "0";
					}


					bool hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string overrideColumnName = string.Empty; // not used in this logging (yet!)
                    string enumName = "AutoAllocationEndPeriod";
                    string overrideTableName = string.Empty; // not used in this logging (yet!)
					AddChangeLog(origValue, currentValue, enumName, overrideColumnName, dataType, dataTypeExtraInfo, overrideTableName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}


                orginalValue = this.GetOriginalColumnValue("AutoAllocationMemo");
                currentValue = this.str.AutoAllocationMemo;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
					string origValue = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string overrideColumnName = string.Empty; // not used in this logging (yet!)
                    string enumName = "AutoAllocationMemo";
                    string overrideTableName = string.Empty; // not used in this logging (yet!)
					AddChangeLog(origValue, currentValue, enumName, overrideColumnName, dataType, dataTypeExtraInfo, overrideTableName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

			}
		}

		/// <summary>
		/// Builds one entry keyed by this row's IdAutoAllocation under the data set name
		/// "AutoAllocation". FieldName comes from columnName, DisplayFieldName from
		/// overrideColumnName, EnumName from enumName and DataTypeExtraInfo from extraInfo.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger { Id = this.IdAutoAllocation, 
										DataSetname = "AutoAllocation", 
										FieldName = columnName, 
										OldValue = orginalValue, 
										NewValue = currentValue,
										DataType = dataType, 
										DisplayFieldName = overrideColumnName, 
										EnumName = enumName,
										LookupRefFormula = lookupRefFormula,
										LookupForeignKeyFormula = lookupForeignKeyFormula,
										DataTypeExtraInfo = extraInfo,
										HiddenDataChange = hiddenDataChange }); // non visible field

		}

        /// <summary>
        /// Writes a performance entry for the AutoAllocation table when DataLog's performance
        /// logger is enabled. Every exception from the check or from ProcessLog is caught and
        /// dropped, so a logging failure does not reach the save that called it.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
			try
			{
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("AutoAllocation", startQuery, endQuery, queryStr, rowCount, queryType));

            }
			catch 
            {}
        }

        /// <summary>
        /// Deletes by key without loading the row. AcceptChanges makes the key-only entity look
        /// unchanged, so MarkAsDeleted turns it into a delete of that id. Save then runs its full
        /// path, but LogChanges logs nothing for a deleted row and no copies are queued, so only
        /// the group this entity's connection points to is changed.
        /// </summary>
        public static void Delete(long idAutoAllocation)
		{
			AutoAllocation entity = new AutoAllocation();
			entity.IdAutoAllocation = idAutoAllocation;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Works like Delete(long) but calls the Save(esSqlAccessType) overload, which this class
		/// does not override.
		/// </summary>
		public static void Delete(long idAutoAllocation, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			AutoAllocation entity = new AutoAllocation();
			entity.IdAutoAllocation = idAutoAllocation;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
	}
}
