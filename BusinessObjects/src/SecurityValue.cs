/*
 * Extends the generated SecurityValue entity with several features: saves that copy the row into
 * other database groups, per-column change logging, save timing, delete-by-key helpers and lazily
 * loaded parent links. Save first picks a connection for the entity's forceDatabaseGroup. It then
 * asks SessionData which other groups share the table and builds an unsaved copy for each before
 * saving itself. After its own save it hands the collected change entries to DataLog, records
 * timing, then saves each copy, giving it the key just assigned when the row was new. Copies carry
 * lookForOtherTablesToSave set to false, so their own Save goes straight to the base save with no
 * further copying or logging. Parent properties register the loaded parent with SetPreSave, and
 * ApplyPreSaveKeys copies each parent's key back into the matching foreign key column.
 */
using System;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Diagnostics;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("SecurityValue")]
	public class SecurityValue : esSecurityValue
	{	
		/// <summary>
		/// Set to false on copies built inside Save, so saving a copy only runs the base save, with
		/// no further copying across groups and no change or timing logs.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public SecurityValue()
		{
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		
		/// <summary>
		/// Returns this subclass, so callers of CreateInstance get an entity with the Save override
		/// and logging below.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new SecurityValue();
		}

		
		/// <summary>
		/// Copies every column from GetCurrentListOfColumns whose lower-cased name does not start
		/// with "id" into a fresh T. That test skips IdSecurityValue but also IdSecurityControl,
		/// IdUserClient and IdSecurityRole, so of the columns named in GetColumnType only
		/// SecurityValue and SecurityValueEnabled reach the clone, and callers set the key
		/// themselves.
		/// </summary>
		public override T Clone<T>()
		{
			T clone = Activator.CreateInstance<T>();
			foreach(var item in GetCurrentListOfColumns())
			{
				if(!item.ToLower().StartsWith("id")) // No Identity columns
				{
					var value = GetColumn(item);
					clone.SetColumn(item,value);
				}
			}
			return clone;
		}
		
		/// <summary>
		/// Same column copy as Clone&lt;T&gt;, but onto an existing entity, overwriting its non-id
		/// columns and leaving its key and foreign keys as they were.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach(var item in GetCurrentListOfColumns())
			{
				if(!item.ToLower().StartsWith("id")) // No Identity columns
				{
					var value = GetColumn(item);
					entity.SetColumn(item,value);
				}
			}
		}
		
		public override void Save()
		{

			#region forceDatabaseGroup section
			// Points this entity at the connection SessionData chooses for its forced database
			// group before anything is saved; each copy runs this same line for its own group when
			// its Save is called.
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "SecurityValue", "Save");
			#endregion forceDatabaseGroup section
			
			// Read before base.Save, so the copy loop further down still knows the row was new and
			// pushes the freshly assigned IdSecurityValue onto the copies.
			var authenticatedAdd = RowState == esDataRowState.Added;
			
			#region lookForOtherTablesToSave
			List<SecurityValue> saveToOtherDataBaseGroup = new List<SecurityValue>();
			if(lookForOtherTablesToSave)
			{
				#region GetCommonToCommonOtherDataBaseGroup
				
				// Lists the other database groups that also hold this table for the current forced
				// group; an empty list leaves saveToOtherDataBaseGroup empty, and Save then acts
				// as a single-database save plus logging.
				var tablesToSaveTo = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("SecurityValue", forceDatabaseGroup);
				foreach(var databaseGroup in tablesToSaveTo)
				{
					// Only Modified and Added rows are copied; a Deleted or Unchanged row produces
					// no copies, so a delete removes the row from this entity's own group only.
					if(RowState == esDataRowState.Modified)
					{
						var newSecurityValueDB = new SecurityValue();
						newSecurityValueDB.ForceDataBaseGroup(databaseGroup);
						// A modified row missing from another group is added there with the same
						// key, except in group 0, which then gets no copy.
						if(!newSecurityValueDB.LoadByPrimaryKey(IdSecurityValue))
						{
							if(databaseGroup == 0) continue;
							newSecurityValueDB = Clone<SecurityValue>();
							newSecurityValueDB.IdSecurityValue = IdSecurityValue;
							// Turning off auto-increment on the copy keeps this row's
							// IdSecurityValue for the insert in the target group instead of a new
							// one, so the key matches across groups.
							newSecurityValueDB.Meta.Columns.FindByColumnName("IdSecurityValue").IsAutoIncrement = false;
							newSecurityValueDB.ForceDataBaseGroup(databaseGroup);
							newSecurityValueDB.RowState = esDataRowState.Added;
						}
						newSecurityValueDB.lookForOtherTablesToSave = false;
						// Overwrites the copy, whether loaded or cloned, with this row's non-id
						// values; foreign key columns are not copied, so a row found in the other
						// group keeps its own IdSecurityControl, IdUserClient and IdSecurityRole.
						Clone(newSecurityValueDB);
						saveToOtherDataBaseGroup.Add(newSecurityValueDB);	
					}
					else if(RowState == esDataRowState.Added)
					{
						// A copy of a new row has no key yet; it gets one after base.Save below,
						// once this row's IdSecurityValue is known.
						var duplicateSecurityValueDB = Clone<SecurityValue>();
						duplicateSecurityValueDB.ForceDataBaseGroup(databaseGroup);
						duplicateSecurityValueDB.lookForOtherTablesToSave = false;
						saveToOtherDataBaseGroup.Add(duplicateSecurityValueDB);							
					}
				}
				#endregion GetCommonToCommonOtherDataBaseGroup
			}else
			{
				// Path taken by copies built in another entity's Save: a plain save with no
				// logging and no further copies.
				base.Save();  // ADO.NET behavior standard save			
				return;
			}
			#endregion lookForOtherTablesToSave

			#region Data Log
			DateTime startSaveEdit = System.DateTime.UtcNow;
			List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
			// Change entries are gathered before base.Save, while RowState is still the one the
			// caller set, since LogChanges acts only on Modified rows.
			LogChanges(changeLogsList);
			SetSearchText();
			#endregion Data Log

			base.Save(); // ADO.NET behavior

			#region Data Log
			if(changeLogsList.Count > 0)
			{
				// Entries are sent only after the base save returns, so a save that throws leaves
				// nothing logged.
				DataAccess.DataLog.ProcessLog(changeLogsList);	
			}
			DateTime endSaveEdit = System.DateTime.UtcNow;
			// Timing covers log preparation, the save and log processing, with a row count of 1
			// and the last query text.
			LogDatabasePerformance(startSaveEdit, endSaveEdit, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);
			#endregion Data Log

			#region Create Identity in all DataBases
			foreach(var securityValueEntity in saveToOtherDataBaseGroup)
			{
				#region Match the Auto Incremental Id
				// Example: a new row saved above receives IdSecurityValue 42; each copy is then
				// given 42 with auto-increment off, so every group stores the same key.
				if(authenticatedAdd)
				{

					securityValueEntity.IdSecurityValue = IdSecurityValue;
					securityValueEntity.Meta.Columns.FindByColumnName("IdSecurityValue").IsAutoIncrement = false;

				}
				#endregion End Matching the AutoIncremental with the same Id
				
				// Each copy's Save sees lookForOtherTablesToSave false and runs base.Save on its
				// own group's connection; a failure here comes after this row has already been
				// saved and logged.
				securityValueEntity.Save();  // ADO.NET behavior standard save
			}	
			#endregion Create Identity in all DataBases

		}
		
		internal void SetSearchText()
		{

			if (!(RowState == esDataRowState.Added || RowState == esDataRowState.Modified))
			{
				return;
			}
			var searchText = string.Empty;
        }
		#region Data Vendor
		/// <summary>
		/// Maps a column name to the CLR type name of its value, for example "SecurityValue" to
		/// "System.Int32"; names match case-sensitively and any other name returns an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{

				case "IdSecurityValue":
					{
						return "System.Int64";
					}

				case "IdSecurityControl":
					{
						return "System.Int64";
					}

				case "SecurityValue":
					{
						return "System.Int32";
					}

				case "IdUserClient":
					{
						return "System.Int64";
					}

				case "IdSecurityRole":
					{
						return "System.Int64";
					}

				case "SecurityValueEnabled":
					{
						return "System.Boolean";
					}

				default:
					return "";
			}
		}
		#endregion

		#region Data Log
		/// <summary>
		/// Log Changes in DB
		/// </summary>
		/// <param name="changeLogsList"> Every change made in the application and changes list. </param> 
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			// Only Modified rows are compared, so added and deleted rows produce no change
			// entries; IdSecurityValue is not among the compared columns, so key changes are not
			// logged.
			if(RowState == esDataRowState.Modified)
			{
				#region Get Original Data fro DB
				object valueInDB = null; // Column Value In DB
				string valueNew = null; // Actual Value in Field or Control
				string dataType = string.Empty;
				string enumName =  string.Empty;
				
				valueInDB = GetOriginalColumnValue("IdSecurityControl");
				valueNew = str.IdSecurityControl;
				dataType = "System.Int64";
				enumName =  string.Empty;
				// Values are compared as strings; if either the original or the current value is
				// null the column is skipped, so a change to or from null is not logged.
				if(valueInDB != null && valueNew != null)
				{
					if(Convert.ToString(valueInDB) != valueNew)
					{	
						string originalValue = Convert.ToString(valueInDB);
                        string currentValue = Convert.ToString(valueNew);
						bool hiddenDataChange = false;
						string refFormula = "";
						string lookUpFormula = "";
						string extraInfo = "";
						string columnName = @"IdSecurityControl";
						string overrideColumnName = ""; // Send normal name
						AddChangeLog(originalValue, currentValue,columnName,overrideColumnName,dataType,enumName, string.Empty, refFormula,lookUpFormula,extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				valueInDB = GetOriginalColumnValue("SecurityValue");
				valueNew = str.SecurityValue;
				dataType = "System.Int32";
				enumName =  string.Empty;
				if(valueInDB != null && valueNew != null)
				{
					// Example: an original SecurityValue of 3 and a current "5" differ as strings
					// and give one entry with old "3" and new "5"; equal strings add nothing.
					if(Convert.ToString(valueInDB) != valueNew)
					{	
						string originalValue = Convert.ToString(valueInDB);
                        string currentValue = Convert.ToString(valueNew);
						bool hiddenDataChange = false;
						string refFormula = "";
						string lookUpFormula = "";
						string extraInfo = "";
						string columnName = @"SecurityValue";
						string overrideColumnName = ""; // Send normal name
						AddChangeLog(originalValue, currentValue,columnName,overrideColumnName,dataType,enumName, string.Empty, refFormula,lookUpFormula,extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				valueInDB = GetOriginalColumnValue("IdUserClient");
				valueNew = str.IdUserClient;
				dataType = "System.Int64";
				enumName =  string.Empty;
				if(valueInDB != null && valueNew != null)
				{
					if(Convert.ToString(valueInDB) != valueNew)
					{	
						string originalValue = Convert.ToString(valueInDB);
                        string currentValue = Convert.ToString(valueNew);
						bool hiddenDataChange = false;
						string refFormula = "";
						string lookUpFormula = "";
						string extraInfo = "";
						string columnName = @"IdUserClient";
						string overrideColumnName = ""; // Send normal name
						AddChangeLog(originalValue, currentValue,columnName,overrideColumnName,dataType,enumName, string.Empty, refFormula,lookUpFormula,extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				valueInDB = GetOriginalColumnValue("IdSecurityRole");
				valueNew = str.IdSecurityRole;
				dataType = "System.Int64";
				enumName =  string.Empty;
				if(valueInDB != null && valueNew != null)
				{
					if(Convert.ToString(valueInDB) != valueNew)
					{	
						string originalValue = Convert.ToString(valueInDB);
                        string currentValue = Convert.ToString(valueNew);
						bool hiddenDataChange = false;
						string refFormula = "";
						string lookUpFormula = "";
						string extraInfo = "";
						string columnName = @"IdSecurityRole";
						string overrideColumnName = ""; // Send normal name
						AddChangeLog(originalValue, currentValue,columnName,overrideColumnName,dataType,enumName, string.Empty, refFormula,lookUpFormula,extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				valueInDB = GetOriginalColumnValue("SecurityValueEnabled");
				valueNew = str.SecurityValueEnabled;
				dataType = "System.Boolean";
				enumName =  string.Empty;
				if(valueInDB != null && valueNew != null)
				{
					if(Convert.ToString(valueInDB) != valueNew)
					{	
						string originalValue = Convert.ToString(valueInDB);
                        string currentValue = Convert.ToString(valueNew);
						bool hiddenDataChange = false;
						string refFormula = "";
						string lookUpFormula = "";
						string extraInfo = "";
						string columnName = @"SecurityValueEnabled";
						string overrideColumnName = ""; // Send normal name
						AddChangeLog(originalValue, currentValue,columnName,overrideColumnName,dataType,enumName, string.Empty, refFormula,lookUpFormula,extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				#endregion Get Original Data fro DB
			}
		}

		/// <summary>
		/// Add Changes Logs
		/// </summary>
		/// <param name="orginalValue"> orginal Value </param> 
		/// <param name="currentValue"> current Value </param> 
		/// <param name="columnName"> column Name </param> 
		/// <param name="overrideColumnName"> override Column Name </param>
		/// <param name="dataType"> data Type </param> 
		/// <param name="dataTypeExtraInfo"> for Extra Info extrainfo </param> 
		/// <param name="lookupRefFormula"> lookup Ref Formula</param> 
		/// <param name="lookupForeignKeyFormula"> lookup Foreign Key Formula </param> 
		/// <param name="extraInfo"> extra Info must be filled if dataType is ExtraInfo </param> 	 
		/// <param name="changeLogsList"> Every change made in the application and changes list. </param>
		/// <param name="hiddenDataChange"> this checks if the change no matter what user was logged in changed the logs, user must send only true when actual change is not
		/// from UI, example change by save button false, how is true: realtime value vs homepage value </param>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			// Each entry is tagged with this row's IdSecurityValue and the dataset name
			// "SecurityValue", so a logged change can be traced back to its row.
			changeLogsList.Add(new DataAccess.DataChangeLogger
	       	                                            { 
	       	                                            Id = IdSecurityValue, 
	       	                                            DataSetname = "SecurityValue",
	       	                                            FieldName = columnName,
	       	                                            OldValue = orginalValue,
	       	                                            NewValue = currentValue,
	       	                                            DataType = dataType,
	       	                                            DisplayFieldName = overrideColumnName, // this case is empty, but would work for replacing header name
	       	                                            EnumName = enumName,
														LookupRefFormula = lookupRefFormula,
														LookupForeignKeyFormula = lookupForeignKeyFormula,
														DataTypeExtraInfo = extraInfo,
														HiddenDataChange = hiddenDataChange
	       	                                            });
		}
		/// <summary>
		/// Log datapage now many records does it show.
		/// </summary>  
		/// <param name="startQuery"> start of the query </param> 
		/// <param name="endQuery"> end of the query </param> 
		/// <param name="queryType"> enum query type </param> 
		/// <param name="rowCount"> how many records? </param> 	 
		/// <param name="queryStr"> save the string of the query </param> 
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		{
			// Any exception from the check or the logger is swallowed, so a logging failure does
			// not fail the save that called this.
			try
			{
				// Does nothing unless the performance logger is switched on in DataLog.
				if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled) { return; }
				queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);			
				DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("SecurityValue", startQuery, endQuery, queryStr , rowCount, queryType));
			}
			catch 
			{
				//Catch error
			}
		}

		#endregion

#region Additions

		/// <summary>
		/// Delete a record by the primary key.
		/// </summary>
		/// <param name="idSecurityValue"></param>
		public static void Delete(Int64 idSecurityValue)
		{
			// Builds an entity holding only the key; AcceptChanges makes it an unchanged existing
			// row so MarkAsDeleted can flag it, and Save then deletes without loading the row
			// first. Being Deleted, it makes no copies in other groups and logs no changes.
			SecurityValue obj = new SecurityValue();
			obj.IdSecurityValue = idSecurityValue;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// Delete a record by the primary key.
		/// </summary>
		/// <param name="idSecurityValue"></param>
		/// <param name="sqlAccessType"></param>
		public static void Delete(Int64 idSecurityValue, esSqlAccessType sqlAccessType)
		{
			SecurityValue obj = new SecurityValue();
			obj.IdSecurityValue = idSecurityValue;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			// Same steps as the one-argument Delete, but ends with the base Save overload that
			// takes an esSqlAccessType.
			obj.Save(sqlAccessType);
		}

#endregion // Additions

		#region Parent Properties		
		[XmlIgnore]
		public SecurityControl UpToSecurityControlByIdSecurityControl
		{
			get
			{
				// With lazy loading disabled the getter returns null, even when a parent was
				// assigned through the setter.
				if(es.IsLazyLoadDisabled) return null;
				
				// Loads once: the parent is fetched on first read when the foreign key is set,
				// then cached; a null key leaves it null. The parent is registered with SetPreSave
				// and queried on a connection picked for this entity's database group.
				if(this._UpToSecurityControlByIdSecurityControl == null && IdSecurityControl != null)
				{
					this._UpToSecurityControlByIdSecurityControl = new SecurityControl();
					this._UpToSecurityControlByIdSecurityControl.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "SecurityValue", "CollLoad");
					this.SetPreSave("UpToSecurityControlByIdSecurityControl", this._UpToSecurityControlByIdSecurityControl);
					this._UpToSecurityControlByIdSecurityControl.Query.Where(this._UpToSecurityControlByIdSecurityControl.Query.IdSecurityControl == this.IdSecurityControl);
					this._UpToSecurityControlByIdSecurityControl.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "SecurityValue", "CollLoad");
					this._UpToSecurityControlByIdSecurityControl.Query.Load();
				}
				
				return this._UpToSecurityControlByIdSecurityControl;
			}
			
			set 
			{
				// Clears any earlier registration so a replaced parent is no longer tied to this
				// row at save time; assigning null also clears IdSecurityControl.
				this.RemovePreSave("UpToSecurityControlByIdSecurityControl");
				

				if(value == null)
				{
					this.IdSecurityControl = null;
					this._UpToSecurityControlByIdSecurityControl = null;
				}
				else
				{
					this.IdSecurityControl = value.IdSecurityControl;
					this._UpToSecurityControlByIdSecurityControl = value;
					this.SetPreSave("UpToSecurityControlByIdSecurityControl", this._UpToSecurityControlByIdSecurityControl);
				}
				
			}
		}
		/// <summary>
		/// Same lazy load, caching and setter rules as UpToSecurityControlByIdSecurityControl,
		/// keyed on IdSecurityRole.
		/// </summary>
		[XmlIgnore]
		public SecurityRole UpToSecurityRoleByIdSecurityRole
		{
			get
			{
				if(es.IsLazyLoadDisabled) return null;
				
				if(this._UpToSecurityRoleByIdSecurityRole == null && IdSecurityRole != null)
				{
					this._UpToSecurityRoleByIdSecurityRole = new SecurityRole();
					this._UpToSecurityRoleByIdSecurityRole.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "SecurityValue", "CollLoad");
					this.SetPreSave("UpToSecurityRoleByIdSecurityRole", this._UpToSecurityRoleByIdSecurityRole);
					this._UpToSecurityRoleByIdSecurityRole.Query.Where(this._UpToSecurityRoleByIdSecurityRole.Query.IdSecurityRole == this.IdSecurityRole);
					this._UpToSecurityRoleByIdSecurityRole.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "SecurityValue", "CollLoad");
					this._UpToSecurityRoleByIdSecurityRole.Query.Load();
				}
				
				return this._UpToSecurityRoleByIdSecurityRole;
			}
			
			set 
			{
				this.RemovePreSave("UpToSecurityRoleByIdSecurityRole");
				

				if(value == null)
				{
					this.IdSecurityRole = null;
					this._UpToSecurityRoleByIdSecurityRole = null;
				}
				else
				{
					this.IdSecurityRole = value.IdSecurityRole;
					this._UpToSecurityRoleByIdSecurityRole = value;
					this.SetPreSave("UpToSecurityRoleByIdSecurityRole", this._UpToSecurityRoleByIdSecurityRole);
				}
				
			}
		}
		/// <summary>
		/// Same lazy load, caching and setter rules as UpToSecurityControlByIdSecurityControl,
		/// keyed on IdUserClient.
		/// </summary>
		[XmlIgnore]
		public UserClient UpToUserClientByIdUserClient
		{
			get
			{
				if(es.IsLazyLoadDisabled) return null;
				
				if(this._UpToUserClientByIdUserClient == null && IdUserClient != null)
				{
					this._UpToUserClientByIdUserClient = new UserClient();
					this._UpToUserClientByIdUserClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "SecurityValue", "CollLoad");
					this.SetPreSave("UpToUserClientByIdUserClient", this._UpToUserClientByIdUserClient);
					this._UpToUserClientByIdUserClient.Query.Where(this._UpToUserClientByIdUserClient.Query.IdUserClient == this.IdUserClient);
					this._UpToUserClientByIdUserClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "SecurityValue", "CollLoad");
					this._UpToUserClientByIdUserClient.Query.Load();
				}
				
				return this._UpToUserClientByIdUserClient;
			}
			
			set 
			{
				this.RemovePreSave("UpToUserClientByIdUserClient");
				

				if(value == null)
				{
					this.IdUserClient = null;
					this._UpToUserClientByIdUserClient = null;
				}
				else
				{
					this.IdUserClient = value.IdUserClient;
					this._UpToUserClientByIdUserClient = value;
					this.SetPreSave("UpToUserClientByIdUserClient", this._UpToUserClientByIdUserClient);
				}
				
			}
		}

		
		protected override void ApplyPreSaveKeys()
		{
			// For a row not being deleted, each cached parent's current key is copied into its
			// foreign key column, so a parent assigned while new supplies the key it holds at save
			// time.
			if(!this.es.IsDeleted && this._UpToSecurityControlByIdSecurityControl != null)
			{
				this.IdSecurityControl = this._UpToSecurityControlByIdSecurityControl.IdSecurityControl;
			}
			if(!this.es.IsDeleted && this._UpToSecurityRoleByIdSecurityRole != null)
			{
				this.IdSecurityRole = this._UpToSecurityRoleByIdSecurityRole.IdSecurityRole;
			}
			if(!this.es.IsDeleted && this._UpToUserClientByIdUserClient != null)
			{
				this.IdUserClient = this._UpToUserClientByIdUserClient.IdUserClient;
			}
		}
		#endregion
	}
}
