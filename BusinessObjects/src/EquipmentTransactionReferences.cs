/*
 * Wraps one row of the EquipmentTransactionReferences table and extends its save so the same
 * change can be copied into other database groups. Save picks a connection, builds mirror entities
 * for each extra group returned by SessionData, records field-level change logs, saves the row
 * itself, then saves the mirrors. Those mirrors carry lookForOtherTablesToSave set to false, so
 * they do not fan out again. Clone copies columns that are not keys, LogChanges and AddChangeLog
 * build change records, and the parent property lazily loads the linked EquipmentTransaction and
 * feeds its key back through ApplyPreSaveKeys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Xml.Serialization;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'EquipmentTransactionReferences' table
	/// </summary>

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("EquipmentTransactionReferences")]
	public class EquipmentTransactionReferences : esEquipmentTransactionReferences
	{


        /// <summary>
        /// When true, Save copies the change to the other database groups and writes change and
        /// performance logs. Mirror copies set it to false, so their own Save is a plain base save
        /// and cannot recurse.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;


		public EquipmentTransactionReferences()
		{
            
		}


		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}


        public override esEntity CreateInstance()
        {
            return new EquipmentTransactionReferences();
        }

        /// <summary>
        /// Copies every column whose lowercased name does not start with "id" into a new T. For
        /// example, EquipmentTransactionDate is copied but IdClient, IdEquipmentTransaction and the
        /// primary key are not, so callers must set those themselves.
        /// </summary>
        public override T Clone<T>()
        {
            T clone = new T();

            foreach (string s in this.GetCurrentListOfColumns())
            {
                if (!s.ToLower().StartsWith("id"))
                {
                    object columnValue = GetColumn(s);
                    clone.SetColumn(s, columnValue);
                }
            }

            return clone;
        }

        /// <summary>
        /// Uses the same column rule as Clone&lt;T&gt;, but writes into an existing entity,
        /// overwriting its values while keeping the id columns it already has.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string s in this.GetCurrentListOfColumns())
            {
                if (!s.ToLower().StartsWith("id"))
                {
                    object columnValue = GetColumn(s);
                    entity.SetColumn(s, columnValue);
                }
            }
        }

        /// <summary>
        /// Saves the entity by either performing
        /// an add or an update.
        /// </summary>
        public override void Save()
        {
        
            // The connection name depends on the forced database group, so ForceDataBaseGroup must
            // be called before Save for the row to reach that group.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentTransactionReferences", "Save");

            
            bool wasNew = false;
            // Recorded before base.Save so the final loop still knows the row was an insert and
            // must pass the newly generated key to its mirrors.
            wasNew = (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added);

            List<EquipmentTransactionReferences> Entitys = new List<EquipmentTransactionReferences>();


            

            if(lookForOtherTablesToSave)
            {
                // Each returned number is another database group that should receive the same
                // change. An empty list leaves Entitys empty, and only this row is saved.
                List<int> savetoOtherIds = SessionData.IfCommonSavetoOtherGroupNumbers("EquipmentTransactionReferences",this.forceDatabaseGroup);

                if (savetoOtherIds.Count > 0)
                {
                    foreach (int id in savetoOtherIds)
                    {
                        
                        // For an update, the mirror is the target group's existing row, reloaded
                        // with this row's key, so only its non-id columns and the two foreign keys
                        // are overwritten.
                        if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                        {
                            // load it from other database and if not found then create it
                            EquipmentTransactionReferences e = new EquipmentTransactionReferences();
                            e.ForceDataBaseGroup(id);


                            // When the target group is 0, a failed load does not create a new row,
                            // and nothing is queued for that group.
                            if (!e.LoadByPrimaryKey(this.IdEquipmentTransactionReferences))
                            {
                                if (id == 0) continue;
                                // No matching row exists in the target group, so a copy is
                                // inserted there under the same key. Turning off auto-increment
                                // makes the explicit key value be written instead of a newly
                                // generated one.
                                e = this.Clone<EquipmentTransactionReferences>();
                                e.IdEquipmentTransactionReferences = this.IdEquipmentTransactionReferences;
                                e.Meta.Columns.FindByColumnName("IdEquipmentTransactionReferences").IsAutoIncrement = false;

                                e.ForceDataBaseGroup(id);
                                e.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                            }
                            e.lookForOtherTablesToSave = false;
                            // Copies the current values onto the loaded or new mirror. The two
                            // foreign keys are set separately because Clone skips names starting
                            // with "id".
                            this.Clone(e);
                            e.IdEquipmentTransaction = this.IdEquipmentTransaction;
                            e.IdClient = this.IdClient;

                            Entitys.Add(e);
                        }
                        else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                        {
                            // For an insert this row has no key yet; the mirror receives it in the
                            // loop after base.Save.
                            EquipmentTransactionReferences e = this.Clone<EquipmentTransactionReferences>();
                            e.IdEquipmentTransaction = this.IdEquipmentTransaction;
                            e.IdClient = this.IdClient;
                            e.ForceDataBaseGroup(id);
                            e.lookForOtherTablesToSave = false;

                            Entitys.Add(e);
                        }
                        else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Deleted)
                        {
                            // For a delete, a stub with the same key removes the row in the target group.
                            EquipmentTransactionReferences e = new EquipmentTransactionReferences();
                            e.IdEquipmentTransactionReferences = this.IdEquipmentTransactionReferences;
                            // AcceptChanges before MarkAsDeleted gives the stub the state of a
                            // loaded row, so saving it issues a delete by key.
                            e.AcceptChanges();
                            e.MarkAsDeleted();
                            e.ForceDataBaseGroup(id);
                            e.lookForOtherTablesToSave = false;

                            Entitys.Add(e);
                        }
                    }
                }
            }
            else
            {
                // Mirror copies take this path: they are saved directly, with no change log, no
                // performance log and no further fan-out.
                base.Save();
                return; 
            }

        
            DateTime startQuery = DateTime.UtcNow;


            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Change records are gathered before base.Save because LogChanges only acts while the
            // row is still Modified and its original values are available.
            LogChanges(changeLogsList);

            this.SetSearchText();


            // If this throws, nothing below runs: no change log is processed and no mirror is
            // saved.
            base.Save();
            
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }


            DateTime endQuery = DateTime.UtcNow;
            // The row count is fixed at 1 because a single entity was saved.
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);


            // Mirrors are saved only after this row. For an insert, this lets the key generated in
            // this row's own group be copied to each mirror with auto-increment disabled.
            foreach (EquipmentTransactionReferences e in Entitys)
            {
                if (wasNew)
                {
                    e.IdEquipmentTransactionReferences = this.IdEquipmentTransactionReferences;
                    e.Meta.Columns.FindByColumnName("IdEquipmentTransactionReferences").IsAutoIncrement = false;
                }
                e.Save();
            }
        }


        internal void SetSearchText()
        {
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added || this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                string searchableText = "";
            }
        }

		/// <summary>
		/// Maps each column name to its .NET type name by exact, case-sensitive match. Any other
		/// name, such as "idclient", gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch(columnName)
			{
				    			case "IdEquipmentTransactionReferences":  return "System.Int64";
				    			case "IdEquipmentTransaction":  return "System.Int64";
				    			case "EquipmentTransactionDate":  return "System.DateTime";
				    			case "EquipmentTransactionRefNumber":  return "System.String";
				    			case "IdClient":  return "System.Int64";
				    			case "EquipmentTransactionRefStatus":  return "System.Int32";
				  		    	default:
				return "";
			}
		}


        /// <summary>
        /// Only a Modified row is logged. For each of the five columns other than the primary key,
        /// in a fixed order, the original value is compared as a string with the current value read
        /// through str, and each difference adds one record. When either side is null the column is
        /// skipped, so setting a value to or from null produces no record.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                object originalColumnValue = null;
                string newColumnValue = null;

                string dataType = String.Empty;
                string dataTypeExtraInfo = String.Empty;

                originalColumnValue = this.GetOriginalColumnValue("IdEquipmentTransaction");
                newColumnValue = str.IdEquipmentTransaction;
                dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;

                // The text forms must differ. For example, original 5 and current "7" log "5" to
                // "7", while equal text logs nothing.
                if (originalColumnValue != null && newColumnValue != null && (Convert.ToString(originalColumnValue) != newColumnValue))
                {
                    string displayColumnName = null;
                    string originalValue = Convert.ToString(originalColumnValue);
                    string currentValue = Convert.ToString(newColumnValue);
                    string columnName = "IdEquipmentTransaction";
                    string overrideColumnName = "";

                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";

                    bool hiddenDataChange = false;

                    this.AddChangeLog(originalValue, currentValue, columnName,overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                originalColumnValue = this.GetOriginalColumnValue("EquipmentTransactionDate");
                newColumnValue = str.EquipmentTransactionDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = String.Empty;

                if (originalColumnValue != null && newColumnValue != null && (Convert.ToString(originalColumnValue) != newColumnValue))
                {
                    string displayColumnName = null;
                    string originalValue = Convert.ToString(originalColumnValue);
                    string currentValue = Convert.ToString(newColumnValue);
                    string columnName = "EquipmentTransactionDate";
                    string overrideColumnName = "";

            // Dates are compared as text above, but logged as tick counts, so the record holds the
            // exact DateTime values rather than a culture-formatted string.
            if (originalColumnValue is DateTime)
            {
                DateTime dateTime = (DateTime)originalColumnValue;
                originalValue = dateTime.Ticks.ToString();
                currentValue = this.EquipmentTransactionDate.Ticks.ToString();
            }

                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";

                    bool hiddenDataChange = false;

                    this.AddChangeLog(originalValue, currentValue, columnName,overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                originalColumnValue = this.GetOriginalColumnValue("EquipmentTransactionRefNumber");
                newColumnValue = str.EquipmentTransactionRefNumber;
                dataType = "System.String";
                dataTypeExtraInfo = String.Empty;

                if (originalColumnValue != null && newColumnValue != null && (Convert.ToString(originalColumnValue) != newColumnValue))
                {
                    string displayColumnName = null;
                    string originalValue = Convert.ToString(originalColumnValue);
                    string currentValue = Convert.ToString(newColumnValue);
                    string columnName = "EquipmentTransactionRefNumber";
                    string overrideColumnName = "";

                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";

                    bool hiddenDataChange = false;

                    this.AddChangeLog(originalValue, currentValue, columnName,overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                originalColumnValue = this.GetOriginalColumnValue("IdClient");
                newColumnValue = str.IdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;

                if (originalColumnValue != null && newColumnValue != null && (Convert.ToString(originalColumnValue) != newColumnValue))
                {
                    string displayColumnName = null;
                    string originalValue = Convert.ToString(originalColumnValue);
                    string currentValue = Convert.ToString(newColumnValue);
                    string columnName = "IdClient";
                    string overrideColumnName = "";

                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";

                    bool hiddenDataChange = false;

                    this.AddChangeLog(originalValue, currentValue, columnName,overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                originalColumnValue = this.GetOriginalColumnValue("EquipmentTransactionRefStatus");
                newColumnValue = str.EquipmentTransactionRefStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = String.Empty;

                if (originalColumnValue != null && newColumnValue != null && (Convert.ToString(originalColumnValue) != newColumnValue))
                {
                    string displayColumnName = null;
                    string originalValue = Convert.ToString(originalColumnValue);
                    string currentValue = Convert.ToString(newColumnValue);
                    string columnName = "EquipmentTransactionRefStatus";
                    string overrideColumnName = "";

                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";

                    bool hiddenDataChange = false;

                    this.AddChangeLog(originalValue, currentValue, columnName,overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
            }
        }

        /// <summary>
        /// Builds one DataChangeLogger for this row, keyed by its primary key and the table name,
        /// and appends it to the shared list. Nothing is written until the caller passes the list
        /// to DataLog.ProcessLog.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            DataChangeLogger log = new DataChangeLogger();

            log.Id = this.IdEquipmentTransactionReferences;

            log.DataSetname = "EquipmentTransactionReferences";
            log.FieldName = columnName;


            log.OldValue = orginalValue;
            log.NewValue = currentValue;
            log.DataType = dataType;

            log.DisplayFieldName = overrideColumnName;

            log.EnumName = enumName;
            log.LookupRefFormula = lookupRefFormula;
            log.LookupForeignKeyFormula = lookupForeignKeyFormula;
            log.DataTypeExtraInfo = extraInfo;

            log.HiddenDataChange = hiddenDataChange;

            changeLogsList.Add(log);
        }

        /// <summary>
        /// Writes a timing record only when performance logging is enabled, and turns a null or
        /// empty query text into an empty string. Any exception is swallowed, so a logging failure
        /// never fails the save that called it. The collection's Save also uses this, passing its
        /// own row count.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, String.Empty);

                    DatabasePerformanceLogger dbLogger = new DatabasePerformanceLogger("EquipmentTransactionReferences", startQuery, endQuery, queryStr, rowCount, queryType);
                    DataLog.ProcessLog(dbLogger);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Deletes by key without loading the row. A stub holding only the key is marked deleted
        /// and saved through the Save above, so the delete also reaches any other configured
        /// groups.
        /// </summary>
        public static void Delete(Int64 idEquipmentTransactionReferences)
        {
            EquipmentTransactionReferences entity = new EquipmentTransactionReferences();
            entity.IdEquipmentTransactionReferences = idEquipmentTransactionReferences;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Performs the same stub delete, but saves through the inherited Save overload that takes
        /// an access type rather than the parameterless override in this class.
        /// </summary>
        public static void Delete(Int64 idEquipmentTransactionReferences, esSqlAccessType sqlAccessType)
        {
            EquipmentTransactionReferences entity = new EquipmentTransactionReferences();
            entity.IdEquipmentTransactionReferences = idEquipmentTransactionReferences;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }



		#region Parent Data Requests
		[XmlIgnore]
		public EquipmentTransaction UpToEquipmentTransactionByIdEquipmentTransaction
		{
			// Lazily loads the parent EquipmentTransaction the first time it is read and caches
			// it. Returns null when lazy loading is disabled or IdEquipmentTransaction is null;
			// while the cache stays null, a later read tries again.
			get
			{
				if(base.es.IsLazyLoadDisabled) return null;

				if(this._UpToEquipmentTransactionByIdEquipmentTransaction == null)
				{
					if (IdEquipmentTransaction != null)
					{
						this._UpToEquipmentTransactionByIdEquipmentTransaction = new EquipmentTransaction();
                        // The connection is named from the forced group on both the entity and its
                        // query before loading, so the parent is read from the same group as this
                        // row.
                        this._UpToEquipmentTransactionByIdEquipmentTransaction.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentTransactionReferences", "CollLoad");
						// Registering the parent means ApplyPreSaveKeys copies its key into
						// IdEquipmentTransaction when this row is saved.
						this.SetPreSave("UpToEquipmentTransactionByIdEquipmentTransaction", this._UpToEquipmentTransactionByIdEquipmentTransaction);
						this._UpToEquipmentTransactionByIdEquipmentTransaction.Query.Where(this._UpToEquipmentTransactionByIdEquipmentTransaction.Query.IdEquipmentTransaction == this.IdEquipmentTransaction);
                        this._UpToEquipmentTransactionByIdEquipmentTransaction.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentTransactionReferences", "CollLoad");
						this._UpToEquipmentTransactionByIdEquipmentTransaction.Query.Load();
					}
				}

				return _UpToEquipmentTransactionByIdEquipmentTransaction;
			}

			set
			{
				// The previous parent is unregistered first, so only the newly assigned one, if
				// any, supplies the key at save time.
				this.RemovePreSave("UpToEquipmentTransactionByIdEquipmentTransaction");
				

				if(value == null)
				{
					// Clearing the parent also clears the foreign key.
					this.IdEquipmentTransaction = null;
					this._UpToEquipmentTransactionByIdEquipmentTransaction = null;
				}
				else
				{
					this.IdEquipmentTransaction = value.IdEquipmentTransaction;
					this._UpToEquipmentTransactionByIdEquipmentTransaction = value;
					this.SetPreSave("UpToEquipmentTransactionByIdEquipmentTransaction", this._UpToEquipmentTransactionByIdEquipmentTransaction);
				}
			}
		}
		#endregion

		
		/// <summary>
		/// Before a row that is not deleted is saved, the foreign key is refreshed from the cached
		/// parent. This keeps the link correct even if the parent's key was set after the parent
		/// was assigned.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted)
			{
				if (this._UpToEquipmentTransactionByIdEquipmentTransaction != null)
				{
					this.IdEquipmentTransaction = this._UpToEquipmentTransactionByIdEquipmentTransaction.IdEquipmentTransaction;
				}
			}
		}
	}
}
