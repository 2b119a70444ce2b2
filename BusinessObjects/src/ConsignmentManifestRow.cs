/*
 * Represents one consignment manifest row that, when saved, also writes matching copies into each
 * other database group the session returns for this table. Along the way it records field-level
 * audit changes and save timings. Save drives the work: it builds per-group copies with the two
 * Clone methods, and it runs LogChanges and SetSearchText before the base save. It then saves each
 * copy, and each copy has lookForOtherTablesToSave cleared so its own Save stops at the base save.
 * The lazy parent property and ApplyPreSaveKeys keep IdConsignmentManifest in step with a cached
 * parent manifest.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;
namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("ConsignmentManifestRow")]
	public class ConsignmentManifestRow : esConsignmentManifestRow
	{
		/// <summary>
		/// True on every new instance. Save clears it on the per-group copies so that their own
		/// Save goes straight to base.Save and does not fan out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ConsignmentManifestRow() : base()
		{
		}
        
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
    
		/// <summary>
		/// Returns a fresh empty instance of this class, so code that builds entities through
		/// CreateInstance gets this subclass and its Save logic.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new ConsignmentManifestRow();
		}

		/// <summary>
		/// Copies each current column onto a new T except columns whose name starts with "id" in
		/// any letter case, which leaves out IdConsignmentManifestRow, IdConsignment and
		/// IdConsignmentManifest. T needs a parameterless constructor, and the cast through object
		/// throws InvalidCastException when T is not an esEntity.
		/// </summary>
		public override T Clone<T>() 
		{ 
			T clone = Activator.CreateInstance<T>();
            foreach (string value in this.GetCurrentListOfColumns())
            {
				if (!value.ToLower().StartsWith("id"))
				{
					object objColumn = this.GetColumn(value);
					((esEntity)(object)clone).SetColumn(value, objColumn);
				}
            }

			return clone;
		}

		/// <summary>
		/// Does the same column copy as Clone&lt;T&gt; but onto an existing entity. It overwrites
		/// that entity's non-id columns and keeps whatever id columns it already holds.
		/// </summary>
		public void Clone(esEntity entity)
		{
            foreach (string value in this.GetCurrentListOfColumns())
            {
				if (!value.ToLower().StartsWith("id"))
				{
					object objColumn = this.GetColumn(value);
					entity.SetColumn(value, objColumn);
				}
            }
		}

		/// <summary>
		/// Saves the object to the database, does an Insert or Update as required
		/// </summary>
		public override void Save()
		{
			// *****************************************************************
			// - Run through all the tables in this group and update them
			// - But only do this if lookForOtherTablesToSave is true
			// *****************************************************************
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentManifestRow", "Save");
			// Captured before base.Save, which takes the row out of the Added state. The copies
			// need it later to know whether they must take the newly assigned identity.
			bool _DoWeForceAnInsert = this.RowState == esDataRowState.Added;
			List<ConsignmentManifestRow> listOfObjectsToSave = new List<ConsignmentManifestRow>();


			if (this.lookForOtherTablesToSave)
			{
				// Each number names another database group. If the list is empty no copies are
				// built and only this row is saved, with logging; a Deleted row gets no copies
				// either, since neither branch below matches it.
				List<int> connectionStringNumbers = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentManifestRow", forceDatabaseGroup);
				foreach(int connectionStringNumber in connectionStringNumbers)
				{
					// For example, a Modified row with key 42 that cannot be loaded from group 3
					// gets a new Added copy carrying key 42 with auto increment off, so group 3
					// stores the same key rather than generating its own. If the load succeeds,
					// the loaded row is updated in place.
					if (this.RowState == esDataRowState.Modified)
					{
						// ******************************************
						// - Must clone a copy for modified items only
						// ******************************************
						ConsignmentManifestRow tempConsignmentManifestRow = new ConsignmentManifestRow();
						tempConsignmentManifestRow.ForceDataBaseGroup(connectionStringNumber);

						if (!tempConsignmentManifestRow.LoadByPrimaryKey(IdConsignmentManifestRow) &&
							connectionStringNumber != 0)
						{
							// ****************************************************************************
							// - Doesn't Exist in the other database and it is not group 0
							// - Make a clone to insert in the $connectionStringNumber database
							// ****************************************************************************
							tempConsignmentManifestRow = (ConsignmentManifestRow)this.Clone<ConsignmentManifestRow>();
							// Clone<T> skipped every id column, so the key is set by hand here.
							tempConsignmentManifestRow.IdConsignmentManifestRow = this.IdConsignmentManifestRow;
							// Identity value was set explicitly, so turn off auto increment.
							tempConsignmentManifestRow.Meta.Columns.FindByColumnName("IdConsignmentManifestRow").IsAutoIncrement = false;
							tempConsignmentManifestRow.ForceDataBaseGroup(connectionStringNumber);
							tempConsignmentManifestRow.RowState = esDataRowState.Added;
						}
						tempConsignmentManifestRow.lookForOtherTablesToSave = false;
						// Overwrites the non-id columns of the loaded or cloned copy with this
						// row's current values. A loaded copy keeps its own id columns, foreign
						// keys included.
						this.Clone(tempConsignmentManifestRow);
						listOfObjectsToSave.Add(tempConsignmentManifestRow);

					}
					else if (this.RowState == esDataRowState.Added)
					{
						// An Added row is cloned without any id column. Its key is filled in
						// below, after this row's own insert has produced it.
						ConsignmentManifestRow allDBConsignmentManifestRow = (ConsignmentManifestRow)this.Clone<ConsignmentManifestRow>();
						allDBConsignmentManifestRow.ForceDataBaseGroup(connectionStringNumber);
						allDBConsignmentManifestRow.lookForOtherTablesToSave = false;
						listOfObjectsToSave.Add(allDBConsignmentManifestRow);
					}
				}
			}
			else
			{
			    // The copies take this path, as does any row saved with the flag cleared: there is
			    // no audit log, no search text and no performance timing.
			    base.Save();
				return;
			}

			// ***************************************************************************
			// - Audit trail logging of changed fields can only happen before .Save() call
			// - Ignore if row is added or deleted
			// ***************************************************************************
			DateTime startQuery = DateTime.UtcNow; // Used to log database performance 
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// LogChanges reads original values that base.Save replaces, so it must run before the
			// save.
			this.LogChanges(changeLogsList);
			this.SetSearchText();  // Add the auto search text column, this is used in Quick Search Features
			base.Save();
            if (changeLogsList.Count > 0)
                DataAccess.DataLog.ProcessLog(changeLogsList);
			DateTime EndQuery =  DateTime.UtcNow; // Log Database Performance
			// The timing covers change collection, search text and the save. The query text is the
			// last one this entity's Query ran.
			LogDatabasePerformance(startQuery, EndQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);


			// ***************************************************************
			// - Set .RowStateInitial of remaining objects then save those too
			// ***************************************************************
			foreach (ConsignmentManifestRow objectsToSave in listOfObjectsToSave)
			{
				// For inserts, base.Save has just given this row its identity. Each copy takes
				// that key with auto increment off, so every group stores the same key; for
				// updates the copies already carry it.
				if (_DoWeForceAnInsert)
				{
					// Use the primary key of the row just inserted
					objectsToSave.IdConsignmentManifestRow = IdConsignmentManifestRow;
					// Identity value was set explicitly, so turn off auto increment.
					objectsToSave.Meta.Columns.FindByColumnName("IdConsignmentManifestRow").IsAutoIncrement = false;
				}
				// Each copy has lookForOtherTablesToSave set to false, so this is a plain
				// base.Save against its forced group.
				objectsToSave.Save();
			}
		}
			
		internal void SetSearchText()
		{
            // Unchanged and deleted rows return at once.
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified) 
				return;

			string searchText = string.Empty;

		}

		/// <summary>
		/// Maps a column name, matched exactly including letter case, to its .NET type name. Any
		/// other name yields an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
		    switch (columnName)
		    {
				case "IdConsignmentManifestRow": return "System.Int64";
				case "IdConsignment": return "System.Int64";
				case "ConsignmentManifestRowCreatedDate": return "System.DateTime";
				case "ConsignmentManifestRowStatus": return "System.Int32";
				case "ConsignmentManifestRowCreatdIdUser": return "System.Int64";
				case "IdConsignmentManifest": return "System.Int64";
			}
			return "";		
		}
	
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
            // Only Modified rows produce entries. For each column except the primary key, the
            // original value's string form is compared with the current string from str, and an
            // entry is added when they differ.
            if (this.RowState == esDataRowState.Modified)
            {
				object orgValue = null;
				string colValue = null;
				string dataType = string.Empty;
				string enumName = string.Empty;


				// IdConsignment
				orgValue = GetOriginalColumnValue("IdConsignment");
				colValue = str.IdConsignment;
				dataType = "System.Int64";
				enumName = string.Empty;
				//AuditTrailChangeField
				if (orgValue != null && colValue != null && Convert.ToString(orgValue) != colValue)
				{
					string orgValueStr = Convert.ToString(orgValue);
					bool _hiddenDataChange = false;
					string tableFormula = "";
					string colRefFormula = "";
					string enumFormula = "";
					string enumColNameValue = "";
					string overriddenColumnName = "IdConsignment";
					string _dataTypeExtraInfo = "";
					
					AddChangeLog(orgValueStr, colValue, overriddenColumnName, _dataTypeExtraInfo, dataType, enumName, tableFormula, colRefFormula, enumFormula, enumColNameValue, changeLogsList, _hiddenDataChange);
				}
				// ConsignmentManifestRowCreatedDate
				orgValue = GetOriginalColumnValue("ConsignmentManifestRowCreatedDate");
				colValue = str.ConsignmentManifestRowCreatedDate;
				dataType = "System.DateTime";
				enumName = string.Empty;
				//AuditTrailChangeField
				if (orgValue != null && colValue != null && Convert.ToString(orgValue) != colValue)
				{
					string orgValueStr = Convert.ToString(orgValue);
					// The string comparison above decides whether a change happened. The logged
					// values are then replaced by the tick counts of the original and current
					// dates, so the entry holds exact numbers instead of culture-formatted text.
					if (orgValue is DateTime)
					{
						DateTime dt;
						dt = (DateTime)orgValue;
						orgValueStr = dt.Ticks.ToString();
						colValue = this.ConsignmentManifestRowCreatedDate.Ticks.ToString();
					}
					bool _hiddenDataChange = false;
					string tableFormula = "";
					string colRefFormula = "";
					string enumFormula = "";
					string enumColNameValue = "";
					string overriddenColumnName = "ConsignmentManifestRowCreatedDate";
					string _dataTypeExtraInfo = "";
					
					AddChangeLog(orgValueStr, colValue, overriddenColumnName, _dataTypeExtraInfo, dataType, enumName, tableFormula, colRefFormula, enumFormula, enumColNameValue, changeLogsList, _hiddenDataChange);
				}
				// ConsignmentManifestRowStatus
				orgValue = GetOriginalColumnValue("ConsignmentManifestRowStatus");
				colValue = str.ConsignmentManifestRowStatus;
				dataType = "System.Int32";
				enumName = string.Empty;
				//AuditTrailChangeField
				if (orgValue != null && colValue != null && Convert.ToString(orgValue) != colValue)
				{
					string orgValueStr = Convert.ToString(orgValue);
					bool _hiddenDataChange = false;
					string tableFormula = "";
					string colRefFormula = "";
					string enumFormula = "";
					string enumColNameValue = "";
					string overriddenColumnName = "ConsignmentManifestRowStatus";
					string _dataTypeExtraInfo = "";
					
					AddChangeLog(orgValueStr, colValue, overriddenColumnName, _dataTypeExtraInfo, dataType, enumName, tableFormula, colRefFormula, enumFormula, enumColNameValue, changeLogsList, _hiddenDataChange);
				}
				// ConsignmentManifestRowCreatdIdUser
				orgValue = GetOriginalColumnValue("ConsignmentManifestRowCreatdIdUser");
				colValue = str.ConsignmentManifestRowCreatdIdUser;
				dataType = "System.Int64";
				enumName = string.Empty;
				//AuditTrailChangeField
				if (orgValue != null && colValue != null && Convert.ToString(orgValue) != colValue)
				{
					string orgValueStr = Convert.ToString(orgValue);
					bool _hiddenDataChange = false;
					string tableFormula = "";
					string colRefFormula = "";
					string enumFormula = "";
					string enumColNameValue = "";
					string overriddenColumnName = "ConsignmentManifestRowCreatdIdUser";
					string _dataTypeExtraInfo = "";
					
					AddChangeLog(orgValueStr, colValue, overriddenColumnName, _dataTypeExtraInfo, dataType, enumName, tableFormula, colRefFormula, enumFormula, enumColNameValue, changeLogsList, _hiddenDataChange);
				}
				// IdConsignmentManifest
				orgValue = GetOriginalColumnValue("IdConsignmentManifest");
				colValue = str.IdConsignmentManifest;
				dataType = "System.Int64";
				enumName = string.Empty;
				//AuditTrailChangeField
				if (orgValue != null && colValue != null && Convert.ToString(orgValue) != colValue)
				{
					string orgValueStr = Convert.ToString(orgValue);
					bool _hiddenDataChange = false;
					string tableFormula = "";
					string colRefFormula = "";
					string enumFormula = "";
					string enumColNameValue = "";
					string overriddenColumnName = "IdConsignmentManifest";
					string _dataTypeExtraInfo = "";
					
					AddChangeLog(orgValueStr, colValue, overriddenColumnName, _dataTypeExtraInfo, dataType, enumName, tableFormula, colRefFormula, enumFormula, enumColNameValue, changeLogsList, _hiddenDataChange);
				}
			}
		}
		
		/// <summary>
		/// The argument order differs from the call sites. The caller's column name fills
		/// FieldName and the empty string after it fills DisplayFieldName, so the change list
		/// shows the column name; its other empty strings fill the remaining text fields.
		/// </summary>
		void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
            changeLogsList.Add(new DataChangeLogger() {Id = this.IdConsignmentManifestRow, DataSetname="ConsignmentManifestRow", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue,
													   DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula,
													   DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange});
		}
		
		/// <summary>
		/// Records a timing entry only when the performance logger is enabled. Any exception from
		/// the logger is swallowed, so a logging failure does not surface from a save that has
		/// already run.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		{
            try
            {
				if (DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled == false)
					return;

                queryStr = queryStr.IfNullOrEmpty(String.Empty);

                DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("ConsignmentManifestRow", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch{}
		}

		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges makes the key-only entity look
		/// like an unchanged existing row, and MarkAsDeleted then turns Save into a delete; because
		/// the row is Deleted, Save builds no per-group copies, so only the row in the resolved
		/// group is removed.
		/// </summary>
		public static void Delete(long idConsignmentManifestRow)
		{
			ConsignmentManifestRow entity = new ConsignmentManifestRow();
			entity.IdConsignmentManifestRow = idConsignmentManifestRow;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		/// <summary>
		/// Performs the same key-only delete, but hands sqlAccessType to the base
		/// Save(esSqlAccessType) overload instead of calling this class's Save().
		/// </summary>
		public static void Delete(long idConsignmentManifestRow, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			ConsignmentManifestRow entity = new ConsignmentManifestRow();
			entity.IdConsignmentManifestRow = idConsignmentManifestRow;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}






		[System.Xml.Serialization.XmlIgnore]
		public BusinessObjects.ConsignmentManifest UpToConsignmentManifestByIdConsignmentManifest
		{
			get 
			{ 
				// With lazy loading off this returns null, even when a parent was assigned earlier
				// through the setter.
				if (es.IsLazyLoadDisabled) 
					return null;

                // Loads at most once while a value is cached. A null IdConsignmentManifest means
                // there is no parent, and the getter returns null.
                if (this._UpToConsignmentManifestByIdConsignmentManifest == null && IdConsignmentManifest != null)
				{
						this._UpToConsignmentManifestByIdConsignmentManifest = new BusinessObjects.ConsignmentManifest();
						this._UpToConsignmentManifestByIdConsignmentManifest.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentManifestRow", "CollLoad"); 
						// Registers the new parent under the property name, the same name the
						// setter removes.
						this.SetPreSave("UpToConsignmentManifestByIdConsignmentManifest", this._UpToConsignmentManifestByIdConsignmentManifest);
						this._UpToConsignmentManifestByIdConsignmentManifest.Query.Where(this._UpToConsignmentManifestByIdConsignmentManifest.Query.IdConsignmentManifest == this.IdConsignmentManifest);
						this._UpToConsignmentManifestByIdConsignmentManifest.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentManifestRow", "CollLoad");
						this._UpToConsignmentManifestByIdConsignmentManifest.Query.Load();
				}

				return this._UpToConsignmentManifestByIdConsignmentManifest;
			}
			
			set
			{
				// Removing any earlier registration first keeps at most one parent registered
				// under this name.
				this.RemovePreSave("UpToConsignmentManifestByIdConsignmentManifest");
				

				// A null value clears both the key and the cache. Otherwise the key is copied now
				// and again in ApplyPreSaveKeys before saving, which picks up a parent key
				// assigned after this setter ran.
				if(value == null)
				{
					this.IdConsignmentManifest = null;
					this._UpToConsignmentManifestByIdConsignmentManifest = null;
				}
				else
				{
					this.IdConsignmentManifest = value.IdConsignmentManifest;
					this._UpToConsignmentManifestByIdConsignmentManifest = value;
					this.SetPreSave("UpToConsignmentManifestByIdConsignmentManifest", this._UpToConsignmentManifestByIdConsignmentManifest);
				}
				
			}
		}
		#region Foreign Key Setting

		// Note: Foreign Keys are checked and updated before saving.
		protected override void ApplyPreSaveKeys()
		{
			// A deleted row keeps its key. Otherwise the cached parent's current key overwrites
			// IdConsignmentManifest.
			if (!this.es.IsDeleted && this._UpToConsignmentManifestByIdConsignmentManifest != null)
			{
				this.IdConsignmentManifest = this._UpToConsignmentManifestByIdConsignmentManifest.IdConsignmentManifest;
			}
		}
		#endregion
	}
}
