/*
 * Order business entity built on the EntitySpaces esOrder base. On save it adds a checksum with
 * quantity and weight totals, per-column change logging, timing logs and copying to other database
 * groups. The parameterless Save resolves the connection and queues a copy of the order for each
 * extra database group that SessionData names. It then records a DataChangeLogger entry for each
 * changed column of a modified row, calls base.Save, passes the logs to DataLog, logs the timing,
 * and only then saves the queued copies, which take a short path because their
 * lookForOtherTablesToSave is false. The Save overload that takes an esSqlAccessType instead
 * recomputes OrderCrc and the totals from the detail lines before saving. The four child
 * collections are created and loaded on first access and get the order id in ApplyPostSaveKeys;
 * GetSuburb shares one static suburb-name cache across all instances.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Entity for one order row. It is serializable and XML-typed as "Order", and in the debugger
	/// it shows the entries of the Debug property through DebuggerDisplay.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("Order")]
	public class Order : esOrder
	{
        /// <summary>
        /// Lazily built child collection of OrderAgentMap rows whose ParentIdOrder points at this
        /// order. It stays null until the property getter first runs, and ApplyPostSaveKeys reads
        /// the field directly, so it only touches collections that already exist.
        /// </summary>
        private OrderAgentMapCollection _OrderAgentMapCollectionByParentIdOrder;
        /// <summary>
        /// Same OrderAgentMap table as the field above, but matched on ChildIdOrder, so one order
        /// can appear on either side of a mapping row.
        /// </summary>
        private OrderAgentMapCollection _OrderAgentMapCollectionByChildIdOrder;
        /// <summary>
        /// Detail lines of the order. CalcOrderCrc sums their quantities and weights, and
        /// Save(esSqlAccessType) passes its SaveNoChecks flag on to this collection.
        /// </summary>
        private OrderDetailCollection _OrderDetailCollectionByIdOrder;
        /// <summary>
        /// Status change rows keyed by IdOrder. They are loaded and keyed the same way as the other
        /// child collections.
        /// </summary>
        private OrderStatusChangeCollection _OrderStatusChangeCollectionByIdOrder;

        /// <summary>
        /// True on every instance the application builds. Save() sets it to false on the copies it
        /// makes for other database groups, so saving a copy goes straight to base.Save without
        /// copying again, logging changes or logging timing.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
		/// <summary>
		/// Starts with SaveNoChecks false, so the first Save(esSqlAccessType) on a new instance
		/// recomputes the checksum and totals.
		/// </summary>
		public Order()
		{
            // Setting it here as well as relying on the bool default makes the starting state
            // explicit for the checksum gate in Save(esSqlAccessType).
            SaveNoChecks = false;
		}
        /// <summary>
        /// Gate for CalcOrderCrc in Save(esSqlAccessType). It is also copied to the detail
        /// collection so the detail lines see the same setting during the same save.
        /// </summary>
        internal bool SaveNoChecks { get; set; }

	    /// <summary>
	    /// Save path for a given access type. It recomputes the checksum and totals unless
	    /// SaveNoChecks is set, saves, and then sets SaveNoChecks so later saves of the same
	    /// instance through this overload skip the recalculation until it is reset to false.
	    /// </summary>
	    public override void Save(esSqlAccessType sqlAccessType)
	    {
			if(!SaveNoChecks)
			{
			    // Runs before base.Save so the saved row already holds the new OrderCrc and
			    // totals. It reads OrderDetailCollectionByIdOrder, which loads the detail lines on
			    // first access when the order has an id.
			    CalcOrderCrc(this);
			}
	        // Any exception from reaching the detail collection, such as a failed lazy load, is
	        // swallowed so the order row itself still saves.
	        try
	        {
	            OrderDetailCollectionByIdOrder.SaveNoChecks = SaveNoChecks;
	        }
	        catch
	        {
	        }

	        // Saves with the requested access type. The detail collection is registered for
	        // post-save by its getter, so it takes part in the framework's hierarchical save.
	        base.Save(sqlAccessType);
	        // From here on this instance skips CalcOrderCrc in this overload, so a second save of
	        // the same object keeps the values computed the first time.
	        SaveNoChecks = true;
	    }

		/// <summary>
		/// Fills OrderCrc, OrderTotalQtyOrdered, OrderTotalQtyPacked and OrderTotalWeight on the
		/// given order. It sums the detail lines of a non-deleted order and hashes a "_"-joined
		/// string of header fields with Helpers.CalcCrc32.
		/// </summary>
		internal static void CalcOrderCrc(Order order)
		{
			// The totals start at zero and stay zero for a deleted order, because the detail loop
			// is skipped in that case.
			decimal qtyCompletedPacked = 0;
			decimal qtyOrderedTotal = 0;
			// Weight is summed as an int and assigned to the decimal OrderTotalWeight column at
			// the end.
			int weightTotal = 0;
		    List<string> counterCrc = new List<string>();
			// A deleted order never touches its detail collection here, so no detail load is
			// triggered for it.
			if(order.RowState != esDataRowState.Deleted)
			{
			    // Reading the property loads the details from the database on first access when
			    // IdOrder is set; for a new order it yields only lines added in memory.
			    foreach (var od in order.OrderDetailCollectionByIdOrder)
			    {
                    // Lines with OrderDetailStatus 7 are left out of every total. Example: lines
                    // ordered 3 and 2, weights 10 and 5, packed 1 and 0, plus a status-7 line of
                    // 4, give totals of 5 ordered, 15 weight and 1 packed.
                    if(od.OrderDetailStatus != 7)
			        {
			            qtyOrderedTotal += od.QuantityOrdered.GetValueOrDefault(0); //do for any non removed as we dont check this on save but want a checksum to see any change
			            // Null weights and quantities count as zero through GetValueOrDefault(0).
			            weightTotal += od.Weight.GetValueOrDefault(0);
			            // The packed total uses the same non-status-7 lines as the ordered total,
			            // so both describe the same set of lines.
			            qtyCompletedPacked += od.QuantityCompletedPacked.GetValueOrDefault(0);
                        // Descriptions are lower-cased before the duplicate check, so "Box" and
                        // "box" count once. A null description reads as "", so ToLower is safe.
                        if (!counterCrc.Contains(od.OrderDetailDescription.ToLower()))
			            {
			                counterCrc.Add(od.OrderDetailDescription.ToLower());
			            }
			        }
			    }
			}

			// Null string fields concatenate as empty text, null zone ids and suburb ids become 0,
			// and a null booking date contributes the ticks of the default DateTime, which is 0.
			// Example: number "A1", location "Shop" and every other field empty gives "A1_Shop_"
			// followed by the remaining separators and the zeros. Any change to one of these
			// fields, or to their order, changes OrderCrc.
			string crc = Helpers.CalcCrc32(order.OrderNumber + "_" + order.LocationName + "_" + order.LocationAddress +
                                           "_" + order.LocationAddress2 + "_" + order.LocationContactEmail + 
                                           "_" + GetSuburb(order.LocationIdSuburb.GetValueOrDefault(0)) + "_" + order.SpecialInstructions +
                                           "_" + order.DstReference + "_" + order.SrcReference + "_" + order.OrderStatus + 
                                           "_" + order.LocationContactName + "_" + order.LocationContactPhone + 
                                           "_" + order.HeadportDstIdZone.GetValueOrDefault(0).ToString() + "_" + order.HeadportSrcIdZone.GetValueOrDefault(0).ToString() + 
                                           "_" + order.OrderDriverPopupAlert + 
                                           "_" + order.OrderBookingReference + "_" + order.OrderBookingDateTime.GetValueOrDefault().Ticks.ToString());
			// The checksum is written back on the entity, so a later LogChanges on a modified row
			// can record an OrderCrc change like any other column.
			order.OrderCrc = crc;
			order.OrderTotalQtyOrdered = qtyOrderedTotal;
			order.OrderTotalQtyPacked = qtyCompletedPacked;
			// An int sum written to a decimal column; GetColumnType also reports OrderTotalWeight
			// as System.Decimal.
			order.OrderTotalWeight = weightTotal;
		}

        /// <summary>
        /// Process-wide cache from suburb id to suburb name, shared by every Order and guarded by
        /// locking on the dictionary itself. Entries are never removed or refreshed, so a name
        /// stays as first loaded for the life of the process.
        /// </summary>
        static Dictionary<long,string> suburbLookup = new Dictionary<long, string>();
		/// <summary>
		/// Returns the suburb name for an id, first from the cache and otherwise by loading the
		/// Suburbs row. It returns an empty string when no row exists, for example for id 0, which
		/// CalcOrderCrc passes when LocationIdSuburb is null.
		/// </summary>
		static string GetSuburb(long idSuburb)
		{
            // The database load happens inside the lock, so concurrent callers wait for one lookup
            // at a time rather than racing on the Dictionary, which is not thread-safe for writes.
            lock (suburbLookup)
            {

                // A cached id returns without touching the database.
                if(suburbLookup.ContainsKey(idSuburb))
                {
                    return suburbLookup[idSuburb];
                }

                BusinessObjects.Suburbs suburb = new Suburbs();
                // Only ids that load are cached; a missing id is queried again on every call and
                // yields an empty string each time.
                if (suburb.LoadByPrimaryKey(idSuburb))
                {
                    // Add cannot meet a duplicate key here, because the check and the insert run
                    // under the same lock.
                    suburbLookup.Add(idSuburb, suburb.Suburb);
                    return suburb.Suburb;
                }
                return string.Empty;
            }
		}

		/// <summary>
		/// RootHidden makes the debugger list the entries of the returned array directly under the
		/// object instead of nesting them under a Debug node.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get 
			{
				// No extra entries are added; the override only exists to carry the debugger
				// attribute.
				return base.Debug;
			}
		}

		/// <summary>
		/// Lets the framework create Order instances, so entities it builds get this class's Save,
		/// Clone and logging behaviour.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new Order();
		}
		
		/// <summary>
		/// Builds a new entity of type T and copies every current column whose name does not start
		/// with "id" in any case. The copy has no key and can be inserted as a new row.
		/// </summary>
		public override T Clone<T>()
		{
		    // T must have a parameterless constructor, which the base method's constraint
		    // provides.
		    T cloned = new T();

            // Only columns in the entity's current column list are copied, so columns not loaded
            // on this instance are left at T's defaults.
            foreach (string fieldName in this.GetCurrentListOfColumns())
		    {
                // The test is a prefix check on the lower-cased name. It skips IdOrder, IdClient,
                // IdAddressPoint and IdWarehouseDefault but copies CustomerIdClient,
                // AgentIdClient, ParentIdOrder and HeadportSrcIdZone, whose names only contain
                // "Id" later.
                if (fieldName.ToLower().StartsWith("id") == false) //dont copy the database id
                {
                    object value = GetColumn(fieldName);
                    // Values are set through SetColumn, so the target marks them as changed in its
                    // own row state.
                    cloned.SetColumn(fieldName, value);
                }
		    }
            return cloned;
		}

        /// <summary>
        /// Copies the same non-"id" columns onto an existing entity. The target's own id-prefixed
        /// columns, including its IdOrder, keep their values, which lets Save() overwrite a loaded
        /// copy in another group without changing its key.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string fieldName in this.GetCurrentListOfColumns())
            {
                if (fieldName.ToLower().StartsWith("id") == false) //dont copy the database id
                {

                    object value = GetColumn(fieldName);
                    // Overwrites the target value even when it is equal, so the target's row state
                    // follows whatever SetColumn records.
                    entity.SetColumn(fieldName, value);
                }
            }
        }
        

		/// <summary>
		/// Main save path. It handles copies to other database groups, change logging and timing
		/// around base.Save; a copy made here re-enters this method with lookForOtherTablesToSave
		/// false and stops at the short branch.
		/// </summary>
		public override void Save()
		{
            // Resolves the connection name for this entity's database group, including the copies,
            // which reach this line again when they save themselves.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Order", "Save");
            // Captured before base.Save because the final loop needs to know whether the primary
            // row was an insert, and the row state after the save cannot tell that.
            bool isAddedNew = RowState == esDataRowState.Added;

	        // Copies for other database groups, built now from the pre-save values and saved only
	        // after the primary row succeeds.
	        var commonSaveIntoIds = new List<Order>();
            // Only a primary entity copies; copies carry false and fall through to the plain save.
            if (lookForOtherTablesToSave)
	        {
                // One pass per extra group number that SessionData reports for "Order" and the
                // current forced group; an empty result means no copies.
                foreach (int intoGroupId in SessionData.IfCommonSavetoOtherGroupNumbers("Order", forceDatabaseGroup))
                {
                    // Only Modified and Added rows produce copies, so a deleted or unchanged order
                    // is saved in its own group alone.
                    if (RowState == esDataRowState.Modified)
                    {
                        Order updateExistOther = new Order();
                        updateExistOther.ForceDataBaseGroup(intoGroupId);
                        // Looks for the same order id in the target group; when found, the loaded
                        // row is updated in place by the Clone call below.
                        if (!updateExistOther.LoadByPrimaryKey(this.IdOrder))
                        {
                            // When the row is missing in a non-zero group it is inserted there
                            // instead, as a clone that keeps the primary's id.
                            if (intoGroupId != 0)
                            {
                                //doesnt exist in other, clone this into other, but treat as new
                                updateExistOther = Clone<Order>();
                                // Clone<Order> skips IdOrder, so the key is copied explicitly to
                                // keep the same id across groups.
                                updateExistOther.IdOrder = this.IdOrder; //copy id
                                // Turns off auto-increment for IdOrder on the copy's metadata so
                                // the insert writes the copied id instead of getting a new one.
                                updateExistOther.Meta.Columns.FindByColumnName("IdOrder").IsAutoIncrement = false; //id auto does not auto turn off though
                                // The clone is a fresh entity, so the target group has to be
                                // forced on it again.
                                updateExistOther.ForceDataBaseGroup(intoGroupId);
                                // Marks the clone as new so its save performs an insert.
                                updateExistOther.RowState = esDataRowState.Added;
                            }
                        }
                        // Stops the copy from copying again and from logging when it is saved.
                        updateExistOther.lookForOtherTablesToSave = false;
                        // Copies the current non-"id" values of this order over the copy, so a
                        // loaded row ends up with this order's data and its own IdOrder.
                        Clone(updateExistOther);
                        commonSaveIntoIds.Add(updateExistOther);
                    }
                    else if (RowState == esDataRowState.Added)
                    {
                        // A new order's copy is a clone without IdOrder; the key is filled in
                        // after the primary insert, in the loop at the end.
                        Order addedOther = Clone<Order>();
                        addedOther.ForceDataBaseGroup(intoGroupId);
                        // Without this the copy's save would look for further groups itself.
                        addedOther.lookForOtherTablesToSave = false;
                        commonSaveIntoIds.Add(addedOther);
                    }
                }
	        }
	        else
	        {
	            // Short path for the copies: no change log, no timing and no further copying.
	            base.Save();
	            return;
	        }
            // The measured span covers change logging, the save and log processing, not only the
            // database call.
            DateTime startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Must run before base.Save because it only acts while the row is still Modified and
			// compares against the original column values.
			LogChanges(changeLogsList);
			SetSearchText();
            // Saves this entity and whatever child collections have been registered for post-save.
            base.Save();
            // Log processing is skipped when no column changed or the row was not Modified.
            if(changeLogsList.Count>0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            DateTime endQuery = DateTime.UtcNow;
            // Records the timing with the last query text the entity's query object holds, as one
            // row of type Save.
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, Query.es.LastQuery);
            // Copies are saved only after the primary save, so a failure in the primary stops all
            // copies.
            foreach (var item in commonSaveIntoIds)
            {
                // Only for an insert: the primary's key exists only now, after base.Save, so it is
                // copied onto each cloned row.
                if (isAddedNew)
                {
                    item.IdOrder = this.IdOrder;
                    // Same auto-increment switch as for missing rows, so the copy's insert uses
                    // the primary's id.
                    item.Meta.Columns.FindByColumnName("IdOrder").IsAutoIncrement = false; //id auto does not auto turn off though
                }
                // Re-enters Save(); with lookForOtherTablesToSave false it sets the copy's
                // connection and calls base.Save.
                item.Save();
            }
		}

		internal void SetSearchText()
		{
			if ((RowState != esDataRowState.Modified) && (RowState != esDataRowState.Added))
				return;
			var sb = string.Empty;
		}


		/// <summary>
		/// Maps a column name to the .NET type name of the column as text. The match is exact and
		/// case-sensitive, and any other name returns an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			// Example: "OrderDate" returns "System.DateTime", while "orderdate" or an unknown name
			// falls through to the empty string.
			switch (columnName)
			{
				// Key columns such as IdOrder are Int64, matching the long ids used by Delete and
				// GetSuburb.
				case "IdOrder":return "System.Int64";
				case "IdClient":return "System.Int64";
				case "OrderCreatedDate":return "System.DateTime";
				case "OrderCreatedBy":return "System.Int64";
				case "CustomerIdClient":return "System.Int64";
				case "AgentIdClient":return "System.Int64";
				case "HeadportSrcIdZone":return "System.Int64";
				case "HeadportDstIdZone":return "System.Int64";
				case "OrderType":return "System.Int32";
				case "OrderNumber":return "System.String";
				case "OrderStatus":return "System.String";
				case "IdAddressPoint":return "System.Int64";
				case "LocationName":return "System.String";
				case "LocationAddress":return "System.String";
				case "LocationAddress2":return "System.String";
				case "LocationIdSuburb":return "System.Int64";
				case "SrcReference":return "System.String";
				case "DstReference":return "System.String";
				case "SpecialInstructions":return "System.String";
				case "CustomerName":return "System.String";
				case "LocationContactName":return "System.String";
				case "LocationContactPhone":return "System.String";
				case "LocationContactEmail":return "System.String";
				case "ParentIdOrder":return "System.Int64";
				case "OrderCustomerBaseTotal":return "System.Decimal";
				case "OrderCustomerLevyTotal":return "System.Decimal";
				case "OrderCustomerTaxTotal":return "System.Decimal";
				case "OrderSupplierBaseTotal":return "System.Decimal";
				case "OrderSupplierLevyTotal":return "System.Decimal";
				case "OrderSupplierTaxTotal":return "System.Decimal";
				case "OrderCustomerGrandTotal":return "System.Decimal";
				case "OrderSupplierGrandTotal":return "System.Decimal";
				case "OrderCustomerAdditionalServiceTotal":return "System.Decimal";
				case "OrderSupplierAdditionalServiceTotal":return "System.Decimal";
				case "OrderBookingDateTime":return "System.DateTime";
				case "OrderBookingReference":return "System.String";
				case "OrderDriverPopupAlert":return "System.String";
				case "OrderTotalQtyOrdered":return "System.Decimal";
				// Reported as decimal although CalcOrderCrc builds the value from int weights.
				case "OrderTotalWeight":return "System.Decimal";
				case "OrderPackedOrStartedDate":return "System.DateTime";
				case "OrderPackedOrEndedDate":return "System.DateTime";
				case "OrderDurationStartEndDays":return "System.Decimal";
				case "OrderRemoteUniqueId":return "System.String";
				case "OrderCrc":return "System.String";
				case "OrderIdImportRule":return "System.Int64";
				case "IdWarehouseDefault":return "System.Int64";
				case "OrderDate":return "System.DateTime";
				case "OrderExportCheckReq":return "System.Boolean";
				case "OrderExportCheckReqReason":return "System.Int32";
				case "OrderExportCheckReqDateTime":return "System.DateTime";
				case "OrderExportCheckTriggerFromImportRule":return "System.String";
				case "OrderExpectedCompletedDate":return "System.DateTime";
				case "OrderExpectedCompleteDateSetViaImport":return "System.Boolean";
				case "OrderProcessType":return "System.Int32";
				case "OrderLocationCloseTime":return "System.DateTime";
				case "OrderCreatedType":return "System.Int32";
				case "OrderContainsBackOrder":return "System.Boolean";
				case "OrderAllowedWarehouseSplit":return "System.Boolean";
				case "OrderIsWarehousePick":return "System.Boolean";
				case "OrderApiImportTag":return "System.String";
				case "OrderTotalQtyPacked":return "System.Decimal";
				case "OrderLengthUnitOfMeasure":return "System.String";
				case "OrderWeightUomDisplaySummary":return "System.String";
				case "OrderDescDisplaySummary":return "System.String";
				case "OrderGeneralNote":return "System.String";
				case "OrderServiceType":return "System.String";
			}
			// Callers get an empty string rather than an exception for unknown names.
			return "";
		}


		/// <summary>
		/// Appends one DataChangeLogger to changeLogsList for each column of a modified row whose
		/// value changed. The columns follow the order of GetColumnType and cover each of them
		/// except IdOrder; added, deleted and unchanged rows add nothing.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// Only Modified rows have original values to compare, so inserts and deletes are never
			// logged here.
			if(RowState == esDataRowState.Modified)
			{
				// Original value as it was when the row was loaded or last accepted, as an object.
				var origValue = GetOriginalColumnValue("IdClient");
				// Current value in the string form that the entity's str accessor gives.
				string newValue = this.str.IdClient;
				// The type text matches what GetColumnType reports for this column.
				string dataType = "System.Int64";
				string dataTypeExtraInfo = string.Empty;
				string extraInfo = "";
				// A change is logged only when both sides are non-null and the original's
				// Convert.ToString text differs from the current string, so a change from or to
				// null is not recorded here.
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					// Non-date columns are logged in their plain string form.
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					// Passed in the third argument slot, which AddChangeLog stores as FieldName.
					string overrideColumnName = "IdClient";
					string orignalCurrentValueReplacement = "";
					// The empty replacement string lands in AddChangeLog's overrideColumnName
					// parameter and becomes DisplayFieldName.
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderCreatedDate");
				newValue = this.str.OrderCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					// For date columns both sides are logged as tick counts rather than formatted
					// text. Example: a change from midnight on one day to midnight on the next
					// logs two numbers that differ by 864000000000.
					if (origValue is DateTime)
					{
						DateTime dtValue = (DateTime)origValue;
						 origValueStr = dtValue.Ticks.ToString();
						// OrderCreatedDate is read without a null check, unlike the nullable date
						// columns further down.
						newValue = this.OrderCreatedDate.Ticks.ToString();
					}
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderCreatedDate";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderCreatedBy");
				// Creator id, compared and logged as Int64 text.
				newValue = this.str.OrderCreatedBy;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderCreatedBy";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("CustomerIdClient");
				newValue = this.str.CustomerIdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "CustomerIdClient";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("AgentIdClient");
				newValue = this.str.AgentIdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "AgentIdClient";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("HeadportSrcIdZone");
				newValue = this.str.HeadportSrcIdZone;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "HeadportSrcIdZone";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("HeadportDstIdZone");
				newValue = this.str.HeadportDstIdZone;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "HeadportDstIdZone";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderType");
				newValue = this.str.OrderType;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderType";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderNumber");
				newValue = this.str.OrderNumber;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderNumber";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderStatus");
				// Status text, logged as a plain string change like the other text columns.
				newValue = this.str.OrderStatus;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderStatus";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("IdAddressPoint");
				newValue = this.str.IdAddressPoint;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "IdAddressPoint";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("LocationName");
				newValue = this.str.LocationName;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "LocationName";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("LocationAddress");
				newValue = this.str.LocationAddress;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "LocationAddress";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("LocationAddress2");
				newValue = this.str.LocationAddress2;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "LocationAddress2";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("LocationIdSuburb");
				// Logs the suburb id; the suburb name used in the checksum is not logged itself.
				newValue = this.str.LocationIdSuburb;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "LocationIdSuburb";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("SrcReference");
				newValue = this.str.SrcReference;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "SrcReference";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("DstReference");
				newValue = this.str.DstReference;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "DstReference";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("SpecialInstructions");
				newValue = this.str.SpecialInstructions;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "SpecialInstructions";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("CustomerName");
				newValue = this.str.CustomerName;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "CustomerName";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("LocationContactName");
				newValue = this.str.LocationContactName;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "LocationContactName";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("LocationContactPhone");
				newValue = this.str.LocationContactPhone;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "LocationContactPhone";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("LocationContactEmail");
				newValue = this.str.LocationContactEmail;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "LocationContactEmail";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("ParentIdOrder");
				newValue = this.str.ParentIdOrder;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "ParentIdOrder";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderCustomerBaseTotal");
				newValue = this.str.OrderCustomerBaseTotal;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderCustomerBaseTotal";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderCustomerLevyTotal");
				newValue = this.str.OrderCustomerLevyTotal;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderCustomerLevyTotal";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderCustomerTaxTotal");
				newValue = this.str.OrderCustomerTaxTotal;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderCustomerTaxTotal";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderSupplierBaseTotal");
				newValue = this.str.OrderSupplierBaseTotal;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderSupplierBaseTotal";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderSupplierLevyTotal");
				newValue = this.str.OrderSupplierLevyTotal;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderSupplierLevyTotal";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderSupplierTaxTotal");
				newValue = this.str.OrderSupplierTaxTotal;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderSupplierTaxTotal";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderCustomerGrandTotal");
				newValue = this.str.OrderCustomerGrandTotal;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderCustomerGrandTotal";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderSupplierGrandTotal");
				newValue = this.str.OrderSupplierGrandTotal;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderSupplierGrandTotal";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderCustomerAdditionalServiceTotal");
				newValue = this.str.OrderCustomerAdditionalServiceTotal;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderCustomerAdditionalServiceTotal";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderSupplierAdditionalServiceTotal");
				newValue = this.str.OrderSupplierAdditionalServiceTotal;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderSupplierAdditionalServiceTotal";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderBookingDateTime");
				// The change test still compares text; only the logged values switch to ticks.
				newValue = this.str.OrderBookingDateTime;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					if (origValue is DateTime)
					{
						DateTime dtValue = (DateTime)origValue;
						 origValueStr = dtValue.Ticks.ToString();
						// A null current booking date is logged as "0" ticks.
						newValue = this.OrderBookingDateTime.HasValue ? this.OrderBookingDateTime.Value.Ticks.ToString() : "0";
					}
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderBookingDateTime";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderBookingReference");
				newValue = this.str.OrderBookingReference;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderBookingReference";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderDriverPopupAlert");
				newValue = this.str.OrderDriverPopupAlert;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderDriverPopupAlert";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderTotalQtyOrdered");
				// CalcOrderCrc writes this column, so a recalculated total shows up here as an
				// ordinary change.
				newValue = this.str.OrderTotalQtyOrdered;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderTotalQtyOrdered";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderTotalWeight");
				// Logged as decimal text, matching the decimal type given in GetColumnType.
				newValue = this.str.OrderTotalWeight;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderTotalWeight";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderPackedOrStartedDate");
				newValue = this.str.OrderPackedOrStartedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					if (origValue is DateTime)
					{
						DateTime dtValue = (DateTime)origValue;
						 origValueStr = dtValue.Ticks.ToString();
						// Nullable date: a cleared value is logged as "0".
						newValue = this.OrderPackedOrStartedDate.HasValue ? this.OrderPackedOrStartedDate.Value.Ticks.ToString() : "0";
					}
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderPackedOrStartedDate";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderPackedOrEndedDate");
				newValue = this.str.OrderPackedOrEndedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					if (origValue is DateTime)
					{
						DateTime dtValue = (DateTime)origValue;
						 origValueStr = dtValue.Ticks.ToString();
						newValue = this.OrderPackedOrEndedDate.HasValue ? this.OrderPackedOrEndedDate.Value.Ticks.ToString() : "0";
					}
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderPackedOrEndedDate";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderDurationStartEndDays");
				newValue = this.str.OrderDurationStartEndDays;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderDurationStartEndDays";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderRemoteUniqueId");
				newValue = this.str.OrderRemoteUniqueId;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderRemoteUniqueId";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderCrc");
				// Checksum written by CalcOrderCrc; it is logged like any other text column.
				newValue = this.str.OrderCrc;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderCrc";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderIdImportRule");
				newValue = this.str.OrderIdImportRule;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderIdImportRule";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("IdWarehouseDefault");
				newValue = this.str.IdWarehouseDefault;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "IdWarehouseDefault";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderDate");
				newValue = this.str.OrderDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					if (origValue is DateTime)
					{
						DateTime dtValue = (DateTime)origValue;
						 origValueStr = dtValue.Ticks.ToString();
						// OrderDate is read as a non-nullable DateTime, so no "0" fallback is
						// needed here.
						newValue = this.OrderDate.Ticks.ToString();
					}
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderDate";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderExportCheckReq");
				// Boolean columns are compared and logged as their string text.
				newValue = this.str.OrderExportCheckReq;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderExportCheckReq";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderExportCheckReqReason");
				newValue = this.str.OrderExportCheckReqReason;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderExportCheckReqReason";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderExportCheckReqDateTime");
				newValue = this.str.OrderExportCheckReqDateTime;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					if (origValue is DateTime)
					{
						DateTime dtValue = (DateTime)origValue;
						 origValueStr = dtValue.Ticks.ToString();
						// Nullable date, logged as "0" ticks when cleared.
						newValue = this.OrderExportCheckReqDateTime.HasValue ? this.OrderExportCheckReqDateTime.Value.Ticks.ToString() : "0";
					}
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderExportCheckReqDateTime";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderExportCheckTriggerFromImportRule");
				newValue = this.str.OrderExportCheckTriggerFromImportRule;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderExportCheckTriggerFromImportRule";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderExpectedCompletedDate");
				newValue = this.str.OrderExpectedCompletedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					if (origValue is DateTime)
					{
						DateTime dtValue = (DateTime)origValue;
						 origValueStr = dtValue.Ticks.ToString();
						// Nullable date, logged as "0" ticks when cleared.
						newValue = this.OrderExpectedCompletedDate.HasValue ? this.OrderExpectedCompletedDate.Value.Ticks.ToString() : "0";
					}
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderExpectedCompletedDate";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderExpectedCompleteDateSetViaImport");
				newValue = this.str.OrderExpectedCompleteDateSetViaImport;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderExpectedCompleteDateSetViaImport";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderProcessType");
				newValue = this.str.OrderProcessType;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderProcessType";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderLocationCloseTime");
				newValue = this.str.OrderLocationCloseTime;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					if (origValue is DateTime)
					{
						DateTime dtValue = (DateTime)origValue;
						 origValueStr = dtValue.Ticks.ToString();
						// Nullable time column, logged as ticks like the dates, or "0" when
						// cleared.
						newValue = this.OrderLocationCloseTime.HasValue ? this.OrderLocationCloseTime.Value.Ticks.ToString() : "0";
					}
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderLocationCloseTime";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderCreatedType");
				newValue = this.str.OrderCreatedType;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderCreatedType";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderContainsBackOrder");
				newValue = this.str.OrderContainsBackOrder;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderContainsBackOrder";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderAllowedWarehouseSplit");
				newValue = this.str.OrderAllowedWarehouseSplit;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderAllowedWarehouseSplit";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderIsWarehousePick");
				newValue = this.str.OrderIsWarehousePick;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderIsWarehousePick";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderApiImportTag");
				newValue = this.str.OrderApiImportTag;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderApiImportTag";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderTotalQtyPacked");
				newValue = this.str.OrderTotalQtyPacked;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderTotalQtyPacked";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderLengthUnitOfMeasure");
				newValue = this.str.OrderLengthUnitOfMeasure;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderLengthUnitOfMeasure";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderWeightUomDisplaySummary");
				newValue = this.str.OrderWeightUomDisplaySummary;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderWeightUomDisplaySummary";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderDescDisplaySummary");
				newValue = this.str.OrderDescDisplaySummary;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderDescDisplaySummary";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderGeneralNote");
				newValue = this.str.OrderGeneralNote;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderGeneralNote";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
				origValue = GetOriginalColumnValue("OrderServiceType");
				// Last column checked; nothing is logged for IdOrder, which goes into each entry's
				// Id instead.
				newValue = this.str.OrderServiceType;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				extraInfo = "";
				if (origValue != null && newValue != null && Convert.ToString(origValue) != newValue)
				{
					string origValueStr = Convert.ToString(origValue);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRef = "";
					string lookupForeignKey = "";
					string overrideColumnName = "OrderServiceType";
					string orignalCurrentValueReplacement = "";
					AddChangeLog(origValueStr, newValue, overrideColumnName, orignalCurrentValueReplacement, dataType, dataTypeExtraInfo, enumName, lookupRef, lookupForeignKey, extraInfo, changeLogsList, hiddenDataChange);
				}
			} //if in modified state
		}

        /// <summary>
        /// Wraps one column change in a DataChangeLogger tagged with this order's id and the data
        /// set name "Order", and appends it to the list passed in.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue,
									string columnName, string overrideColumnName,
		                            string dataType, string dataTypeExtraInfo, 
									string enumName, string lookupRefFormula, 
									string lookupForeignKeyFormula, string extraInfo, 
									List<LoggingBase> changeLogsList, 
									bool hiddenDataChange)
        {

            // FieldName takes the third argument, which is the column name at every call in
            // LogChanges, and DisplayFieldName takes the fourth, which those calls pass as empty.
            // DataTypeExtraInfo is filled from extraInfo.
            changeLogsList.Add(new DataChangeLogger
            {
                Id = this.IdOrder,
                DataSetname = "Order",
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
        /// Sends one timing record for an Order query to DataLog when performance logging is on.
        /// Every exception is swallowed so timing never breaks a save.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                // Checked first so nothing is built when the performance logger is switched off.
                if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
                {
                    return;
                }
                // Normalises the query text through IfNullOrEmpty before it is passed to the
                // logger.
                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                // The data set name is fixed to "Order" for every record from this entity.
                DataLog.ProcessLog(new DatabasePerformanceLogger("Order", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes an order by id without loading it. It builds a key-only entity, marks it deleted
        /// and saves it through the parameterless Save.
        /// </summary>
        public static void Delete(long idOrder)
        {
            // Only IdOrder is set; every other column stays unset.
            Order entity = new Order() {IdOrder = idOrder};
            // Accepting changes first makes the row count as existing and unchanged, so
            // MarkAsDeleted leads to a delete rather than an insert.
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            // In Save() a Deleted row queues no copies for other groups, logs no column changes
            // and then deletes through base.Save.
            entity.Save();
        }

        /// <summary>
        /// Same key-only delete, but saved with the given access type through the overload that
        /// runs CalcOrderCrc first, since SaveNoChecks starts false.
        /// </summary>
        public static void Delete(long idOrder, esSqlAccessType sqlAccessType)
        {
            Order entity = new Order() {IdOrder = idOrder};
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }

            /// <summary>
            /// Properties that are to be used with PrefetchPath.
            /// </summary>
        public static esPrefetchMap Prefetch_OrderAgentMapCollectionByParentIdOrder
        {
            // Builds a new prefetch map on each read, linking OrderAgentMap.ParentIdOrder to this
            // order's IdOrder with a single-column key.
            get
            {
                esPrefetchMap map = new esPrefetchMap();
                // The delegate adds the join needed when this path is one step of a longer
                // prefetch chain.
                map.PrefetchDelegate = OrderAgentMapCollectionByParentIdOrder_Delegate;
                map.PropertyName = "OrderAgentMapCollectionByParentIdOrder";
                map.MyColumnName = "ParentIdOrder";
                map.ParentColumnName = "IdOrder";
                // A single-column relation, so the framework matches on ParentIdOrder alone.
                map.IsMultiPartKey = false;

                return map;
            }
        }
        /// <summary>
        /// Adds one level to a prefetch query chain: the OrderAgentMap query is joined to a new
        /// Order query on ParentIdOrder, and the Order query becomes the level the next step joins
        /// from.
        /// </summary>
        static void OrderAgentMapCollectionByParentIdOrder_Delegate(esPrefetchParameters data)
        {
            OrderQuery intoQuery = new OrderQuery(data.NextAlias());
            // Reuses the query the previous step left in data.You, or starts a new aliased one
            // when this is the first step.
            OrderAgentMapQuery qs = data.You != null ? data.You as OrderAgentMapQuery : new OrderAgentMapQuery(data.NextAlias());
            // The first step's query becomes the root that every later join hangs from.
            if (data.Root == null)
            {
                data.Root = qs;
            }

            // Inner join, so only mapping rows with an existing parent order are kept.
            data.Root.InnerJoin(intoQuery)
                .On(intoQuery.IdOrder == qs.ParentIdOrder);

            // Hands the Order query on as the current level for the next step in the chain.
            data.You = intoQuery;
        }


        /// <summary>
        /// Mapping rows whose ParentIdOrder is this order. The first read creates the collection,
        /// points it at this order's database group and registers it for post-save; when IdOrder is
        /// set it also loads the rows unless lazy loading is disabled.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
		public OrderAgentMapCollection OrderAgentMapCollectionByParentIdOrder
		{
            get
            {
                // Later reads return the same instance without querying again, until the setter
                // clears it.
                if(_OrderAgentMapCollectionByParentIdOrder == null)
                {
                    _OrderAgentMapCollectionByParentIdOrder = new OrderAgentMapCollection();
					// The collection uses the same database group as this order, resolved for a
					// "CollLoad" operation.
					_OrderAgentMapCollectionByParentIdOrder.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Order", "CollLoad");
					// Registers the collection under this property name so it is saved together
					// with the order.
					this.SetPostSave("OrderAgentMapCollectionByParentIdOrder", _OrderAgentMapCollectionByParentIdOrder);
					
					// A new order without an id gets an empty collection with no filter; added
					// rows get their key later in ApplyPostSaveKeys.
					if(this.IdOrder != null)
					{
                    	_OrderAgentMapCollectionByParentIdOrder.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Order", "CollLoad");
                        // With lazy loading disabled the collection stays empty but still records
                        // the foreign key value below.
                        if (!this.es.IsLazyLoadDisabled)
                        {
                            // Filters on the foreign key and loads at once, so the first access
                            // costs one query.
                            _OrderAgentMapCollectionByParentIdOrder.Query.Where(_OrderAgentMapCollectionByParentIdOrder.Query.ParentIdOrder == this.IdOrder);
                            _OrderAgentMapCollectionByParentIdOrder.Query.Load();
                        }

						// Auto-hookup Foreign Keys
						_OrderAgentMapCollectionByParentIdOrder.fks.Add(OrderAgentMapMetadata.ColumnNames.ParentIdOrder, this.IdOrder);
					}
                }

                return _OrderAgentMapCollectionByParentIdOrder;
            }
            
            set
			{
				// Only null is accepted, as a way to drop the cached collection; any other value
				// throws.
				if (value != null) throw new Exception("'value' Must be null");
				
 				if(_OrderAgentMapCollectionByParentIdOrder != null) 
				{ 
					// Unregisters the post-save entry so a dropped collection is not saved with
					// the order, and the next read builds and loads a fresh one.
					this.RemovePostSave("OrderAgentMapCollectionByParentIdOrder");
 					_OrderAgentMapCollectionByParentIdOrder = null;
					
				} 
			} 			
        }

			/// <summary>
			/// Properties that are to be used with PrefetchPath.
			/// </summary>
		public static esPrefetchMap Prefetch_OrderAgentMapCollectionByChildIdOrder
		{
			// Same kind of map as the parent-side one, but matched on OrderAgentMap.ChildIdOrder.
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = OrderAgentMapCollectionByChildIdOrder_Delegate;
				map.PropertyName = "OrderAgentMapCollectionByChildIdOrder";
				map.MyColumnName = "ChildIdOrder";
				map.ParentColumnName = "IdOrder";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		/// <summary>
		/// Prefetch chain step for the child side: joins a new Order query on ChildIdOrder and
		/// passes the Order query on.
		/// </summary>
		static void OrderAgentMapCollectionByChildIdOrder_Delegate(esPrefetchParameters data)
		{
			OrderQuery intoQuery = new OrderQuery(data.NextAlias());
			// Reuses the previous step's query when there is one, otherwise starts a new aliased
			// query.
			OrderAgentMapQuery qs = data.You != null ? data.You as OrderAgentMapQuery : new OrderAgentMapQuery(data.NextAlias());
			if (data.Root == null)
			{
				data.Root = qs;
			}

			// Inner join on ChildIdOrder, so only mapping rows whose child order exists are kept.
			data.Root.InnerJoin(intoQuery)
				.On(intoQuery.IdOrder == qs.ChildIdOrder);

			data.You = intoQuery;
		}


		/// <summary>
		/// Mapping rows whose ChildIdOrder is this order. They are created, registered for
		/// post-save and loaded the same way as the parent-side collection.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public OrderAgentMapCollection OrderAgentMapCollectionByChildIdOrder
		{
			get
			{
				if(_OrderAgentMapCollectionByChildIdOrder == null)
				{
					_OrderAgentMapCollectionByChildIdOrder = new OrderAgentMapCollection();
					_OrderAgentMapCollectionByChildIdOrder.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Order", "CollLoad");
					this.SetPostSave("OrderAgentMapCollectionByChildIdOrder", _OrderAgentMapCollectionByChildIdOrder);
					
					// No id means no load and no recorded foreign key; ApplyPostSaveKeys fills
					// ChildIdOrder on added rows after the insert.
					if(this.IdOrder != null)
					{
                    	_OrderAgentMapCollectionByChildIdOrder.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Order", "CollLoad");
                        if (!this.es.IsLazyLoadDisabled)
                        {
                            // The filter uses ChildIdOrder, the only difference from the
                            // parent-side getter.
                            _OrderAgentMapCollectionByChildIdOrder.Query.Where(_OrderAgentMapCollectionByChildIdOrder.Query.ChildIdOrder == this.IdOrder);
                            _OrderAgentMapCollectionByChildIdOrder.Query.Load();
                        }

						// Auto-hookup Foreign Keys
						_OrderAgentMapCollectionByChildIdOrder.fks.Add(OrderAgentMapMetadata.ColumnNames.ChildIdOrder, this.IdOrder);
					}
				}

				return _OrderAgentMapCollectionByChildIdOrder;
			}
			
			set
			{
				// Only null is accepted here, to drop the cached collection.
				if (value != null) throw new Exception("'value' Must be null");
				
				if(_OrderAgentMapCollectionByChildIdOrder != null) 
				{ 
					// Removes the post-save registration before dropping the reference.
					this.RemovePostSave("OrderAgentMapCollectionByChildIdOrder");
					_OrderAgentMapCollectionByChildIdOrder = null;
					
				} 
			} 			
		}

			/// <summary>
			/// Properties that are to be used with PrefetchPath.
			/// </summary>
		public static esPrefetchMap Prefetch_OrderDetailCollectionByIdOrder
		{
			// Prefetch map for detail lines, where both the child and parent column are IdOrder.
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = OrderDetailCollectionByIdOrder_Delegate;
				map.PropertyName = "OrderDetailCollectionByIdOrder";
				map.MyColumnName = "IdOrder";
				map.ParentColumnName = "IdOrder";
				map.IsMultiPartKey = false;
				return map;

			}
		}
		/// <summary>
		/// Prefetch chain step joining OrderDetail to Order on IdOrder.
		/// </summary>
		static void OrderDetailCollectionByIdOrder_Delegate(esPrefetchParameters data)
		{
			OrderQuery intoQuery = new OrderQuery(data.NextAlias());
			OrderDetailQuery qs = data.You != null ? data.You as OrderDetailQuery : new OrderDetailQuery(data.NextAlias());
			if (data.Root == null)
			{
				data.Root = qs;
			}

			// Inner join, so only details with an existing order are kept.
			data.Root.InnerJoin(intoQuery)
				.On(intoQuery.IdOrder == qs.IdOrder);

			data.You = intoQuery;
		}


		/// <summary>
		/// Detail lines of this order. CalcOrderCrc and Save(esSqlAccessType) read this property,
		/// so either of them can trigger the first load.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public OrderDetailCollection OrderDetailCollectionByIdOrder
		{
			get
			{
				if(_OrderDetailCollectionByIdOrder == null)
				{
					_OrderDetailCollectionByIdOrder = new OrderDetailCollection();
					_OrderDetailCollectionByIdOrder.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Order", "CollLoad");
					this.SetPostSave("OrderDetailCollectionByIdOrder", _OrderDetailCollectionByIdOrder);
					
					// A new order yields an empty collection; its added lines get IdOrder in
					// ApplyPostSaveKeys after the order insert.
					if(this.IdOrder != null)
					{
                    	_OrderDetailCollectionByIdOrder.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Order", "CollLoad");
                        if (!this.es.IsLazyLoadDisabled)
                        {
                            // Loads every detail line of the order, including lines CalcOrderCrc
                            // later skips by status.
                            _OrderDetailCollectionByIdOrder.Query.Where(_OrderDetailCollectionByIdOrder.Query.IdOrder == this.IdOrder);
                            _OrderDetailCollectionByIdOrder.Query.Load();
                        }

						// Auto-hookup Foreign Keys
						_OrderDetailCollectionByIdOrder.fks.Add(OrderDetailMetadata.ColumnNames.IdOrder, this.IdOrder);
					}
				}

				return _OrderDetailCollectionByIdOrder;
			}
			
			set
			{
				// Only null is accepted, to drop the cached collection.
				if (value != null) throw new Exception("'value' Must be null");
				
				if(_OrderDetailCollectionByIdOrder != null) 
				{ 
					// Unregisters the detail collection, so detail changes held in it are not
					// saved with the order after this.
					this.RemovePostSave("OrderDetailCollectionByIdOrder");
					_OrderDetailCollectionByIdOrder = null;
					
				} 
			} 			
		}

			/// <summary>
			/// Properties that are to be used with PrefetchPath.
			/// </summary>
		public static esPrefetchMap Prefetch_OrderStatusChangeCollectionByIdOrder
		{
			// Prefetch map for status change rows keyed by IdOrder on both sides.
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = OrderStatusChangeCollectionByIdOrder_Delegate;
				map.PropertyName = "OrderStatusChangeCollectionByIdOrder";
				map.MyColumnName = "IdOrder";
				map.ParentColumnName = "IdOrder";
				map.IsMultiPartKey = false;
				return map;

			}
		}
		/// <summary>
		/// Prefetch chain step joining OrderStatusChange to Order on IdOrder.
		/// </summary>
		static void OrderStatusChangeCollectionByIdOrder_Delegate(esPrefetchParameters data)
		{
			OrderQuery intoQuery = new OrderQuery(data.NextAlias());
			OrderStatusChangeQuery qs = data.You != null ? data.You as OrderStatusChangeQuery : new OrderStatusChangeQuery(data.NextAlias());
			if (data.Root == null)
			{
				data.Root = qs;
			}

			// Inner join, so only status changes with an existing order are kept.
			data.Root.InnerJoin(intoQuery)
				.On(intoQuery.IdOrder == qs.IdOrder);

			data.You = intoQuery;
		}


		/// <summary>
		/// Status change rows of this order, created, registered and loaded like the other child
		/// collections.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public OrderStatusChangeCollection OrderStatusChangeCollectionByIdOrder
		{
			get
			{
				if(_OrderStatusChangeCollectionByIdOrder == null)
				{
					_OrderStatusChangeCollectionByIdOrder = new OrderStatusChangeCollection();
					_OrderStatusChangeCollectionByIdOrder.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Order", "CollLoad");
					this.SetPostSave("OrderStatusChangeCollectionByIdOrder", _OrderStatusChangeCollectionByIdOrder);
					
					// Without an id nothing is loaded; added rows get the key in
					// ApplyPostSaveKeys.
					if(this.IdOrder != null)
					{
                    	_OrderStatusChangeCollectionByIdOrder.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Order", "CollLoad");
                        if (!this.es.IsLazyLoadDisabled)
                        {
                            _OrderStatusChangeCollectionByIdOrder.Query.Where(_OrderStatusChangeCollectionByIdOrder.Query.IdOrder == this.IdOrder);
                            _OrderStatusChangeCollectionByIdOrder.Query.Load();
                        }

						// Auto-hookup Foreign Keys
						_OrderStatusChangeCollectionByIdOrder.fks.Add(OrderStatusChangeMetadata.ColumnNames.IdOrder, this.IdOrder);
					}
				}

				return _OrderStatusChangeCollectionByIdOrder;
			}
			
			set
			{
				// Only null is accepted, to drop the cached collection.
				if (value != null) throw new Exception("'value' Must be null");
				
				if(_OrderStatusChangeCollectionByIdOrder != null) 
				{ 
					// Unregisters the post-save entry before the reference is dropped.
					this.RemovePostSave("OrderStatusChangeCollectionByIdOrder");
					_OrderStatusChangeCollectionByIdOrder = null;
					
				} 
			} 			
		}

		/// <summary>
		/// Gives the prefetch engine the collection for a property name by reading the matching
		/// getter, which creates, and with an id loads, the collection on first use.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			// Names must match the PropertyName values of the prefetch maps above exactly; any
			// other name returns null.
			switch(name)
			{
				case "OrderAgentMapCollectionByParentIdOrder":
					coll = this.OrderAgentMapCollectionByParentIdOrder;
					break;
				case "OrderAgentMapCollectionByChildIdOrder":
					coll = this.OrderAgentMapCollectionByChildIdOrder;
					break;
				case "OrderDetailCollectionByIdOrder":
					coll = this.OrderDetailCollectionByIdOrder;
					break;
				case "OrderStatusChangeCollectionByIdOrder":
					coll = this.OrderStatusChangeCollectionByIdOrder;
					break;
			}

			// Null tells the caller that this entity has no collection of that name.
			return coll;
		}

		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// Lists the four child collection properties together with their collection types and
			// a blank entity of the element type, in the same order as the fields.
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "OrderAgentMapCollectionByParentIdOrder", typeof(OrderAgentMapCollection), new OrderAgentMap()));
			props.Add(new esPropertyDescriptor(this, "OrderAgentMapCollectionByChildIdOrder", typeof(OrderAgentMapCollection), new OrderAgentMap()));
			props.Add(new esPropertyDescriptor(this, "OrderDetailCollectionByIdOrder", typeof(OrderDetailCollection), new OrderDetail()));
			props.Add(new esPropertyDescriptor(this, "OrderStatusChangeCollectionByIdOrder", typeof(OrderStatusChangeCollection), new OrderStatusChange()));
			return props;
		}
		

		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// Works on the fields, not the properties, so collections never touched are not
			// created or loaded just to assign keys.
			if(_OrderAgentMapCollectionByParentIdOrder != null)
			{
				foreach(OrderAgentMap obj in _OrderAgentMapCollectionByParentIdOrder)
				{
				    // Only rows added in memory get the key; loaded rows already reference this
				    // order.
				    if(obj.es.IsAdded)
				    {
						// Runs after the order has been inserted, so IdOrder now holds the
						// database-assigned value. Example: an order saved as id 42 sets
						// ParentIdOrder to 42 on each new mapping row.
						obj.ParentIdOrder = this.IdOrder;
					}
				}
			}
			if(_OrderAgentMapCollectionByChildIdOrder != null)
			{
				foreach(OrderAgentMap obj in _OrderAgentMapCollectionByChildIdOrder)
				{
				    if(obj.es.IsAdded)
				    {
						// Child-side mapping rows get the same id through ChildIdOrder.
						obj.ChildIdOrder = this.IdOrder;
					}
				}
			}
			if(_OrderDetailCollectionByIdOrder != null)
			{
				foreach(OrderDetail obj in _OrderDetailCollectionByIdOrder)
				{
				    if(obj.es.IsAdded)
				    {
						// New detail lines take the order's id, which CalcOrderCrc could not rely
						// on before the insert.
						obj.IdOrder = this.IdOrder;
					}
				}
			}
			if(_OrderStatusChangeCollectionByIdOrder != null)
			{
				foreach(OrderStatusChange obj in _OrderStatusChangeCollectionByIdOrder)
				{
				    if(obj.es.IsAdded)
				    {
						// New status change rows take the order's id the same way.
						obj.IdOrder = this.IdOrder;
					}
				}
			}
		}
		
	}
}
