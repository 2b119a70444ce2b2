/*
 * Entity for one ExportScan row, which ties a ScanEvent to an ExportRule. Save writes the row to
 * its own group with change logging and a timing entry. For new or modified rows, it also writes
 * copies to each further group SessionData lists for ExportScan. The copies are built with the
 * non-id Clone methods, flagged so they skip fan-out, and saved after the primary row so they can
 * receive its generated key. The UpTo properties lazily load the parent ExportRule and ScanEvent
 * and register them for ApplyPreSaveKeys.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay ("Data = {Debug}")]
	[XmlType("ExportScan")]
	public class ExportScan : esExportScan
	{
		/// <summary>
		/// False only on the copies that Save creates, which makes their Save a plain base.Save and
		/// stops any further fan-out.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public ExportScan()
		{ }

        [DebuggerBrowsable (DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug;  }
		}

		public override esEntity CreateInstance()
		{
			return new ExportScan();
		}
		
		/// <summary>
		/// Creates a new T and copies each current column except those whose lowercased name starts
		/// with "id", so IdExportScan, IdScanEvent and IdExportRule are not copied.
		/// </summary>
		public override T Clone<T>()
		{
			T entity = new T();
			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				if(!columnName.ToLower().StartsWith("id"))
				{
					object oCol = this.GetColumn(columnName);
					entity.SetColumn(columnName, oCol);
				}
			}
			return entity;
		}
		/// <summary>
		/// Copies the same non-id columns onto an existing entity, replacing its values.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				if(!columnName.ToLower().StartsWith("id"))
				{
					object oCol = this.GetColumn(columnName);
					entity.SetColumn(columnName, oCol);
				}
			}
		}
		
		
		#region Save Override Methods

		public override void Save ()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup ,"ExportScan", "Save");
			// Captured before base.Save, since the loop after it relies on whether this row was
			// inserted.
			bool isExportScanNew = (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added);
			List<ExportScan> otherTasks = new List<ExportScan>();
			if (lookForOtherTablesToSave)
			{
				List<int> otherTableList = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ExportScan", forceDatabaseGroup);
				foreach (int group in otherTableList)
				{
					// On update, the other group's row is loaded by key and only its non-id values
					// are overwritten. When it is not found and the group is not 0, an Added clone
					// with this key and auto-increment disabled replaces it, so it is inserted
					// under the same key.
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						ExportScan otherTable = new ExportScan();
						otherTable.ForceDataBaseGroup(group);
						if (!otherTable.LoadByPrimaryKey(this.IdExportScan) && group != 0)
						{
							otherTable = Clone<ExportScan>();
							otherTable.IdExportScan = this.IdExportScan;
							otherTable.Meta.Columns.FindByColumnName("IdExportScan").IsAutoIncrement = false;
							otherTable.ForceDataBaseGroup(group);
							otherTable.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						otherTable.lookForOtherTablesToSave = false;
						// Applies to either the loaded row or the fallback clone.
						Clone(otherTable);
						otherTasks.Add(otherTable);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// A new row has no key yet; the queued clone receives it once the primary
						// insert has run.
						ExportScan otherTable = Clone<ExportScan>();
						otherTable.ForceDataBaseGroup(group);
						otherTable.lookForOtherTablesToSave = false;
						otherTasks.Add(otherTable);
					}
				}
			}
			else
			{
				// Path taken by copies: a plain save without logging, timing or fan-out.
				base.Save();
				return;
			}

			DateTime dtStart = DateTime.UtcNow ;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
			LogChanges(changeLogsList);
			SetSearchText();
			// The primary row must be saved first so its generated key exists for the copies.
			base.Save();
			if(changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			DateTime dtEnd = DateTime.UtcNow ;
			LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Save, 1, this.Query.es.LastQuery);

			foreach(ExportScan ert in otherTasks)
			{
				if (isExportScanNew)
				{ 
					// Example: if the insert gave IdExportScan 7, each copy is set to 7 and, with
					// auto-increment off, is inserted under 7.
					ert.IdExportScan = this.IdExportScan;
					ert.Meta.Columns.FindByColumnName("IdExportScan").IsAutoIncrement = false;
				}
				// The copies have lookForOtherTablesToSave false, so this call ends in the plain
				// base.Save path.
				ert.Save();
			}
        }

        internal void SetSearchText()
        {
            if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified) { return; }
            string searchText = string.Empty;
       }

		/// <summary>
		/// Exact, case-sensitive mapping from column name to CLR type name; any unlisted name
		/// yields an empty string.
		/// </summary>
		public string GetColumnType(string columnName){
			switch (columnName)
			{
				case "IdExportScan":
					return "System.Int64";
				case "IdScanEvent":
					return "System.Int64";
				case "IdExportRule":
					return "System.Int64";
				case "ExportScanCompleted":
					return "System.Boolean";
				case "ExportScanCreatedDate":
					return "System.DateTime";
				case "ExportScanSuccessDate":
					return "System.DateTime";
				case "ExportScanCancelledReason":
					return "System.String";
				default:
					return "";
			}
		}

        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
            { 
                // do not log on Added, if not you will be logging history in at least 3 separet area making it impossible to read
                return;
            }
            if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified) {return;}
			
			string orginalValue = string.Empty;
			string currentValue = string.Empty;
		}

        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType,
                                  string dataTypeExtraInfo, string enumName, string lookupRefFormula,
								  string lookupForeignKeyFormula, string  extraInfo, List<LoggingBase> changeLogsList, bool  hiddenDataChange)
		{
		}

        /// <summary>
        /// Logs one timing entry for ExportScan only while database performance logging is enabled.
        /// Any exception is swallowed, so logging never interrupts the save.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) { return; }
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("ExportScan", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }
		#endregion

		#region Static Delete Methods
		///<summary>
		/// Deletes a row from the 'ExportScan' table.
		///</summary>
        public static void Delete(long idExportScan)
        {
			// AcceptChanges then MarkAsDeleted makes this key-only entity issue a delete of that
			// key without loading the row.
			ExportScan entity = new ExportScan();
				entity.IdExportScan = idExportScan;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// In the Save override a Deleted row is neither Modified nor Added, so no copy is
			// queued and only the current group is touched.
			entity.Save();
		}

		///<summary>
		/// Deletes a row from the 'ExportScan' table.
		///</summary>
		/// <param name="sqlAccessType">Enum sent to indicate whether DynamicSQL should be used.</param>
		public static void Delete(long idExportScan, esSqlAccessType sqlAccessType)
		{
			ExportScan entity = new ExportScan();
				entity.IdExportScan = idExportScan;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Same delete, using the Save(esSqlAccessType) overload instead of the parameterless
			// Save.
			entity.Save(sqlAccessType);
		}
		#endregion

		#region Foreign Keys
		///<summary>
		/// Up to ExportRuleByIdExportRule - FK_ExportScan_ExportRule.
		///</summary>
		[XmlIgnore]
		public ExportRule UpToExportRuleByIdExportRule
		{
			// Null while lazy loading is disabled. Otherwise the ExportRule with this IdExportRule
			// is loaded on the first read, through this group's connection, and cached.
			get
			{
				if(this.es.IsLazyLoadDisabled) return null;
				
				if(_UpToExportRuleByIdExportRule == null && IdExportRule != null)
				{
					_UpToExportRuleByIdExportRule = new ExportRule();
					_UpToExportRuleByIdExportRule.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportScan", "CollLoad");
					// Registration lets ApplyPreSaveKeys copy the parent's key in before this row
					// is saved.
					this.SetPreSave("UpToExportRuleByIdExportRule", _UpToExportRuleByIdExportRule);
					_UpToExportRuleByIdExportRule.Query.Where(_UpToExportRuleByIdExportRule.Query.IdExportRule == this.IdExportRule);
					_UpToExportRuleByIdExportRule.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportScan", "CollLoad");
					_UpToExportRuleByIdExportRule.Query.Load();
				}
				
				return _UpToExportRuleByIdExportRule;
			}
			
			// Null clears the key and the cache. A parent sets the key, is cached and is
			// registered again for pre-save.
			set
			{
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
					this.SetPreSave("UpToExportRuleByIdExportRule", _UpToExportRuleByIdExportRule);
				}
			}
		}
		#endregion

		#region Foreign Keys
		///<summary>
		/// Up to ScanEventByIdScanEvent - FK_ExportScan_ScanEvent.
		///</summary>
		[XmlIgnore]
		public ScanEvent UpToScanEventByIdScanEvent
		{
			get
			{
				// Same lazy load for the ScanEvent, keyed on IdScanEvent; nothing loads while
				// IdScanEvent is null.
				if(this.es.IsLazyLoadDisabled) return null;
				
				if(_UpToScanEventByIdScanEvent == null && IdScanEvent != null)
				{
					_UpToScanEventByIdScanEvent = new ScanEvent();
					_UpToScanEventByIdScanEvent.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportScan", "CollLoad");
					this.SetPreSave("UpToScanEventByIdScanEvent", _UpToScanEventByIdScanEvent);
					_UpToScanEventByIdScanEvent.Query.Where(_UpToScanEventByIdScanEvent.Query.IdScanEvent == this.IdScanEvent);
					_UpToScanEventByIdScanEvent.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportScan", "CollLoad");
					_UpToScanEventByIdScanEvent.Query.Load();
				}
				
				return _UpToScanEventByIdScanEvent;
			}
			
			set
			{
			    this.RemovePreSave("UpToScanEventByIdScanEvent");

				if(value == null)
				{
                    this.IdScanEvent = null;
					this._UpToScanEventByIdScanEvent = null;
				}
				else
				{
					this.IdScanEvent = value.IdScanEvent;
					this._UpToScanEventByIdScanEvent = value;
					this.SetPreSave("UpToScanEventByIdScanEvent", _UpToScanEventByIdScanEvent);
				}
			}
		}
		#endregion

		/// <summary>
		/// Unless this row is being deleted, each cached parent's key is written into its
		/// foreign-key column before saving, so keys generated for parents saved alongside are
		/// carried over.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && _UpToExportRuleByIdExportRule != null)
			{
				this.IdExportRule = _UpToExportRuleByIdExportRule.IdExportRule;
			}
			if(!this.es.IsDeleted && _UpToScanEventByIdScanEvent != null)
			{
				this.IdScanEvent = _UpToScanEventByIdScanEvent.IdScanEvent;
			}
		}
	}
}
