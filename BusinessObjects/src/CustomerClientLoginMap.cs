/*
 * Saves rows holding IdCustomerClientMap and IdUserClient, mirroring inserts, updates and deletes
 * into other database groups set up to share the table. Save builds at most one mirror per
 * returned group, writes the primary row with change logging and timing, then saves the mirrors.
 * New mirrors get the key from the primary insert. Both link columns start with "id", so Clone
 * skips them and Save copies them onto mirrors by hand. Mirrors have lookForOtherTablesToSave set
 * to false, so they save once without logging.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using BusinessObjects;

using DataAccess;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

#endregion

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("CustomerClientLoginMap")]
	public class CustomerClientLoginMap : esCustomerClientLoginMap
	{
        /// <summary>
        /// Save sets this to false on every mirror it queues, which makes the mirror's Save a plain
        /// base.Save with no further fan-out and no logs.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
		public CustomerClientLoginMap()
		{
		
		}

		#region Debug
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug 
		{ 
			get 
			{ 
				return base.Debug; 
			} 
		}
		#endregion

		public override esEntity CreateInstance()
		{
			return new  CustomerClientLoginMap();
		}

	    /// <summary>
	    /// Copies only columns whose lower-cased name does not start with "id". All three columns
	    /// named in GetColumnType do, so none of them is copied onto the new instance.
	    /// </summary>
	    public override T Clone<T>()
        {
            T instance = Activator.CreateInstance<T>();

            foreach (string column in GetCurrentListOfColumns())
            {
                if (!column.ToLower().StartsWith("id"))
                {
                    object obj = GetColumn(column);
                    (instance as esEntity).SetColumn(column, obj);
                }
            }

            return instance;
        }

        /// <summary>
        /// Copies the non-"id" columns onto an existing entity. For this table, that copies neither
        /// link column, so Save sets IdCustomerClientMap and IdUserClient on mirrored copies
        /// itself.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string column in GetCurrentListOfColumns())
            {
                if (!column.ToLower().StartsWith("id"))
                {
                    object obj = GetColumn(column);
                    entity.SetColumn(column, obj);
                }
            }
        }

        /// <summary>
        /// Mirrors are chosen from RowState before base.Save and saved after it, so an inserted
        /// row's mirrors can take its generated key.
        /// </summary>
        public override void Save()
        {
            // The connection name follows forceDatabaseGroup, which must be set before Save.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "CustomerClientLoginMap", "Save");

            // Captured before base.Save because the final loop needs it afterwards.
            bool wasNew = (this.RowState == esDataRowState.Added);

            List<CustomerClientLoginMap> crossDatabaseList = new List<CustomerClientLoginMap>();

            if (lookForOtherTablesToSave)
            {
                // At most one mirror per returned group; an empty list leaves only the primary
                // save and its logging.
                List<int> groupIds = SessionData.IfCommonSavetoOtherGroupNumbers("CustomerClientLoginMap", this.forceDatabaseGroup);

                foreach (int groupId in groupIds)
                {
                    if (this.RowState == esDataRowState.Modified)
                    {
                        CustomerClientLoginMap entity = new CustomerClientLoginMap();

                        // Update: find the row by key in groupId before deciding between update
                        // and insert.
                        entity.ForceDataBaseGroup(groupId);

                        // Check for row on other database if no row then push this one
                        if (!entity.LoadByPrimaryKey(IdCustomerClientLoginMap))
                        {
                            // When the row is missing, group 0 gets no copy at all.
                            // Other groups get an insert carrying this row's key.
                            if (groupId != 0) 
                            {
                                // Missing in a non-zero group: insert a copy carrying this key,
                                // with auto-increment turned off on the key column so the given
                                // key is written.
                                entity = Clone<CustomerClientLoginMap>();
                                entity.IdCustomerClientLoginMap = this.IdCustomerClientLoginMap;
                                entity.Meta.Columns.FindByColumnName("IdCustomerClientLoginMap").IsAutoIncrement = false;
                                entity.ForceDataBaseGroup(groupId);
                                entity.RowState = esDataRowState.Added;
                            }
                            else
                            {
                                continue;
                            }
                        }

                        // The link columns are set both on a found row and on a fresh copy because
                        // Clone skips them; Clone(entity) then copies any remaining non-id
                        // columns.
                        entity.IdCustomerClientMap = this.IdCustomerClientMap;
                        entity.IdUserClient = this.IdUserClient;
                        entity.lookForOtherTablesToSave = false;
                        Clone(entity);

                        crossDatabaseList.Add(entity);

                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // Clone the current entity and set to modded
                        CustomerClientLoginMap entity = Clone<CustomerClientLoginMap>();
                        // Insert: the link columns are set by hand, and the key is filled in after
                        // the primary insert.
                        entity.IdCustomerClientMap = this.IdCustomerClientMap;
                        entity.IdUserClient = this.IdUserClient;

                        entity.ForceDataBaseGroup(groupId);

                        entity.lookForOtherTablesToSave = false;

                        crossDatabaseList.Add(entity);
                    }
                    else if (this.RowState == esDataRowState.Deleted)
                    {
                        CustomerClientLoginMap entity = new CustomerClientLoginMap();

                        entity.ForceDataBaseGroup(groupId);

                        // Delete: the row is loaded from groupId by the key in this row's original
                        // values. A delete is queued only if the row exists there.
                        if (entity.LoadByPrimaryKey(Convert.ToInt64(this.GetOriginalColumnValue("IdCustomerClientLoginMap"))))
                        {
                            entity.MarkAsDeleted();
                            entity.lookForOtherTablesToSave = false;
                            crossDatabaseList.Add(entity);
                        }
                    }
                }
            }
            else
            {
                // Mirror path: a plain save with nothing logged or timed.
                base.Save();
                return;
            }

            // The timed span covers change logging, base.Save and log processing, and is recorded
            // as one row.
            DateTime startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Runs before base.Save because it reads original values; the entries go to DataLog
            // only once the save returns.
            LogChanges(changeLogsList);
            // Handle search field update here
            SetSearchText();

            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            DateTime endQuery = DateTime.UtcNow;
            LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

            // Saved one at a time after the primary row. When this row was inserted, each mirror
            // takes the key IdCustomerClientLoginMap holds after base.Save.
            foreach (CustomerClientLoginMap save in crossDatabaseList)
            {
                if (wasNew)
                {
                    save.IdCustomerClientLoginMap = this.IdCustomerClientLoginMap;
                    save.Meta.Columns.FindByColumnName("IdCustomerClientLoginMap").IsAutoIncrement = false;
                }
                save.Save();
            }
        }

        internal void SetSearchText()
        {
            // Deleted and unchanged rows return here at once.
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
            {
                return;
            }

            string searchString = String.Empty;

        }

        /// <summary>
        /// Case-sensitive; any name other than the three below returns an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdCustomerClientLoginMap": return "System.Int64";
                case "IdCustomerClientMap": return "System.Int64";
                case "IdUserClient": return "System.Int64";
                default: return "";
            }
        }

        /// <summary>
        /// Modified rows only. An entry is logged for IdCustomerClientMap or IdUserClient when the
        /// original and current string forms are both non-null and differ. Example: original 12 and
        /// current "15" gives "12" to "15", while a null on either side logs nothing.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string dataType = String.Empty;
                string extraInfo = String.Empty;

                originalValue = this.GetOriginalColumnValue("IdCustomerClientMap");
                currentValue = this.str.IdCustomerClientMap;
                dataType = "System.Int64";
                extraInfo = String.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string columnOriginalValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;

                    AddChangeLog(columnOriginalValue, currentValue, "IdCustomerClientMap", "", dataType, extraInfo, "", "", "", "", changeLogsList, hiddenDataChange);

                }

                originalValue = this.GetOriginalColumnValue("IdUserClient");
                currentValue = this.str.IdUserClient;
                dataType = "System.Int64";
                extraInfo = String.Empty;

                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string columnOriginalValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;

                    AddChangeLog(columnOriginalValue, currentValue, "IdUserClient", "", dataType, extraInfo, "", "", "", "", changeLogsList, hiddenDataChange);

                }

            }
        }

        /// <summary>
        /// Builds one DataChangeLogger keyed by IdCustomerClientLoginMap under
        /// "CustomerClientLoginMap"; callers pass empty display, enum and lookup values.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName,
                                  string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula,
                                  string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger() { Id = this.IdCustomerClientLoginMap,
                                                        DataSetname = "CustomerClientLoginMap",                                                            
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
        /// Returns when performance logging is off and swallows any exception, so logging cannot
        /// fail a save; the collection also calls it with its row count.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;
                }

                queryStr = queryStr.IfNullOrEmpty(String.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("CustomerClientLoginMap", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }


        /// <summary>
        /// Deletes by key without loading. Because it goes through the Save override, groups that
        /// hold the row get the delete too.
        /// </summary>
        public static void Delete(System.Int64 idCustomerClientLoginMap)
        {
            CustomerClientLoginMap entity = new CustomerClientLoginMap();
            entity.IdCustomerClientLoginMap = idCustomerClientLoginMap;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }
        /// <summary>
        /// Ends with the Save overload that takes an access type, not the parameterless override in
        /// this class.
        /// </summary>
        public static void Delete(System.Int64 idCustomerClientLoginMap, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            CustomerClientLoginMap entity = new CustomerClientLoginMap();
            entity.IdCustomerClientLoginMap = idCustomerClientLoginMap;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
	}
}
