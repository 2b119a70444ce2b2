/*
 * Wraps the ExportPop entity with cloning, change logging and a save that can write the same row
 * to other database groups. Save first picks a connection for the forced database group. It then
 * asks SessionData which other groups the table must also be saved to and prepares a copy of this
 * row for each one. Next it logs column changes, saves this row through the base class, and hands
 * the change log and a timing entry to DataLog. Finally it saves the prepared copies, which have
 * lookForOtherTablesToSave cleared so they save only themselves. The static Delete helpers build
 * an entity holding only the key and save it as deleted.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable, DebuggerDisplay("Data = {Debug}"), XmlType("ExportPop")]
	public class ExportPop : esExportPop
	{
		/// <summary>
		/// When true, Save copies the row to the other groups. The copies built in Save set this to
		/// false, so their own Save goes straight to base.Save and does not copy again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public ExportPop() { }

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
    	protected override esEntityDebuggerView[] Debug
    	{
    		get { return base.Debug; }
    	}

		public override esEntity CreateInstance()
        {
			return new ExportPop();
		}
		
        /// <summary>
        /// Builds a new T and copies the current columns into it, leaving the key unset unless the
        /// caller assigns one.
        /// </summary>
        public override T Clone<T>() 
        {
			T cloned = new T();
        	
        	foreach (string columnName in this.GetCurrentListOfColumns())
        	{
				// Only the key column is skipped, so a clone still carries IdConsignmentPod and
				// IdExportRule.
				if (!columnName.Equals("IdExportPop", StringComparison.OrdinalIgnoreCase))
				{
					object columnValue = this.GetColumn(columnName);
					cloned.SetColumn(columnName, columnValue);
				}
        	}
			return cloned;
		}

		/// <summary>
		/// Copies the same non-key columns into an existing entity, overwriting its values. Save
		/// uses this to bring a row loaded from another group up to date.
		/// </summary>
		public void Clone(esEntity entity)
        {
			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				if (!columnName.Equals("IdExportPop", StringComparison.OrdinalIgnoreCase))
				{
					object columnValue = this.GetColumn(columnName);
					entity.SetColumn(columnName, columnValue);
				}
			}
		}

         public override void Save()
        {
             // The connection name is resolved first, so the base save below runs against the
             // forced group's database.
             es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportPop", "Save");

                // Captured before base.Save runs. After the save, it tells whether the copies need
                // this row's newly assigned key.
                bool addNew = RowState == EntitySpaces.Interfaces.esDataRowState.Added;
                List<ExportPop> toBeSaved = new List<ExportPop>();
                                    
                if (lookForOtherTablesToSave)
                {
                    List<int> otherGroupsToSaveTo = SessionData.IfCommonSavetoOtherGroupNumbers("ExportPop", forceDatabaseGroup);
                    foreach (int item in otherGroupsToSaveTo)
                    {
                        // For an update, the row is looked up by key in the other group. Rows in
                        // any other state, such as deleted, queue no copies.
                        if (RowState == esDataRowState.Modified)
                        {
                            ExportPop otherInstance = new ExportPop();
                            otherInstance.ForceDataBaseGroup(item);

                            if (!otherInstance.LoadByPrimaryKey(IdExportPop)) 
                            {
                                if (item != 0) //default should have full columns load with all columns
                                {
                                    // When a non-default group has no such row, it is created as
                                    // an insert carrying this row's key. Auto-increment is turned
                                    // off so the key is written rather than generated. The group
                                    // is forced again because Clone returns a new instance.
                                    otherInstance = this.Clone<ExportPop>();
                                    otherInstance.IdExportPop = IdExportPop;
                                    otherInstance.Meta.Columns.FindByColumnName("IdExportPop").IsAutoIncrement = false;
                                    otherInstance.ForceDataBaseGroup(item);
                                    otherInstance.RowState = esDataRowState.Added;
                                }
                                else
                                {
                                    continue;
                                }
                                
                            }

                            otherInstance.lookForOtherTablesToSave = false;
                            // The current non-key values are copied over the loaded or new row, so
                            // the other group ends up matching this row. When group 0 has no row,
                            // nothing is queued for it.
                            this.Clone(otherInstance);
                            toBeSaved.Add(otherInstance);
                        }
                        else if (RowState == esDataRowState.Added)
                        {
                            // For an insert, the copy is built now, but its key is assigned only
                            // in the loop below, after base.Save has run for this row.
                            ExportPop otherInstance = this.Clone<ExportPop>();
                            otherInstance.ForceDataBaseGroup(item);
                            otherInstance.lookForOtherTablesToSave = false;

                            toBeSaved.Add(otherInstance);
                        }
                    }
                }
                else
                {
                    // Copies created by another Save end here, with no change log, no timing entry
                    // and no further copying.
                    base.Save();
                    return;
                }


                DateTime queryStarted = System.DateTime.UtcNow;
                List<LoggingBase> logDataList = new List<LoggingBase>();

                // LogChanges compares against original column values, so it must run before
                // base.Save.
                LogChanges(logDataList);
                SetSearchText();
                
                base.Save();

                // The log is sent only when something changed. Inserts add nothing, because
                // LogChanges handles only modified rows.
                if (logDataList.Count > 0)
                    DataLog.ProcessLog(logDataList);

                DateTime queryEnded = System.DateTime.UtcNow;
                // The timing covers change logging and this row's save only, not the copies saved
                // below, so the row count is 1.
                ExportPop.LogDatabasePerformance(queryStarted, queryEnded, QueryTypes.Save, 1, this.Query.es.LastQuery);

                // The copies are saved one at a time, after this row has been saved.
                foreach (ExportPop item in toBeSaved)
                {
                    if (addNew)
                    {
						item.IdExportPop =  this.IdExportPop;
						item.Meta.Columns.FindByColumnName("IdExportPop").IsAutoIncrement = false;
                    }

                    item.Save();
                }
        }

        internal void SetSearchText()
        {
            if (RowState == esDataRowState.Added || RowState == esDataRowState.Modified)
            {
                string newSearchTextVal = string.Empty;
            }
        }

		/// <summary>
		/// Maps each column name to its .NET type name. Any unknown name yields an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
				case "IdExportPop":
					return "System.Int64";
				case "IdConsignmentPod":
					return "System.Int64";
				case "IdExportRule":
					return "System.Int64";
				case "ExportPopCompleted":
					return "System.Boolean";
				case "ExportPopCreatedDate":
					return "System.DateTime";
				case "ExportPopSuccessDate":
					return "System.DateTime";
				case "ExportPopCancelledReason":
					return "System.String";
				default:
				    return ""; 
			}
		}
        
        /// <summary>
        /// Only modified rows are compared. For each non-key column, the original value and the
        /// current string form are compared as text. A column is logged only if both are non-null
        /// and they differ, so a change from null, or one where the current string is null, adds no
        /// entry.
        /// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            if (base.RowState == esDataRowState.Modified)
            {
                object origValue = null;
				object columnValue = null;
				string dataType = string.Empty;
				string extraInfo = string.Empty;

				origValue = this.GetOriginalColumnValue("IdConsignmentPod");
				columnValue = this.str.IdConsignmentPod;
				dataType = "System.Int64";
				extraInfo = string.Empty;

				if ((origValue != null && columnValue != null) && (Convert.ToString(origValue) != columnValue.ToString()))
				{
					AddChangeLog(Convert.ToString(origValue), columnValue.ToString(), "IdConsignmentPod", string.Empty, dataType, extraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}

				origValue = this.GetOriginalColumnValue("IdExportRule");
				columnValue = this.str.IdExportRule;
				dataType = "System.Int64";
				extraInfo = string.Empty;

				if ((origValue != null && columnValue != null) && (Convert.ToString(origValue) != columnValue.ToString()))
				{
					AddChangeLog(Convert.ToString(origValue), columnValue.ToString(), "IdExportRule", string.Empty, dataType, extraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}

				origValue = this.GetOriginalColumnValue("ExportPopCompleted");
				columnValue = this.str.ExportPopCompleted;
				dataType = "System.Boolean";
				extraInfo = string.Empty;

				if ((origValue != null && columnValue != null) && (Convert.ToString(origValue) != columnValue.ToString()))
				{
					AddChangeLog(Convert.ToString(origValue), columnValue.ToString(), "ExportPopCompleted", string.Empty, dataType, extraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}

				origValue = this.GetOriginalColumnValue("ExportPopCreatedDate");
				columnValue = this.str.ExportPopCreatedDate;
				dataType = "System.DateTime";
				extraInfo = string.Empty;

				if ((origValue != null && columnValue != null) && (Convert.ToString(origValue) != columnValue.ToString()))
				{
					// Dates that differ are logged as tick counts rather than as formatted text.
					if (origValue is DateTime)
					{
						origValue = ((DateTime)origValue).Ticks.ToString();
						columnValue = ExportPopCreatedDate.Ticks.ToString();
					}
					AddChangeLog(Convert.ToString(origValue), columnValue.ToString(), "ExportPopCreatedDate", string.Empty, dataType, extraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}

				origValue = this.GetOriginalColumnValue("ExportPopSuccessDate");
				columnValue = this.str.ExportPopSuccessDate;
				dataType = "System.DateTime";
				extraInfo = string.Empty;

				if ((origValue != null && columnValue != null) && (Convert.ToString(origValue) != columnValue.ToString()))
				{
					if (origValue is DateTime)
					{
						origValue = ((DateTime)origValue).Ticks.ToString();
						// If the current success date has no value, "0" is logged as the new tick
						// count.
						columnValue = ExportPopSuccessDate.HasValue ? ExportPopSuccessDate.Value.Ticks.ToString() : "0";
					}
					AddChangeLog(Convert.ToString(origValue), columnValue.ToString(), "ExportPopSuccessDate", string.Empty, dataType, extraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}

				origValue = this.GetOriginalColumnValue("ExportPopCancelledReason");
				columnValue = this.str.ExportPopCancelledReason;
				dataType = "System.String";
				extraInfo = string.Empty;

				if ((origValue != null && columnValue != null) && (Convert.ToString(origValue) != columnValue.ToString()))
				{
					AddChangeLog(Convert.ToString(origValue), columnValue.ToString(), "ExportPopCancelledReason", string.Empty, dataType, extraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
            }
        }

        /// <summary>
        /// Appends one entry to the list, keyed by this row's IdExportPop under the ExportPop data
        /// set. Nothing is written until the caller passes the list to DataLog.ProcessLog.
        /// </summary>
        private void AddChangeLog(
            string orginalValue,
            string currentValue,
            string columnName,
            string overrideColumnName,
            string dataType,
            string dataTypeExtraInfo,
            string enumName,
            string lookupRefFormula,
            string lookupForeignKeyFormula,
            string extraInfo,
            List<DataAccess.LoggingBase> changeLogsList,
            bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = IdExportPop,
                DataSetname = "ExportPop",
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
        /// Sends one timing entry, but only when performance logging is enabled. A null or empty
        /// query string is replaced by an empty one, and any exception is swallowed so that logging
        /// cannot fail a save.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("ExportPop", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }

		/// <summary>
		/// Deletes by key without loading the row first. AcceptChanges makes the key-only entity
		/// look loaded, so MarkAsDeleted can turn it into a delete. Save then deletes it in this
		/// entity's group only, since the copying step queues copies just for added or modified
		/// rows.
		/// </summary>
		public static void Delete(long idExportPop)
		{
			ExportPop entity = new ExportPop();
			entity.IdExportPop = idExportPop;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same as above, but passes sqlAccessType to the Save overload that takes it.
		/// </summary>
		public static void Delete(long idExportPop, esSqlAccessType sqlAccessType)
		{
			ExportPop entity = new ExportPop();
			entity.IdExportPop = idExportPop;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
	}
}
