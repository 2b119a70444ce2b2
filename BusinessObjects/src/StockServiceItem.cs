/*
 * Extends the generated stock and service item entity with save rules, change logging, mirroring
 * to other database groups and access to its two child collections. Save(esSqlAccessType)
 * recomputes a CRC and a search string from six descriptive fields for any row that is not
 * Unchanged, unless SaveNoChecks is true. Save() works in a fixed order: it picks the connection
 * from the session, builds copies of an added or modified row for each other group that
 * SessionData reports, collects changed columns from their original values, saves this row, and
 * then saves the copies with this row's key. The copies carry lookForOtherTablesToSave set to
 * false, so their own Save() is a plain base save. Order detail and stock movement children are
 * cached on each instance, loaded by IdStockServiceItem and given this record's key once it is
 * saved. Static helpers delete a row by key without loading it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// The debugger shows the Debug property for this type, and XmlType gives the serialized type
	/// the name StockServiceItem, so XML output uses that name whatever the CLR namespace is.
	/// </summary>
	[Serializable , System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("StockServiceItem")]
	public class StockServiceItem : esStockServiceItem
	{

		//this field is declared for prefetching child objects
		OrderDetailCollection _OrderDetailCollectionByIdStockServiceItem;
		/// <summary>
		/// Cache for the stock movement children, handled the same way as the order detail field
		/// above: it stays null until the property getter first runs, and only assigning null
		/// through the property setter sets it back to null.
		/// </summary>
		WarehouseStockMovementCollection _WarehouseStockMovementCollectionByIdStockServiceItem;
            /// <summary>
            /// Set to false only on copies made for other database groups, so their Save() does a
            /// plain base save.
            /// </summary>
            internal bool lookForOtherTablesToSave = true;  


	
		/// <summary>
		/// Every instance made with this constructor starts with SaveNoChecks false, including
		/// those from CreateInstance, those from Clone&lt;T&gt; when T is this class, and those
		/// built by the Delete helpers.
		/// </summary>
		public StockServiceItem()
		{
		    // False means the next save of a changed row recomputes the checksum and search field.
		    SaveNoChecks = false;  
		}
	
		/// <summary>
		/// Internal, so only code in this assembly can set it to true before a save to keep the
		/// stored checksum and search field as they are. The Save(esSqlAccessType) override sets it
		/// back to false after saving any row that is not Unchanged.
		/// </summary>
		internal bool SaveNoChecks { get; set; }
			
		
		/// <summary>
		/// An unchanged row skips the checksum and goes straight to the base save.
		/// </summary>
		public override void Save(esSqlAccessType sqlAccessType)
		{
		    // Every other row state, Added, Modified or Deleted, continues to the checksum step
		    // below.
		    if (this.RowState == esDataRowState.Unchanged)
		    {
		        base.Save(sqlAccessType);
		        // Returning here skips the reset at the end, so if SaveNoChecks was set to true
		        // before saving an unchanged row, it is still true for the next save of this
		        // instance.
		        return;
		    }
		    // The checksum and search field are computed only while SaveNoChecks is false, and it
		    // is set back to false after every save of a changed row, so each such save on an
		    // instance recalculates them.
		    if (!SaveNoChecks)
		    {
		        // The values are written onto this entity before the base save, so the stored row
		        // carries a checksum and search field that match the six fields at the moment of
		        // saving.
		        CalcStockServiceCrc(this);
            }
		    
		    // An exception from the base save leaves the method before the reset below, so
		    // SaveNoChecks keeps its value and a retry behaves like the first attempt.
		    base.Save(sqlAccessType);
		    // Set after the save, so later saves of the same instance recompute the checksum and
		    // search field from the fields as they are then.
		    SaveNoChecks = false;
		}

		/// <summary>
		/// Builds a CRC-32 and a search string from the same six fields: code, alternate code,
		/// name, brand, year of manufacture and description.
		/// </summary>
		internal static void CalcStockServiceCrc(BusinessObjects.StockServiceItem stockServiceItem)
		{
			// The fields are joined with "_" before hashing. For example code "A1", alternate
			// "B2", name "Box", brand "Acme", year 2020 and description "Red" give
			// "A1_B2_Box_Acme_2020_Red". A null field becomes an empty piece, so the separators
			// stay in place.
			var crc32 = Helpers.CalcCrc32(stockServiceItem.StockServiceCode + "_" + stockServiceItem.StockServiceAlternateCode + "_" + stockServiceItem.StockServiceName + "_" + stockServiceItem.StockItemBrand + "_" + stockServiceItem.StockItemYearOfManufacture + "_" + stockServiceItem.StockServiceDescription);
			// The result of Helpers.CalcCrc32 is stored as it is returned, and GetColumnType lists
			// StockServiceItemCrc as System.String. Changing any of the six fields, or their order
			// in the joined string, gives a different input to the checksum.
			stockServiceItem.StockServiceItemCrc = crc32;

			// Each value is wrapped in "||" on both sides, so a search for "||A1||" only matches a
			// whole field. The same example gives "||A1||B2||Box||Acme||2020||Red||".
			string facilityCodeSearchField = $"||{stockServiceItem.StockServiceCode}||{stockServiceItem.StockServiceAlternateCode}||{stockServiceItem.StockServiceName}||{stockServiceItem.StockItemBrand}||{stockServiceItem.StockItemYearOfManufacture}||{stockServiceItem.StockServiceDescription}||";
			// A null field leaves an empty gap instead of dropping out, so every field keeps its
			// position. With a null alternate code the example becomes
			// "||A1||||Box||Acme||2020||Red||", and a search for "||Box||" still finds the name.
			stockServiceItem.StockItemSearchField = facilityCodeSearchField;
		}

		/// <summary>
		/// RootHidden makes the debugger list the entries of the array directly, with no Debug node
		/// shown above them.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]        
		protected override esEntityDebuggerView[] Debug
        {
			get
			{
			   // Returns the base view unchanged; the debugger attribute above is the only thing
			   // this override adds.
			   return base.Debug;
			}
		}
		
		public override esEntity CreateInstance()
		{
            // Returns this subclass, so entities created through CreateInstance get the Save
            // overrides, the Clone methods and LogChanges defined here.
            return new StockServiceItem();
		}
	
		/// <summary>
		/// Returns a new entity holding every column except those whose names start with "id" in
		/// any letter case. That leaves out the key and the foreign keys such as IdClient, and it
		/// also leaves out any other column whose name happens to begin with those letters.
		/// </summary>
		public override T Clone<T>()
		{
		    // The loop below gives the new object no key and no id columns, so callers that need
		    // them, such as Save(), set them on the result themselves.
		    T obj = new T();
            
			// Walks the columns this entity reports at the moment of the call, and the prefix test
			// below either copies or skips each one.
			foreach(string s in this.GetCurrentListOfColumns())
            {
                // The name is lowered before the test, so "IdClient", "IDCLIENT" and
                // "idstockserviceitem" are all skipped. "CustomerIdClient" and
                // "StockIdDangerousGoods" are copied, because "id" appears only in the middle of
                // those names.
                if (!s.ToLower().StartsWith("id"))
                {
                    // The value is read by the same name that SetColumn writes to on the next
                    // line, so source and target must use the same column names, as two
                    // StockServiceItem entities do.
                    var columnClone = this.GetColumn(s);
                    obj.SetColumn(s, columnClone);
                }
            }
            
			return obj;
		}
        
		/// <summary>
		/// Copies values onto an existing entity under the same "id" prefix rule as Clone&lt;T&gt;,
		/// so the target keeps its own key and id columns.
		/// </summary>
		public void Clone(esEntity entity)
		{
 
            // Each matching column in the target is overwritten. Columns the target has but this
            // entity does not list are left as they were, and this method never changes the
            // target's key or id columns.
            foreach (string s in this.GetCurrentListOfColumns())
            {
                // Uses the same lowered "id" prefix test as Clone<T>, so both methods copy the
                // same set of columns from a given entity.
                if (!s.ToLower().StartsWith("id"))
                {
                    var columnClone = this.GetColumn(s);
                    entity.SetColumn(s, columnClone);
                }
            }			
		}
        

        
		/// <summary>
		/// Order matters here: mirror copies are built before the main save, change logs are taken
		/// from original values before base.Save() accepts the row, and the copies are saved last
		/// so an added row can hand them the identity just assigned to this record.
		/// </summary>
		public override void Save()
        {
            // The connection is picked per call from the session, so the same entity can be
            // written to a different database group through forceDatabaseGroup.
            this.es.Connection.Name =
                            SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "StockServiceItem", "Save");
            
            // Captured before any save, because base.Save() changes RowState and the loop at the
            // end still needs to know the record was new.
            bool isNew = this.RowState == esDataRowState.Added;

            // Gets no entries when SessionData returns no other groups or when this row is neither
            // Added nor Modified. A group 0 that lacks the key adds nothing either, and in all
            // these cases the final loop saves nothing extra.
            var otherTableInsertList = new List<StockServiceItem>();


            // Copies built below get lookForOtherTablesToSave = false, so their own Save() takes
            // the else branch straight to base.Save(); without that each copy would fan out to the
            // other groups again.
            if (lookForOtherTablesToSave)
            {
                // Passes the table name and this entity's forced group, and the groups returned
                // decide where copies go. An empty result means this save writes to one database
                // only.
                foreach ( var dbGroup in SessionData.IfCommonSavetoOtherGroupNumbers("StockServiceItem", this.forceDatabaseGroup))
                {
                    // The row state is read inside the loop for every group, so a modified record
                    // is looked up by key in each group and an added record is simply cloned.
                    if(this.RowState == esDataRowState.Modified)
                    {
                        // try and load the record in the required database
                        var record = new StockServiceItem();
                        // The group is forced before LoadByPrimaryKey, so the key is looked up in
                        // the target group's database rather than in this record's own.
                        record.ForceDataBaseGroup(dbGroup);
                        
                        // When the key is missing in that group, any group other than 0 gets a
                        // fresh insert carrying the same key; group 0 is skipped.
                        if (!record.LoadByPrimaryKey(this.IdStockServiceItem))
                        {
                            if (dbGroup != 0)
                            {
                                // Clone<T> leaves out every column whose name starts with "id",
                                // including the key, so the key is set explicitly on the next
                                // line.
                                record = this.Clone<StockServiceItem>();
                                record.IdStockServiceItem = this.IdStockServiceItem;

                                // Auto-increment is switched off on the copy so the explicit key
                                // set above is written on insert instead of being replaced by a
                                // generated one.
                                record.Meta.Columns.FindByColumnName(StockServiceItemMetadata.ColumnNames.IdStockServiceItem).IsAutoIncrement = false;
                                // Set again because the clone is a new object and does not carry
                                // the group that was forced on the record used for the failed
                                // lookup.
                                record.ForceDataBaseGroup(dbGroup);
                                // Marks the copy as an insert, so its later save adds the row in
                                // the target group whatever state Clone<T> left it in.
                                record.RowState = esDataRowState.Added;
                            }
                            else
                            {
                                continue;
                            }
                        }

                        // Set on the loaded record and on the new clone alike, so whichever one
                        // ends up in the list is saved without being mirrored again.
                        record.lookForOtherTablesToSave = false;
                        // Copies every column whose name does not start with "id" onto the loaded
                        // or newly built record, so the other group ends up with this record's
                        // current values and keeps its own key and id columns.
                        this.Clone(record);
                        
                        otherTableInsertList.Add(record);

                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // Clone<T> skips every column starting with "id", so the copy has no key
                        // yet; it is filled in after this record is saved, in the loop below.
                        var record = this.Clone<StockServiceItem>();
                        // IdClient starts with "id", so Clone<T> skipped it; setting it here makes
                        // the copy carry this row's IdClient.
                        record.IdClient = this.IdClient;
                        // Routes the copy's later save to the target group. Unlike the modified
                        // case above, nothing is looked up in that group first.
                        record.ForceDataBaseGroup(dbGroup);
                        
                        record.lookForOtherTablesToSave = false;

                        otherTableInsertList.Add(record);
                    }
                }
                
            }
            else
            {
                // Copies made for other groups end here: no change log, search text, performance
                // timing or further mirroring is done for them.
                base.Save();
                    // The copy list is always empty on this path, so returning before the final
                    // loop leaves no copy unsaved.
                    return;
            }


            // start profiling
            var startQuery = DateTime.UtcNow;

            // Changes are collected into this list before the save and only written out after
            // base.Save() succeeds, so a failed save leaves no change log.
            var changeLogsList = new List<LoggingBase>();
            // log changes
            LogChanges(changeLogsList);

            // Called here while RowState is still Added or Modified; after base.Save() it would
            // return at once.
            SetSearchText();

            // If this throws, the collected change logs are never processed, no performance entry
            // is written and none of the copies are saved.
            base.Save();
            
		    // Log changes
            if (changeLogsList.Count>0)
            {
                // Runs only when at least one column changed, and hands the whole batch for this
                // save to DataLog in a single call.
                DataLog.ProcessLog(changeLogsList);
            }
            
            
			// record end
			var endQuery = DateTime.UtcNow;

	        // Query.es.LastQuery is passed on as it stands; a null or empty text becomes
	        // string.Empty inside LogDatabasePerformance.
	        LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, Query.es.LastQuery);
            
            // For an added record the key is only known after base.Save() above, so each copy
            // takes that key with auto-increment switched off; otherwise every group would assign
            // its own key and the copies would not match this row.
            foreach (var dbTable in otherTableInsertList)
            {
                // Copies of modified rows skip this block because they already hold the key,
                // either loaded by LoadByPrimaryKey in their group or set explicitly on the clone.
                if (isNew)
                {
                    dbTable.IdStockServiceItem = this.IdStockServiceItem;
                    dbTable.Meta.Columns.FindByColumnName(StockServiceItemMetadata.ColumnNames.IdStockServiceItem).IsAutoIncrement = false;
                }

                // Each copy's Save() finds lookForOtherTablesToSave false and goes straight to
                // base.Save(). An exception here leaves the method after this record has been
                // saved and its change log has been handed to DataLog.
                dbTable.Save();
            }
            

        }
        
        /// <summary>
        /// Only Added or Modified rows get past this check, and nothing else is done after it.
        /// </summary>
        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
                return;
        }
            
        /// <summary>
        /// Maps a column name to its CLR type name. The match is exact and case sensitive, and any
        /// unknown name gives an empty string rather than an error.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            // The switch uses exact string equality, so "StockCaseLength" gives "System.Decimal"
            // while "stockcaselength" gives an empty string. The type names match the dataType
            // strings that LogChanges uses for the same columns.
            switch (columnName)
            {
                // The key column is listed here even though LogChanges never logs it.
                case "IdStockServiceItem" :
                    return "System.Int64";
                case "IdClient" :
                    return "System.Int64";
                case "StockServiceItemCreatedDate" :
                    return "System.DateTime";
                case "StockServiceItemCreatedIdUser" :
                    return "System.Int64";
                case "StockItemWeightUom" :
                    return "System.String";
                case "StockItemLengthUom" :
                    return "System.String";
                case "StockServiceName" :
                    return "System.String";
                case "StockServiceDescription" :
                    return "System.String";
                case "StockServiceItemStatus" :
                    return "System.Int32";
                case "StockServiceCode" :
                    return "System.String";
                case "CustomerIdClient" :
                    return "System.Int64";
                case "StockItemBrand" :
                    return "System.String";
                case "StockItemYearOfManufacture" :
                    return "System.Int32";
                case "StockCaseLength" :
                    return "System.Decimal";
                case "StockCaseWidth" :
                    return "System.Decimal";
                case "StockCaseHeight" :
                    return "System.Decimal";
                case "StockCaseWeight" :
                    return "System.Decimal";
                case "StockUnitsPerCase" :
                    return "System.Int32";
                case "StockUnitsTitle" :
                    return "System.String";
                case "StockServiceType" :
                    return "System.Int32";
                case "StockCasePerBin" :
                    return "System.Int32";
                case "StockIdDangerousGoods" :
                    return "System.Int64";
                case "StockItemSearchField" :
                    return "System.String";
                // The checksum column is described as a string, which matches the dataType that
                // LogChanges uses when it logs StockServiceItemCrc.
                case "StockServiceItemCrc" :
                    return "System.String";
                case "StockServiceAlternateCode" :
                    return "System.String";
                case "StockBinWidth" :
                    return "System.Decimal";
                case "StockBinHeight" :
                    return "System.Decimal";
                case "StockBinLength" :
                    return "System.Decimal";
                case "StockBinWeight" :
                    return "System.Decimal";
                case "StockBinFreightDescription" :
                    return "System.String";
                case "StockCaseFreightDescription" :
                    return "System.String";
                case "StockUnitFreightDescription" :
                    return "System.String";
                case "StockPickBinSequence" :
                    return "System.Int32";
                case "StockUnitBarcode" :
                    return "System.String";
                case "StockCaseTitle" :
                    return "System.String";
                case "StockBinTitle" :
                    return "System.String";
                // A null columnName also ends up here, because no case matches null, so it returns
                // an empty string as well.
                default:
                    return "";                
            }
        }      
    
        /// <summary>
        /// Makes one entry for each column whose original value, turned into a string, differs from
        /// its current string form. Only Modified rows are checked, and IdStockServiceItem itself
        /// is never logged.
        /// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            // Added and Deleted rows add no entries, so the list passed in is left as it was.
            // Below there is one block for each column that GetColumnType names except the key, in
            // the same order, 35 in all.
            if (this.RowState == esDataRowState.Modified)
            {
                // Every block below reuses these four locals. Each block assigns all four before
                // its test, so no value carries over from the previous column.
                Object currentValue = null;
                String strCurrentValue = null;
		        string dataType = string.Empty;
	            string dataExtraInfo = string.Empty;
	                      
                // GetOriginalColumnValue gives the value as it stood before the pending change,
                // and the str accessor gives the current value as text. The two are compared as
                // strings, with the original turned into text by Convert.ToString.
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.IdClient);
                strCurrentValue = this.str.IdClient;
                dataType = "System.Int64";
	            dataExtraInfo = string.Empty;
                // Nothing is logged when either side is null, so a change from null to a value or
                // from a value to null leaves no entry.
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	// Id is this row's key, so all entries from one call share an Id and differ
                 	// only by FieldName. The display name, enum name and lookup fields are left
                 	// empty in every block of this method.
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.IdClient,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   // Entries are appended in block order, so when IdClient has changed, it is the
                   // first entry this method adds.
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockServiceItemCreatedDate);
                strCurrentValue = this.str.StockServiceItemCreatedDate;
                dataType = "System.DateTime";
	            dataExtraInfo = string.Empty;
                // The test compares the text forms of both sides before any conversion to ticks,
                // so ticks are computed only once the text forms differ.
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                
					// Dates are logged as tick counts on both sides, so the old and new values are
					// compared and stored free of culture date formats.
					string currentValueStr = (Convert.ToString(currentValue));
                     // If the original value is not a DateTime, both sides keep their plain text
                     // forms and are logged that way.
                     if (currentValue is DateTime)
					{
						DateTime dt = (DateTime)currentValue;
						currentValueStr = dt.Ticks.ToString();
						// The new side is read from the typed property rather than the str
						// accessor, so both values are tick counts. For example, two dates one day
						// apart differ by 864000000000 ticks.
						strCurrentValue = this.StockServiceItemCreatedDate.Ticks.ToString();
					}
					
                	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockServiceItemCreatedDate,
                        OldValue = Convert.ToString(currentValueStr),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockServiceItemCreatedIdUser);
                strCurrentValue = this.str.StockServiceItemCreatedIdUser;
                dataType = "System.Int64";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockServiceItemCreatedIdUser,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                // String columns are compared with exact equality, so a change of letter case
                // alone, such as "kg" to "KG", is logged.
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockItemWeightUom);
                strCurrentValue = this.str.StockItemWeightUom;
                dataType = "System.String";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockItemWeightUom,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockItemLengthUom);
                strCurrentValue = this.str.StockItemLengthUom;
                dataType = "System.String";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockItemLengthUom,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockServiceName);
                strCurrentValue = this.str.StockServiceName;
                dataType = "System.String";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockServiceName,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockServiceDescription);
                strCurrentValue = this.str.StockServiceDescription;
                dataType = "System.String";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockServiceDescription,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockServiceItemStatus);
                strCurrentValue = this.str.StockServiceItemStatus;
                dataType = "System.Int32";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockServiceItemStatus,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                // The code is compared exactly, so adding or removing trailing spaces counts as a
                // change and gets an entry.
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockServiceCode);
                strCurrentValue = this.str.StockServiceCode;
                dataType = "System.String";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockServiceCode,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                // CustomerIdClient is logged like any other column. IdStockServiceItem is the only
                // column left out, so a name that contains "Id" is no reason to skip a column
                // here.
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.CustomerIdClient);
                strCurrentValue = this.str.CustomerIdClient;
                dataType = "System.Int64";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.CustomerIdClient,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockItemBrand);
                strCurrentValue = this.str.StockItemBrand;
                dataType = "System.String";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockItemBrand,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockItemYearOfManufacture);
                strCurrentValue = this.str.StockItemYearOfManufacture;
                dataType = "System.Int32";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockItemYearOfManufacture,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                // Decimal columns are compared as text, not numerically, so whether an entry is
                // made depends on how each side formats the value.
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockCaseLength);
                strCurrentValue = this.str.StockCaseLength;
                dataType = "System.Decimal";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockCaseLength,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockCaseWidth);
                strCurrentValue = this.str.StockCaseWidth;
                dataType = "System.Decimal";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockCaseWidth,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockCaseHeight);
                strCurrentValue = this.str.StockCaseHeight;
                dataType = "System.Decimal";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockCaseHeight,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockCaseWeight);
                strCurrentValue = this.str.StockCaseWeight;
                dataType = "System.Decimal";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockCaseWeight,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockUnitsPerCase);
                strCurrentValue = this.str.StockUnitsPerCase;
                dataType = "System.Int32";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockUnitsPerCase,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockUnitsTitle);
                strCurrentValue = this.str.StockUnitsTitle;
                dataType = "System.String";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockUnitsTitle,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockServiceType);
                strCurrentValue = this.str.StockServiceType;
                dataType = "System.Int32";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockServiceType,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockCasePerBin);
                strCurrentValue = this.str.StockCasePerBin;
                dataType = "System.Int32";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockCasePerBin,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                // StockIdDangerousGoods is logged even though it holds an id. The "id" prefix rule
                // used by the Clone methods applies only to names that begin with it.
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockIdDangerousGoods);
                strCurrentValue = this.str.StockIdDangerousGoods;
                dataType = "System.Int64";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockIdDangerousGoods,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                // The search field and CRC columns are compared as well, so a save that
                // recalculated them logs them as changes too.
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockItemSearchField);
                strCurrentValue = this.str.StockItemSearchField;
                dataType = "System.String";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockItemSearchField,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockServiceItemCrc);
                strCurrentValue = this.str.StockServiceItemCrc;
                dataType = "System.String";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockServiceItemCrc,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                // The alternate code is the second of the six checksum fields, so when it changes,
                // the search field and checksum blocks above also differ once those two values
                // have been recalculated.
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockServiceAlternateCode);
                strCurrentValue = this.str.StockServiceAlternateCode;
                dataType = "System.String";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockServiceAlternateCode,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockBinWidth);
                strCurrentValue = this.str.StockBinWidth;
                dataType = "System.Decimal";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockBinWidth,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockBinHeight);
                strCurrentValue = this.str.StockBinHeight;
                dataType = "System.Decimal";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockBinHeight,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockBinLength);
                strCurrentValue = this.str.StockBinLength;
                dataType = "System.Decimal";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockBinLength,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockBinWeight);
                strCurrentValue = this.str.StockBinWeight;
                dataType = "System.Decimal";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockBinWeight,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockBinFreightDescription);
                strCurrentValue = this.str.StockBinFreightDescription;
                dataType = "System.String";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockBinFreightDescription,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockCaseFreightDescription);
                strCurrentValue = this.str.StockCaseFreightDescription;
                dataType = "System.String";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockCaseFreightDescription,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockUnitFreightDescription);
                strCurrentValue = this.str.StockUnitFreightDescription;
                dataType = "System.String";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockUnitFreightDescription,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                // The pick sequence is an Int32 compared by its text like the other integer
                // columns. As for every column, a null on either side means no entry.
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockPickBinSequence);
                strCurrentValue = this.str.StockPickBinSequence;
                dataType = "System.Int32";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockPickBinSequence,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockUnitBarcode);
                strCurrentValue = this.str.StockUnitBarcode;
                dataType = "System.String";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockUnitBarcode,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockCaseTitle);
                strCurrentValue = this.str.StockCaseTitle;
                dataType = "System.String";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockCaseTitle,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                                
                // This is the last block; the method adds nothing to the list after it.
                currentValue = this.GetOriginalColumnValue(StockServiceItemMetadata.ColumnNames.StockBinTitle);
                strCurrentValue = this.str.StockBinTitle;
                dataType = "System.String";
	            dataExtraInfo = string.Empty;
                if ((currentValue != null && strCurrentValue != null && Convert.ToString(currentValue) != strCurrentValue))
                {
                 	var dataChangeLogger = new DataChangeLogger()
		           {
		                
					    Id = this.IdStockServiceItem,
		                DataSetname = "StockServiceItem",
					    FieldName = StockServiceItemMetadata.ColumnNames.StockBinTitle,
                        OldValue = Convert.ToString(currentValue),
					    NewValue = strCurrentValue,
                        DataType = dataType, 
		                DisplayFieldName = string.Empty,
					    EnumName = string.Empty,
					    LookupRefFormula = string.Empty,
					    LookupForeignKeyFormula = string.Empty,
		                DataTypeExtraInfo = dataExtraInfo,
		                HiddenDataChange = false
				   };
                   changeLogsList.Add(dataChangeLogger);
	           }
                            }
        }

	    /// <summary>
	    /// Builds the same entry as the blocks in LogChanges, with display name, enum name and
	    /// lookup values supplied by the caller.
	    /// </summary>
	    private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
	    {
	        // The values are stored as given, with no comparison or null test, so callers decide
	        // whether a change happened and pass the text forms themselves. Unlike the blocks in
	        // LogChanges, HiddenDataChange can be true here.
	        changeLogsList.Add(new DataChangeLogger()
	        {
	            Id = this.IdStockServiceItem,
	            DataSetname = "StockServiceItem",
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
        /// Skips logging when the performance logger is turned off. Any error while logging is
        /// swallowed so a logging fault cannot stop the save that called it.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
                 
			// The try also covers the enabled check, so an exception while reading that flag is
			// swallowed as well.
			try 
			{
				// When the logger is off, no logger object is built and queryStr is never looked
				// at.
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
					return;

				// After this line queryStr is never null when it is passed to the performance
				// logger.
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				// The table name is always "StockServiceItem". The row count and query type come
				// from the caller, and Save() passes 1 and QueryTypes.Save.
				DataLog.ProcessLog(new DatabasePerformanceLogger("StockServiceItem", startQuery, endQuery, queryStr, rowCount, queryType));
			} 
			catch 
			{
				// ignore errors. something is wrong in the logger database.
			}
		}
        
		/// <summary>
		/// Deletes by key without loading the row: the key is set, AcceptChanges makes the row
		/// count as existing, and MarkAsDeleted then turns the save into a delete. If the order
		/// changes, the row would be saved as a new insert instead.
		/// </summary>
		public static void Delete(long idStockServiceItem)
		{
			// The new entity holds only the key; no other column is read from the database before
			// the delete.
			BusinessObjects.StockServiceItem entity = new BusinessObjects.StockServiceItem();
            entity.IdStockServiceItem = idStockServiceItem;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Goes through the Save() override. A deleted row is neither Added nor Modified, so no
			// copies for other groups are built and LogChanges adds nothing. The connection is
			// still chosen from the session, and a performance entry is written when that logger
			// is on.
			entity.Save();			
		}
		
		/// <summary>
		/// Same as Delete(long) but goes through the Save(esSqlAccessType) override. Deleted rows
		/// skip the checksum there because they are not Unchanged and are still passed to the base
		/// save.
		/// </summary>
		public static void Delete(long idStockServiceItem, esSqlAccessType sqlAccessType)
		{
			BusinessObjects.StockServiceItem entity = new BusinessObjects.StockServiceItem();
            entity.IdStockServiceItem = idStockServiceItem;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// The row reaches Save(esSqlAccessType) as Deleted, which is not Unchanged, so with
			// SaveNoChecks false it goes through the checksum step before the base save. Unlike
			// Delete(long), this path does not set the connection name from the session.
			entity.Save(sqlAccessType);
		
		}

		#region Table Structure
			
	
		/// <summary>
		/// Describes the order detail prefetch: OrderDetail.IdStockServiceItem is matched to this
		/// table's IdStockServiceItem as a single-column key, and PropertyName names the collection
		/// property the map belongs to. A new map is built on every read.
		/// </summary>
		public static esPrefetchMap Prefetch_OrderDetailCollectionByIdStockServiceItem
        {
			get		
			{
				esPrefetchMap map = new esPrefetchMap();
			    map.PrefetchDelegate = OrderDetailCollectionByIdStockServiceItem_Delegate;
			    map.PropertyName = "OrderDetailCollectionByIdStockServiceItem";
			    map.MyColumnName = "IdStockServiceItem";
			    map.ParentColumnName = "IdStockServiceItem";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Joins the child query to this parent on IdStockServiceItem. The first call in a chain
		/// becomes the root, and data.You is handed on so the next level joins onto this parent.
		/// </summary>
		private static void OrderDetailCollectionByIdStockServiceItem_Delegate(esPrefetchParameters data)
		{
			// The parent gets a fresh alias from data.NextAlias on every call.
			BusinessObjects.StockServiceItemQuery parent = new BusinessObjects.StockServiceItemQuery(data.NextAlias());
			// A query handed on by the level before is reused as the child side; otherwise a new
			// order detail query with its own alias starts the chain.
			BusinessObjects.OrderDetailQuery me = data.You != null ? data.You as BusinessObjects.OrderDetailQuery : new BusinessObjects.OrderDetailQuery(data.NextAlias());
			
			if (data.Root == null)
			{
				data.Root = me;
			}

			// The join is added to the root query, while its condition compares the new parent
			// alias with me, so every level of a chain hangs off the first query.
			data.Root.InnerJoin(parent).On(parent.IdStockServiceItem == me.IdStockServiceItem);

			data.You = parent;
		}

		[System.Xml.Serialization.XmlIgnore]	
        public BusinessObjects.OrderDetailCollection OrderDetailCollectionByIdStockServiceItem
		{
			get
			{
				// Created once and kept. The rows are loaded on first access unless lazy loading
				// is turned off, and new children are given this record's key through fks.
				if(_OrderDetailCollectionByIdStockServiceItem == null)
				{
					_OrderDetailCollectionByIdStockServiceItem = new OrderDetailCollection();
                    // The collection and its query both take a connection name from the session
                    // using this entity's forceDatabaseGroup, so the children are read with the
                    // group this record is bound to.
                    _OrderDetailCollectionByIdStockServiceItem.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "StockServiceItem", "CollLoad"); 
					// Registered under the same name that CreateCollectionForPrefetch switches on
					// and that the setter removes.
					this.SetPostSave("OrderDetailCollectionByIdStockServiceItem", _OrderDetailCollectionByIdStockServiceItem);
									

					_OrderDetailCollectionByIdStockServiceItem.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "StockServiceItem", "CollLoad"); 

				    if (!this.es.IsLazyLoadDisabled)
				    {
				        // The filter uses the key this entity holds on first access. Because the
				        // collection is cached, a later change of key does not reload it.
				        _OrderDetailCollectionByIdStockServiceItem.Query.Where(_OrderDetailCollectionByIdStockServiceItem.Query.IdStockServiceItem == this.IdStockServiceItem);
				        _OrderDetailCollectionByIdStockServiceItem.Query.Load();
				    }

                    // Auto-hookup Foreign Keys
			        _OrderDetailCollectionByIdStockServiceItem.fks.Add(OrderDetailMetadata.ColumnNames.IdStockServiceItem, this.IdStockServiceItem);
				}

				return _OrderDetailCollectionByIdStockServiceItem;
			}
			
			set
			{
			    // The setter only clears the collection. Any other value throws, and clearing also
			    // takes the collection off the post-save list so a later save leaves it alone.
			    if (value != null) throw new Exception("'value' Must be null");
			
				// Assigning null when no collection is cached does nothing.
				if(_OrderDetailCollectionByIdStockServiceItem != null) 
				{ 
					this.RemovePostSave("OrderDetailCollectionByIdStockServiceItem"); 
					_OrderDetailCollectionByIdStockServiceItem = null;
					
				} 
			} 			
		}

		/// <summary>
		/// Same shape as the order detail map, for stock movement rows joined on
		/// IdStockServiceItem.
		/// </summary>
		public static esPrefetchMap Prefetch_WarehouseStockMovementCollectionByIdStockServiceItem
        {
			get		
			{
				esPrefetchMap map = new esPrefetchMap();
			    map.PrefetchDelegate = WarehouseStockMovementCollectionByIdStockServiceItem_Delegate;
			    map.PropertyName = "WarehouseStockMovementCollectionByIdStockServiceItem";
			    map.MyColumnName = "IdStockServiceItem";
			    map.ParentColumnName = "IdStockServiceItem";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Same join logic as the order detail delegate, with WarehouseStockMovementQuery as the
		/// child side. The root is set only once, each join hangs off it, and the parent is handed
		/// on as data.You.
		/// </summary>
		private static void WarehouseStockMovementCollectionByIdStockServiceItem_Delegate(esPrefetchParameters data)
		{
			BusinessObjects.StockServiceItemQuery parent = new BusinessObjects.StockServiceItemQuery(data.NextAlias());
			BusinessObjects.WarehouseStockMovementQuery me = data.You != null ? data.You as BusinessObjects.WarehouseStockMovementQuery : new BusinessObjects.WarehouseStockMovementQuery(data.NextAlias());
			
			if (data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdStockServiceItem == me.IdStockServiceItem);

			data.You = parent;
		}

		[System.Xml.Serialization.XmlIgnore]	
        public BusinessObjects.WarehouseStockMovementCollection WarehouseStockMovementCollectionByIdStockServiceItem
		{
			get
			{
				// Built once and kept, as for order details. Connection names come from the
				// session, rows load by this record's key unless lazy loading is off, new children
				// get the key through fks, and the collection is registered for post-save.
				if(_WarehouseStockMovementCollectionByIdStockServiceItem == null)
				{
					_WarehouseStockMovementCollectionByIdStockServiceItem = new WarehouseStockMovementCollection();
                    _WarehouseStockMovementCollectionByIdStockServiceItem.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "StockServiceItem", "CollLoad"); 
					this.SetPostSave("WarehouseStockMovementCollectionByIdStockServiceItem", _WarehouseStockMovementCollectionByIdStockServiceItem);
									

					_WarehouseStockMovementCollectionByIdStockServiceItem.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "StockServiceItem", "CollLoad"); 

				    if (!this.es.IsLazyLoadDisabled)
				    {
				        _WarehouseStockMovementCollectionByIdStockServiceItem.Query.Where(_WarehouseStockMovementCollectionByIdStockServiceItem.Query.IdStockServiceItem == this.IdStockServiceItem);
				        _WarehouseStockMovementCollectionByIdStockServiceItem.Query.Load();
				    }

                    // Auto-hookup Foreign Keys
			        _WarehouseStockMovementCollectionByIdStockServiceItem.fks.Add(WarehouseStockMovementMetadata.ColumnNames.IdStockServiceItem, this.IdStockServiceItem);
				}

				return _WarehouseStockMovementCollectionByIdStockServiceItem;
			}
			
			set
			{
			    // Same rule as the order detail setter: only null is accepted, and it clears the
			    // cached collection and its post-save entry.
			    if (value != null) throw new Exception("'value' Must be null");
			
				if(_WarehouseStockMovementCollectionByIdStockServiceItem != null) 
				{ 
					this.RemovePostSave("WarehouseStockMovementCollectionByIdStockServiceItem"); 
					_WarehouseStockMovementCollectionByIdStockServiceItem = null;
					
				} 
			} 			
		}
			
		/// <summary>
		/// Unknown names return null. Naming a known collection loads it through its getter as a
		/// side effect.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
            esEntityCollectionBase coll = null;
            // Names must match one of the two property names exactly, including case.
            switch (name)
            {
				case "OrderDetailCollectionByIdStockServiceItem":
					coll = this.OrderDetailCollectionByIdStockServiceItem;
					break;
				case "WarehouseStockMovementCollectionByIdStockServiceItem":
					coll = this.WarehouseStockMovementCollectionByIdStockServiceItem;
					break;
				default:
					break;
			}
			return coll;
		}

		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// A new list is built on each call. It holds one descriptor per child collection, each
			// with a new empty entity of the item type.
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
				props.Add(new esPropertyDescriptor(this, "OrderDetailCollectionByIdStockServiceItem", typeof(BusinessObjects.OrderDetailCollection), new OrderDetail()));
				props.Add(new esPropertyDescriptor(this, "WarehouseStockMovementCollectionByIdStockServiceItem", typeof(BusinessObjects.WarehouseStockMovementCollection), new WarehouseStockMovement()));
			
			return props;
		}
		
	
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
		
			// After the parent save, child rows added earlier receive the key produced for this
			// record. Rows that already existed keep the key they have.
			if(_OrderDetailCollectionByIdStockServiceItem != null)
			{
				// Runs only if the getter has created the collection, so order details that were
				// never accessed are not touched.
				foreach(OrderDetail obj in _OrderDetailCollectionByIdStockServiceItem)
				{
					if(obj.es.IsAdded)
					{
						obj.IdStockServiceItem = this.IdStockServiceItem;
					}
				}
			}
		
			// Same assignment for stock movement rows that are still marked as added.
			if(_WarehouseStockMovementCollectionByIdStockServiceItem != null)
			{
				foreach(WarehouseStockMovement obj in _WarehouseStockMovementCollectionByIdStockServiceItem)
				{
					if(obj.es.IsAdded)
					{
						obj.IdStockServiceItem = this.IdStockServiceItem;
					}
				}
			}
		}		
		#endregion
		
	}
}
