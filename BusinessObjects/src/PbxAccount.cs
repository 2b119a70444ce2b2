/*
 * Persists PbxAccount rows and copies each insert or update into the other database groups that
 * SessionData lists for this table. Save first builds one copy entity per group, then saves this
 * row with change logging and timing, then saves the copies. Copies are flagged so that their own
 * Save goes straight to the base save, with no fan-out and no logging. After an insert, the new
 * identity value is pushed into each copy so every group holds the same key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'PbxAccount' table
	/// </summary>

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("PbxAccount")]
	public class PbxAccount : esPbxAccount
	{
		/// <summary>
		/// When false, Save skips group replication, change logging and timing, and calls the base
		/// save directly; Save sets it false on the copies it builds so they do not fan out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public PbxAccount()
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

		public override esEntity CreateInstance()
		{
			return new PbxAccount();
		}

		/// <summary>
		/// Copies every column whose lower-cased name does not start with "id". That leaves out
		/// IdPbxAccount and also IdClient, so a caller that needs the key must set it afterwards.
		/// </summary>
		public override T Clone<T>()
		{
			T entity = new T();

			var list = base.GetCurrentListOfColumns();

			foreach (string columnName in list)
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object columnValue = this.GetColumn(columnName);
					entity.SetColumn(columnName, columnValue);
				}
			}

			return entity;
		}

		/// <summary>
		/// Writes this entity's non-"id" columns onto an existing entity, for example one already
		/// loaded from another group, so that its values match this row.
		/// </summary>
		public void Clone(esEntity entity)
		{

			var list = base.GetCurrentListOfColumns();

			foreach (string columnName in list)
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object columnValue = this.GetColumn(columnName);

					entity.SetColumn(columnName, columnValue);
				}
			}
		}

		public override void Save()
		{
			// The connection name is picked for this entity's forced database group before
			// anything is saved.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "PbxAccount", "Save");

			// Captured now because the row state changes once the base save runs, and the copies
			// need to know whether an identity was just generated.
			bool isAdd = this.RowState == esDataRowState.Added;

			// thisSavedList ==> used to save the data for this class into other group;
			List<PbxAccount> thisSavedList = new List<PbxAccount>();

			if (lookForOtherTablesToSave)
			{
				foreach (int databaseGroupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("PbxAccount", this.forceDatabaseGroup))
				{
					if (this.RowState == esDataRowState.Modified)
					{
						// Looks for a row with the same key in the target group so that it is
						// updated rather than inserted.
						PbxAccount bo = new PbxAccount();
						bo.ForceDataBaseGroup(databaseGroupNumber);
						bool foundHasCommonTable = bo.LoadByPrimaryKey(this.IdPbxAccount);

						// Group 0 never gets a new row here; if the key is missing there,
						// nothing is saved to it.
						if (!foundHasCommonTable)
						{
							if (databaseGroupNumber == 0)
								continue;
							// The Common table we are updating is not found in our table, so we have to duplicate the values and save
							// Increment seed issue is we have to true up the same number for the common table work

							bo = this.Clone<PbxAccount>();
							// The generic Clone skips "id" columns, so the key is set by hand.
							bo.IdPbxAccount = this.IdPbxAccount;			// preserver PK identity (for the other group table)
							bo.Meta.Columns.FindByColumnName(PbxAccountMetadata.ColumnNames.IdPbxAccount).IsAutoIncrement = false;		// tell the system not overide PK with max(value)+1
							bo.ForceDataBaseGroup(databaseGroupNumber);
							bo.RowState = esDataRowState.Added;
						}

						bo.lookForOtherTablesToSave = false;

						// Overwrites the loaded or cloned values with this row's current non-"id"
						// columns.
						Clone(bo);
						thisSavedList.Add(bo);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// An insert copy has no key yet; it is filled in after this row's base
						// save assigns one.
						PbxAccount bo = this.Clone<PbxAccount>();
						bo.ForceDataBaseGroup(databaseGroupNumber);
						bo.lookForOtherTablesToSave = false;
						thisSavedList.Add(bo);
					}
				}
			}
			else
			{
				// A copy built by another entity's Save ends here, without its own logging or
				// timing.
				base.Save();
				return;
			}


			// Logging
			DateTime startQuery = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Must run before base.Save, while the row still has its Modified state and original
			// values to compare against.
			this.LogChanges(changeLogsList);
			SetSearchText();
			base.Save();

			if (changeLogsList.Count > 0)
				DataLog.ProcessLog(changeLogsList);

			DateTime endQuery = DateTime.UtcNow;
			// Note the object still holds the "from part" of the query, so we can get back the WHERE clause.  

			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

			// Deleted rows reach this point with an empty list, so deletes are not copied to other
			// groups.
			foreach (PbxAccount b in thisSavedList)
			{
				if (isAdd)
				{
					// This row's identity now exists, and it is copied into each insert copy.
					// Auto-increment is turned off so the copy's save writes that value instead of
					// generating its own.
					b.IdPbxAccount = this.IdPbxAccount;
					b.Meta.Columns.FindByColumnName(PbxAccountMetadata.ColumnNames.IdPbxAccount).IsAutoIncrement = false;
				}
				b.Save();
			}
		}

		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
				return;

			string searchStr = string.Empty;
		}

		/// <summary>
		/// Maps a column name to its .NET type name. Any name not listed, including a wrong case,
		/// returns an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdPbxAccount":
					return "System.Int64";
				case "PbxAccountNumber":
					return "System.String";
				case "IdClient":
					return "System.Int64";
				case "PbxAccountStatus":
					return "System.Int32";
				case "PbxAuthId":
					return "System.String";
				case "PbxAuthToken":
					return "System.String";
				case "PbxDialOutNumber":
					return "System.String";
				default:
					return "";
			}
		}

		/// <summary>
		/// Only Modified rows are compared, and IdPbxAccount is never checked. For each column the
		/// original value is turned into a string and compared with the current string form. An
		/// entry is added only when both are non-null, so a change to or from null is not logged.
		/// Example: PbxAccountStatus going from 1 to 2 adds OldValue "1", NewValue "2", DataType
		/// "System.Int32".
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				object originalValue = null;
				string currentValue = null;
				string currentType = string.Empty;
				string currentTypeInfo = string.Empty;

				originalValue = this.GetOriginalColumnValue(PbxAccountMetadata.ColumnNames.PbxAccountNumber);
				currentValue = this.str.PbxAccountNumber;
				currentType = "System.String";
				currentTypeInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
					AddChangeLog(Convert.ToString(originalValue), currentValue, PbxAccountMetadata.ColumnNames.PbxAccountNumber, string.Empty, currentType, currentTypeInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				originalValue = this.GetOriginalColumnValue(PbxAccountMetadata.ColumnNames.IdClient);
				currentValue = this.str.IdClient;
				currentType = "System.Int64";
				currentTypeInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
					AddChangeLog(Convert.ToString(originalValue), currentValue, PbxAccountMetadata.ColumnNames.IdClient, string.Empty, currentType, currentTypeInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				originalValue = this.GetOriginalColumnValue(PbxAccountMetadata.ColumnNames.PbxAccountStatus);
				currentValue = this.str.PbxAccountStatus;
				currentType = "System.Int32";
				currentTypeInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
					AddChangeLog(Convert.ToString(originalValue), currentValue, PbxAccountMetadata.ColumnNames.PbxAccountStatus, string.Empty, currentType, currentTypeInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				originalValue = this.GetOriginalColumnValue(PbxAccountMetadata.ColumnNames.PbxAuthId);
				currentValue = this.str.PbxAuthId;
				currentType = "System.String";
				currentTypeInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
					AddChangeLog(Convert.ToString(originalValue), currentValue, PbxAccountMetadata.ColumnNames.PbxAuthId, string.Empty, currentType, currentTypeInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				originalValue = this.GetOriginalColumnValue(PbxAccountMetadata.ColumnNames.PbxAuthToken);
				currentValue = this.str.PbxAuthToken;
				currentType = "System.String";
				currentTypeInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
					AddChangeLog(Convert.ToString(originalValue), currentValue, PbxAccountMetadata.ColumnNames.PbxAuthToken, string.Empty, currentType, currentTypeInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				originalValue = this.GetOriginalColumnValue(PbxAccountMetadata.ColumnNames.PbxDialOutNumber);
				currentValue = this.str.PbxDialOutNumber;
				currentType = "System.String";
				currentTypeInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
					AddChangeLog(Convert.ToString(originalValue), currentValue, PbxAccountMetadata.ColumnNames.PbxDialOutNumber, string.Empty, currentType, currentTypeInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
			}
		}

		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo,
													string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			// Each entry is keyed by this row's IdPbxAccount and the table name.
			// overrideColumnName is stored as the display field name.
			changeLogsList.Add(new DataChangeLogger()
			{
				Id = this.IdPbxAccount,
				DataSetname = "PbxAccount",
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

		/// <summary>
		/// Any exception raised inside is swallowed, so a failure while logging can never make the
		/// save that called it fail.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
					return;

				// Normalises the query text through IfNullOrEmpty before it is logged.
				queryStr = queryStr.IfNullOrEmpty(string.Empty);

				DataLog.ProcessLog(new DatabasePerformanceLogger("PbxAccount", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
			}

		}

		/// <summary>
		/// Builds a stub holding only the key. AcceptChanges marks it as an existing unchanged row,
		/// so that MarkAsDeleted produces a delete by key rather than cancelling an insert. The
		/// delete runs only in the default database group.
		/// </summary>
		public static void Delete(long idPbxAccount)
		{
			PbxAccount entity = new PbxAccount();
			entity.IdPbxAccount = idPbxAccount;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same as the overload above, but the given access type is passed to Save.
		/// </summary>
		public static void Delete(long idPbxAccount, esSqlAccessType sqlAccessType)
		{
			PbxAccount entity = new PbxAccount();
			entity.IdPbxAccount = idPbxAccount;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}


	}
}
