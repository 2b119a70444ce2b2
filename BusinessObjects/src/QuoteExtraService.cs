/*
 * Saves a quote extra-service row and mirrors each insert or update into the other database groups
 * that SessionData reports for this table. Save first builds per-group copies, then saves the
 * original with change logging, search text and timing, and finally saves the copies. Each copy
 * has lookForOtherTablesToSave cleared, so its own Save goes straight to the base save without
 * fanning out again. LogChanges and AddChangeLog turn column edits into DataChangeLogger entries,
 * and the two lazy properties load the related quote and extra charge type, whose keys
 * ApplyPreSaveKeys copies back before a save.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'QuoteExtraService' table
	/// </summary>

	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("QuoteExtraService")]
	public class QuoteExtraService : esQuoteExtraService
	{
        /// <summary>
        /// When false, Save skips the group mirroring, change logging and timing and only calls the
        /// base save; Save clears it on every copy it creates so that saving a copy doesn't repeat
        /// the mirroring.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
		#region Constructors
		public QuoteExtraService()
		{ }
		#endregion

		#region Properties
		/// <summary>
		/// Added some handy debugging
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}


		#endregion

		#region CreateInstance Override
        /// <summary>
        /// Gives base code that creates new rows an instance of this subclass, so rows it creates
        /// keep this class's Save and logging.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new QuoteExtraService();
        }

        #endregion

        #region Clone Methods
		/// <summary>
		/// Builds a new entity of type T holding this row's values, except every column whose
		/// lowercased name starts with "id"; for example "IdQuote" becomes "idquote" and is
		/// skipped, while "QuoteExtraServiceTitle" is copied, so keys and foreign keys must be set
		/// separately by the caller.
		/// </summary>
		public override T Clone<T>()
		{
			T obj = Activator.CreateInstance<T>();
			foreach(var s in this.GetCurrentListOfColumns())
            {
				if (!s.ToLower().StartsWith("id"))
				{
					object cs = this.GetColumn(s);
					obj.SetColumn(s, cs);
				}
			}
			return obj;
		}

		/// <summary>
		/// Copies the same non-id columns onto an existing entity, overwriting its values while
		/// leaving its keys as they are.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach(var s in this.GetCurrentListOfColumns())
            {
				if (!s.ToLower().StartsWith("id"))
				{
					object v = this.GetColumn(s);
					entity.SetColumn(s, v);
				}
			}
		}

            #endregion

            /// <summary>
            /// Runs in three phases: build the per-group copies, save this row, then save the
            /// copies, so that on an insert the copies can take the key generated by this row's
            /// save.
            /// </summary>
            public override void Save()
        {

            // Points this entity at the connection for its own database group before anything is
            // saved.
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteExtraService", "Save");

            // Recorded before the save so the final loop still knows this row was an insert once
            // the base save has run.
            bool newInst = (this.RowState == esDataRowState.Added);

            List<QuoteExtraService> listOfOtherTablesToSaveTo = new List<QuoteExtraService>();

            if (lookForOtherTablesToSave)
            {
                #region Check if changes need to be saved to other tables

                List<int> CommonSavetoOtherGroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("QuoteExtraService", forceDatabaseGroup);

                // Only modified and added rows get copies; a row in any other state, including a
                // deleted one, is saved only in its own group.
                foreach (int groupNumber in CommonSavetoOtherGroupNumbers)
                {
                    // For an update, the same key is looked up in the other group so that an
                    // existing row there is updated rather than duplicated.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        QuoteExtraService NonEffected = new QuoteExtraService();
                        NonEffected.ForceDataBaseGroup(groupNumber);

                        // A new row is built only when the key isn't found and the group number
                        // isn't 0; for group 0 the unloaded entity is kept as it is.
                        if (!NonEffected.LoadByPrimaryKey(this.IdQuoteExtraService) && groupNumber != 0)
                        {
                            NonEffected = Clone<QuoteExtraService>();
                            // Clone leaves out every id column, so the primary key is set
                            // explicitly to make the copy share this row's key.
                            NonEffected.IdQuoteExtraService = this.IdQuoteExtraService;
                            // Turning off auto-increment makes the insert write the given key
                            // instead of letting the database assign one.
                            NonEffected.Meta.Columns.FindByColumnName("IdQuoteExtraService").IsAutoIncrement = false;
                            NonEffected.ForceDataBaseGroup(groupNumber);
                            NonEffected.RowState = esDataRowState.Added;
                        }
                        NonEffected.lookForOtherTablesToSave = false;
                        // Copies the current non-id values onto either the loaded row or the new
                        // copy, so both paths end up carrying this row's edits.
                        this.Clone(NonEffected);
                        listOfOtherTablesToSaveTo.Add(NonEffected);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // For an insert the key doesn't exist yet, so the copy is made without ids
                        // here and the ids are filled in after this row has been saved.
                        QuoteExtraService NonEffected = this.Clone<QuoteExtraService>();
                        NonEffected.ForceDataBaseGroup(groupNumber);
                        NonEffected.lookForOtherTablesToSave = false;
                        listOfOtherTablesToSaveTo.Add(NonEffected);
                    }
                }
                #endregion
                #region do actual save to original table set
                DateTime startSave = DateTime.UtcNow;

                List<LoggingBase> changeLogsList = new List<LoggingBase>();
                // Change logs are gathered before the base save while the original column values
                // are still available to compare against.
                this.LogChanges(changeLogsList);
                // This has to be in Save (base save also calls this) due to the fact that its when Save was called that
                // has to be recorded.  Could check for datarowstate added here too.
                this.SetSearchText();
                base.Save();

                if (changeLogsList.Count > 0)
                {
                    DataLog.ProcessLog(changeLogsList);
                }

                DateTime endSave = DateTime.UtcNow;

                // The row count is 1 because a single entity is saved; the collection classes pass
                // their item count instead.
                QuoteExtraService.LogDatabasePerformance(startSave, endSave, QueryTypes.Save, 1, this.Query.es.LastQuery);
                #endregion

            }
            else
            {
                // Copies, and any row with mirroring turned off, are saved directly, with no
                // change log, search text or timing.
                base.Save();
                return;
            }

            foreach (var obj in listOfOtherTablesToSaveTo)
            {
                // After an insert, the key generated for this row and both foreign keys are copied
                // to each mirror, since Clone skipped every id column.
                if (newInst)
                {
                    obj.IdQuoteExtraService = this.IdQuoteExtraService;
                    obj.IdQuote = this.IdQuote;
                    obj.IdExtraChargeType = this.IdExtraChargeType;
                    obj.Meta.Columns.FindByColumnName("IdQuoteExtraService").IsAutoIncrement = false;
                }

                obj.Save();
            }
        }

            internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
			{
				return;
			}

		    string searchText = String.Empty;

		}

		/// <summary>
		/// Maps a column name to its CLR type name; matching is exact and case-sensitive, and any
		/// unknown name returns an empty string instead of throwing.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdQuoteExtraService":					 	return @"System.Int64" ;
				case "IdQuote":				 	return @"System.Int64" ;
				case "QuoteExtraServiceCreatedDate":	 	return @"System.DateTime" ;
				case "QuoteExtraServiceCreatedIdUser":				 	return @"System.Int64" ;
				case "QuoteExtraServiceTitle":			 	return @"System.String" ;
				case "QuoteExtraServiceValue":						 	return @"System.Decimal" ;
				case "QuoteExtraServiceStatus":						 	return @"System.Int32" ;
				case "QuoteExtraServiceAdditionalNotes":			 	return @"System.String" ;
				case "IdExtraChargeType":						 	return @"System.Int64" ;
				default:							return "";
			}
		}

		/// <summary>
		/// Only a modified row is logged; added and deleted rows produce no entries, and the
		/// primary key column isn't compared.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				Object originalValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;

				// Determine current value each column

				originalValue = this.GetOriginalColumnValue(QuoteExtraServiceMetadata.ColumnNames.IdQuote);
				// The str accessor gives the current value as a string so it can be compared with
				// the original value converted by Convert.ToString.
				currentValue = this.str.IdQuote;
				dataType = @"System.Int64";
				dataTypeExtraInfo = string.Empty;

				// If not identical then log
				if ((originalValue != null && currentValue != null) && Convert.ToString(originalValue) != currentValue)
				{
					string orginalValue = Convert.ToString(originalValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = QuoteExtraServiceMetadata.PropertyNames.IdQuote;
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				originalValue = this.GetOriginalColumnValue(QuoteExtraServiceMetadata.ColumnNames.QuoteExtraServiceCreatedDate);
				currentValue = this.str.QuoteExtraServiceCreatedDate;
				dataType = @"System.DateTime";
				dataTypeExtraInfo = string.Empty;

				// If not identical then log
				if ((originalValue != null && currentValue != null) && Convert.ToString(originalValue) != currentValue)
				{
					string orginalValue = Convert.ToString(originalValue);
					// Dates are logged as tick counts rather than formatted text; for example, a
					// date stored as 10:00:00.000 becomes its Ticks number for both the old and
					// the new value, so the log doesn't depend on date formatting.
					if (originalValue is DateTime)
					{
						DateTime OriginalAsDateTime = (DateTime)originalValue;
						orginalValue = OriginalAsDateTime.Ticks.ToString();
						currentValue = this.QuoteExtraServiceCreatedDate.Ticks.ToString();
					}
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = QuoteExtraServiceMetadata.PropertyNames.QuoteExtraServiceCreatedDate;
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				originalValue = this.GetOriginalColumnValue(QuoteExtraServiceMetadata.ColumnNames.QuoteExtraServiceCreatedIdUser);
				currentValue = this.str.QuoteExtraServiceCreatedIdUser;
				dataType = @"System.Int64";
				dataTypeExtraInfo = string.Empty;

				// If not identical then log
				if ((originalValue != null && currentValue != null) && Convert.ToString(originalValue) != currentValue)
				{
					string orginalValue = Convert.ToString(originalValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = QuoteExtraServiceMetadata.PropertyNames.QuoteExtraServiceCreatedIdUser;
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				originalValue = this.GetOriginalColumnValue(QuoteExtraServiceMetadata.ColumnNames.QuoteExtraServiceTitle);
				currentValue = this.str.QuoteExtraServiceTitle;
				dataType = @"System.String";
				dataTypeExtraInfo = string.Empty;

				// If not identical then log
				if ((originalValue != null && currentValue != null) && Convert.ToString(originalValue) != currentValue)
				{
					string orginalValue = Convert.ToString(originalValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = QuoteExtraServiceMetadata.PropertyNames.QuoteExtraServiceTitle;
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				originalValue = this.GetOriginalColumnValue(QuoteExtraServiceMetadata.ColumnNames.QuoteExtraServiceValue);
				currentValue = this.str.QuoteExtraServiceValue;
				dataType = @"System.Decimal";
				dataTypeExtraInfo = string.Empty;

				// If not identical then log
				if ((originalValue != null && currentValue != null) && Convert.ToString(originalValue) != currentValue)
				{
					string orginalValue = Convert.ToString(originalValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = QuoteExtraServiceMetadata.PropertyNames.QuoteExtraServiceValue;
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				originalValue = this.GetOriginalColumnValue(QuoteExtraServiceMetadata.ColumnNames.QuoteExtraServiceStatus);
				currentValue = this.str.QuoteExtraServiceStatus;
				dataType = @"System.Int32";
				dataTypeExtraInfo = string.Empty;

				// If not identical then log
				if ((originalValue != null && currentValue != null) && Convert.ToString(originalValue) != currentValue)
				{
					string orginalValue = Convert.ToString(originalValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = QuoteExtraServiceMetadata.PropertyNames.QuoteExtraServiceStatus;
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				originalValue = this.GetOriginalColumnValue(QuoteExtraServiceMetadata.ColumnNames.QuoteExtraServiceAdditionalNotes);
				currentValue = this.str.QuoteExtraServiceAdditionalNotes;
				dataType = @"System.String";
				dataTypeExtraInfo = string.Empty;

				// If not identical then log
				if ((originalValue != null && currentValue != null) && Convert.ToString(originalValue) != currentValue)
				{
					string orginalValue = Convert.ToString(originalValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = QuoteExtraServiceMetadata.PropertyNames.QuoteExtraServiceAdditionalNotes;
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				originalValue = this.GetOriginalColumnValue(QuoteExtraServiceMetadata.ColumnNames.IdExtraChargeType);
				currentValue = this.str.IdExtraChargeType;
				dataType = @"System.Int64";
				dataTypeExtraInfo = string.Empty;

				// If not identical then log
				if ((originalValue != null && currentValue != null) && Convert.ToString(originalValue) != currentValue)
				{
					string orginalValue = Convert.ToString(originalValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = QuoteExtraServiceMetadata.PropertyNames.IdExtraChargeType;
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
			}
		}

		/// <summary>
		/// Adds one DataChangeLogger entry keyed by this row's IdQuoteExtraService under the
		/// dataset name "QuoteExtraService", with overrideColumnName stored as the display field
		/// name.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger()
                                    {
                                        Id = this.IdQuoteExtraService,
                                        DataSetname = "QuoteExtraService",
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
		/// Sends one timing entry for a load or save of this table when the performance logger is
		/// on.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			// Every exception is swallowed so that a logging failure never breaks the save or load
			// being timed.
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}

				queryStr = queryStr.IfNullOrEmpty(String.Empty);

				DataLog.ProcessLog(new DatabasePerformanceLogger("QuoteExtraService", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
			}
		}


        /// <summary>
		/// Used to delete a row in the QuoteExtraService
		/// </summary>
		public static void Delete(Int64 idQuoteExtraService)
		{
			QuoteExtraService obj = new QuoteExtraService();
			obj.IdQuoteExtraService = idQuoteExtraService;
			// AcceptChanges makes the key-only entity count as an already loaded row, so
			// MarkAsDeleted and Save then delete by that key without loading the row first.
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

        /// <summary>
		/// Used to delete a row in the QuoteExtraService
		/// </summary>
		public static void Delete(Int64 idQuoteExtraService, esSqlAccessType sqlAccessType)
		{
			QuoteExtraService obj = new QuoteExtraService();
			obj.IdQuoteExtraService = idQuoteExtraService;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			// Same delete path as the overload above, but the save uses the given access type.
			obj.Save(sqlAccessType);
		}


		#region UpToExtraChargeType - DeepLoad Many-To-One

		[XmlIgnore]
		public BusinessObjects.ExtraChargeType UpToExtraChargeTypeByIdExtraChargeType
		{
			get
			{
				// With lazy loading disabled the property returns null, even if an object was
				// cached earlier.
				if(es.IsLazyLoadDisabled) return null;

				if(this._UpToExtraChargeTypeByIdExtraChargeType == null)
				{
					// Without a foreign key nothing is queried and the property stays null; a
					// later read tries again once the key is set.
					if (this.IdExtraChargeType.HasValue)
					{
						this._UpToExtraChargeTypeByIdExtraChargeType = new ExtraChargeType();
						this._UpToExtraChargeTypeByIdExtraChargeType.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this. forceDatabaseGroup, "QuoteExtraService", "CollLoad");
						// Registering the related object lets ApplyPreSaveKeys copy its key into
						// IdExtraChargeType when this row is saved.
						this.SetPreSave("UpToExtraChargeTypeByIdExtraChargeType", this._UpToExtraChargeTypeByIdExtraChargeType);
						this._UpToExtraChargeTypeByIdExtraChargeType.Query.Where(this._UpToExtraChargeTypeByIdExtraChargeType.Query.IdExtraChargeTypes == this.IdExtraChargeType);
						// The query gets its own connection name for the same group, so the
						// related row is read from the group this entity is bound to.
						this._UpToExtraChargeTypeByIdExtraChargeType.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this. forceDatabaseGroup, "QuoteExtraService", "CollLoad");
						this._UpToExtraChargeTypeByIdExtraChargeType.Query.Load();
					}
				}

				return this._UpToExtraChargeTypeByIdExtraChargeType;
			}
			set
			{
				// Any earlier registration is dropped first so a replaced object no longer
				// supplies the key.
				this.RemovePreSave("UpToExtraChargeTypeByIdExtraChargeType");
				
				if(value == null)
				{
					// Clearing the object also clears the foreign key, so the row is saved with no
					// extra charge type.
					this.IdExtraChargeType = null;
					this._UpToExtraChargeTypeByIdExtraChargeType = null;
				}
				else
				{
					this.IdExtraChargeType = value.IdExtraChargeTypes;
					this._UpToExtraChargeTypeByIdExtraChargeType = value;
					this.SetPreSave("UpToExtraChargeTypeByIdExtraChargeType", this._UpToExtraChargeTypeByIdExtraChargeType);
				}

			}
		}
		#endregion

		#region UpToQuote - DeepLoad Many-To-One

		[XmlIgnore]
		public BusinessObjects.Quote UpToQuoteByIdQuote
		{
			get
			{
				// Behaves like the extra charge type property: null when lazy loading is disabled,
				// otherwise loaded once by IdQuote and cached.
				if(es.IsLazyLoadDisabled) return null;

				if(this._UpToQuoteByIdQuote == null)
				{
					if (this.IdQuote.HasValue)
					{
						this._UpToQuoteByIdQuote = new Quote();
						this._UpToQuoteByIdQuote.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this. forceDatabaseGroup, "QuoteExtraService", "CollLoad");
						this.SetPreSave("UpToQuoteByIdQuote", this._UpToQuoteByIdQuote);
						this._UpToQuoteByIdQuote.Query.Where(this._UpToQuoteByIdQuote.Query.IdQuote == this.IdQuote);
						this._UpToQuoteByIdQuote.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this. forceDatabaseGroup, "QuoteExtraService", "CollLoad");
						this._UpToQuoteByIdQuote.Query.Load();
					}
				}

				return this._UpToQuoteByIdQuote;
			}
			set
			{
				// Setting a quote copies its IdQuote at once, and registration repeats the copy at
				// save time in case the quote's key changes.
				this.RemovePreSave("UpToQuoteByIdQuote");
				
				if(value == null)
				{
					this.IdQuote = null;
					this._UpToQuoteByIdQuote = null;
				}
				else
				{
					this.IdQuote = value.IdQuote;
					this._UpToQuoteByIdQuote = value;
					this.SetPreSave("UpToQuoteByIdQuote", this._UpToQuoteByIdQuote);
				}

			}
		}
		#endregion

		/// <summary>
		/// Before a save, copies the current key of each cached related object into the foreign key
		/// columns, unless this row is being deleted.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && this._UpToExtraChargeTypeByIdExtraChargeType != null)
			{
				this.IdExtraChargeType = this._UpToExtraChargeTypeByIdExtraChargeType.IdExtraChargeTypes;
			}
			if(!this.es.IsDeleted && this._UpToQuoteByIdQuote != null)
			{
				this.IdQuote = this._UpToQuoteByIdQuote.IdQuote;
			}
		}
	}
}
