/*
 * Wraps one EmailSentLog row in an EntitySpaces entity whose Save can mirror the row into other
 * database groups. Save asks SessionData which other group numbers share this table and builds one
 * copy per group before saving this row. It then records field-level change logs and timing, saves
 * this row, and finally saves each copy with lookForOtherTablesToSave turned off so the copies do
 * not fan out again. Delete removes a row by key in its own group and then in each sharing group.
 * UpToEmailSentByIdEmailSent lazily loads the parent EmailSent, and ApplyPreSaveKeys copies that
 * parent's key back before a save.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("EmailSentLog")]
	public class EmailSentLog : esEmailSentLog
	{
		/// <summary>
		/// Set to false on copies made for other groups. Their Save then goes straight to the base
		/// save and does not look up further groups, log changes or time the query. Every new
		/// instance starts with true.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public EmailSentLog()
		{
		}
		/// <summary>
		/// Hidden as a root in the debugger so its entries show directly under the entity; the
		/// value comes unchanged from the base.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		

		
		/// <summary>
		/// Returns this subclass, so entities made through the base factory keep the Save and
		/// Delete rules defined here.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new EmailSentLog();
		}

		
		/// <summary>
		/// Builds a new T and copies the current values column by column. Any column whose name
		/// starts with "id" in any letter case is skipped, so both the key IdEmailSentLog and
		/// IdEmailSent stay unset on the copy. Save sets the key afterwards where it needs it.
		/// </summary>
		public override T Clone<T>()
		{
			T obj = Activator.CreateInstance<T>();
			var columns = base.GetCurrentListOfColumns();

			foreach (string s in columns)
			{
				if (!s.ToLower().StartsWith("id")) // don't change ids earlier 'id' should be 'ID'
				{
					object value = this.GetColumn(s);
					obj.SetColumn(s, value);
				}
			}
			return obj;
		}
		
		/// <summary>
		/// Does the same column copy as Clone&lt;T&gt;, but into an entity that already exists, so
		/// the target keeps its own values in every column whose name starts with "id".
		/// </summary>
		public void Clone(esEntity entity)
		{

			var columns = base.GetCurrentListOfColumns();

			foreach (string s in columns)
			{
				if (!s.ToLower().StartsWith("id")) // don't change ids earlier 'id' should be 'ID'
				{
					object value = this.GetColumn(s);
					entity.SetColumn(s, value);
				}
			}
		}

		/// <summary>
		/// Order matters. Copies for other groups are built from the values as they stand before
		/// base.Save, while the key of an added row is read from this entity only after base.Save
		/// and written into the copies in the last loop.
		/// </summary>
		public override void Save()
        {
            // The connection name is chosen by the forced database group. Each copy runs this same
            // line with its own group, which is how its save reaches that group's connection.
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "EmailSentLog", "Save");

            //new record
            bool isWorthSaving = this.RowState == esDataRowState.Added;
            
            List<LoggingBase> changeLogsList;

            // Copies are queued here and saved only after this row, once its key is settled.
            List<EmailSentLog> otherGroupsToSave = new List<EmailSentLog>();

            // Copies never enter this branch, since their flag is false; they take the plain base
            // save in the else branch.
            if (this.lookForOtherTablesToSave)
            {
                //get the list of tables that needs saving
                foreach (var item in SessionData.IfCommonSavetoOtherGroupNumbers("EmailSentLog", forceDatabaseGroup))
                {
                    // A modified row updates the matching row in the other group when it loads by
                    // key. Otherwise, for a non-zero group, a copy is inserted under the same key
                    // with auto-increment switched off, so the database does not assign a new one.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        EmailSentLog otherGroupToSave = new EmailSentLog();
                        otherGroupToSave.ForceDataBaseGroup(item);

                        if (!otherGroupToSave.LoadByPrimaryKey(this.IdEmailSentLog) && item != 0)
                        {
                            otherGroupToSave = this.Clone<EmailSentLog>();
                            otherGroupToSave.IdEmailSentLog = this.IdEmailSentLog;
                            otherGroupToSave.Meta.Columns.FindByColumnName("IdEmailSentLog").IsAutoIncrement = false;
                            otherGroupToSave.ForceDataBaseGroup(item);
                            otherGroupToSave.RowState = esDataRowState.Added;
                        }

                        //stop looking for more tables
                        otherGroupToSave.lookForOtherTablesToSave = false;

                        // Runs in both cases, so the target gets this row's current values in
                        // every column not starting with "id".
                        this.Clone(otherGroupToSave);

                        otherGroupsToSave.Add(otherGroupToSave);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // An added row's copy is taken without key columns; the key is filled in
                        // after base.Save below.
                        EmailSentLog otherGroupToSave = this.Clone<EmailSentLog>();
                        otherGroupToSave.ForceDataBaseGroup(item);

                        //stop looking for more tables
                        otherGroupToSave.lookForOtherTablesToSave = false;

                        otherGroupsToSave.Add(otherGroupToSave);
                    }
                }
            }
            else
            {
                // This plain path is used by group copies and skips change logging, search text,
                // timing and any further group lookup.
                base.Save();
                return;
            }

            
            // The timing spans change logging, the save itself and the processing of change logs.
            DateTime start = DateTime.UtcNow;
            
            // LogChanges compares original values with current ones, so it has to run before
            // base.Save.
            changeLogsList = new List<LoggingBase>();

            //set the changes in table
            this.LogChanges(changeLogsList);
            
            //set search text collumn
            this.SetSearchText();

            base.Save();

            // Change logs are handed on only when at least one column differed; an added row never
            // produces any.
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            DateTime end = DateTime.UtcNow;
            // Reports one row and the text of the last query run by this entity's Query object.
            LogDatabasePerformance(start, end, QueryTypes.Save, 1, this.Query.es.LastQuery);

            foreach (var item in otherGroupsToSave)
            {
                // Worked case: a new row is saved and gets IdEmailSentLog 42. Each queued copy is
                // then given 42 with auto-increment off, so every group holds the row under key
                // 42. Modified rows skip this, because their copies already carry the key.
                if (isWorthSaving)
                {
                    item.IdEmailSentLog = this.IdEmailSentLog;
                    item.Meta.Columns.FindByColumnName("IdEmailSentLog").IsAutoIncrement = false;
                }

                // The copy's flag is false, so this call is the plain base save against the copy's
                // own group.
                item.Save();
            }
        }

		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
				return;
			
			string searchText = string.Empty;
	
			return;
		}


        /// <summary>
        /// Maps a column name to the CLR type name that LogChanges also records as the data type.
        /// The match is exact and case-sensitive, so "IdEmailSent" gives "System.Int64" while
        /// "idemailsent" or any unknown name gives an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdEmailSentLog": return "System.Int64";
                case "IdEmailSent": return "System.Int64";
                case "EmailSentLogDate": return "System.DateTime";
                case "EmailSentLogNotes": return "System.String";
                default: return "";
            }
        }
		
		
		/// <summary>
		/// Only a Modified row yields entries; Added, Unchanged and Deleted rows leave the list
		/// untouched. For IdEmailSent, EmailSentLogDate and EmailSentLogNotes, the original value
		/// as text is compared with the current string form. The key column is never compared.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
            //new data, only log the changes
            if (this.RowState == esDataRowState.Modified)
            {
                object original = null;
                string current = null;
                string type = string.Empty;
                string typeExtraInformation = string.Empty;

                original = this.GetOriginalColumnValue( EmailSentLogMetadata.ColumnNames.IdEmailSent);
                current = this.str.IdEmailSent;
                type = "System.Int64";
                typeExtraInformation = string.Empty;
                // A change to or from null is not logged, since both sides must be non-null.
                // Example: original 10 and current "12" add one entry with old value "10" and new
                // value "12".
                if (original != null && current != null && Convert.ToString(original) != current)
                {
                    string origin = Convert.ToString(original);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRef = "";
                    string lookupFk = "";
                    string extraInfo = "";
                    string columnName = BusinessObjects.EmailSentLogMetadata.ColumnNames.IdEmailSent;
                    string overrideColName = "";
                    AddChangeLog(origin, current, columnName , overrideColName, type, typeExtraInformation, enumName, lookupRef, lookupFk, extraInfo, changeLogsList, hiddenDataChange);
                }
                original = this.GetOriginalColumnValue( EmailSentLogMetadata.ColumnNames.EmailSentLogDate);
                current = this.str.EmailSentLogDate;
                type = "System.DateTime";
                typeExtraInformation = string.Empty;
                if (original != null && current != null && Convert.ToString(original) != current)
                {
                    string origin = Convert.ToString(original);
                    // When the original is a DateTime, both sides are replaced by their tick
                    // counts, so the entry holds numbers instead of formatted dates.
                    if (original is DateTime)
                    {
                        DateTime temp = (DateTime)original;
                        origin = temp.Ticks.ToString();
                        current = this.EmailSentLogDate.Ticks.ToString();
                    }
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRef = "";
                    string lookupFk = "";
                    string extraInfo = "";
                    string columnName = BusinessObjects.EmailSentLogMetadata.ColumnNames.EmailSentLogDate;
                    string overrideColName = "";
                    AddChangeLog(origin, current, columnName , overrideColName, type, typeExtraInformation, enumName, lookupRef, lookupFk, extraInfo, changeLogsList, hiddenDataChange);
                }
                original = this.GetOriginalColumnValue( EmailSentLogMetadata.ColumnNames.EmailSentLogNotes);
                current = this.str.EmailSentLogNotes;
                type = "System.String";
                typeExtraInformation = string.Empty;
                if (original != null && current != null && Convert.ToString(original) != current)
                {
                    string origin = Convert.ToString(original);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRef = "";
                    string lookupFk = "";
                    string extraInfo = "";
                    string columnName = BusinessObjects.EmailSentLogMetadata.ColumnNames.EmailSentLogNotes;
                    string overrideColName = "";
                    AddChangeLog(origin, current, columnName , overrideColName, type, typeExtraInformation, enumName, lookupRef, lookupFk, extraInfo, changeLogsList, hiddenDataChange);
                }
            }
		}

        /// <summary>
        /// Wraps one column change in a DataChangeLogger keyed by this row's IdEmailSentLog under
        /// the data set name "EmailSentLog". DisplayFieldName takes the override name, which is
        /// empty for every column here.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add( new DataChangeLogger()
            {
                Id = this.IdEmailSentLog,
                DataSetname = "EmailSentLog",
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
            }
             );
        }

		/// <summary>
		/// Static so the collection can time its batch saves under the same data set name. It
		/// returns at once when performance logging is off, and any exception inside is swallowed,
		/// so this logging never stops a save.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog( new DatabasePerformanceLogger("EmailSentLog", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }
		
		
		/// <summary>
		/// Builds a key-only entity, accepts it as an existing row and marks it deleted, so Save
		/// issues a delete in the current group. Its group loop queues nothing for a deleted row,
		/// so the matching rows in the sharing groups are removed afterwards.
		/// </summary>
		public static void Delete(Int64 idEmailSentLog)
		{
			EmailSentLog entity = new EmailSentLog() { IdEmailSentLog = idEmailSentLog };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
			DeleteFromOtherGroups(entity, idEmailSentLog);
		}

		// The key is passed in, since EntitySpaces may clear a deleted entity's values once its
		// delete is saved.
		private static void DeleteFromOtherGroups(EmailSentLog entity, Int64 idEmailSentLog)
		{
			// Each sharing group is checked by key, and groups without the row are skipped. A
			// found row is deleted with its group lookup turned off, so no further fan-out
			// happens.
			foreach (var item in SessionData.IfCommonSavetoOtherGroupNumbers("EmailSentLog", entity.forceDatabaseGroup))
			{
				EmailSentLog otherGroupToDelete = new EmailSentLog();
				otherGroupToDelete.ForceDataBaseGroup(item);
				if (otherGroupToDelete.LoadByPrimaryKey(idEmailSentLog))
				{
					otherGroupToDelete.lookForOtherTablesToSave = false;
					otherGroupToDelete.MarkAsDeleted();
					otherGroupToDelete.Save();
				}
			}
		}
		
		/// <summary>
		/// Works like Delete(Int64) but through the Save overload that takes an access type. The
		/// connection name is set here the same way the parameterless Save override sets it.
		/// </summary>
		public static void Delete(Int64 idEmailSentLog, esSqlAccessType sqlAccessType)
		{
			EmailSentLog entity = new EmailSentLog() { IdEmailSentLog = idEmailSentLog };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, entity.forceDatabaseGroup, "EmailSentLog", "Save");
			entity.Save(sqlAccessType);
			DeleteFromOtherGroups(entity, idEmailSentLog);
		}


        /// <summary>
        /// Lazily loads the parent EmailSent and caches it. It returns null when lazy loading is
        /// disabled or IdEmailSent has no value; in the second case nothing is cached, so a later
        /// call tries again.
        /// </summary>
        [XmlIgnore]
        public BusinessObjects.EmailSent UpToEmailSentByIdEmailSent
        {
            get
            {
                if (base.es.IsLazyLoadDisabled) return null;
                
                if (this._UpToEmailSentByIdEmailSent == null)
                {
                    if ( this.IdEmailSent.HasValue)
                    {
                        this._UpToEmailSentByIdEmailSent = new EmailSent();
                        this._UpToEmailSentByIdEmailSent.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "EmailSentLog", "CollLoad");
                        // Registering the parent as a pre-save entity lets ApplyPreSaveKeys copy
                        // its key into IdEmailSent before this row is saved.
                        this.SetPreSave("UpToEmailSentByIdEmailSent", this._UpToEmailSentByIdEmailSent);
                        this._UpToEmailSentByIdEmailSent.Query.Where(this._UpToEmailSentByIdEmailSent.Query.IdEmailSent == IdEmailSent);
                        this._UpToEmailSentByIdEmailSent.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "EmailSentLog", "CollLoad");
                        this._UpToEmailSentByIdEmailSent.Query.Load();
                    }

                }

                return this._UpToEmailSentByIdEmailSent;
            }

            set
            {
                // Any earlier registered parent is dropped first. A null value clears both the
                // foreign key and the cache; otherwise the foreign key is copied and the new
                // parent registered, so a key the parent gets later is picked up by
                // ApplyPreSaveKeys.
                this.RemovePreSave("UpToEmailSentByIdEmailSent");

                if(value == null)
                {
                    this.IdEmailSent = null;
                    this._UpToEmailSentByIdEmailSent = null;
                }
                else
                {
                    this.IdEmailSent = value.IdEmailSent;
                    this._UpToEmailSentByIdEmailSent = value;
                    this.SetPreSave("UpToEmailSentByIdEmailSent", this._UpToEmailSentByIdEmailSent);
                }
            }
        }


        /// <summary>
        /// Skipped for deleted rows. Otherwise a cached parent overrides IdEmailSent with its
        /// current key: a parent saved just before with key 7 sets IdEmailSent to 7.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
            if(!this.es.IsDeleted)
            {
                if(this._UpToEmailSentByIdEmailSent != null)
                {
                    this.IdEmailSent = this._UpToEmailSentByIdEmailSent.IdEmailSent;
                }
            }
        }

	}
	

}
