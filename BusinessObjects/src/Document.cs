/*
 * Wraps one row of the Document table and routes its saves. The columns include a file location,
 * the name and key of a related table, a tag, security and status numbers, the creating user and
 * time, and a client. Save picks a connection through SessionData and, unless the entity is a
 * copy, prepares copies for every extra database group returned for this table. It then logs
 * column changes, saves this row, sends the logs and a timing record to DataLog, and afterwards
 * saves each copy. A new row's copies receive its key only once the primary insert has produced
 * it.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("Document")]
	public class Document : esDocument
	{
		/// <summary>
		/// True for entities built by callers. Copies made inside Save set it to false, so their
		/// Save calls base.Save directly and does not copy again, log changes or record timing.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		
		public Document()
		{
		}

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		/// <summary>
		/// Returns this subclass, so entities created through the base type still use the Save
		/// override below.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new Document();
		}
		
		/// <summary>
		/// Copies every current column except those whose lower-cased name starts with "id".
		/// IdDocument, IdFileLocation and IdClient are therefore all left unset on the clone.
		/// DocumentCreatedIdUser does not start with "id", so it is copied.
		/// </summary>
		public override T Clone<T>()
		{
			T clone = new T();
			
			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				bool isSpecialField = columnName.ToLower().StartsWith("id");
				
				if (!isSpecialField)
				{
					object value = this.GetColumn(columnName);
					clone.SetColumn(columnName, value);
				}
			}
			
			return clone;
		}
		
		/// <summary>
		/// Uses the same filter as Clone&lt;T&gt; but writes onto an existing entity. The target
		/// keeps its own key, file location and client values, and its other columns are
		/// overwritten.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				bool isSpecialField = columnName.ToLower().StartsWith("id");
				
				if (!isSpecialField)
				{
					object value = this.GetColumn(columnName);
					entity.SetColumn(columnName, value);
				}
			}
		}
		
		public override void Save()
		{
			// The connection name comes from the session, the group forced on this entity and the
			// table name, and is set on every call.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Document", "Save");
			
			// Captured before base.Save, so the copies can still tell afterwards whether this row
			// was an insert needing its generated key.
			bool firstSave = this.RowState == esDataRowState.Added;
			
			List<Document> clonedInstances = new List<Document>();
			
			if (lookForOtherTablesToSave)
			{
				// One pass per extra group. Rows that are Deleted or Unchanged match neither
				// branch, so nothing is copied for them.
				foreach (int dbNumberToSave in SessionData.IfCommonSavetoOtherGroupNumbers("Document", this.forceDatabaseGroup))
				{
					if (this.RowState == esDataRowState.Modified)
					{
						Document toSave = new Document();
						toSave.ForceDataBaseGroup(dbNumberToSave);
						// For an update, the copy starts from the row stored in the target group
						// under the same key.
						bool loaded = toSave.LoadByPrimaryKey(this.IdDocument);
						
						// When the target group lacks the row and is not group 0, the update
						// becomes an insert of a clone with this row's key. Auto-increment is off
						// so that key is written as given.
						if (!loaded && dbNumberToSave != 0)
						{
							toSave = this.Clone<Document>();
							// Clone<T> drops every "id" column, but only the key is restored here.
							// IdFileLocation and IdClient stay unset on this inserted copy,
							// because the Clone call below skips them as well.
							toSave.IdDocument = this.IdDocument;
							toSave.Meta.Columns.FindByColumnName("IdDocument").IsAutoIncrement = false;
							toSave.ForceDataBaseGroup(dbNumberToSave);
							toSave.RowState = esDataRowState.Added;
						}
						
						// With the flag false, toSave.Save takes the plain path, which stops
						// copies from making copies.
						toSave.lookForOtherTablesToSave = false;
						// Brings the copy's non-"id" columns up to this row's current values.
						this.Clone(toSave);
						
						clonedInstances.Add(toSave);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// The new row has no key yet, so the copy gets it after base.Save below.
						Document toSave = this.Clone<Document>();
						toSave.ForceDataBaseGroup(dbNumberToSave);
						toSave.lookForOtherTablesToSave = false;
						clonedInstances.Add(toSave);
					}
				}
			}
			else
			{
				// Plain path used by copies: a framework save with no change logs or timing.
				base.Save(); 
				return;
			}
			
			DateTime startQuery = DateTime.UtcNow;
			
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Must come before base.Save, while RowState and original values still describe the
			// pending change.
			LogChanges(changeLogsList);
			SetSearchText();
			base.Save();
			// Logs are sent only after the save returned without throwing.
			if (changeLogsList.Count > 0) 
			{
				DataLog.ProcessLog(changeLogsList);
			}
			
			DateTime endQuery = DateTime.UtcNow;
			// Row count is 1; the SQL text is the entity's last recorded query.
			Document.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);
						
			// Copies are saved one at a time, after this row. An exception from one copy leaves
			// the later copies unsaved.
			foreach (Document toSave in clonedInstances)
			{
				// On a first save each copy takes the key just generated, and auto-increment is
				// switched off so that key is inserted unchanged.
				if (firstSave)
				{
					toSave.IdDocument = this.IdDocument;
					toSave.Meta.Columns.FindByColumnName("IdDocument").IsAutoIncrement = false;
				}
				toSave.Save();
			}
			
		}
		
		/// <summary>
		/// Called just before the framework save by this Save and by the collection's Save. It
		/// returns at once for rows that are neither Added nor Modified.
		/// </summary>
		internal void SetSearchText()
		{
			if (!(((this.RowState == esDataRowState.Added)))
				&& !(((this.RowState == esDataRowState.Modified))))
			{
				return;
			}
			string searchText = string.Empty;

		}
		
		public string GetColumnType(string columnName)
		{
			// Maps a column name to the full name of its CLR type; for example,
			// "DocumentCreatedDateTime" gives "System.DateTime". Matching is case-sensitive, and
			// unknown names give an empty string.
			switch (columnName)
			{
				case "IdDocument": return "System.Int64";
				case "IdFileLocation": return "System.Int64";
				case "DocumentPK": return "System.Int64";
				case "DocumentTable": return "System.String";
				case "DocumentTag": return "System.String";
				case "DocumentSecurity": return "System.Int32";
				case "DocumentStatus": return "System.Int32";
				case "DocumentCreatedIdUser": return "System.Int64";
				case "DocumentCreatedDateTime": return "System.DateTime";
				case "IdClient": return "System.Int64";
				default: return "";
			}
		}

		#region Change Logs
		/// <summary>
		/// Adds one change record per column whose loaded value differs from its current value,
		/// only for Modified rows. Values are compared as strings, and a column is skipped when
		/// either side is null, so changes to or from null are not recorded. IdDocument is never
		/// compared, but IdFileLocation, IdClient and the other foreign values are. For example,
		/// DocumentStatus moving from 1 to 2 adds a record with old value "1".
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (((this.RowState == esDataRowState.Modified)))
			{
				object orginalValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;
				//IdFileLocation
				orginalValue = this.GetOriginalColumnValue("IdFileLocation");
				currentValue = this.str.IdFileLocation;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;

				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string extraInfo = "";
						string columnName = "IdFileLocation";
						string overrideColumnName = "";
						this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				//DocumentPK
				orginalValue = this.GetOriginalColumnValue("DocumentPK");
				currentValue = this.str.DocumentPK;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;

				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string extraInfo = "";
						string columnName = "DocumentPK";
						string overrideColumnName = "";
						this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				//DocumentTable
				orginalValue = this.GetOriginalColumnValue("DocumentTable");
				currentValue = this.str.DocumentTable;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string extraInfo = "";
						string columnName = "DocumentTable";
						string overrideColumnName = "";
						this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				//DocumentTag
				orginalValue = this.GetOriginalColumnValue("DocumentTag");
				currentValue = this.str.DocumentTag;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string extraInfo = "";
						string columnName = "DocumentTag";
						string overrideColumnName = "";
						this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				//DocumentSecurity
				orginalValue = this.GetOriginalColumnValue("DocumentSecurity");
				currentValue = this.str.DocumentSecurity;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;

				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string extraInfo = "";
						string columnName = "DocumentSecurity";
						string overrideColumnName = "";
						this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				//DocumentStatus
				orginalValue = this.GetOriginalColumnValue("DocumentStatus");
				currentValue = this.str.DocumentStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;

				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string extraInfo = "";
						string columnName = "DocumentStatus";
						string overrideColumnName = "";
						this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				//DocumentCreatedIdUser
				orginalValue = this.GetOriginalColumnValue("DocumentCreatedIdUser");
				currentValue = this.str.DocumentCreatedIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;

				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string extraInfo = "";
						string columnName = "DocumentCreatedIdUser";
						string overrideColumnName = "";
						this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				//DocumentCreatedDateTime
				orginalValue = this.GetOriginalColumnValue("DocumentCreatedDateTime");
				currentValue = this.str.DocumentCreatedDateTime;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;

				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(orginalValue);
						// Once a date is found to differ, both sides are logged as tick counts
						// instead of text, so the log holds whole numbers independent of date
						// formatting. For example, a time moved forward by one second gives values
						// 10,000,000 ticks apart. A current value without a date is logged as "0".
						if (orginalValue is DateTime)
						{
							DateTime original = (DateTime)orginalValue;
							orginalValueStr = original.Ticks.ToString();
							currentValue = this.DocumentCreatedDateTime.HasValue ? ((DateTime)this.DocumentCreatedDateTime).Ticks.ToString() : "0";
						}
						bool hiddenDataChange = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string extraInfo = "";
						string columnName = "DocumentCreatedDateTime";
						string overrideColumnName = "";
						this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				//IdClient
				orginalValue = this.GetOriginalColumnValue("IdClient");
				currentValue = this.str.IdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;

				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string extraInfo = "";
						string columnName = "IdClient";
						string overrideColumnName = "";
						this.AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
			}
		}
		
		/// <summary>
		/// Only appends to the caller's list. The records are written when the caller hands the
		/// list to DataLog.ProcessLog after the save. Id is this row's key at logging time.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, 
		string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			DataChangeLogger log = new DataChangeLogger()
			{
				Id = this.IdDocument,
				DataSetname = "Document",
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
			};
			changeLogsList.Add(log);
		}
		
		/// <summary>
		/// Shared with DocumentCollection to time saves. It returns early when the performance
		/// logger is disabled.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
					return;
				
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				
				DatabasePerformanceLogger log = new DatabasePerformanceLogger("Document", startQuery, endQuery, queryStr, rowCount, queryType);
				DataLog.ProcessLog(log);
			}
			catch
			{
				// logging should never disrupt normal behavior
			}
		}
		#endregion
		
		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges makes the key-only entity look
		/// stored, so MarkAsDeleted yields a delete. The Save override makes no copies for a
		/// Deleted row, so only the current group's row is removed.
		/// </summary>
		public static void Delete(Int64 idDocument)
		{
			Document objDocument = new Document();
			objDocument.IdDocument = idDocument;
			objDocument.AcceptChanges();
			objDocument.MarkAsDeleted();
			objDocument.Save();
		}
		
		/// <summary>
		/// Same as the overload above, but saves through the overload that takes an access type.
		/// </summary>
		public static void Delete(Int64 idDocument, esSqlAccessType sqlAccessType)
		{
			Document objDocument = new Document();
			objDocument.IdDocument = idDocument;
			objDocument.AcceptChanges();
			objDocument.MarkAsDeleted();
			objDocument.Save(sqlAccessType);
		}
	}
}
