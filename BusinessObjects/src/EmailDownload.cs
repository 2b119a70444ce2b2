/*
 * Entity for one EmailDownload row. For a new or updated row, Save sets a connection name and
 * prepares copies for the other database groups named by
 * SessionData.IfCommonSavetoOtherGroupNumbers. It then records changed columns through LogChanges
 * and AddChangeLog, writes this row, and writes the copies, which carry this row's key and a
 * cleared lookForOtherTablesToSave so they do not copy again. Two navigation properties reach the
 * EmailAccount and FileLocation rows named by IdEmailAccount and IdFileLocation; they load lazily
 * from this row's database group, cache the result and register it with SetPreSave.
 * ApplyPreSaveKeys writes the keys of those cached rows back into the foreign-key columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Serialization;
using BusinessObjects;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable, System.Diagnostics.DebuggerDisplay("Data = {Debug}"), XmlType("EmailDownload")]
	public class EmailDownload : esEmailDownload
	{
		/// <summary>
		/// Starts true. Save sets it to false on each copy it prepares for another database group,
		/// so that copy's own Save only writes itself.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public EmailDownload()
		{
		}
		
		/// <summary>
		/// Hides the Debug node itself in the debugger and shows the base entries in its place.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug 
		{ 
			get{ return base.Debug; } 
		} 

		/// <summary>
		/// Factory used where only an esEntity is at hand, returning this derived type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new EmailDownload();
		}

        //Implementation of EmailDownload.Clone
        public override T Clone<T>()
        {
            // Fills a new T with every column whose lowercased name does not begin with "id".
            // IdEmailDownload, IdEmailAccount and IdFileLocation are left out, while
            // EmailDownloadDate, EmailTo, EmailFrom, EmailSubject, the status and the type are
            // copied.
            T clone = new T();
            foreach (var col in GetCurrentListOfColumns())
            {
                if (col.ToLower().StartsWith("id") == false)
                {
                    var val = GetColumn(col);
                    clone.SetColumn(col, val);
                }
            }
            return (T)clone;
        }

        public void Clone(esEntity entity)
        {
            // Applies the same filter onto an entity that already exists, leaving its key and id
            // columns as they are.
            foreach (var col in GetCurrentListOfColumns())
            {
                if (col.ToLower().StartsWith("id") == false)
                {
                    var val = GetColumn(col);
                    entity.SetColumn(col, val);
                }
            }
        }

        //Implementation of EmailDownload.Save
        public override void Save()
        {
            // Set on every call, before the branch below, so copies saved at the end of this
            // method pick up a connection name here too.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EmailDownload", "Save");
            // Read before base.Save, so that the later loop still knows the row was inserted and
            // must hand its new key to the copies.
            bool addedRow = (RowState == esDataRowState.Added) ? true : false;
            
            List<EmailDownload> otherInsert = new List<EmailDownload>();
            // Copies are built only for a Modified or Added row. Any other state leaves
            // otherInsert empty, including the Deleted row made by the Delete helpers.
            if (lookForOtherTablesToSave)
            {
                // Returns the other database groups that must also receive this row. When the
                // result is empty, this row is still logged and saved, but no copy is made.
                var dataBaseGroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("EmailDownload", forceDatabaseGroup);
                foreach (var databaseGroupNr in dataBaseGroupNumbers)
                {
                    if (RowState == esDataRowState.Modified)
                    {
                        var check = new EmailDownload();
                        check.ForceDataBaseGroup(databaseGroupNr);
                        // An update first looks for the row by key in that group, so the copy
                        // updates the existing row there.
                        if (check.LoadByPrimaryKey(IdEmailDownload) == false)
                        {
                            if (databaseGroupNr != 0)
                            {
                                // When a non-zero group lacks the row, a copy carrying this row's
                                // key is built. Auto-increment is turned off so that key is
                                // written as given, and the Added state makes the copy an insert.
                                check = Clone<EmailDownload>();
                                check.IdEmailDownload = this.IdEmailDownload;
                                check.Meta.Columns.FindByColumnName("IdEmailDownload").IsAutoIncrement = false;
                                check.ForceDataBaseGroup(databaseGroupNr);
                                check.RowState = esDataRowState.Added;
                            }
                        }

                        // The copy then takes this row's current non-key values and is marked not
                        // to make copies of its own.
                        check.lookForOtherTablesToSave = false;
                        Clone(check);
                        otherInsert.Add(check);
                    }

                    else if (RowState == esDataRowState.Added)
                    {
                        // An inserted row gets a copy per group now, but its key is known only
                        // after base.Save and is set on the copy in the last loop.
                        var clone = Clone<EmailDownload>();
                        clone.ForceDataBaseGroup(databaseGroupNr);
                        clone.lookForOtherTablesToSave = false;
                        otherInsert.Add(clone);
                    }
                }
            }
            else
            {
                // Copies made by another Save come here and are written without change logging,
                // performance logging or copies of their own.
                base.Save();
                return;
            }

            // Timing starts before change capture and ends after the change log is sent; the saves
            // of the copies come afterwards and are outside it.
            var startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Called before base.Save, because it compares against original values and acts only
            // while the row is still Modified.
            LogChanges(changeLogsList);
            SetSearchText();
            base.Save();
            // Empty for an insert or when no column changed, in which case nothing is sent.
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            var endQuery = DateTime.UtcNow;
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

            foreach (var anotherDataBase in otherInsert)
            {
                // For an inserted row, every copy receives the key just generated here, with
                // auto-increment turned off. If this database assigned 1001, each other group gets
                // row 1001 too.
                if (addedRow)
                {
                    anotherDataBase.IdEmailDownload = IdEmailDownload;
                    anotherDataBase.Meta.Columns.FindByColumnName("IdEmailDownload").IsAutoIncrement = false;
                }

                // This call ends in base.Save straight away, since the copy's
                // lookForOtherTablesToSave is false.
                anotherDataBase.Save();
            }
        }

        internal void SetSearchText()
        {
            if (RowState != esDataRowState.Added && RowState != esDataRowState.Modified)
                return;

            string searchtext = String.Empty;
        }

        /// <summary>
        /// Returns the CLR type name for a column name: Int64 for the key and the two foreign keys,
        /// Int32 for status and type, DateTime for the download date, and String for the address
        /// and subject columns. Any other name yields an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case EmailDownloadMetadata.ColumnNames.IdEmailDownload: return "System.Int64";
                case EmailDownloadMetadata.ColumnNames.EmailDownloadDate: return "System.DateTime";
                case EmailDownloadMetadata.ColumnNames.IdEmailAccount: return "System.Int64";
                case EmailDownloadMetadata.ColumnNames.EmailDownloadStatus: return "System.Int32";
                case EmailDownloadMetadata.ColumnNames.IdFileLocation: return "System.Int64";
                case EmailDownloadMetadata.ColumnNames.EmailTo: return "System.String";
                case EmailDownloadMetadata.ColumnNames.EmailDownloadType: return "System.Int32";
                case EmailDownloadMetadata.ColumnNames.EmailFrom: return "System.String";
                case EmailDownloadMetadata.ColumnNames.EmailSubject: return "System.String";
                default: return "";
            }
        }

        /// <summary>
        /// Collects one DataChangeLogger per changed column, and only for a Modified row; the
        /// primary key is never compared. A column counts as changed when its original value,
        /// passed through Convert.ToString, differs from the string read through str. It is skipped
        /// if either side is null. For instance, EmailDownloadStatus changing from 1 to 2 compares
        /// "1" with "2" and records old "1" and new "2".
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object original = null;
                string current = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;

                // The blocks that follow repeat this shape for each column, differing only in
                // column name, type name and, here, the date handling.
                original = this.GetOriginalColumnValue(EmailDownloadMetadata.ColumnNames.EmailDownloadDate);
                current = str.EmailDownloadDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = String.Empty;
                if (original != null && current != null)
                {
                    if (Convert.ToString(original) != current)
                    {
                        string orginalValue = Convert.ToString(original);
                        // Once a date is known to differ, both sides are logged as tick counts
                        // rather than culture-formatted text, which keeps the exact values in the
                        // log.
                        if (original is DateTime)
                        {
                            var tempDate = (DateTime)original;
                            orginalValue = tempDate.Ticks.ToString();
                            current = EmailDownloadDate.Ticks.ToString();
                        }
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string entityReferenceFormula = "";
                        string entityForeignKeyFormula = "";
                        string extraInfo = "";
                        string columnName = EmailDownloadMetadata.ColumnNames.EmailDownloadDate;
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, entityReferenceFormula, entityForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }

                original = this.GetOriginalColumnValue(EmailDownloadMetadata.ColumnNames.IdEmailAccount);
                current = str.IdEmailAccount;
                dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;
                if (original != null && current != null)
                {
                    if (Convert.ToString(original) != current)
                    {
                        string orginalValue = Convert.ToString(original);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string entityReferenceFormula = "";
                        string entityForeignKeyFormula = "";
                        string extraInfo = "";
                        string columnName = EmailDownloadMetadata.ColumnNames.IdEmailAccount;
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, entityReferenceFormula, entityForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }

                original = this.GetOriginalColumnValue(EmailDownloadMetadata.ColumnNames.EmailDownloadStatus);
                current = str.EmailDownloadStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = String.Empty;
                if (original != null && current != null)
                {
                    if (Convert.ToString(original) != current)
                    {
                        string orginalValue = Convert.ToString(original);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string entityReferenceFormula = "";
                        string entityForeignKeyFormula = "";
                        string extraInfo = "";
                        string columnName = EmailDownloadMetadata.ColumnNames.EmailDownloadStatus;
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, entityReferenceFormula, entityForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }

                original = this.GetOriginalColumnValue(EmailDownloadMetadata.ColumnNames.IdFileLocation);
                current = str.IdFileLocation;
                dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;
                if (original != null && current != null)
                {
                    if (Convert.ToString(original) != current)
                    {
                        string orginalValue = Convert.ToString(original);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string entityReferenceFormula = "";
                        string entityForeignKeyFormula = "";
                        string extraInfo = "";
                        string columnName = EmailDownloadMetadata.ColumnNames.IdFileLocation;
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, entityReferenceFormula, entityForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }

                original = this.GetOriginalColumnValue(EmailDownloadMetadata.ColumnNames.EmailTo);
                current = str.EmailTo;
                dataType = "System.String";
                dataTypeExtraInfo = String.Empty;
                if (original != null && current != null)
                {
                    if (Convert.ToString(original) != current)
                    {
                        string orginalValue = Convert.ToString(original);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string entityReferenceFormula = "";
                        string entityForeignKeyFormula = "";
                        string extraInfo = "";
                        string columnName = EmailDownloadMetadata.ColumnNames.EmailTo;
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, entityReferenceFormula, entityForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }

                original = this.GetOriginalColumnValue(EmailDownloadMetadata.ColumnNames.EmailDownloadType);
                current = str.EmailDownloadType;
                dataType = "System.Int32";
                dataTypeExtraInfo = String.Empty;
                if (original != null && current != null)
                {
                    if (Convert.ToString(original) != current)
                    {
                        string orginalValue = Convert.ToString(original);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string entityReferenceFormula = "";
                        string entityForeignKeyFormula = "";
                        string extraInfo = "";
                        string columnName = EmailDownloadMetadata.ColumnNames.EmailDownloadType;
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, entityReferenceFormula, entityForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }

                original = this.GetOriginalColumnValue(EmailDownloadMetadata.ColumnNames.EmailFrom);
                current = str.EmailFrom;
                dataType = "System.String";
                dataTypeExtraInfo = String.Empty;
                if (original != null && current != null)
                {
                    if (Convert.ToString(original) != current)
                    {
                        string orginalValue = Convert.ToString(original);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string entityReferenceFormula = "";
                        string entityForeignKeyFormula = "";
                        string extraInfo = "";
                        string columnName = EmailDownloadMetadata.ColumnNames.EmailFrom;
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, entityReferenceFormula, entityForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }

                original = this.GetOriginalColumnValue(EmailDownloadMetadata.ColumnNames.EmailSubject);
                current = str.EmailSubject;
                dataType = "System.String";
                dataTypeExtraInfo = String.Empty;
                if (original != null && current != null)
                {
                    if (Convert.ToString(original) != current)
                    {
                        string orginalValue = Convert.ToString(original);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string entityReferenceFormula = "";
                        string entityForeignKeyFormula = "";
                        string extraInfo = "";
                        string columnName = EmailDownloadMetadata.ColumnNames.EmailSubject;
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, entityReferenceFormula, entityForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the log entry from this row's key, the "EmailDownload" data set name and the
        /// values it is given. It adds the entry to the caller's list, which DataLog.ProcessLog
        /// sends later.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdEmailDownload,
                DataSetname = "EmailDownload",
                FieldName = columnName,
                OldValue = orginalValue,
                NewValue = currentValue,
                DataType = dataType,
                DisplayFieldName = overrideColumnName,
                EnumName = enumName,
                LookupRefFormula = lookupRefFormula,
                LookupForeignKeyFormula = lookupForeignKeyFormula,
                DataTypeExtraInfo = extraInfo,
                HiddenDataChange = hiddenDataChange,
            });
        }

        /// <summary>
        /// Static and internal so a collection can report its batch with its own row count. Nothing
        /// is logged while the performance logger is disabled. Any exception in here is caught and
        /// dropped, so logging cannot fail a save.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
                    return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(new DatabasePerformanceLogger("EmailDownload", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }

        /// <summary>
        /// Removes a row by key without loading it. AcceptChanges makes the key-only entity look
        /// like an existing unchanged row, so MarkAsDeleted marks it for deletion, and Save sends
        /// the delete. A Deleted row gets no copies in Save, so only this database group is
        /// affected.
        /// </summary>
        public static void Delete(Int64 idEmailDownload)
        {
            var entity = new EmailDownload() { IdEmailDownload = idEmailDownload };
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Same as the Delete above, using the Save overload that takes sqlAccessType.
        /// </summary>
        public static void Delete(Int64 idEmailDownload, esSqlAccessType sqlAccessType)
        {
            var entity = new EmailDownload() { IdEmailDownload = idEmailDownload };
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }

		/// <summary>
		/// XmlIgnore keeps XML serialization from reading this navigation property, which would
		/// otherwise run the lazy load below.
		/// </summary>
		[XmlIgnore]
		public EmailAccount UpToEmailAccountByIdEmailAccount
		{
			get
			{
				// With lazy loading disabled this returns null, even if a related row was cached
				// earlier.
				if(es.IsLazyLoadDisabled) return null;
					
				// The related EmailAccount is loaded once and cached. A null IdEmailAccount
				// returns null without caching, so a later call tries again.
				if(this._UpToEmailAccountByIdEmailAccount == null)
				{
					if(this.IdEmailAccount != null)
                    {
						this._UpToEmailAccountByIdEmailAccount = new EmailAccount();
                        // Both the entity and its query get a connection name built from this
                        // row's forceDatabaseGroup, so the related row is read from the same
                        // database group as this one.
                        _UpToEmailAccountByIdEmailAccount.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EmailDownload", "CollLoad");
                        // Registering with SetPreSave hands the cached entity to the base save
                        // logic under the property's name; the setter removes and re-adds that
                        // same name.
                        base.SetPreSave("UpToEmailAccountByIdEmailAccount", _UpToEmailAccountByIdEmailAccount);
	                    this._UpToEmailAccountByIdEmailAccount.Query.Where(this._UpToEmailAccountByIdEmailAccount.Query.IdEmailAccount == this.IdEmailAccount);
                        this._UpToEmailAccountByIdEmailAccount.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EmailDownload", "CollLoad");
                        this._UpToEmailAccountByIdEmailAccount.Query.Load();
					}
				}
					
				return this._UpToEmailAccountByIdEmailAccount;
			}
			
			set
			{
				// Any earlier registration is dropped first. A null value clears both the foreign
				// key and the cache. A non-null value copies its IdEmailAccount into this row and
				// is registered in place of the old one.
				base.RemovePreSave("UpToEmailAccountByIdEmailAccount");
				
				if(value == null)
				{
					this.IdEmailAccount = default(Nullable<Int64>);
					this._UpToEmailAccountByIdEmailAccount = null;
				}
				else
				{
					this.IdEmailAccount = value.IdEmailAccount;
					this._UpToEmailAccountByIdEmailAccount = value;
					base.SetPreSave("UpToEmailAccountByIdEmailAccount", this._UpToEmailAccountByIdEmailAccount);
				}
			}
		}

		/// <summary>
		/// Mirrors UpToEmailAccountByIdEmailAccount for FileLocation through IdFileLocation. It is
		/// excluded from XML, lazily loaded and cached from the same database group, registered
		/// with SetPreSave, and cleared or replaced the same way by its setter.
		/// </summary>
		[XmlIgnore]
		public FileLocation UpToFileLocationByIdFileLocation
		{
			get
			{
				if(es.IsLazyLoadDisabled) return null;
					
				if(this._UpToFileLocationByIdFileLocation == null)
				{
					if(this.IdFileLocation != null)
                    {
						this._UpToFileLocationByIdFileLocation = new FileLocation();
                        _UpToFileLocationByIdFileLocation.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EmailDownload", "CollLoad");
                        base.SetPreSave("UpToFileLocationByIdFileLocation", _UpToFileLocationByIdFileLocation);
	                    this._UpToFileLocationByIdFileLocation.Query.Where(this._UpToFileLocationByIdFileLocation.Query.IdFileLocation == this.IdFileLocation);
                        this._UpToFileLocationByIdFileLocation.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EmailDownload", "CollLoad");
                        this._UpToFileLocationByIdFileLocation.Query.Load();
					}
				}
					
				return this._UpToFileLocationByIdFileLocation;
			}
			
			set
			{
				base.RemovePreSave("UpToFileLocationByIdFileLocation");
				
				if(value == null)
				{
					this.IdFileLocation = default(Nullable<Int64>);
					this._UpToFileLocationByIdFileLocation = null;
				}
				else
				{
					this.IdFileLocation = value.IdFileLocation;
					this._UpToFileLocationByIdFileLocation = value;
					base.SetPreSave("UpToFileLocationByIdFileLocation", this._UpToFileLocationByIdFileLocation);
				}
			}
		}

		/// <summary>
		/// For a row not being deleted, copies the key of each cached related entity into the
		/// matching foreign-key column, so an EmailAccount or FileLocation assigned through the
		/// properties decides IdEmailAccount and IdFileLocation. A relation with no cached entity
		/// leaves its column as it is.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && this._UpToEmailAccountByIdEmailAccount != null)
			{
				this.IdEmailAccount = this._UpToEmailAccountByIdEmailAccount.IdEmailAccount;
			}
			if(!this.es.IsDeleted && this._UpToFileLocationByIdFileLocation != null)
			{
				this.IdFileLocation = this._UpToFileLocationByIdFileLocation.IdFileLocation;
			}
		}
	}


}
