/*
 * Maps one ticket-note row and, on save, keeps copies of it in the other database groups that
 * SessionData.IfCommonSavetoOtherGroupNumbers returns for this table. Save first builds the
 * copies: for a modified row it loads each group's row and overwrites it, or inserts one if it is
 * missing; for an added row it clones the row. It then logs column changes, saves this row,
 * records the save time, and finally saves each copy with lookForOtherTablesToSave cleared so the
 * copies do not fan out again. For new rows the copies receive the generated key only after the
 * primary save. Deleted or unchanged rows queue no copies, so a delete reaches only the current
 * group. The entity also offers delete-by-key helpers and a lazily loaded parent ticket whose key
 * is reapplied before each save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
using System.Data;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("CustomerServiceTicketNotes")]
	public class CustomerServiceTicketNotes : esCustomerServiceTicketNotes
	{
		/// <summary>
		/// When true, Save fans this row out to the other groups; every copy built inside Save has
		/// it set to false, so saving a copy writes only that copy's own group.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public CustomerServiceTicketNotes()
		{
		}

	    /// <summary>
	    /// RootHidden makes the debugger show the column view entries directly instead of the
	    /// wrapping array.
	    /// </summary>
	    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug {  get { return base.Debug; } }

		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new CustomerServiceTicketNotes();
		}

		/// <summary>
		/// Copies every current column except the primary key IdCustomerServiceTicketNotes, which
		/// stays at the new entity's default; foreign keys such as IdClient are copied.
		/// </summary>
		public override T Clone<T>()
		{
			T entity =  new T();
			// Only columns in the current list are visited; any column not in that list keeps the
			// new entity's default.
			foreach (string column in this.GetCurrentListOfColumns())
			{
				if (!string.Equals(column, CustomerServiceTicketNotesMetadata.ColumnNames.IdCustomerServiceTicketNotes, StringComparison.OrdinalIgnoreCase))
				{
					object obj = GetColumn(column);
					entity.SetColumn(column, obj);
				}
			}
			return entity;
		}

		/// <summary>
		/// Same column copy as Clone&lt;T&gt; onto an existing entity; the primary key on the
		/// target is left untouched.
		/// </summary>
		public void Clone(EntitySpaces.Core.esEntity entity)
		{
			foreach (string column in this.GetCurrentListOfColumns())
			{
				if (!string.Equals(column, CustomerServiceTicketNotesMetadata.ColumnNames.IdCustomerServiceTicketNotes, StringComparison.OrdinalIgnoreCase))
				{
					var obj = GetColumn(column);
					entity.SetColumn(column, obj);
				}
			}
		}

		#region Save
		public override void Save()
		{
			// The connection name is chosen per call from the session for this table and the
			// "Save" operation, honoring any forced group, so it has to be set before any load or
			// save below.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceTicketNotes", "Save");
			// Read before base.Save runs so that the key reassignment after the save still knows
			// the row started as new.
			bool isNewRow = (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added);

			// Copies for the other groups; they are saved only after this row, so a new row's
			// generated key already exists when they are written.
			List<CustomerServiceTicketNotes> commonSaveList = new List<CustomerServiceTicketNotes>();
			if (this.lookForOtherTablesToSave)
			{
				// With an empty list nothing is queued, but change logging, search text and timing
				// still run below.
				List<int> otherCommonDatabaseGroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("CustomerServiceTicketNotes",  this.forceDatabaseGroup);
				foreach (int databaseGroup in otherCommonDatabaseGroupNumbers)
				{
					#region Save common Tables
					// Only Modified and Added rows produce copies; a Deleted or Unchanged row
					// matches neither branch and queues nothing for any group.
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						CustomerServiceTicketNotes saveToAnotherTable = new CustomerServiceTicketNotes();
						saveToAnotherTable.ForceDataBaseGroup(databaseGroup);
						// Looks up the other group's row with this row's key; the result is true
						// only when such a row exists there.
						bool found = saveToAnotherTable.LoadByPrimaryKey(this.IdCustomerServiceTicketNotes);
						// A missing row in group 0 is not recreated; nothing is queued for that
						// group.
						if (!found)
						{
							if (databaseGroup == 0) continue;
							saveToAnotherTable = this.Clone<CustomerServiceTicketNotes>();
							// Clone<T> skips the key column, so the key is set by hand to keep the
							// copy's key equal to this row's.
							saveToAnotherTable.IdCustomerServiceTicketNotes = this.IdCustomerServiceTicketNotes;
							// BackStop just incase we try to save an empty record to another table, which would cause a conflicting FK key
							saveToAnotherTable.Meta.Columns.FindByColumnName("IdCustomerServiceTicketNotes").IsAutoIncrement = false;
							// The group is set again because the clone is a new object and does
							// not carry the group set on the discarded loaded instance.
							saveToAnotherTable.ForceDataBaseGroup(databaseGroup);
							// Marking the copy Added makes its save an insert, since the row does
							// not exist in that group yet.
							saveToAnotherTable.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						// Overwrites the loaded or cloned copy with this row's non-key values so
						// the other group ends up matching.
						saveToAnotherTable.lookForOtherTablesToSave = false;
						Clone(saveToAnotherTable);
						commonSaveList.Add(saveToAnotherTable);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// The clone has no key yet: Clone<T> skips it, and this row's key is
						// produced only by base.Save below, so it is filled in by the loop after
						// the save.
						var newVersion = this.Clone<CustomerServiceTicketNotes>();
						newVersion.ForceDataBaseGroup(databaseGroup);
						newVersion.lookForOtherTablesToSave = false;
						commonSaveList.Add(newVersion);
					}
					#endregion
				}
			}
			else
			{
				// Copies, and any row whose flag was cleared, take this path: a plain save with no
				// change logging, search text or timing.
				base.Save();
				return;
			}

			// The timing covers change logging, search text and this row's save, but not the saves
			// of the copies.
			DateTime start = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// LogChanges acts only while the row is Modified, so it has to run before base.Save
			// changes the row state.
			this.LogChanges(changeLogsList);
			this.SetSearchText();
			base.Save();
			// Entries reach the log only after the save returns; if base.Save throws, the
			// collected entries are dropped.
			if (changeLogsList.Count > 0)
				DataLog.ProcessLog(changeLogsList);
			DateTime end = DateTime.UtcNow;
			// The row count is always 1 here; the query text is whatever this entity's Query last
			// ran.
			LogDatabasePerformance(start, end, QueryTypes.Save, 1, this.Query.es.LastQuery);

			// Save Children
			foreach (CustomerServiceTicketNotes saveCommonData in commonSaveList)
			{
				if (isNewRow) // reassign key field after save
				{
					// Example: if the insert gave this row key 4711, each copy gets 4711 with
					// auto-increment off, so the other group inserts that same key instead of
					// generating its own.
					saveCommonData.IdCustomerServiceTicketNotes = this.IdCustomerServiceTicketNotes;
					saveCommonData.Meta.Columns.FindByColumnName("IdCustomerServiceTicketNotes").IsAutoIncrement = false;
				}

				// Each copy has lookForOtherTablesToSave false, so this call goes straight to
				// base.Save in the copy's group.
				saveCommonData.Save();
			}
		}
		#endregion
		/// <summary>
		/// Called before saves by this entity and by the collection; only Added or Modified rows
		/// get past the guard.
		/// </summary>
		internal void SetSearchText()
		{
			if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
				return;
			string search = string.Empty;
		}

		/// <summary>
		/// Returns the CLR type name of a column's value, matching the names that LogChanges
		/// records; an unknown name, or null, falls to the default and yields an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch(columnName)
			{
				case CustomerServiceTicketNotesMetadata.ColumnNames.IdCustomerServiceTicketNotes:
					return "System.Int64";
				case CustomerServiceTicketNotesMetadata.ColumnNames.IdCustomerServiceTicket:
					return "System.Int64";
				case CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketNote:
					return "System.String";
				case CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketCreatedDate:
					return "System.DateTime";
				case CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketCreatedIdUser:
					return "System.Int64";
				case CustomerServiceTicketNotesMetadata.ColumnNames.IdClient:
					return "System.Int64";
				case CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketNoteStatus:
					return "System.Int32";
				case CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketNotesType:
					return "System.Int32";
				case CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketNoteIdTimeZone:
					return "System.Int64";
				case CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketNoteTag:
					return "System.String";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// For Modified rows only, compares each non-key column's original value, as a string, with
		/// the current string form from str and queues one entry per difference; the primary key is
		/// not compared. Both sides must be non-null, so a change to or from null is not logged.
		/// Example: an original IdClient of 12 with a current "15" queues old "12", new "15".
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                object original = null;
                string current = null;
                string columnDataType = string.Empty;
                string columnMetadata = string.Empty;

		#region IdCustomerServiceTicket
		original = this.GetOriginalColumnValue(CustomerServiceTicketNotesMetadata.ColumnNames.IdCustomerServiceTicket);
		current = this.str.IdCustomerServiceTicket;
		columnDataType = "System.Int64";
		columnMetadata = string.Empty;
		if (original != null && current != null &&
		   Convert.ToString(original) != current)
		{
		    this.AddChangeLog(Convert.ToString(original), current, CustomerServiceTicketNotesMetadata.ColumnNames.IdCustomerServiceTicket, string.Empty, columnDataType, columnMetadata, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
		}
		#endregion
		
		#region CustomerServiceTicketNote
		original = this.GetOriginalColumnValue(CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketNote);
		current = this.str.CustomerServiceTicketNote;
		columnDataType = "System.String";
		columnMetadata = string.Empty;
		if (original != null && current != null &&
		   Convert.ToString(original) != current)
		{
		    this.AddChangeLog(Convert.ToString(original), current, CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketNote, string.Empty, columnDataType, columnMetadata, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
		}
		#endregion
		
		#region CustomerServiceTicketCreatedDate
		original = this.GetOriginalColumnValue(CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketCreatedDate);
		current = this.str.CustomerServiceTicketCreatedDate;
		columnDataType = "System.DateTime";
		columnMetadata = string.Empty;
		if (original != null && current != null &&
		   Convert.ToString(original) != current)
		{
		    // Once the string forms differ, a DateTime original makes both sides be logged as tick
		    // counts instead of formatted text.
		    if (original is DateTime)
		    {
		      DateTime originalDate = (DateTime)original;
		      original = originalDate.Ticks.ToString();
		      current = this.CustomerServiceTicketCreatedDate.Ticks.ToString(); 
		    }
		    this.AddChangeLog(Convert.ToString(original), current, CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketCreatedDate, string.Empty, columnDataType, columnMetadata, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
		}
		#endregion
		
		#region CustomerServiceTicketCreatedIdUser
		original = this.GetOriginalColumnValue(CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketCreatedIdUser);
		current = this.str.CustomerServiceTicketCreatedIdUser;
		columnDataType = "System.Int64";
		columnMetadata = string.Empty;
		if (original != null && current != null &&
		   Convert.ToString(original) != current)
		{
		    this.AddChangeLog(Convert.ToString(original), current, CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketCreatedIdUser, string.Empty, columnDataType, columnMetadata, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
		}
		#endregion
		
		#region IdClient
		original = this.GetOriginalColumnValue(CustomerServiceTicketNotesMetadata.ColumnNames.IdClient);
		current = this.str.IdClient;
		columnDataType = "System.Int64";
		columnMetadata = string.Empty;
		if (original != null && current != null &&
		   Convert.ToString(original) != current)
		{
		    this.AddChangeLog(Convert.ToString(original), current, CustomerServiceTicketNotesMetadata.ColumnNames.IdClient, string.Empty, columnDataType, columnMetadata, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
		}
		#endregion
		
		#region CustomerServiceTicketNoteStatus
		original = this.GetOriginalColumnValue(CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketNoteStatus);
		current = this.str.CustomerServiceTicketNoteStatus;
		columnDataType = "System.Int32";
		columnMetadata = string.Empty;
		if (original != null && current != null &&
		   Convert.ToString(original) != current)
		{
		    this.AddChangeLog(Convert.ToString(original), current, CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketNoteStatus, string.Empty, columnDataType, columnMetadata, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
		}
		#endregion
		
		#region CustomerServiceTicketNotesType
		original = this.GetOriginalColumnValue(CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketNotesType);
		current = this.str.CustomerServiceTicketNotesType;
		columnDataType = "System.Int32";
		columnMetadata = string.Empty;
		if (original != null && current != null &&
		   Convert.ToString(original) != current)
		{
		    this.AddChangeLog(Convert.ToString(original), current, CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketNotesType, string.Empty, columnDataType, columnMetadata, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
		}
		#endregion
		
		#region CustomerServiceTicketNoteIdTimeZone
		original = this.GetOriginalColumnValue(CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketNoteIdTimeZone);
		current = this.str.CustomerServiceTicketNoteIdTimeZone;
		columnDataType = "System.Int64";
		columnMetadata = string.Empty;
		if (original != null && current != null &&
		   Convert.ToString(original) != current)
		{
		    this.AddChangeLog(Convert.ToString(original), current, CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketNoteIdTimeZone, string.Empty, columnDataType, columnMetadata, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
		}
		#endregion
		
		#region CustomerServiceTicketNoteTag
		original = this.GetOriginalColumnValue(CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketNoteTag);
		current = this.str.CustomerServiceTicketNoteTag;
		columnDataType = "System.String";
		columnMetadata = string.Empty;
		if (original != null && current != null &&
		   Convert.ToString(original) != current)
		{
		    this.AddChangeLog(Convert.ToString(original), current, CustomerServiceTicketNotesMetadata.ColumnNames.CustomerServiceTicketNoteTag, string.Empty, columnDataType, columnMetadata, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
		}
		#endregion
		}
    }
		
	/// <summary>
	/// Appends one entry keyed by this row's primary key and the dataset name; overrideColumnName
	/// becomes DisplayFieldName. Nothing is written until the caller passes the list to
	/// DataLog.ProcessLog.
	/// </summary>
	private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange )
    {
        changeLogsList.Add(new DataChangeLogger()
                               {
                                   Id = IdCustomerServiceTicketNotes,
                                   DataSetname = "CustomerServiceTicketNotes",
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
    /// Sends one performance record only when that logger is enabled; any exception inside,
    /// including one from the logging call, is caught and dropped, so a logging failure cannot fail
    /// a save. The collection uses it as well, passing its row count.
    /// </summary>
    internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
    {
        try
        {
            if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                return;
            queryStr = queryStr.IfNullOrEmpty(string.Empty);
            DataLog.ProcessLog(new DatabasePerformanceLogger("CustomerServiceTicketNotes", startQuery, endQuery, queryStr, rowCount, queryType));
        }
        catch(Exception ex)
        {  
        }
    }
		#region Delete Methods

		/// <summary>
		/// Deletes by key without loading the row: AcceptChanges makes the keyed entity look loaded
		/// and unchanged, so after MarkAsDeleted the save issues a delete. Save goes through the
		/// override above, and a Deleted row queues no copies for other groups.
		/// </summary>
		public static void Delete(System.Int64 idCustomerServiceTicketNotes)
		{
			CustomerServiceTicketNotes entity = new CustomerServiceTicketNotes();
			entity.IdCustomerServiceTicketNotes = idCustomerServiceTicketNotes;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same steps, but the delete goes through the inherited Save overload that takes an access
		/// type.
		/// </summary>
		public static void Delete(System.Int64 idCustomerServiceTicketNotes, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			CustomerServiceTicketNotes entity = new CustomerServiceTicketNotes();
			entity.IdCustomerServiceTicketNotes = idCustomerServiceTicketNotes;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion

		#region Foreign Key Properties

		/// <summary>
		/// On first read, with lazy loading on and IdCustomerServiceTicket set, loads the parent
		/// ticket and caches it. With lazy loading disabled it returns null, even if a ticket was
		/// assigned through the setter.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public BusinessObjects.CustomerServiceTicket UpToCustomerServiceTicketByIdCustomerServiceTicket
		{
			get
			{
				if(es.IsLazyLoadDisabled) return null;

				if(this._UpToCustomerServiceTicketByIdCustomerServiceTicket == null && IdCustomerServiceTicket != null)
				{
					this._UpToCustomerServiceTicketByIdCustomerServiceTicket = new BusinessObjects.CustomerServiceTicket();
					this._UpToCustomerServiceTicketByIdCustomerServiceTicket.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceTicketNotes", "CollLoad");
					// Registered under the property name; the setter removes and re-adds the same
					// entry.
					this.SetPreSave("UpToCustomerServiceTicketByIdCustomerServiceTicket", this._UpToCustomerServiceTicketByIdCustomerServiceTicket);
					this._UpToCustomerServiceTicketByIdCustomerServiceTicket.Query.Where(this._UpToCustomerServiceTicketByIdCustomerServiceTicket.Query.IdCustomerServiceTicket == this.IdCustomerServiceTicket);
					this._UpToCustomerServiceTicketByIdCustomerServiceTicket.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceTicketNotes", "CollLoad");
					// The loaded object is cached and returned even when no ticket matches the
					// key, so callers get an instance, not null.
					this._UpToCustomerServiceTicketByIdCustomerServiceTicket.Query.Load();
				}

				return this._UpToCustomerServiceTicketByIdCustomerServiceTicket;
			}
			
			// Null clears both the foreign key and the cached ticket; a ticket copies its key now
			// and is registered so that ApplyPreSaveKeys can copy a key the ticket only receives
			// later.
			set
			{
				this.RemovePreSave("UpToCustomerServiceTicketByIdCustomerServiceTicket");
				

				if(value == null)
				{
					this.IdCustomerServiceTicket = null;
					this._UpToCustomerServiceTicketByIdCustomerServiceTicket = null;
				}
				else
				{
					this.IdCustomerServiceTicket = value.IdCustomerServiceTicket;
					this._UpToCustomerServiceTicketByIdCustomerServiceTicket = value;
					this.SetPreSave("UpToCustomerServiceTicketByIdCustomerServiceTicket", this._UpToCustomerServiceTicketByIdCustomerServiceTicket);
				}
				
			}
		}
		#endregion
		
		/// <summary>
		/// Before a save that is not a delete, refreshes IdCustomerServiceTicket from the assigned
		/// or loaded ticket, so a parent saved after it was assigned supplies its generated key.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if (!this.es.IsDeleted && this._UpToCustomerServiceTicketByIdCustomerServiceTicket != null)
			{
				this.IdCustomerServiceTicket = this._UpToCustomerServiceTicketByIdCustomerServiceTicket.IdCustomerServiceTicket;
			}
		}
		
	}
}
