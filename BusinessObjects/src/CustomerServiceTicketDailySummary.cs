/*
 * Entity for one row of the CustomerServiceTicketDailySummary table. On Save it writes the row to
 * its own database group, then repeats the write in each other group that SessionData lists for
 * this table. Save picks the connection, builds copies for the other groups through Clone and the
 * lookForOtherTablesToSave flag, records column-level change entries through LogChanges and
 * AddChangeLog, saves this row, and only then saves each copy. Copies have the flag cleared, so
 * their own Save goes straight to the base save with no further copying or logging. Static Delete
 * helpers remove a row by id without loading it first.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Diagnostics;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Marked serializable with a fixed XML type name, and the debugger shows its column data
	/// through the Debug property.
	/// </summary>
	[Serializable]
	[XmlType("CustomerServiceTicketDailySummary")]
	[DebuggerDisplay("Data = {Debug}")]
	public class CustomerServiceTicketDailySummary : esCustomerServiceTicketDailySummary
	{
		/// <summary>
		/// True on rows the caller saves. Save sets it to false on the per-group copies it builds,
		/// so saving a copy calls base.Save directly instead of queuing more copies or logging
		/// changes.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public CustomerServiceTicketDailySummary()
		{
		}
		
		/// <summary>
		/// RootHidden makes the debugger show the entries of the base view directly instead of a
		/// wrapping node.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }
		
	    /// <summary>
	    /// Factory override: each call returns a new, empty entity of this class.
	    /// </summary>
	    public override esEntity CreateInstance()
		{
			return new CustomerServiceTicketDailySummary();
		}
			
		/// <summary>
		/// Often times you'd like to create an object that is based on values of another object, but don't want
		/// to use a shallow copy (MemberwiseClone), and don't want to explicitly call new SomeObject("columns string")
		/// when there a lot of columns.  So now you can do SomeObject b = a.Clone&lt;SomeObject&gt;().  Columns whose
		/// names start with "id" are not cloned and will have their default values.
		/// </summary>
		public override T Clone<T>()
		{
			// The new object starts with default values, and only the columns copied below are set
			// on it.
			T toReturn = new T();
			// Get the drived columns collection no ListDictionary enumeration errors
			List<string> columnNames = this.GetCurrentListOfColumns();
			// Each name is lowered before the prefix test, so the skip ignores case. "IdClient"
			// and "IdUser" become "idclient" and "iduser" and are skipped, while
			// "CustomerIdClient" becomes "customeridclient" and is copied.
			foreach (string columnName in columnNames)
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object val = this.GetColumn(columnName);
					toReturn.SetColumn(columnName, val);
				}
				
			}
			return toReturn;
		}

        /// <summary>
        /// Uses the same column filter as Clone&lt;T&gt;, but writes into an existing entity and
        /// overwrites each column it copies. Id-prefixed columns on the target keep whatever they
        /// held before.
        /// </summary>
        public void Clone(esEntity entity)
        {
            // Get the drived columns collection no ListDictionary enumeration errors
            List<string> columnNames = this.GetCurrentListOfColumns();
            foreach (string columnName in columnNames)
            {
                if (!columnName.ToLower().StartsWith("id"))
                {
                    object val = this.GetColumn(columnName);
                    entity.SetColumn(columnName, val);
                }
			}
        }

		/// <summary>
		/// Runs in a fixed order: choose this group's connection, build the copies, log changes,
		/// save this row, process the logs, then save the copies. The copies come last so that, for
		/// an insert, this row's own save has already run and its id can be given to them.
		/// </summary>
		public override void Save()
		{
			// The connection name is chosen from the row's current database group before anything
			// is saved, so base.Save below writes to that group.
			this.es.Connection.Name =
                SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerServiceTicketDailySummary",
                "Save");

            // Captured before base.Save, so the decision at the end rests on the state the row had
            // when Save was called. It is true only for a new row.
            bool originalDoesExist = this.RowState == esDataRowState.Added;
            
            // Holds the copies for the other groups; they are filled in the loop and saved only
            // after this row.
            List<CustomerServiceTicketDailySummary> multipleTableClones = new List<CustomerServiceTicketDailySummary>();

            // A copy built by an earlier Save has this flag false and takes the else branch, so
            // copying never recurses.
            if (lookForOtherTablesToSave)
            {

                // One pass per other database group that SessionData returns for this table and
                // the current group. An empty list queues nothing, and the row is saved only here.
                foreach (int toDatabase in SessionData.IfCommonSavetoOtherGroupNumbers("CustomerServiceTicketDailySummary", forceDatabaseGroup))
                {
					
					// For an edit, the copy takes this row's values other than its own id. It updates the row
					// already in that group, or else is inserted there with the same id.
					if (this.RowState == esDataRowState.Modified)
                    {
                        CustomerServiceTicketDailySummary savingToOtherDatabase = new CustomerServiceTicketDailySummary();
                        // The target group is set before the lookup so LoadByPrimaryKey searches
                        // that group for a row with this id.
                        savingToOtherDatabase.ForceDataBaseGroup(toDatabase);   
						
						// Group 0 never gets an insert when its row is missing; nothing is queued
						// for that group.
						if (!savingToOtherDatabase.LoadByPrimaryKey(IdCustomerServiceTicketDailySummary))
						{
							if (toDatabase == 0) continue;
							// Clone<T> leaves every id-prefixed column at its default, so the key,
							// IdClient and IdUser are filled in separately.
							savingToOtherDatabase = this.Clone<CustomerServiceTicketDailySummary>();
							savingToOtherDatabase.IdCustomerServiceTicketDailySummary = this.IdCustomerServiceTicketDailySummary; // identity n'est pas cloner car identity pas auto id colum
							savingToOtherDatabase.Meta.Columns.FindByColumnName("IdCustomerServiceTicketDailySummary").IsAutoIncrement = false; // work around so Identity ID columns can be added,
							// Set again because Clone<T> returned a new object that has not yet
							// been pointed at the target group.
							savingToOtherDatabase.ForceDataBaseGroup(toDatabase);   
							// Marked Added so the copy's save inserts the row in the target group
							// instead of updating it.
							savingToOtherDatabase.RowState = esDataRowState.Added;                             
						}

                        // Cleared whether the copy was loaded or freshly cloned, so its Save is a
                        // plain base save.
                        savingToOtherDatabase.lookForOtherTablesToSave = false;
                        // This runs after the load, so the loaded row's values are overwritten
                        // with this row's current values, other than its own id, before it is queued.
                        this.Clone(savingToOtherDatabase);
                        // Clone skips IdClient and IdUser because their names start with "id", so
                        // they are copied by hand here.
                        savingToOtherDatabase.IdClient = this.IdClient;
                        savingToOtherDatabase.IdUser = this.IdUser;

                        multipleTableClones.Add(savingToOtherDatabase);
                    }
                    else
                    {
                        // Only new rows get copies in this branch. For any other state, such as a
                        // deleted row, no copy is queued and only this group's row is written.
                        if (this.RowState == esDataRowState.Added)
                        {
                            // The key is left at its default here and is set after this row's own
                            // save, in the loop at the end.
                            CustomerServiceTicketDailySummary savingToOtherDatabase = this.Clone<CustomerServiceTicketDailySummary>();
                            savingToOtherDatabase.IdClient = this.IdClient;
                            savingToOtherDatabase.IdUser = this.IdUser;
                            savingToOtherDatabase.ForceDataBaseGroup(toDatabase);
                            savingToOtherDatabase.lookForOtherTablesToSave = false;
                            multipleTableClones.Add(savingToOtherDatabase);
                        }
                    }
                }
            }
            else
            {
                // The path copies take: no change log, search text step or performance log, just
                // the base save on the connection picked above.
                base.Save();
                return;
            }

            // Timing covers the change logging, the search text step and this row's base save, not
            // the saves of the copies that follow.
            DateTime startQuery = DateTime.UtcNow;
            List<DataAccess.LoggingBase> dataChangeLoggerList = new List<DataAccess.LoggingBase>();

            // Must run before base.Save so it reads the original values and the Modified state the
            // row had before the write.
            this.LogChanges(dataChangeLoggerList);
            this.SetSearchText();
            // Writes this row to its own group on the connection chosen at the top.
            base.Save();

            // The change entries are processed only after the save has gone through. If base.Save
            // throws, none are processed and no copies are saved.
            if (dataChangeLoggerList.Count > 0)
                DataAccess.DataLog.ProcessLog(dataChangeLoggerList); // Perform Data Logging 

            DateTime endQuery = DateTime.UtcNow;
            // Logged as a single-row save, with the last query text held by this entity's Query.
            CustomerServiceTicketDailySummary.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

            // Copies are saved one by one, in the order the groups were listed. Each has the flag
            // cleared, so each call is a plain base save.
            foreach (CustomerServiceTicketDailySummary itemToClone in multipleTableClones)
            {
                // reset for new row
                if (originalDoesExist)
                {
                    // For an inserted row, the copy takes the id this row holds after its own
                    // save, and auto-increment is switched off on the copy so that id is written
                    // instead of a new one. For an edit, the id was already set when the copy was
                    // built.
                    itemToClone.IdCustomerServiceTicketDailySummary = IdCustomerServiceTicketDailySummary;
                    itemToClone.Meta.Columns.FindByColumnName("IdCustomerServiceTicketDailySummary").IsAutoIncrement = false;
                }

                itemToClone.Save();
            }
		}

        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
                return;

			string searchText = string.Empty;
        }

		/// <summary>
		/// Returns the .Net type  for a column name, 
		/// Returns empty string for an invalid column name.
		/// </summary>
		/// <param name="columnName"></param>
		/// <returns></returns>
		public string GetColumnType(string columnName)
        {
            // Maps each column name to the .NET type name of its value; LogChanges passes the same
            // names as each entry's data type. The string switch is case-sensitive, so "idclient"
            // or any unknown name falls through to the empty string.
            switch (columnName)
            {

                case "IdCustomerServiceTicketDailySummary":	return "System.Int64";
                case "IdClient":	return "System.Int64";
                case "IdUser":	return "System.Int64";
                case "CustomerServiceTicketDailyReportDate":	return "System.DateTime";
                case "CustomerServiceTicketDailyCreatedDate":	return "System.DateTime";
                case "CustomerServiceFirstTicketTime":	return "System.DateTime";
                case "CustomerServiceLastTicketTime":	return "System.DateTime";
                case "CustomerServiceTicketDailySummaryStatus":	return "System.Int32";
                case "UserFullName":	return "System.String";
                case "CustomerServiceTicketSolvedToday":	return "System.Int32";
                case "CustomerServiceTicketRaisedToday":	return "System.Int32";
                case "CustomerServiceTicketOpenNow":	return "System.Int32";
                case "CustomerServiceTicketOnHoldNow":	return "System.Int32";
                case "CustomerServiceTicketAvgInitialResponseMin":	return "System.Decimal";
                case "CustomerServiceTicketAvgOpenTimeHours":	return "System.Decimal";
                case "CustomerServiceTicketAvgHoldTimeHours":	return "System.Decimal";
                case "CustomerIdClient":	return "System.Int64";
                default:
                    return "";

            }
        }

        #region Data Logging Methods

        /// <summary>
        /// Appends one entry to changeLogsList for each column whose value changed in an edited
        /// row; rows in any other state add nothing. For each column, the original value is turned
        /// into text with Convert.ToString and compared with the current value read as a string
        /// from str. Example: CustomerServiceTicketOpenNow with original 3 and current "5" compares
        /// "3" with "5" and adds an entry with old value "3", new value "5" and type
        /// "System.Int32". The IdCustomerServiceTicketDailySummary key column is not checked.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // log changes on Save only contents on Edit
            if (this.RowState == esDataRowState.Modified)
            {
                object orginalValue = null;
                // currentValue is a string, so every column, whatever its type, is compared and
                // logged as text.
                string currentValue = null;

                string orginalValueExtraChange = string.Empty;
                string currentValueExtraChange = string.Empty;

                // Each block below repeats this pattern: read the original value, read the current
                // string, take the column's type name from the same list as GetColumnType, and use
                // an empty extra-type string.
                orginalValue = this.GetOriginalColumnValue("IdClient");
                currentValue = str.IdClient;
                orginalValueExtraChange = "System.Int64";
                currentValueExtraChange = string.Empty;

                // A null on either side skips the column without an entry.
                if(orginalValue != null && currentValue != null)
                { 
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orginalValueStr = Convert.ToString(orginalValue);
                        string overrideColumnName = "";

                        bool hiddenDataChange = false;
                        
                        AddChangeLog(orginalValueStr, currentValue, "IdClient", overrideColumnName, orginalValueExtraChange, currentValueExtraChange, "", "", "", "", changeLogsList, hiddenDataChange);
                    }
                }

                orginalValue = this.GetOriginalColumnValue("IdUser");
                currentValue = str.IdUser;
                orginalValueExtraChange = "System.Int64";
                currentValueExtraChange = string.Empty;

                if(orginalValue != null && currentValue != null)
                { 
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orginalValueStr = Convert.ToString(orginalValue);
                        string overrideColumnName = "";

                        bool hiddenDataChange = false;
                        
                        AddChangeLog(orginalValueStr, currentValue, "IdUser", overrideColumnName, orginalValueExtraChange, currentValueExtraChange, "", "", "", "", changeLogsList, hiddenDataChange);
                    }
                }

                orginalValue = this.GetOriginalColumnValue("CustomerServiceTicketDailyReportDate");
                currentValue = str.CustomerServiceTicketDailyReportDate;
                orginalValueExtraChange = "System.DateTime";
                currentValueExtraChange = string.Empty;

                if(orginalValue != null && currentValue != null)
                { 
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orginalValueStr = Convert.ToString(orginalValue);
                        // Date ticks to keep same format for change log
                        if (orginalValue is DateTime)
                        {
                            DateTime ticksDate = (DateTime)orginalValue;
                            orginalValueStr = ticksDate.Ticks.ToString();
                            // Both sides are replaced by tick counts only after the text
                            // comparison found a difference, so the entry stores the two values as
                            // whole numbers of 100-nanosecond ticks instead of formatted dates.
                            currentValue = this.CustomerServiceTicketDailyReportDate.Ticks.ToString();
                        }

						string overrideColumnName = "";
						bool hiddenDataChange = false;
                        AddChangeLog(orginalValueStr, currentValue, "CustomerServiceTicketDailyReportDate", overrideColumnName, orginalValueExtraChange, currentValueExtraChange, "", "", "", "", changeLogsList, hiddenDataChange);
                    }
                }

                orginalValue = this.GetOriginalColumnValue("CustomerServiceTicketDailyCreatedDate");
                currentValue = str.CustomerServiceTicketDailyCreatedDate;
                orginalValueExtraChange = "System.DateTime";
                currentValueExtraChange = string.Empty;

                if(orginalValue != null && currentValue != null)
                { 
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orginalValueStr = Convert.ToString(orginalValue);
                        // Date ticks to keep same format for change log
                        if (orginalValue is DateTime)
                        {
                            DateTime ticksDate = (DateTime)orginalValue;
                            orginalValueStr = ticksDate.Ticks.ToString();
                            currentValue = this.CustomerServiceTicketDailyCreatedDate.Ticks.ToString();
                        }

						string overrideColumnName = "";
						bool hiddenDataChange = false;
                        AddChangeLog(orginalValueStr, currentValue, "CustomerServiceTicketDailyCreatedDate", overrideColumnName, orginalValueExtraChange, currentValueExtraChange, "", "", "", "", changeLogsList, hiddenDataChange);
                    }
                }

                orginalValue = this.GetOriginalColumnValue("CustomerServiceFirstTicketTime");
                currentValue = str.CustomerServiceFirstTicketTime;
                orginalValueExtraChange = "System.DateTime";
                currentValueExtraChange = string.Empty;

                if(orginalValue != null && currentValue != null)
                { 
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orginalValueStr = Convert.ToString(orginalValue);
                        // Date ticks to keep same format for change log
                        if (orginalValue is DateTime)
                        {
                            DateTime ticksDate = (DateTime)orginalValue;
                            orginalValueStr = ticksDate.Ticks.ToString();
                            // For this nullable time column, a null current value is logged as "0"
                            // ticks.
                            currentValue = this.CustomerServiceFirstTicketTime == null ? "0" : this.CustomerServiceFirstTicketTime.Value.Ticks.ToString();
                        }

						string overrideColumnName = "";
						bool hiddenDataChange = false;
                        AddChangeLog(orginalValueStr, currentValue, "CustomerServiceFirstTicketTime", overrideColumnName, orginalValueExtraChange, currentValueExtraChange, "", "", "", "", changeLogsList, hiddenDataChange);
                    }
                }

                orginalValue = this.GetOriginalColumnValue("CustomerServiceLastTicketTime");
                currentValue = str.CustomerServiceLastTicketTime;
                orginalValueExtraChange = "System.DateTime";
                currentValueExtraChange = string.Empty;

                if(orginalValue != null && currentValue != null)
                { 
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orginalValueStr = Convert.ToString(orginalValue);
                        // Date ticks to keep same format for change log
                        if (orginalValue is DateTime)
                        {
                            DateTime ticksDate = (DateTime)orginalValue;
                            orginalValueStr = ticksDate.Ticks.ToString();
                            // Same null-to-"0" rule as the first ticket time column above.
                            currentValue = this.CustomerServiceLastTicketTime == null ? "0" : this.CustomerServiceLastTicketTime.Value.Ticks.ToString();
                        }

						string overrideColumnName = "";
						bool hiddenDataChange = false;
                        AddChangeLog(orginalValueStr, currentValue, "CustomerServiceLastTicketTime", overrideColumnName, orginalValueExtraChange, currentValueExtraChange, "", "", "", "", changeLogsList, hiddenDataChange);
                    }
                }

                orginalValue = this.GetOriginalColumnValue("CustomerServiceTicketDailySummaryStatus");
                currentValue = str.CustomerServiceTicketDailySummaryStatus;
                orginalValueExtraChange = "System.Int32";
                currentValueExtraChange = string.Empty;

                if(orginalValue != null && currentValue != null)
                { 
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orginalValueStr = Convert.ToString(orginalValue);
                        string overrideColumnName = "";

						bool hiddenDataChange = false;
                        AddChangeLog(orginalValueStr, currentValue, "CustomerServiceTicketDailySummaryStatus", overrideColumnName, orginalValueExtraChange, currentValueExtraChange, "", "", "", "", changeLogsList, hiddenDataChange);
                    }
                }

                orginalValue = this.GetOriginalColumnValue("UserFullName");
                currentValue = str.UserFullName;
                orginalValueExtraChange = "System.String";
                currentValueExtraChange = string.Empty;

                if(orginalValue != null && currentValue != null)
                { 
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orginalValueStr = Convert.ToString(orginalValue);
                        string overrideColumnName = "";

                        bool hiddenDataChange = false;
                        
                        // Strings are compared exactly, so a change in letter case alone is
                        // logged.
                        AddChangeLog(orginalValueStr, currentValue, "UserFullName", overrideColumnName, orginalValueExtraChange, currentValueExtraChange, "", "", "", "", changeLogsList, hiddenDataChange);
                    }
                }

                orginalValue = this.GetOriginalColumnValue("CustomerServiceTicketSolvedToday");
                currentValue = str.CustomerServiceTicketSolvedToday;
                orginalValueExtraChange = "System.Int32";
                currentValueExtraChange = string.Empty;

                if(orginalValue != null && currentValue != null)
                { 
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orginalValueStr = Convert.ToString(orginalValue);
                        string overrideColumnName = "";

						bool hiddenDataChange = false;
                        AddChangeLog(orginalValueStr, currentValue, "CustomerServiceTicketSolvedToday", overrideColumnName, orginalValueExtraChange, currentValueExtraChange, "", "", "", "", changeLogsList, hiddenDataChange);
                    }
                }

                orginalValue = this.GetOriginalColumnValue("CustomerServiceTicketRaisedToday");
                currentValue = str.CustomerServiceTicketRaisedToday;
                orginalValueExtraChange = "System.Int32";
                currentValueExtraChange = string.Empty;

                if(orginalValue != null && currentValue != null)
                { 
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orginalValueStr = Convert.ToString(orginalValue);
                        string overrideColumnName = "";

						bool hiddenDataChange = false;
                        AddChangeLog(orginalValueStr, currentValue, "CustomerServiceTicketRaisedToday", overrideColumnName, orginalValueExtraChange, currentValueExtraChange, "", "", "", "", changeLogsList, hiddenDataChange);
                    }
                }

                orginalValue = this.GetOriginalColumnValue("CustomerServiceTicketOpenNow");
                currentValue = str.CustomerServiceTicketOpenNow;
                orginalValueExtraChange = "System.Int32";
                currentValueExtraChange = string.Empty;

                if(orginalValue != null && currentValue != null)
                { 
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orginalValueStr = Convert.ToString(orginalValue);
                        string overrideColumnName = "";

						bool hiddenDataChange = false;
                        AddChangeLog(orginalValueStr, currentValue, "CustomerServiceTicketOpenNow", overrideColumnName, orginalValueExtraChange, currentValueExtraChange, "", "", "", "", changeLogsList, hiddenDataChange);
                    }
                }

                orginalValue = this.GetOriginalColumnValue("CustomerServiceTicketOnHoldNow");
                currentValue = str.CustomerServiceTicketOnHoldNow;
                orginalValueExtraChange = "System.Int32";
                currentValueExtraChange = string.Empty;

                if(orginalValue != null && currentValue != null)
                { 
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orginalValueStr = Convert.ToString(orginalValue);
                        string overrideColumnName = "";

						bool hiddenDataChange = false;
                        AddChangeLog(orginalValueStr, currentValue, "CustomerServiceTicketOnHoldNow", overrideColumnName, orginalValueExtraChange, currentValueExtraChange, "", "", "", "", changeLogsList, hiddenDataChange);
                    }
                }

                orginalValue = this.GetOriginalColumnValue("CustomerServiceTicketAvgInitialResponseMin");
                currentValue = str.CustomerServiceTicketAvgInitialResponseMin;
                orginalValueExtraChange = "System.Decimal";
                currentValueExtraChange = string.Empty;

                if(orginalValue != null && currentValue != null)
                { 
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orginalValueStr = Convert.ToString(orginalValue);
                        string overrideColumnName = "";

						bool hiddenDataChange = false;
                        AddChangeLog(orginalValueStr, currentValue, "CustomerServiceTicketAvgInitialResponseMin", overrideColumnName, orginalValueExtraChange, currentValueExtraChange, "", "", "", "", changeLogsList, hiddenDataChange);
                    }
                }

                orginalValue = this.GetOriginalColumnValue("CustomerServiceTicketAvgOpenTimeHours");
                currentValue = str.CustomerServiceTicketAvgOpenTimeHours;
                orginalValueExtraChange = "System.Decimal";
                currentValueExtraChange = string.Empty;

                if(orginalValue != null && currentValue != null)
                { 
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orginalValueStr = Convert.ToString(orginalValue);
                        string overrideColumnName = "";

						bool hiddenDataChange = false;
                        AddChangeLog(orginalValueStr, currentValue, "CustomerServiceTicketAvgOpenTimeHours", overrideColumnName, orginalValueExtraChange, currentValueExtraChange, "", "", "", "", changeLogsList, hiddenDataChange);
                    }
                }

                orginalValue = this.GetOriginalColumnValue("CustomerServiceTicketAvgHoldTimeHours");
                currentValue = str.CustomerServiceTicketAvgHoldTimeHours;
                orginalValueExtraChange = "System.Decimal";
                currentValueExtraChange = string.Empty;

                if(orginalValue != null && currentValue != null)
                { 
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orginalValueStr = Convert.ToString(orginalValue);
                        string overrideColumnName = "";

						bool hiddenDataChange = false;
                        AddChangeLog(orginalValueStr, currentValue, "CustomerServiceTicketAvgHoldTimeHours", overrideColumnName, orginalValueExtraChange, currentValueExtraChange, "", "", "", "", changeLogsList, hiddenDataChange);
                    }
                }

                orginalValue = this.GetOriginalColumnValue("CustomerIdClient");
                currentValue = str.CustomerIdClient;
                orginalValueExtraChange = "System.Int64";
                currentValueExtraChange = string.Empty;

                if(orginalValue != null && currentValue != null)
                { 
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        string orginalValueStr = Convert.ToString(orginalValue);
                        string overrideColumnName = "";

						bool hiddenDataChange = false;
                        AddChangeLog(orginalValueStr, currentValue, "CustomerIdClient", overrideColumnName, orginalValueExtraChange, currentValueExtraChange, "", "", "", "", changeLogsList, hiddenDataChange);
                    }
                }
            }
        }

        /// <summary>
        /// Wraps one change as a DataChangeLogger and appends it to the caller's list; nothing is
        /// written until Save passes the list to DataLog.ProcessLog. Each entry carries this row's
        /// id and the fixed data set name, with the column name as FieldName and the override name
        /// as DisplayFieldName.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger
            {
                Id = this.IdCustomerServiceTicketDailySummary, DataSetname = "CustomerServiceTicketDailySummary", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange
            });
        }

        #endregion

        #region Performance Logging Methods

		/// <summary>
		/// Records how long one query took, with its row count and query text, when database
		/// performance logging is switched on. Otherwise it returns before building anything.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		{
			// Any exception from the check or the logger is swallowed, so a logging failure does
			// not stop the save that called this.
			try 
			{
			    if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;
						
				// Passed through IfNullOrEmpty with an empty-string fallback before it reaches the
				// logger.
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
					
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("CustomerServiceTicketDailySummary", startQuery, endQuery, queryStr, rowCount, queryType));
			} 
			catch 
			{
				// Just incase client performs action whilst auto update on server is upgrading
				// this will cause an error.
			}
		}
		
        #endregion
		
		#region Static Quick Access Methods

        /// <summary>
        /// Deletes the row with this id without loading it. The entity gets only its key,
        /// AcceptChanges makes that the row's unchanged state, and MarkAsDeleted then turns it into
        /// a delete. Save goes through the override above, where a deleted row queues no copies for
        /// other groups, and LogChanges adds nothing because the row is not Modified.
        /// </summary>
        public static void Delete(Int64 idCustomerServiceTicketDailySummary)
        {
            CustomerServiceTicketDailySummary entity = new CustomerServiceTicketDailySummary();
            entity.IdCustomerServiceTicketDailySummary = idCustomerServiceTicketDailySummary;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Same steps, but the final call is the Save overload taking esSqlAccessType, not the
        /// parameterless override above.
        /// </summary>
        public static void Delete(Int64 idCustomerServiceTicketDailySummary, esSqlAccessType sqlAccessType)
        {
            CustomerServiceTicketDailySummary entity = new CustomerServiceTicketDailySummary();
            entity.IdCustomerServiceTicketDailySummary = idCustomerServiceTicketDailySummary;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }

		#endregion
		
    }
}
