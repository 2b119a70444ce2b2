/*
 * Defines the EntitySpaces entity for one consignment image row. Beyond the generated base class,
 * it saves a copy of each insert or update into the database groups that SessionData lists, and
 * records audit entries for changed columns. Save is the hub: it finds the target groups, builds a
 * copy per group with Clone, gathers changes through LogChanges and AddChangeLog, saves this row,
 * times the work with LogDatabasePerformance, and then saves the copies with
 * lookForOtherTablesToSave cleared so they do not fan out again. The parent Consignment and the
 * two child collections load lazily and are registered for pre-save or post-save, so
 * ApplyPreSaveKeys and ApplyPostSaveKeys can pass keys along during a hierarchical save.
 */
namespace BusinessObjects
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SqlClient;
	using System.Diagnostics;
	using System.Xml.Serialization;

	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;
	using DataAccess;

	/// <summary>
	/// Serializable and given an XmlType name so the entity can be written out; the relation
	/// properties below carry XmlIgnore and stay out of XML output.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("ConsignmentImage")]
	public class ConsignmentImage : esConsignmentImage
	{
		/// <summary>
		/// Cache for the ConsignmentPod rows linked to this image; it is null until the
		/// ConsignmentPodCollectionByIdConsignmentImage getter first runs, and null again after
		/// that property is set to null.
		/// </summary>
		ConsignmentPodCollection _ConsignmentPodCollectionByIdConsignmentImage;
		/// <summary>
		/// Cache for the linked ExportImage rows, with the same lifetime as the ConsignmentPod
		/// cache above.
		/// </summary>
		ExportImageCollection _ExportImageCollectionByIdConsignmentImage;

		/// <summary>
		/// RootHidden makes the debugger show the base class's debug entries directly instead of
		/// nesting them under a Debug node.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get{return base.Debug;}
		}
		/// <summary>
		/// When true, Save looks up other database groups and saves a copy of this row into each
		/// one. Save sets it to false on those copies, so saving a copy runs only a plain base
		/// save: no further copies and no change logging.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		
		
		public ConsignmentImage()
		{
		}
		
		/// <summary>
		/// Gives the framework a new blank entity of this concrete type.
		/// </summary>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new ConsignmentImage();
		}

        /// <summary>
        /// Builds a new T and copies every column except those whose name, lowercased, begins with
        /// id. For example, IdUser, IdDevice and the key IdConsignmentImage stay unset, while
        /// ConsignmentImageIdImportRule is copied because its name begins with Consignment. Save
        /// uses this to start the copy of a new row for another group, then sets the key itself.
        /// </summary>
        public override T Clone<T>()
        {
            T clone = Activator.CreateInstance<T>();
            var listofFields = GetCurrentListOfColumns();
            foreach (var list in listofFields)
            {
                // This prefix test skips the foreign keys IdConsignment and IdFileLocation as well
                // as the primary key, so a clone carries none of them unless the caller sets them.
                if (!(list.ToLower().StartsWith("id")))
                {
                    object obj = GetColumn(list);
                    clone.SetColumn(list, obj);
                }
            }
            return clone;
        }
        /// <summary>
        /// Uses the same column rule as Clone&lt;T&gt; but writes into an entity the caller already
        /// holds. Save uses it to overwrite a row loaded from another group with this row's values,
        /// while that row's id columns keep their loaded values.
        /// </summary>
        public void Clone(esEntity entity)
        {
            var listofFields = GetCurrentListOfColumns();
            foreach (var list in listofFields)
            {
                if (!(list.ToLower().StartsWith("id")))
                {
                    object obj = GetColumn(list);
                    entity.SetColumn(list, obj);
                }
            }
        }
        #region esSave
        public override void Save()
        {
            // The connection name comes from SessionData for this table and the Save operation,
            // with this entity's forceDatabaseGroup as input; each copy built below resolves its
            // own connection when its own Save reaches this line.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentImage", "Save");
            // Captured before base.Save because the loop at the end needs to know whether this row
            // was an insert, and after saving the row no longer reads as Added.
            bool isEntityAdded = (RowState == esDataRowState.Added);
            // Holds one copy of this row per other database group. The copies are saved only after
            // this row, so that an inserted row's newly assigned key can be given to them first.
            var DataAccessPartialClassSaveList = new List<ConsignmentImage>();
            if (this.lookForOtherTablesToSave)
            {
                // The group numbers into which this table's rows are also saved. An empty list
                // means no copies, and the method falls through to a single logged save of this
                // row.
                List<int> dataaccessGroupList = SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentImage", this.forceDatabaseGroup);
                foreach (int groupnumber in dataaccessGroupList)
                {
                    // An update must change the matching row in each group, so the row with the
                    // same key is looked up there first.
                    if (RowState == esDataRowState.Modified)
                    {
                        ConsignmentImage obj = new ConsignmentImage();
                        obj.ForceDataBaseGroup(groupnumber);
                        // LoadByPrimaryKey returns false when that group holds no row with this
                        // key.
                        if (obj.LoadByPrimaryKey((this.IdConsignmentImage)) == false)
                        {
                            // Outside group 0, a missing row is created instead: a clone that gets
                            // this key, has the key column's auto-increment turned off so the
                            // given key is written, is forced to the group and is marked Added so
                            // its save inserts. In group 0, the entity from the failed lookup is
                            // kept as it is.
                            if (groupnumber != 0)
                            {
                                // Clone with Shallow Copy
                                obj = this.Clone<ConsignmentImage>();
                                obj.IdConsignmentImage = this.IdConsignmentImage;
                                obj.Meta.Columns.FindByColumnName("IdConsignmentImage").IsAutoIncrement = false;
                                obj.ForceDataBaseGroup(groupnumber);
                                obj.RowState = esDataRowState.Added;
                            }
                        }

                        // The copy must not fan out again when saved. this.Clone then overwrites
                        // its non-id columns with this row's current values, so a row loaded from
                        // another group ends up matching this one.
                        obj.lookForOtherTablesToSave = false;
                        this.Clone(obj);
                        DataAccessPartialClassSaveList.Add(obj);
                    }
                    else if (RowState == esDataRowState.Added)
                    {
                        // Clone with Shallow Copy
                        var obj = this.Clone<ConsignmentImage>();
                        // For an insert, the copy is a clone without ids, sent to the group; its
                        // key is filled in only after this row is saved and the database has
                        // assigned one.
                        obj.ForceDataBaseGroup(groupnumber);
                        obj.lookForOtherTablesToSave = false;
                        DataAccessPartialClassSaveList.Add(obj);
                    }
                }
            }
            else
            {
                // Path taken by copies that another Save built: a plain base save with no change
                // log, no performance entry and no further copies.
                base.Save();
                return;
            }
            // Start of the timed span, which runs through change gathering, the save itself and
            // log processing up to the end time below.
            DateTime startSaveDate = DateTime.UtcNow;
            var changeLogsList = new List<LoggingBase>();
            // Changes are gathered before base.Save because LogChanges acts only while RowState is
            // Modified, which is no longer true once the save completes.
            this.LogChanges(changeLogsList);
            SetSearchText();
            base.Save();
            // Entries go out only after base.Save returns, so a save that throws leaves no
            // entries. Inserts and deletes never produce any, because LogChanges ignores those row
            // states.
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            DateTime endSaveDate = DateTime.UtcNow;
            // Records a single-row Save entry with the last query text of this entity's query
            // object; any error inside that logging is swallowed.
            LogDatabasePerformance(startSaveDate, endSaveDate, QueryTypes.Save, 1, this.Query.es.LastQuery);
            // Copies are saved one after another, after this row; each runs this Save again with
            // lookForOtherTablesToSave false.
            foreach (var newentity in DataAccessPartialClassSaveList)
            {
                // For an insert, the key just assigned to this row, say 5012, is written into each
                // copy, and auto-increment is turned off for that column. Every group's row is
                // therefore inserted with key 5012 as well.
                if (isEntityAdded)
                {
                    newentity.IdConsignmentImage = this.IdConsignmentImage;
                    newentity.Meta.Columns.FindByColumnName("IdConsignmentImage").IsAutoIncrement = false;
                }
                newentity.Save();
            }
        }
        #endregion
        #region LogChanges
        internal void SetSearchText()
        {
            if (RowState == esDataRowState.Added || RowState == esDataRowState.Modified)
            {
            }
        }

        /// <summary>
        /// Maps a column name to the name of its CLR type, for example IdUser to System.Int64 and
        /// ConsignmentImagePickupRelated to System.Boolean. The names match the dataType values
        /// LogChanges writes. Any unlisted name, including null, returns an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case ConsignmentImageMetadata.ColumnNames.IdConsignmentImage: return "System.Int64";
                case ConsignmentImageMetadata.ColumnNames.IdConsignment: return "System.Int64";
                case ConsignmentImageMetadata.ColumnNames.ConsignmentImageCreatedDate: return "System.DateTime";
                case ConsignmentImageMetadata.ColumnNames.ConsignmentImageCreatedBy: return "System.String";
                case ConsignmentImageMetadata.ColumnNames.IdUser: return "System.Int64";
                case ConsignmentImageMetadata.ColumnNames.ConsignmentImageStatus: return "System.String";
                case ConsignmentImageMetadata.ColumnNames.ConsignmentImageLat: return "System.String";
                case ConsignmentImageMetadata.ColumnNames.ConsignmentImageLong: return "System.String";
                case ConsignmentImageMetadata.ColumnNames.ConsignmentImageAddVia: return "System.String";
                case ConsignmentImageMetadata.ColumnNames.ConsignmentImageType: return "System.String";
                case ConsignmentImageMetadata.ColumnNames.IdFileLocation: return "System.Int64";
                case ConsignmentImageMetadata.ColumnNames.ConsignmentImageReplicateStatus: return "System.Int32";
                case ConsignmentImageMetadata.ColumnNames.ConsignmentImagePickupRelated: return "System.Boolean";
                case ConsignmentImageMetadata.ColumnNames.ConsignmentImageLatLongReadTime: return "System.DateTime";
                case ConsignmentImageMetadata.ColumnNames.IdDevice: return "System.Int64";
                case ConsignmentImageMetadata.ColumnNames.ConsignmentUniqueDeviceKey: return "System.String";
                case ConsignmentImageMetadata.ColumnNames.ConsignmentImageCreatedDateIdTimeZone: return "System.Int64";
                case ConsignmentImageMetadata.ColumnNames.ConsignmentImageInternalImport: return "System.Boolean";
                case ConsignmentImageMetadata.ColumnNames.ConsignmentImageIdImportRule: return "System.Int64";
                case ConsignmentImageMetadata.ColumnNames.ConsignmentImageApiImportTag: return "System.String";
                case ConsignmentImageMetadata.ColumnNames.ConsignmentImageAgentIdClient: return "System.Int64";
                default: return "";
            }
        }

        /// <summary>
        /// For an update, compares each column's original value with its current one and adds one
        /// entry per differing column; other row states add nothing. Both sides are compared as
        /// text: the original through Convert.ToString, the current through the str accessor. If
        /// either side is null, no entry is made, so a change to or from null is not recorded.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (RowState == esDataRowState.Modified)
            {
                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;
                // Every column below follows this pattern: read the original, read the current
                // text, set the type name, and add an entry only when both are non-null and
                // differ. For example, IdConsignment going from 17 to 23 gives an entry with old
                // 17, new 23 and type System.Int64.
                orginalValue = this.GetOriginalColumnValue(ConsignmentImageMetadata.ColumnNames.IdConsignment);
                currentValue = str.IdConsignment;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    // dataTypeExtraInfo goes in as the tenth argument, extraInfo, which
                    // AddChangeLog writes to the entry's DataTypeExtraInfo; the sixth argument
                    // receives String.Empty.
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, ConsignmentImageMetadata.ColumnNames.IdConsignment, string.Empty,
                                 dataType, String.Empty, string.Empty, string.Empty, string.Empty, dataTypeExtraInfo, changeLogsList, false);
                }
                orginalValue = this.GetOriginalColumnValue(ConsignmentImageMetadata.ColumnNames.ConsignmentImageCreatedDate);
                currentValue = str.ConsignmentImageCreatedDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string origVal = Convert.ToString(orginalValue);
                    // A DateTime difference is detected by the text comparison but logged as tick
                    // counts on both sides, so the entry holds exact values rather than formatted
                    // dates.
                    if (orginalValue is DateTime)
                    {
                        origVal = ((DateTime)orginalValue).Ticks.ToString();
                        currentValue = this.ConsignmentImageCreatedDate.Ticks.ToString();
                    }
                    AddChangeLog(origVal, currentValue, ConsignmentImageMetadata.ColumnNames.ConsignmentImageCreatedDate, string.Empty,
                                 dataType, String.Empty, string.Empty, string.Empty, string.Empty, dataTypeExtraInfo, changeLogsList, false);
                }
                orginalValue = this.GetOriginalColumnValue(ConsignmentImageMetadata.ColumnNames.ConsignmentImageCreatedBy);
                currentValue = str.ConsignmentImageCreatedBy;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, ConsignmentImageMetadata.ColumnNames.ConsignmentImageCreatedBy, string.Empty,
                                 dataType, String.Empty, string.Empty, string.Empty, string.Empty, dataTypeExtraInfo, changeLogsList, false);
                }
                orginalValue = this.GetOriginalColumnValue(ConsignmentImageMetadata.ColumnNames.IdUser);
                currentValue = str.IdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, ConsignmentImageMetadata.ColumnNames.IdUser, string.Empty,
                                 dataType, String.Empty, string.Empty, string.Empty, string.Empty, dataTypeExtraInfo, changeLogsList, false);
                }
                orginalValue = this.GetOriginalColumnValue(ConsignmentImageMetadata.ColumnNames.ConsignmentImageStatus);
                currentValue = str.ConsignmentImageStatus;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, ConsignmentImageMetadata.ColumnNames.ConsignmentImageStatus, string.Empty,
                                 dataType, String.Empty, string.Empty, string.Empty, string.Empty, dataTypeExtraInfo, changeLogsList, false);
                }
                orginalValue = this.GetOriginalColumnValue(ConsignmentImageMetadata.ColumnNames.ConsignmentImageLat);
                currentValue = str.ConsignmentImageLat;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, ConsignmentImageMetadata.ColumnNames.ConsignmentImageLat, string.Empty,
                                 dataType, String.Empty, string.Empty, string.Empty, string.Empty, dataTypeExtraInfo, changeLogsList, false);
                }
                orginalValue = this.GetOriginalColumnValue(ConsignmentImageMetadata.ColumnNames.ConsignmentImageLong);
                currentValue = str.ConsignmentImageLong;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, ConsignmentImageMetadata.ColumnNames.ConsignmentImageLong, string.Empty,
                                 dataType, String.Empty, string.Empty, string.Empty, string.Empty, dataTypeExtraInfo, changeLogsList, false);
                }
                orginalValue = this.GetOriginalColumnValue(ConsignmentImageMetadata.ColumnNames.ConsignmentImageAddVia);
                currentValue = str.ConsignmentImageAddVia;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, ConsignmentImageMetadata.ColumnNames.ConsignmentImageAddVia, string.Empty,
                                 dataType, String.Empty, string.Empty, string.Empty, string.Empty, dataTypeExtraInfo, changeLogsList, false);
                }
                orginalValue = this.GetOriginalColumnValue(ConsignmentImageMetadata.ColumnNames.ConsignmentImageType);
                currentValue = str.ConsignmentImageType;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, ConsignmentImageMetadata.ColumnNames.ConsignmentImageType, string.Empty,
                                 dataType, String.Empty, string.Empty, string.Empty, string.Empty, dataTypeExtraInfo, changeLogsList, false);
                }
                orginalValue = this.GetOriginalColumnValue(ConsignmentImageMetadata.ColumnNames.IdFileLocation);
                currentValue = str.IdFileLocation;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, ConsignmentImageMetadata.ColumnNames.IdFileLocation, string.Empty,
                                 dataType, String.Empty, string.Empty, string.Empty, string.Empty, dataTypeExtraInfo, changeLogsList, false);
                }
                // ConsignmentImageReplicateStatus is the one Int32 column, and its entry carries
                // System.Int32 as the type name.
                orginalValue = this.GetOriginalColumnValue(ConsignmentImageMetadata.ColumnNames.ConsignmentImageReplicateStatus);
                currentValue = str.ConsignmentImageReplicateStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, ConsignmentImageMetadata.ColumnNames.ConsignmentImageReplicateStatus, string.Empty,
                                 dataType, String.Empty, string.Empty, string.Empty, string.Empty, dataTypeExtraInfo, changeLogsList, false);
                }
                orginalValue = this.GetOriginalColumnValue(ConsignmentImageMetadata.ColumnNames.ConsignmentImagePickupRelated);
                currentValue = str.ConsignmentImagePickupRelated;
                dataType = "System.Boolean";
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, ConsignmentImageMetadata.ColumnNames.ConsignmentImagePickupRelated, string.Empty,
                                 dataType, String.Empty, string.Empty, string.Empty, string.Empty, dataTypeExtraInfo, changeLogsList, false);
                }
                // ConsignmentImageLatLongReadTime is nullable, so its current tick value below is
                // read through HasValue: no value logs 0, otherwise its tick count.
                orginalValue = this.GetOriginalColumnValue(ConsignmentImageMetadata.ColumnNames.ConsignmentImageLatLongReadTime);
                currentValue = str.ConsignmentImageLatLongReadTime;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string origVal = Convert.ToString(orginalValue);
                    if (orginalValue is DateTime)
                    {
                        origVal = ((DateTime)orginalValue).Ticks.ToString();
                        currentValue = !this.ConsignmentImageLatLongReadTime.HasValue ? "0" : this.ConsignmentImageLatLongReadTime.Value.Ticks.ToString();
                    }
                    AddChangeLog(origVal, currentValue, ConsignmentImageMetadata.ColumnNames.ConsignmentImageLatLongReadTime, string.Empty,
                                 dataType, String.Empty, string.Empty, string.Empty, string.Empty, dataTypeExtraInfo, changeLogsList, false);
                }
                orginalValue = this.GetOriginalColumnValue(ConsignmentImageMetadata.ColumnNames.IdDevice);
                currentValue = str.IdDevice;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, ConsignmentImageMetadata.ColumnNames.IdDevice, string.Empty,
                                 dataType, String.Empty, string.Empty, string.Empty, string.Empty, dataTypeExtraInfo, changeLogsList, false);
                }
                orginalValue = this.GetOriginalColumnValue(ConsignmentImageMetadata.ColumnNames.ConsignmentUniqueDeviceKey);
                currentValue = str.ConsignmentUniqueDeviceKey;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, ConsignmentImageMetadata.ColumnNames.ConsignmentUniqueDeviceKey, string.Empty,
                                 dataType, String.Empty, string.Empty, string.Empty, string.Empty, dataTypeExtraInfo, changeLogsList, false);
                }
                orginalValue = this.GetOriginalColumnValue(ConsignmentImageMetadata.ColumnNames.ConsignmentImageCreatedDateIdTimeZone);
                currentValue = str.ConsignmentImageCreatedDateIdTimeZone;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, ConsignmentImageMetadata.ColumnNames.ConsignmentImageCreatedDateIdTimeZone, string.Empty,
                                 dataType, String.Empty, string.Empty, string.Empty, string.Empty, dataTypeExtraInfo, changeLogsList, false);
                }
                orginalValue = this.GetOriginalColumnValue(ConsignmentImageMetadata.ColumnNames.ConsignmentImageInternalImport);
                currentValue = str.ConsignmentImageInternalImport;
                dataType = "System.Boolean";
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, ConsignmentImageMetadata.ColumnNames.ConsignmentImageInternalImport, string.Empty,
                                 dataType, String.Empty, string.Empty, string.Empty, string.Empty, dataTypeExtraInfo, changeLogsList, false);
                }
                orginalValue = this.GetOriginalColumnValue(ConsignmentImageMetadata.ColumnNames.ConsignmentImageIdImportRule);
                currentValue = str.ConsignmentImageIdImportRule;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, ConsignmentImageMetadata.ColumnNames.ConsignmentImageIdImportRule, string.Empty,
                                 dataType, String.Empty, string.Empty, string.Empty, string.Empty, dataTypeExtraInfo, changeLogsList, false);
                }
                orginalValue = this.GetOriginalColumnValue(ConsignmentImageMetadata.ColumnNames.ConsignmentImageApiImportTag);
                currentValue = str.ConsignmentImageApiImportTag;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, ConsignmentImageMetadata.ColumnNames.ConsignmentImageApiImportTag, string.Empty,
                                 dataType, String.Empty, string.Empty, string.Empty, string.Empty, dataTypeExtraInfo, changeLogsList, false);
                }
                // Last column compared. The columns covered here are every column GetColumnType
                // names except the key IdConsignmentImage.
                orginalValue = this.GetOriginalColumnValue(ConsignmentImageMetadata.ColumnNames.ConsignmentImageAgentIdClient);
                currentValue = str.ConsignmentImageAgentIdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, ConsignmentImageMetadata.ColumnNames.ConsignmentImageAgentIdClient, string.Empty,
                                 dataType, String.Empty, string.Empty, string.Empty, string.Empty, dataTypeExtraInfo, changeLogsList, false);
                }
            }
        }
        /// <summary>
        /// Appends one DataChangeLogger for a column of this row, tagged with this row's key and
        /// the data set name ConsignmentImage. Every call in LogChanges passes empty strings for
        /// the display name, enum name and both lookup formulas, and false for hiddenDataChange;
        /// the entry's DataTypeExtraInfo comes from extraInfo.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName,
            string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula,
            string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger
            {
                Id = this.IdConsignmentImage,
                DataSetname = "ConsignmentImage",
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
        /// Writes one timing entry for a query on this table, but only when DataLog has performance
        /// logging turned on. The empty catch means no exception from here reaches the caller; Save
        /// calls this after base.Save, so the saved row stands either way.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("ConsignmentImage", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }
        #endregion
        /// <summary>
        /// Deletes a row by key without loading it. The entity gets only the key, AcceptChanges
        /// makes it count as an existing unchanged row, and MarkAsDeleted turns it into a delete.
        /// In the Save override above, a deleted row queues no copies and logs no changes.
        /// </summary>
        public static void Delete(long idConsignmentImage)
        {
            ConsignmentImage entity = new ConsignmentImage();
            entity.IdConsignmentImage = idConsignmentImage;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }
        /// <summary>
        /// The same key-only delete, with the access type handed to the Save overload that accepts
        /// one.
        /// </summary>
        public static void Delete(long idConsignmentImage, esSqlAccessType sqlAccessType)
        {
            ConsignmentImage entity = new ConsignmentImage();
            entity.IdConsignmentImage = idConsignmentImage;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }

		#region ConsignmentPodCollectionByIdConsignmentImage - Zero To Many 
		
		/// <summary>
		/// Describes the ConsignmentPod child relation for prefetching. Children's
		/// IdConsignmentImage matches this table's IdConsignmentImage as a single-column key, and
		/// results go into the property of the same name.
		/// </summary>
		static public esPrefetchMap Prefetch_ConsignmentPodCollectionByIdConsignmentImage
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ConsignmentPodCollectionByIdConsignmentImage_Delegate;
				map.PropertyName = "ConsignmentPodCollectionByIdConsignmentImage";
				map.MyColumnName = "IdConsignmentImage";
				map.ParentColumnName = "IdConsignmentImage";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Adds one join level to a prefetch query chain. It reuses the child query passed in
		/// data.You or makes a new one, makes the first query the root, joins the root to a new
		/// ConsignmentImage query on IdConsignmentImage, and returns that query in data.You so a
		/// further level joins from it. Each query gets its own alias from NextAlias.
		/// </summary>
		static private void ConsignmentPodCollectionByIdConsignmentImage_Delegate(esPrefetchParameters data)
		{
			ConsignmentImageQuery parent = new ConsignmentImageQuery(data.NextAlias());
			ConsignmentPodQuery me = data.You != null ? data.You as ConsignmentPodQuery : new ConsignmentPodQuery(data.NextAlias());

            if (data.Root == null)
                data.Root = me;

			data.Root.InnerJoin(parent).On(parent.IdConsignmentImage == me.IdConsignmentImage);

			data.You = parent;
		}
		
		/// <summary>
		/// Child ConsignmentPod rows for this image, created and loaded on first read and cached in
		/// the field afterwards.
		/// </summary>
		[XmlIgnore]
		public ConsignmentPodCollection ConsignmentPodCollectionByIdConsignmentImage
		{
			get
			{
				if(this._ConsignmentPodCollectionByIdConsignmentImage == null)
				{
					this._ConsignmentPodCollectionByIdConsignmentImage = new ConsignmentPodCollection();
					// Both the collection and its query take their connection names from
					// SessionData, using this entity's forceDatabaseGroup.
					this._ConsignmentPodCollectionByIdConsignmentImage.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentImage", "CollLoad");
					// Registering the collection for post-save means it is saved after this row,
					// so ApplyPostSaveKeys can give new children this row's key first.
					this.SetPostSave("ConsignmentPodCollectionByIdConsignmentImage", _ConsignmentPodCollectionByIdConsignmentImage);
					

					object _tmpPrimaryKey = this.IdConsignmentImage;

					this._ConsignmentPodCollectionByIdConsignmentImage.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentImage", "CollLoad");
					// With lazy loading disabled, no rows are loaded, but the collection is still
					// registered and linked by foreign key, so children added to it are saved
					// after this row.
					if(!this.es.IsLazyLoadDisabled) 
					{
						this._ConsignmentPodCollectionByIdConsignmentImage.Query.Where(this._ConsignmentPodCollectionByIdConsignmentImage.Query.IdConsignmentImage == this.IdConsignmentImage);
						this._ConsignmentPodCollectionByIdConsignmentImage.Query.Load();
					}

					// Auto-hookup Foreign Keys
					this._ConsignmentPodCollectionByIdConsignmentImage.fks.Add(ConsignmentPodMetadata.ColumnNames.IdConsignmentImage, this.IdConsignmentImage);
				}

				return this._ConsignmentPodCollectionByIdConsignmentImage; 
			}
			
			set
			{
				// Only null is accepted. It drops the cached collection and its post-save
				// registration, so the next read creates and reloads it; any other value throws.
				if(value != null) throw new Exception("'value' Must be null");
				if(this._ConsignmentPodCollectionByIdConsignmentImage != null) 
				{ 
					this.RemovePostSave("ConsignmentPodCollectionByIdConsignmentImage"); 
					this._ConsignmentPodCollectionByIdConsignmentImage = null;
					
				} 
			} 		
		}

		#endregion
		
		#region ExportImageCollectionByIdConsignmentImage - Zero To Many - ConsignmentImage_ExportImage 
		
		/// <summary>
		/// Same shape as the ConsignmentPod map, for ExportImage children linked on
		/// IdConsignmentImage.
		/// </summary>
		static public esPrefetchMap Prefetch_ExportImageCollectionByIdConsignmentImage
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ExportImageCollectionByIdConsignmentImage_Delegate;
				map.PropertyName = "ExportImageCollectionByIdConsignmentImage";
				map.MyColumnName = "IdConsignmentImage";
				map.ParentColumnName = "IdConsignmentImage";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Same join step as the ConsignmentPod delegate, with an ExportImage query as the child
		/// side.
		/// </summary>
		static private void ExportImageCollectionByIdConsignmentImage_Delegate(esPrefetchParameters data)
		{
			ConsignmentImageQuery parent = new ConsignmentImageQuery(data.NextAlias());
			ExportImageQuery me = data.You != null ? data.You as ExportImageQuery : new ExportImageQuery(data.NextAlias());

            if (data.Root == null)
                data.Root = me;

			data.Root.InnerJoin(parent).On(parent.IdConsignmentImage == me.IdConsignmentImage);

			data.You = parent;
		}
		
		/// <summary>
		/// ExportImage rows for this image, created, registered for post-save and loaded on first
		/// read in the same way as the ConsignmentPod collection.
		/// </summary>
		[XmlIgnore]
		public ExportImageCollection ExportImageCollectionByIdConsignmentImage
		{
			get
			{
				if(this._ExportImageCollectionByIdConsignmentImage == null)
				{
					this._ExportImageCollectionByIdConsignmentImage = new ExportImageCollection();
					this._ExportImageCollectionByIdConsignmentImage.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentImage", "CollLoad");
					this.SetPostSave("ExportImageCollectionByIdConsignmentImage", _ExportImageCollectionByIdConsignmentImage);
					

					object _tmpPrimaryKey = this.IdConsignmentImage;

					this._ExportImageCollectionByIdConsignmentImage.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentImage", "CollLoad");
					if(!this.es.IsLazyLoadDisabled) 
					{
						this._ExportImageCollectionByIdConsignmentImage.Query.Where(this._ExportImageCollectionByIdConsignmentImage.Query.IdConsignmentImage == this.IdConsignmentImage);
						this._ExportImageCollectionByIdConsignmentImage.Query.Load();
					}

					// Auto-hookup Foreign Keys
					this._ExportImageCollectionByIdConsignmentImage.fks.Add(ExportImageMetadata.ColumnNames.IdConsignmentImage, this.IdConsignmentImage);
				}

				return this._ExportImageCollectionByIdConsignmentImage; 
			}
			
			set
			{
				// As with the ConsignmentPod property, only null is allowed; it clears the cache
				// and the post-save registration.
				if(value != null) throw new Exception("'value' Must be null");
				if(this._ExportImageCollectionByIdConsignmentImage != null) 
				{ 
					this.RemovePostSave("ExportImageCollectionByIdConsignmentImage"); 
					this._ExportImageCollectionByIdConsignmentImage = null;
					
				} 
			} 		
		}

		#endregion

		/// <summary>
		/// Parent Consignment referenced by IdConsignment, loaded once on first read. The getter
		/// returns null whenever lazy loading is disabled, even if a parent was assigned, and stays
		/// null while IdConsignment is null.
		/// </summary>
		[XmlIgnore]
		public Consignment UpToConsignmentByIdConsignment
		{
			get
			{
				if(this.es.IsLazyLoadDisabled) return null;

				if(this._UpToConsignmentByIdConsignment == null && IdConsignment != null)
				{
					this._UpToConsignmentByIdConsignment = new Consignment();
					this._UpToConsignmentByIdConsignment.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentImage", "CollLoad");
					// Registered for pre-save so the parent is saved before this row and
					// ApplyPreSaveKeys can copy its key.
					this.SetPreSave("UpToConsignmentByIdConsignment", this._UpToConsignmentByIdConsignment);
					this._UpToConsignmentByIdConsignment.Query.Where(this._UpToConsignmentByIdConsignment.Query.IdConsignment == this.IdConsignment);
					this._UpToConsignmentByIdConsignment.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentImage", "CollLoad");
					this._UpToConsignmentByIdConsignment.Query.Load();
				}

				return this._UpToConsignmentByIdConsignment;
			}
			
			set
			{
				// The earlier registration is dropped first, so a replaced parent is no longer
				// saved along with this row.
				this.RemovePreSave("UpToConsignmentByIdConsignment");
				

				// Null clears both the cached parent and the IdConsignment column.
				if(value == null)
				{
					this.IdConsignment = null;
					this._UpToConsignmentByIdConsignment = null;
				}
				else
				{
					// A new parent sets IdConsignment at once from its current key. If that key
					// changes when the parent is saved during pre-save, ApplyPreSaveKeys copies it
					// again.
					this.IdConsignment = value.IdConsignment;
					this._UpToConsignmentByIdConsignment = value;
					this.SetPreSave("UpToConsignmentByIdConsignment", this._UpToConsignmentByIdConsignment);
				}
				
			}
		}
		#region Protected Internal Methods
		/// <summary>
		/// Returns the collection a prefetch fills, chosen by property name; reading the property
		/// creates and registers it, and loads it unless lazy loading is disabled. An unknown name
		/// returns null.
		/// </summary>
		protected override EntitySpaces.Core.esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			EntitySpaces.Core.esEntityCollectionBase coll = null;
			switch(name)
			{
				case "ConsignmentPodCollectionByIdConsignmentImage":
					coll = this.ConsignmentPodCollectionByIdConsignmentImage;
					break;
				case "ExportImageCollectionByIdConsignmentImage":
					coll = this.ExportImageCollectionByIdConsignmentImage;
					break;
			}
			return coll;
		}

		/// <summary>
		/// Describes the two child collections to the framework by property name, collection type
		/// and a blank child entity of the element type.
		/// </summary>
		protected override List<EntitySpaces.Core.esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<EntitySpaces.Core.esPropertyDescriptor> props = new List<EntitySpaces.Core.esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "ConsignmentPodCollectionByIdConsignmentImage", typeof(ConsignmentPodCollection), new ConsignmentPod()));
			props.Add(new esPropertyDescriptor(this, "ExportImageCollectionByIdConsignmentImage", typeof(ExportImageCollection), new ExportImage()));
			return props;
		}
		

		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Skipped for a row being deleted and when no parent was read or assigned. Otherwise
			// IdConsignment takes the parent's key, which saving the parent may have just
			// produced.
			if(!this.es.IsDeleted && this._UpToConsignmentByIdConsignment != null)
			{
				this.IdConsignment = this._UpToConsignmentByIdConsignment.IdConsignment;
			}
		}

        /// <summary>
        /// After this row is saved, stamps its key onto every child still marked as added in each
        /// collection that was created. Existing children keep their key, and collections never
        /// read are skipped.
        /// </summary>
        protected override void ApplyPostSaveKeys()
        {
            
		
			if(this._ConsignmentPodCollectionByIdConsignmentImage != null)
			{
				foreach(ConsignmentPod obj in this._ConsignmentPodCollectionByIdConsignmentImage)
				{
					if(obj.es.IsAdded)
					{
						obj.IdConsignmentImage = this.IdConsignmentImage;
					}
				}
			}
			if(this._ExportImageCollectionByIdConsignmentImage != null)
			{
				foreach(ExportImage obj in this._ExportImageCollectionByIdConsignmentImage)
				{
					if(obj.es.IsAdded)
					{
						obj.IdConsignmentImage = this.IdConsignmentImage;
					}
				}
			}
		}
		#endregion
		
		
	}
}
