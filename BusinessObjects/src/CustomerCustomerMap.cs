/*
 * Keeps one CustomerCustomerMap row in step across database groups. Save writes the row to the
 * connection SessionData picks for forceDatabaseGroup and repeats the insert, update or delete in
 * each other group SessionData lists for this table. The copies are built before base.Save with
 * Clone, which copies only columns whose names do not start with "id", and are flagged so they
 * make no copies of their own. They are saved after this row, with new copies taking this row's
 * key. Changed columns become DataChangeLogger entries through LogChanges and AddChangeLog, and
 * the save time goes to LogDatabasePerformance.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using EntitySpaces.DynamicQuery;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Xml.Serialization;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'CustomerCustomerMap' table
	/// </summary>
	
	[Serializable]
	[XmlType("CustomerCustomerMap")]
	[DebuggerDisplay("Data = {Debug}")]
	public class CustomerCustomerMap : esCustomerCustomerMap
	{
		/// <summary>
		/// Save clears this flag on every copy it builds, so saving that copy is a plain base.Save
		/// with no further copies and no logging.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		#region Constructors
		public CustomerCustomerMap()
		{
		}
		#endregion Constructors

		#region EntitySpaces Helper Debugger Proxy
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;					
			}
		}
		#endregion EntitySpaces Helper Debugger Proxy
		
		#region Overrides
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new BusinessObjects.CustomerCustomerMap();
		}

        /// <summary>
        /// Shallow copy
        /// </summary>
        public override T Clone<T>()
        {
            T cloned = new T();

            foreach (string col in base.GetCurrentListOfColumns())
            {
                if (!col.ToLower().StartsWith("id"))
                {
                    var colValue = this.GetColumn(col);
                    ((esEntity)(object)cloned).SetColumn(col, colValue);
                }
            }
            return cloned;
        }

        /// <summary>
        /// Uses the same filter as Clone&lt;T&gt;, overwriting the non-"id" columns of an entity
        /// that already exists.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string col in base.GetCurrentListOfColumns())
            {
                if (!col.ToLower().StartsWith("id"))
                {
                    var colValue = this.GetColumn(col);
                    entity.SetColumn(col, colValue);
                }
            }
        }

		public override void Save()
		{
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CustomerCustomerMap", "Save");
			// Read before base.Save so the loop at the end knows whether this save was an insert.
			bool isNewEntity = this.RowState == esDataRowState.Added;
			
			List<CustomerCustomerMap> lsOtherGroupToSaveTo = new List<CustomerCustomerMap>();
            
            if (lookForOtherTablesToSave)
			{
			    foreach (int dataBaseGroupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("CustomerCustomerMap", this.forceDatabaseGroup))
			    {
			        if (this.RowState == esDataRowState.Modified)
			        {
			            CustomerCustomerMap cControl = new CustomerCustomerMap();
			            cControl.ForceDataBaseGroup(dataBaseGroupNumber);
			            // For an update, the row is looked up by key in the target group. If it is
			            // missing in a group other than 0, a clone keeping the same key is
			            // inserted instead, with auto-increment turned off for the key. In group 0
			            // the new, unloaded instance is kept.
			            if (!cControl.LoadByPrimaryKey(this.IdCustomerCustomerMap) && dataBaseGroupNumber != 0)
			            {
                            cControl = this.Clone<CustomerCustomerMap>();
			                cControl.IdCustomerCustomerMap = this.IdCustomerCustomerMap;
			                cControl.Meta.Columns.FindByColumnName("IdCustomerCustomerMap").IsAutoIncrement = false;
			                // Clone<T> leaves the group unset, so it is forced again.
			                cControl.ForceDataBaseGroup(dataBaseGroupNumber);
			                cControl.RowState = esDataRowState.Added;
			            }

                        cControl.lookForOtherTablesToSave = false;

			            // Pushes this row's non-"id" values onto the target; its IdClient and key
			            // keep the values set above.
			            this.Clone(cControl);

			            lsOtherGroupToSaveTo.Add(cControl);
			        }
                    else if (this.RowState == esDataRowState.Added)
			        {
                        // The clone of an insert has no key until base.Save below has run.
                        CustomerCustomerMap cControl = this.Clone<CustomerCustomerMap>();
			            cControl.ForceDataBaseGroup(dataBaseGroupNumber);
                        cControl.lookForOtherTablesToSave = false;

			            lsOtherGroupToSaveTo.Add(cControl);
			        }
                    else if (this.RowState == esDataRowState.Deleted)
			        {
                        CustomerCustomerMap cControl = new CustomerCustomerMap();
			            cControl.ForceDataBaseGroup(dataBaseGroupNumber);
			            cControl.IdCustomerCustomerMap = this.IdCustomerCustomerMap;
			            // AcceptChanges makes the key-only row look stored, so MarkAsDeleted
			            // produces a delete of that key.
			            cControl.AcceptChanges();
			            cControl.MarkAsDeleted();
                        cControl.lookForOtherTablesToSave = false;

			            lsOtherGroupToSaveTo.Add(cControl);
			        }
			    }
			}
			else
			{
				// Copies take this path: a plain save with no change or performance logging.
				base.Save();
				return;
			}

			DateTime start = DateTime.UtcNow;
	        List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Runs before base.Save because it acts only on Modified rows and compares against
            // their original values.
            LogChanges(changeLogsList);
			
			SetSearchText();

			base.Save();

	        if (changeLogsList.Count > 0)
	            DataLog.ProcessLog(changeLogsList);

			DateTime end = DateTime.UtcNow;
	        LogDatabasePerformance(start, end, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

			// Copies are saved only after this row has been saved, one at a time, so a failure
			// stops at that group.
			foreach (CustomerCustomerMap cClone in lsOtherGroupToSaveTo)
            {
                if (isNewEntity)
                {
                    // For inserts, each clone takes the key this row has after base.Save and
                    // inserts it explicitly. For example, if this row is saved with key 7, each
                    // other group gets key 7.
                    cClone.IdCustomerCustomerMap = this.IdCustomerCustomerMap;
                    cClone.Meta.Columns.FindByColumnName("IdCustomerCustomerMap").IsAutoIncrement = false;
                }

			    // The flag is false on each copy, so this goes straight to base.Save.
			    cClone.Save();
			}
		}

        #endregion Overrides

        #region Computed Columns
	   internal void SetSearchText()
		{
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
				return;
		}
		#endregion Computed Columns

		#region GetDataType

		/// <summary>
		/// Exact, case-sensitive match; an unknown name gives an empty string. For example,
		/// "CustomerCustomerMapStatus" gives "System.Int32".
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
                case "IdCustomerCustomerMap":
                    return "System.Int64";
                case "IdClient":
                    return "System.Int64";
                case "CustomerIdClient":
                    return "System.Int64";
                case "CustomerIdClient2":
                    return "System.Int64";
                case "CustomerCustomerMapStatus":
                    return "System.Int32";
				default:
					return "";
			}
		}

		#endregion GetDataType

		#region Log
	   /// <summary>
	   /// Logs only updates. A column is logged when its original and current string forms are both
	   /// non-null and differ, so a change from or to null adds no entry. The key
	   /// IdCustomerCustomerMap is not checked.
	   /// </summary>
	   internal void LogChanges(List<LoggingBase> changeLogsList)
		{
            if (this.RowState != esDataRowState.Modified)
				return;

			object oOriginalColValue = null;
			string sCurrentColvalue = null;
			string sDataType = string.Empty;
			string sDataTypeInfo = string.Empty;

            #region IdClient

            oOriginalColValue = this.GetOriginalColumnValue(CustomerCustomerMapMetadata.ColumnNames.IdClient);
            sCurrentColvalue = this.str.IdClient;
            sDataType = CustomerCustomerMapMetadata.ColumnDataTypes.IdClient;
            sDataTypeInfo = string.Empty;

            if ((oOriginalColValue != null && sCurrentColvalue != null && Convert.ToString(oOriginalColValue) != sCurrentColvalue))
            	AddChangeLog(Convert.ToString(oOriginalColValue), sCurrentColvalue,  CustomerCustomerMapMetadata.ColumnNames.IdClient, "", sDataType, sDataTypeInfo, "", "", "", "", changeLogsList, false);

            #endregion IdClient

            #region CustomerIdClient

            oOriginalColValue = this.GetOriginalColumnValue(CustomerCustomerMapMetadata.ColumnNames.CustomerIdClient);
            sCurrentColvalue = this.str.CustomerIdClient;
            sDataType = CustomerCustomerMapMetadata.ColumnDataTypes.CustomerIdClient;
            sDataTypeInfo = string.Empty;

            if ((oOriginalColValue != null && sCurrentColvalue != null && Convert.ToString(oOriginalColValue) != sCurrentColvalue))
            	AddChangeLog(Convert.ToString(oOriginalColValue), sCurrentColvalue,  CustomerCustomerMapMetadata.ColumnNames.CustomerIdClient, "", sDataType, sDataTypeInfo, "", "", "", "", changeLogsList, false);

            #endregion CustomerIdClient

            #region CustomerIdClient2

            oOriginalColValue = this.GetOriginalColumnValue(CustomerCustomerMapMetadata.ColumnNames.CustomerIdClient2);
            sCurrentColvalue = this.str.CustomerIdClient2;
            sDataType = CustomerCustomerMapMetadata.ColumnDataTypes.CustomerIdClient2;
            sDataTypeInfo = string.Empty;

            if ((oOriginalColValue != null && sCurrentColvalue != null && Convert.ToString(oOriginalColValue) != sCurrentColvalue))
            	AddChangeLog(Convert.ToString(oOriginalColValue), sCurrentColvalue,  CustomerCustomerMapMetadata.ColumnNames.CustomerIdClient2, "", sDataType, sDataTypeInfo, "", "", "", "", changeLogsList, false);

            #endregion CustomerIdClient2

            #region CustomerCustomerMapStatus

            oOriginalColValue = this.GetOriginalColumnValue(CustomerCustomerMapMetadata.ColumnNames.CustomerCustomerMapStatus);
            sCurrentColvalue = this.str.CustomerCustomerMapStatus;
            sDataType = CustomerCustomerMapMetadata.ColumnDataTypes.CustomerCustomerMapStatus;
            sDataTypeInfo = string.Empty;

            if ((oOriginalColValue != null && sCurrentColvalue != null && Convert.ToString(oOriginalColValue) != sCurrentColvalue))
            	AddChangeLog(Convert.ToString(oOriginalColValue), sCurrentColvalue,  CustomerCustomerMapMetadata.ColumnNames.CustomerCustomerMapStatus, "", sDataType, sDataTypeInfo, "", "", "", "", changeLogsList, false);

            #endregion CustomerCustomerMapStatus
		}

		/// <summary>
		/// Appends one entry keyed by this row's IdCustomerCustomerMap to the caller's list;
		/// DataLog.ProcessLog writes the list later.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
            var changeLog = new DataChangeLogger
            {
                Id = this.IdCustomerCustomerMap,
                DataSetname = "CustomerCustomerMap",
                FieldName = columnName,
                OldValue = orginalValue,
                NewValue = currentValue,
                DataType = dataType,
                DisplayFieldName = overrideColumnName,
                EnumName = enumName,
                LookupRefFormula = lookupRefFormula,
                LookupForeignKeyFormula = lookupForeignKeyFormula,
                DataTypeExtraInfo = extraInfo,
                HiddenDataChange = hiddenDataChange,
            };

            changeLogsList.Add(changeLog);
		}

        /// <summary>
        /// Returns at once when performance logging is turned off. Any exception is swallowed, so a
        /// logging failure never reaches the code that is saving.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                var logPerformance = new DatabasePerformanceLogger("CustomerCustomerMap", startQuery, endQuery, queryStr, rowCount, queryType);

                DataLog.ProcessLog(logPerformance);
			}
			catch { }
		}
		#endregion Log

		#region Deletes

		#region Delete from conditions

		/// <summary>
		/// Deletes by key without loading the row. Save also sends the delete to each other group
		/// listed for this table.
		/// </summary>
		public static void Delete(long idCustomerCustomerMap)
		{
			var obj = new CustomerCustomerMap();
			obj.IdCustomerCustomerMap = idCustomerCustomerMap; 
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// Uses the Save overload taking an esSqlAccessType, a different method from the
		/// parameterless override above.
		/// </summary>
		public static void Delete(long idCustomerCustomerMap, esSqlAccessType sqlAccessType)
		{
			var obj = new CustomerCustomerMap();
			obj.IdCustomerCustomerMap = idCustomerCustomerMap;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}

		#endregion Delete from conditions

		#endregion Deletes
	}
}
