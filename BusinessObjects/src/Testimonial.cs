/*
 * Represents one Testimonial row and keeps copies of it in other database groups in step when it
 * is saved. Save points the row at its own group's connection and builds a copy entity for each
 * other group the session reports. It then saves this row with change and performance logging and
 * saves the copies afterwards with the same key. The copies have lookForOtherTablesToSave set to
 * false, so their own Save only calls the base save. LogChanges and AddChangeLog turn changed
 * columns into log entries that DataLog processes after the save.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("Testimonial")]
	public class Testimonial : esTestimonial
	{
		#region Constructors

        /// <summary>
        /// Cleared on copies made for other groups, so their Save writes only that row and neither
        /// fans out again nor logs.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

		public Testimonial()
		{
		}
		#endregion
		#region Entity Debugging

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		#endregion

		#region Entity Abstract Methods

		/// <summary>
		/// Returns a Testimonial so that new instances keep this class's Save and logging
		/// overrides.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new Testimonial();
		}


		#endregion

		#region Clone Method

		/// <summary>
		/// Copies every column except the IdTestimonial key, in any case, so the copy keeps its
		/// foreign keys such as IdClient and ClientLogoIdFileLocation; callers
		/// set the key themselves.
		/// </summary>
		public override T Clone<T>()
		{
			T entity = new T();

			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				if (!string.Equals(columnName, "IdTestimonial", StringComparison.OrdinalIgnoreCase))
				{
					object value = this.GetColumn(columnName);
					entity.SetColumn(columnName, value);
				}
			}
			return entity;
		}

		/// <summary>
		/// Copies the same non-key columns onto an existing entity without changing its row state
		/// handling.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				if (!string.Equals(columnName, "IdTestimonial", StringComparison.OrdinalIgnoreCase))
				{
					object value = this.GetColumn(columnName);
					entity.SetColumn(columnName, value);
				}
			}
		}

		#endregion

		#region Save Methods Override

		/// <summary>
		/// Call this on the entity in its own group. The row-state checks below run before
		/// base.Save, and the copies are saved only after it, so an insert's generated key can be
		/// handed to them.
		/// </summary>
		public override void Save()
		{
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Testimonial", "Save");

			// Captured now because the loop at the end runs after base.Save and needs to know
			// whether this save was an insert.
			var adding = this.RowState == esDataRowState.Added;
            var newEntities = new List<Testimonial>();

            if (lookForOtherTablesToSave == true)
            {
                // Lists the other database group numbers that hold this table for the forced
                // group. An empty list means only this row is saved, though it still goes through
                // logging.
                var otherTablesToSave = SessionData.IfCommonSavetoOtherGroupNumbers("Testimonial", forceDatabaseGroup);

                foreach(int otherGroup in otherTablesToSave)
                {
                    // An update needs the other group's current row, so that row is loaded by key
                    // and then overwritten column by column. Rows in other states, such as Deleted
                    // or Unchanged, get no copy at all.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        var otherTableEntity = new Testimonial();
                        otherTableEntity.ForceDataBaseGroup(otherGroup);

                        // Group 0 is excluded from the insert fallback, so a missing row there is
                        // skipped.
                        if (!otherTableEntity.LoadByPrimaryKey(IdTestimonial))
                        {
                            if (otherGroup == 0) continue;
                            otherTableEntity = this.Clone<Testimonial>();
                            // The copy keeps this row's key, and auto-increment is switched off so
                            // the insert uses that key instead of generating a new one.
                            otherTableEntity.IdTestimonial = IdTestimonial;
                            otherTableEntity.Meta.Columns.FindByColumnName("IdTestimonial").IsAutoIncrement = false;
                            otherTableEntity.ForceDataBaseGroup(otherGroup);
                            // Forcing Added makes the copy's save an insert rather than an update
                            // of a row that does not exist there.
                            otherTableEntity.RowState = esDataRowState.Added;
                        }

                        otherTableEntity.lookForOtherTablesToSave = false;
                        // Refreshes the non-key columns from this entity so the copy carries the
                        // current values whether it was loaded or newly created.
                        Clone(otherTableEntity);
                        newEntities.Add(otherTableEntity);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // On insert the key is not known yet, so only the non-key columns are
                        // cloned here and the key is set after base.Save.
                        var otherTableEntity = this.Clone<Testimonial>();
                        otherTableEntity.ForceDataBaseGroup(otherGroup);
				    	otherTableEntity.lookForOtherTablesToSave = false;
                        newEntities.Add(otherTableEntity);
                    }
                }
            }
            else 
            {
                // Path taken by copies: a plain save with no change or performance logging.
                base.Save();
                
				return;
			}

			var startSave = DateTime.UtcNow;
			var updateChangeListLog = new List<LoggingBase>();
			// Change entries are gathered before base.Save, while the original column values can
			// still be read.
			LogChanges(updateChangeListLog);
			SetSearchText();
			base.Save();

			if (updateChangeListLog.Count > 0)
			{
				DataLog.ProcessLog(updateChangeListLog);
			}

			var endSave = DateTime.UtcNow;
			// Times this row's save alone; the copies saved below are not included.
			LogDatabasePerformance(startSave, endSave, QueryTypes.Save, 1, Query.es.LastQuery);

            // resave in other tables
			foreach (var entity in newEntities)
			{
				if (adding)
				{
					// Example: if the insert above gives IdTestimonial 42, each copy is inserted
					// into its group with key 42.
					entity.IdTestimonial = IdTestimonial;
					entity.Meta.Columns.FindByColumnName("IdTestimonial").IsAutoIncrement = false;
				}

				// Copies are saved one at a time, in the order of the group list.
				entity.Save();
			}
		}

        #endregion	

		#region Search text auto generated


        internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
				return;

		}
		#endregion

		#region Get column type

		/// <summary>
		/// Maps a column name to its .NET type name using an exact, case-sensitive match. Unknown
		/// names give an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdTestimonial":
					return "System.Int64";
				case "IdClient":
					return "System.Int64";
				case "ClientUrl":
					return "System.String";
				case "ClientLogoIdFileLocation":
					return "System.Int64";
				case "ClientTestimonialText":
					return "System.String";
				case "ClientTestimonialActive":
					return "System.Boolean";
				default:
					return "";
			}
		}
		#endregion

		#region LogChanges

		/// <summary>
		/// Only updates are logged. For each non-key column, an entry is added when both the
		/// original and current values are non-null and their string forms differ.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState != esDataRowState.Modified)
			{
				return;
			}
			object previousValue = null;
			string currentValue = null;
			string datatype = String.Empty;
			string viewFormat = String.Empty;


			previousValue = GetOriginalColumnValue("IdClient");
			currentValue = str.IdClient;
			datatype = "System.Int64";
			viewFormat = String.Empty;
			
			// Example: original IdClient 5 and current "7" differ as strings, so an entry with
			// OldValue "5" and NewValue "7" is added. A column that was null before is never
			// logged.
			if (previousValue != null && currentValue != null && Convert.ToString(previousValue) != currentValue)
			{
				string previousValueStr = Convert.ToString(previousValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "IdClient";
				string overrideColumnName = "";
                string dataTypeExtraInfo = "";
                AddChangeLog(previousValueStr, currentValue, columnName, overrideColumnName, datatype, viewFormat, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo,  changeLogsList, hiddenDataChange);
			}
			


			previousValue = GetOriginalColumnValue("ClientUrl");
			currentValue = str.ClientUrl;
			datatype = "System.String";
			viewFormat = String.Empty;
			
			if (previousValue != null && currentValue != null && Convert.ToString(previousValue) != currentValue)
			{
				string previousValueStr = Convert.ToString(previousValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "ClientUrl";
				string overrideColumnName = "";
                string dataTypeExtraInfo = "";
                AddChangeLog(previousValueStr, currentValue, columnName, overrideColumnName, datatype, viewFormat, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo,  changeLogsList, hiddenDataChange);
			}
			


			previousValue = GetOriginalColumnValue("ClientLogoIdFileLocation");
			currentValue = str.ClientLogoIdFileLocation;
			datatype = "System.Int64";
			viewFormat = String.Empty;
			
			if (previousValue != null && currentValue != null && Convert.ToString(previousValue) != currentValue)
			{
				string previousValueStr = Convert.ToString(previousValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "ClientLogoIdFileLocation";
				string overrideColumnName = "";
                string dataTypeExtraInfo = "";
                AddChangeLog(previousValueStr, currentValue, columnName, overrideColumnName, datatype, viewFormat, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo,  changeLogsList, hiddenDataChange);
			}
			


			previousValue = GetOriginalColumnValue("ClientTestimonialText");
			currentValue = str.ClientTestimonialText;
			datatype = "System.String";
			viewFormat = String.Empty;
			
			if (previousValue != null && currentValue != null && Convert.ToString(previousValue) != currentValue)
			{
				string previousValueStr = Convert.ToString(previousValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "ClientTestimonialText";
				string overrideColumnName = "";
                string dataTypeExtraInfo = "";
                AddChangeLog(previousValueStr, currentValue, columnName, overrideColumnName, datatype, viewFormat, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo,  changeLogsList, hiddenDataChange);
			}
			


			previousValue = GetOriginalColumnValue("ClientTestimonialActive");
			currentValue = str.ClientTestimonialActive;
			datatype = "System.Boolean";
			viewFormat = String.Empty;
			
			if (previousValue != null && currentValue != null && Convert.ToString(previousValue) != currentValue)
			{
				string previousValueStr = Convert.ToString(previousValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "ClientTestimonialActive";
				string overrideColumnName = "";
                string dataTypeExtraInfo = "";
                AddChangeLog(previousValueStr, currentValue, columnName, overrideColumnName, datatype, viewFormat, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo,  changeLogsList, hiddenDataChange);
			}
			
		}

        /// <summary>
        /// Builds one DataChangeLogger entry tagged with this entity's key and the Testimonial data
        /// set name, and adds it to the caller's list in place.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdTestimonial, DataSetname = "Testimonial", FieldName = columnName, OldValue = orginalValue, 
                NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName,
                LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, 
                HiddenDataChange = hiddenDataChange
            });
        }
		#endregion

		#region LogDatabasePerformance

		/// <summary>
		/// Writes a timing record only when performance logging is enabled. Any exception is caught
		/// and discarded, so a logging failure never reaches the save that called it.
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
				DataLog.ProcessLog(new DatabasePerformanceLogger("Testimonial", startQuery, endQuery,  queryStr, rowCount, queryType));
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region Static Delete Function 
		/// <summary>
		/// Deletes by key without reading the row first: AcceptChanges marks the bare entity
		/// unchanged, so MarkAsDeleted can flag it for a delete on Save. Save builds no copies for
		/// a Deleted row, so only the current group's row is removed.
		/// </summary>
		public static void Delete(long idTestimonial)
		{
		  Testimonial entity = new Testimonial();
			entity.IdTestimonial = idTestimonial;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		  
		}

		/// <summary>
		/// Same as above, but goes through the Save overload that takes an access type.
		/// </summary>
		public static void Delete(long idTestimonial, esSqlAccessType sqlAccessType)
		{
		  Testimonial entity = new Testimonial();
			entity.IdTestimonial = idTestimonial;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		  
		}
		#endregion

	}
}
