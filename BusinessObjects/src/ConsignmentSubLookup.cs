/*
 * Saves a ConsignmentSubLookup row to its own database group and mirrors the same insert, update
 * or delete into each group that SessionData.IfCommonSavetoOtherGroupNumbers returns for this
 * table. Save builds the mirrored copies first. It then writes this row, records per-column change
 * entries and a timing entry through DataLog, and finally saves each copy with
 * lookForOtherTablesToSave turned off so the copies do not fan out again. New rows are mirrored
 * only after the primary insert, so each copy can take the key the primary save generated. The
 * static Delete helpers build a row holding only the key, mark it deleted and save it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using DataAccess;
namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("ConsignmentSubLookup")]
	public partial class ConsignmentSubLookup : esConsignmentSubLookup
	{
		#region internal properties 

		/// <summary>
		/// When true, Save mirrors this row into the other database groups. The copies built inside
		/// Save set it to false, so their own Save goes straight to base.Save and the mirroring
		/// never recurses.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		#endregion internal properties 

		#region public functions 

		public ConsignmentSubLookup() : base()
		{
		}

		#endregion public functions 

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}	
	
		#region public overrides  

		public override esEntity CreateInstance()
		{
			return new ConsignmentSubLookup();
		}

		/// <summary>
		/// Returns a new T holding each current column of this row except those whose lower-cased
		/// name starts with "id", so the primary key and the foreign keys are left unset. For
		/// example, IdConsignment becomes "idconsignment" and is skipped, while
		/// ConsignmentPossibleNumber is copied. Callers that need the keys copy them afterwards, as
		/// Save does.
		/// </summary>
		public override T Clone<T>()
		{
			T ret = Activator.CreateInstance<T>();
			
			foreach (string col in GetCurrentListOfColumns())
			{
				if (!col.ToLower().StartsWith("id"))
				{
					object val = this.GetColumn(col);
					ret.SetColumn(col, val);
				}
			}

			return ret;
		}

        /// <summary>
        /// Copies the same non-"id" columns onto an existing entity and leaves its key and foreign
        /// keys as they were. Save uses it to overwrite a row loaded from another group with this
        /// row's values.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string col in GetCurrentListOfColumns())
            {
                if (!col.ToLower().StartsWith("id"))
                {
                    object val = this.GetColumn(col);
                    entity.SetColumn(col, val);
                }
            }
        }

		public override void Save()
		{
			// The connection name is taken from the session for forceDatabaseGroup, so this row is
			// written to the group it was forced to before any copies are considered.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentSubLookup", "Save");

			// Captured before base.Save runs, because the loop at the end must know whether this
			// call inserted the row and so produced a new key.
			bool isNewEntity = this.RowState == esDataRowState.Added;
			List<ConsignmentSubLookup> tempEntityList = new List<ConsignmentSubLookup>();
			List<int> commonDBGroupsIDx = new List<int>();
			DateTime startChange, endChange;
			if (lookForOtherTablesToSave)
			{
				// Lists the other groups this table is mirrored to. With an empty list no copies
				// are built, but this row is still saved and logged below.
				commonDBGroupsIDx = SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentSubLookup", forceDatabaseGroup);
				foreach (int group in commonDBGroupsIDx)
				{
					// For an update, the copy must target the same key in the other group. If that
					// group already has the row, it is loaded and overwritten; otherwise a new row
					// is built with the same key.
					if (this.RowState == esDataRowState.Modified)
					{
						ConsignmentSubLookup tempModel = new ConsignmentSubLookup();
						tempModel.ForceDataBaseGroup(group);
						

						// Group 0 is never given a recreated row. If the load fails there, the
						// row is skipped for that group.
						if (!tempModel.LoadByPrimaryKey(this.IdConsignmentSubLookup))
						{
							if (group == 0) { continue; }
							// Clone skips every id column, so the primary key and both foreign
							// keys are copied by hand. Auto-increment is turned off on the copy so
							// the insert keeps this key instead of generating its own.
							tempModel = this.Clone<ConsignmentSubLookup>();
							tempModel.IdConsignmentSubLookup = this.IdConsignmentSubLookup;
							tempModel.IdConsignment = this.IdConsignment;
							tempModel.IdClient = this.IdClient;
							tempModel.Meta.Columns.FindByColumnName("IdConsignmentSubLookup").IsAutoIncrement = false;
							tempModel.ForceDataBaseGroup(group);
							
							// Marking the rebuilt row as Added makes its later Save issue an
							// insert rather than an update of a row the group does not have.
							tempModel.RowState = esDataRowState.Added;							
						}
						tempModel.lookForOtherTablesToSave = false;
						// Overwrites the non-id columns with this row's current values; for a row
						// that was loaded, this is what turns it into a pending update.
						this.Clone(tempModel);
						tempEntityList.Add(tempModel);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// For an insert, the copy carries the data and the foreign keys but no
						// primary key yet, since that key only exists once this row has been
						// saved.
						ConsignmentSubLookup tempModel = this.Clone<ConsignmentSubLookup>();
						tempModel.IdConsignment = this.IdConsignment;
						tempModel.IdClient = this.IdClient;
						tempModel.ForceDataBaseGroup(group);
						tempModel.lookForOtherTablesToSave = false;
						tempEntityList.Add(tempModel);
					}
					else if (this.RowState == esDataRowState.Deleted)
					{
						// Deletes are mirrored only to groups where the key loads; a group without
						// the row adds nothing to the list.
						ConsignmentSubLookup tempModel = new ConsignmentSubLookup();
						tempModel.ForceDataBaseGroup(group);
						if (tempModel.LoadByPrimaryKey(this.IdConsignmentSubLookup))
						{
							tempModel.MarkAsDeleted();
							tempModel.lookForOtherTablesToSave = false;
							tempEntityList.Add(tempModel);
						}
					}
				}
			}
			else
			{
				// Copies built by an outer Save arrive here and are written directly, with no
				// change log, search text or timing entry.
				base.Save();
				return;
			}
			startChange = DateTime.UtcNow;


            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // LogChanges records entries only while RowState is Modified, so it has to run before
            // base.Save.
            LogChanges(changeLogsList);

			this.SetSearchText();

            // Change entries are handed to DataLog only after the save has returned, and only when
            // at least one column changed.
            base.Save();
            {
                if (changeLogsList.Count > 0)
                {
                    DataLog.ProcessLog(changeLogsList);
                }
            }
            endChange = DateTime.UtcNow;
            // Timing covers the change logging and the save of this row, counted as one row; the
            // copies saved below are not included.
            LogDatabasePerformance(startChange, endChange, QueryTypes.Save, 1, this.Query.es.LastQuery);

            // Copies are saved only after this row, in the order their groups were listed.
            foreach (var tempModel in tempEntityList)
			{
				// For an insert, the key generated by this row's save is put on each copy with
				// auto-increment off. For example, a new row that received key 42 is also inserted
				// as 42 in each mirrored group.
				if (isNewEntity)
				{
					tempModel.IdConsignmentSubLookup = this.IdConsignmentSubLookup;
					tempModel.Meta.Columns.FindByColumnName("IdConsignmentSubLookup").IsAutoIncrement = false;
				}
				tempModel.Save();
			}
		}

		#endregion public overrides

		#region search text methods

		internal void SetSearchText() 
        {
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified) { return; }
		}

		#endregion
                
                 /// <summary>
                 /// Maps a column name to the name of its CLR type. Matching is exact and
                 /// case-sensitive, so "idclient" or any unknown name returns an empty string.
                 /// </summary>
                 public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdConsignmentSubLookup":
                    return "System.Int64";
                case "IdConsignment":
                    return "System.Int64";
                case "ConsignmentSubLookupCreatedDate":
                    return "System.DateTime";
                case "ConsignmentPossibleNumber":
                    return "System.String";
                case "IdClient":
                    return "System.Int64";
                case "ConsignmentSubLookupEnabled":
                    return "System.Boolean";
                default :
                    return "";
            }
        }     
        // Summary: 
        //     Logs any changes made to data saved in DB 
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // For a modified row, compares each non-key column's original value, as text, with its
            // current text form from str, and adds one entry per difference. Added, deleted and
            // unchanged rows add nothing. A column that is null before or after the change is
            // skipped, and the primary key is never compared.
            if (this.RowState == esDataRowState.Modified)
            {
                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeAdditionInfo = string.Empty;

                orginalValue = GetOriginalColumnValue(ConsignmentSubLookupMetadata.ColumnNames.IdConsignment);
                currentValue = str.IdConsignment;
                dataType = "System.Int64";
                dataTypeAdditionInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string _orginalValue = Convert.ToString(orginalValue);
                    bool _hiddenDataChange = false;

                    string _enumName = "";
                    string _lookupRefFormula = "";
                    string _lookupForeignKeyFormula = "";
                    string _extraInfo = "";
                    string _columnName = ConsignmentSubLookupMetadata.ColumnNames.IdConsignment;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName,
                        dataType, dataTypeAdditionInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(ConsignmentSubLookupMetadata.ColumnNames.ConsignmentSubLookupCreatedDate);
                currentValue = str.ConsignmentSubLookupCreatedDate;
                dataType = "System.DateTime";
                dataTypeAdditionInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string _orginalValue = Convert.ToString(orginalValue);
                    // Once the text forms differ, both sides of the date are logged as tick counts
                    // rather than formatted text, so old and new values are recorded as comparable
                    // numbers.
                    if (orginalValue is DateTime)
                    {
                        DateTime _parsedDate = (DateTime)orginalValue;
                        _orginalValue =  _parsedDate.Ticks.ToString();
                        currentValue = ConsignmentSubLookupCreatedDate.Ticks.ToString();
                    }
                    bool _hiddenDataChange = false;

                    string _enumName = "";
                    string _lookupRefFormula = "";
                    string _lookupForeignKeyFormula = "";
                    string _extraInfo = "";
                    string _columnName = ConsignmentSubLookupMetadata.ColumnNames.ConsignmentSubLookupCreatedDate;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName,
                        dataType, dataTypeAdditionInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(ConsignmentSubLookupMetadata.ColumnNames.ConsignmentPossibleNumber);
                currentValue = str.ConsignmentPossibleNumber;
                dataType = "System.String";
                dataTypeAdditionInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string _orginalValue = Convert.ToString(orginalValue);
                    bool _hiddenDataChange = false;

                    string _enumName = "";
                    string _lookupRefFormula = "";
                    string _lookupForeignKeyFormula = "";
                    string _extraInfo = "";
                    string _columnName = ConsignmentSubLookupMetadata.ColumnNames.ConsignmentPossibleNumber;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName,
                        dataType, dataTypeAdditionInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(ConsignmentSubLookupMetadata.ColumnNames.IdClient);
                currentValue = str.IdClient;
                dataType = "System.Int64";
                dataTypeAdditionInfo = string.Empty;
                // Example: IdClient loaded as 5 and set to 7 gives "5" != "7", so an entry with
                // OldValue "5", NewValue "7" and type System.Int64 is added.
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string _orginalValue = Convert.ToString(orginalValue);
                    bool _hiddenDataChange = false;

                    string _enumName = "";
                    string _lookupRefFormula = "";
                    string _lookupForeignKeyFormula = "";
                    string _extraInfo = "";
                    string _columnName = ConsignmentSubLookupMetadata.ColumnNames.IdClient;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName,
                        dataType, dataTypeAdditionInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(ConsignmentSubLookupMetadata.ColumnNames.ConsignmentSubLookupEnabled);
                currentValue = str.ConsignmentSubLookupEnabled;
                dataType = "System.Boolean";
                dataTypeAdditionInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string _orginalValue = Convert.ToString(orginalValue);
                    bool _hiddenDataChange = false;

                    string _enumName = "";
                    string _lookupRefFormula = "";
                    string _lookupForeignKeyFormula = "";
                    string _extraInfo = "";
                    string _columnName = ConsignmentSubLookupMetadata.ColumnNames.ConsignmentSubLookupEnabled;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName,
                        dataType, dataTypeAdditionInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }
            }
        }
        /// <summary>
        /// Wraps one column difference in a DataChangeLogger tagged with this row's key and the
        /// dataset name ConsignmentSubLookup. The display, enum and lookup fields all arrive empty
        /// from LogChanges.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName,
                                        string dataType, string dataTypeExtraInfo, string enumName,
                                        string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdConsignmentSubLookup,
                DataSetname = "ConsignmentSubLookup",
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


        // Summary: 
        //    Logs performance of saving or loading data from server
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            // Any failure inside performance logging is swallowed, so a logging problem never
            // fails the save that called it.
            try 
            {
                // Nothing is built or sent when the performance logger is switched off.
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) { return; }
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("ConsignmentSubLookup", startQuery, endQuery,queryStr, rowCount, queryType));
            }
            catch {}
        }


       // Summary: 
        //     Deletes the object from the database. 
        // Parameters:
        //   global::System.Int64 idConsignmentSubLookup : Primary Key for this table
        // Remarks:
        //    Calls the Save() method at the end of preparation
        public static void Delete(global::System.Int64 idConsignmentSubLookup)
        {

            // Builds a row holding only the key and accepts it as unchanged, so MarkAsDeleted
            // treats it as an existing row. Save then issues the delete. Because
            // lookForOtherTablesToSave keeps its default of true, the override also deletes the
            // row in each mirrored group where the key loads.
            ConsignmentSubLookup entity = new ConsignmentSubLookup();
            entity.IdConsignmentSubLookup = idConsignmentSubLookup;
            entity.AcceptChanges();

            entity.MarkAsDeleted();

            entity.Save();
        }
        // Summary: 
        //     Deletes the object from the database. 
        // Parameters:
        //   global::System.Int64 idConsignmentSubLookup : Primary Key for this table
        //   esSqlAccessType sqlAccessType : This argument determines how the delete is executed
        //           esSqlAccessType.DynamicSQL
        //           esSqlAccessType.StoredProcedure
        // Remarks:
        //    Calls the Save() method at the end of preparation
        public static void Delete(global::System.Int64 idConsignmentSubLookup, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            // Same key-only delete, but through the framework's Save overload that takes the SQL
            // access type.
            ConsignmentSubLookup entity = new ConsignmentSubLookup();
            entity.IdConsignmentSubLookup = idConsignmentSubLookup;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
	}

}
