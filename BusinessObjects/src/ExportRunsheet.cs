/*
 * Entity for one ExportRunsheet row, which links a Runsheet to an ExportRule. Save writes the row
 * to its own database group, wrapped in change logging and a timing log. When the row is new or
 * modified, Save then writes copies to each extra group that SessionData lists for ExportRunsheet.
 * Copies come from the non-id Clone methods and are flagged so they do not fan out again. They are
 * saved after the primary row, so a newly generated key can be stamped onto them. The two UpTo
 * properties lazily load the parent rows and register them for ApplyPreSaveKeys.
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
	[XmlType("ExportRunsheet")]
	public class ExportRunsheet : esExportRunsheet
	{
		/// <summary>
		/// True for rows saved by callers. It is false on the copies built in Save, so saving a
		/// copy goes straight to base.Save.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public ExportRunsheet()
		{ }

        [DebuggerBrowsable (DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug;  }
		}

		public override esEntity CreateInstance()
		{
			return new ExportRunsheet();
		}
		
		/// <summary>
		/// Builds a new T and copies every current column value except columns whose name starts
		/// with "id" in any letter case, so IdExportRunsheet, IdRunsheet and IdExportRule are all
		/// left unset on the copy.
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
		/// The same column copy as Clone&lt;T&gt;, but onto an existing entity, overwriting its
		/// non-id values.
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
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup ,"ExportRunsheet", "Save");
			// Read before base.Save runs, because the key-stamping loop at the end needs to know
			// whether this row was an insert.
			bool isExportRunsheetNew = (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added);
			List<ExportRunsheet> otherTasks = new List<ExportRunsheet>();
			if (lookForOtherTablesToSave)
			{
				List<int> otherTableList = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ExportRunsheet", forceDatabaseGroup);
				foreach (int group in otherTableList)
				{
					// For an update, the row in the other group is loaded by key so only its
					// non-id columns change. If it is missing there and the group is not 0, an
					// Added clone is built instead, with the same key and auto-increment off, so
					// it is inserted under that key.
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						ExportRunsheet otherTable = new ExportRunsheet();
						otherTable.ForceDataBaseGroup(group);
						if (!otherTable.LoadByPrimaryKey(this.IdExportRunsheet) && group != 0)
						{
							otherTable = Clone<ExportRunsheet>();
							otherTable.IdExportRunsheet = this.IdExportRunsheet;
							otherTable.Meta.Columns.FindByColumnName("IdExportRunsheet").IsAutoIncrement = false;
							otherTable.ForceDataBaseGroup(group);
							otherTable.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						otherTable.lookForOtherTablesToSave = false;
						// Runs for both outcomes above, copying the current non-id values onto
						// whichever entity was chosen.
						Clone(otherTable);
						otherTasks.Add(otherTable);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// For an insert the key does not exist yet, so the clone is queued without
						// one and gets it after the primary save.
						ExportRunsheet otherTable = Clone<ExportRunsheet>();
						otherTable.ForceDataBaseGroup(group);
						otherTable.lookForOtherTablesToSave = false;
						otherTasks.Add(otherTable);
					}
				}
			}
			else
			{
				// Copies built by another Save end here: a plain save with no logging, timing or
				// further fan-out.
				base.Save();
				return;
			}

			DateTime dtStart = DateTime.UtcNow ;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
			LogChanges(changeLogsList);
			SetSearchText();
			// The primary row is saved before any copy, so a database-generated key exists to hand
			// on.
			base.Save();
			if(changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			DateTime dtEnd = DateTime.UtcNow ;
			LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Save, 1, this.Query.es.LastQuery);

			foreach(ExportRunsheet ert in otherTasks)
			{
				if (isExportRunsheetNew)
				{ 
					// Example: if the insert above produced IdExportRunsheet 42, each queued copy
					// is given 42 and, with auto-increment off, is inserted under 42 rather than a
					// new key.
					ert.IdExportRunsheet = this.IdExportRunsheet;
					ert.Meta.Columns.FindByColumnName("IdExportRunsheet").IsAutoIncrement = false;
				}
				// Each copy has lookForOtherTablesToSave false, so this call takes the early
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
		/// Maps a column name, matched exactly and case-sensitively, to its CLR type name; any
		/// other name gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName){
			switch (columnName)
			{
				case "IdExportRunsheet":
					return "System.Int64";
				case "IdRunsheet":
					return "System.Int64";
				case "IdExportRule":
					return "System.Int64";
				case "ExportRunsheetCompleted":
					return "System.Boolean";
				case "ExportRunsheetCreatedDate":
					return "System.DateTime";
				case "ExportRunsheetSuccessDate":
					return "System.DateTime";
				case "ExportRunsheetCancelledReason":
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
        /// Writes one timing entry for the table only when database performance logging is enabled.
        /// Any exception while building or processing the entry is caught and dropped, so the
        /// calling save is unaffected.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) { return; }
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("ExportRunsheet", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }
		#endregion

		#region Static Delete Methods
		///<summary>
		/// Deletes a row from the 'ExportRunsheet' table.
		///</summary>
        public static void Delete(long idExportRunsheet)
        {
			// AcceptChanges makes the keyed entity unchanged, so MarkAsDeleted turns it into a
			// delete of that key without loading the row.
			ExportRunsheet entity = new ExportRunsheet();
				entity.IdExportRunsheet = idExportRunsheet;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// This goes through the Save override. A Deleted row matches neither the Modified nor
			// the Added branch, so no copy is queued and only the current group is changed.
			entity.Save();
		}

		///<summary>
		/// Deletes a row from the 'ExportRunsheet' table.
		///</summary>
		/// <param name="sqlAccessType">Enum sent to indicate whether DynamicSQL should be used.</param>
		public static void Delete(long idExportRunsheet, esSqlAccessType sqlAccessType)
		{
			ExportRunsheet entity = new ExportRunsheet();
				entity.IdExportRunsheet = idExportRunsheet;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// The same delete, but the access type goes to the Save(esSqlAccessType) overload
			// instead of the parameterless Save.
			entity.Save(sqlAccessType);
		}
		#endregion

		#region Foreign Keys
		///<summary>
		/// Up to ExportRuleByIdExportRule - FK_ExportRunsheet_ExportRule.
		///</summary>
		[XmlIgnore]
		public ExportRule UpToExportRuleByIdExportRule
		{
			// Returns null while lazy loading is disabled. Otherwise the parent ExportRule is
			// loaded once, on the first read with a non-null IdExportRule, through this group's
			// connection, and then cached.
			get
			{
				if(this.es.IsLazyLoadDisabled) return null;
				
				if(_UpToExportRuleByIdExportRule == null && IdExportRule != null)
				{
					_UpToExportRuleByIdExportRule = new ExportRule();
					_UpToExportRuleByIdExportRule.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportRunsheet", "CollLoad");
					// Registering the parent lets ApplyPreSaveKeys copy its key back before this
					// row is saved.
					this.SetPreSave("UpToExportRuleByIdExportRule", _UpToExportRuleByIdExportRule);
					_UpToExportRuleByIdExportRule.Query.Where(_UpToExportRuleByIdExportRule.Query.IdExportRule == this.IdExportRule);
					_UpToExportRuleByIdExportRule.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportRunsheet", "CollLoad");
					_UpToExportRuleByIdExportRule.Query.Load();
				}
				
				return _UpToExportRuleByIdExportRule;
			}
			
			// Null clears both the key and the cache. A parent's current key is copied, and the
			// parent is registered again, so a key it receives later on save is still picked up.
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
		/// Up to RunsheetByIdRunsheet - FK_ExportRunsheet_Runsheet.
		///</summary>
		[XmlIgnore]
		public Runsheet UpToRunsheetByIdRunsheet
		{
			// The same lazy load, keyed on IdRunsheet; when IdRunsheet is null nothing is loaded
			// and the cache stays null.
			get
			{
				if(this.es.IsLazyLoadDisabled) return null;
				
				if(_UpToRunsheetByIdRunsheet == null && IdRunsheet != null)
				{
					_UpToRunsheetByIdRunsheet = new Runsheet();
					_UpToRunsheetByIdRunsheet.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportRunsheet", "CollLoad");
					this.SetPreSave("UpToRunsheetByIdRunsheet", _UpToRunsheetByIdRunsheet);
					_UpToRunsheetByIdRunsheet.Query.Where(_UpToRunsheetByIdRunsheet.Query.IdRunsheet == this.IdRunsheet);
					_UpToRunsheetByIdRunsheet.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportRunsheet", "CollLoad");
					_UpToRunsheetByIdRunsheet.Query.Load();
				}
				
				return _UpToRunsheetByIdRunsheet;
			}
			
			set
			{
			    this.RemovePreSave("UpToRunsheetByIdRunsheet");

				if(value == null)
				{
                    this.IdRunsheet = null;
					this._UpToRunsheetByIdRunsheet = null;
				}
				else
				{
					this.IdRunsheet = value.IdRunsheet;
					this._UpToRunsheetByIdRunsheet = value;
					this.SetPreSave("UpToRunsheetByIdRunsheet", _UpToRunsheetByIdRunsheet);
				}
			}
		}
		#endregion

		/// <summary>
		/// For a row that is not being deleted, each cached parent's key is copied into its
		/// foreign-key column, so a parent inserted in the same save passes on its generated key.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && _UpToExportRuleByIdExportRule != null)
			{
				this.IdExportRule = _UpToExportRuleByIdExportRule.IdExportRule;
			}
			if(!this.es.IsDeleted && _UpToRunsheetByIdRunsheet != null)
			{
				this.IdRunsheet = _UpToRunsheetByIdRunsheet.IdRunsheet;
			}
		}
	}
}
