/*
 * Defines the EmailAccount entity, its collection and its query on top of generated base classes.
 * Saving an entity writes the row to the current database group and then mirrors it into every
 * other group that SessionData.IfCommonSavetoOtherGroupNumbers returns. When a mirror has to be
 * inserted, it is given the same key. Around the primary write, Save records per-column change
 * entries and a timing entry through DataLog. Two child collections, EmailDownload and ImportRule,
 * are lazy-loaded by the account key and receive that key when the parent is saved. The collection
 * either saves each entity through that mirroring path or saves them in one batch with the same
 * logging.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'EmailAccount' table
	/// </summary>

	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("EmailAccount")]
	public class EmailAccount : esEmailAccount
	{
		/// <summary>
		/// Cached child collections, null until their property getter first runs; clearing them
		/// through the setters also drops their post-save registration.
		/// </summary>
		private EmailDownloadCollection _EmailDownloadCollectionByIdEmailAccount;
		private ImportRuleCollection _ImportRuleCollectionByImportIdEmailAccount;
		/// <summary>
		/// True for entities created by callers; the mirror copies built in Save set it to false so
		/// their own Save goes straight to base.Save and does not fan out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public EmailAccount()
		{
		}

		[DebuggerBrowsableAttribute(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		public override esEntity CreateInstance()
		{
			return new EmailAccount();
		}

		/// <summary>
		/// Creates a T and copies every current column whose lowercased name does not start with
		/// "id". For example, IdEmailAccount and IdClient are skipped, but
		/// EmailAccountCreatedIdUser is copied. The cast means T must derive from esEntity or this
		/// throws at run time.
		/// </summary>
		public override T Clone<T>()
		{
			T entity = Activator.CreateInstance<T>();

			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object value = GetColumn(columnName);
					((esEntity)(object)entity).SetColumn(columnName, value);
				}
			}

			return entity;
		}

		/// <summary>
		/// Copies the same non-"id" columns onto an existing entity; Save uses it to overwrite a
		/// loaded mirror row with this row's current values.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object value = GetColumn(columnName);
					entity.SetColumn(columnName, value);
				}
			}
		}

		public override void Save()
		{
			// The connection is resolved for the "Save" operation on the forced database group,
			// before any mirror copies are prepared.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "EmailAccount", "Save");

			// Read before base.Save runs, because the loop at the end needs to know whether this
			// save was an insert.
			bool previousIsNew = this.RowState == esDataRowState.Added;

			List<EmailAccount> arr = new List<EmailAccount>();

			if (this.lookForOtherTablesToSave)
			{
				// Only Modified and Added rows get mirrors; for any other state, such as Deleted,
				// nothing is added to arr and only the primary write happens.
				foreach (int databaseGroupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("EmailAccount", forceDatabaseGroup))
				{
					if (RowState == esDataRowState.Modified)
					{
						EmailAccount otherEntity = new EmailAccount();
						otherEntity.ForceDataBaseGroup(databaseGroupNumber);

						// If the row is not found in a non-zero group, a fresh copy carrying the
						// same key is inserted instead. Auto-increment is switched off so the
						// explicit key is written rather than generated.
						if (!otherEntity.LoadByPrimaryKey(this.IdEmailAccount) && databaseGroupNumber != 0)
						{
							otherEntity = this.Clone<EmailAccount>();
							otherEntity.IdEmailAccount = this.IdEmailAccount;
							otherEntity.Meta.Columns.FindByColumnName(EmailAccountMetadata.ColumnNames.IdEmailAccount).IsAutoIncrement = false;
							otherEntity.ForceDataBaseGroup(databaseGroupNumber);

							otherEntity.RowState = esDataRowState.Added;
						}

						otherEntity.lookForOtherTablesToSave = false;
						// Overwrites the mirror's non-"id" columns with this row's values, whether
						// it was loaded or freshly cloned.
						Clone(otherEntity);

						arr.Add(otherEntity);
					}
					else if (RowState == esDataRowState.Added)
					{
						// A new row has no key yet, so the copy is made without one; the key is
						// assigned after base.Save below.
						EmailAccount otherEntity = this.Clone<EmailAccount>();
						otherEntity.ForceDataBaseGroup(databaseGroupNumber);
						otherEntity.lookForOtherTablesToSave = false;
						arr.Add(otherEntity);
					}
				}
			}
			else
			{
				// Mirror copies and callers that cleared the flag take this path: a plain save
				// with no change log and no performance entry.
				base.Save();
				return;
			}

			// The timing spans change logging, base.Save and log processing, but not the mirror
			// saves that follow.
			DateTime startQuery = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();

			// Must run before base.Save, because LogChanges needs the row still Modified and its
			// original values still available.
			LogChanges(changeLogsList);
			SetSearchText();

			base.Save();

			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			DateTime endQuery = DateTime.UtcNow;
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

			// Mirrors are saved only after the primary write succeeds. For an insert, each mirror
			// takes the key just generated, with auto-increment off, so every group stores the
			// same IdEmailAccount.
			foreach (EmailAccount entity in arr)
			{
				if (previousIsNew)
				{
					entity.IdEmailAccount = this.IdEmailAccount;
					entity.Meta.Columns.FindByColumnName(EmailAccountMetadata.ColumnNames.IdEmailAccount).IsAutoIncrement = false;
				}
				entity.Save();
			}
		}

		#region SetSearchText

		/// <summary>
		/// Has an empty body, so the calls from both Save methods currently change nothing.
		/// </summary>
		internal void SetSearchText() { }
		#endregion

		/// <summary>
		/// Maps a column name to its CLR type name. Any name not listed, including null, returns an
		/// empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case EmailAccountMetadata.ColumnNames.IdEmailAccount: return "System.Int64";
				case EmailAccountMetadata.ColumnNames.IdClient: return "System.Int64";
				case EmailAccountMetadata.ColumnNames.EmailAccountAddress: return "System.String";
				case EmailAccountMetadata.ColumnNames.EmailAccountAction: return "System.String";
				case EmailAccountMetadata.ColumnNames.EmailAccountValue: return "System.Int64";
				case EmailAccountMetadata.ColumnNames.EmailAccountCreatedDate: return "System.DateTime";
				case EmailAccountMetadata.ColumnNames.EmailAccountCreatedIdUser: return "System.Int64";
				case EmailAccountMetadata.ColumnNames.EmailAccountStatus: return "System.Int32";
				case EmailAccountMetadata.ColumnNames.EmailAccountPreviousAddress: return "System.String";
			}
			return "";
		}

		#region LogChanges
		/// <summary>
		/// Only Modified rows are examined. Each non-key column's original value, as a string, is
		/// compared with the current string accessor value. An entry is added only when both are
		/// non-null and differ, so a change from or to null is not logged. For example,
		/// EmailAccountStatus changing from 1 to 2 compares "1" with "2" and logs a System.Int32
		/// entry.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{

			if (RowState == esDataRowState.Modified)
			{
				object oldValue = null;
				string newValue = null;

				string oldValueStr = string.Empty;

				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;
				string enumName = string.Empty;
				string lookupRefFormula = string.Empty;
				string lookupForeignKeyFormula = string.Empty;
				string overrideColumnName = string.Empty;
				string columnName = string.Empty;
				string extraInfo = string.Empty;
				// Only oldValueStr, newValue, columnName and dataType change between columns; the
				// other locals keep their empty or false values for every entry.
				bool hiddenFieldChange = false;

				oldValue = GetOriginalColumnValue(EmailAccountMetadata.ColumnNames.IdClient);
				newValue = this.str.IdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (oldValue != null && newValue != null && Convert.ToString(oldValue) != newValue)
				{
					oldValueStr = Convert.ToString(oldValue);
					columnName = EmailAccountMetadata.ColumnNames.IdClient;
				
					AddChangeLog(oldValueStr, newValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenFieldChange);
				}


				oldValue = GetOriginalColumnValue(EmailAccountMetadata.ColumnNames.EmailAccountAddress);
				newValue = this.str.EmailAccountAddress;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (oldValue != null && newValue != null && Convert.ToString(oldValue) != newValue)
				{
					oldValueStr = Convert.ToString(oldValue);
					columnName = EmailAccountMetadata.ColumnNames.EmailAccountAddress;
				
					AddChangeLog(oldValueStr, newValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenFieldChange);
				}


				oldValue = GetOriginalColumnValue(EmailAccountMetadata.ColumnNames.EmailAccountAction);
				newValue = this.str.EmailAccountAction;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (oldValue != null && newValue != null && Convert.ToString(oldValue) != newValue)
				{
					oldValueStr = Convert.ToString(oldValue);
					columnName = EmailAccountMetadata.ColumnNames.EmailAccountAction;
				
					AddChangeLog(oldValueStr, newValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenFieldChange);
				}


				oldValue = GetOriginalColumnValue(EmailAccountMetadata.ColumnNames.EmailAccountValue);
				newValue = this.str.EmailAccountValue;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (oldValue != null && newValue != null && Convert.ToString(oldValue) != newValue)
				{
					oldValueStr = Convert.ToString(oldValue);
					columnName = EmailAccountMetadata.ColumnNames.EmailAccountValue;
				
					AddChangeLog(oldValueStr, newValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenFieldChange);
				}


				oldValue = GetOriginalColumnValue(EmailAccountMetadata.ColumnNames.EmailAccountCreatedDate);
				newValue = this.str.EmailAccountCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (oldValue != null && newValue != null && Convert.ToString(oldValue) != newValue)
				{
					oldValueStr = Convert.ToString(oldValue);
					// The comparison above uses the default string form, but the logged old and
					// new values are replaced with tick counts so the entry holds the exact
					// instant rather than culture-formatted text.
					if (oldValue is DateTime) {
						oldValueStr = ((DateTime)oldValue).Ticks.ToString();
						newValue = this.EmailAccountCreatedDate.Ticks.ToString();
					}

					columnName = EmailAccountMetadata.ColumnNames.EmailAccountCreatedDate;
				
					AddChangeLog(oldValueStr, newValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenFieldChange);
				}


				oldValue = GetOriginalColumnValue(EmailAccountMetadata.ColumnNames.EmailAccountCreatedIdUser);
				newValue = this.str.EmailAccountCreatedIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (oldValue != null && newValue != null && Convert.ToString(oldValue) != newValue)
				{
					oldValueStr = Convert.ToString(oldValue);
					columnName = EmailAccountMetadata.ColumnNames.EmailAccountCreatedIdUser;
				
					AddChangeLog(oldValueStr, newValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenFieldChange);
				}


				oldValue = GetOriginalColumnValue(EmailAccountMetadata.ColumnNames.EmailAccountStatus);
				newValue = this.str.EmailAccountStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (oldValue != null && newValue != null && Convert.ToString(oldValue) != newValue)
				{
					oldValueStr = Convert.ToString(oldValue);
					columnName = EmailAccountMetadata.ColumnNames.EmailAccountStatus;
				
					AddChangeLog(oldValueStr, newValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenFieldChange);
				}


				oldValue = GetOriginalColumnValue(EmailAccountMetadata.ColumnNames.EmailAccountPreviousAddress);
				newValue = this.str.EmailAccountPreviousAddress;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (oldValue != null && newValue != null && Convert.ToString(oldValue) != newValue)
				{
					oldValueStr = Convert.ToString(oldValue);
					columnName = EmailAccountMetadata.ColumnNames.EmailAccountPreviousAddress;
				
					AddChangeLog(oldValueStr, newValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenFieldChange);
				}
			}

		}

		/// <summary>
		/// Builds one DataChangeLogger tagged with this row's key and the "EmailAccount" data set
		/// name and appends it to the shared list; nothing is written until the caller passes the
		/// list to DataLog.ProcessLog.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName,
			string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{

			changeLogsList.Add(new DataChangeLogger()
			{
				Id = this.IdEmailAccount,
				DataSetname = "EmailAccount",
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
		#endregion

		#region LogDatabasePerformance
		/// <summary>
		/// Does nothing unless performance logging is enabled. Any exception is swallowed, so a
		/// logging failure never interrupts the save that called it.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					queryStr = queryStr.IfNullOrEmpty(string.Empty);
					DataLog.ProcessLog(new DatabasePerformanceLogger("EmailAccount", startQuery, endQuery, queryStr, rowCount, queryType));
				}
			}
			catch { }
		}
		#endregion

		#region Deleting methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="idEmailAccount">The idEmailAccount argument.</param>
		public static void Delete(System.Int64 idEmailAccount)
		{
			// AcceptChanges makes the key-only entity look like an existing unchanged row, so
			// MarkAsDeleted turns the save into a delete by key. The override sees a Deleted row,
			// so it builds no mirrors and logs no field changes.
			EmailAccount entity = new EmailAccount();
			entity.IdEmailAccount = idEmailAccount;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="idEmailAccount">The idEmailAccount argument.</param>
		public static void Delete(System.Int64 idEmailAccount, esSqlAccessType sqlAccessType)
		{
			EmailAccount entity = new EmailAccount();
			entity.IdEmailAccount = idEmailAccount;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Uses the base Save overload that takes an access type, which this class does not
			// override.
			entity.Save(sqlAccessType);
		}

		#endregion
        #region Query Logic

        // Prefetch Logic delegate is a delegate that is called back, once 
        // the prefetch mechanism determines it needs to pull back another 
        // esCollection. Can be used for all esCollections in this esEntity
		private static void EmailDownloadCollectionByIdEmailAccount_Delegate(esPrefetchParameters data)
		{
			// The parent query gets a new alias for each prefetch level.
			EmailAccountQuery parent = new EmailAccountQuery(data.NextAlias());

			// A child query left by a previous level is reused, otherwise a new one is made. The
			// first level becomes the root that all joins hang from.
			EmailDownloadQuery licenceCollection = data.You != null ? data.You as EmailDownloadQuery : new EmailDownloadQuery(data.NextAlias());
			
			if (data.Root == null)
			{
				data.Root = licenceCollection;
			}

			data.Root.InnerJoin(parent)
				.On(parent.IdEmailAccount == licenceCollection.IdEmailAccount);

			// Stores the parent as the current query so a deeper prefetch level joins onto it.
			data.You = parent;
		}
		
		/// <summary>
		/// Describes the relation to the prefetch engine: child column IdEmailAccount matched to
		/// parent column IdEmailAccount, single-part key.
		/// </summary>
		static public esPrefetchMap Prefetch_EmailDownloadCollectionByIdEmailAccount
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = new esPrefetchDelegate(EmailDownloadCollectionByIdEmailAccount_Delegate);
				map.PropertyName = "EmailDownloadCollectionByIdEmailAccount";
				map.MyColumnName = "IdEmailAccount";
				map.ParentColumnName = "IdEmailAccount";
				map.IsMultiPartKey = false;
				return map;
			}
		}

				
		/// <summary>
		/// The first get creates the collection, points it at the "CollLoad" connection and
		/// registers it for post-save. If this row has a key and lazy loading is enabled, it loads
		/// the children with that key. The key is also recorded in fks so new children pick it up.
		/// Later gets return the cache.
		/// </summary>
		[XmlIgnore]
		public EmailDownloadCollection EmailDownloadCollectionByIdEmailAccount
		{
			get
			{
				if(this._EmailDownloadCollectionByIdEmailAccount == null)
				{
					this._EmailDownloadCollectionByIdEmailAccount = new EmailDownloadCollection();
                    this._EmailDownloadCollectionByIdEmailAccount.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "EmailAccount", "CollLoad");
					this.SetPostSave("EmailDownloadCollectionByIdEmailAccount", this._EmailDownloadCollectionByIdEmailAccount);

					if(this.IdEmailAccount != null)
					{
						
						this._EmailDownloadCollectionByIdEmailAccount.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "EmailAccount", "CollLoad");

						if (!this.es.IsLazyLoadDisabled)
						{
							this._EmailDownloadCollectionByIdEmailAccount.Query.Where(this._EmailDownloadCollectionByIdEmailAccount.Query.IdEmailAccount == this.IdEmailAccount);
							this._EmailDownloadCollectionByIdEmailAccount.Query.Load();
						}

						// Auto-hook up Foreign Key
						this._EmailDownloadCollectionByIdEmailAccount.fks.Add(EmailDownloadMetadata.ColumnNames.IdEmailAccount, this.IdEmailAccount);
					}
				}

				return this._EmailDownloadCollectionByIdEmailAccount;
			}

			set
			{
				// Only null is accepted. Setting null discards the cache and its post-save hook,
				// so the next get reloads from the database.
				if (value != null) throw new Exception("'value' Must be null");
				
				if (this._EmailDownloadCollectionByIdEmailAccount != null) 
				{
					this.RemovePostSave("EmailDownloadCollectionByIdEmailAccount");
					this._EmailDownloadCollectionByIdEmailAccount = null;
				}
			}
		}




		// Prefetch Logic delegate is a delegate that is called back, once 
        // the prefetch mechanism determines it needs to pull back another 
        // esCollection. Can be used for all esCollections in this esEntity
		private static void ImportRuleCollectionByImportIdEmailAccount_Delegate(esPrefetchParameters data)
		{
			EmailAccountQuery parent = new EmailAccountQuery(data.NextAlias());
			// Same join chain as the EmailDownload delegate, but the child side is matched on
			// ImportIdEmailAccount.
			ImportRuleQuery licenceCollection = data.You != null ? data.You as ImportRuleQuery : new ImportRuleQuery(data.NextAlias());
			
			if (data.Root == null)
			{
				data.Root = licenceCollection;
			}

			data.Root.InnerJoin(parent)
				.On(parent.IdEmailAccount == licenceCollection.ImportIdEmailAccount);

			data.You = parent;
		}
		
		/// <summary>
		/// Child column ImportIdEmailAccount is matched to parent column IdEmailAccount.
		/// </summary>
		static public esPrefetchMap Prefetch_ImportRuleCollectionByImportIdEmailAccount
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = new esPrefetchDelegate(ImportRuleCollectionByImportIdEmailAccount_Delegate);
				map.PropertyName = "ImportRuleCollectionByImportIdEmailAccount";
				map.MyColumnName = "ImportIdEmailAccount";
				map.ParentColumnName = "IdEmailAccount";
				map.IsMultiPartKey = false;
				return map;
			}
		}

				
		/// <summary>
		/// Same lazy pattern as EmailDownloadCollectionByIdEmailAccount, filtered and keyed on
		/// ImportIdEmailAccount.
		/// </summary>
		[XmlIgnore]
		public ImportRuleCollection ImportRuleCollectionByImportIdEmailAccount
		{
			get
			{
				if(this._ImportRuleCollectionByImportIdEmailAccount == null)
				{
					this._ImportRuleCollectionByImportIdEmailAccount = new ImportRuleCollection();
                    this._ImportRuleCollectionByImportIdEmailAccount.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "EmailAccount", "CollLoad");
					this.SetPostSave("ImportRuleCollectionByImportIdEmailAccount", this._ImportRuleCollectionByImportIdEmailAccount);

					if(this.IdEmailAccount != null)
					{
						
						this._ImportRuleCollectionByImportIdEmailAccount.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "EmailAccount", "CollLoad");

						if (!this.es.IsLazyLoadDisabled)
						{
							this._ImportRuleCollectionByImportIdEmailAccount.Query.Where(this._ImportRuleCollectionByImportIdEmailAccount.Query.ImportIdEmailAccount == this.IdEmailAccount);
							this._ImportRuleCollectionByImportIdEmailAccount.Query.Load();
						}

						// Auto-hook up Foreign Key
						this._ImportRuleCollectionByImportIdEmailAccount.fks.Add(ImportRuleMetadata.ColumnNames.ImportIdEmailAccount, this.IdEmailAccount);
					}
				}

				return this._ImportRuleCollectionByImportIdEmailAccount;
			}

			set
			{
				if (value != null) throw new Exception("'value' Must be null");
				
				if (this._ImportRuleCollectionByImportIdEmailAccount != null) 
				{
					this.RemovePostSave("ImportRuleCollectionByImportIdEmailAccount");
					this._ImportRuleCollectionByImportIdEmailAccount = null;
				}
			}
		}

		// Recursive for deep loading
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			// Resolves a prefetch property name to its collection through the getters, which
			// creates them on demand; an unknown name yields null.
			esEntityCollectionBase coll = null;
			
			switch (name) {
					case "EmailDownloadCollectionByIdEmailAccount":
						coll = this.EmailDownloadCollectionByIdEmailAccount;
						break;
					case "ImportRuleCollectionByImportIdEmailAccount":
						coll = this.ImportRuleCollectionByImportIdEmailAccount;
						break;
			}

			return coll;
		}
		
		// Recursive for deep loading
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// Describes both child collections with a sample element type, so hierarchical tooling
			// can walk into them.
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
			props.Add(new esPropertyDescriptor(this, "EmailDownloadCollectionByIdEmailAccount", typeof(EmailDownloadCollection), new EmailDownload()));
			props.Add(new esPropertyDescriptor(this, "ImportRuleCollectionByImportIdEmailAccount", typeof(ImportRuleCollection), new ImportRule()));

			return props;
		}
		
		// Recursive for deep saving
		protected override void ApplyPostSaveKeys()
		{
		    // Runs after the parent is saved. Only children still marked Added receive the
		    // parent's key, so newly inserted accounts pass their generated id down; existing
		    // children are left unchanged.
		    if(this._EmailDownloadCollectionByIdEmailAccount != null)
			{
				foreach(EmailDownload obj in this._EmailDownloadCollectionByIdEmailAccount)
				{
					if (obj.es.IsAdded)
					{
										obj.IdEmailAccount = this.IdEmailAccount;
									}
				}
			}
			if(this._ImportRuleCollectionByImportIdEmailAccount != null)
			{
				foreach(ImportRule obj in this._ImportRuleCollectionByImportIdEmailAccount)
				{
					if (obj.es.IsAdded)
					{
										obj.ImportIdEmailAccount = this.IdEmailAccount;
									}
				}
			}
		}

        #endregion				
	}



	/// <summary>
	/// Encapsulates the 'EmailAccount' table
	/// </summary>

	[Serializable]
	[XmlType("EmailAccountCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class EmailAccountCollection : esEmailAccountCollection, IEnumerable< EmailAccount>
	{
		public EmailAccountCollection()
		{
		}

		/// <summary>
		/// Searches only the loaded rows. It returns null when none match and throws if two rows
		/// share the key.
		/// </summary>
		public EmailAccount FindByPrimaryKey(System.Int64 idEmailAccount)
		{
			return this.SingleOrDefault(e => e.IdEmailAccount == idEmailAccount);
		}

		/// <summary>
		/// Runs the given text as a raw SQL query to fill the collection.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return base.Load(esQueryType.SQL, sql);
		}

		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "EmailAccount", "Save");

			// When mirror groups exist, each entity is forced to this collection's group and saved
			// on its own, so each goes through the entity's mirroring and logging. Otherwise the
			// whole collection is saved in one batch.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("EmailAccount", forceDatabaseGroup).Count > 0)
			{
				foreach (EmailAccount entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
					entity.Save();
				}
			}
			else
			{
				DateTime startQuery = DateTime.UtcNow;
				List<LoggingBase> changeLogsList = new List<LoggingBase>();

				foreach (EmailAccount entity in this)
				{
					// Change entries for all entities are gathered before the single base.Save,
					// while their original values are still available.
					entity.LogChanges(changeLogsList);
					entity.SetSearchText();
				}
				
				base.Save();

				if (changeLogsList.Count > 0)
				{
					DataLog.ProcessLog(changeLogsList);

				}

				DateTime endQuery = DateTime.UtcNow;
				// The row count reported is the number of entities in the collection, including
				// unchanged ones.
				EmailAccount.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, Count, this.Query.es.LastQuery);

			}

		}

	}


	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class EmailAccountQuery : esEmailAccountQuery
	{
		public EmailAccountQuery()
		{
		}

		/// <summary>
		/// Used by the prefetch delegates so each joined copy of the table has its own alias.
		/// </summary>
		public EmailAccountQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		// This get method is used to allow the serialize to
		//    see the queries inner, workings without having
		//    to make a table instance available.
		protected override string GetQueryName()
		{
			return "EmailAccountQuery";
		}
		#region Reverse Operators 

		/// <summary>
		/// Serializes the query to XML; the reverse cast below rebuilds an EmailAccountQuery from
		/// that XML.
		/// </summary>
		public static explicit operator string(EmailAccountQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator EmailAccountQuery(string query)
		{
			return (EmailAccountQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(EmailAccountQuery));
		}

		#endregion
	}
}
