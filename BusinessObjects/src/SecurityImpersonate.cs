/*
 * Persists SecurityImpersonate rows and mirrors inserts, updates and deletes into the further
 * database groups that SessionData.IfCommonSavetoOtherGroupNumbers yields. Save queues one entity
 * per group, logs changed columns, saves the source row, and then saves the queued entities. Those
 * entities have lookForOtherTablesToSave off, so they write straight through. New copies receive
 * the source's generated key only after the source save. Cloning skips only the row's own key, so
 * IdUser and the impersonation ids travel to the other groups.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using System.Diagnostics;
using System.Xml.Serialization;
using DataAccess;
using System.Web;

namespace BusinessObjects
{
	[Serializable]
	[XmlType("SecurityImpersonate")]
	[DebuggerDisplay("Data = {Debug}")]
	public class SecurityImpersonate : esSecurityImpersonate
	{
		#region Constructor
		public SecurityImpersonate()
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// Save turns this off on everything it queues, so those entities skip fan-out, logging and
		/// timing.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		#endregion
		#region Debug View
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }
		#endregion
		#region CreateInstance
		public override esEntity CreateInstance()
		{
			return new SecurityImpersonate();
		}
		#endregion
		#region Clone
		/// <summary>
		/// Skips only the key column IdSecurityImpersonate, so clones carry IdUser and the other
		/// columns.
		/// </summary>
		public override T Clone<T>()
		{
			T temp = Activator.CreateInstance<T>();
			List<string> cols = base.GetCurrentListOfColumns();
			foreach (String item in cols)
			{
				if (item.ToLower() != "idsecurityimpersonate")
				{
					object value = base.GetColumn(item);
					temp.SetColumn(item, value);
				}
			}
			return temp;
		}
		/// <summary>
		/// Also skips only the key, so IdUser is copied onto existing rows in other groups.
		/// </summary>
		public void Clone(esEntity entity)
		{
			List<string> cols = base.GetCurrentListOfColumns();
			foreach (String item in cols)
			{
				if (item.ToLower() != "idsecurityimpersonate")
				{
					object value = this.GetColumn(item);
					entity.SetColumn(item, value);
				}
			}
		}
		#endregion

		#region Save
		public override void Save()
		{
			// The source row's connection comes from the forced database group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "SecurityImpersonate", "Save");
											
			
			// Decide whether we are updating the source DataBaseGroup or others
			bool firstTimeSave = (this.RowState == esDataRowState.Added);
			// Queued entities are saved only after the source row, because new copies need the key
			// the source save generates.
			List<SecurityImpersonate> otherTablesToSave = new List<SecurityImpersonate>();
			
			// Make sure we don't call data twice if location is in the same location as common
			if (lookForOtherTablesToSave)
			{
				foreach (var databaseGroupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("SecurityImpersonate", forceDatabaseGroup))
				{
					if (this.RowState == esDataRowState.Modified)
					{
						SecurityImpersonate foundSecurityImpersonateLocation = new SecurityImpersonate(); 
						foundSecurityImpersonateLocation.ForceDataBaseGroup(databaseGroupNumber);
						// Loads the same key in the target group so an existing row there is
						// updated rather than duplicated.
						bool found = foundSecurityImpersonateLocation.LoadByPrimaryKey(this.IdSecurityImpersonate);
						// A missing row in a group other than 0 is inserted with the source key,
						// with auto-increment turned off so the id is kept; group 0 is skipped.
						if (!found)
						{
							if (databaseGroupNumber == 0) continue;
							foundSecurityImpersonateLocation = this.Clone<SecurityImpersonate>();
							foundSecurityImpersonateLocation.IdSecurityImpersonate = this.IdSecurityImpersonate;
							foundSecurityImpersonateLocation.Meta.Columns.FindByColumnName("IdSecurityImpersonate").IsAutoIncrement = false;
							foundSecurityImpersonateLocation.ForceDataBaseGroup(databaseGroupNumber);
							foundSecurityImpersonateLocation.RowState = esDataRowState.Added;
						}
						// Whichever entity is queued must not fan out again; Clone then gives it
						// the source's current non-key values.
						foundSecurityImpersonateLocation.lookForOtherTablesToSave = false;
						this.Clone(foundSecurityImpersonateLocation);
						otherTablesToSave.Add(foundSecurityImpersonateLocation);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// New copies start without a key; it is filled in after the source save.
						SecurityImpersonate newSecurityImpersonate = this.Clone<SecurityImpersonate>();
						newSecurityImpersonate.ForceDataBaseGroup(databaseGroupNumber);
						newSecurityImpersonate.lookForOtherTablesToSave = false;
						otherTablesToSave.Add(newSecurityImpersonate);
					}
					else if (this.RowState == esDataRowState.Deleted)
					{
						// Deletes are mirrored by key alone, using the same AcceptChanges and
						// MarkAsDeleted steps as Delete, so nothing is loaded from the target
						// group.
						SecurityImpersonate deleteSecurityImpersonate = new SecurityImpersonate() { IdSecurityImpersonate = this.IdSecurityImpersonate };
						deleteSecurityImpersonate.ForceDataBaseGroup(databaseGroupNumber);
						deleteSecurityImpersonate.AcceptChanges();
						deleteSecurityImpersonate.MarkAsDeleted();
						deleteSecurityImpersonate.lookForOtherTablesToSave = false;
						otherTablesToSave.Add(deleteSecurityImpersonate);
					}
				}
			}
			else
			{
				// Queued entities end here with a plain base save.
				base.Save();
				return;
			}
			
			// Update Source DataBaseGroup Logs
			DateTime startSave = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Changes are gathered before base.Save, while the row is still Modified. They are
			// processed only after the save returns, and only if any column changed.
			LogChanges(changeLogsList);
			SetSearchText();
			
			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			DateTime stopSave = DateTime.UtcNow;
			// Times the source save plus log processing, reporting one row and the last SQL the
			// query ran.
			LogDatabasePerformance(startSave, stopSave, QueryTypes.Save, 1, this.Query.es.LastQuery);			

			// Update Other DataBaseGroups
			foreach (var otherSecurityImpersonate in otherTablesToSave)
			{
				// The source now holds its generated key. Each new copy takes it with
				// auto-increment off; e.g. a new row saved as 42 is inserted as 42 in every other
				// group.
				if (firstTimeSave)
				{
					otherSecurityImpersonate.IdSecurityImpersonate = this.IdSecurityImpersonate;
					otherSecurityImpersonate.Meta.Columns.FindByColumnName("IdSecurityImpersonate").IsAutoIncrement = false;
				}
				otherSecurityImpersonate.Save();
			}
		}
		
		internal void SetSearchText()
		{
			if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added || this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				if (string.IsNullOrEmpty("")) { }
			}
		}
		#endregion
		#region GetColumnType
		/// <summary>
		/// Returns the CLR type name of a column. Matching is case-sensitive, and an unknown or
		/// null name yields an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch(columnName)
			{
		case "IdSecurityImpersonate":
		return  "System.Int64";
		case "IdUser":
		return  "System.Int64";
		case "ImpersonateIdSecurityRole":
		return  "System.Int64";
		case "ImpersonateIdUserClient":
		return  "System.Int64";
		default:
			return "";
			}
		}
		#endregion
		#region Logging

		/// <summary>
		/// Logs only Modified rows. Each column's original value as a string is compared with the
		/// current string from str, and the column is skipped when either is null. Example: IdUser
		/// going from 8 to 9 adds an entry with old "8" and new "9".
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
			if (this.RowState == esDataRowState.Modified)
			{
				object orginalValue = null;
				string currentValue = null;
				
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;
				orginalValue = base.GetOriginalColumnValue(SecurityImpersonateMetadata.ColumnNames.IdUser);
		        currentValue = str.IdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					AddChangeLog(Convert.ToString(orginalValue), currentValue, SecurityImpersonateMetadata.ColumnNames.IdUser, string.Empty, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, false);
				}
				orginalValue = base.GetOriginalColumnValue(SecurityImpersonateMetadata.ColumnNames.ImpersonateIdSecurityRole);
		        currentValue = str.ImpersonateIdSecurityRole;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					AddChangeLog(Convert.ToString(orginalValue), currentValue, SecurityImpersonateMetadata.ColumnNames.ImpersonateIdSecurityRole, string.Empty, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, false);
				}
				orginalValue = base.GetOriginalColumnValue(SecurityImpersonateMetadata.ColumnNames.ImpersonateIdUserClient);
		        currentValue = str.ImpersonateIdUserClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					AddChangeLog(Convert.ToString(orginalValue), currentValue, SecurityImpersonateMetadata.ColumnNames.ImpersonateIdUserClient, string.Empty, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, false);
				}
			}
		}

		/// <summary>
		/// Appends one DataChangeLogger keyed by IdSecurityImpersonate under the
		/// "SecurityImpersonate" data set name.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
			changeLogsList.Add(
				new DataAccess.DataChangeLogger()
				{
					Id = this.IdSecurityImpersonate,
					DataSetname = "SecurityImpersonate",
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
				}
			);
        }

		/// <summary>
		/// Records a save timing only when that logger is enabled, and swallows any exception so
		/// logging cannot break the save.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled) { return; }
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("SecurityImpersonate", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				// No throw here, logging shouldn't generate exceptions that global error logger catches
			}
		}
		#endregion
		#region Security

		/// <summary>
		/// Deletes by key without loading the row. Because Save sees the Deleted state, the same
		/// key is also queued for deletion in every other group yielded for this table.
		/// </summary>
		public static void Delete(long idSecurityImpersonate)
		{
			SecurityImpersonate securityImpersonate = new SecurityImpersonate() { IdSecurityImpersonate = idSecurityImpersonate };
			securityImpersonate.AcceptChanges();
			securityImpersonate.MarkAsDeleted();
			securityImpersonate.Save();
		}

		/// <summary>
		/// Performs the same key-only delete, passed through the inherited Save overload that takes
		/// an access type.
		/// </summary>
		public static void Delete(long idSecurityImpersonate, esSqlAccessType sqlAccessType)
		{
			SecurityImpersonate securityImpersonate = new SecurityImpersonate() { IdSecurityImpersonate = idSecurityImpersonate };
			securityImpersonate.AcceptChanges();
			securityImpersonate.MarkAsDeleted();
			securityImpersonate.Save(sqlAccessType);
		}

		#endregion
	}
}
