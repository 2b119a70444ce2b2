/*
 * Order-image entity whose Save copies each added or modified row into other configured database
 * groups, logs field changes and records timing. Save picks a connection. Unless
 * lookForOtherTablesToSave is false, it prepares one copy per extra group number, then logs
 * changes, saves itself, processes the logs and times the save. Only after that does it save the
 * copies, so that a new row's assigned id can be stamped on them. The copies have the flag
 * cleared, so their own Save goes straight to the base save. The Clone methods copy every column
 * except those whose names start with "id", and the static Delete methods remove a row by id
 * without loading it.
 */
using System;
using System.Data.SqlClient;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("OrderImage")]
	public class OrderImage : esOrderImage
	{
		/// <summary>
		/// Cleared on the copies built in Save. A copy then saves through base.Save alone, instead
		/// of looking up the other groups again and producing further copies.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public OrderImage()
		{
		}
		        
        /// <summary>
        /// Hides the Debug node itself in the debugger, so its column entries show directly under
        /// the entity.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }

        /// <summary>
        /// Lets the base class create instances of this derived type rather than of the generated
        /// base.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new OrderImage();
        }

        #region Clone
        /// <summary>
        /// Needs a public parameterless constructor for Activator. A column is skipped when its
        /// lower-cased name starts with "id". So IdOrderImage, IdOrder, IdOrderDetail, IdUser,
        /// IdFileLocation and IdDevice are not copied, while OrderImageIdImportRule is copied
        /// because it starts with "orderimage". The returned entity is new and has no id of its
        /// own.
        /// </summary>
        public override T Clone<T>()
        {
            T retVal = Activator.CreateInstance<T>();
            foreach (string columnName in this.GetCurrentListOfColumns())
            {
                if (columnName.ToLower().StartsWith("id") == false)
                {
                    object val = this.GetColumn(columnName);
                    retVal.SetColumn(columnName, val);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Same column filter as Clone&lt;T&gt;, but it writes into an existing entity. In Save
        /// this overwrites a copy's non-id columns with this row's current values and leaves the
        /// copy's own id columns as they are.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string columnName in this.GetCurrentListOfColumns())
            {
                if (columnName.ToLower().StartsWith("id") == false)
                {
                    object val = this.GetColumn(columnName);
                    entity.SetColumn(columnName, val);
                }
            }
        }
        #endregion

        #region SaveSearchTextandDataLog

        /// <summary>
        /// calls base save and sets up search text
        /// </summary>
        public override void Save()
        {
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "OrderImage", "Save");
            // Captured before base.Save, because the row's state changes after it is saved. The
            // flag later decides whether the copies receive the newly assigned id.
            bool isNewRecord = this.RowState == esDataRowState.Added ? true : false;
            List<OrderImage> orderImages = new List<OrderImage>();
            #region SaveToOtherDB
            // For each extra group only Modified and Added rows get a copy; rows in any other
            // state, such as Deleted, are saved here alone.
            if (this.lookForOtherTablesToSave)
            {
                List<int> common2OtherGroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("OrderImage", this.forceDatabaseGroup);
                foreach (int groupNo in common2OtherGroupNumbers)
                {
                    if (this.RowState == esDataRowState.Modified)
                    {
                        OrderImage inOrderImage = new OrderImage();
                        inOrderImage.ForceDataBaseGroup(groupNo);
                        // A modified row first looks for the same IdOrderImage in the target
                        // group, so that an existing row there is updated rather than duplicated.
                        if (inOrderImage.LoadByPrimaryKey(this.IdOrderImage) == false)
                        {
                            // When the row is not found in group 0, no copy is made for that
                            // group.
                            if (groupNo == 0)
                                continue;
                            // Clone skips id columns, so IdOrderImage is set by hand.
                            // Auto-increment is turned off so the given value is inserted, and the
                            // state Added makes the copy's save an insert.
                            inOrderImage = this.Clone<OrderImage>();
                            inOrderImage.IdOrderImage = this.IdOrderImage;
                            inOrderImage.Meta.Columns.FindByColumnName("IdOrderImage").IsAutoIncrement = false;
                            inOrderImage.ForceDataBaseGroup(groupNo);
                            inOrderImage.RowState = esDataRowState.Added;
                        }
                        inOrderImage.lookForOtherTablesToSave = false;
                        // Applied to both a loaded row and a fresh copy, so the copy ends up with
                        // this row's current non-id values.
                        this.Clone(inOrderImage);
                        orderImages.Add(inOrderImage);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // A new row has no id yet, so the clone goes without one; the id is
                        // stamped on it after this row's own insert, in the loop at the end.
                        OrderImage inOrderImage = this.Clone<OrderImage>();
                        inOrderImage.ForceDataBaseGroup(groupNo);
                        inOrderImage.lookForOtherTablesToSave = false;
                        orderImages.Add(inOrderImage);
                    }
                }
            }
            else
            {
                // Copies built by another row's Save end here: no change log, search text or
                // timing is produced for them.
                base.Save();
                return;
            }
            #endregion

            #region Database Performance Logger
            DateTime startQuery = DateTime.UtcNow;
            #endregion
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Must run before base.Save, because LogChanges reads the Modified state and the
            // original column values.
            LogChanges(changeLogsList);
            SetSearchText();
            base.Save();

            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            #region Database Performance Logger

            DateTime endQuery = DateTime.UtcNow;
            // A single entity is saved, so the row count is 1.
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

            #endregion

            #region Save To Other DBs
            // Copies are saved after this row, so a failure in the main save leaves no copies
            // written.
            foreach (OrderImage orderImage in orderImages)
            {
                if (isNewRecord)
                {
                    // Example: this row's insert is assigned id 57, and each group copy is then
                    // inserted with IdOrderImage 57 and auto-increment off, so the same id is used
                    // in every group.
                    orderImage.IdOrderImage = this.IdOrderImage;
                    orderImage.Meta.Columns.FindByColumnName("IdOrderImage").IsAutoIncrement = false;
                }
                orderImage.Save();
            }
            #endregion
        }

        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
                return;
        }

        /// <summary>
        /// Maps column names to .NET type names matching the dataType strings used in LogChanges.
        /// The match is case-sensitive, and any unknown name returns an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdOrderImage": return "System.Int64";
                case "IdOrder": return "System.Int64";
                case "IdOrderDetail": return "System.Int64";
                case "OrderImageCreatedDate": return "System.DateTime";
                case "OrderImageCreatedBy": return "System.String";
                case "IdUser": return "System.Int64";
                case "OrderImageStatus": return "System.String";
                case "OrderImageLat": return "System.String";
                case "OrderImageLong": return "System.String";
                case "OrderImageAddVia": return "System.String";
                case "OrderImageType": return "System.String";
                case "IdFileLocation": return "System.Int64";
                case "OrderImageReplicationStatus": return "System.Int32";
                case "OrderImageLatLongReadTime": return "System.DateTime";
                case "IdDevice": return "System.Int64";
                case "OrderUniqueDeviceKey": return "System.String";
                case "OrderImageCreatedIdTimeZone": return "System.Int64";
                case "OrderImageInternalImport": return "System.Boolean";
                case "OrderImageIdImportRule": return "System.Int64";
                case "OrderImageApiImportTag": return "System.String";
                default: return "";
            }
        }
        #endregion

        #region Logging
        /// <summary>
        /// log changes
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // Produces entries only for Modified rows. For each column it compares the original
            // value with the current string value and adds an entry only when both are non-null
            // and their string forms differ. For example, IdUser changed from 12 to 15 logs "12"
            // to "15". A change to or from null is not logged, and IdOrderImage itself is never
            // compared.
            if (this.RowState == esDataRowState.Modified)
            {

                Object valOrg = null;
                String valNew = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;

                #region IdOrder
                valOrg = this.GetOriginalColumnValue("IdOrder");
                valNew = str.IdOrder;
                dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;
                if (valOrg != null && valNew != null && Convert.ToString(valOrg) != valNew)
                    AddChangeLog(Convert.ToString(valOrg), valNew, "IdOrder", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList,false);
                #endregion
                #region IdOrderDetail
                valOrg = this.GetOriginalColumnValue("IdOrderDetail");
                valNew = str.IdOrderDetail;
                dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;
                if (valOrg != null && valNew != null && Convert.ToString(valOrg) != valNew)
                    AddChangeLog(Convert.ToString(valOrg), valNew, "IdOrderDetail", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                #endregion
                #region OrderImageCreatedDate
                valOrg = this.GetOriginalColumnValue("OrderImageCreatedDate");
                valNew = str.OrderImageCreatedDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = String.Empty;
                if (valOrg != null && valNew != null && Convert.ToString(valOrg) != valNew)
                {
                    // For DateTime values both sides are rewritten as tick counts, so the entry
                    // holds exact values instead of formatted text.
                    var org = Convert.ToString(valOrg);
                    if (valOrg is DateTime)
                    {
                        org = ((DateTime)valOrg).Ticks.ToString();
                        valNew = this.OrderImageCreatedDate.Ticks.ToString();
                    }
                    AddChangeLog(org, valNew, "OrderImageCreatedDate", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }                    
                #endregion
                #region OrderImageCreatedBy
                valOrg = this.GetOriginalColumnValue("OrderImageCreatedBy");
                valNew = str.OrderImageCreatedBy;
                dataType = "System.String";
                dataTypeExtraInfo = String.Empty;
                if (valOrg != null && valNew != null && Convert.ToString(valOrg) != valNew)
                    AddChangeLog(Convert.ToString(valOrg), valNew, "OrderImageCreatedBy", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                #endregion
                #region IdUser
                valOrg = this.GetOriginalColumnValue("IdUser");
                valNew = str.IdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;
                if (valOrg != null && valNew != null && Convert.ToString(valOrg) != valNew)
                    AddChangeLog(Convert.ToString(valOrg), valNew, "IdUser", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                #endregion
                #region OrderImageStatus
                valOrg = this.GetOriginalColumnValue("OrderImageStatus");
                valNew = str.OrderImageStatus;
                dataType = "System.String";
                dataTypeExtraInfo = String.Empty;
                if (valOrg != null && valNew != null && Convert.ToString(valOrg) != valNew)
                    AddChangeLog(Convert.ToString(valOrg), valNew, "OrderImageStatus", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                #endregion
                #region OrderImageLat
                valOrg = this.GetOriginalColumnValue("OrderImageLat");
                valNew = str.OrderImageLat;
                dataType = "System.String";
                dataTypeExtraInfo = String.Empty;
                if (valOrg != null && valNew != null && Convert.ToString(valOrg) != valNew)
                    AddChangeLog(Convert.ToString(valOrg), valNew, "OrderImageLat", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                #endregion
                #region OrderImageLong
                valOrg = this.GetOriginalColumnValue("OrderImageLong");
                valNew = str.OrderImageLong;
                dataType = "System.String";
                dataTypeExtraInfo = String.Empty;
                if (valOrg != null && valNew != null && Convert.ToString(valOrg) != valNew)
                    AddChangeLog(Convert.ToString(valOrg), valNew, "OrderImageLong", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                #endregion
                #region OrderImageAddVia
                valOrg = this.GetOriginalColumnValue("OrderImageAddVia");
                valNew = str.OrderImageAddVia;
                dataType = "System.String";
                dataTypeExtraInfo = String.Empty;
                if (valOrg != null && valNew != null && Convert.ToString(valOrg) != valNew)
                    AddChangeLog(Convert.ToString(valOrg), valNew, "OrderImageAddVia", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                #endregion
                #region OrderImageType
                valOrg = this.GetOriginalColumnValue("OrderImageType");
                valNew = str.OrderImageType;
                dataType = "System.String";
                dataTypeExtraInfo = String.Empty;
                if (valOrg != null && valNew != null && Convert.ToString(valOrg) != valNew)
                    AddChangeLog(Convert.ToString(valOrg), valNew, "OrderImageType", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                #endregion
                #region IdFileLocation
                valOrg = this.GetOriginalColumnValue("IdFileLocation");
                valNew = str.IdFileLocation;
                dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;
                if (valOrg != null && valNew != null && Convert.ToString(valOrg) != valNew)
                    AddChangeLog(Convert.ToString(valOrg), valNew, "IdFileLocation", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                #endregion
                #region OrderImageReplicationStatus
                valOrg = this.GetOriginalColumnValue("OrderImageReplicationStatus");
                valNew = str.OrderImageReplicationStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = String.Empty;
                if (valOrg != null && valNew != null && Convert.ToString(valOrg) != valNew)
                    AddChangeLog(Convert.ToString(valOrg), valNew, "OrderImageReplicationStatus", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                #endregion
                #region OrderImageLatLongReadTime
                valOrg = this.GetOriginalColumnValue("OrderImageLatLongReadTime");
                valNew = str.OrderImageLatLongReadTime;
                dataType = "System.DateTime";
                dataTypeExtraInfo = String.Empty;
                if (valOrg != null && valNew != null && Convert.ToString(valOrg) != valNew)
                {
                    var org = Convert.ToString(valOrg);
                    if (valOrg is DateTime)
                    {
                        org = ((DateTime)valOrg).Ticks.ToString();
                        // A nullable column with no current value is logged with a new tick value
                        // of "0".
                        valNew = this.OrderImageLatLongReadTime.HasValue ? this.OrderImageLatLongReadTime.Value.Ticks.ToString() : "0";
                    }
                    AddChangeLog(org, valNew, "OrderImageLatLongReadTime", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }                    
                #endregion
                #region IdDevice
                valOrg = this.GetOriginalColumnValue("IdDevice");
                valNew = str.IdDevice;
                dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;
                if (valOrg != null && valNew != null && Convert.ToString(valOrg) != valNew)
                    AddChangeLog(Convert.ToString(valOrg), valNew, "IdDevice", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                #endregion
                #region OrderUniqueDeviceKey
                valOrg = this.GetOriginalColumnValue("OrderUniqueDeviceKey");
                valNew = str.OrderUniqueDeviceKey;
                dataType = "System.String";
                dataTypeExtraInfo = String.Empty;
                if (valOrg != null && valNew != null && Convert.ToString(valOrg) != valNew)
                    AddChangeLog(Convert.ToString(valOrg), valNew, "OrderUniqueDeviceKey", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                #endregion
                #region OrderImageCreatedIdTimeZone
                valOrg = this.GetOriginalColumnValue("OrderImageCreatedIdTimeZone");
                valNew = str.OrderImageCreatedIdTimeZone;
                dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;
                if (valOrg != null && valNew != null && Convert.ToString(valOrg) != valNew)
                    AddChangeLog(Convert.ToString(valOrg), valNew, "OrderImageCreatedIdTimeZone", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                #endregion
                #region OrderImageInternalImport
                valOrg = this.GetOriginalColumnValue("OrderImageInternalImport");
                valNew = str.OrderImageInternalImport;
                dataType = "System.Boolean";
                dataTypeExtraInfo = String.Empty;
                if (valOrg != null && valNew != null && Convert.ToString(valOrg) != valNew)
                    AddChangeLog(Convert.ToString(valOrg), valNew, "OrderImageInternalImport", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                #endregion
                #region OrderImageIdImportRule
                valOrg = this.GetOriginalColumnValue("OrderImageIdImportRule");
                valNew = str.OrderImageIdImportRule;
                dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;
                if (valOrg != null && valNew != null && Convert.ToString(valOrg) != valNew)
                    AddChangeLog(Convert.ToString(valOrg), valNew, "OrderImageIdImportRule", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                #endregion
                #region OrderImageApiImportTag
                valOrg = this.GetOriginalColumnValue("OrderImageApiImportTag");
                valNew = str.OrderImageApiImportTag;
                dataType = "System.String";
                dataTypeExtraInfo = String.Empty;
                if (valOrg != null && valNew != null && Convert.ToString(valOrg) != valNew)
                    AddChangeLog(Convert.ToString(valOrg), valNew, "OrderImageApiImportTag", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                #endregion
            }
        }

        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Every entry carries this row's IdOrderImage and the data set name "OrderImage",
            // which tie the field change to its record.
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdOrderImage,
                DataSetname = "OrderImage",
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
            }); ;
        }

        /// <summary>
        /// Shared with OrderImageCollection. It returns at once when performance logging is
        /// disabled. Any exception is swallowed, so a logging failure never breaks the save that
        /// called it.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
                    return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(new DatabasePerformanceLogger("OrderImage", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }
        #endregion

        #region Static Methods to Delete the Image
        /// <summary>
        /// Builds an entity holding only the id. AcceptChanges makes it Unchanged so that
        /// MarkAsDeleted can mark it Deleted, and Save then deletes without loading the row.
        /// Because a Deleted row adds no copies, the delete reaches only the current connection's
        /// group, and LogChanges records nothing for it.
        /// </summary>
        public static void Delete(long idOrderImage)
        {
            OrderImage prod = new OrderImage();
            prod.IdOrderImage = idOrderImage;
            prod.AcceptChanges();
            prod.MarkAsDeleted();
            prod.Save();
        }

        /// <summary>
        /// Goes through the Save(esSqlAccessType) overload rather than the parameterless override
        /// in this class.
        /// </summary>
        public static void Delete(long idOrderImage, esSqlAccessType sqlAccessType)
        {
            OrderImage prod = new OrderImage();
            prod.IdOrderImage = idOrderImage;
            prod.AcceptChanges();
            prod.MarkAsDeleted();
            prod.Save(sqlAccessType);
        }
        #endregion
    }
}
