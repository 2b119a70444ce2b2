/*
 * Saves client contact rows through EntitySpaces, copies inserts and updates into other database
 * groups, records a change log entry for each changed column and times each save. The entity's
 * Save picks the connection for its group and asks SessionData which other groups share the table.
 * It queues a copy for each of those groups, logs column changes, saves itself and then saves the
 * copies. Each copy carries lookForOtherTablesToSave set to false, so it does not copy itself
 * onward again. The collection either hands off to each entity's Save when other groups exist or
 * does one batch save with the same logging, and the query class adds a join alias constructor and
 * XML string conversion.
 */
using System;
using System.Linq;
using DataAccess;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Entity built on the esClientContact base; it adds saving across database groups, change
	/// logging and a lazily loaded Suburbs parent to the base column access.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("ClientContact")]		
	public class ClientContact : esClientContact
	{
		/// <summary>
		/// True on entities the caller creates; Save sets it to false on every copy it queues for
		/// another group, so saving a copy goes straight to base.Save without logging or making
		/// further copies.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ClientContact()
		{

		}

		/// <summary>
		/// RootHidden makes the debugger list the base entries directly instead of under a Debug
		/// node.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		/// <summary>
		/// Returning ClientContact here lets base code that creates entities get this subclass,
		/// with its overridden Save and logging.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new ClientContact();
		}

		#region CloneMethods

		/// <summary>
		/// Builds a new T() and copies every current column whose lowercased name does not start
		/// with "id". For example, IdClientContact and IdClient are both left unset, while
		/// ClientContactIdSuburb is copied because its lowercased name starts with "client".
		/// Callers force the copy's database group afterwards.
		/// </summary>
		public override T Clone<T>()
		{
			T out_ = new T();
			var readCols = base.GetCurrentListOfColumns();
			foreach (var h in readCols)
			{
				//Auto and Read only cols
				if (!h.ToLower().StartsWith("id"))
				{
					var val = this.GetColumn(h);
					out_.SetColumn(h, val);
				}
			}
			return out_;
		}

		/// <summary>
		/// Copies the columns of this entity, except the id columns, into the given entity
		/// </summary>
		public void Clone(EntitySpaces.Core.esEntity@entity)
		{
			// Save calls this to overwrite a destination row it has loaded with this row's current
			// values, while the destination keeps its own key.
			var readCols = this.GetCurrentListOfColumns();
			foreach (var h in readCols)
			{
				//Auto and Read only cols
				if (!h.ToLower().StartsWith("id"))
				{
					var val = this.GetColumn(h);
					@entity.SetColumn(h, val);
				}
			}
		}

		#endregion

		/// <summary>
		/// Added and modified rows queue copies for each other group before saving themselves.
		/// Deleted rows match neither branch of the loop, so a delete runs only against this
		/// entity's own group.
		/// </summary>
		public override void Save()
		{
			// The connection name is worked out from forceDatabaseGroup at this point, so any
			// group must be forced before Save is called.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientContact", "Save");
			// Read before base.Save so the copy loop at the end still knows this save was an
			// insert after the row state has moved on.
			var isAdded = this.RowState == esDataRowState.Added;

			var copySaves = new List<ClientContact>();
			if (this.lookForOtherTablesToSave)
			{
				// An empty result skips the loop but still takes the logging path below; only a
				// false lookForOtherTablesToSave leads straight to base.Save.
				var destDataBaseNumbers = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ClientContact", this.forceDatabaseGroup);
				foreach (var destGroupNumber in destDataBaseNumbers)
				{
					if (this.RowState == esDataRowState.Modified)
					{
						//Look for the entity
						var t = new BusinessObjects.ClientContact();
						t.ForceDataBaseGroup(destGroupNumber);

						// A row missing from a non-zero destination group is rebuilt as an insert
						// carrying the same id, with auto-increment switched off so the database
						// keeps that id instead of generating one. In group 0 a missing row is
						// not rebuilt, and nothing is queued for that group.
						if (!t.LoadByPrimaryKey(this.IdClientContact))
						{
							if (destGroupNumber == 0)
							{
								continue;
							}
							t = this.Clone<BusinessObjects.ClientContact>();
							t.IdClientContact = this.IdClientContact;
							t.Meta.Columns.FindByColumnName("IdClientContact").IsAutoIncrement = false;
							t.ForceDataBaseGroup(destGroupNumber);
							t.RowState = esDataRowState.Added;
						}

						// Cleared so the copy's own Save takes the plain base.Save path. This
						// row's non-id values are then written over whatever the destination row
						// held.
						t.lookForOtherTablesToSave = false;
						this.Clone(t);
						copySaves.Add(t);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// The copy has no key yet because this row has not been inserted; the key
						// is filled in after base.Save below.
						var t = this.Clone<BusinessObjects.ClientContact>();
						t.ForceDataBaseGroup(destGroupNumber);
						t.lookForOtherTablesToSave = false;
						copySaves.Add(t);
					}
				}
			}
			else
			{
				base.Save();
				return;
			}


			// The timed span covers change logging and the search text step as well as the
			// database save itself.
			var startQuery = DateTime.UtcNow;
			var changeLogsList = new List<LoggingBase>();
			// Must run before base.Save, while the row is still Modified and
			// GetOriginalColumnValue can be compared against the new values.
			LogChanges(changeLogsList);
			this.SetSearchText();
			base.Save();

			if (changeLogsList.Count > 0)
			{
				// Change entries reach DataLog only after the save returns, so a save that throws
				// leaves nothing logged.
				DataLog.ProcessLog(changeLogsList);
			}
			var endQuery = DateTime.UtcNow;
			// Reports one row, together with the SQL text recorded as the last query on this
			// entity's Query.
			LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

			// Copies are saved only after this row's own save returns. An exception from one copy
			// leaves the copies after it unsaved.
			foreach (var j in copySaves)
			{
				if (isAdded)
				{
					// Example: if the insert above was given key 57, each queued copy gets
					// IdClientContact 57 with auto-increment off, so every group stores the row
					// under 57.
					j.IdClientContact = this.IdClientContact;
					j.Meta.Columns.FindByColumnName("IdClientContact").IsAutoIncrement = false;
				}

				j.Save();
			}
		}

		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added
				&& this.RowState != esDataRowState.Modified)
				return;


			var searchText = string.Empty;
		}

		/// <summary>
		/// Maps each of the seventeen column names to its .NET type name. A name that is unknown or
		/// cased differently falls through to an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdClientContact":
					return "System.Int64";
				case "IdClient":
					return "System.Int64";
				case "ClientContactType":
					return "System.Int32";
				case "ClientContactCreated":
					return "System.DateTime";
				case "ClientContactCreatedBy":
					return "System.Int64";
				case "ClientContactPhone":
					return "System.String";
				case "ClientContactFax":
					return "System.String";
				case "ClientContactWebsite":
					return "System.String";
				case "ClientContactEmail":
					return "System.String";
				case "ClientContactAddress1":
					return "System.String";
				case "ClientContactAddress2":
					return "System.String";
				case "ClientContactIdSuburb":
					return "System.Int64";
				case "ClientContactFacebook":
					return "System.String";
				case "ClientContactStatus":
					return "System.Int32";
				case "ClientContactName":
					return "System.String";
				case "IdAddressPoint":
					return "System.Int64";
				case "ClientContactPhone2":
					return "System.String";
			}

			return "";
		}

		/// <summary>
		/// Only Modified rows produce entries. For each of the sixteen columns other than
		/// IdClientContact, the original value is turned into a string with Convert.ToString and
		/// compared with the str accessor's string of the current value. Each difference adds one
		/// entry through AddChangeLog.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				object origCol = null;
				string col = null;
				string dataType = string.Empty;
				string datatypeExtraInfo = string.Empty;


				// A column is skipped when its original or current value is null, so a change from
				// null to a value, or back to null, adds no entry.
				origCol = this.GetOriginalColumnValue("IdClient");
				col = str.IdClient;
				dataType = "System.Int64";
				datatypeExtraInfo = string.Empty;

				if (origCol != null && col != null)
				{
					var oC = Convert.ToString(origCol);
					var cC = col;
					if (oC != cC)
					{
						var enumName = "";
						var hiddenDataChange = false;
						var lookupRefFormula = "";
						var lookupForeignKeyFormula = "";

						var extraInfo = "";

						var columnName = "IdClient";
						var overrideColumnName = "";

						AddChangeLog(oC, cC, columnName, overrideColumnName, dataType, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				origCol = this.GetOriginalColumnValue("ClientContactType");
				col = str.ClientContactType;
				dataType = "System.Int32";
				datatypeExtraInfo = string.Empty;

				if (origCol != null && col != null)
				{
					var oC = Convert.ToString(origCol);
					var cC = col;
					if (oC != cC)
					{
						var enumName = "";
						var hiddenDataChange = false;
						var lookupRefFormula = "";
						var lookupForeignKeyFormula = "";

						var extraInfo = "";

						var columnName = "ClientContactType";
						var overrideColumnName = "";

						AddChangeLog(oC, cC, columnName, overrideColumnName, dataType, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				origCol = this.GetOriginalColumnValue("ClientContactCreated");
				col = str.ClientContactCreated;
				dataType = "System.DateTime";
				datatypeExtraInfo = string.Empty;

				if (origCol != null && col != null)
				{
					var oC = Convert.ToString(origCol);
					var cC = col;
					if (oC != cC)
					{
						// DateTime values are rewritten as tick counts before logging, so the
						// entry holds two numeric strings instead of formatted text.
						if (origCol is DateTime)
						{
							var dVal = (DateTime)origCol;
							oC = dVal.Ticks.ToString();
							cC = this.ClientContactCreated.Ticks.ToString();
						}

						var enumName = "";
						var hiddenDataChange = false;
						var lookupRefFormula = "";
						var lookupForeignKeyFormula = "";

						var extraInfo = "";

						var columnName = "ClientContactCreated";
						var overrideColumnName = "";

						AddChangeLog(oC, cC, columnName, overrideColumnName, dataType, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				origCol = this.GetOriginalColumnValue("ClientContactCreatedBy");
				col = str.ClientContactCreatedBy;
				dataType = "System.Int64";
				datatypeExtraInfo = string.Empty;

				if (origCol != null && col != null)
				{
					var oC = Convert.ToString(origCol);
					var cC = col;
					if (oC != cC)
					{
						var enumName = "";
						var hiddenDataChange = false;
						var lookupRefFormula = "";
						var lookupForeignKeyFormula = "";

						var extraInfo = "";

						var columnName = "ClientContactCreatedBy";
						var overrideColumnName = "";

						AddChangeLog(oC, cC, columnName, overrideColumnName, dataType, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				origCol = this.GetOriginalColumnValue("ClientContactPhone");
				col = str.ClientContactPhone;
				dataType = "System.String";
				datatypeExtraInfo = string.Empty;

				if (origCol != null && col != null)
				{
					var oC = Convert.ToString(origCol);
					var cC = col;
					if (oC != cC)
					{
						var enumName = "";
						var hiddenDataChange = false;
						var lookupRefFormula = "";
						var lookupForeignKeyFormula = "";

						var extraInfo = "";

						var columnName = "ClientContactPhone";
						var overrideColumnName = "";

						AddChangeLog(oC, cC, columnName, overrideColumnName, dataType, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				origCol = this.GetOriginalColumnValue("ClientContactFax");
				col = str.ClientContactFax;
				dataType = "System.String";
				datatypeExtraInfo = string.Empty;

				if (origCol != null && col != null)
				{
					var oC = Convert.ToString(origCol);
					var cC = col;
					if (oC != cC)
					{
						var enumName = "";
						var hiddenDataChange = false;
						var lookupRefFormula = "";
						var lookupForeignKeyFormula = "";

						var extraInfo = "";

						var columnName = "ClientContactFax";
						var overrideColumnName = "";

						AddChangeLog(oC, cC, columnName, overrideColumnName, dataType, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				origCol = this.GetOriginalColumnValue("ClientContactWebsite");
				col = str.ClientContactWebsite;
				dataType = "System.String";
				datatypeExtraInfo = string.Empty;

				if (origCol != null && col != null)
				{
					var oC = Convert.ToString(origCol);
					var cC = col;
					if (oC != cC)
					{
						var enumName = "";
						var hiddenDataChange = false;
						var lookupRefFormula = "";
						var lookupForeignKeyFormula = "";

						var extraInfo = "";

						var columnName = "ClientContactWebsite";
						var overrideColumnName = "";

						AddChangeLog(oC, cC, columnName, overrideColumnName, dataType, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				origCol = this.GetOriginalColumnValue("ClientContactEmail");
				col = str.ClientContactEmail;
				dataType = "System.String";
				datatypeExtraInfo = string.Empty;

				if (origCol != null && col != null)
				{
					var oC = Convert.ToString(origCol);
					var cC = col;
					if (oC != cC)
					{
						var enumName = "";
						var hiddenDataChange = false;
						var lookupRefFormula = "";
						var lookupForeignKeyFormula = "";

						var extraInfo = "";

						var columnName = "ClientContactEmail";
						var overrideColumnName = "";

						AddChangeLog(oC, cC, columnName, overrideColumnName, dataType, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				origCol = this.GetOriginalColumnValue("ClientContactAddress1");
				col = str.ClientContactAddress1;
				dataType = "System.String";
				datatypeExtraInfo = string.Empty;

				if (origCol != null && col != null)
				{
					var oC = Convert.ToString(origCol);
					var cC = col;
					if (oC != cC)
					{
						var enumName = "";
						var hiddenDataChange = false;
						var lookupRefFormula = "";
						var lookupForeignKeyFormula = "";

						var extraInfo = "";

						var columnName = "ClientContactAddress1";
						var overrideColumnName = "";

						AddChangeLog(oC, cC, columnName, overrideColumnName, dataType, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				origCol = this.GetOriginalColumnValue("ClientContactAddress2");
				col = str.ClientContactAddress2;
				dataType = "System.String";
				datatypeExtraInfo = string.Empty;

				if (origCol != null && col != null)
				{
					var oC = Convert.ToString(origCol);
					var cC = col;
					if (oC != cC)
					{
						var enumName = "";
						var hiddenDataChange = false;
						var lookupRefFormula = "";
						var lookupForeignKeyFormula = "";

						var extraInfo = "";

						var columnName = "ClientContactAddress2";
						var overrideColumnName = "";

						AddChangeLog(oC, cC, columnName, overrideColumnName, dataType, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				origCol = this.GetOriginalColumnValue("ClientContactIdSuburb");
				col = str.ClientContactIdSuburb;
				dataType = "System.Int64";
				datatypeExtraInfo = string.Empty;

				if (origCol != null && col != null)
				{
					var oC = Convert.ToString(origCol);
					var cC = col;
					if (oC != cC)
					{
						var enumName = "";
						var hiddenDataChange = false;
						var lookupRefFormula = "";
						var lookupForeignKeyFormula = "";

						var extraInfo = "";

						var columnName = "ClientContactIdSuburb";
						var overrideColumnName = "";

						AddChangeLog(oC, cC, columnName, overrideColumnName, dataType, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				origCol = this.GetOriginalColumnValue("ClientContactFacebook");
				col = str.ClientContactFacebook;
				dataType = "System.String";
				datatypeExtraInfo = string.Empty;

				if (origCol != null && col != null)
				{
					var oC = Convert.ToString(origCol);
					var cC = col;
					if (oC != cC)
					{
						var enumName = "";
						var hiddenDataChange = false;
						var lookupRefFormula = "";
						var lookupForeignKeyFormula = "";

						var extraInfo = "";

						var columnName = "ClientContactFacebook";
						var overrideColumnName = "";

						AddChangeLog(oC, cC, columnName, overrideColumnName, dataType, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				origCol = this.GetOriginalColumnValue("ClientContactStatus");
				col = str.ClientContactStatus;
				dataType = "System.Int32";
				datatypeExtraInfo = string.Empty;

				if (origCol != null && col != null)
				{
					var oC = Convert.ToString(origCol);
					var cC = col;
					if (oC != cC)
					{
						var enumName = "";
						var hiddenDataChange = false;
						var lookupRefFormula = "";
						var lookupForeignKeyFormula = "";

						var extraInfo = "";

						var columnName = "ClientContactStatus";
						var overrideColumnName = "";

						AddChangeLog(oC, cC, columnName, overrideColumnName, dataType, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				origCol = this.GetOriginalColumnValue("ClientContactName");
				col = str.ClientContactName;
				dataType = "System.String";
				datatypeExtraInfo = string.Empty;

				if (origCol != null && col != null)
				{
					var oC = Convert.ToString(origCol);
					var cC = col;
					if (oC != cC)
					{
						var enumName = "";
						var hiddenDataChange = false;
						var lookupRefFormula = "";
						var lookupForeignKeyFormula = "";

						var extraInfo = "";

						var columnName = "ClientContactName";
						var overrideColumnName = "";

						AddChangeLog(oC, cC, columnName, overrideColumnName, dataType, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				origCol = this.GetOriginalColumnValue("IdAddressPoint");
				col = str.IdAddressPoint;
				dataType = "System.Int64";
				datatypeExtraInfo = string.Empty;

				if (origCol != null && col != null)
				{
					var oC = Convert.ToString(origCol);
					var cC = col;
					if (oC != cC)
					{
						var enumName = "";
						var hiddenDataChange = false;
						var lookupRefFormula = "";
						var lookupForeignKeyFormula = "";

						var extraInfo = "";

						var columnName = "IdAddressPoint";
						var overrideColumnName = "";

						AddChangeLog(oC, cC, columnName, overrideColumnName, dataType, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				origCol = this.GetOriginalColumnValue("ClientContactPhone2");
				col = str.ClientContactPhone2;
				dataType = "System.String";
				datatypeExtraInfo = string.Empty;

				if (origCol != null && col != null)
				{
					var oC = Convert.ToString(origCol);
					var cC = col;
					if (oC != cC)
					{
						var enumName = "";
						var hiddenDataChange = false;
						var lookupRefFormula = "";
						var lookupForeignKeyFormula = "";

						var extraInfo = "";

						var columnName = "ClientContactPhone2";
						var overrideColumnName = "";

						AddChangeLog(oC, cC, columnName, overrideColumnName, dataType, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

			}
		}

		/// <summary>
		/// Builds one DataChangeLogger keyed by IdClientContact and the "ClientContact" dataset
		/// name and appends it to the caller's list. Nothing is written until the caller passes the
		/// list to DataLog.ProcessLog.
		/// </summary>
		private void AddChangeLog(String orginalValue, String currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger
			{
				Id = this.IdClientContact,
				DataSetname = "ClientContact",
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
		/// The entity and the collection saves both call this. It returns at once when performance
		/// logging is off, and the bare catch swallows any exception, so a logging failure does not
		/// reach the save that called it.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount,
			string queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}

				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("ClientContact", startQuery,
					endQuery, queryStr, rowCount, queryType));
			}
			catch
			{ } //let it fail silently

		}

		#region Static Quick Access Methods
		/// <summary>
		/// AcceptChanges takes the key-only entity out of the Added state, so MarkAsDeleted turns
		/// it into a delete of the stored row with that key. The overridden Save queues no copies
		/// for a deleted row, so only this entity's group is affected.
		/// </summary>
		public static void Delete(Int64 idClientContact)
		{
			var entity = new ClientContact();
			entity.IdClientContact = idClientContact;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same key-only delete, but the access type is passed to the base Save overload that takes
		/// it.
		/// </summary>
		public static void Delete(Int64 idClientContact, esSqlAccessType sqlAccessType)
		{
			var entity = new ClientContact();
			entity.IdClientContact = idClientContact;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion


		#region Foreign Key Table Properties

        /// <summary>
        /// Loads the parent Suburbs row on first read and caches it. When ClientContactIdSuburb is
        /// null nothing is loaded: the getter returns null and checks again on the next read. While
        /// lazy loading is disabled it returns null every time.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public BusinessObjects.Suburbs UpToSuburbsByClientContactIdSuburb
        {
            get
            {
                if (this.es.IsLazyLoadDisabled) return null;

                if(_UpToSuburbsByClientContactIdSuburb == null)
                {
                     if (this.ClientContactIdSuburb != null) 
                     {
	                    _UpToSuburbsByClientContactIdSuburb = new BusinessObjects.Suburbs();
						// Both the entity and its query get a connection name for this contact's
						// group, so the parent is read from the same database group as the
						// contact.
						_UpToSuburbsByClientContactIdSuburb.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientContact", "CollLoad");

						// Registers the parent for the pre-save step, so ApplyPreSaveKeys copies
						// its IdSuburb back into ClientContactIdSuburb when this row is saved.
						this.SetPreSave("UpToSuburbsByClientContactIdSuburb", _UpToSuburbsByClientContactIdSuburb);
						_UpToSuburbsByClientContactIdSuburb.Query.Where(_UpToSuburbsByClientContactIdSuburb.Query.IdSuburb == this.ClientContactIdSuburb);
						_UpToSuburbsByClientContactIdSuburb.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientContact", "CollLoad");
						_UpToSuburbsByClientContactIdSuburb.Query.Load(); 
                    }
                }
                
                return _UpToSuburbsByClientContactIdSuburb;
            }
            
            set
            {
                // The old registration is removed first, so a parent assigned earlier cannot
                // overwrite the key set below.
                this.RemovePreSave("UpToSuburbsByClientContactIdSuburb");
                

				// Assigning null clears both the foreign key and the cache. Any other value copies
				// its IdSuburb at once and is registered again.
				if(value == null)
				{
					this.ClientContactIdSuburb = null;
					_UpToSuburbsByClientContactIdSuburb = null;
				}
				else
				{
					this.ClientContactIdSuburb = value.IdSuburb;
					_UpToSuburbsByClientContactIdSuburb = value;
					this.SetPreSave("UpToSuburbsByClientContactIdSuburb", _UpToSuburbsByClientContactIdSuburb);
				}
                
            }
        }
		#endregion

		/// <summary>
		/// Skipped for deleted rows. Otherwise the foreign key is refreshed from the cached Suburbs
		/// entity, so an IdSuburb that entity gained after it was assigned here is picked up.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted)
			{
                //setup UpToSuburbsByClientContactIdSuburb
				if(_UpToSuburbsByClientContactIdSuburb != null)
				{
       				this.ClientContactIdSuburb = _UpToSuburbsByClientContactIdSuburb.IdSuburb;
 				}
			}
		}
	}



	/// <summary>
	/// Collection counterpart whose Save chooses between saving each entity on its own and one
	/// batch save.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("ClientContactCollection")]
	public class ClientContactCollection : esClientContactCollection, IEnumerable<ClientContact>
	{
		public ClientContactCollection()
		{

		}

		/// <summary>
		/// Searches only the rows already loaded into memory. SingleOrDefault returns null when
		/// none match and throws if two loaded rows share the key.
		/// </summary>
		public ClientContact FindByPrimaryKey(Int64 idClientContact)
		{
			return this.SingleOrDefault(e => e.IdClientContact == idClientContact);
		}

		/// <summary>
		/// Loads from raw SQL text, passed to EntitySpaces as given.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);		
		}

		/// <summary>
		/// When any other group shares the table, each entity is saved on its own with the
		/// collection's group forced on it, so each does its own copying, logging and timing.
		/// Otherwise changes are logged for all rows, the rows go out in one base.Save, and one
		/// performance entry counts every row in the collection, changed or not.
		/// </summary>
		public override void Save()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientContact", "Save");

			var destDataBaseNumbers = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ClientContact", this.forceDatabaseGroup);
			if (destDataBaseNumbers.Count > 0)
			{
				// An exception from one entity stops the loop, leaving the earlier entities saved
				// and the later ones untouched.
				foreach (var t in this)
				{
					t.ForceDataBaseGroup(this.forceDatabaseGroup);
					t.Save();
				}
			}
			else
			{
				var startQuery = DateTime.UtcNow;
				var changeLogsList = new List<LoggingBase>();
				foreach (var t in this)
				{
					// Logging happens before base.Save for the same reason as in the entity: the
					// comparison needs the Modified state and the original values.
					t.LogChanges(changeLogsList);
					t.SetSearchText();
				}

				base.Save();
				if (changeLogsList.Count > 0)
				{
					DataLog.ProcessLog(changeLogsList);
				}

				var endQuery = DateTime.UtcNow;
				// This path writes one performance entry for the whole batch, while the per-entity
				// path above leaves timing to each entity's own Save.
				ClientContact.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
			}
		}

	}



	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ClientContactQuery : esClientContactQuery
	{
		public ClientContactQuery()
		{

		}

		/// <summary>
		/// The alias names this query when it is joined into another query.
		/// </summary>
		public ClientContactQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ClientContactQuery";
		}

		#region Serialize/Deserialize

		/// <summary>
		/// Serializes the object into a string.
		/// </summary>
		public static explicit operator string(ClientContactQuery query)
		{
			// This operator and the one below turn a query into XML and back, so a query can be
			// built in one place, passed on as a string and rebuilt as a ClientContactQuery.
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Deserializes the string into an object.		
		/// </summary>
		public static explicit operator ClientContactQuery(string query)
		{
			return (ClientContactQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ClientContactQuery));
		}

		#endregion
	}
}
