/*
 * Holds one FTP server row as an entity. On save it copies the row into other database groups,
 * records a change log for each edited field, and logs how long the query took. It also exposes
 * related rows that load on first access. Save runs in order: it builds one copy per group
 * returned by SessionData, saves this row with its logs, then saves the copies. The copies carry
 * lookForOtherTablesToSave false, so each takes the plain base save and never recurses. The
 * relationship properties cache what they load and register it with the framework's pre-save or
 * post-save lists, which ApplyPreSaveKeys and ApplyPostSaveKeys use to pass keys along.
 */
using System;
using System.Collections.Generic;
using DataAccess;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("FtpServer")]
	public class FtpServer : esFtpServer
	{
		#region Constructor Methods

		public FtpServer()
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
		#endregion

		#region IMyEntityInterface
		/// <summary>
		/// Lets the framework create new entities of this concrete type, for example when it fills
		/// a collection or builds a prefetch result.
		/// </summary>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new FtpServer();
		}
		#endregion

		#region IMyClone
		/// <summary>
		/// Creates a new instance holding this instance's non-id columns
		/// </summary>
		public override T Clone<T>()
		{
			// T is created empty, so every column whose name is skipped below stays at its default
			// in the copy.
			T clone = new T();
			foreach (string s in base.GetCurrentListOfColumns())
			{
				// The test is a case-insensitive prefix match, so IdFtpServer and IdClient are
				// both left out, while FtpServerCreatedIdUser and FtpIsSftp are copied because
				// they only contain "Id" later in the name.
				if (!s.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(s);
					clone.SetColumn(s, value);
				}
			}

			return clone;
		}
		
		/// <summary>
		/// Copies this instance's non-id columns into entity
		/// </summary>
		public void Clone(EntitySpaces.Core.esEntity entity)
		{
			// Uses the same "id" prefix rule as Clone<T>, but writes into an existing entity, so
			// that entity keeps its own IdFtpServer and IdClient.
			foreach (string s in base.GetCurrentListOfColumns())
			{
				if (!s.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(s);
					entity.SetColumn(s, value);
				}
			}
		}
		#endregion

		#region Save Methods

		public override void Save()
		{
			// The connection name is resolved from the forced database group, so a copy forced to
			// another group connects to that group's database.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FtpServer", "Save");
			// Captured before base.Save runs. The final loop needs to know the row was new, even
			// after the save has changed its row state.
			bool isAdded = (this.RowState == esDataRowState.Added);
			
			List<FtpServer> clones = new List<FtpServer>();
			
			// Only the top-level save takes this branch. Copies built below set the flag to false,
			// so their own Save calls drop to the else branch and do not fan out again.
			if (this.lookForOtherTablesToSave)
			{
				
				// Check that all records in this group exist in the other group and Save them if they don't exist there yet
				List<int> ifCommonSaveToOtherGroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("FtpServer", forceDatabaseGroup);
				// Rows in any other state, such as a Deleted row from the static Delete methods,
				// match neither branch below. Those rows are saved only in their own group.
				foreach (int ifCommonSaveToOtherGroupNumber in ifCommonSaveToOtherGroupNumbers)
				{
					if (this.RowState == esDataRowState.Modified)
					{
						FtpServer objectToClone = new FtpServer();
						objectToClone.ForceDataBaseGroup(ifCommonSaveToOtherGroupNumber);						

						// If the row is missing from the target group and that group number is not
						// 0, a new row is built with the same key. Autoincrement is turned off so
						// that explicit key is inserted rather than a generated one.
						if (!objectToClone.LoadByPrimaryKey(this.IdFtpServer) && ifCommonSaveToOtherGroupNumber != 0)
						{
							objectToClone = this.Clone<FtpServer>();
							objectToClone.IdFtpServer = this.IdFtpServer;
							objectToClone.Meta.Columns.FindByColumnName("IdFtpServer").IsAutoIncrement = false;

							objectToClone.ForceDataBaseGroup(ifCommonSaveToOtherGroupNumber);
							objectToClone.RowState = esDataRowState.Added;
							
						}

						objectToClone.lookForOtherTablesToSave = false;
						// Overwrites the loaded or newly built copy with this row's current non-id
						// values. The copy then ends up with the same data whether it existed
						// before or not.
						this.Clone(objectToClone);

						clones.Add(objectToClone);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// The copy has no IdFtpServer yet, because the key is only generated when
						// this row is inserted. It gets the key in the loop after base.Save.
						FtpServer objectToClone = this.Clone<FtpServer>();
						objectToClone.ForceDataBaseGroup(ifCommonSaveToOtherGroupNumber);
						objectToClone.lookForOtherTablesToSave = false;

						clones.Add(objectToClone);
					}
				}
			}
			else
			{
				// This is the path a copy takes: a plain framework save with no change log and no
				// performance log.
				base.Save();
				return;
			}

			DateTime startQuery = DateTime.UtcNow;
				
			// Change entries are gathered before base.Save, while the row's original column values
			// are still available to compare against.
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Handle Change Log / Data Log
			this.LogChanges(changeLogsList);

			// Perform Custom Search Text
			this.SetSearchText();

				base.Save();
				// ProcessLog is only called when at least one field actually changed.
				if (changeLogsList.Count > 0)
				{
					DataLog.ProcessLog(changeLogsList);
				}

			DateTime endQuery = DateTime.UtcNow;
			// Logs a row count of 1 and the last SQL text the query object ran.
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);
			
			// The copies are saved only after this row, so an added row's generated key can be
			// copied to them first.
			foreach (FtpServer clone in clones)
			{
				if (isAdded)
				{
					clone.IdFtpServer = this.IdFtpServer;
					// Turning off autoincrement makes each copy insert this row's key instead of
					// getting a new one. The row then has the same id in every group.
					clone.Meta.Columns.FindByColumnName("IdFtpServer").IsAutoIncrement = false;
				}
				
				clone.Save();
			}
		}

		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified) return;
			string searchText = String.Empty;
		}

		/// <summary>
		/// Maps each column name to the CLR type name of its value. An unknown name, including a
		/// wrong-case name, returns an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdFtpServer": return "System.Int64";
				case "FtpServerAddress": return "System.String";
				case "FtpServerCreated": return "System.DateTime";
				case "FtpServerCreatedIdUser": return "System.Int64";
				case "FtpServerUser": return "System.String";
				case "FtpServerPwd": return "System.String";
				case "FtpServerStatus": return "System.Int32";
				case "IdClient": return "System.Int64";
				case "FtpServerAction": return "System.String";
				case "FtpServerAccountValue": return "System.Int64";
				case "FtpServerSubPath": return "System.String";
				case "FtpAs2PathInbound": return "System.String";
				case "FtpIsSftp": return "System.Boolean";
				default: return "";
			}
		}

		/// <summary>
		/// Logs the Changes. DataChangeLogger logs to ChangeLog and DataLog Tables
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// Only Modified rows produce entries. Added and deleted rows return an empty
			// contribution.
			if (this.RowState == esDataRowState.Modified)
			{
				object originalValue =  null;
				string currentValue = null;
				string fieldDataType = String.Empty;
				string extraInfo = String.Empty;
					
				originalValue = base.GetOriginalColumnValue("FtpServerAddress");
				currentValue = str.FtpServerAddress;
				fieldDataType = "System.String";
				extraInfo = String.Empty;
				// An entry is added only when both the original and the current value are non-null
				// and their strings differ. A change from null or to null is therefore not
				// recorded.
				if (originalValue != null && currentValue != null) if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueStr = Convert.ToString(originalValue);
					string currentValueStr = currentValue;
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "FtpServerAddress";
					string overrideColumnName = "";
					AddChangeLog(orginalValueStr, currentValueStr, columnName, overrideColumnName, fieldDataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
									
				originalValue = base.GetOriginalColumnValue("FtpServerCreated");
				currentValue = str.FtpServerCreated;
				fieldDataType = "System.DateTime";
				extraInfo = String.Empty;
				if (originalValue != null && currentValue != null) if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueStr = Convert.ToString(originalValue);
					string currentValueStr = currentValue;
					// Dates are compared by string but logged as tick counts, so the old and new
					// values keep their full precision in the log.
					if (originalValue is DateTime)
					{
						DateTime originalValueDateTime = (DateTime)originalValue;
						orginalValueStr = originalValueDateTime.Ticks.ToString();
						currentValueStr = this.FtpServerCreated.Ticks.ToString();
					}
						
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "FtpServerCreated";
					string overrideColumnName = "";
					AddChangeLog(orginalValueStr, currentValueStr, columnName, overrideColumnName, fieldDataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
									
				originalValue = base.GetOriginalColumnValue("FtpServerCreatedIdUser");
				currentValue = str.FtpServerCreatedIdUser;
				fieldDataType = "System.Int64";
				extraInfo = String.Empty;
				if (originalValue != null && currentValue != null) if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueStr = Convert.ToString(originalValue);
					string currentValueStr = currentValue;
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "FtpServerCreatedIdUser";
					string overrideColumnName = "";
					AddChangeLog(orginalValueStr, currentValueStr, columnName, overrideColumnName, fieldDataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
									
				originalValue = base.GetOriginalColumnValue("FtpServerUser");
				currentValue = str.FtpServerUser;
				fieldDataType = "System.String";
				extraInfo = String.Empty;
				if (originalValue != null && currentValue != null) if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueStr = Convert.ToString(originalValue);
					string currentValueStr = currentValue;
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "FtpServerUser";
					string overrideColumnName = "";
					AddChangeLog(orginalValueStr, currentValueStr, columnName, overrideColumnName, fieldDataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
									
				originalValue = base.GetOriginalColumnValue("FtpServerPwd");
				currentValue = str.FtpServerPwd;
				fieldDataType = "System.String";
				extraInfo = String.Empty;
				if (originalValue != null && currentValue != null) if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueStr = Convert.ToString(originalValue);
					string currentValueStr = currentValue;
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "FtpServerPwd";
					string overrideColumnName = "";
					AddChangeLog(orginalValueStr, currentValueStr, columnName, overrideColumnName, fieldDataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
									
				originalValue = base.GetOriginalColumnValue("FtpServerStatus");
				currentValue = str.FtpServerStatus;
				fieldDataType = "System.Int32";
				extraInfo = String.Empty;
				if (originalValue != null && currentValue != null) if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueStr = Convert.ToString(originalValue);
					string currentValueStr = currentValue;
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "FtpServerStatus";
					string overrideColumnName = "";
					AddChangeLog(orginalValueStr, currentValueStr, columnName, overrideColumnName, fieldDataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
									
				originalValue = base.GetOriginalColumnValue("IdClient");
				currentValue = str.IdClient;
				fieldDataType = "System.Int64";
				extraInfo = String.Empty;
				if (originalValue != null && currentValue != null) if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueStr = Convert.ToString(originalValue);
					string currentValueStr = currentValue;
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "IdClient";
					string overrideColumnName = "";
					AddChangeLog(orginalValueStr, currentValueStr, columnName, overrideColumnName, fieldDataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
									
				originalValue = base.GetOriginalColumnValue("FtpServerAction");
				currentValue = str.FtpServerAction;
				fieldDataType = "System.String";
				extraInfo = String.Empty;
				if (originalValue != null && currentValue != null) if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueStr = Convert.ToString(originalValue);
					string currentValueStr = currentValue;
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "FtpServerAction";
					string overrideColumnName = "";
					AddChangeLog(orginalValueStr, currentValueStr, columnName, overrideColumnName, fieldDataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
									
				originalValue = base.GetOriginalColumnValue("FtpServerAccountValue");
				currentValue = str.FtpServerAccountValue;
				fieldDataType = "System.Int64";
				extraInfo = String.Empty;
				if (originalValue != null && currentValue != null) if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueStr = Convert.ToString(originalValue);
					string currentValueStr = currentValue;
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "FtpServerAccountValue";
					string overrideColumnName = "";
					AddChangeLog(orginalValueStr, currentValueStr, columnName, overrideColumnName, fieldDataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
									
				originalValue = base.GetOriginalColumnValue("FtpServerSubPath");
				currentValue = str.FtpServerSubPath;
				fieldDataType = "System.String";
				extraInfo = String.Empty;
				if (originalValue != null && currentValue != null) if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueStr = Convert.ToString(originalValue);
					string currentValueStr = currentValue;
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "FtpServerSubPath";
					string overrideColumnName = "";
					AddChangeLog(orginalValueStr, currentValueStr, columnName, overrideColumnName, fieldDataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
									
				originalValue = base.GetOriginalColumnValue("FtpAs2PathInbound");
				currentValue = str.FtpAs2PathInbound;
				fieldDataType = "System.String";
				extraInfo = String.Empty;
				if (originalValue != null && currentValue != null) if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueStr = Convert.ToString(originalValue);
					string currentValueStr = currentValue;
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "FtpAs2PathInbound";
					string overrideColumnName = "";
					AddChangeLog(orginalValueStr, currentValueStr, columnName, overrideColumnName, fieldDataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
									
				originalValue = base.GetOriginalColumnValue("FtpIsSftp");
				currentValue = str.FtpIsSftp;
				fieldDataType = "System.Boolean";
				extraInfo = String.Empty;
				if (originalValue != null && currentValue != null) if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueStr = Convert.ToString(originalValue);
					string currentValueStr = currentValue;
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "FtpIsSftp";
					string overrideColumnName = "";
					AddChangeLog(orginalValueStr, currentValueStr, columnName, overrideColumnName, fieldDataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
									
			}
		}


		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, 
            string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula,
            string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			// Each entry is keyed by this row's IdFtpServer and the fixed dataset name
			// "FtpServer". The entries are only collected here and are written later by
			// DataLog.ProcessLog in Save.
			DataChangeLogger dataChangeLog = new DataChangeLogger();
			dataChangeLog.Id = this.IdFtpServer;
			dataChangeLog.DataSetname = "FtpServer";
			dataChangeLog.FieldName = columnName;
			dataChangeLog.OldValue = orginalValue;
			dataChangeLog.NewValue = currentValue;
			dataChangeLog.DataType = dataType;
            dataChangeLog.DisplayFieldName = overrideColumnName;
            dataChangeLog.EnumName = enumName;
            dataChangeLog.LookupRefFormula = lookupRefFormula;
            dataChangeLog.LookupForeignKeyFormula = lookupForeignKeyFormula;
            dataChangeLog.DataTypeExtraInfo = extraInfo;
            dataChangeLog.HiddenDataChange = hiddenDataChange;
			changeLogsList.Add(dataChangeLog);
		}

		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				// Returns at once when performance logging is switched off, so the logger is never
				// built.
				if (DataLog.LogDatabasePerformanceLoggerEnabled == false) return;
                // A missing query text is stored as an empty string.
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DatabasePerformanceLogger dataChangeLog = new DatabasePerformanceLogger("FtpServer", startQuery, endQuery, queryStr, rowCount, queryType);
				// Any exception thrown while logging is discarded, so a save never fails because
				// of this call.
				DataLog.ProcessLog(dataChangeLog);
			}
			catch { }
		}
		#endregion

		#region Static Quick Access Methods
		/// <summary>
		/// Deletes by key without loading the row first. AcceptChanges marks the key-only entity as
		/// unchanged, so MarkAsDeleted can turn it into a delete for that key. Save then goes
		/// through the override above, which copies nothing for a deleted row.
		/// </summary>
		public static void Delete(long idFtpServer)
		{
			FtpServer entity = new FtpServer();
			entity.IdFtpServer = idFtpServer;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		/// <summary>
		/// Same as the overload above, but passes the access type on to the base
		/// Save(esSqlAccessType) instead of going through the overridden Save().
		/// </summary>
		public static void Delete(long idFtpServer, esSqlAccessType sqlAccessType)
		{
			FtpServer entity = new FtpServer();
			entity.IdFtpServer = idFtpServer;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion

		#region Static Prefetch Methods

		/// <summary>
		/// Prefetch map for FtpDownloadCollectionByIdFtpServer
		/// </summary>
		public static esPrefetchMap Prefetch_FtpDownloadCollectionByIdFtpServer
		{
			get
			{
				// Links FtpDownload rows to this server through their IdFtpServer column. The
				// framework calls the delegate below to build the join.
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = FtpDownloadCollectionByIdFtpServer_Delegate;
				map.PropertyName = "FtpDownloadCollectionByIdFtpServer";
				map.MyColumnName = "IdFtpServer";
				map.ParentColumnName = "IdFtpServer";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		static private void FtpDownloadCollectionByIdFtpServer_Delegate(esPrefetchParameters data)
		{
			FtpServerQuery parent = new FtpServerQuery(data.NextAlias());
			// me is the child query: either the one passed in from an earlier level or a new one
			// with a fresh alias.
			FtpDownloadQuery me = data.You != null ? data.You as FtpDownloadQuery : new FtpDownloadQuery(data.NextAlias());

			if (data.Root == null)
			{
				// The first call makes the child query the root, so later levels hang their joins
				// off it.
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdFtpServer == me.IdFtpServer);

			// Hands the parent query on as the next level's child, so nested prefetches join one
			// step further up.
			data.You = parent;
		}

		/// <summary>
		/// Prefetch map for ImportRuleCollectionByImportIdFtpServer
		/// </summary>
		public static esPrefetchMap Prefetch_ImportRuleCollectionByImportIdFtpServer
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ImportRuleCollectionByImportIdFtpServer_Delegate;
				map.PropertyName = "ImportRuleCollectionByImportIdFtpServer";
				// Unlike the FtpDownload map, the child column is ImportIdFtpServer, while the
				// parent column is still IdFtpServer.
				map.MyColumnName = "ImportIdFtpServer";
				map.ParentColumnName = "IdFtpServer";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		static private void ImportRuleCollectionByImportIdFtpServer_Delegate(esPrefetchParameters data)
		{
			FtpServerQuery parent = new FtpServerQuery(data.NextAlias());
			ImportRuleQuery me = data.You != null ? data.You as ImportRuleQuery : new ImportRuleQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			// Joins on ImportRule.ImportIdFtpServer, matching the map above.
			data.Root.InnerJoin(parent).On(parent.IdFtpServer == me.ImportIdFtpServer);

			data.You = parent;
		}

		#endregion

		#region Static Query Shortcut Methods
		#endregion

		#region Operator Methods
		#endregion

		#region Relationship Properties


		[XmlIgnore]
		public FtpDownloadCollection FtpDownloadCollectionByIdFtpServer
		{
			get
			{
				// Built once and cached. Later reads return the same collection until the setter
				// clears it.
				if(_FtpDownloadCollectionByIdFtpServer == null)
				{
					_FtpDownloadCollectionByIdFtpServer = new FtpDownloadCollection();
					_FtpDownloadCollectionByIdFtpServer.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FtpServer", "CollLoad");
					// Registering the collection as post-save means it is saved after this row,
					// once ApplyPostSaveKeys has given its added items this row's key.
					base.SetPostSave("FtpDownloadCollectionByIdFtpServer", _FtpDownloadCollectionByIdFtpServer);
					// For a row that has no key yet, the collection stays empty, and no foreign
					// key is registered.
					if(this.IdFtpServer != null)
					{
						_FtpDownloadCollectionByIdFtpServer.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FtpServer", "CollLoad");
						// When lazy loading is disabled, the collection keeps its connection and
						// foreign key but no rows are read.
						if(!this.es.IsLazyLoadDisabled)
						{
						
							_FtpDownloadCollectionByIdFtpServer.Query.Where(_FtpDownloadCollectionByIdFtpServer.Query.IdFtpServer == this.IdFtpServer);
							_FtpDownloadCollectionByIdFtpServer.Query.Load();
						}

						// Auto-hook up Foreign Key
						_FtpDownloadCollectionByIdFtpServer.fks.Add("IdFtpServer", this.IdFtpServer);
					}
				}

				return _FtpDownloadCollectionByIdFtpServer;
			}
			
			set
			{
			    // The only allowed assignment is null. It drops the cached collection and its
			    // post-save registration, so the next read builds and loads a new one.
			    if (value != null)
			        throw new Exception("'value' Must be null");

				if(_FtpDownloadCollectionByIdFtpServer != null) 
				{ 
					base.RemovePostSave("FtpDownloadCollectionByIdFtpServer"); 
					_FtpDownloadCollectionByIdFtpServer = null;
					
				} 
			} 			
		}
		
		[XmlIgnore]
		public ImportRuleCollection ImportRuleCollectionByImportIdFtpServer
		{
			get
			{
				if(_ImportRuleCollectionByImportIdFtpServer == null)
				{
					_ImportRuleCollectionByImportIdFtpServer = new ImportRuleCollection();
					_ImportRuleCollectionByImportIdFtpServer.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FtpServer", "CollLoad");
					base.SetPostSave("ImportRuleCollectionByImportIdFtpServer", _ImportRuleCollectionByImportIdFtpServer);
					// Same pattern as the FtpDownload collection, but filtered and hooked up
					// through ImportIdFtpServer.
					if(this.IdFtpServer != null)
					{
						_ImportRuleCollectionByImportIdFtpServer.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FtpServer", "CollLoad");
						if(!this.es.IsLazyLoadDisabled)
						{
						
							_ImportRuleCollectionByImportIdFtpServer.Query.Where(_ImportRuleCollectionByImportIdFtpServer.Query.ImportIdFtpServer == this.IdFtpServer);
							_ImportRuleCollectionByImportIdFtpServer.Query.Load();
						}

						// Auto-hook up Foreign Key
						_ImportRuleCollectionByImportIdFtpServer.fks.Add("ImportIdFtpServer", this.IdFtpServer);
					}
				}

				return _ImportRuleCollectionByImportIdFtpServer;
			}
			
			set
			{
			    // Only null is accepted. It resets the cache so the next read reloads from the
			    // database.
			    if (value != null)
			        throw new Exception("'value' Must be null");

				if(_ImportRuleCollectionByImportIdFtpServer != null) 
				{ 
					base.RemovePostSave("ImportRuleCollectionByImportIdFtpServer"); 
					_ImportRuleCollectionByImportIdFtpServer = null;
					
				} 
			} 			
		}

		[XmlIgnore]
		public Client UpToClientByIdClient
		{
			get
			{
				// When lazy loading is disabled this returns null, even if a Client was cached or
				// assigned earlier.
				if(this.es.IsLazyLoadDisabled) return null;

				// The Client is loaded at most once, and only when IdClient is set. A null
				// IdClient returns null without a query.
				if(_UpToClientByIdClient == null && IdClient != null)
				{
					_UpToClientByIdClient = new Client();
					_UpToClientByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FtpServer", "CollLoad");
					// Registering the Client as pre-save means it is saved before this row, so
					// ApplyPreSaveKeys can copy its key into IdClient.
					this.SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
					_UpToClientByIdClient.Query.Where(_UpToClientByIdClient.Query.IdClient == this.IdClient);
					_UpToClientByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FtpServer", "CollLoad");
					_UpToClientByIdClient.Query.Load();
				}

				return _UpToClientByIdClient;
			}
			
			set
			{	
				// Any earlier registration is removed first, so only the newly assigned Client
				// remains in the pre-save list.
				this.RemovePreSave("UpToClientByIdClient");
				

				if(value == null)
				{
					// Assigning null also clears the foreign key column itself.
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
		
		#region Protected - Save for Object
		/// <summary>
		/// Reading the property loads the child rows on demand. An unknown name returns null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			switch(name)
			{
				case "FtpDownloadCollectionByIdFtpServer":
					coll = this.FtpDownloadCollectionByIdFtpServer;
					break;
				case "ImportRuleCollectionByImportIdFtpServer":
					coll = this.ImportRuleCollectionByImportIdFtpServer;
					break;
				default:
					coll = null;
					break;
			}

			return coll;
		}

		/// <summary>
		/// Returns the property descriptors of the child collections.
		/// </summary>
		protected override List<esPropertyDescriptor>  GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
			// Lists the two child collections with a sample item of each type, which the framework
			// can use to describe their columns.
			props.Add(new esPropertyDescriptor(this, "FtpDownloadCollectionByIdFtpServer", typeof(FtpDownloadCollection), new FtpDownload()));

			props.Add(new esPropertyDescriptor(this, "ImportRuleCollectionByImportIdFtpServer", typeof(ImportRuleCollection), new ImportRule()));
			return props;
		}
		/// <summary>
		/// Updates the foreign keys with the primary keys of the associated parent entities,
		/// taking IdClient from _UpToClientByIdClient and FtpServerCreatedIdUser from _UpToUserByFtpServerCreatedIdUser
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Deleted rows keep their keys. Otherwise each parent assigned or loaded through the
			// properties below overwrites the stored foreign key.
			if(!this.es.IsDeleted && _UpToClientByIdClient != null)
			{	
				this.IdClient = _UpToClientByIdClient.IdClient;
			}
			if(!this.es.IsDeleted && _UpToUserByFtpServerCreatedIdUser != null)
			{	
				this.FtpServerCreatedIdUser = _UpToUserByFtpServerCreatedIdUser.IdUser;
			}
		}
		
		/// <summary>
		/// Sets the foreign keys of added entities in
		/// _FtpDownloadCollectionByIdFtpServer and
		/// _ImportRuleCollectionByImportIdFtpServer to this primary key
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			if(_FtpDownloadCollectionByIdFtpServer != null)
			{
				foreach(FtpDownload obj in _FtpDownloadCollectionByIdFtpServer)
				{
					// Only added children are updated, because rows that already exist were loaded
					// by this key and already carry it.
					if(obj.es.IsAdded)
					{
						obj.IdFtpServer = this.IdFtpServer;
					}
				}
			}
			
			if(_ImportRuleCollectionByImportIdFtpServer != null)
			{
				foreach(ImportRule obj in _ImportRuleCollectionByImportIdFtpServer)
				{
					if(obj.es.IsAdded)
					{
						obj.ImportIdFtpServer = this.IdFtpServer;
					}
				}
			}

		}

		private FtpDownloadCollection _FtpDownloadCollectionByIdFtpServer;
		private ImportRuleCollection _ImportRuleCollectionByImportIdFtpServer;
        /// <summary>
        /// True for rows created by callers. Save sets it to false on the copies it makes for other
        /// groups, so those copies skip the fan-out and logging.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

		#endregion

        #region UpToUserByFtpServerCreatedIdUser - Many To One
        
        [XmlIgnore]
        public User UpToUserByFtpServerCreatedIdUser
        {
            get
            {
                // Returns null when lazy loading is disabled, matching UpToClientByIdClient.
                if(this.es.IsLazyLoadDisabled) return null;

                // The User is loaded once, only when FtpServerCreatedIdUser is set, and is queried
                // by its IdUser.
                if(_UpToUserByFtpServerCreatedIdUser == null && FtpServerCreatedIdUser != null)
                {
                    _UpToUserByFtpServerCreatedIdUser = new User();
                    _UpToUserByFtpServerCreatedIdUser.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FtpServer", "CollLoad");
                    this.SetPreSave("UpToUserByFtpServerCreatedIdUser", _UpToUserByFtpServerCreatedIdUser);
                    _UpToUserByFtpServerCreatedIdUser.Query.Where(_UpToUserByFtpServerCreatedIdUser.Query.IdUser == this.FtpServerCreatedIdUser);
                    _UpToUserByFtpServerCreatedIdUser.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FtpServer", "CollLoad");
                    _UpToUserByFtpServerCreatedIdUser.Query.Load();
                }

                return _UpToUserByFtpServerCreatedIdUser;
            }
            
            set
            {    
                // The old pre-save registration is removed before the new one is stored. Assigning
                // null clears FtpServerCreatedIdUser as well.
                this.RemovePreSave("UpToUserByFtpServerCreatedIdUser");
                

				if(value == null)
				{
                    this.FtpServerCreatedIdUser = null;
                    _UpToUserByFtpServerCreatedIdUser = null;
				}
				else
				{
					this.FtpServerCreatedIdUser = value.IdUser;
					_UpToUserByFtpServerCreatedIdUser = value;
					this.SetPreSave("UpToUserByFtpServerCreatedIdUser", _UpToUserByFtpServerCreatedIdUser);
				}
				
			}
        }
        #endregion

	}
}
