/*
 * Adds save, logging and child-collection behaviour on top of the esPrice row for the 'Price'
 * table. The parameterless Save picks a connection from SessionData, builds copies of the row for
 * any other database groups that SessionData returns, and records a change entry for each edited
 * column. It then saves this row, sends the change entries and a timing entry to DataLog, and
 * finally saves each copy. Copies have lookForOtherTablesToSave cleared, so their own Save goes
 * straight to base.Save without fanning out or logging again. InvoiceDetail and PriceDetail
 * collections are loaded lazily by IdPrice, joined for prefetch, and given this row's IdPrice
 * after an insert.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using DataAccess;

namespace BusinessObjects
{		
	/// <summary>
	/// Encapsulates the 'Price' table
	/// </summary>
	///
	/// <remarks>
	/// All custom EntitySpaces Business Objects inherit from esPrice 
	/// but you can override any virtual methods to get your own custom business logic in here.
	///
	/// Additionally you have esEntity which provides base Entity Functionality.
	///	</remarks>
	[Serializable, XmlType("Price"), DebuggerDisplay("Data = {Debug}")]
	public class Price : esPrice
	{
		/// <summary>
		/// Cached child collections behind the two lazy properties below. Null means not yet built,
		/// or cleared through the property setter.
		/// </summary>
		private InvoiceDetailCollection _InvoiceDetailCollectionByIdPrice;private PriceDetailCollection _PriceDetailCollectionByIdPrice;

        /// <summary>
        /// When true, Save copies the row to other database groups and writes change and timing
        /// logs. Save clears it on each copy it builds, so a copy's Save only calls base.Save and
        /// the fan-out stops after one level.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

		public Price()
		{
		}

        /// <summary>
        /// Only this overload stamps PriceBiCrc before saving. The parameterless Save below, which
        /// the static Delete and the group copies use, does not call CalcCrc.
        /// </summary>
        public override void Save(esSqlAccessType sqlAccessType)
        {
            CalcCrc(this);
            base.Save(sqlAccessType);
        }

        /// <summary>
        /// Computes a CRC over the grand total and the cubic weight and stores it in PriceBiCrc, so
        /// the stored value changes whenever either input changes.
        /// </summary>
        internal static void CalcCrc(Price obj)
        {
            // Both values use the current culture's default formatting, and a null cubic weight
            // counts as 0. For example, a grand total of 12.50 and no cubic weight give the input
            // "12.50_0" in a culture that uses '.' as the decimal separator. The same amounts
            // under a ',' culture give a different string and so a different CRC.
            var newCrc = Helpers.CalcCrc32(obj.PriceGrandTotal.ToString() + "_" + (obj.PriceCubicWeightUsed ?? 0).ToString());

            // The property is written only when it is empty or holds a different value. A row
            // whose inputs have not changed keeps its existing PriceBiCrc untouched.
            if (obj.PriceBiCrc == null || obj.PriceBiCrc != newCrc)
            {
                obj.PriceBiCrc = newCrc;
            }
        }

        #region DEBUG
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }
        #endregion
		
		/// <summary>
		/// Returns a plain Price, so instances created through this method by the base class are of
		/// this type and carry the overrides in this class.
		/// </summary>
		override public esEntity CreateInstance() 
		{
			return new Price();
		}

	    /// <summary>
	    /// Copies every current column except those whose lower-cased name starts with "id" into a
	    /// new T. That skips IdPrice and also IdClient, IdInvoice, IdClientCard and
	    /// IdInvoiceGroupRule, so the copy has no key and none of those id columns set.
	    /// </summary>
	    public override T Clone<T>()
	    {
	        var clonedEntity = new T();

	        foreach (var col in GetCurrentListOfColumns())
	        {
                // The test is a case-insensitive prefix match, so any column added later whose
                // name begins with "Id" is skipped as well.
                if (col.ToLower().StartsWith("id")) continue;

	            object value = GetColumn(col);
	            clonedEntity.SetColumn(col, value);
	        }

	        return clonedEntity;
	    }

        /// <summary>
        /// Writes this row's non-id column values onto an existing entity, leaving that entity's
        /// key and other "id"-prefixed columns as they were. Save uses it to bring a loaded copy in
        /// another group up to date without changing its IdPrice.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (var col in GetCurrentListOfColumns())
            {
                if (col.ToLower().StartsWith("id")) continue;

                var value = GetColumn(col);
                entity.SetColumn(col, value);
            }
        }

        /// <summary>
        /// Saves this row and mirrors inserts and updates into the other database groups. Copies
        /// are built before base.Save but saved after it, so a newly inserted row can pass its key
        /// on to them. A Deleted row matches neither branch in the loop, so a delete runs only
        /// against this row's own group.
        /// </summary>
        public override void Save()
        {
            // Runs on every call, including the copies' own calls with the flag cleared. Each copy
            // therefore resolves its connection name from its own forced group when its Save runs.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Price", "Save");
            // Read before base.Save, so the later step that copies the new key onto the copies
            // still knows this was an insert, whatever row state the save leaves behind.
            bool mustCreateNewRow = this.RowState == esDataRowState.Added;
            List<Price> otherEvents = new List<Price>();
            if (lookForOtherTablesToSave)
            {
                // When SessionData returns no other groups, otherEvents stays empty and only this
                // row is saved, though the change and timing logs still run.
                foreach (var otherGroupDbNumber in SessionData.IfCommonSavetoOtherGroupNumbers("Price", this.forceDatabaseGroup))
                {
                    // For an update, the matching row in the other group is loaded by the same
                    // IdPrice so that its existing record is updated in place.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        Price other = new Price();
                        other.ForceDataBaseGroup(otherGroupDbNumber);
                        // If the key is missing in a non-zero group, an insert copy is built
                        // instead. For group 0 a failed load keeps the fresh object, which is then
                        // filled by Clone(other) below.
                        if (!other.LoadByPrimaryKey(this.IdPrice) && otherGroupDbNumber != 0)
                        {
                            // Clone leaves IdPrice unset, so the key is copied explicitly.
                            // Auto-increment is switched off so the insert keeps that key and the
                            // rows in both groups share one IdPrice.
                            other = this.Clone<Price>();
                            other.IdPrice = this.IdPrice;
                            other.Meta.Columns.FindByColumnName("IdPrice").IsAutoIncrement = false;
                            other.ForceDataBaseGroup(otherGroupDbNumber);
                            // Set explicitly so the copy is saved as an insert in the other group
                            // even though this row itself is being updated.
                            other.RowState = esDataRowState.Added;
                        }
                        // Without this, the copy's Save would ask SessionData for other groups
                        // again and save further copies, and it would also write a second set of
                        // change log entries.
                        other.lookForOtherTablesToSave = false;
                        // Applies this row's current non-id values on top of whatever was loaded
                        // or built, so the other group ends up with the same data under the same
                        // key.
                        this.Clone(other);
                        otherEvents.Add(other);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // For an insert the copy is built now but has no key yet. The key is
                        // filled in after base.Save, in the loop at the end of this method.
                        Price other = this.Clone<Price>();
                        other.ForceDataBaseGroup(otherGroupDbNumber);
                        other.lookForOtherTablesToSave = false;
                        otherEvents.Add(other);
                    }
                }
            }
            else
            {
                // Path taken by copies built above, and by any caller that clears the flag: a
                // direct save with no CRC, no change log, no timing entry and no further copies.
                base.Save();
                return;
            }
            // The measured span covers change logging, SetSearchText, base.Save and
            // DataLog.ProcessLog, not the database call alone.
            var startQuery = DateTime.UtcNow;
            var changeLog = new List<LoggingBase>();
            // Collected before base.Save, while the row still reports Modified and still yields
            // its original column values for comparison. Inserted and deleted rows produce no
            // entries.
            LogChanges(changeLog);
            SetSearchText();
            base.Save();
            // An update that changed no logged column produces an empty list, and DataLog is not
            // called.
            if (changeLog.Count > 0)
                DataLog.ProcessLog(changeLog);
            var endQuery = DateTime.UtcNow;
            // Reported as a single-row save, with the text of the last query taken from this row's
            // Query.
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);
            // Copies are saved one by one after this row. If one of them throws, this row and any
            // earlier copies have already been written and the remaining copies are not saved.
            foreach (Price newClient in otherEvents)
            { 
                // Only for inserts: the key base.Save left on this row is copied to the copy, with
                // auto-increment off so the other group stores the same IdPrice rather than
                // assigning its own.
                if (mustCreateNewRow)
                {
                    newClient.IdPrice = this.IdPrice; 
                    newClient.Meta.Columns.FindByColumnName("IdPrice").IsAutoIncrement = false; 
                }
                newClient.Save();
            }
        }

        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
                return;
        }

        #region CHANGE TYPES
		        
        /// <summary>
        /// Maps a column name from PriceMetadata.ColumnNames to the name of its CLR type. Any name
        /// not listed, including an empty or mistyped one, returns "". For example,
        /// "PriceGrandTotal" gives "System.Decimal" and "PriceIsLocked" gives "System.Boolean".
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
				// Keep this list in step with PriceMetadata when columns are added or renamed, or
				// lookups for the new names fall through to the empty default.
				case PriceMetadata.ColumnNames.IdPrice: return "System.Int64";
				case PriceMetadata.ColumnNames.PriceType: return "System.Int32";
				case PriceMetadata.ColumnNames.PriceCreatedDate: return "System.DateTime";
				case PriceMetadata.ColumnNames.PriceCreatedByIdUser: return "System.Int64";
				case PriceMetadata.ColumnNames.PriceStatus: return "System.Int32";
				case PriceMetadata.ColumnNames.PriceForeignID: return "System.Int64";
				case PriceMetadata.ColumnNames.CustomerAgentIdClient: return "System.Int64";
				case PriceMetadata.ColumnNames.CustomerAgentLimit: return "System.Int32";
				case PriceMetadata.ColumnNames.IdClient: return "System.Int64";
				case PriceMetadata.ColumnNames.PriceLevyTotal: return "System.Decimal";
				case PriceMetadata.ColumnNames.PriceTaxTotal: return "System.Decimal";
				case PriceMetadata.ColumnNames.PriceBaseTotal: return "System.Decimal";
				case PriceMetadata.ColumnNames.PriceAdditionalServiceTotal: return "System.Decimal";
				case PriceMetadata.ColumnNames.PriceGrandTotal: return "System.Decimal";
				case PriceMetadata.ColumnNames.PriceDataTable: return "System.Int32";
				case PriceMetadata.ColumnNames.PriceRateNotes: return "System.String";
				case PriceMetadata.ColumnNames.IdInvoice: return "System.Int64";
				case PriceMetadata.ColumnNames.InvoiceProcessType: return "System.Int32";
				case PriceMetadata.ColumnNames.InvoiceProcessTypeSetFrom: return "System.Int32";
				case PriceMetadata.ColumnNames.IdClientCard: return "System.Int64";
				case PriceMetadata.ColumnNames.IdInvoiceGroupRule: return "System.Int64";
				case PriceMetadata.ColumnNames.PriceUserNotes: return "System.String";
				case PriceMetadata.ColumnNames.PriceInvoiceCheckRequired: return "System.Boolean";
				case PriceMetadata.ColumnNames.PriceReviewRequired: return "System.Boolean";
				case PriceMetadata.ColumnNames.PriceReviewRequiredSystemComment: return "System.String";
				case PriceMetadata.ColumnNames.PriceReviewRequiredCompletedIdUser: return "System.Int64";
				case PriceMetadata.ColumnNames.PriceIsLocked: return "System.Boolean";
				case PriceMetadata.ColumnNames.PriceRatingFromIdZone: return "System.Int64";
				case PriceMetadata.ColumnNames.PriceRatingToIdZone: return "System.Int64";
				case PriceMetadata.ColumnNames.PriceCubicWeightUsed: return "System.Decimal";
				case PriceMetadata.ColumnNames.PriceIgnoreCubicConversion: return "System.Boolean";
				case PriceMetadata.ColumnNames.PriceHoldOffInvoice: return "System.Boolean";
				case PriceMetadata.ColumnNames.PriceBaseTotalImported: return "System.Decimal";
				case PriceMetadata.ColumnNames.PriceAdditionalServiceTotalImported: return "System.Decimal";
				case PriceMetadata.ColumnNames.PriceLevyTotalImported: return "System.Decimal";
				case PriceMetadata.ColumnNames.PriceTaxTotalImported: return "System.Decimal";
				case PriceMetadata.ColumnNames.PriceGrandTotalImported: return "System.Decimal";
				case PriceMetadata.ColumnNames.PriceImportedResult: return "System.Int32";
				case PriceMetadata.ColumnNames.PriceImportedNotes: return "System.String";
				case PriceMetadata.ColumnNames.PriceImportedAckResultCompletedIdUser: return "System.Int64";
				case PriceMetadata.ColumnNames.PriceImportedAckPriceDiffCompletedIdUser: return "System.Int64";
				case PriceMetadata.ColumnNames.PriceImportAckResultIssue: return "System.Boolean";
				case PriceMetadata.ColumnNames.PriceImportAckPriceDiff: return "System.Boolean";
				case PriceMetadata.ColumnNames.PriceImportAdditionalServiceNote: return "System.String";
				case PriceMetadata.ColumnNames.PriceImportStaffNotes: return "System.String";
				case PriceMetadata.ColumnNames.PriceIdRateScheduleUsed: return "System.Int64";
				case PriceMetadata.ColumnNames.PriceBiCrc: return "System.String";
				case PriceMetadata.ColumnNames.InvoiceGroupStr: return "System.String";
				case PriceMetadata.ColumnNames.PricePreImportPreTaxTotal: return "System.Decimal";
				case PriceMetadata.ColumnNames.PriceLastPriceCheck: return "System.Int64";
				case PriceMetadata.ColumnNames.PriceChargedWeight: return "System.Decimal";
				default: return "";
            }
        }

        #endregion

        #region CHANGE LOGGING

        /// <summary>
        /// Adds one DataChangeLogger entry to changeLogsList for each listed column whose text
        /// differs from its original value; it does nothing unless the row is Modified. Every block
        /// follows the same pattern: set the type name, read the current value as a string through
        /// str, fetch the original with GetOriginalColumnValue, compare the two as text, and on a
        /// difference call AddChangeLog. For example, PriceStatus going from 2 to 3 adds an entry
        /// with OldValue "2" and NewValue "3".
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                // These four locals are reused by every column block, and each block overwrites
                // them before it reads them.
                Object objOriginalValue = null;
				String szCurrentValue = null;
				String szDataType = String.Empty;
				String szDataTypeExtraInfo = String.Empty;
                szDataType = "System.Int32"; szCurrentValue = str.PriceType;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceType");
// Both sides must be non-null, so a change from null to a value, or from a value to null, adds no
// entry.
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceType; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.DateTime"; szCurrentValue = str.PriceCreatedDate;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceCreatedDate");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{
// The text comparison decides whether a change is logged, but the entry stores both dates as tick
// counts. This block also overwrites szCurrentValue with the current ticks; the next block assigns
// it again before use.
var szOriginalValue = Convert.ToString(objOriginalValue); if (objOriginalValue is DateTime) { DateTime originalDate = (DateTime)objOriginalValue; szOriginalValue = originalDate.Ticks.ToString(); szCurrentValue = this.PriceCreatedDate.Ticks.ToString(); }Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceCreatedDate; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Int64"; szCurrentValue = str.PriceCreatedByIdUser;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceCreatedByIdUser");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceCreatedByIdUser; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Int32"; szCurrentValue = str.PriceStatus;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceStatus");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceStatus; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Int64"; szCurrentValue = str.PriceForeignID;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceForeignID");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceForeignID; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Int64"; szCurrentValue = str.CustomerAgentIdClient;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("CustomerAgentIdClient");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.CustomerAgentIdClient; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Int32"; szCurrentValue = str.CustomerAgentLimit;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("CustomerAgentLimit");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.CustomerAgentLimit; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Int64"; szCurrentValue = str.IdClient;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("IdClient");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.IdClient; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
// Amounts are compared as text, so two renderings of the same amount that differ only in trailing
// zeros or formatting count as a change.
szDataType = "System.Decimal"; szCurrentValue = str.PriceLevyTotal;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceLevyTotal");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceLevyTotal; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Decimal"; szCurrentValue = str.PriceTaxTotal;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceTaxTotal");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceTaxTotal; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Decimal"; szCurrentValue = str.PriceBaseTotal;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceBaseTotal");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceBaseTotal; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Decimal"; szCurrentValue = str.PriceAdditionalServiceTotal;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceAdditionalServiceTotal");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceAdditionalServiceTotal; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Decimal"; szCurrentValue = str.PriceGrandTotal;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceGrandTotal");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceGrandTotal; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Int32"; szCurrentValue = str.PriceDataTable;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceDataTable");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceDataTable; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.String"; szCurrentValue = str.PriceRateNotes;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceRateNotes");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceRateNotes; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Int64"; szCurrentValue = str.IdInvoice;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("IdInvoice");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.IdInvoice; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Int32"; szCurrentValue = str.InvoiceProcessType;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("InvoiceProcessType");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.InvoiceProcessType; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Int32"; szCurrentValue = str.InvoiceProcessTypeSetFrom;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("InvoiceProcessTypeSetFrom");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.InvoiceProcessTypeSetFrom; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Int64"; szCurrentValue = str.IdClientCard;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("IdClientCard");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.IdClientCard; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Int64"; szCurrentValue = str.IdInvoiceGroupRule;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("IdInvoiceGroupRule");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.IdInvoiceGroupRule; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.String"; szCurrentValue = str.PriceUserNotes;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceUserNotes");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceUserNotes; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Boolean"; szCurrentValue = str.PriceReviewRequired;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceReviewRequired");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceReviewRequired; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.String"; szCurrentValue = str.PriceReviewRequiredSystemComment;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceReviewRequiredSystemComment");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceReviewRequiredSystemComment; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Int64"; szCurrentValue = str.PriceReviewRequiredCompletedIdUser;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceReviewRequiredCompletedIdUser");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceReviewRequiredCompletedIdUser; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Boolean"; szCurrentValue = str.PriceIsLocked;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceIsLocked");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceIsLocked; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Int64"; szCurrentValue = str.PriceRatingFromIdZone;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceRatingFromIdZone");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceRatingFromIdZone; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Int64"; szCurrentValue = str.PriceRatingToIdZone;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceRatingToIdZone");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceRatingToIdZone; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Decimal"; szCurrentValue = str.PriceCubicWeightUsed;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceCubicWeightUsed");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceCubicWeightUsed; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Boolean"; szCurrentValue = str.PriceIgnoreCubicConversion;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceIgnoreCubicConversion");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceIgnoreCubicConversion; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Boolean"; szCurrentValue = str.PriceHoldOffInvoice;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceHoldOffInvoice");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceHoldOffInvoice; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Decimal"; szCurrentValue = str.PriceBaseTotalImported;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceBaseTotalImported");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceBaseTotalImported; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Decimal"; szCurrentValue = str.PriceAdditionalServiceTotalImported;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceAdditionalServiceTotalImported");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceAdditionalServiceTotalImported; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Decimal"; szCurrentValue = str.PriceLevyTotalImported;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceLevyTotalImported");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceLevyTotalImported; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Decimal"; szCurrentValue = str.PriceTaxTotalImported;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceTaxTotalImported");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceTaxTotalImported; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Decimal"; szCurrentValue = str.PriceGrandTotalImported;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceGrandTotalImported");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceGrandTotalImported; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Int32"; szCurrentValue = str.PriceImportedResult;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceImportedResult");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceImportedResult; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.String"; szCurrentValue = str.PriceImportedNotes;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceImportedNotes");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceImportedNotes; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Int64"; szCurrentValue = str.PriceImportedAckResultCompletedIdUser;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceImportedAckResultCompletedIdUser");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceImportedAckResultCompletedIdUser; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Int64"; szCurrentValue = str.PriceImportedAckPriceDiffCompletedIdUser;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceImportedAckPriceDiffCompletedIdUser");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceImportedAckPriceDiffCompletedIdUser; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Boolean"; szCurrentValue = str.PriceImportAckResultIssue;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceImportAckResultIssue");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceImportAckResultIssue; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Boolean"; szCurrentValue = str.PriceImportAckPriceDiff;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceImportAckPriceDiff");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceImportAckPriceDiff; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.String"; szCurrentValue = str.PriceImportAdditionalServiceNote;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceImportAdditionalServiceNote");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceImportAdditionalServiceNote; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.String"; szCurrentValue = str.PriceImportStaffNotes;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceImportStaffNotes");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceImportStaffNotes; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Int64"; szCurrentValue = str.PriceIdRateScheduleUsed;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceIdRateScheduleUsed");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceIdRateScheduleUsed; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
// The stored CRC is logged like any other column, so when it is recomputed on the same save as a
// total it adds an entry of its own.
szDataType = "System.String"; szCurrentValue = str.PriceBiCrc;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceBiCrc");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceBiCrc; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.String"; szCurrentValue = str.InvoiceGroupStr;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("InvoiceGroupStr");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.InvoiceGroupStr; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Decimal"; szCurrentValue = str.PricePreImportPreTaxTotal;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PricePreImportPreTaxTotal");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PricePreImportPreTaxTotal; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Int64"; szCurrentValue = str.PriceLastPriceCheck;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceLastPriceCheck");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceLastPriceCheck; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
szDataType = "System.Decimal"; szCurrentValue = str.PriceChargedWeight;
				szDataTypeExtraInfo = String.Empty; objOriginalValue = this.GetOriginalColumnValue("PriceChargedWeight");
if(objOriginalValue != null && szCurrentValue != null && Convert.ToString(objOriginalValue) != szCurrentValue)
{ 
String szOriginalValue = Convert.ToString(objOriginalValue); Boolean IsHiddenDataLog = false; String szExtraInfo = ""; String szEnumName = ""; String szColumnName = PriceMetadata.PropertyNames.PriceChargedWeight; String szOverrideColumnName = ""; AddChangeLog(szOriginalValue, szCurrentValue, szColumnName, szOverrideColumnName, szDataType, szDataTypeExtraInfo, szEnumName, "",  "", szExtraInfo, changeLogsList,IsHiddenDataLog);}
            }
        }

        /// <summary>
        /// Wraps one column change in a DataChangeLogger keyed by this row's IdPrice under the data
        /// set name "Price" and appends it to the caller's list. Nothing is written here; Save
        /// passes the list to DataLog.ProcessLog after base.Save. overrideColumnName is stored as
        /// DisplayFieldName, and the extraInfo argument goes into DataTypeExtraInfo.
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
            List<LoggingBase> changeLogsList,
            Boolean hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger
            {
                Id = IdPrice,
                DataSetname = "Price",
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

        #endregion

        #region DATABASE PERFORMANCE LOGGING

        /// <summary>
        /// Sends one DatabasePerformanceLogger entry for the "Price" table to DataLog when
        /// performance logging is enabled, and returns at once otherwise.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            // Any exception raised while building or sending the entry is swallowed, so a logging
            // failure never breaks the save that called this.
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;

                // The query text is passed through IfNullOrEmpty with string.Empty before it is
                // attached to the entry.
                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(new DatabasePerformanceLogger("Price", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
           
        }

        #endregion

        #region DYNAMIC CALLING FUNCTIONS FOR SAVE AND DELETE WITHOUT INSTANCE

        /// <summary>
        /// Deletes by key without loading the row. AcceptChanges makes the bare object look like an
        /// unchanged existing row, so that MarkAsDeleted can move it to Deleted. Save then takes
        /// the path with the flag set: the group loop adds no copies for a Deleted row, LogChanges
        /// records nothing, and a timing entry is still written.
        /// </summary>
        public static void Delete(long idPrice)
        {
            var obj = new Price();
            obj.IdPrice = idPrice;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save();
        }

        /// <summary>
        /// Same as the overload above, but saves through Save(sqlAccessType). That path stamps
        /// PriceBiCrc from empty totals first and does no group copying or logging.
        /// </summary>
        public static void Delete(long idPrice, esSqlAccessType sqlAccessType)
        {
            var obj = new Price();
            obj.IdPrice = idPrice;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save(sqlAccessType);
        }

        #endregion		
		
		#region Prefetch

        /// <summary>
        /// Describes the InvoiceDetail collection for prefetch: which delegate builds the join,
        /// which property receives the rows, and that both sides link on the single column IdPrice.
        /// </summary>
        public static esPrefetchMap Prefetch_InvoiceDetailCollectionByIdPrice
        {
            get
            {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = InvoiceDetailCollectionByIdPrice_Delegate; map.PropertyName = "InvoiceDetailCollectionByIdPrice"; map.MyColumnName = "IdPrice"; map.ParentColumnName = "IdPrice"; map.IsMultiPartKey = false;
                return map;
            }
        }
		
		/// <summary>
		/// Adds one join level to a prefetch chain. It takes the child query passed in through
		/// data.You, or creates an InvoiceDetailQuery on the first call, and inner-joins a fresh
		/// aliased PriceQuery on IdPrice.
		/// </summary>
		static private void InvoiceDetailCollectionByIdPrice_Delegate(esPrefetchParameters data)
		{
			PriceQuery parent = new PriceQuery(data.NextAlias());
			// The cast yields null if data.You holds a query of another type, and the join below
			// would then fail.
			InvoiceDetailQuery me = data.You != null ? data.You as InvoiceDetailQuery : new InvoiceDetailQuery(data.NextAlias());

			// The first level becomes the root query, and every later level's join is attached to
			// that same root.
			if (data.Root == null)
			{
				data.Root = me;
			}
						
			data.Root.InnerJoin(parent).On(parent.IdPrice == me.IdPrice);
			// Hands the Price query on as the child for the next level, so a deeper prefetch joins
			// from Price upward.
			data.You = parent;

		}
		
		[XmlIgnore()]

		
		public InvoiceDetailCollection InvoiceDetailCollectionByIdPrice
		{
			// Builds the collection on first read and caches it. For a row with no IdPrice yet,
			// the collection stays empty and unfiltered, and no foreign key is preset for its
			// items.
			get
			{
				if(_InvoiceDetailCollectionByIdPrice == null)
				{
					_InvoiceDetailCollectionByIdPrice = new InvoiceDetailCollection();
					this._InvoiceDetailCollectionByIdPrice.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Price", "CollLoad");
					// Registered for post-save under the property name, so it is handled after
					// this Price is saved and ApplyPostSaveKeys can stamp new items with the key.
					this.SetPostSave("InvoiceDetailCollectionByIdPrice", _InvoiceDetailCollectionByIdPrice);
					
					if(IdPrice != null)
					{
						_InvoiceDetailCollectionByIdPrice.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Price", "CollLoad");
						// With lazy loading disabled, no rows are fetched, but the foreign key
						// below is still preset, so items added later get this IdPrice.
						if(!this.es.IsLazyLoadDisabled)
						{
							// Loads only the invoice detail rows whose IdPrice matches this row's
							// key.
							_InvoiceDetailCollectionByIdPrice.Query.Where(_InvoiceDetailCollectionByIdPrice.Query.IdPrice == this.IdPrice);
							_InvoiceDetailCollectionByIdPrice.Query.Load();
						}

						// Auto-hook up Foreign Key
						_InvoiceDetailCollectionByIdPrice.fks.Add(InvoiceDetailMetadata.ColumnNames.IdPrice, this.IdPrice);
					}
				}

				return _InvoiceDetailCollectionByIdPrice;
			}
			
			// Only null is accepted, and any other value throws. Setting null drops the cached
			// collection and its post-save registration, so the next read rebuilds it and queries
			// again.
			set 
			{ 
				if(value != null)
				{
					throw new Exception("'value' Must be null");
				}
				
				if(_InvoiceDetailCollectionByIdPrice != null)
				{
					this.RemovePostSave("InvoiceDetailCollectionByIdPrice");
					_InvoiceDetailCollectionByIdPrice = null;
				}
			} 
		}
		
        /// <summary>
        /// Same prefetch description as above, for PriceDetail rows linked on IdPrice.
        /// </summary>
        public static esPrefetchMap Prefetch_PriceDetailCollectionByIdPrice
        {
            get
            {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = PriceDetailCollectionByIdPrice_Delegate; map.PropertyName = "PriceDetailCollectionByIdPrice"; map.MyColumnName = "IdPrice"; map.ParentColumnName = "IdPrice"; map.IsMultiPartKey = false;
                return map;
            }
        }
		
		/// <summary>
		/// Mirrors the InvoiceDetail delegate: it reuses or creates a PriceDetailQuery, roots the
		/// chain on the first call, inner-joins an aliased PriceQuery on IdPrice, and passes that
		/// query on as the next child.
		/// </summary>
		static private void PriceDetailCollectionByIdPrice_Delegate(esPrefetchParameters data)
		{
			PriceQuery parent = new PriceQuery(data.NextAlias());
			PriceDetailQuery me = data.You != null ? data.You as PriceDetailQuery : new PriceDetailQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}
						
			data.Root.InnerJoin(parent).On(parent.IdPrice == me.IdPrice);
			data.You = parent;

		}
		
		[XmlIgnore()]

		
		public PriceDetailCollection PriceDetailCollectionByIdPrice
		{
			// Same lazy pattern as the InvoiceDetail property: build once, register for post-save,
			// and if a key exists, filter by IdPrice, load unless lazy loading is disabled, and
			// preset the foreign key.
			get
			{
				if(_PriceDetailCollectionByIdPrice == null)
				{
					_PriceDetailCollectionByIdPrice = new PriceDetailCollection();
					this._PriceDetailCollectionByIdPrice.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Price", "CollLoad");
					this.SetPostSave("PriceDetailCollectionByIdPrice", _PriceDetailCollectionByIdPrice);
					
					if(IdPrice != null)
					{
						_PriceDetailCollectionByIdPrice.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Price", "CollLoad");
						if(!this.es.IsLazyLoadDisabled)
						{
							_PriceDetailCollectionByIdPrice.Query.Where(_PriceDetailCollectionByIdPrice.Query.IdPrice == this.IdPrice);
							_PriceDetailCollectionByIdPrice.Query.Load();
						}

						// Auto-hook up Foreign Key
						_PriceDetailCollectionByIdPrice.fks.Add(PriceDetailMetadata.ColumnNames.IdPrice, this.IdPrice);
					}
				}

				return _PriceDetailCollectionByIdPrice;
			}
			
			// Accepts only null. Clearing drops the cache and the post-save registration, so the
			// next read loads the collection again.
			set 
			{ 
				if(value != null)
				{
					throw new Exception("'value' Must be null");
				}
				
				if(_PriceDetailCollectionByIdPrice != null)
				{
					this.RemovePostSave("PriceDetailCollectionByIdPrice");
					_PriceDetailCollectionByIdPrice = null;
				}
			} 
		}
		
		/// <summary>
		/// Returns the collection a prefetch should fill, by property name. Reading the property
		/// builds and, when a key exists, loads it. An unrecognized name returns null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;
	
			switch(name)
			{
				case "InvoiceDetailCollectionByIdPrice":
					coll = this.InvoiceDetailCollectionByIdPrice;
					break;
				case "PriceDetailCollectionByIdPrice":
					coll = this.PriceDetailCollectionByIdPrice;
					break;
			}
	
			return coll;
		}

		/// <summary>
		/// Exposes both child collections as property descriptors typed to their collection class,
		/// each with a sample item of its element type, so both appear as nested properties.
		/// </summary>
		protected override System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			System.Collections.Generic.List<esPropertyDescriptor> props = new System.Collections.Generic.List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "InvoiceDetailCollectionByIdPrice", typeof(InvoiceDetailCollection), new InvoiceDetail()));
			props.Add(new esPropertyDescriptor(this, "PriceDetailCollectionByIdPrice", typeof(PriceDetailCollection), new PriceDetail()));	
			return props;
		}
		#endregion
		/// <summary>
		/// After this Price is saved, every child that is still marked Added in a cached collection
		/// receives this row's IdPrice. For example, if a new Price is saved with key 500, each
		/// added InvoiceDetail and PriceDetail gets IdPrice 500, and already stored children keep
		/// their value. Collections that were never read are skipped.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			if(_InvoiceDetailCollectionByIdPrice != null)
			{
				foreach(InvoiceDetail obj in _InvoiceDetailCollectionByIdPrice)
				{
					if(obj.es.IsAdded)
					{
						obj.IdPrice = this.IdPrice;
					}
				}
			}
			if(_PriceDetailCollectionByIdPrice != null)
			{
				foreach(PriceDetail obj in _PriceDetailCollectionByIdPrice)
				{
					if(obj.es.IsAdded)
					{
						obj.IdPrice = this.IdPrice;
					}
				}
			}
		}
		
	}
}
