/*
 * Keeps one CustomerCreditTransaction row in step across database groups. Save writes the row to
 * the connection SessionData picks for forceDatabaseGroup, then repeats the same insert, update or
 * delete in every other group SessionData lists for this table. The copies are built before
 * base.Save: Clone copies the columns whose names do not start with "id", and
 * lookForOtherTablesToSave=false stops each copy from making copies of its own. After base.Save,
 * new copies get this row's key and are saved one at a time. LogChanges and AddChangeLog turn
 * changed columns into DataChangeLogger entries, and LogDatabasePerformance records how long the
 * save took. The static Delete helpers build a row holding only the key and send it through Save.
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
	/// Encapsulates the 'CustomerCreditTransaction' table
	/// </summary>
	
	[Serializable]
	[XmlType("CustomerCreditTransaction")]
	[DebuggerDisplay("Data = {Debug}")]
	public class CustomerCreditTransaction : esCustomerCreditTransaction
	{
		/// <summary>
		/// Save sets this to false on every copy it builds, so saving that copy takes the plain
		/// base.Save path: no more copies, no change log and no performance log. It is true by
		/// default, so a row a caller creates copies itself to the other groups.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		#region Constructors
		public CustomerCreditTransaction()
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
		/// <summary>
		/// Returns this subclass, so a new instance asked of the entity has the Save override
		/// below.
		/// </summary>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new BusinessObjects.CustomerCreditTransaction();
		}

        /// <summary>
        /// Shallow copy
        /// </summary>
        public override T Clone<T>()
        {
            // Skips every column whose lower-cased name starts with "id": the key, IdClient,
            // IdConsignment, IdCustomerCreditBalance and IdPrice are not copied, while
            // CustomerCreditTransactionCreatedByIdUser is. The new instance has no database group
            // forced, so callers must set the group and, where needed, the key.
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
        /// Uses the same column filter as Clone&lt;T&gt;, but writes onto an entity that already
        /// exists. Its non-"id" columns are overwritten and its "id" columns keep their own values.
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

		/// <summary>
		/// Saves to the main database group, then saves copies to every other group that shares
		/// this table. The copies are built before base.Save, while RowState still shows Added,
		/// Modified or Deleted.
		/// </summary>
		public override void Save()
		{
            // The connection name depends on forceDatabaseGroup, so a copy whose group was set
            // with ForceDataBaseGroup saves to that group's database.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CustomerCreditTransaction", "Save");
			// Read now because the loop after base.Save needs to know whether this save was an
			// insert.
			bool isNewEntity = this.RowState == esDataRowState.Added;
			
			List<CustomerCreditTransaction> lsOtherGroupToSaveTo = new List<CustomerCreditTransaction>();
            
            if (lookForOtherTablesToSave)
			{
			    // Makes one pass for each other group. If the list is empty, lsOtherGroupToSaveTo
			    // stays empty and the save acts like a single-database save with logging.
			    foreach (int dataBaseGroupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("CustomerCreditTransaction", this.forceDatabaseGroup))
			    {
			        if (this.RowState == esDataRowState.Modified)
			        {
			            CustomerCreditTransaction cControl = new CustomerCreditTransaction();
			            cControl.ForceDataBaseGroup(dataBaseGroupNumber);
			            // For an update, the row is first looked up by key in the target group so
			            // that the copy there gets updated. If the row is missing in a group other
			            // than 0, a clone is inserted there instead, keeping the same key because
			            // auto-increment is turned off for the key column. In group 0 a missing
			            // row leaves the new, unloaded instance as it is.
			            if (!cControl.LoadByPrimaryKey(this.IdCustomerCreditTransaction) && dataBaseGroupNumber != 0)
			            {
                            cControl = this.Clone<CustomerCreditTransaction>();
			                cControl.IdCustomerCreditTransaction = this.IdCustomerCreditTransaction;
			                cControl.Meta.Columns.FindByColumnName("IdCustomerCreditTransaction").IsAutoIncrement = false;
			                // Clone<T> returns a new instance with no group, so the group is
			                // forced again here.
			                cControl.ForceDataBaseGroup(dataBaseGroupNumber);
			                cControl.RowState = esDataRowState.Added;
			            }

                        cControl.lookForOtherTablesToSave = false;

			            // Pushes this row's current non-"id" values onto the target, whether it
			            // was loaded or cloned. Key and other "id" columns keep what this branch
			            // set.
			            this.Clone(cControl);

			            lsOtherGroupToSaveTo.Add(cControl);
			        }
                    else if (this.RowState == esDataRowState.Added)
			        {
                        // The clone of an insert has no key yet. The key this row receives is
                        // copied onto it after base.Save below.
                        CustomerCreditTransaction cControl = this.Clone<CustomerCreditTransaction>();
			            cControl.ForceDataBaseGroup(dataBaseGroupNumber);
                        cControl.lookForOtherTablesToSave = false;

			            lsOtherGroupToSaveTo.Add(cControl);
			        }
			        else if (this.RowState == esDataRowState.Deleted)
			        {
			            // For a delete, each other group gets a key-only copy marked as deleted.
			            CustomerCreditTransaction cControl = new CustomerCreditTransaction();
			            cControl.ForceDataBaseGroup(dataBaseGroupNumber);
			            cControl.IdCustomerCreditTransaction = this.IdCustomerCreditTransaction;
			            // AcceptChanges makes the key-only row look already stored, so
			            // MarkAsDeleted then turns it into a delete of that key in the target
			            // group.
			            cControl.AcceptChanges();
			            cControl.MarkAsDeleted();
			            cControl.lookForOtherTablesToSave = false;

			            lsOtherGroupToSaveTo.Add(cControl);
			        }
			    }
			}
			else
			{
				// Copies built above take this path, and so does any row whose flag was cleared.
				base.Save();
				return;
			}

			// The timing covers change logging, base.Save and processing of the change log.
			DateTime start = DateTime.UtcNow;
	        List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Must run before base.Save, because LogChanges acts only while RowState is Modified
            // and compares against the original column values.
            LogChanges(changeLogsList);
			
			SetSearchText();

			base.Save();

	        // ProcessLog is called only when at least one column was logged as changed.
	        if (changeLogsList.Count > 0)
	            DataLog.ProcessLog(changeLogsList);

			DateTime end = DateTime.UtcNow;
	        // The save counts as one row, logged with the last query text the query object
	        // reports.
	        LogDatabasePerformance(start, end, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

			// Copies are saved only after this row has been saved, so an exception in base.Save
			// leaves every other group untouched. Copies are saved one after another, so a failure
			// part-way leaves the groups before it already written.
			foreach (CustomerCreditTransaction cClone in lsOtherGroupToSaveTo)
            {
                // For inserts only, each clone takes this row's key, read after base.Save, and
                // auto-increment is turned off so the other group stores the same key. For
                // example, if this row is saved with key 42, every copy is inserted with key 42.
                if (isNewEntity)
                {
                    cClone.IdCustomerCreditTransaction = this.IdCustomerCreditTransaction;
                    cClone.Meta.Columns.FindByColumnName("IdCustomerCreditTransaction").IsAutoIncrement = false;
                }

			    // lookForOtherTablesToSave is false on each copy, so this call goes straight to
			    // base.Save.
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
		/// Maps a column name to its .NET type name. Matching is exact and case-sensitive, and an
		/// unknown name gives an empty string. For example, "CustomerCreditTransactionGrandTotal"
		/// gives "System.Decimal".
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
                case "IdCustomerCreditTransaction":
                    return "System.Int64";
                case "IdClient":
                    return "System.Int64";
                case "IdConsignment":
                    return "System.Int64";
                case "IdCustomerCreditBalance":
                    return "System.Int64";
                case "CustomerCreditTransactionType":
                    return "System.Int32";
                case "CustomerCreditTransactionStatus":
                    return "System.Int32";
                case "CustomerCreditTransactionGrandTotal":
                    return "System.Decimal";
                case "CustomerCreditTransactionCreatedDate":
                    return "System.DateTime";
                case "IdPrice":
                    return "System.Int64";
                case "CustomerCreditTransactionCreatedByIdUser":
                    return "System.Int64";
                case "CustomerCreditTransactionNote":
                    return "System.String";
				default:
					return "";
			}
		}

		#endregion GetDataType

		#region Log
	   /// <summary>
	   /// Only updates are logged; inserts and deletes add nothing. For each non-key column, the
	   /// original value as a string is compared with the current value from the str accessor. An
	   /// entry is added only when both are non-null and the strings differ, so a change from or to
	   /// null adds no entry. The key column IdCustomerCreditTransaction is never checked.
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

            oOriginalColValue = this.GetOriginalColumnValue(CustomerCreditTransactionMetadata.ColumnNames.IdClient);
            sCurrentColvalue = this.str.IdClient;
            sDataType = CustomerCreditTransactionMetadata.ColumnDataTypes.IdClient;
            sDataTypeInfo = string.Empty;

            if ((oOriginalColValue != null && sCurrentColvalue != null && Convert.ToString(oOriginalColValue) != sCurrentColvalue))
            	AddChangeLog(Convert.ToString(oOriginalColValue), sCurrentColvalue,  CustomerCreditTransactionMetadata.ColumnNames.IdClient, "", sDataType, sDataTypeInfo, "", "", "", "", changeLogsList, false);

            #endregion IdClient

            #region IdConsignment

            oOriginalColValue = this.GetOriginalColumnValue(CustomerCreditTransactionMetadata.ColumnNames.IdConsignment);
            sCurrentColvalue = this.str.IdConsignment;
            sDataType = CustomerCreditTransactionMetadata.ColumnDataTypes.IdConsignment;
            sDataTypeInfo = string.Empty;

            if ((oOriginalColValue != null && sCurrentColvalue != null && Convert.ToString(oOriginalColValue) != sCurrentColvalue))
            	AddChangeLog(Convert.ToString(oOriginalColValue), sCurrentColvalue,  CustomerCreditTransactionMetadata.ColumnNames.IdConsignment, "", sDataType, sDataTypeInfo, "", "", "", "", changeLogsList, false);

            #endregion IdConsignment

            #region IdCustomerCreditBalance

            oOriginalColValue = this.GetOriginalColumnValue(CustomerCreditTransactionMetadata.ColumnNames.IdCustomerCreditBalance);
            sCurrentColvalue = this.str.IdCustomerCreditBalance;
            sDataType = CustomerCreditTransactionMetadata.ColumnDataTypes.IdCustomerCreditBalance;
            sDataTypeInfo = string.Empty;

            if ((oOriginalColValue != null && sCurrentColvalue != null && Convert.ToString(oOriginalColValue) != sCurrentColvalue))
            	AddChangeLog(Convert.ToString(oOriginalColValue), sCurrentColvalue,  CustomerCreditTransactionMetadata.ColumnNames.IdCustomerCreditBalance, "", sDataType, sDataTypeInfo, "", "", "", "", changeLogsList, false);

            #endregion IdCustomerCreditBalance

            #region CustomerCreditTransactionType

            oOriginalColValue = this.GetOriginalColumnValue(CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionType);
            sCurrentColvalue = this.str.CustomerCreditTransactionType;
            sDataType = CustomerCreditTransactionMetadata.ColumnDataTypes.CustomerCreditTransactionType;
            sDataTypeInfo = string.Empty;

            if ((oOriginalColValue != null && sCurrentColvalue != null && Convert.ToString(oOriginalColValue) != sCurrentColvalue))
            	AddChangeLog(Convert.ToString(oOriginalColValue), sCurrentColvalue,  CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionType, "", sDataType, sDataTypeInfo, "", "", "", "", changeLogsList, false);

            #endregion CustomerCreditTransactionType

            #region CustomerCreditTransactionStatus

            oOriginalColValue = this.GetOriginalColumnValue(CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionStatus);
            sCurrentColvalue = this.str.CustomerCreditTransactionStatus;
            sDataType = CustomerCreditTransactionMetadata.ColumnDataTypes.CustomerCreditTransactionStatus;
            sDataTypeInfo = string.Empty;

            if ((oOriginalColValue != null && sCurrentColvalue != null && Convert.ToString(oOriginalColValue) != sCurrentColvalue))
            	AddChangeLog(Convert.ToString(oOriginalColValue), sCurrentColvalue,  CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionStatus, "", sDataType, sDataTypeInfo, "", "", "", "", changeLogsList, false);

            #endregion CustomerCreditTransactionStatus

            #region CustomerCreditTransactionGrandTotal

            oOriginalColValue = this.GetOriginalColumnValue(CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionGrandTotal);
            sCurrentColvalue = this.str.CustomerCreditTransactionGrandTotal;
            sDataType = CustomerCreditTransactionMetadata.ColumnDataTypes.CustomerCreditTransactionGrandTotal;
            sDataTypeInfo = string.Empty;

            if ((oOriginalColValue != null && sCurrentColvalue != null && Convert.ToString(oOriginalColValue) != sCurrentColvalue))
            	AddChangeLog(Convert.ToString(oOriginalColValue), sCurrentColvalue,  CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionGrandTotal, "", sDataType, sDataTypeInfo, "", "", "", "", changeLogsList, false);

            #endregion CustomerCreditTransactionGrandTotal

            #region CustomerCreditTransactionCreatedDate

            oOriginalColValue = this.GetOriginalColumnValue(CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionCreatedDate);
            sCurrentColvalue = this.str.CustomerCreditTransactionCreatedDate;
            sDataType = CustomerCreditTransactionMetadata.ColumnDataTypes.CustomerCreditTransactionCreatedDate;
            sDataTypeInfo = string.Empty;

            if ((oOriginalColValue != null && sCurrentColvalue != null && Convert.ToString(oOriginalColValue) != sCurrentColvalue))
            {
            	var oDateTIme = Convert.ToString(oOriginalColValue);
            	// The check above still compares the plain string forms. If the original is a
            	// DateTime, both the old and new values are then logged as Int64 tick counts
            	// instead of formatted text.
            	if (oOriginalColValue is DateTime)
            	{
				    DateTime dt = (DateTime)oOriginalColValue;
            		oDateTIme = dt.Ticks.ToString();
            		sCurrentColvalue = this.CustomerCreditTransactionCreatedDate.Ticks.ToString();
            	}
            	AddChangeLog(oDateTIme, sCurrentColvalue,  CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionCreatedDate, "", sDataType, sDataTypeInfo, "", "", "", "", changeLogsList, false);
            }

            #endregion CustomerCreditTransactionCreatedDate

            #region IdPrice

            oOriginalColValue = this.GetOriginalColumnValue(CustomerCreditTransactionMetadata.ColumnNames.IdPrice);
            sCurrentColvalue = this.str.IdPrice;
            sDataType = CustomerCreditTransactionMetadata.ColumnDataTypes.IdPrice;
            sDataTypeInfo = string.Empty;

            if ((oOriginalColValue != null && sCurrentColvalue != null && Convert.ToString(oOriginalColValue) != sCurrentColvalue))
            	AddChangeLog(Convert.ToString(oOriginalColValue), sCurrentColvalue,  CustomerCreditTransactionMetadata.ColumnNames.IdPrice, "", sDataType, sDataTypeInfo, "", "", "", "", changeLogsList, false);

            #endregion IdPrice

            #region CustomerCreditTransactionCreatedByIdUser

            oOriginalColValue = this.GetOriginalColumnValue(CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionCreatedByIdUser);
            sCurrentColvalue = this.str.CustomerCreditTransactionCreatedByIdUser;
            sDataType = CustomerCreditTransactionMetadata.ColumnDataTypes.CustomerCreditTransactionCreatedByIdUser;
            sDataTypeInfo = string.Empty;

            if ((oOriginalColValue != null && sCurrentColvalue != null && Convert.ToString(oOriginalColValue) != sCurrentColvalue))
            	AddChangeLog(Convert.ToString(oOriginalColValue), sCurrentColvalue,  CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionCreatedByIdUser, "", sDataType, sDataTypeInfo, "", "", "", "", changeLogsList, false);

            #endregion CustomerCreditTransactionCreatedByIdUser

            #region CustomerCreditTransactionNote

            oOriginalColValue = this.GetOriginalColumnValue(CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionNote);
            sCurrentColvalue = this.str.CustomerCreditTransactionNote;
            sDataType = CustomerCreditTransactionMetadata.ColumnDataTypes.CustomerCreditTransactionNote;
            sDataTypeInfo = string.Empty;

            if ((oOriginalColValue != null && sCurrentColvalue != null && Convert.ToString(oOriginalColValue) != sCurrentColvalue))
            	AddChangeLog(Convert.ToString(oOriginalColValue), sCurrentColvalue,  CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionNote, "", sDataType, sDataTypeInfo, "", "", "", "", changeLogsList, false);

            #endregion CustomerCreditTransactionNote
		}

		/// <summary>
		/// Builds one DataChangeLogger entry tagged with this row's key and the table name, and
		/// appends it to the caller's list. Nothing is written until the caller passes the list to
		/// DataLog.ProcessLog.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
            var changeLog = new DataChangeLogger
            {
                Id = this.IdCustomerCreditTransaction,
                DataSetname = "CustomerCreditTransaction",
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
        /// Does nothing when DataLog's performance logging is turned off. The empty catch swallows
        /// any failure while logging, so it never reaches the code that is saving.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                var logPerformance = new DatabasePerformanceLogger("CustomerCreditTransaction", startQuery, endQuery, queryStr, rowCount, queryType);

                DataLog.ProcessLog(logPerformance);
			}
			catch { }
		}
		#endregion Log

		#region Deletes

		#region Delete from conditions

		/// <summary>
		/// Deletes by key without loading the row, using the same AcceptChanges-then-MarkAsDeleted
		/// order as Save. Save then also sends deletes of the same key to every other group listed
		/// for this table.
		/// </summary>
		public static void Delete(long idCustomerCreditTransaction)
		{
			var obj = new CustomerCreditTransaction();
			obj.IdCustomerCreditTransaction = idCustomerCreditTransaction; 
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// Calls the Save overload that takes an esSqlAccessType. That is a different method from
		/// the parameterless Save override in this class.
		/// </summary>
		public static void Delete(long idCustomerCreditTransaction, esSqlAccessType sqlAccessType)
		{
			var obj = new CustomerCreditTransaction();
			obj.IdCustomerCreditTransaction = idCustomerCreditTransaction;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}

		#endregion Delete from conditions

		#endregion Deletes
	}
}
