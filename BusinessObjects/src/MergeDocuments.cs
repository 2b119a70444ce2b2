/*
 * Entity for one MergeDocuments row, holding a document type, enabled flag, text, client key and
 * attachment file key, and copying its writes into other database groups. Save picks a connection
 * for the row's forced group and builds a copy for each extra group that SessionData returns. It
 * saves this row with change and performance logging, then saves the copies, giving each new copy
 * the saved row's key. Copies carry lookForOtherTablesToSave set to false, so saving them goes
 * straight to the base save.
 */
namespace BusinessObjects
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using EntitySpaces.Core;
    using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;
    using DataAccess;

    /// <summary>
    /// Encapsulates the 'MergeDocuments' table
    /// </summary>
	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("MergeDocuments")]
	public class MergeDocuments : esMergeDocuments
	{
		/// <summary>
		/// When true, Save replicates and logs; copies set it to false, so their Save is a plain
		/// base save.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public MergeDocuments() : base() { }
		

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		
		public override esEntity CreateInstance()
		{
			return new MergeDocuments();
		}
			
		/// <summary>
		/// Copies every current column whose name does not begin with "id" in any case. The test
		/// looks only at the prefix, so IdClient is skipped while
		/// MergeDocumentAttachmentIdFileLocation is copied.
		/// </summary>
		public override T Clone<T>()
		{
			var clone = new T();
			var colList = base.GetCurrentListOfColumns();
			
			foreach (var item in colList)
			{
				if (!item.ToLower().StartsWith("id"))
				{
					var val = this.GetColumn(item);
					clone.SetColumn(item, val);
				}
			}
			return clone;
		}
		
		/// <summary>
		/// Writes the same filtered columns into an existing entity, overwriting its non-key
		/// values.
		/// </summary>
		public void Clone(esEntity entity)
		{
			var colList = base.GetCurrentListOfColumns();
			
			foreach (var item in colList)
			{
				if (!item.ToLower().StartsWith("id"))
				{
					var val = this.GetColumn(item);
					entity.SetColumn(item, val);
				}
			}
		}
		
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "MergeDocuments", "Save");
			// Read before base.Save, because the copies are completed only after this row has been
			// saved.
			bool wasNew = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
			var entities = new List<MergeDocuments>();
			
			if (lookForOtherTablesToSave)
			{
				var savetoGroups = SessionData.IfCommonSavetoOtherGroupNumbers("MergeDocuments", this.forceDatabaseGroup);
				
				// Deleted rows match neither branch, so they produce no copies.
				foreach (int num in savetoGroups)
				{
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						var newRecord = new MergeDocuments();
						newRecord.ForceDataBaseGroup(num);
						
						// If the row is missing from a nonzero group, a clone keeping this key,
						// with auto-increment off and marked Added, is inserted there instead.
						if (!newRecord.LoadByPrimaryKey(this.IdMergeDocuments) && num != 0)
						{
							newRecord = this.Clone<MergeDocuments>();
							newRecord.IdMergeDocuments = this.IdMergeDocuments;
							newRecord.Meta.Columns.FindByColumnName("IdMergeDocuments").IsAutoIncrement = false;
							newRecord.ForceDataBaseGroup(num);
							newRecord.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}

						newRecord.lookForOtherTablesToSave = false;
						// Whether loaded or cloned, the copy then receives this row's current
						// non-key values.
						this.Clone(newRecord);
						entities.Add(newRecord);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						var newRecord = this.Clone<MergeDocuments>();
						newRecord.ForceDataBaseGroup(num);
						newRecord.lookForOtherTablesToSave = false;
						entities.Add(newRecord);
					}
				}
			}
			else
			{
				// The path for copies: a plain save with no replication or logging.
				base.Save();
				return;
			}
			
			var startQuery = DateTime.UtcNow;
			var changeLogs = new List<LoggingBase>();
			// Changes are collected before base.Save, while the row still reports its pending
			// update.
			this.LogChanges(changeLogs);
			this.SetSearchText();
			base.Save();

			if (changeLogs.Count > 0)
			{
				DataLog.ProcessLog(changeLogs);
			}

			var endQuery = DateTime.UtcNow;
			LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

			foreach (var item in entities)
			{
				if(wasNew)
				{
				// A new row's key exists only after base.Save. If 17 is assigned, every copy is
				// inserted with IdMergeDocuments 17 and auto-increment off.
				item.IdMergeDocuments = this.IdMergeDocuments;
				item.Meta.Columns.FindByColumnName("IdMergeDocuments").IsAutoIncrement = false;
				}
				
				item.Save();
			}
		}
		
	#region Search Text

		internal void SetSearchText()
		{ 			if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				return;
			}

			var searchText = string.Empty;
		}	

		#endregion
	
	#region EntityData Properties

        /// <summary>
        /// Returns the .NET type name for an exact, case-sensitive column name, or an empty string
        /// for any other name.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
			
				case "IdMergeDocuments":
					return "System.Int64";
			
				case "MergeDocumentType":
					return "System.String";
			
				case "MergeDocumentEnabled":
					return "System.Boolean";
			
				case "MergeDocumentText":
					return "System.String";
			
				case "IdClient":
					return "System.Int64";
			
				case "MergeDocumentAttachmentIdFileLocation":
					return "System.Int64";
			
                default:
                    return "";
            }
        }
		
	#endregion

	#region Changelogging and Auditing

		/// <summary>
		/// Only Modified rows are examined, and five columns other than the key are compared as
		/// text. An entry is added only when both values are non-null and differ; for example,
		/// MergeDocumentEnabled going from false to true logs the two bool strings.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				object originalVal = null;
				string newVal = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;

				originalVal = this.GetOriginalColumnValue("MergeDocumentType");
				newVal = this.str.MergeDocumentType;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if(originalVal != null && newVal != null && Convert.ToString(originalVal) != newVal)
				{
		     		this.AddChangeLog(Convert.ToString(originalVal), newVal, "MergeDocumentType", string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}

				originalVal = this.GetOriginalColumnValue("MergeDocumentEnabled");
				newVal = this.str.MergeDocumentEnabled;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;

				if(originalVal != null && newVal != null && Convert.ToString(originalVal) != newVal)
				{
		     		this.AddChangeLog(Convert.ToString(originalVal), newVal, "MergeDocumentEnabled", string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}

				originalVal = this.GetOriginalColumnValue("MergeDocumentText");
				newVal = this.str.MergeDocumentText;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if(originalVal != null && newVal != null && Convert.ToString(originalVal) != newVal)
				{
		     		this.AddChangeLog(Convert.ToString(originalVal), newVal, "MergeDocumentText", string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}

				originalVal = this.GetOriginalColumnValue("IdClient");
				newVal = this.str.IdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;

				if(originalVal != null && newVal != null && Convert.ToString(originalVal) != newVal)
				{
		     		this.AddChangeLog(Convert.ToString(originalVal), newVal, "IdClient", string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}

				originalVal = this.GetOriginalColumnValue("MergeDocumentAttachmentIdFileLocation");
				newVal = this.str.MergeDocumentAttachmentIdFileLocation;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;

				if(originalVal != null && newVal != null && Convert.ToString(originalVal) != newVal)
				{
		     		this.AddChangeLog(Convert.ToString(originalVal), newVal, "MergeDocumentAttachmentIdFileLocation", string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
			}
		}

		/// <summary>
		/// Adds one change record to the list, tagged with this row's IdMergeDocuments and the
		/// table name.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
	     	changeLogsList.Add(new DataAccess.DataChangeLogger()
			{
				 Id = this.IdMergeDocuments,
				 DataSetname = "MergeDocuments",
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
        /// Does nothing when performance logging is off; any exception inside is caught and
        /// dropped, so a save never fails because of logging.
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
				var newLogEntry = new DataAccess.DatabasePerformanceLogger("MergeDocuments", startQuery, endQuery, queryStr, rowCount, queryType);
				DataLog.ProcessLog(newLogEntry);
			}
			catch
			{
			}
		}
    #endregion
		
		#region Static Quick Access Methods

		/// <summary>
		/// Deletes by key without a load: AcceptChanges makes the key-only object count as
		/// existing, so the delete is sent. A Deleted row makes no copies in other groups.
		/// </summary>
		public static void Delete(System.Int64 idMergeDocuments)
		{ 
			var obj = new MergeDocuments();
		    obj.IdMergeDocuments = idMergeDocuments;
		    obj.AcceptChanges(); 
		    obj.MarkAsDeleted(); 
		    obj.Save();
		}

		public static void Delete(System.Int64 idMergeDocuments, esSqlAccessType sqlAccessType)
		{ 
			var obj = new MergeDocuments();
		    obj.IdMergeDocuments = idMergeDocuments;
		    obj.AcceptChanges(); 
		    obj.MarkAsDeleted(); 
		    obj.Save(sqlAccessType);
		}
		#endregion
	}
}
