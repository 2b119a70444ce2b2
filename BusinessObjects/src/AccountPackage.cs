/*
 * Maps one row of the AccountPackage table and adds save, copy, change-log and delete behaviour on
 * top of the generated base entity. Save first picks the connection for the row's database group.
 * It then builds copies of the row for every other group the session lists: a new row is copied
 * before its insert and gets its key after it, while a modified row updates or creates the
 * matching row in each group. Before the main save, LogChanges compares each tracked column's
 * original and current values and queues entries through AddChangeLog; after the save those
 * entries are processed together with a timing entry from LogDatabasePerformance. The copies are
 * saved last, with lookForOtherTablesToSave turned off so that they go straight to the base save.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Diagnostics;
//
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using DataAccess;
using System.Data.SqlClient;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'AccountPackage' table
	/// </summary>
	[Serializable()]
	[DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("AccountPackage")]
	public class AccountPackage : esAccountPackage
	{
		#region Properties
		/// <summary>
		/// Starts as true. Save sets it to false on each copy it makes for another group, so when
		/// that copy is saved it takes the plain base-save branch and does not fan out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		#endregion



		#region Constructors
		public AccountPackage() {}
		#endregion

		#region Public properties
		/// <summary>
        /// Returns an array of the entity
        /// </summary>
		[DebuggerBrowsable( DebuggerBrowsableState.RootHidden )]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug 
		{ 
			get { return base.Debug; }
		}
		#endregion

		#region Other methods
		public override esEntity CreateInstance()
        {
            return new AccountPackage();
        }

		/// <summary>
		/// Builds a new T and copies every current column except the key, so the copy has no key
		/// until the caller sets one. T needs a parameterless constructor for
		/// Activator.CreateInstance. At run time T must also be an esEntity, or the cast inside the
		/// loop throws.
		/// </summary>
		public override T Clone<T>()
		{
			// creates the new instance of the entity
			T newi = System.Activator.CreateInstance<T>();
		
			// Get the current list of columns for this instance
			List<string> GetCurrentListOfColumns = base.GetCurrentListOfColumns();
			
			// Set the name and value of each column into the new instance, skipping the key column
			foreach (string newID in GetCurrentListOfColumns)
			{
				// The key is matched in lower case, so it is skipped whatever its casing. Every
				// other value is read with GetColumn and set by name on the new instance.
				if (newID.ToLower() == "idaccountpackage") { continue; }
				object aslA = GetColumn(newID);
				((EntitySpaces.Core.esEntity)(object)newi).SetColumn(newID, aslA);
			}
			return newi;
		}

		/// <summary>
		/// Writes this row's non-key columns onto an entity that already exists and leaves that
		/// entity's key alone. Save uses it to bring a row loaded from another group up to date
		/// with this one.
		/// </summary>
		public void Clone(EntitySpaces.Core.esEntity entity)
		{
			// Get the current list of columns for this instance
			List<string> GetCurrentListOfColumns = base.GetCurrentListOfColumns();
			
			// Set the name and value of each column into the given entity, skipping the key column
			foreach (string newID in GetCurrentListOfColumns)
			{
				if (newID.ToLower() == "idaccountpackage") { continue; }
				object aslA = GetColumn(newID);
				entity.SetColumn(newID, aslA);
			}
		}

		/// <summary>
		/// Order matters here. The copies are built while RowState still shows whether the row is
		/// new or modified, changes are logged before the base save, and the copies are saved only
		/// after the base save has produced a key.
		/// </summary>
		public override void Save()
		{
			// This runs for every save, copies included, before the branch on
			// lookForOtherTablesToSave. Each copy therefore also picks its connection here, keyed
			// by its forceDatabaseGroup, before it reaches the base save.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AccountPackage", "Save");

			// Captured before base.Save, which takes the row out of Added. The loop at the end
			// relies on this flag to copy the key produced by the insert onto the copies.
			bool rowIDSaveToOtherTableUsed = (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added);
			
			List<AccountPackage> otherAccountPackages = new List<AccountPackage>();
			if (lookForOtherTablesToSave)
			{
				// Group numbers that should also receive this table's saves for the current forced
				// group. An empty list leaves otherAccountPackages empty, and the row is still
				// logged and saved as usual.
				List<int> databaseGroups = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("AccountPackage", forceDatabaseGroup);
				
				foreach (int databaseGroup in databaseGroups)
				{
					// A modified row updates the matching row in the other group when it loads by
					// key, and is inserted there as a new row when it does not. Group 0 gets no
					// copy at all when it lacks the row.
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						// A fresh entity used to look for the row in the target group. When
						// LoadByPrimaryKey finds the row, this same instance holds the stored row
						// and is updated in place.
						AccountPackage othertable = new AccountPackage();
						othertable.ForceDataBaseGroup(databaseGroup);
						// check if this row doesn't exist, if not then we need to save it to the new group
						if (!othertable.LoadByPrimaryKey(this.IdAccountPackage))
						{
							// A row missing from group 0 is not created there; the loop moves on
							// to the next group.
							if (databaseGroup == 0) continue;
							// make copy of row,save into new DB->Group, if it LoadsbyPrimaryKey is load it because of ID auto increment it reload the old copy
							// need to copy before save !
							othertable = this.Clone<AccountPackage>();
							// Clone skips the key column, so the key is set again by
							// hand; turning off auto increment makes the insert keep this key
							// instead of generating one.
							othertable.IdAccountPackage = this.IdAccountPackage;	// auto increment has reset
							// Auto increment is switched off again for the inserted copy, as is
							// done for new rows at the end of Save.
							othertable.Meta.Columns.FindByColumnName("IdAccountPackage").IsAutoIncrement = false;	// refresh to false
							othertable.ForceDataBaseGroup(databaseGroup);
							// Marking the copy as Added makes its save an insert, not an update of
							// a row that the target group does not have.
							othertable.RowState = EntitySpaces.Interfaces.esDataRowState.Added;	// needs to be added for next save
						}
						// Turned off so that the copy's own Save goes straight to the base save,
						// with no further fan-out, change logging or timing entry. Leaving it on
						// would make each copy search for other groups again.
						othertable.lookForOtherTablesToSave = false;

						// Copy the current data into the other row
						this.Clone(othertable);
						
						// Copies are held until after this row is saved. If base.Save throws, the
						// exception leaves Save before any copy is written.
						otherAccountPackages.Add(othertable);
					}
					else
					{
						// For a new row the clone leaves out the key, because the key is not known
						// until this row is inserted; it is filled in at the end. Deleted and
						// unchanged rows match neither branch and get no copy in any group.
						if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
						{
							AccountPackage othertable = this.Clone<AccountPackage>();
	
							othertable.ForceDataBaseGroup(databaseGroup);
							othertable.lookForOtherTablesToSave = false;
							
							otherAccountPackages.Add(othertable);
						}
					}
				}
			}
			else
			{
				// Path taken by the copies built in the branch above: a plain base save, without
				// change logging, search text or timing.
				base.Save();
				return;
			}
			
			// The timing covers logging, the base save and the processing of the change entries,
			// but not the saving of the copies.
			DateTime startQuery = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
		
			// Must run before base.Save. LogChanges acts only while RowState is Modified and reads
			// the original column values, and the save accepts the changes.
			this.LogChanges(changeLogsList);
		
			this.SetSearchText();
			base.Save();
		
			// Entries are processed only after the save returns, so a save that throws writes no
			// change log.
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
		
			DateTime endQuery = DateTime.UtcNow;
			// The row count is 1 because one entity is saved. The query text is the last one
			// recorded on the base query.
			AccountPackage.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, ((esDynamicQuerySerializable)base.Query).es.LastQuery);

			#region save other databases if need to
			// Copies are saved in the order their groups were listed by the session.
			foreach (AccountPackage saveRow in otherAccountPackages)
			{
				// use of original RowState
				if (rowIDSaveToOtherTableUsed)
				{
					// Runs only for rows that were new. this.IdAccountPackage now holds the key
					// produced by the insert, for example 42, and the copy is inserted with 42
					// because auto increment is switched off for it. Modified rows that needed an
					// insert already got their key inside the loop.
					saveRow.IdAccountPackage = this.IdAccountPackage;	// auto increment has reset					
					saveRow.Meta.Columns.FindByColumnName("IdAccountPackage").IsAutoIncrement = false;	// refresh to false

				}
				// Goes through this class's Save with lookForOtherTablesToSave off, so it takes
				// the plain base-save branch on its group's connection.
				saveRow.Save();
			}
			#endregion
		}

		internal void SetSearchText()
		{
			if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added
				&& this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				return;
			}
			string tempSearchText = string.Empty;
		}

		/// <summary>
		/// Maps a column name to the name of its CLR type. The match is exact and case-sensitive,
		/// so "idaccountpackage" or an unknown column returns an empty string instead of throwing.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdAccountPackage":
				return "System.Int64";
				case "IdClient":
				 return "System.Int64";
				case "AccountPackageCreatedDate":
				 return "System.DateTime";
				case "AccountPackageCreatedIdUser":
				 return "System.Int64";
				case "AccountPackageStatus":
				 return "System.Int32";
				case "AccountPackageType":
				 return "System.Int32";
				case "AccountPackageTitle":
				 return "System.String";
				case "AccountPackageUserName":
				 return "System.String";
				case "AccountPackagePassword":
				 return "System.String";
				case "AccountPackageToken":
				 return "System.String";
				case "AccountPackageRefreshToken":
				 return "System.String";
				case "AccountPackageTaxId":
				 return "System.String";
				case "AccountPackageTaxTitle":
				 return "System.String";
				case "AccountPackageIncomeAccountId":
				 return "System.String";
				case "AccountPackageIncomeAccountTitle":
				 return "System.String";
				case "AccountPackageExpenseAccountId":
				 return "System.String";
				case "AccountPackageExpenseAccountTitle":
				 return "System.String";
				case "AccountPackageCompanyId":
				 return "System.String";
				case "AccountPackageCompanyTitle":
				 return "System.String";
				case "AccountPackageLocation":
				 return "System.String";
				case "AccountPackageExtraConfigDto":
				 return "System.String";
				case "AccountPackageOverrideItemRowsDescription":
				 return "System.String";
				default:
					return "";
			}
		}

		/// <summary>
		/// Adds one entry to changeLogsList for each column whose value changed, and does nothing
		/// unless the row is Modified. Each block reads the original value and the current value in
		/// string form from str, then compares Convert.ToString of the original with it. For
		/// example, IdClient going from 5 to 7 compares "5" with "7" and logs old "5" and new "7".
		/// The key column is not compared.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				object originalValueObj = null;
				string currentValueStr = null;
				string dataTypeStr = string.Empty;
				string extraInfo = string.Empty;
				// Each block that follows repeats this pattern for one column; only the name, the
				// type string and any special handling change.
				originalValueObj = this.GetOriginalColumnValue("IdClient");
				currentValueStr = str.IdClient;
				dataTypeStr = "System.Int64";
				extraInfo = string.Empty;
				
				// A change to or from null is skipped, because both sides must be non-null. Values
				// are compared as text, not by their typed values.
				if (originalValueObj != null && currentValueStr != null && Convert.ToString(originalValueObj) != currentValueStr)
				{
					string orginalValue = Convert.ToString(originalValueObj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumn = "";
					string overrideColumnNamestr = "";
					// This name becomes FieldName in AddChangeLog, and the empty
					// overrideColumnNamestr becomes DisplayFieldName.
					string overrideColumnName = "IdClient";
					AddChangeLog(orginalValue, currentValueStr, overrideColumnName, overrideColumnNamestr, dataTypeStr, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayColumn, changeLogsList, hiddenDataChange);
				}
				
				originalValueObj = this.GetOriginalColumnValue("AccountPackageCreatedDate");
				currentValueStr = str.AccountPackageCreatedDate;
				dataTypeStr = "System.DateTime";
				extraInfo = string.Empty;
				
				if (originalValueObj != null && currentValueStr != null && Convert.ToString(originalValueObj) != currentValueStr)
				{
					string orginalValue = Convert.ToString(originalValueObj);
				 
					// Dates are logged as tick counts, and the current value is taken from the
					// typed property so both sides use the same form. For example, one second
					// after DateTime.MinValue gives "10000000".
					if (originalValueObj is DateTime)
					{
						DateTime dt = (DateTime)originalValueObj;
						orginalValue = dt.Ticks.ToString();
						currentValueStr = AccountPackageCreatedDate.Ticks.ToString();
					}
				
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumn = "";
					string overrideColumnNamestr = "";
					string overrideColumnName = "AccountPackageCreatedDate";
					AddChangeLog(orginalValue, currentValueStr, overrideColumnName, overrideColumnNamestr, dataTypeStr, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayColumn, changeLogsList, hiddenDataChange);
				}
				
				originalValueObj = this.GetOriginalColumnValue("AccountPackageCreatedIdUser");
				currentValueStr = str.AccountPackageCreatedIdUser;
				dataTypeStr = "System.Int64";
				extraInfo = string.Empty;
				
				if (originalValueObj != null && currentValueStr != null && Convert.ToString(originalValueObj) != currentValueStr)
				{
					string orginalValue = Convert.ToString(originalValueObj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumn = "";
					string overrideColumnNamestr = "";
					string overrideColumnName = "AccountPackageCreatedIdUser";
					AddChangeLog(orginalValue, currentValueStr, overrideColumnName, overrideColumnNamestr, dataTypeStr, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayColumn, changeLogsList, hiddenDataChange);
				}
				
				originalValueObj = this.GetOriginalColumnValue("AccountPackageStatus");
				currentValueStr = str.AccountPackageStatus;
				dataTypeStr = "System.Int32";
				extraInfo = string.Empty;
				
				if (originalValueObj != null && currentValueStr != null && Convert.ToString(originalValueObj) != currentValueStr)
				{
					string orginalValue = Convert.ToString(originalValueObj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumn = "";
					string overrideColumnNamestr = "";
					string overrideColumnName = "AccountPackageStatus";
					AddChangeLog(orginalValue, currentValueStr, overrideColumnName, overrideColumnNamestr, dataTypeStr, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayColumn, changeLogsList, hiddenDataChange);
				}
				
				originalValueObj = this.GetOriginalColumnValue("AccountPackageType");
				currentValueStr = str.AccountPackageType;
				dataTypeStr = "System.Int32";
				extraInfo = string.Empty;
				
				if (originalValueObj != null && currentValueStr != null && Convert.ToString(originalValueObj) != currentValueStr)
				{
					string orginalValue = Convert.ToString(originalValueObj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumn = "";
					string overrideColumnNamestr = "";
					string overrideColumnName = "AccountPackageType";
					AddChangeLog(orginalValue, currentValueStr, overrideColumnName, overrideColumnNamestr, dataTypeStr, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayColumn, changeLogsList, hiddenDataChange);
				}
				
				originalValueObj = this.GetOriginalColumnValue("AccountPackageTitle");
				currentValueStr = str.AccountPackageTitle;
				dataTypeStr = "System.String";
				extraInfo = string.Empty;
				
				if (originalValueObj != null && currentValueStr != null && Convert.ToString(originalValueObj) != currentValueStr)
				{
					string orginalValue = Convert.ToString(originalValueObj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumn = "";
					string overrideColumnNamestr = "";
					string overrideColumnName = "AccountPackageTitle";
					AddChangeLog(orginalValue, currentValueStr, overrideColumnName, overrideColumnNamestr, dataTypeStr, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayColumn, changeLogsList, hiddenDataChange);
				}
				
				originalValueObj = this.GetOriginalColumnValue("AccountPackageUserName");
				currentValueStr = str.AccountPackageUserName;
				dataTypeStr = "System.String";
				extraInfo = string.Empty;
				
				if (originalValueObj != null && currentValueStr != null && Convert.ToString(originalValueObj) != currentValueStr)
				{
					string orginalValue = Convert.ToString(originalValueObj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumn = "";
					string overrideColumnNamestr = "";
					string overrideColumnName = "AccountPackageUserName";
					AddChangeLog(orginalValue, currentValueStr, overrideColumnName, overrideColumnNamestr, dataTypeStr, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayColumn, changeLogsList, hiddenDataChange);
				}
				
				originalValueObj = this.GetOriginalColumnValue("AccountPackagePassword");
				currentValueStr = str.AccountPackagePassword;
				dataTypeStr = "System.String";
				extraInfo = string.Empty;
				
				if (originalValueObj != null && currentValueStr != null && Convert.ToString(originalValueObj) != currentValueStr)
				{
					// secret values are not written to the change log
					string orginalValue = "********";
					// The test above still compared the real values, so the change is recorded as
					// having happened, but both the old and the new value show the mask.
					currentValueStr = "********";
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumn = "";
					string overrideColumnNamestr = "";
					string overrideColumnName = "AccountPackagePassword";
					AddChangeLog(orginalValue, currentValueStr, overrideColumnName, overrideColumnNamestr, dataTypeStr, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayColumn, changeLogsList, hiddenDataChange);
				}
				
				originalValueObj = this.GetOriginalColumnValue("AccountPackageToken");
				currentValueStr = str.AccountPackageToken;
				dataTypeStr = "System.String";
				extraInfo = string.Empty;
				
				if (originalValueObj != null && currentValueStr != null && Convert.ToString(originalValueObj) != currentValueStr)
				{
					// secret values are not written to the change log
					string orginalValue = "********";
					// Masked in the same way as the password column.
					currentValueStr = "********";
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumn = "";
					string overrideColumnNamestr = "";
					string overrideColumnName = "AccountPackageToken";
					AddChangeLog(orginalValue, currentValueStr, overrideColumnName, overrideColumnNamestr, dataTypeStr, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayColumn, changeLogsList, hiddenDataChange);
				}
				
				originalValueObj = this.GetOriginalColumnValue("AccountPackageRefreshToken");
				currentValueStr = str.AccountPackageRefreshToken;
				dataTypeStr = "System.String";
				extraInfo = string.Empty;
				
				if (originalValueObj != null && currentValueStr != null && Convert.ToString(originalValueObj) != currentValueStr)
				{
					// secret values are not written to the change log
					string orginalValue = "********";
					// Masked in the same way as the password column.
					currentValueStr = "********";
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumn = "";
					string overrideColumnNamestr = "";
					string overrideColumnName = "AccountPackageRefreshToken";
					AddChangeLog(orginalValue, currentValueStr, overrideColumnName, overrideColumnNamestr, dataTypeStr, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayColumn, changeLogsList, hiddenDataChange);
				}
				
				originalValueObj = this.GetOriginalColumnValue("AccountPackageTaxId");
				currentValueStr = str.AccountPackageTaxId;
				dataTypeStr = "System.String";
				extraInfo = string.Empty;
				
				if (originalValueObj != null && currentValueStr != null && Convert.ToString(originalValueObj) != currentValueStr)
				{
					string orginalValue = Convert.ToString(originalValueObj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumn = "";
					string overrideColumnNamestr = "";
					string overrideColumnName = "AccountPackageTaxId";
					AddChangeLog(orginalValue, currentValueStr, overrideColumnName, overrideColumnNamestr, dataTypeStr, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayColumn, changeLogsList, hiddenDataChange);
				}
				
				originalValueObj = this.GetOriginalColumnValue("AccountPackageTaxTitle");
				currentValueStr = str.AccountPackageTaxTitle;
				dataTypeStr = "System.String";
				extraInfo = string.Empty;
				
				if (originalValueObj != null && currentValueStr != null && Convert.ToString(originalValueObj) != currentValueStr)
				{
					string orginalValue = Convert.ToString(originalValueObj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumn = "";
					string overrideColumnNamestr = "";
					string overrideColumnName = "AccountPackageTaxTitle";
					AddChangeLog(orginalValue, currentValueStr, overrideColumnName, overrideColumnNamestr, dataTypeStr, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayColumn, changeLogsList, hiddenDataChange);
				}
				
				originalValueObj = this.GetOriginalColumnValue("AccountPackageIncomeAccountId");
				currentValueStr = str.AccountPackageIncomeAccountId;
				dataTypeStr = "System.String";
				extraInfo = string.Empty;
				
				if (originalValueObj != null && currentValueStr != null && Convert.ToString(originalValueObj) != currentValueStr)
				{
					string orginalValue = Convert.ToString(originalValueObj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumn = "";
					string overrideColumnNamestr = "";
					string overrideColumnName = "AccountPackageIncomeAccountId";
					AddChangeLog(orginalValue, currentValueStr, overrideColumnName, overrideColumnNamestr, dataTypeStr, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayColumn, changeLogsList, hiddenDataChange);
				}
				
				originalValueObj = this.GetOriginalColumnValue("AccountPackageIncomeAccountTitle");
				currentValueStr = str.AccountPackageIncomeAccountTitle;
				dataTypeStr = "System.String";
				extraInfo = string.Empty;
				
				if (originalValueObj != null && currentValueStr != null && Convert.ToString(originalValueObj) != currentValueStr)
				{
					string orginalValue = Convert.ToString(originalValueObj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumn = "";
					string overrideColumnNamestr = "";
					string overrideColumnName = "AccountPackageIncomeAccountTitle";
					AddChangeLog(orginalValue, currentValueStr, overrideColumnName, overrideColumnNamestr, dataTypeStr, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayColumn, changeLogsList, hiddenDataChange);
				}
				
				originalValueObj = this.GetOriginalColumnValue("AccountPackageExpenseAccountId");
				currentValueStr = str.AccountPackageExpenseAccountId;
				dataTypeStr = "System.String";
				extraInfo = string.Empty;
				
				if (originalValueObj != null && currentValueStr != null && Convert.ToString(originalValueObj) != currentValueStr)
				{
					string orginalValue = Convert.ToString(originalValueObj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumn = "";
					string overrideColumnNamestr = "";
					string overrideColumnName = "AccountPackageExpenseAccountId";
					AddChangeLog(orginalValue, currentValueStr, overrideColumnName, overrideColumnNamestr, dataTypeStr, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayColumn, changeLogsList, hiddenDataChange);
				}
				
				originalValueObj = this.GetOriginalColumnValue("AccountPackageExpenseAccountTitle");
				currentValueStr = str.AccountPackageExpenseAccountTitle;
				dataTypeStr = "System.String";
				extraInfo = string.Empty;
				
				if (originalValueObj != null && currentValueStr != null && Convert.ToString(originalValueObj) != currentValueStr)
				{
					string orginalValue = Convert.ToString(originalValueObj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumn = "";
					string overrideColumnNamestr = "";
					string overrideColumnName = "AccountPackageExpenseAccountTitle";
					AddChangeLog(orginalValue, currentValueStr, overrideColumnName, overrideColumnNamestr, dataTypeStr, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayColumn, changeLogsList, hiddenDataChange);
				}
				
				originalValueObj = this.GetOriginalColumnValue("AccountPackageCompanyId");
				currentValueStr = str.AccountPackageCompanyId;
				dataTypeStr = "System.String";
				extraInfo = string.Empty;
				
				if (originalValueObj != null && currentValueStr != null && Convert.ToString(originalValueObj) != currentValueStr)
				{
					string orginalValue = Convert.ToString(originalValueObj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumn = "";
					string overrideColumnNamestr = "";
					string overrideColumnName = "AccountPackageCompanyId";
					AddChangeLog(orginalValue, currentValueStr, overrideColumnName, overrideColumnNamestr, dataTypeStr, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayColumn, changeLogsList, hiddenDataChange);
				}
				
				originalValueObj = this.GetOriginalColumnValue("AccountPackageCompanyTitle");
				currentValueStr = str.AccountPackageCompanyTitle;
				dataTypeStr = "System.String";
				extraInfo = string.Empty;
				
				if (originalValueObj != null && currentValueStr != null && Convert.ToString(originalValueObj) != currentValueStr)
				{
					string orginalValue = Convert.ToString(originalValueObj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumn = "";
					string overrideColumnNamestr = "";
					string overrideColumnName = "AccountPackageCompanyTitle";
					AddChangeLog(orginalValue, currentValueStr, overrideColumnName, overrideColumnNamestr, dataTypeStr, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayColumn, changeLogsList, hiddenDataChange);
				}
				
				originalValueObj = this.GetOriginalColumnValue("AccountPackageLocation");
				currentValueStr = str.AccountPackageLocation;
				dataTypeStr = "System.String";
				extraInfo = string.Empty;
				
				if (originalValueObj != null && currentValueStr != null && Convert.ToString(originalValueObj) != currentValueStr)
				{
					string orginalValue = Convert.ToString(originalValueObj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumn = "";
					string overrideColumnNamestr = "";
					string overrideColumnName = "AccountPackageLocation";
					AddChangeLog(orginalValue, currentValueStr, overrideColumnName, overrideColumnNamestr, dataTypeStr, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayColumn, changeLogsList, hiddenDataChange);
				}
				
				originalValueObj = this.GetOriginalColumnValue("AccountPackageExtraConfigDto");
				currentValueStr = str.AccountPackageExtraConfigDto;
				dataTypeStr = "System.String";
				extraInfo = string.Empty;
				
				if (originalValueObj != null && currentValueStr != null && Convert.ToString(originalValueObj) != currentValueStr)
				{
					string orginalValue = Convert.ToString(originalValueObj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumn = "";
					string overrideColumnNamestr = "";
					string overrideColumnName = "AccountPackageExtraConfigDto";
					AddChangeLog(orginalValue, currentValueStr, overrideColumnName, overrideColumnNamestr, dataTypeStr, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayColumn, changeLogsList, hiddenDataChange);
				}
				
				originalValueObj = this.GetOriginalColumnValue("AccountPackageOverrideItemRowsDescription");
				currentValueStr = str.AccountPackageOverrideItemRowsDescription;
				dataTypeStr = "System.String";
				extraInfo = string.Empty;
				
				if (originalValueObj != null && currentValueStr != null && Convert.ToString(originalValueObj) != currentValueStr)
				{
					string orginalValue = Convert.ToString(originalValueObj);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumn = "";
					string overrideColumnNamestr = "";
					string overrideColumnName = "AccountPackageOverrideItemRowsDescription";
					AddChangeLog(orginalValue, currentValueStr, overrideColumnName, overrideColumnNamestr, dataTypeStr, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayColumn, changeLogsList, hiddenDataChange);
				}
			}
		}

		/// <summary>
		/// Builds one change entry tagged with this row's key and the table name, and appends it to
		/// the list. Nothing is written until the caller passes the list to DataLog.ProcessLog.
		/// Arguments map by position, not by the caller's variable names.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger() { Id = this.IdAccountPackage, DataSetname = "AccountPackage", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
		}

		/// <summary>
		/// Sends a timing entry for one query when database performance logging is enabled. Any
		/// exception inside, including one from the logger, is caught and dropped, so timing cannot
		/// make a save fail.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}
				
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("AccountPackage", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{

			}
		}

		/// <summary>
		/// Deletes a row by its key without loading it first.
		/// </summary>
		public static void Delete(long idAccountPackage)
		{
			AccountPackage entity = new AccountPackage()
			{
				IdAccountPackage = idAccountPackage
			};
			
			entity.AcceptChanges(); // force the entity to think it is NOT dirty, because really doing delete all
			// With only the key set and the changes accepted, the row looks unchanged, and
			// MarkAsDeleted turns it into a pending delete for that key.
			entity.MarkAsDeleted();
			// Runs this class's Save. A deleted row gets no copies in other groups and no change
			// entries, because only Modified rows are logged. The result is one delete on the
			// connection chosen for this entity's group, plus a timing entry.
			entity.Save();
		}
		
		public static void Delete(long idAccountPackage, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			AccountPackage entity = new AccountPackage()
			{
				IdAccountPackage = idAccountPackage
			};
			
			entity.AcceptChanges(); // force the entity to think it is NOT dirty, because really doing delete all
			entity.MarkAsDeleted();
			// This class overrides only the parameterless Save, so this call passes the access
			// type to the base overload.
			entity.Save(sqlAccessType);
		}
	
		#endregion
		
		#region Public Attributes and overrides of EntitySpaces esQueryItem
		#endregion
	}
}	
