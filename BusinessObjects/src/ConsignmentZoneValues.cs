/*
 * Saves a ConsignmentZoneValues row to its own database group and mirrors inserts and updates into
 * each group that SessionData.IfCommonSavetoOtherGroupNumbers returns for this table. Save builds
 * the copies first, then writes this row with per-column change logging and a timing entry. It
 * then saves the copies with lookForOtherTablesToSave off so they do not mirror again, and new
 * rows hand their generated key to the copies. UpToConsignmentByIdConsignment lazily loads the
 * parent Consignment and registers it as a pre-save object, and ApplyPreSaveKeys copies that
 * parent's IdConsignment back onto this row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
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
	[XmlType("ConsignmentZoneValues")]
	public partial class ConsignmentZoneValues : esConsignmentZoneValues
	{
		#region internal properties 

		/// <summary>
		/// When true, Save mirrors this row into other database groups. Each copy built in Save has
		/// it set to false, so the copy's Save only calls base.Save.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		#endregion internal properties 

		#region public functions 

		public ConsignmentZoneValues() : base()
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
			return new ConsignmentZoneValues();
		}

		/// <summary>
		/// Returns a new T with each column whose lower-cased name starts with "id" left unset. For
		/// example, IdConsignment and IdZoneMaster are skipped, while FromIdZone and ToIdZone begin
		/// with "fromidzone" and "toidzone" and are copied.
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
        /// Copies the same non-"id" columns onto an existing entity and keeps that entity's own
        /// key; Save uses it to overwrite a row loaded from another group.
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
			// This row's connection is picked from the session for forceDatabaseGroup before any
			// copies are built.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentZoneValues", "Save");

			// Read before base.Save, because after the save the key of a new row has to be handed
			// to each copy.
			bool isNewEntity = this.RowState == esDataRowState.Added;
			List<ConsignmentZoneValues> tempEntityList = new List<ConsignmentZoneValues>();
			List<int> commonDBGroupsIDx = new List<int>();
			DateTime startChange, endChange;
			if (lookForOtherTablesToSave)
			{
				// Groups this table is mirrored to; an empty list means no copies, though this row
				// is still saved and logged.
				commonDBGroupsIDx = SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentZoneValues", forceDatabaseGroup);
				foreach (int group in commonDBGroupsIDx)
				{
					// An update loads the same key in the other group and overwrites it, or builds
					// a fresh insert with that key when the group has no such row.
					if (this.RowState == esDataRowState.Modified)
					{
						ConsignmentZoneValues tempModel = new ConsignmentZoneValues();
						tempModel.ForceDataBaseGroup(group);
						

						if (!tempModel.LoadByPrimaryKey(this.IdConsignmentZoneValues))
						{
							// For group 0, a missing row is not recreated; that group is skipped
							// for this save.
							if (group == 0)
							{
								continue;
							}
							// A rebuilt row receives this row's key by hand with auto-increment
							// off, so its insert keeps that key.
							tempModel = this.Clone<ConsignmentZoneValues>();
							tempModel.IdConsignmentZoneValues = this.IdConsignmentZoneValues;
							tempModel.Meta.Columns.FindByColumnName("IdConsignmentZoneValues").IsAutoIncrement = false;
							tempModel.ForceDataBaseGroup(group);
							
							// Marking it Added makes the copy's Save insert the row rather than
							// update a row that does not exist there.
							tempModel.RowState = esDataRowState.Added;							
						}
						tempModel.lookForOtherTablesToSave = false;
						// Puts this row's current non-id values onto the copy; for a loaded row
						// this is what makes it a pending update.
						this.Clone(tempModel);
						tempEntityList.Add(tempModel);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// An insert copy gets the non-id columns only; its primary key is filled
						// in after this row has been saved and has a key.
						ConsignmentZoneValues tempModel = this.Clone<ConsignmentZoneValues>();
						tempModel.ForceDataBaseGroup(group);
						tempModel.lookForOtherTablesToSave = false;
						tempEntityList.Add(tempModel);
					}
				}
			}
			else
			{
				// Copies built by an outer Save land here and are written with no logging.
				base.Save();
				return;
			}
			startChange = DateTime.UtcNow;


            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // LogChanges acts only while RowState is Modified, so it must run before base.Save.
            LogChanges(changeLogsList);

			this.SetSearchText();

            // Change entries go to DataLog only after the save returns, and only when at least one
            // column changed.
            base.Save();
            {
                if (changeLogsList.Count > 0)
                {
                    DataLog.ProcessLog(changeLogsList);
                }
            }
            endChange = DateTime.UtcNow;
            // One row is counted; the copies saved after this point are not part of the timing.
            LogDatabasePerformance(startChange, endChange, QueryTypes.Save, 1, this.Query.es.LastQuery);

            foreach (var tempModel in tempEntityList)
			{
				// For an insert, each copy takes the new key with auto-increment off. For example,
				// a row saved here as key 42 is inserted as 42 in each mirrored group.
				if (isNewEntity)
				{
					tempModel.IdConsignmentZoneValues = this.IdConsignmentZoneValues;
					tempModel.Meta.Columns.FindByColumnName("IdConsignmentZoneValues").IsAutoIncrement = false;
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
                 /// Maps a column name to its CLR type name. The match is exact and case-sensitive;
                 /// an unknown name returns an empty string.
                 /// </summary>
                 public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdConsignmentZoneValues":
                    return "System.Int64";
                case "IdConsignment":
                    return "System.Int64";
                case "IdZoneMaster":
                    return "System.Int64";
                case "FromIdZone":
                    return "System.Int64";
                case "ToIdZone":
                    return "System.Int64";
                case "ConsignmentZoneValueCreated":
                    return "System.DateTime";
                case "ConsignmentZoneValueStatus":
                    return "System.Int32";
                default :
                    return "";
            }
        }     
        // Summary: 
        //     Logs any changes made to data saved in DB 
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // For a modified row, adds one entry per column whose original value, converted to
            // text, differs from its current text form. The primary key is not compared, and a
            // column null before or after is skipped. Example: ConsignmentZoneValueStatus loaded
            // as 1 and set to 2 gives "1" != "2", so an entry with type System.Int32 is added.
            if (this.RowState == esDataRowState.Modified)
            {
                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeAdditionInfo = string.Empty;

                orginalValue = GetOriginalColumnValue(ConsignmentZoneValuesMetadata.ColumnNames.IdConsignment);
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
                    string _columnName = ConsignmentZoneValuesMetadata.ColumnNames.IdConsignment;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName,
                        dataType, dataTypeAdditionInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(ConsignmentZoneValuesMetadata.ColumnNames.IdZoneMaster);
                currentValue = str.IdZoneMaster;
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
                    string _columnName = ConsignmentZoneValuesMetadata.ColumnNames.IdZoneMaster;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName,
                        dataType, dataTypeAdditionInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(ConsignmentZoneValuesMetadata.ColumnNames.FromIdZone);
                currentValue = str.FromIdZone;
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
                    string _columnName = ConsignmentZoneValuesMetadata.ColumnNames.FromIdZone;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName,
                        dataType, dataTypeAdditionInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(ConsignmentZoneValuesMetadata.ColumnNames.ToIdZone);
                currentValue = str.ToIdZone;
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
                    string _columnName = ConsignmentZoneValuesMetadata.ColumnNames.ToIdZone;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName,
                        dataType, dataTypeAdditionInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(ConsignmentZoneValuesMetadata.ColumnNames.ConsignmentZoneValueCreated);
                currentValue = str.ConsignmentZoneValueCreated;
                dataType = "System.DateTime";
                dataTypeAdditionInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string _orginalValue = Convert.ToString(orginalValue);
                    // When the original is a DateTime, both old and new values are logged as tick
                    // counts instead of formatted text.
                    if (orginalValue is DateTime)
                    {
                        DateTime _parsedDate = (DateTime)orginalValue;
                        _orginalValue =  _parsedDate.Ticks.ToString();
                        currentValue = ConsignmentZoneValueCreated.Ticks.ToString();
                    }
                    bool _hiddenDataChange = false;

                    string _enumName = "";
                    string _lookupRefFormula = "";
                    string _lookupForeignKeyFormula = "";
                    string _extraInfo = "";
                    string _columnName = ConsignmentZoneValuesMetadata.ColumnNames.ConsignmentZoneValueCreated;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName,
                        dataType, dataTypeAdditionInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }
                orginalValue = GetOriginalColumnValue(ConsignmentZoneValuesMetadata.ColumnNames.ConsignmentZoneValueStatus);
                currentValue = str.ConsignmentZoneValueStatus;
                dataType = "System.Int32";
                dataTypeAdditionInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string _orginalValue = Convert.ToString(orginalValue);
                    bool _hiddenDataChange = false;

                    string _enumName = "";
                    string _lookupRefFormula = "";
                    string _lookupForeignKeyFormula = "";
                    string _extraInfo = "";
                    string _columnName = ConsignmentZoneValuesMetadata.ColumnNames.ConsignmentZoneValueStatus;
                    string _overrideColumnName = "";

                    AddChangeLog(_orginalValue, currentValue, _columnName, _overrideColumnName,
                        dataType, dataTypeAdditionInfo, _enumName, _lookupRefFormula, _lookupForeignKeyFormula, _extraInfo, changeLogsList, _hiddenDataChange);
                }
            }
        }
        /// <summary>
        /// Builds one DataChangeLogger per changed column, tagged with this row's key and the
        /// dataset name ConsignmentZoneValues; the display, enum and lookup fields come in empty.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName,
                                        string dataType, string dataTypeExtraInfo, string enumName,
                                        string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdConsignmentZoneValues,
                DataSetname = "ConsignmentZoneValues",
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
            // Exceptions from performance logging are discarded so they cannot fail the save being
            // timed.
            try 
            {
                // Nothing is built or sent when the performance logger is switched off.
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) { return; }
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("ConsignmentZoneValues", startQuery, endQuery,queryStr, rowCount, queryType));
            }
            catch {}
        }


       // Summary: 
        //     Deletes the object from the database. 
        // Parameters:
        //   global::System.Int64 idConsignmentZoneValues : Primary Key for this table
        // Remarks:
        //    Calls the Save() method at the end of preparation
        public static void Delete(global::System.Int64 idConsignmentZoneValues)
        {

            // Makes a row holding only the key and accepts it, so MarkAsDeleted sees an existing
            // row. Save then deletes it, here only in this row's group, since Save mirrors just
            // Modified and Added rows.
            ConsignmentZoneValues entity = new ConsignmentZoneValues();
            entity.IdConsignmentZoneValues = idConsignmentZoneValues;
            entity.AcceptChanges();

            entity.MarkAsDeleted();

            entity.Save();
        }
        // Summary: 
        //     Deletes the object from the database. 
        // Parameters:
        //   global::System.Int64 idConsignmentZoneValues : Primary Key for this table
        //   esSqlAccessType sqlAccessType : This argument determines how the delete is executed
        //           esSqlAccessType.DynamicSQL
        //           esSqlAccessType.StoredProcedure
        // Remarks:
        //    Calls the Save() method at the end of preparation
        public static void Delete(global::System.Int64 idConsignmentZoneValues, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            // Same key-only delete, routed through the framework's Save overload that takes the
            // SQL access type.
            ConsignmentZoneValues entity = new ConsignmentZoneValues();
            entity.IdConsignmentZoneValues = idConsignmentZoneValues;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }

        #region XML Construct "UpToConsignment"
		[XmlIgnore]
		public Consignment UpToConsignmentByIdConsignment
		{
            get
            {
				// Returns null without any query when lazy loading is disabled for this entity.
				if (es.IsLazyLoadDisabled) { return null; }

				// The parent is loaded at most once and cached in the backing field. With no
				// IdConsignment nothing is loaded and null is returned, so a later get tries
				// again.
				if (_UpToConsignmentByIdConsignment == null)
				{
					if (this.IdConsignment.HasValue)
					{
						_UpToConsignmentByIdConsignment = new Consignment();
						_UpToConsignmentByIdConsignment.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentZoneValues", "CollLoad");
						// Registering the parent as a pre-save object is what lets
						// ApplyPreSaveKeys copy its key back onto this row.
						this.SetPreSave("UpToConsignmentByIdConsignment", _UpToConsignmentByIdConsignment);
						_UpToConsignmentByIdConsignment.Query.Where(_UpToConsignmentByIdConsignment.Query.IdConsignment == this.IdConsignment);
						// The query's own connection is pointed at the same group-specific
						// connection before loading.
						_UpToConsignmentByIdConsignment.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentZoneValues", "CollLoad");
						_UpToConsignmentByIdConsignment.Query.Load();
					}
				}

				return _UpToConsignmentByIdConsignment;
			}
			
			set
			{
                // Any earlier pre-save registration is dropped first. Assigning null clears both
                // the foreign key and the cache, while assigning a parent takes its IdConsignment
                // and registers it again.
                this.RemovePreSave("UpToConsignmentByIdConsignment");
                if (value == null)
				{
					this.IdConsignment = null;
					this._UpToConsignmentByIdConsignment = null;
				}
				else
				{
					this.IdConsignment = value.IdConsignment;
					this._UpToConsignmentByIdConsignment = value;
					this.SetPreSave("UpToConsignmentByIdConsignment", _UpToConsignmentByIdConsignment);
				}
			}
		}
		#endregion

		protected override void ApplyPreSaveKeys() 
		{
			// Deleted rows keep their stored key. Otherwise a cached parent's IdConsignment
			// overwrites this row's value, for example once a newly inserted parent has received
			// its key.
			if (!this.es.IsDeleted && this._UpToConsignmentByIdConsignment != null)
			{
				this.IdConsignment = this._UpToConsignmentByIdConsignment.IdConsignment;
			}
		}

	}

}
