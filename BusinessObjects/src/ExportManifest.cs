/*
 * Defines the ExportManifest entity, whose columns link a manifest to an export rule and record
 * completion, creation and success dates and a cancellation reason. Save writes the row to its own
 * database group and then copies it to every other group returned by
 * SessionData.IfCommonSavetoOtherGroupNumbers. Before writing, LogChanges collects
 * before-and-after values into DataChangeLogger entries, which go to DataLog once the save has
 * run. The two Up-to properties lazily load the parent ExportRule and Manifest rows and register
 * them as pre-save parents, so ApplyPreSaveKeys can copy their keys back into the foreign-key
 * columns.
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

namespace BusinessObjects
{
	[Serializable]
	/// <summary>
	/// Encapsulates the 'ExportManifest' table
	/// </summary>
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("ExportManifest")]
	public partial class ExportManifest : esExportManifest
	{
		/// <summary>
		/// When true, Save also writes copies to the other database groups. Save sets it to false
		/// on each copy so that the copy's own Save goes straight to base.Save and does not start
		/// another round of copies.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		
		public ExportManifest()
		{
		}

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }
		
		// Create new instance of the entity
		override public esEntity CreateInstance()
		{
			return new ExportManifest();
		}
		
		// Clone shallow, copy so that PrimaryKey(s) are now in New state 
		// Must do a save to make the clone actually exist in the database
		public override T Clone<T>()
		{
			// Every column whose lower-cased name starts with "id" is skipped, so
			// IdExportManifest, IdManifest and IdExportRule are all left unset on the clone;
			// callers that need a key must set it themselves, as Save does.
			T clone = new T();
			var columns = GetCurrentListOfColumns();

			foreach (string name in columns)
			{
				if (!name.ToLower().StartsWith("id"))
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
			// Uses the same "id" prefix filter as Clone<T>, so only the non-key columns of the
			// target are overwritten.
			var columns = GetCurrentListOfColumns();

			foreach (string name in columns)
			{
				if (!name.ToLower().StartsWith("id"))
				{
					object value = GetColumn(name);
					entity.SetColumn(name, value);
				}
			}
		}
		
		public override void Save()
		{
            // The connection is picked for group SQL1, using this entity's forced database group
            // if one is set.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ExportManifest","Save");
            // Read before base.Save so the loop over copies at the end still sees whether this
            // entity started as a new row.
            bool alwaysInsert = RowState == esDataRowState.Added;
            List<ExportManifest> cloneList = new List<ExportManifest>();

            if (lookForOtherTablesToSave)
            {
                var dbGroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("ExportManifest", this.forceDatabaseGroup);

                foreach (var dbGroupNumber in dbGroupNumbers)
                {
                    // A modified row updates the copy that already exists in the other group. If
                    // none is found and the group number is not 0, a new copy is built with the
                    // same IdExportManifest and auto-increment turned off, so the insert keeps
                    // that key instead of generating one.
                    if (RowState == esDataRowState.Modified)
                    {
                        ExportManifest testEntity = new ExportManifest();
                        testEntity.ForceDataBaseGroup(dbGroupNumber);

                        if (!testEntity.LoadByPrimaryKey(this.IdExportManifest) && dbGroupNumber != 0)
                        {
                            testEntity = this.Clone<ExportManifest>();
                            testEntity.IdExportManifest = this.IdExportManifest;
                            testEntity.Meta.Columns.FindByColumnName("IdExportManifest").IsAutoIncrement = false;
                            testEntity.ForceDataBaseGroup(dbGroupNumber);
                            testEntity.RowState = esDataRowState.Added;
                        }

                        testEntity.lookForOtherTablesToSave = false;
                        // Copies the current non-key values onto the copy, whether it was loaded
                        // or newly built.
                        this.Clone(testEntity);
                        cloneList.Add(testEntity);
                    }
                    else if (RowState == esDataRowState.Added)
                    {
                        ExportManifest entity = this.Clone<ExportManifest>();
                        entity.ForceDataBaseGroup(dbGroupNumber);

                        entity.lookForOtherTablesToSave = false;
                        cloneList.Add(entity);
                    }
                }
            }
            else
            {
                // This branch is taken by copies and by callers that cleared the flag; it skips
                // change logging, SetSearchText and performance timing.
                base.Save();
                return;
            }

            var startTime = DateTime.UtcNow;

            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Must run before base.Save, while GetOriginalColumnValue still returns the values the
            // row had before the change.
            this.LogChanges(changeLogsList);

            this.SetSearchText();

            base.Save();

            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            var endTime = DateTime.UtcNow;

            LogDatabasePerformance(startTime, endTime, QueryTypes.Save, 1, this.Query.es.LastQuery);

            //Save the others
            foreach (ExportManifest entityClone in cloneList)
            {
                // The key generated by the insert is now available, so it is pushed into each
                // copy, and auto-increment is turned off so the copy is inserted under the same
                // IdExportManifest in every group.
                if (alwaysInsert)
                {
                    entityClone.IdExportManifest = this.IdExportManifest;
                    entityClone.Meta.Columns.FindByColumnName("IdExportManifest").IsAutoIncrement = false;
                }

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
		/// Returns the CLR type name of a known column, for example "System.Int64" for
		/// "IdManifest", and an empty string for any other name.
		/// </summary>
		public string GetColumnType(string columnName)
			{
				switch (columnName)
				{
					case "IdExportManifest":
						return "System.Int64";
					case "IdManifest":
						return "System.Int64";
					case "IdExportRule":
						return "System.Int64";
					case "ExportManifestCompleted":
						return "System.Boolean";
					case "ExportManifestCreatedDate":
						return "System.DateTime";
					case "ExportManifestSuccessDate":
						return "System.DateTime";
					case "ExportManifestCancelledReason":
						return "System.String";
					default :
						return "";
				}
			}
        
        /// <summary>
        /// Runs only for modified rows; added and deleted rows produce no entries. Each region
        /// compares the original value with the current value in string form and adds one entry per
        /// changed column. A change from or to null is not logged, because both values must be
        /// non-null. IdExportManifest is not compared.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (RowState == esDataRowState.Modified)
            {
                object origValue = null;
                string currentValue = null;

                string dataType = string.Empty;
                string extraInfo = string.Empty;

                #region IdManifest (System.Int64)

                origValue = base.GetOriginalColumnValue("IdManifest");
                currentValue = this.str.IdManifest;

                dataType = "System.Int64";
                extraInfo = string.Empty;

                if (origValue != null && currentValue != null && Convert.ToString(origValue) != currentValue)
                {
                    var orginalValue = Convert.ToString(origValue);
                    var columnName = "IdManifest";
                    var overrideColumnName = "";
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    const bool HiddenDataChange = false;

                    AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, HiddenDataChange);
                }


                #endregion

                #region IdExportRule (System.Int64)

                origValue = base.GetOriginalColumnValue("IdExportRule");
                currentValue = this.str.IdExportRule;

                dataType = "System.Int64";
                extraInfo = string.Empty;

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

                #region ExportManifestCompleted (System.Boolean)

                origValue = base.GetOriginalColumnValue("ExportManifestCompleted");
                currentValue = this.str.ExportManifestCompleted;

                dataType = "System.Boolean";
                extraInfo = string.Empty;

                if (origValue != null && currentValue != null && Convert.ToString(origValue) != currentValue)
                {
                    var orginalValue = Convert.ToString(origValue);
                    var columnName = "ExportManifestCompleted";
                    var overrideColumnName = "";
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    const bool HiddenDataChange = false;

                    AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, HiddenDataChange);
                }


                #endregion

                #region ExportManifestCreatedDate (System.DateTime)

                origValue = base.GetOriginalColumnValue("ExportManifestCreatedDate");
                currentValue = this.str.ExportManifestCreatedDate;

                dataType = "System.DateTime";
                extraInfo = string.Empty;

                if (origValue != null && currentValue != null && Convert.ToString(origValue) != currentValue)
                {
                    var orginalValue = Convert.ToString(origValue);
                    // Dates are logged as tick counts rather than formatted strings, so the logged
                    // values do not depend on the culture used by Convert.ToString.
                    if (origValue is DateTime)
                    {
                        orginalValue = ((DateTime)origValue).Ticks.ToString();
                        currentValue = this.ExportManifestCreatedDate.Ticks.ToString();
                    }
                    var columnName = "ExportManifestCreatedDate";
                    var overrideColumnName = "";
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    const bool HiddenDataChange = false;

                    AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, HiddenDataChange);
                }


                #endregion

                #region ExportManifestSuccessDate (System.DateTime)

                origValue = base.GetOriginalColumnValue("ExportManifestSuccessDate");
                currentValue = this.str.ExportManifestSuccessDate;

                dataType = "System.DateTime";
                extraInfo = string.Empty;

                if (origValue != null && currentValue != null && Convert.ToString(origValue) != currentValue)
                {
                    var orginalValue = Convert.ToString(origValue);
                    if (origValue is DateTime)
                    {
                        orginalValue = ((DateTime)origValue).Ticks.ToString();
                        // A null success date is logged as "0" ticks.
                        currentValue = this.ExportManifestSuccessDate == null ? "0" : this.ExportManifestSuccessDate.Value.Ticks.ToString();
                    }
                    var columnName = "ExportManifestSuccessDate";
                    var overrideColumnName = "";
                    var enumName = "";
                    var lookupRefFormula = "";
                    var lookupForeignKeyFormula = "";
                    const bool HiddenDataChange = false;

                    AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName,
                        lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, HiddenDataChange);
                }


                #endregion

                #region ExportManifestCancelledReason (System.String)

                origValue = base.GetOriginalColumnValue("ExportManifestCancelledReason");
                currentValue = this.str.ExportManifestCancelledReason;

                dataType = "System.String";
                extraInfo = string.Empty;

                if (origValue != null && currentValue != null && Convert.ToString(origValue) != currentValue)
                {
                    var orginalValue = Convert.ToString(origValue);
                    var columnName = "ExportManifestCancelledReason";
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
        /// The entry is keyed by this entity's IdExportManifest and the dataset name
        /// "ExportManifest". The same extraInfo value fills DataTypeExtraInfo, and the separate
        /// dataTypeExtraInfo parameter is not read.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName,
            string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName,
            string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList
            , bool hiddenDataChange)
        {
            changeLogsList.Add(
            new DataChangeLogger()
            {
                Id = IdExportManifest,
                DataSetname = "ExportManifest",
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
        /// Returns at once when performance logging is disabled, and any exception thrown while
        /// building or sending the entry is swallowed, so a save never fails because of this
        /// logging.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(new DatabasePerformanceLogger("ExportManifest", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }
        
        #region Methods for Delete
        
        /// <summary>
        /// Deletes by key without loading the row. AcceptChanges makes the new entity count as an
        /// existing, unchanged row, so MarkAsDeleted turns it into a delete. Because Save only
        /// builds copies for modified or added rows, the delete reaches this entity's own group and
        /// no other.
        /// </summary>
        public static void Delete(Int64 idExportManifest)
        {
            ExportManifest entity = new ExportManifest();
            //Use the strongly typed property 
            entity.IdExportManifest = idExportManifest;

            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        public static void Delete(Int64 idExportManifest, esSqlAccessType sqlAccessType)
        {
            ExportManifest entity = new ExportManifest();
            //Use the strongly typed property 
            entity.IdExportManifest = idExportManifest;

            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }

        #endregion


		#region Foreign Keys
		
		#region UpToExportRuleByIdExportRule - Many To One
		
		[XmlIgnore]
		public ExportRule UpToExportRuleByIdExportRule
		{
			get
			{
                // When lazy loading is disabled, this returns null even if a parent was assigned
                // through the setter.
                if (es.IsLazyLoadDisabled) return null;

                // Loads only once: a cached parent is reused, and nothing is loaded while
                // IdExportRule is null.
                if(this._UpToExportRuleByIdExportRule == null && IdExportRule != null)
				{
					this._UpToExportRuleByIdExportRule = new ExportRule();
                    this._UpToExportRuleByIdExportRule.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ExportManifest", "CollLoad");
                    // Registers the parent before it is loaded so that ApplyPreSaveKeys can copy
                    // its key back into IdExportRule at save time.
                    this.SetPreSave("UpToExportRuleByIdExportRule", this._UpToExportRuleByIdExportRule);
                    this._UpToExportRuleByIdExportRule.Query.Where(this._UpToExportRuleByIdExportRule.Query.IdExportRule == this.IdExportRule);
                    this._UpToExportRuleByIdExportRule.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ExportManifest", "CollLoad");
                    this._UpToExportRuleByIdExportRule.Query.Load();
				}
				return this._UpToExportRuleByIdExportRule;
			}
			
			set
			{
				// The old registration is dropped first, so a null value clears both the link and
				// the foreign key.
				this.RemovePreSave("UpToExportRuleByIdExportRule");
				

				if(value == null)
				{
					this.IdExportRule = null;
					this._UpToExportRuleByIdExportRule = null;
				}
				else
				{
					this.IdExportRule = value.IdExportRule;
					this._UpToExportRuleByIdExportRule = value;
					this.SetPreSave("UpToExportRuleByIdExportRule", this._UpToExportRuleByIdExportRule);
				}
				
			}
		}
		#endregion
		
		#region UpToManifestByIdManifest - Many To One
		
		[XmlIgnore]
		public Manifest UpToManifestByIdManifest
		{
			get
			{
                if (es.IsLazyLoadDisabled) return null;

                if(this._UpToManifestByIdManifest == null && IdManifest != null)
				{
					this._UpToManifestByIdManifest = new Manifest();
                    this._UpToManifestByIdManifest.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ExportManifest", "CollLoad");
                    this.SetPreSave("UpToManifestByIdManifest", this._UpToManifestByIdManifest);
                    this._UpToManifestByIdManifest.Query.Where(this._UpToManifestByIdManifest.Query.IdManifest == this.IdManifest);
                    this._UpToManifestByIdManifest.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ExportManifest", "CollLoad");
                    this._UpToManifestByIdManifest.Query.Load();
				}
				return this._UpToManifestByIdManifest;
			}
			
			set
			{
				// The old registration is dropped first, so a null value clears both the link and
				// the foreign key.
				this.RemovePreSave("UpToManifestByIdManifest");
				

				if(value == null)
				{
					this.IdManifest = null;
					this._UpToManifestByIdManifest = null;
				}
				else
				{
					this.IdManifest = value.IdManifest;
					this._UpToManifestByIdManifest = value;
					this.SetPreSave("UpToManifestByIdManifest", this._UpToManifestByIdManifest);
				}
				
			}
		}
		#endregion
		
		/// <summary>
		/// Copies each cached parent's current key into the matching foreign-key column; a parent
		/// saved first can have its new key picked up here. This step is skipped for a deleted
		/// entity.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if (!this.es.IsDeleted && this._UpToExportRuleByIdExportRule != null)
			{
				this.IdExportRule = this._UpToExportRuleByIdExportRule.IdExportRule;
			}
			if (!this.es.IsDeleted && this._UpToManifestByIdManifest != null)
			{
				this.IdManifest = this._UpToManifestByIdManifest.IdManifest;
			}
		}
		#endregion

	}
}
