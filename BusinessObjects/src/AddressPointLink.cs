/*
 * Extends the generated AddressPointLink entity so a save can be mirrored into other database
 * groups, audited and timed. Save looks up the groups this table is mirrored to and builds copies
 * through the two Clone methods. It then writes this row first and hands any field-change entries
 * from LogChanges to DataLog. Next it records timing through LogDatabasePerformance, and finally
 * saves each copy with the keys this row ended up with. Copies carry lookForOtherTablesToSave set
 * to false, so their own Save takes the plain base path. The parent AddressPoint property and
 * ApplyPreSaveKeys keep IdAddressPoint in step with an attached parent object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[DebuggerDisplay("Data = {Debug}")]
	[Serializable()]
	[XmlType("AddressPointLink")]
	public class AddressPointLink : esAddressPointLink
	{
		/// <summary>
		/// True on rows the caller creates. Save sets it false on every copy it makes for another
		/// group. That sends the copy's Save down the plain base.Save path, so a copy never fans
		/// out again and never writes change logs or timing.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public AddressPointLink()
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		public override esEntity CreateInstance() { return new BusinessObjects.AddressPointLink();  }

		/// <summary>
		/// Returns a new instance holding a copy of the columns
		/// whose names do not start with "id".
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public override T Clone<T>()
		{
			T result = new T();

			foreach (string key in GetCurrentListOfColumns())
			{
				// ToLower makes the prefix test case-insensitive. So IdAddressPointLink,
				// IdAddressPoint and IdClient are all left unset, while ParentIdAddressPoint is
				// copied. Save assigns the skipped key columns itself.
				if (!key.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(key);

					((esEntity)(object)result).SetColumn(key, value);
				}
			}

			return result;
		}

		/// <summary>
		/// When passed an entity, this method copies the column
		/// data into the passed entity.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void Clone(esEntity entity)
		{
			foreach (string key in this.GetCurrentListOfColumns())
			{
				// Same id filter as Clone<T>: the target keeps its own key and id columns. This
				// lets Save refresh a row loaded from another group without touching that row's
				// primary key.
				if (!key.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(key);
					entity.SetColumn(key, value);
				}
			}
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public override void Save()
		{
            //Setup the Connects name of which config to read.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, base.forceDatabaseGroup, "AddressPointLink", "Save");

			// Recorded before base.Save so the copy loop at the end still knows this row was an
			// insert whose key came from this save.
			bool wasInSaveMode = (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added);

			// This is because we might be saving the same data but into
			// different SQL Azure instances (like when we began adding different
			// database directly for staging, etc) Verses regular SQL database and SQL 
			// Azure which are paired to the same database.
			List<AddressPointLink> additionalSaveGroups = new List<AddressPointLink>();

			if (this.lookForOtherTablesToSave)
			{
				// An empty list means no copies are made, but this row is still change-logged and
				// timed below.
				List<int> databaseGroups = SessionData.IfCommonSavetoOtherGroupNumbers("AddressPointLink", base.forceDatabaseGroup);
				foreach (int dbNum in databaseGroups)
				{
					// Only Modified and Added rows are mirrored. A deleted or unchanged row, such
					// as one built by Delete, adds no copies.
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						AddressPointLink otherDbEntity = new AddressPointLink();
						otherDbEntity.ForceDataBaseGroup(dbNum);

						// If the row is missing in the other group it is recreated there as a new
						// row with the same key, except for group 0, which gets no copy at all.
						if (!otherDbEntity.LoadByPrimaryKey(this.IdAddressPointLink))
						{
							if (dbNum != 0)
							{
								// Clone<T> leaves the key unset, so it is copied next. Auto
								// increment is switched off on this instance so the insert keeps
								// the same IdAddressPointLink instead of generating a new one.
								otherDbEntity = this.Clone<AddressPointLink>();

								otherDbEntity.IdAddressPointLink = this.IdAddressPointLink;
								otherDbEntity.Meta.Columns.FindByColumnName("IdAddressPointLink").IsAutoIncrement = false;
								otherDbEntity.ForceDataBaseGroup(dbNum);

								// Marked Added so the copy is inserted, not updated, in the group
								// where the row was missing.
								otherDbEntity.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
							}
							else
							{
								continue;
							}
						}

						otherDbEntity.lookForOtherTablesToSave = false;
						// Overwrites the loaded or cloned row's non-id columns with this row's
						// current values. The foreign keys are filled in from this row in the
						// final loop.
						this.Clone(otherDbEntity);

						additionalSaveGroups.Add(otherDbEntity);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// For a new row the key does not exist yet; it is given to this copy in
						// the final loop, after base.Save has produced it.
						AddressPointLink otherDbEntity = this.Clone<AddressPointLink>();
						otherDbEntity.ForceDataBaseGroup(dbNum);
						otherDbEntity.lookForOtherTablesToSave = false;

						additionalSaveGroups.Add(otherDbEntity);
					}
				}
			}
            else
            {
                // normal esEntity save path.
                base.Save();
                return;
            }

			// The timed span covers the primary save and the processing of change logs, but not
			// the saves to other groups.
			DateTime queryStart = System.DateTime.UtcNow;

			List<LoggingBase> changeLogsList = new List<LoggingBase>();

			// Must run before base.Save, while the row is still Modified and its original column
			// values are still there to compare against.
			this.LogChanges(changeLogsList);

			this.SetSearchText();

			// Save normal table
			base.Save();

			// Stays empty for new rows, since LogChanges records only Modified rows.
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			DateTime queryEnd = System.DateTime.UtcNow;
			// Row count is 1 because only this entity was written here; LastQuery supplies the SQL
			// text for the timing entry.
			LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Save, 1, this.Query.es.LastQuery);

			// Write to the other databases
			foreach (AddressPointLink entity in additionalSaveGroups)
			{
				// For a row that was new, every copy takes the key the database just assigned. For
				// example, if this insert produced 42, each copy is inserted with
				// IdAddressPointLink 42 and auto increment off.
				if (wasInSaveMode)
				{
					entity.IdAddressPointLink = this.IdAddressPointLink;
					entity.Meta.Columns.FindByColumnName("IdAddressPointLink").IsAutoIncrement = false;
				}
				// Clone skips every column starting with id, so both foreign keys are copied here
				// for each copy, Added or Modified alike.
				entity.IdAddressPoint = this.IdAddressPoint;
				entity.IdClient = this.IdClient;
				entity.Save();
			}
		}

		[System.Diagnostics.DebuggerNonUserCode]
		internal void SetSearchText()
		{
			if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added &&
				this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				return;
			}
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public string GetColumnType(string columnName)
		{
			// Maps each of the ten known column names to its .NET type name. Any other name,
			// including one in different case, returns an empty string.
			switch (columnName)
			{
				case "IdAddressPointLink":
					return "System.Int64";
				case "IdAddressPoint":
					return "System.Int64";
				case "ParentIdAddressPoint":
					return "System.Int64";
				case "AddressPointLinkStatus":
					return "System.Int32";
				case "AddressPointLinkCreatedType":
					return "System.Int32";
				case "AddressPointLinkCreatedIdUser":
					return "System.Int64";
				case "AddressPointLinkCreatedDate":
					return "System.DateTime";
				case "IdClient":
					return "System.Int64";
				case "AddressPointLinkType":
					return "System.Int32";
				case "AddressParentSetDate":
					return "System.DateTime";
				default:
					return "";
			}
		}

		/// <summary>
		/// Gather all changes for audit log later
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// Only Modified rows are audited; Added and Deleted rows produce no entries. Each
			// block compares the string form from str with Convert.ToString of the original value.
			// It adds an entry only when both are non-null and differ. For example, IdClient
			// changing from 5 to 7 gives one entry with old "5" and new "7". A column moving from
			// or to null is not logged.
			if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				Object originalValue = null;
				string newValue = null;

				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;

bool hiddenDataChange;

// The primary key IdAddressPointLink is not compared; the audited columns run from IdAddressPoint
// through AddressParentSetDate, and hiddenDataChange stays false for all of them.
string osIdAddressPoint = this.str.IdAddressPoint;

originalValue = this.GetOriginalColumnValue("IdAddressPoint");
newValue = osIdAddressPoint;

dataType = "System.Int64";
dataTypeExtraInfo = string.Empty;


hiddenDataChange = false; 
if (originalValue != null && newValue != null && Convert.ToString(originalValue) != newValue)
{
    
    AddChangeLog(Convert.ToString(originalValue), newValue, "IdAddressPoint", string.Empty, dataType, dataTypeExtraInfo, 
    string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange);
}

string osParentIdAddressPoint = this.str.ParentIdAddressPoint;

originalValue = this.GetOriginalColumnValue("ParentIdAddressPoint");
newValue = osParentIdAddressPoint;

dataType = "System.Int64";
dataTypeExtraInfo = string.Empty;


hiddenDataChange = false; 
if (originalValue != null && newValue != null && Convert.ToString(originalValue) != newValue)
{
    
    AddChangeLog(Convert.ToString(originalValue), newValue, "ParentIdAddressPoint", string.Empty, dataType, dataTypeExtraInfo, 
    string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange);
}

string osAddressPointLinkStatus = this.str.AddressPointLinkStatus;

originalValue = this.GetOriginalColumnValue("AddressPointLinkStatus");
newValue = osAddressPointLinkStatus;

dataType = "System.Int32";
dataTypeExtraInfo = string.Empty;


hiddenDataChange = false; 
if (originalValue != null && newValue != null && Convert.ToString(originalValue) != newValue)
{
    
    AddChangeLog(Convert.ToString(originalValue), newValue, "AddressPointLinkStatus", string.Empty, dataType, dataTypeExtraInfo, 
    string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange);
}

string osAddressPointLinkCreatedType = this.str.AddressPointLinkCreatedType;

originalValue = this.GetOriginalColumnValue("AddressPointLinkCreatedType");
newValue = osAddressPointLinkCreatedType;

dataType = "System.Int32";
dataTypeExtraInfo = string.Empty;


hiddenDataChange = false; 
if (originalValue != null && newValue != null && Convert.ToString(originalValue) != newValue)
{
    
    AddChangeLog(Convert.ToString(originalValue), newValue, "AddressPointLinkCreatedType", string.Empty, dataType, dataTypeExtraInfo, 
    string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange);
}

string osAddressPointLinkCreatedIdUser = this.str.AddressPointLinkCreatedIdUser;

originalValue = this.GetOriginalColumnValue("AddressPointLinkCreatedIdUser");
newValue = osAddressPointLinkCreatedIdUser;

dataType = "System.Int64";
dataTypeExtraInfo = string.Empty;


hiddenDataChange = false; 
if (originalValue != null && newValue != null && Convert.ToString(originalValue) != newValue)
{
    
    AddChangeLog(Convert.ToString(originalValue), newValue, "AddressPointLinkCreatedIdUser", string.Empty, dataType, dataTypeExtraInfo, 
    string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange);
}

string osAddressPointLinkCreatedDate = this.str.AddressPointLinkCreatedDate;

originalValue = this.GetOriginalColumnValue("AddressPointLinkCreatedDate");
newValue = osAddressPointLinkCreatedDate;

dataType = "System.DateTime";
dataTypeExtraInfo = string.Empty;


hiddenDataChange = false; 
if (originalValue != null && newValue != null && Convert.ToString(originalValue) != newValue)
{
    // Once a change is found, dates are logged as tick counts rather than formatted text. The
    // string test above still decides whether the date changed at all.
    if (originalValue is DateTime)
    {
        originalValue = ((DateTime)originalValue).Ticks.ToString();
        newValue = ((DateTime)this.AddressPointLinkCreatedDate).Ticks.ToString();
    }
    
    AddChangeLog(Convert.ToString(originalValue), newValue, "AddressPointLinkCreatedDate", string.Empty, dataType, dataTypeExtraInfo, 
    string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange);
}

string osIdClient = this.str.IdClient;

originalValue = this.GetOriginalColumnValue("IdClient");
newValue = osIdClient;

dataType = "System.Int64";
dataTypeExtraInfo = string.Empty;


hiddenDataChange = false; 
if (originalValue != null && newValue != null && Convert.ToString(originalValue) != newValue)
{
    
    AddChangeLog(Convert.ToString(originalValue), newValue, "IdClient", string.Empty, dataType, dataTypeExtraInfo, 
    string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange);
}

string osAddressPointLinkType = this.str.AddressPointLinkType;

originalValue = this.GetOriginalColumnValue("AddressPointLinkType");
newValue = osAddressPointLinkType;

dataType = "System.Int32";
dataTypeExtraInfo = string.Empty;


hiddenDataChange = false; 
if (originalValue != null && newValue != null && Convert.ToString(originalValue) != newValue)
{
    
    AddChangeLog(Convert.ToString(originalValue), newValue, "AddressPointLinkType", string.Empty, dataType, dataTypeExtraInfo, 
    string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange);
}

string osAddressParentSetDate = this.str.AddressParentSetDate;

originalValue = this.GetOriginalColumnValue("AddressParentSetDate");
newValue = osAddressParentSetDate;

dataType = "System.DateTime";
dataTypeExtraInfo = string.Empty;


hiddenDataChange = false; 
if (originalValue != null && newValue != null && Convert.ToString(originalValue) != newValue)
{
    if (originalValue is DateTime)
    {
        originalValue = ((DateTime)originalValue).Ticks.ToString();
        // Unlike the created date, a null current value is written here as "0" ticks.
        newValue = (this.AddressParentSetDate == null ? "0" : ((DateTime)this.AddressParentSetDate).Ticks.ToString());
    }
    
    AddChangeLog(Convert.ToString(originalValue), newValue, "AddressParentSetDate", string.Empty, dataType, dataTypeExtraInfo, 
    string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange);
}
			}
		}

		/// <summary>
		/// Add the log entry in the in-memory list to be processed later
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		private void AddChangeLog(string orginalValue, string currentValue, string columnName,
			string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName,
			string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			// Every entry is keyed by this row's IdAddressPointLink and the dataset name
			// AddressPointLink, with the column name as FieldName.
			changeLogsList.Add(new DataChangeLogger() { Id = this.IdAddressPointLink, DataSetname = "AddressPointLink", FieldName = columnName,
						OldValue = orginalValue, NewValue = currentValue, DataType = dataType,
						DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange});
		}

		[System.Diagnostics.DebuggerNonUserCode]
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				// Returns before any logger object is built when performance logging is switched
				// off.
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
				{
                    return;
				}

                queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("AddressPointLink", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				// do not remove try/catch or it will be hard to diagnose issues and future
				// bugs could lockdown agent without a way to find the problem.
			}
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public static void Delete(Int64 idAddressPointLink)
		{
			// Only the key is set, and nothing is loaded from the database. AcceptChanges makes
			// this an unchanged row, and MarkAsDeleted then turns it into a delete of that key.
			// The overridden Save runs, but a deleted row is neither Modified nor Added, so no
			// copies are deleted in other groups and no change log is written.
			AddressPointLink addressPointLink = new AddressPointLink();
			addressPointLink.IdAddressPointLink = idAddressPointLink;

			addressPointLink.AcceptChanges();
			addressPointLink.MarkAsDeleted();
			addressPointLink.Save();
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public static void Delete(Int64 idAddressPointLink, esSqlAccessType sqlAccessType)
		{
			// The same key-only delete, but the save goes through the Save overload that takes
			// sqlAccessType.
			AddressPointLink addressPointLink = new AddressPointLink();
			addressPointLink.IdAddressPointLink = idAddressPointLink;

			addressPointLink.AcceptChanges();
			addressPointLink.MarkAsDeleted();
			addressPointLink.Save(sqlAccessType);
		}

		#region Parent AddressPoint UpToAddressPointByIdAddressPoint

		[XmlIgnore]
		public AddressPoint UpToAddressPointByIdAddressPoint
		{
			get
			{
				// With lazy loading disabled, the getter returns null even when a parent was
				// assigned through the setter.
				if (base.es.IsLazyLoadDisabled) return null;

				if(this._UpToAddressPointByIdAddressPoint == null)
				{
                    // Nothing is loaded while the foreign key is null, and null is returned. Once
                    // a load runs, the new AddressPoint stays cached even if no row matched, so
                    // later reads return that empty object rather than null.
                    if (this.IdAddressPoint.HasValue)
                    {
                        this._UpToAddressPointByIdAddressPoint = new AddressPoint();
                        this._UpToAddressPointByIdAddressPoint.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, base.forceDatabaseGroup, "AddressPointLink", "CollLoad");
                        // Registered as a pre-save object so ApplyPreSaveKeys can copy its key
                        // onto this row at save time.
                        this.SetPreSave("UpToAddressPointByIdAddressPoint", this._UpToAddressPointByIdAddressPoint);
                        this._UpToAddressPointByIdAddressPoint.Query.Where(this._UpToAddressPointByIdAddressPoint.Query.IdAddressPoint == this.IdAddressPoint);
                        this._UpToAddressPointByIdAddressPoint.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, base.forceDatabaseGroup, "AddressPointLink", "CollLoad");
                        this._UpToAddressPointByIdAddressPoint.Query.Load();
                    }
				}

				return _UpToAddressPointByIdAddressPoint;
			}
			
			set
			{
				// The earlier parent is unregistered first, so a replaced parent no longer feeds
				// ApplyPreSaveKeys.
				this.RemovePreSave("UpToAddressPointByIdAddressPoint");
				

				if(value == null)
				{
					// Clearing the parent also clears the foreign key.
					this.IdAddressPoint = null;
                    this._UpToAddressPointByIdAddressPoint = null;
				}
				else
				{
					
					this.IdAddressPoint = value.IdAddressPoint;
					this._UpToAddressPointByIdAddressPoint = value;
					this.SetPreSave("UpToAddressPointByIdAddressPoint", this._UpToAddressPointByIdAddressPoint);
					
				}
				
			}
		}
		#endregion
		

		/// <summary>
		/// Called from SaveImpl. This provides a hook for 
		/// putting last minute extra parameters on this entity
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Skipped for deleted rows. For others, the attached parent's IdAddressPoint
			// overwrites this row's foreign key just before the write, taking whatever key the
			// parent holds at that moment.
			if (!this.es.IsDeleted)
			{
				// UpToAddressPointByIdAddressPoint
				if (this._UpToAddressPointByIdAddressPoint != null)
				{
					this.IdAddressPoint = this._UpToAddressPointByIdAddressPoint.IdAddressPoint;
				}
			}
		}
	}
}
