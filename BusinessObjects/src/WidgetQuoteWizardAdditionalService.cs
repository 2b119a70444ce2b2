/*
 * Entity for one additional-service row tied to a quote wizard and an extra-charge type, extending
 * the generated base with copying, saving, change logging and delete helpers. Save fans a new or
 * modified row out to every other database group returned by
 * SessionData.IfCommonSavetoOtherGroupNumbers. It builds the copies first, saves itself with
 * change and performance logging, then saves each copy with the same primary and foreign keys.
 * Copies carry lookForOtherTablesToSave set to false, so their own Save goes straight to the base
 * save without fanning out again or logging. A lazily loaded parent quote wizard is kept in step
 * with the foreign key through the base pre-save hooks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{	
	/// <summary>
	/// This is the business object class which can be extended to provide saving and deleting, as well as some utility methods.
	/// 
	/// You should avoid making direct calls to column names by using the esColumnMetadata class.
	/// For instance, use EmployeesMetadata.ColumnNames.AddressLine2 instead of "AddressLine2".
	/// Failure to do so will result in string errors if columns are deleted or renamed.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("WidgetQuoteWizardAdditionalService")]
	public class WidgetQuoteWizardAdditionalService : esWidgetQuoteWizardAdditionalService
	{
		/// <summary>
		/// When true, Save also writes copies to other database groups; copies built inside Save
		/// set it to false so they save only themselves and the fan-out stops after one level.
		/// </summary>
		internal Boolean lookForOtherTablesToSave = true;
        public WidgetQuoteWizardAdditionalService() 
		{ 
		}

		/// <summary>
		/// Hides the wrapper node in the debugger so the base class's debugger view entries show at
		/// the top level.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }
		
		#region esDefault

		/// <summary>
		/// Factory used by the base framework to create new instances of this exact entity type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new WidgetQuoteWizardAdditionalService();
		}

		/// <summary>
		/// Builds a new T and copies every column whose name does not start with "id" in any letter
		/// case, so the primary key and both foreign keys (IdWidgetQuoteWizard, IdExtraChargeTypes)
		/// stay unset; Save sets those itself.
		/// </summary>
		public override T Clone<T>()
		{
			var clone = new T();
			foreach (var col in this.GetCurrentListOfColumns())
			{
				// Case-insensitive prefix test: "IdExtraChargeTypes" is skipped, while
				// "WidgetQuoteWizardAdditionalServicePrice" is copied.
				if (!col.ToLower().StartsWith("id"))
				{
					var value = this.GetColumn(col);
					clone.SetColumn(col, value);
				}
			}
			return clone;
		}

		
		/// <summary>
		/// Same column copy as Clone&lt;T&gt;, but onto an existing entity, overwriting its non-key
		/// columns; Save uses it to push current values onto a row loaded from another group.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (var col in this.GetCurrentListOfColumns())
			{
				if (!col.ToLower().StartsWith("id"))
				{
					var value = this.GetColumn(col);
					entity.SetColumn(col, value);
				}
			}
		}
		#endregion


		public override void Save()
		{
			// The connection name is resolved from the session for this entity and its forced
			// group before any other work, so this row's own save runs against that group.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizardAdditionalService", "Save");
			// Read before base.Save so the copy loop at the end uses the state the row had when
			// Save was called, to decide whether copies need this row's new key.
			var isAdded = RowState == esDataRowState.Added;
			List<WidgetQuoteWizardAdditionalService> allToSave = new List<WidgetQuoteWizardAdditionalService>();
			if (lookForOtherTablesToSave)
			{
				// Each ix is another group number that also stores this table; rows in any state
				// other than Modified or Added add no copy.
				foreach (var ix in SessionData.IfCommonSavetoOtherGroupNumbers("WidgetQuoteWizardAdditionalService", this.forceDatabaseGroup))
				{
					if (RowState == esDataRowState.Modified)
					{
						var me = new WidgetQuoteWizardAdditionalService();
						me.ForceDataBaseGroup(ix);
						// Looks for the same primary key in group ix; when it is missing there and
						// ix is not 0, a fresh Added copy keeps this row's id with auto-increment
						// turned off, so it is inserted under the same key instead of a new one.
						if (!me.LoadByPrimaryKey(this.IdWidgetQuoteWizardAdditionalService) && ix != 0)
						{
							me = Clone<WidgetQuoteWizardAdditionalService>();
							me.IdWidgetQuoteWizardAdditionalService = this.IdWidgetQuoteWizardAdditionalService;
							me.Meta.Columns.FindByColumnName("IdWidgetQuoteWizardAdditionalService").IsAutoIncrement = false;
							me.ForceDataBaseGroup(ix);
							me.RowState = esDataRowState.Added; 
						}
						me.lookForOtherTablesToSave = false;
						// Whether loaded or newly built, the copy receives this row's current
						// non-key column values.
						Clone(me);
						allToSave.Add(me);
					}
					else if (RowState == esDataRowState.Added)
					{
						// A copy of a new row cannot get its key yet; the key is filled in after
						// base.Save below.
						var me111 = Clone<WidgetQuoteWizardAdditionalService>();
						me111.ForceDataBaseGroup(ix);
						me111.lookForOtherTablesToSave = false;
						allToSave.Add(me111);
					}
				}
			}
			else
			{
				// Path taken by copies: a plain base save with no fan-out, change log or
				// performance log.
				base.Save();
				return;
			}
			
			#region Log Changes
			var startQuery = System.DateTime.UtcNow;
			var changeLogsList = new List<LoggingBase>();
			// Must run before base.Save, because LogChanges only records anything while RowState
			// is still Modified and compares against the original column values.
			LogChanges(changeLogsList);
			SetSearchText();
			#endregion
			
			base.Save();
			
			#region Log Database Performance


			
			#region Log Changes
			// Change entries are processed only after the save has gone through; an empty list
			// sends nothing.
			if (changeLogsList.Count > 0)
				DataLog.ProcessLog(changeLogsList);
			#endregion

			var endQuery = System.DateTime.UtcNow;
			// The row count is always 1 here, and the timing covers LogChanges, SetSearchText and
			// the save itself.
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);



			#endregion



			// Copies are saved after this row so that an inserted row's generated key exists; for
			// example, a new row given id 57 makes every copy insert with id 57 instead of taking
			// its own auto-increment value.
			foreach (var ms in allToSave)
			{
				if (isAdded)
				{
					ms.IdWidgetQuoteWizardAdditionalService = this.IdWidgetQuoteWizardAdditionalService;
					ms.Meta.Columns.FindByColumnName("IdWidgetQuoteWizardAdditionalService").IsAutoIncrement = false;
				}	
				// Foreign keys are copied explicitly because both Clone methods skip every column
				// whose name starts with "id".
				ms.IdWidgetQuoteWizard = this.IdWidgetQuoteWizard;
				ms.IdExtraChargeTypes = this.IdExtraChargeTypes;
				ms.Save();
			}
		}

		internal void SetSearchText()
		{
			if (this.RowState == esDataRowState.Added || this.RowState == esDataRowState.Modified)
			{
				var searchText = string.Empty;
			} 
		}

		/// <summary>
		/// Maps a column name to the CLR type name of its value; names must match exactly,
		/// including their spelling, and any other name yields an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch(columnName)
			{
				case "IdWidgetQuoteWizardAdditionalService": return "System.Int64";
				case "IdWidgetQuoteWizard": return "System.Int64";
				case "IdExtraChargeTypes": return "System.Int64";
				case "WidgetQuoteWizardAddditionalServiceStatus": return "System.Int32";
				case "WidgetQuoteWizardAdditionalServicePrice": return "System.Decimal";
				default:
					return "";
			}
		}

		/// <summary>
		/// Adds one entry to changeLogsList for each of the four non-key columns whose value
		/// changed; rows in any state other than Modified add nothing, and the primary key is never
		/// compared.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				#region



				 // WidgetQuoteWizardID
				{
					object original = null;
					string current = null;
					string dataType = String.Empty;
					string dataTypeExtraInfo = String.Empty; 
					original = this.GetOriginalColumnValue(WidgetQuoteWizardAdditionalServiceMetadata.ColumnNames.IdWidgetQuoteWizard);
					// The current value comes from the str accessor, the column's string form, so
					// the comparison below is between two strings.
					current = this.str.IdWidgetQuoteWizard;
					dataType = "System.Int64";
					dataTypeExtraInfo = "";
					
					// Both values must be non-null, so a change from or to null is not recorded;
					// for example, status original 1 and current "2" gives "1" != "2" and one
					// entry with OldValue "1" and NewValue "2".
					if (original != null && current != null && Convert.ToString(original) != current)
					{
						var originalStr = Convert.ToString(original);
						var hiddenDataChange = false;
						var displayFieldName = WidgetQuoteWizardAdditionalServiceMetadata.ColumnNames.IdWidgetQuoteWizard; 
						var overrideColumnName = "";
						var enumName ="";
						var lookupRefFormula ="";
						var lookupForeignKeyFormula ="";
						AddChangeLog(originalStr, current, displayFieldName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
					}

				}

				 // ExtraChargeTypesID
				{
					object original = null;
					string current = null;
					string dataType = String.Empty;
					string dataTypeExtraInfo = String.Empty; 
					original = this.GetOriginalColumnValue(WidgetQuoteWizardAdditionalServiceMetadata.ColumnNames.IdExtraChargeTypes);
					current = this.str.IdExtraChargeTypes;
					dataType = "System.Int64";
					dataTypeExtraInfo = "";
					
					if (original != null && current != null && Convert.ToString(original) != current)
					{
						var originalStr = Convert.ToString(original);
						var hiddenDataChange = false;
						var displayFieldName = WidgetQuoteWizardAdditionalServiceMetadata.ColumnNames.IdExtraChargeTypes; 
						var overrideColumnName = "";
						var enumName ="";
						var lookupRefFormula ="";
						var lookupForeignKeyFormula ="";
						AddChangeLog(originalStr, current, displayFieldName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
					}

				}

				 // WidgetQuoteWizardAddditionalServiceStatus
				{
					object original = null;
					string current = null;
					string dataType = String.Empty;
					string dataTypeExtraInfo = String.Empty; 
					original = this.GetOriginalColumnValue(WidgetQuoteWizardAdditionalServiceMetadata.ColumnNames.WidgetQuoteWizardAddditionalServiceStatus);
					current = this.str.WidgetQuoteWizardAddditionalServiceStatus;
					dataType = "System.Int32";
					dataTypeExtraInfo = "";
					
					if (original != null && current != null && Convert.ToString(original) != current)
					{
						var originalStr = Convert.ToString(original);
						var hiddenDataChange = false;
						var displayFieldName = WidgetQuoteWizardAdditionalServiceMetadata.ColumnNames.WidgetQuoteWizardAddditionalServiceStatus; 
						var overrideColumnName = "";
						var enumName ="";
						var lookupRefFormula ="";
						var lookupForeignKeyFormula ="";
						AddChangeLog(originalStr, current, displayFieldName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
					}

				}

				 // WidgetQuoteWizardAdditionalServicePrice
				{
					object original = null;
					string current = null;
					string dataType = String.Empty;
					string dataTypeExtraInfo = String.Empty; 
					original = this.GetOriginalColumnValue(WidgetQuoteWizardAdditionalServiceMetadata.ColumnNames.WidgetQuoteWizardAdditionalServicePrice);
					current = this.str.WidgetQuoteWizardAdditionalServicePrice;
					dataType = "System.Decimal";
					dataTypeExtraInfo = "";
					
					if (original != null && current != null && Convert.ToString(original) != current)
					{
						var originalStr = Convert.ToString(original);
						var hiddenDataChange = false;
						var displayFieldName = WidgetQuoteWizardAdditionalServiceMetadata.ColumnNames.WidgetQuoteWizardAdditionalServicePrice; 
						var overrideColumnName = "";
						var enumName ="";
						var lookupRefFormula ="";
						var lookupForeignKeyFormula ="";
						AddChangeLog(originalStr, current, displayFieldName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
					}

				}



				#endregion
			}
		}

		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			// Each entry is keyed by this row's primary key and the fixed dataset name, plus the
			// column name and both values as strings.
			changeLogsList.Add(new DataChangeLogger()
			{
				Id = this.IdWidgetQuoteWizardAdditionalService,
				DataSetname = "WidgetQuoteWizardAdditionalService",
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

		#region Performance


		/// <summary>
		/// Writes one timing record per save when database performance logging is enabled; the
		/// collection shares it and passes its item count as rowCount.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			// Any exception raised while logging is swallowed, so a logging failure never fails
			// the save that called it.
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
					return;

				queryStr = (queryStr).IfNullOrEmpty(string.Empty);
           

				var log = new DatabasePerformanceLogger("WidgetQuoteWizardAdditionalService", startQuery, endQuery, queryStr, rowCount, queryType);
				DataLog.ProcessLog(log);
			}
			catch
			{
				//ignored
			}
		}
		#endregion

		#region Static Delete




		/// <summary>
		/// Deletes by key without loading the row: the entity holds only the key, AcceptChanges
		/// makes it count as an existing unchanged row, and MarkAsDeleted turns the following Save
		/// into a delete. Because the row is Deleted, Save builds no copies for other groups and
		/// logs no changes.
		/// </summary>
		public static void Delete(long idWidgetQuoteWizardAdditionalService)
		{
			var entity = new WidgetQuoteWizardAdditionalService();
			  entity.IdWidgetQuoteWizardAdditionalService = idWidgetQuoteWizardAdditionalService;
			
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		/// <summary>
		/// Same as Delete(long), but saves with the given SQL access type.
		/// </summary>
		public static void Delete(long idWidgetQuoteWizardAdditionalService, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			
			var entity = new WidgetQuoteWizardAdditionalService();
			  entity.IdWidgetQuoteWizardAdditionalService = idWidgetQuoteWizardAdditionalService;

			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion

		#region Foreign Key Up_To Objects

		/// <summary>
		/// Parent quote wizard, loaded on first read from this row's IdWidgetQuoteWizard and cached
		/// in the field; it returns null when lazy loading is disabled and stays null while the
		/// foreign key is null.
		/// </summary>
		[XmlIgnore]
		public WidgetQuoteWizard UpToWidgetQuoteWizardByIdWidgetQuoteWizard
		{
		    get
		    {
		        if (es.IsLazyLoadDisabled) return null;

                if(this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard == null && IdWidgetQuoteWizard != null)
				{
					this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard = new WidgetQuoteWizard();
					this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizardAdditionalService", "CollLoad");
					// Registered under the property name with SetPreSave; the setter removes this
					// entry with RemovePreSave before replacing it.
					this.SetPreSave("UpToWidgetQuoteWizardByIdWidgetQuoteWizard", this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard);
					this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard.Query.Where(this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard.Query.IdWidgetQuoteWizard == this.IdWidgetQuoteWizard);
					this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizardAdditionalService", "CollLoad");
					this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard.Query.Load();
				}

				return this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard;
			}
			
			set
			{
				// Setting drops the earlier pre-save entry; null clears both the key and the
				// cache, otherwise the key is taken from the new parent and the parent is
				// registered again.
				this.RemovePreSave("UpToWidgetQuoteWizardByIdWidgetQuoteWizard");
				

				if(value == null)
				{
					this.IdWidgetQuoteWizard = null;
					this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard = null;
				}
				else
				{
					this.IdWidgetQuoteWizard = value.IdWidgetQuoteWizard;
					this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard = value;
					this.SetPreSave("UpToWidgetQuoteWizardByIdWidgetQuoteWizard", this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard);
				}
				
			}
		}
		#region ApplyPreSaveKeys


	    /// <summary>
	    /// Before saving, copies the cached parent's key into IdWidgetQuoteWizard so the stored key
	    /// follows the parent object; skipped for deleted rows and when no parent is cached.
	    /// </summary>
	    protected override void ApplyPreSaveKeys()
		{
			
			if(!this.es.IsDeleted && this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard != null)
			{
				this.IdWidgetQuoteWizard = this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard.IdWidgetQuoteWizard;
			}
			
		}
		#endregion
		#endregion


	}
}
