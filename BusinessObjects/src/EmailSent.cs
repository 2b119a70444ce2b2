/*
 * Entity for one sent-email row that adds saving of copies to other database groups, field-level
 * change logging and lazy navigation to related rows. Save chooses a connection, prepares one copy
 * of the row for each extra group from IfCommonSavetoOtherGroupNumbers, saves this row with change
 * and timing logs, and then saves the copies with the key it received. Copies have
 * lookForOtherTablesToSave set to false, so their own Save goes straight to base.Save. The
 * navigation properties cache loaded parents and children and register them with SetPreSave and
 * SetPostSave, and ApplyPreSaveKeys and ApplyPostSaveKeys pass keys between them around a save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable, XmlType("EmailSent"), DebuggerDisplay("Data = {Debug}")]
	public class EmailSent : esEmailSent
	{
		/// <summary>
		/// Cache behind EmailSentLogCollectionByIdEmailSent; it stays null until that property is
		/// first read and is reset to null when null is assigned to the property.
		/// </summary>
		EmailSentLogCollection _EmailSentLogCollectionByIdEmailSent;
		/// <summary>
		/// True on entities built by callers; Save sets it to false on its per-group copies so that
		/// saving a copy does not look for further groups and fan out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public EmailSent()
		{
		}


		/// <summary>
		/// RootHidden makes the debugger list the base entries directly, and the DebuggerDisplay on
		/// the class reads this same property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		/// <summary>
		/// Lets the framework create rows of this subclass, so rows it builds get the overrides in
		/// this class.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new EmailSent();
		}

		/// <summary>
		/// Clones the current row to another type of row.
		/// </summary>
		/// <typeparam name="T">Type you want to clone to</typeparam>
		public override T Clone<T>()
		{
			// Any column whose name starts with "id", in any case, is skipped. That leaves
			// IdEmailSent and the foreign keys IdClient, IdFileLocation and IdClientEmailSmtpMap
			// unset on the new row; for example, EmailSentTo is copied but IdClient is not.
			var newRecord = new T();
			List<string> aList = this.GetCurrentListOfColumns();

			foreach (var columnName in aList)
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(columnName);
					newRecord.SetColumn(columnName, value);
				}
			}

			return newRecord;
		}

		/// <summary>
		/// The assumption is the entity passed in should have all the same columns or less than the current record
		/// IDs are excluded from the clone column list
		/// </summary>
		public void Clone(esEntity entity)
		{
			// Uses the same column filter as Clone<T> but writes into an existing entity; Save
			// uses it to overwrite a copy loaded from another group with this row's current non-id
			// values.
			List<string> aList = this.GetCurrentListOfColumns();

			foreach (var columnName in aList)
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(columnName);
					entity.SetColumn(columnName, value);
				}
			}
		}


		#region any save overrides
		/// <summary>
		/// Copies are prepared before base.Save, while RowState still tells whether the row is new
		/// or changed. They are saved after it, so they can take the key the database just
		/// assigned. Only Added and Modified rows produce copies, so a Deleted row is removed only
		/// through the connection chosen on the next line.
		/// </summary>
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EmailSent", "Save");

			// Captured before base.Save accepts the row's changes. When true, the key comes from
			// the database and must be pushed into the copies afterwards.
			bool pKeyAutoIncermented = this.RowState == esDataRowState.Added; //If Key is not yet set prior to commiting data.

			List<EmailSent> records = new List<EmailSent>();
			if (this.lookForOtherTablesToSave == true)
			{
				// Each group number adds at most one copy to records; when no group is returned,
				// only the primary save and its logging below run.
				foreach (int groupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("EmailSent", forceDatabaseGroup))
				{
					// For a changed row, the copy must update the row with the same key in that
					// group, so it is loaded there first.
					if (this.RowState == esDataRowState.Modified)
					{
						var data = new EmailSent();
						data.ForceDataBaseGroup(groupNumber);
						if (!data.LoadByPrimaryKey(this.IdEmailSent)) //If record doesn't exist create a new modified record
						{
							if (groupNumber != 0) //never create the 0 (Master Record); that should already exist.
							{
								// Inserts the missing row into this group under the same key.
								// Clone<T> skips id columns, so the key is set by hand, and
								// auto-increment is turned off so the insert keeps that key
								// instead of receiving a new one.
								data = this.Clone<EmailSent>();
								data.IdEmailSent = this.IdEmailSent;
								data.Meta.Columns.FindByColumnName("IdEmailSent").IsAutoIncrement = false;
								data.ForceDataBaseGroup(groupNumber);
								data.RowState = esDataRowState.Added;
							}
						}

						// Whether loaded or newly built, the copy receives this row's current
						// non-id values and is marked so that its own Save goes straight to
						// base.Save.
						data.lookForOtherTablesToSave = false;
						this.Clone(data);
						records.Add(data);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// A new row is copied, except for its id columns, once per group; its key
						// is unknown until base.Save below, so it is filled in afterwards.
						EmailSent data = this.Clone<EmailSent>();
						data.ForceDataBaseGroup(groupNumber);
						data.lookForOtherTablesToSave = false;
						records.Add(data);
					}
				}
			}
			else
			{
				// This is the path the copies take: a plain save, with no change log, no
				// performance log and no further copies.
				base.Save();
				return;
			}

			DateTime startQuery = DateTime.UtcNow; //Log performance
			var changeLogs = new List<LoggingBase>();
			// LogChanges records only while RowState is Modified, so it must run before base.Save.
			LogChanges(changeLogs);
			SetSearchText();

			base.Save();

			if (changeLogs.Count > 0)
			{
				DataLog.ProcessLog(changeLogs);
			}

			DateTime endQuery = DateTime.UtcNow; //Log performance
			// The row count here is always 1, whereas the collection Save passes its Count.
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, ((EmailSentQuery)this.Query).es.LastQuery);

			// Copies are saved after this row so that a database-assigned key exists. For example,
			// a new row saved here as key 42 gives each copy IdEmailSent 42 with auto-increment
			// off, so every group stores the same key.
			foreach (var record in records)
			{
				if (pKeyAutoIncermented)
				{
					record.IdEmailSent = this.IdEmailSent;
					record.Meta.Columns.FindByColumnName("IdEmailSent").IsAutoIncrement = false;
				}
				record.Save();
			}
		}
		#endregion

		#region any logging utilities
		internal void SetSearchText()
		{
			if (this.RowState == esDataRowState.Modified || this.RowState == esDataRowState.Added)
			{
			}
		}

		/// <summary>
		/// Maps each column name to the .NET type name that LogChanges records for it; for example,
		/// "EmailSentStatus" gives "System.Int32". Any other name, including one in a different
		/// case, gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdEmailSent": return "System.Int64";
				case "IdClient": return "System.Int64";
				case "EmailSentStatus": return "System.Int32";
				case "EmailSentCreatedDate": return "System.DateTime";
				case "EmailSentCreatedIdUser": return "System.Int64";
				case "IdFileLocation": return "System.Int64";
				case "EmailSentBody": return "System.String";
				case "EmailSentTo": return "System.String";
				case "EmailSentSubject": return "System.String";
				case "IdClientEmailSmtpMap": return "System.Int64";
				case "EmailSystemSmtpAccounts": return "System.Int32";
				default: return "";
			}
		}

		/// <summary>
		/// Appends one DataChangeLogger per changed column, and only for a Modified row; Added and
		/// Deleted rows add nothing. Each of the nine non-key columns is compared as text: the
		/// original value through Convert.ToString against the str accessor's current text. An
		/// entry needs both sides to be non-null and different, so setting a column to or from null
		/// is not logged. Example: IdClient changed from 5 to 7 yields OldValue "5", NewValue "7"
		/// and DataType "System.Int64".
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				object orginalValue = null;
				string currentValue = null;

				string datatype = string.Empty;
				string datatypeExtraInfo = string.Empty;

				orginalValue = this.GetOriginalColumnValue("IdClient");
				currentValue = str.IdClient;
				datatype = "System.Int64";
				datatypeExtraInfo = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueStr = Convert.ToString(orginalValue);
					bool isThisAHiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "IdClient";
					string overrideColumnName = "";
					AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, datatype, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isThisAHiddenDataChange);
				}



				orginalValue = this.GetOriginalColumnValue("EmailSentStatus");
				currentValue = str.EmailSentStatus;
				datatype = "System.Int32";
				datatypeExtraInfo = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueStr = Convert.ToString(orginalValue);
					bool isThisAHiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "EmailSentStatus";
					string overrideColumnName = "";
					AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, datatype, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isThisAHiddenDataChange);
				}



				orginalValue = this.GetOriginalColumnValue("EmailSentCreatedDate");
				currentValue = str.EmailSentCreatedDate;
				datatype = "System.DateTime";
				datatypeExtraInfo = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueStr = Convert.ToString(orginalValue);
					// Once a date change is detected, both sides are stored as Ticks strings
					// rather than formatted text; currentValue is overwritten here but is
					// reassigned before the next column.
					if (orginalValue is DateTime)
					{
						var value = (DateTime)orginalValue;
						orginalValueStr = value.Ticks.ToString();
						currentValue = EmailSentCreatedDate.Ticks.ToString();
					}
					bool isThisAHiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "EmailSentCreatedDate";
					string overrideColumnName = "";
					AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, datatype, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isThisAHiddenDataChange);
				}



				orginalValue = this.GetOriginalColumnValue("EmailSentCreatedIdUser");
				currentValue = str.EmailSentCreatedIdUser;
				datatype = "System.Int64";
				datatypeExtraInfo = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueStr = Convert.ToString(orginalValue);
					bool isThisAHiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "EmailSentCreatedIdUser";
					string overrideColumnName = "";
					AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, datatype, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isThisAHiddenDataChange);
				}



				orginalValue = this.GetOriginalColumnValue("IdFileLocation");
				currentValue = str.IdFileLocation;
				datatype = "System.Int64";
				datatypeExtraInfo = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueStr = Convert.ToString(orginalValue);
					bool isThisAHiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "IdFileLocation";
					string overrideColumnName = "";
					AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, datatype, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isThisAHiddenDataChange);
				}



				orginalValue = this.GetOriginalColumnValue("EmailSentBody");
				currentValue = str.EmailSentBody;
				datatype = "System.String";
				datatypeExtraInfo = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueStr = Convert.ToString(orginalValue);
					bool isThisAHiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "EmailSentBody";
					string overrideColumnName = "";
					AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, datatype, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isThisAHiddenDataChange);
				}



				orginalValue = this.GetOriginalColumnValue("EmailSentTo");
				currentValue = str.EmailSentTo;
				datatype = "System.String";
				datatypeExtraInfo = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueStr = Convert.ToString(orginalValue);
					bool isThisAHiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "EmailSentTo";
					string overrideColumnName = "";
					AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, datatype, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isThisAHiddenDataChange);
				}



				orginalValue = this.GetOriginalColumnValue("EmailSentSubject");
				currentValue = str.EmailSentSubject;
				datatype = "System.String";
				datatypeExtraInfo = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueStr = Convert.ToString(orginalValue);
					bool isThisAHiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "EmailSentSubject";
					string overrideColumnName = "";
					AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, datatype, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isThisAHiddenDataChange);
				}



				orginalValue = this.GetOriginalColumnValue("IdClientEmailSmtpMap");
				currentValue = str.IdClientEmailSmtpMap;
				datatype = "System.Int64";
				datatypeExtraInfo = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueStr = Convert.ToString(orginalValue);
					bool isThisAHiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "IdClientEmailSmtpMap";
					string overrideColumnName = "";
					AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, datatype, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isThisAHiddenDataChange);
				}



				orginalValue = this.GetOriginalColumnValue("EmailSystemSmtpAccounts");
				currentValue = str.EmailSystemSmtpAccounts;
				datatype = "System.Int32";
				datatypeExtraInfo = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueStr = Convert.ToString(orginalValue);
					bool isThisAHiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string columnName = "EmailSystemSmtpAccounts";
					string overrideColumnName = "";
					AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, datatype, datatypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isThisAHiddenDataChange);
				}
			}
		}

		/// <summary>
		/// Builds one log entry keyed by IdEmailSent with dataset name "EmailSent".
		/// overrideColumnName becomes DisplayFieldName, and DataTypeExtraInfo comes from extraInfo.
		/// Entries are only queued here; Save passes them to DataLog.ProcessLog after base.Save
		/// returns.
		/// </summary>
		void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			var newRecord = new DataChangeLogger();
			newRecord.Id = this.IdEmailSent;
			newRecord.DataSetname = "EmailSent";
			newRecord.FieldName = columnName;
			newRecord.OldValue = orginalValue;
			newRecord.NewValue = currentValue;
			newRecord.DataType = dataType;
			newRecord.DisplayFieldName = overrideColumnName;
			newRecord.EnumName = enumName;
			newRecord.LookupRefFormula = lookupRefFormula;
			newRecord.LookupForeignKeyFormula = lookupForeignKeyFormula;
			newRecord.DataTypeExtraInfo = extraInfo;
			newRecord.HiddenDataChange = hiddenDataChange;

			changeLogsList.Add(newRecord);
		}

		/// <summary>
		/// Static so that collection saves can reuse it with their own row count. It returns at
		/// once when the performance logger is disabled, and every exception inside is swallowed,
		/// so timing problems never make a save fail.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;

				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				var performanceLog = new DatabasePerformanceLogger("EmailSent",
																 startQuery,
																 endQuery,
																 queryStr,
																 rowCount,
																 queryType);
				DataLog.ProcessLog(performanceLog);
			}
			catch
			{
			}
		}
		#endregion

		#region any delete overrides
		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges makes the key-only entity count as
		/// an existing unchanged row, so MarkAsDeleted followed by Save issues a delete. It goes
		/// through the Save override above, which makes no group copies for a Deleted row.
		/// </summary>
		public static void Delete(long idEmailSent)
		{
			var entity = new EmailSent();
			entity.IdEmailSent = idEmailSent;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same as the overload above, but it ends with the Save overload that takes sqlAccessType
		/// instead of the parameterless override in this class.
		/// </summary>
		public static void Delete(long idEmailSent, esSqlAccessType sqlAccessType)
		{
			var entity = new EmailSent();
			entity.IdEmailSent = idEmailSent;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion

		#region Prefetch
		/// <summary>
		/// Describes the zero-to-many link from this row to its EmailSentLog rows over IdEmailSent
		/// for use in a prefetch; every read builds a new map.
		/// </summary>
		static public esPrefetchMap Prefetch_EmailSentLogCollectionByIdEmailSent
		{
			get
			{
				var data = new esPrefetchMap();
				data.PrefetchDelegate = new esPrefetchDelegate(EmailSentLogCollectionByIdEmailSent_Delegate);
				data.PropertyName = "EmailSentLogCollectionByIdEmailSent";
				data.MyColumnName = "IdEmailSent";
				data.ParentColumnName = "IdEmailSent";
				data.IsMultiPartKey = false;
				return data;
			}
		}

		/// <summary>
		/// Adds one step to a prefetch join chain. The query held in data.You, or a new aliased
		/// EmailSentLogQuery when none is held, is joined to a new EmailSentQuery on IdEmailSent.
		/// The first call makes that query the Root, and setting data.You to the new query lets the
		/// next step join from it.
		/// </summary>
		static private void EmailSentLogCollectionByIdEmailSent_Delegate(esPrefetchParameters data)
		{
			var coll = new EmailSentQuery(data.NextAlias());
			var parent = data.You != null ? data.You as EmailSentLogQuery : new EmailSentLogQuery(data.NextAlias());
			if (data.Root == null)
			{
				data.Root = parent;
			}
			data.Root.InnerJoin(coll).On(coll.IdEmailSent == parent.IdEmailSent);
			data.You = coll;
		}
		#endregion

		#region EmailSentLogCollectionByIdEmailSent - Zero To Many
		/// <summary>
		/// Child EmailSentLog rows, created and loaded on first read and then cached. The
		/// collection is registered with SetPostSave so it is saved after this row, when
		/// ApplyPostSaveKeys can give new children this row's key. With lazy loading disabled, the
		/// collection is returned empty but can still take new rows.
		/// </summary>
		[XmlIgnore]
		public EmailSentLogCollection EmailSentLogCollectionByIdEmailSent
		{
			get
			{
				if (_EmailSentLogCollectionByIdEmailSent == null)
				{
					_EmailSentLogCollectionByIdEmailSent = new EmailSentLogCollection();
					_EmailSentLogCollectionByIdEmailSent.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EmailSent", "CollLoad");
					this.SetPostSave("EmailSentLogCollectionByIdEmailSent", _EmailSentLogCollectionByIdEmailSent);
					// attempting to force the collection to have a connection to query the database
					_EmailSentLogCollectionByIdEmailSent.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EmailSent", "CollLoad");
					if (!es.IsLazyLoadDisabled)
					{
						_EmailSentLogCollectionByIdEmailSent.Query.Where(_EmailSentLogCollectionByIdEmailSent.Query.IdEmailSent == this.IdEmailSent);
						_EmailSentLogCollectionByIdEmailSent.Query.Load();
					}
					_EmailSentLogCollectionByIdEmailSent.fks.Add("IdEmailSent", this.IdEmailSent);
				}
				return _EmailSentLogCollectionByIdEmailSent;
			}
			
			set
			{
				// Only null may be assigned, and any other value throws. Null drops the cached
				// collection and its post-save registration, so the next read builds and loads a
				// fresh one.
				if (value != null) throw new Exception("'value' Must be null");
				if (_EmailSentLogCollectionByIdEmailSent != null)
				{
					this.RemovePostSave("EmailSentLogCollectionByIdEmailSent");
					_EmailSentLogCollectionByIdEmailSent = null;
					
				}
			} 
		}
		#endregion

		#region UpToClientByIdClient - Many To One

		/// <summary>
		/// Parent Client found through IdClient. Returns null whenever lazy loading is disabled,
		/// even if a Client was assigned through the setter, and also while IdClient has no value.
		/// A null result is not cached, so a later read tries again. A loaded Client is registered
		/// with SetPreSave so it is saved before this row.
		/// </summary>
		[XmlIgnore]
		public Client UpToClientByIdClient
		{
			get
			{
				if (es.IsLazyLoadDisabled) return null;
			
				if (_UpToClientByIdClient == null)
				{
					if(this.IdClient.HasValue)
					{
						_UpToClientByIdClient = new Client();
						_UpToClientByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EmailSent", "CollLoad");
						this.SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
						_UpToClientByIdClient.Query.Where(_UpToClientByIdClient.Query.IdClient == this.IdClient);

						// attempting to force the collection to have a connection to query the database
						_UpToClientByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EmailSent", "CollLoad");
						_UpToClientByIdClient.Query.Load();
					}
				}
			
				return _UpToClientByIdClient;
			}
			
			set
			{
				// Any earlier pre-save registration is dropped first. Null clears both IdClient
				// and the cache. A Client sets IdClient from its key and is saved before this row,
				// when ApplyPreSaveKeys copies its key again in case that parent was new.
				this.RemovePreSave("UpToClientByIdClient");
				

				if (value == null)
				{
					this.IdClient = null;
					_UpToClientByIdClient = null;
				}
				else
				{
					this.IdClient = value.IdClient;
					_UpToClientByIdClient = value;
					this.SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
				}
				
			}
		}
		#endregion
		#region UpToClientEmailSmtpMapByIdClientEmailSmtpMap - Many To One

		/// <summary>
		/// Follows the same pattern as UpToClientByIdClient, keyed by IdClientEmailSmtpMap; returns
		/// null when lazy loading is disabled or the key has no value.
		/// </summary>
		[XmlIgnore]
		public ClientEmailSmtpMap UpToClientEmailSmtpMapByIdClientEmailSmtpMap
		{
			get
			{
				if (es.IsLazyLoadDisabled) return null;
			
				if (_UpToClientEmailSmtpMapByIdClientEmailSmtpMap == null)
				{
					if(this.IdClientEmailSmtpMap.HasValue)
					{
						_UpToClientEmailSmtpMapByIdClientEmailSmtpMap = new ClientEmailSmtpMap();
						_UpToClientEmailSmtpMapByIdClientEmailSmtpMap.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EmailSent", "CollLoad");
						this.SetPreSave("UpToClientEmailSmtpMapByIdClientEmailSmtpMap", _UpToClientEmailSmtpMapByIdClientEmailSmtpMap);
						_UpToClientEmailSmtpMapByIdClientEmailSmtpMap.Query.Where(_UpToClientEmailSmtpMapByIdClientEmailSmtpMap.Query.IdClientEmailSmtpMap == this.IdClientEmailSmtpMap);

						// attempting to force the collection to have a connection to query the database
						_UpToClientEmailSmtpMapByIdClientEmailSmtpMap.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EmailSent", "CollLoad");
						_UpToClientEmailSmtpMapByIdClientEmailSmtpMap.Query.Load();
					}
				}
			
				return _UpToClientEmailSmtpMapByIdClientEmailSmtpMap;
			}
			
			set
			{
				this.RemovePreSave("UpToClientEmailSmtpMapByIdClientEmailSmtpMap");
				

				if (value == null)
				{
					this.IdClientEmailSmtpMap = null;
					_UpToClientEmailSmtpMapByIdClientEmailSmtpMap = null;
				}
				else
				{
					this.IdClientEmailSmtpMap = value.IdClientEmailSmtpMap;
					_UpToClientEmailSmtpMapByIdClientEmailSmtpMap = value;
					this.SetPreSave("UpToClientEmailSmtpMapByIdClientEmailSmtpMap", _UpToClientEmailSmtpMapByIdClientEmailSmtpMap);
				}
				
			}
		}
		#endregion
		#region UpToFileLocationByIdFileLocation - Many To One

		/// <summary>
		/// Follows the same pattern, keyed by IdFileLocation; returns null when lazy loading is
		/// disabled or IdFileLocation has no value.
		/// </summary>
		[XmlIgnore]
		public FileLocation UpToFileLocationByIdFileLocation
		{
			get
			{
				if (es.IsLazyLoadDisabled) return null;
			
				if (_UpToFileLocationByIdFileLocation == null)
				{
					if(this.IdFileLocation.HasValue)
					{
						_UpToFileLocationByIdFileLocation = new FileLocation();
						_UpToFileLocationByIdFileLocation.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EmailSent", "CollLoad");
						this.SetPreSave("UpToFileLocationByIdFileLocation", _UpToFileLocationByIdFileLocation);
						_UpToFileLocationByIdFileLocation.Query.Where(_UpToFileLocationByIdFileLocation.Query.IdFileLocation == this.IdFileLocation);

						// attempting to force the collection to have a connection to query the database
						_UpToFileLocationByIdFileLocation.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EmailSent", "CollLoad");
						_UpToFileLocationByIdFileLocation.Query.Load();
					}
				}
			
				return _UpToFileLocationByIdFileLocation;
			}
			
			set
			{
				this.RemovePreSave("UpToFileLocationByIdFileLocation");
				

				if (value == null)
				{
					this.IdFileLocation = null;
					_UpToFileLocationByIdFileLocation = null;
				}
				else
				{
					this.IdFileLocation = value.IdFileLocation;
					_UpToFileLocationByIdFileLocation = value;
					this.SetPreSave("UpToFileLocationByIdFileLocation", _UpToFileLocationByIdFileLocation);
				}
				
			}
		}
		#endregion
		
		/// <summary>
		/// Only "EmailSentLogCollectionByIdEmailSent" is known, and reading that property may load
		/// it from the database; any other name returns null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;
			if (name == "EmailSentLogCollectionByIdEmailSent")
			{
				coll = this.EmailSentLogCollectionByIdEmailSent;
			}	
			return coll;
		}
		
		/// <summary>
		/// Reports a single hierarchical property, the child log collection, so hierarchy-aware
		/// callers see EmailSentLog rows under each EmailSent.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			return new List<esPropertyDescriptor>
			{
				new esPropertyDescriptor(this, "EmailSentLogCollectionByIdEmailSent", typeof(EmailSentLogCollection), new EmailSentLog()),
			};
		}

	    /// <summary>
	    /// Runs before this row is saved and copies each cached parent's key into the matching
	    /// foreign-key column, so a parent inserted in the same save passes on its new key. Parents
	    /// that were never read or assigned are not cached and leave their column unchanged; a
	    /// deleted row is left untouched.
	    /// </summary>
	    protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && this._UpToClientByIdClient != null)
			{
				IdClient = this._UpToClientByIdClient.IdClient;
			}
			if(!this.es.IsDeleted && this._UpToClientEmailSmtpMapByIdClientEmailSmtpMap != null)
			{
				IdClientEmailSmtpMap = this._UpToClientEmailSmtpMapByIdClientEmailSmtpMap.IdClientEmailSmtpMap;
			}
			if(!this.es.IsDeleted && this._UpToFileLocationByIdFileLocation != null)
			{
				IdFileLocation = this._UpToFileLocationByIdFileLocation.IdFileLocation;
			}
		}
		
		/// <summary>
		/// Runs after this row is saved. Only children still marked Added receive this row's
		/// IdEmailSent, which matters when the key was just assigned, while existing children keep
		/// theirs. Nothing happens if the child collection was never read.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			if(this._EmailSentLogCollectionByIdEmailSent != null)
			{
				foreach(EmailSentLog obj in this._EmailSentLogCollectionByIdEmailSent)
				{
					if(obj.es.IsAdded)
					{
						obj.IdEmailSent = this.IdEmailSent;
					}
				}
			}
		}

	}
}
