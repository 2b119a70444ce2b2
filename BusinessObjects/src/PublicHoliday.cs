/*
 * Maps one public holiday row and keeps copies of it in the other database groups that share the
 * table. Save picks this row's connection and, while copying is on, builds one copy per sharing
 * group from the row state: an update of the row loaded there (or an insert where it is missing),
 * an insert for a new row, or a delete of a row that exists there. It then collects change logs
 * while original values are still readable, saves this row, writes the logs and a timing record,
 * and finally saves the copies with copying turned off. LogChanges compares each non-key column's
 * original value with its current string form and passes every difference to AddChangeLog. The
 * static Delete methods send an unloaded row through the same Save path.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
using System.Collections.Generic;

namespace BusinessObjects
{
	/// <summary>
	/// Entity for one public holiday row; saves are routed by database group and copied to the
	/// other groups that share this table.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType("PublicHoliday")]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	public class PublicHoliday : esPublicHoliday
	{
		/// <summary>
		/// True on the entity the caller saves; copies for other groups set it false so they save
		/// once and never fan out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		#region Class Constructor
		public PublicHoliday()
		{ }
		#endregion

		#region Override/New Default Properties



		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{

				return base.Debug;

			}
		}
		#endregion

		#region CreateInstance

		/// <summary>
		/// Returns this subclass, so framework code that creates instances through this method gets
		/// the Save override and the clone and logging members rather than the base entity.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new PublicHoliday();
		}
		#endregion

		#region Clone

		/// <summary>
		/// Copies every column except those whose name starts with "id" (any case), including
		/// IdCountry and IdClient; the caller must set the key.
		/// </summary>
		public override T Clone<T>()
		{
			// Activator requires T to have a public parameterless constructor; the copy starts
			// empty and gets values only through SetColumn below.
			T copy = (T)System.Activator.CreateInstance(typeof(T));

			foreach (string name in GetCurrentListOfColumns())
			{
                // ToLower uses the current culture, and the test looks only at the first two
                // letters, so every column whose name begins with them is skipped, not only the
                // key and foreign keys.
                if (!name.ToLower().StartsWith("id")) 
                {
                    object value = GetColumn(name);
                    ((esEntity)copy).SetColumn(name, value);
                }
			}

			return copy;
		}

		/// <summary>
		/// Writes this entity's non-id columns onto an existing entity, leaving its key and other
		/// id columns as they are.
		/// </summary>
		public void Clone(esEntity entity)
		{
			// Walks the same column list with the same prefix test as Clone<T>, so both methods
			// agree on which columns move between groups.
			foreach (string name in GetCurrentListOfColumns())
			{
                if (!name.ToLower().StartsWith("id")) 
                {
                    object value = GetColumn(name);
                    entity.SetColumn(name, value);
                }
			}
		}

		#endregion


		#region Save

		/// <summary>
		/// Same order as the product save: route, build copies for sharing groups, save this row
		/// with logging, then save the copies with this row's key.
		/// </summary>
		public override void Save()
		{
            // Routing to save table, forceDatabaseGroup is from Interface Paramter
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "PublicHoliday", "Save");
                
            // Captured before base.Save moves the row state away from Added.
            bool setAutoIncrementLater = (this.RowState == esDataRowState.Added);

            // Copies are built before this row's save because the Modified and Deleted branches
            // must read RowState and the key before base.Save changes the row's state.
            List<PublicHoliday> dataMovementList = new List<PublicHoliday>();
            if (lookForOtherTablesToSave)
            {


                // An empty list means no copies are built, and the rest of Save works as a plain
                // single-row save with logging.
                List<int> lstSavetoGroups = SessionData.IfCommonSavetoOtherGroupNumbers("PublicHoliday", this.forceDatabaseGroup);
                foreach (int ig in lstSavetoGroups)
                {
                    // A modified row is looked up by the same key in the target group, so the copy
                    // updates that group's row and keeps its id columns.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        PublicHoliday db = new PublicHoliday();//create a duplicate entity
                        db.ForceDataBaseGroup(ig); //from interface , check if exists
                        // Group 0 is never given an inserted copy; a missing row there leaves an
                        // unloaded entity that still gets this row's non-id columns.
                        if ((db.LoadByPrimaryKey(this.IdPublicHoliday) == false) && (ig != 0))// not exists and not system db
                        {
                            // Clone<T> skips every id column, so the key is set by hand on the
                            // next line.
                            db = this.Clone<PublicHoliday>();
                            db.IdPublicHoliday = this.IdPublicHoliday;
                            db.Meta.Columns.FindByColumnName("IdPublicHoliday").IsAutoIncrement = false;
                            db.ForceDataBaseGroup(ig);

                            // Forced to Added so the copy inserts with the explicit key rather
                            // than updating a missing row.
                            db.RowState = esDataRowState.Added;
                        }
                        // Set on both the loaded row and the fresh clone, so that the copy's own
                        // Save takes the plain branch.
                        db.lookForOtherTablesToSave = false;
                        // Applied after the load so the other group's row takes this row's current
                        // non-id values.
                        this.Clone(db);
                        dataMovementList.Add(db);

                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // The key of a new row is unknown until base.Save runs, so this copy gets
                        // it in the loop at the end.
                        PublicHoliday db = this.Clone<PublicHoliday>(); //db is new, so save directly
                        db.ForceDataBaseGroup(ig);
                        db.lookForOtherTablesToSave = false;
                        dataMovementList.Add(db);

                    }
                    else if (this.RowState == esDataRowState.Deleted)
                    {
                        // A delete is copied only where the key already exists in the target
                        // group; if the load finds nothing, that group adds no entry to the list.
                        PublicHoliday db = new PublicHoliday();
                        db.ForceDataBaseGroup(ig);
                        if (db.LoadByPrimaryKey(this.IdPublicHoliday))
                        {
                            db.MarkAsDeleted();
                            db.lookForOtherTablesToSave = false;
                            dataMovementList.Add(db);
                        }
                    }
                }
            }
            else
            {
                // Copies save plainly here, with no logging and no further copying.
                base.Save();
                // This path also writes no performance record and has no copy loop.
                return;
            }

            

            // Timing starts after the LoadByPrimaryKey calls on the other groups, so those lookups
            // are not counted, and it ends before any copy is saved.
            DateTime StartQueryTime = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();

            // Logging
            this.LogChanges(changeLogsList);

            // Set Search text colmun
            this.SetSearchText();
    

            // LogChanges must run before this call, because afterwards the row is no longer
            // Modified and its original values cannot be compared; added and deleted rows log
            // nothing.
            base.Save();

            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            DateTime EndQueryTime = DateTime.UtcNow;
            // The row count is 1 because one entity is saved; the query's last SQL text goes with
            // the timing, and LogDatabasePerformance turns a null text into an empty string.
            PublicHoliday.LogDatabasePerformance(StartQueryTime, EndQueryTime, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

            // Copies save after this row; a failed copy stops the rest while this row stays saved.
            foreach (PublicHoliday db in dataMovementList)
            {
                // Only copies of a new row need the key here; modified copies already carry it,
                // and deleted copies were loaded by it.
                if (setAutoIncrementLater)
                {
                        // Copies get the generated key of this row, with auto-increment off so it
                        // is written.
                        db.IdPublicHoliday = this.IdPublicHoliday;
                    db.Meta.Columns.FindByColumnName("IdPublicHoliday").IsAutoIncrement = false;
                }
                // Each copy has lookForOtherTablesToSave set to false, so this call takes the
                // plain branch and never copies on to further groups.
                db.Save();
            }

            
        }
        // seach text columns to update
        internal void SetSearchText()
        {
            // Save calls this before base.Save; it returns at once for rows that are unchanged or
            // deleted.
            if ((this.RowState != esDataRowState.Added) && (this.RowState != esDataRowState.Modified))
                return;
        }

      

		#endregion

        /// <summary>
        /// Gives the CLR type name for a column, using the same strings that LogChanges passes as
        /// dataType. Matching is case-sensitive, and an unknown name returns an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {

            switch (columnName)
            {
                case "IdPublicHoliday":
                    return "System.Int64";
                case "PublicHolidayTitle":
                    return "System.String";
                case "PublicHolidayDate":
                    return "System.DateTime";
                case "PublicHolidayCreatedIdUser":
                    return "System.Int64";
                case "PublicHolidayCreatedDate":
                    return "System.DateTime";
                case "IdCountry":
                    return "System.Int64";
                case "IdClient":
                    return "System.Int64";
                case "PublicHolidayStatus":
                    return "System.Int32";
                case "CountryStateLimit":
                    return "System.String";
                default:
                    return "";
            }

        }

        #region Data changes

		//LogChanges to DataChangeLogger
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// Only a modified row has original values worth comparing, so added, deleted and
			// unchanged rows add no entries.
			if (RowState != esDataRowState.Modified) 
                return;

			// The key IdPublicHoliday is never compared; each of the eight other columns has its
			// own block below that reuses these locals.
			object originalValue;
			string currentValue;
			string columnName = string.Empty;
			string overrideColumnName = string.Empty;
			string dataType = string.Empty;
			string dataTypeExtraInfo = string.Empty;

			#region Column PublicHolidayTitle

			originalValue = this.GetOriginalColumnValue("PublicHolidayTitle");
            // str returns the current value as a string, so the comparison is between that text
            // and Convert.ToString of the original value.
            currentValue = this.str.PublicHolidayTitle;
            dataType = "System.String";
			dataTypeExtraInfo = string.Empty; 
            

            // A null on either side skips the entry, so setting a value from null or clearing it
            // to null is not logged. For example, changing the title from "New Year" to "New
            // Year's Day" adds one entry.
            if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string originalValueDetail = Convert.ToString(originalValue);
                bool hiddenDataChange = false;
                string extraInfo = "";
				string lookupForeignKeyFormula = "";
				string lookupRefFormula = "";
				string enmumName = "";
                columnName = "PublicHolidayTitle";
                overrideColumnName = ""; 
				AddChangeLog(originalValueDetail, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enmumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			#endregion

			#region Column PublicHolidayDate

			originalValue = this.GetOriginalColumnValue("PublicHolidayDate");
            currentValue = this.str.PublicHolidayDate;
            dataType = "System.DateTime";
			dataTypeExtraInfo = string.Empty; 
            

            if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string originalValueDetail = Convert.ToString(originalValue);
                bool hiddenDataChange = false;
                // Dates are logged as tick counts so the value is the same in any culture.
                if (originalValue is DateTime) 
                {
                    DateTime originalValueDateTime = (DateTime)originalValue;
                    // Two values one day apart differ by 864000000000 ticks. The current value is
                    // read again from the typed property so that both sides use the same format.
                    originalValueDetail = originalValueDateTime.Ticks.ToString();
                    currentValue = this.PublicHolidayDate.Ticks.ToString();
                }
                string extraInfo = "";
				string lookupForeignKeyFormula = "";
				string lookupRefFormula = "";
				string enmumName = "";
                columnName = "PublicHolidayDate";
                overrideColumnName = ""; 
				AddChangeLog(originalValueDetail, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enmumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			#endregion

			#region Column PublicHolidayCreatedIdUser

			originalValue = this.GetOriginalColumnValue("PublicHolidayCreatedIdUser");
            currentValue = this.str.PublicHolidayCreatedIdUser;
            dataType = "System.Int64";
			dataTypeExtraInfo = string.Empty; 
            

            if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string originalValueDetail = Convert.ToString(originalValue);
                bool hiddenDataChange = false;
                string extraInfo = "";
				string lookupForeignKeyFormula = "";
				string lookupRefFormula = "";
				string enmumName = "";
                columnName = "PublicHolidayCreatedIdUser";
                overrideColumnName = ""; 
				AddChangeLog(originalValueDetail, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enmumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			#endregion

			#region Column PublicHolidayCreatedDate

			originalValue = this.GetOriginalColumnValue("PublicHolidayCreatedDate");
            currentValue = this.str.PublicHolidayCreatedDate;
            dataType = "System.DateTime";
			dataTypeExtraInfo = string.Empty; 
            

            if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string originalValueDetail = Convert.ToString(originalValue);
                bool hiddenDataChange = false;
                if (originalValue is DateTime) 
                {
                    DateTime originalValueDateTime = (DateTime)originalValue;
                    originalValueDetail = originalValueDateTime.Ticks.ToString();
                    // Same tick conversion as PublicHolidayDate, so old and new creation dates are
                    // stored in one comparable form.
                    currentValue = this.PublicHolidayCreatedDate.Ticks.ToString();
                }
                string extraInfo = "";
				string lookupForeignKeyFormula = "";
				string lookupRefFormula = "";
				string enmumName = "";
                columnName = "PublicHolidayCreatedDate";
                overrideColumnName = ""; 
				AddChangeLog(originalValueDetail, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enmumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			#endregion

			#region Column IdCountry

			originalValue = this.GetOriginalColumnValue("IdCountry");
            currentValue = this.str.IdCountry;
            dataType = "System.Int64";
			dataTypeExtraInfo = string.Empty; 
            

            // Foreign key changes are logged as raw id text; the lookup formula arguments stay
            // empty, so no display names are resolved here.
            if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string originalValueDetail = Convert.ToString(originalValue);
                bool hiddenDataChange = false;
                string extraInfo = "";
				string lookupForeignKeyFormula = "";
				string lookupRefFormula = "";
				string enmumName = "";
                columnName = "IdCountry";
                overrideColumnName = ""; 
				AddChangeLog(originalValueDetail, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enmumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			#endregion

			#region Column IdClient

			originalValue = this.GetOriginalColumnValue("IdClient");
            currentValue = this.str.IdClient;
            dataType = "System.Int64";
			dataTypeExtraInfo = string.Empty; 
            

            if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string originalValueDetail = Convert.ToString(originalValue);
                bool hiddenDataChange = false;
                string extraInfo = "";
				string lookupForeignKeyFormula = "";
				string lookupRefFormula = "";
				string enmumName = "";
                columnName = "IdClient";
                overrideColumnName = ""; 
				AddChangeLog(originalValueDetail, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enmumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			#endregion

			#region Column PublicHolidayStatus

			originalValue = this.GetOriginalColumnValue("PublicHolidayStatus");
            currentValue = this.str.PublicHolidayStatus;
            dataType = "System.Int32";
			dataTypeExtraInfo = string.Empty; 
            

            // The status is logged as its integer text, with the enum name left empty.
            if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string originalValueDetail = Convert.ToString(originalValue);
                bool hiddenDataChange = false;
                string extraInfo = "";
				string lookupForeignKeyFormula = "";
				string lookupRefFormula = "";
				string enmumName = "";
                columnName = "PublicHolidayStatus";
                overrideColumnName = ""; 
				AddChangeLog(originalValueDetail, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enmumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			#endregion

			#region Column CountryStateLimit

			originalValue = this.GetOriginalColumnValue("CountryStateLimit");
            currentValue = this.str.CountryStateLimit;
            dataType = "System.String";
			dataTypeExtraInfo = string.Empty; 
            

            if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string originalValueDetail = Convert.ToString(originalValue);
                bool hiddenDataChange = false;
                string extraInfo = "";
				string lookupForeignKeyFormula = "";
				string lookupRefFormula = "";
				string enmumName = "";
                columnName = "CountryStateLimit";
                overrideColumnName = ""; 
				AddChangeLog(originalValueDetail, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enmumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			#endregion

				}
		
		//AddChangeLog
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			// Every entry carries this row's key and the table name. DataTypeExtraInfo is filled
			// from the extraInfo argument, and the dataTypeExtraInfo argument is not stored.
			changeLogsList.Add(new DataChangeLogger()
			{
				Id = this.IdPublicHoliday,
				DataSetname = "PublicHoliday",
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
		/// Timing record for one query; exceptions are swallowed so logging cannot fail a save.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				// When the performance logger is off, this returns before any record is built or
				// the query text is touched.
				if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
					return;

				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("PublicHoliday", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{ 
				
			} 
		}

		#endregion


        #region Quick Delete methods

        /// <summary>
        /// Deletes by id without loading: the bare entity is made unchanged, marked deleted, then
        /// saved, which also copies the delete to the sharing groups.
        /// </summary>
        public static void Delete(long idPublicHoliday)
        {
            PublicHoliday obj = new PublicHoliday();
            obj.IdPublicHoliday = idPublicHoliday;

            obj.AcceptChanges();
            obj.MarkAsDeleted();
            // Save sees a Deleted row, so the copy loop loads the key in each sharing group and
            // deletes it there; LogChanges records nothing for deletes.
            obj.Save();
        }

        public static void Delete(long idPublicHoliday, esSqlAccessType sqlAccessType)
        {
            PublicHoliday obj = new PublicHoliday();
            obj.IdPublicHoliday = idPublicHoliday;

            obj.AcceptChanges();
            obj.MarkAsDeleted();
            // This class overrides only the parameterless Save, so the routing and group copying
            // written there are not part of this overload's code.
            obj.Save(sqlAccessType);
        }
        #endregion


	}
}
