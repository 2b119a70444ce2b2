/*
 * Loads, imports and updates orders and their detail rows through the BusinessObjects query and
 * collection types. On the import path, ImportOrder screens the DTO's validation errors and then
 * calls AddOrder. AddOrder resolves the client, either reuses a forced merge target or builds a
 * new order, rejects duplicates, resolves an address point, saves the order and only then inserts
 * its rows through InsertOrderRow, so every row can reference a real IdOrder. Every SetStatus
 * overload ends in the private OrderSetStatusDto.Run, which updates the order and appends a
 * status-change history row. Read helpers load orders with prefetched details and a stock lookup,
 * and count each driver's outstanding on-device orders behind a short cache.
 */
using System;
using System.Collections.Generic;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.Orders;
using DortaNix.Common.Enumerator;


namespace DortaNix.Common.DataAssistance
{
    public class OrderHelper
    {
        /// <summary>
        /// Holds the string names of four statuses, in the same text form the OrderStatus column
        /// stores (SetStatus writes NewStatus.ToString()), so it can be compared directly against
        /// that column.
        /// </summary>
        public static List<string> InValidStatusToBeOnDeviceHighLevel = new List<string> {
            OrderStatus.Cancelled.ToString(),
            OrderStatus.Completed.ToString(),
            OrderStatus.CancelledWithdrawn.ToString(),
            OrderStatus.Backorder.ToString() };

        #region GetOrderDetails

        /// <summary>
        /// Returns the number of the order with this id owned by idClient, or an empty string when
        /// no such order exists, so a missing order and a blank number look the same to callers.
        /// </summary>
        public static string GetOrderNumber(long idInvoice, long idClient)
        {
            var qry = new BusinessObjects.OrderQuery();
            qry.Where(qry.IdOrder == idInvoice, qry.IdClient == idClient);
            // Only the number column is selected, so the other properties of the loaded entity
            // stay unpopulated.
            qry.Select(qry.OrderNumber);
            var ordCol = new BusinessObjects.OrderCollection();
            ordCol.Load(qry);
            if (ordCol.Count > 0)
                return ordCol[0].OrderNumber;
            return string.Empty;
        }

        public static OrderCollection GetOrderCollection(List<long> idOrderList, long idClient)
        {
            // An empty id list returns an empty collection without running an IN query; a null
            // list throws here.
            if (idOrderList.Count <= 0)
                return new OrderCollection();

            var qry = new OrderQuery("q1");
            qry.Where(qry.IdOrder.In(idOrderList.ToArray()), qry.IdClient == idClient);
            var ordCol = new OrderCollection();
            ordCol.Load(qry);
            return ordCol;
        }

        /// <summary>
        /// Unlike GetOrderCollection, this has no client filter: any order whose id is in the list
        /// is loaded.
        /// </summary>
        public static GetFullOrderListResultDto GetFullOrderList(List<long> idOrderList)
        {
            var rtn = new GetFullOrderListResultDto();
            var ordCol = new OrderCollection();
            var stockLookup = new Dictionary<long, StockServiceItem>();

            // This early return happens before Coll and StockLookup are assigned, so the caller
            // gets whatever the result DTO initialises them to.
            if (idOrderList.Count <= 0)
                return rtn;

            try
            {
                var orderQuery = new OrderQuery("q1");
                orderQuery.Where(orderQuery.IdOrder.In(idOrderList.ToArray()));
                // The detail query is attached as a prefetch of the order query, so ordCol.Load
                // also fills each order's OrderDetailCollectionByIdOrder and the loops below read
                // those rows without a query per order.
                var orderDetailQuery = orderQuery.Prefetch<OrderDetailQuery>(Order.Prefetch_OrderDetailCollectionByIdOrder);
                // Restricting the detail query to the same ids keeps the prefetch to the requested
                // orders.
                orderDetailQuery.Where(orderDetailQuery.IdOrder.In(idOrderList.ToArray()));
                ordCol.Load(orderQuery);

                var stockList = new List<long>();

                foreach (var o in ordCol)
                {
                    foreach (var d in o.OrderDetailCollectionByIdOrder)
                    {
                        // Null stock ids become 0 and are skipped, so only positive ids are
                        // gathered.
                        if (d.IdStockServiceItem.GetValueOrDefault(0) > 0)
                        {
                            // Ids are de-duplicated, so details referencing stock 5, 5 and 9 give
                            // the list {5, 9} and a single IN query below.
                            if (!stockList.Contains(d.IdStockServiceItem.GetValueOrDefault(0)))
                                stockList.Add(d.IdStockServiceItem.GetValueOrDefault(0));
                        }
                    }
                }

                if (stockList.Count > 0)
                {
                    var stockItemQuery = new StockServiceItemQuery();
                    stockItemQuery.Where(stockItemQuery.IdStockServiceItem.In(stockList.ToArray()));
                    var stockItemCol = new StockServiceItemCollection();
                    stockItemCol.Load(stockItemQuery);

                    // The dictionary is keyed by stock item id, so callers can resolve a detail's
                    // IdStockServiceItem; ids with no matching stock item are simply absent.
                    foreach (var i in stockItemCol)
                        stockLookup.Add(i.IdStockServiceItem, i);
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and the method still returns whatever was loaded so far,
                // possibly with a partial lookup.
                ex.Log();
            }

            rtn.Coll = ordCol;
            rtn.StockLookup = stockLookup;

            return rtn;
        }

        #endregion

        #region Import

        /// <summary>
        /// Same as the full overload, with an empty customer-client list.
        /// </summary>
        public ImportResultDto ImportOrder(long idClient, long idImportRule, OrderImportDto dto, bool isApiImport, long idImportFile)
        {
            return ImportOrder(idClient, idImportRule, dto, isApiImport, idImportFile, new List<long>());
        }

        public ImportResultDto ImportOrder(long idClient, long idImportRule, OrderImportDto dto, bool isApiImport, long idImportFile, List<long> customerIdClientList)
        {
            ImportResultDto rtn = new ImportResultDto();

            try
            {
                // For API imports, the first blocking error ends the import with an error code and
                // no order is saved; file imports tolerate these errors and carry on.
                foreach (var validationItem in dto.ValidationErrors)
                {
                    switch (validationItem)
                    {
                        case OrderValidationErrors.NoLineItems:
                        case OrderValidationErrors.MissingOrderNumber:
                        case OrderValidationErrors.MissingDate:
                        case OrderValidationErrors.MissingReceiverName:
                        case OrderValidationErrors.MissingQty:
                        case OrderValidationErrors.InvalidFormattedDate:
                        case OrderValidationErrors.MissingReceiverPostcode:
                            if (isApiImport)
                            {
                                // The validation error's name is converted to the upload
                                // error-code enum and stored as an int, so each case listed above
                                // relies on a like-named member existing there.
                                rtn.ResultDto.ErrorCode = validationItem.ToString().ToEnum<OrderUploadResultErrorCodes>().ToInt();
                                return rtn;
                            }
                            break;
                        case OrderValidationErrors.ReceivingSuburbMissing:
                            // API imports are rejected here; file imports continue with the
                            // placeholder suburb Consts.SuburbEmptyId so that the order can still
                            // be saved.
                            if (isApiImport)
                            {
                                rtn.ResultDto.ErrorCode = ConsignmentUploadResultErrorCodes.SenderSuburbDoesNotExist.ToInt();
                                return rtn;
                            }
                            else
                                dto.LocationIdSuburb = Consts.SuburbEmptyId;
                            break;
                    }
                }
                // AddOrder's result replaces the one built above, which only ever carried
                // validation error codes.
                rtn = AddOrder(idClient, idImportRule, dto, customerIdClientList);
                // Validation rows are written only when an order was saved from an import file
                // (idImportFile > 0), attaching the tolerated errors to the new order's id.
                if (rtn.ResultDto.Result == "Success" && rtn.IdConsignment > 0 && (idImportFile > 0))
                {
                    // Only the missing-suburb and no-line-items errors get a row; the other
                    // tolerated errors leave no record.
                    foreach (var validationItem in dto.ValidationErrors)
                    {
                        switch (validationItem)
                        {
                            case OrderValidationErrors.ReceivingSuburbMissing:
                                // For example, suburb Springfield, state VIC and postcode 3000
                                // give the message "Location suburb not found: Springfield VIC,
                                // 3000".
                                string suburbNotFound = dto.LocationSuburb + " " + dto.LocationState + ", " + dto.LocationPostcode;
                                ImportHelper.InsertValidationRow(rtn.IdConsignment, idImportFile, ImportRuleType.OrderImport, idClient, validationItem.ToString(), "Location suburb not found: " + suburbNotFound);
                                break;
                            case OrderValidationErrors.NoLineItems:
                                ImportHelper.InsertValidationRow(rtn.IdConsignment, idImportFile, ImportRuleType.OrderImport, idClient, validationItem.ToString(), "No line items found");
                                break;
                        }
                    }
                }
                else if (rtn.ResultDto.ErrorCode == OrderUploadResultErrorCodes.AlreadyExists.ToInt())
                {
                    // A duplicate counts as success for file imports; API callers still see
                    // AlreadyExists, with the existing order's id in IdConsignment as set by
                    // AddOrder.
                    if (!isApiImport)
                        rtn.ResultDto.Result = "Success";
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and whatever rtn holds at that point is returned.
                ex.Log();
            }

            return rtn;
        }

        /// <summary>
        /// Same as the full overload, with an empty customer-client list.
        /// </summary>
        public ImportResultDto AddOrder(long idClient, long idImportRule, OrderImportDto dto)
        {
            return AddOrder(idClient, idImportRule, dto, new List<long>());
        }

        public ImportResultDto AddOrder(long idClient, long idImportRule, OrderImportDto dto, List<long> customerIdClientListIN)
        {
            var rtn = new ImportResultDto();

            try
            {
                // The input list is copied so that adding this order's customer below does not
                // change the caller's list.
                var customerIdClientList = new List<long>();
                foreach(var i in customerIdClientListIN)
                {
                    customerIdClientList.Add(i);
                }

                // A missing client id is resolved from the DortaNix number. An empty or unknown
                // number stops the import with IncorrectDortanixNumber.
                if (idClient <= 0)
                {
                    // Only an exact empty string is caught here; any other value, including an
                    // unknown number, goes to the lookup and fails at the next check if no client
                    // matches.
                    if (dto.DortaNixNumber == string.Empty)
                    {
                        rtn.ResultDto.ErrorCode = OrderUploadResultErrorCodes.IncorrectDortanixNumber.ToInt();
                        return rtn;
                    }
                    idClient = new ClientHelper().GetIdClientFromDortaNix(dto.DortaNixNumber);
                    if (idClient <= 0)
                    {
                        rtn.ResultDto.ErrorCode = OrderUploadResultErrorCodes.IncorrectDortanixNumber.ToInt();
                        return rtn;
                    }
                }
                var importName = string.Empty;
                // The import rule supplies the customer only when the DTO has none, and it
                // supplies the rule name recorded as the export-check trigger.
                if (idImportRule > 0)
                {
                    if (dto.CustomerIdClient <= 0)
                        dto.CustomerIdClient = ImportRuleHelper.GetCustomerIdClientFromImportRule(idClient, idImportRule);
                    importName = ImportRuleHelper.GetImportNameFromImportRule(idClient, idImportRule);
                }
                long customerIdClient = dto.CustomerIdClient;
                string customerName = dto.CustomerName;

                // A blank number is generated after the customer is resolved, so NextOrderNumber
                // receives the final customerIdClient.
                if (dto.Number == null || dto.Number == string.Empty)
                {
                    var cHelper = new ClientHelper();
                    dto.Number = cHelper.NextOrderNumber(idClient, customerIdClient, 0);
                }

                rtn.IdClient = idClient;

                #region Force Order Merge / Replace existing order

                long forceOrderMerge = 0;

                // see if the dto contains an order number already, which
                // means we want to merge this order into another order
                if (dto.ForceIdOrderMergeTo > 0)
                    forceOrderMerge = dto.ForceIdOrderMergeTo;

                BusinessObjects.Order ForcedOrder = null;
                if (forceOrderMerge > 0)
                {
                    ForcedOrder = new BusinessObjects.Order();
                    // The merge target is dropped if it cannot be loaded or belongs to another
                    // client. For example, ForceIdOrderMergeTo 500 owned by client 7 while
                    // idClient is 9 gives forceOrderMerge 0, and a new order is created instead.
                    if (ForcedOrder.LoadByPrimaryKey(forceOrderMerge) == false || ForcedOrder.IdClient.GetValueOrDefault(0) != idClient)
                        forceOrderMerge = 0;

                    if (forceOrderMerge <= 0)
                        ForcedOrder = null;
                }
                #endregion

                BusinessObjects.Order newOrder = new BusinessObjects.Order();

                if (ForcedOrder != null)
                {
                    // On a merge, the existing order keeps its OrderDate and OrderIdImportRule,
                    // while the DTO fields below overwrite its other data.
                    newOrder = ForcedOrder;
                    OrderExportCheckReq(newOrder, OrderExportCheckReqReason.BaseDataChange, importName);

                    // A cancelled order that receives merged data is reopened as Created; any
                    // other status is kept.
                    if (newOrder.OrderStatus == OrderStatus.Cancelled.ToString() || newOrder.OrderStatus == OrderStatus.CancelledWithdrawn.ToString())
                        newOrder.OrderStatus = OrderStatus.Created.ToString();
                }
                else
                {
                    //new order
                    newOrder.OrderDate = dto.Date;
                    OrderExportCheckReq(newOrder, OrderExportCheckReqReason.OrderCreated, importName);
                    if (idImportRule > 0)
                        newOrder.OrderIdImportRule = idImportRule;
                }

                newOrder.IdClient = idClient;

                // An expected completion date is accepted only if it is later than two days ago,
                // so an unset default value never passes. With now on the 10th, the 7th is
                // rejected and the 9th is accepted.
                if (dto.OrderExpectedCompletedDate > DateTime.UtcNow.AddDays(-2))
                {
                    newOrder.OrderExpectedCompletedDate = dto.OrderExpectedCompletedDate;
                    newOrder.OrderExpectedCompleteDateSetViaImport = true;
                }

                // The order number is overwritten on merges too, so a merged order takes the
                // incoming number.
                newOrder.OrderNumber = dto.Number;
                newOrder.LocationAddress = dto.LocationAddress;
                newOrder.LocationAddress2 = dto.LocationAddress2;
                newOrder.LocationName = dto.LocationName;
                newOrder.LocationIdSuburb = dto.LocationIdSuburb;
                newOrder.OrderRemoteUniqueId = dto.UniqueId;
                // The remote unique id comes from UniqueId unless a non-empty NewUniqueId replaces
                // it below; the resulting value drives the duplicate check.
                newOrder.OrderType = dto.OrderType.ToInt();

                if (dto.NewUniqueId != string.Empty)
                    newOrder.OrderRemoteUniqueId = dto.NewUniqueId;

                newOrder.LocationContactName = dto.LocationContactName;
                newOrder.LocationContactPhone = dto.LocationContactPhone;
                newOrder.LocationContactEmail = dto.LocationContactEmail;
                newOrder.SrcReference = dto.SrcReference;
                newOrder.DstReference = dto.DstReference;
                newOrder.SpecialInstructions = dto.SpecialInstructions;
                newOrder.OrderBookingReference = dto.OrderBookingReference;
                // DateTime.MinValue means not supplied, so on a merge these dates keep their
                // existing values unless the DTO gives new ones.
                if (dto.OrderBookingDateTime > DateTime.MinValue)
                    newOrder.OrderBookingDateTime = dto.OrderBookingDateTime;
                if (dto.OrderLocationCloseTime > DateTime.MinValue)
                    newOrder.OrderLocationCloseTime = dto.OrderLocationCloseTime;

                //this will set up client params
                ClientHelper.GetClientSetupSettings(idClient, idClient);

                newOrder.CustomerName = customerName;
                // Agent- and customer-created orders skip the customer link call; in every case
                // the customer joins the list passed to the address-point lookup.
                if(customerIdClient > 0)
                {
                    newOrder.CustomerIdClient = customerIdClient;

                    if(dto.OrderCreatedType != OrderCreatedType.DortanixAgent && dto.OrderCreatedType != OrderCreatedType.DortanixCustomer)
                        ClientHelper.ActiveDortanixCustomerLink(idClient, customerIdClient);

                    if (!customerIdClientList.Contains(customerIdClient))
                        customerIdClientList.Add(customerIdClient);
                }

                // Only new orders get the initial status, creator fields and duplicate check;
                // merges skip all of these.
                if (forceOrderMerge == 0)
                {
                    newOrder.OrderStatus = OrderStatus.Created.ToString();
                    newOrder.OrderCreatedBy = UserSecurityDto.GetCurrentUser().IdUser;
                    newOrder.OrderCreatedDate = DateTime.UtcNow;
                    newOrder.OrderCreatedType = dto.OrderCreatedType.ToInt();
                    newOrder.OrderExportCheckReqReason = OrderExportCheckReqReason.OrderCreated.ToInt();

                    //check for existing order
                    var dupOrder = DoesOrderAlreadyExist(idClient, newOrder.OrderNumber, dto.CustomerName, dto.Date, customerIdClient, newOrder.OrderRemoteUniqueId);
                    if (dupOrder > 0)
                    {
                        rtn.IdConsignment = dupOrder;
                        rtn.ResultDto.ErrorCode = OrderUploadResultErrorCodes.AlreadyExists.ToInt();
                        return rtn;
                    }
                }

                // The address point is resolved before saving, so IdAddressPoint and any address
                // lines filled from it are stored with the order.
                SetOrderAddressPoint(idClient, newOrder, customerIdClientList);

                // The order is saved first so that IdOrder exists before the rows reference it.
                newOrder.Save();

                // Each row is saved on its own, and InsertOrderRow skips invalid rows. If a save
                // fails partway, the order and the earlier rows stay saved and the catch below
                // reports UnknownError.
                foreach (var row in dto.Rows)
                {
                    InsertOrderRow(newOrder.IdClient.GetValueOrDefault(0), newOrder.IdOrder, row);
                }

                rtn.IdConsignment = newOrder.IdOrder;
                // The final number is written back to the DTO, so callers see a generated number.
                dto.Number = newOrder.OrderNumber;
            }
            catch (Exception ex)
            {
                ex.Log();
                // Any exception is reported with the consignment enum's UnknownError code.
                rtn.ResultDto.ErrorCode = ConsignmentUploadResultErrorCodes.UnknownError.ToInt();
            }

            return rtn;
        }

        /// <summary>
        /// Returns null for a row flagged invalid; otherwise returns the saved detail linked to
        /// idOrder.
        /// </summary>
        public static BusinessObjects.OrderDetail InsertOrderRow(long idClient, long idOrder, OrderRowImportDto row)
        {
            if (!row.IsValidRow)
                return null;
            
            var cod = new BusinessObjects.OrderDetail
                          {
                              IdOrder = idOrder
                          };
            PopulateOrderDetailUpdate(idClient, cod, row);

            cod.Save();
            
            return cod;
        }

        private static void PopulateOrderDetailUpdate(long idClient, BusinessObjects.OrderDetail newRow, OrderRowImportDto row)
        {
            //this will set up client params
            ClientHelper.GetClientSetupSettings(idClient, idClient);

            // The stock id is set only when positive, but the description is looked up whatever
            // the id.
            if (row.IdStockServiceItem > 0)
                newRow.IdStockServiceItem = row.IdStockServiceItem;

            newRow.OrderDetailDescription = StockServiceItemHelper.GetStockServiceItemDisplayString(row.IdStockServiceItem);

            // If Qty is a double or decimal, Convert.ToInt32 rounds half to even (2.5 becomes 2,
            // 3.5 becomes 4) rather than truncating, and an out-of-range value throws
            // OverflowException, which reaches AddOrder's catch.
            newRow.QuantityOrdered = Convert.ToInt32(row.Qty);
            newRow.OrderDetailCreatedDate = DateTime.UtcNow;
            newRow.OrderDetailCreatedBy = UserSecurityDto.GetCurrentUser().IdUser;
            newRow.OrderDetailStatus = OrderDetailStatus.Created.ToInt();
            newRow.Reference = row.ItemRowReference;
            newRow.OrderDetailComments = row.ItemRowComments;
        }
                          
        private void SetOrderAddressPoint(long idClient, BusinessObjects.Order newOrder, List<long> customerIdClientList)
        {
            var apHelper = new AddressPointHelper();
            LocationType locationType = LocationType.Unknown;
            // Looks up an address point from the order's location and contact fields together with
            // the customer-client list; a result of 0 or less leaves the order without one.
            long idAddressPoint = apHelper.LookupIdAddressPoint(newOrder.LocationName, newOrder.LocationAddress, newOrder.LocationAddress2, newOrder.LocationIdSuburb.GetValueOrDefault(0), idClient, true, newOrder.LocationContactName, newOrder.LocationContactPhone, newOrder.LocationContactEmail, string.Empty, false, customerIdClientList, null, locationType);

            if(idAddressPoint > 0)
            {
                newOrder.IdAddressPoint = idAddressPoint;
                //set the line1 & line2 from the address book/address point
                try
                {
                    // String concatenation treats null as empty, so this is true only when both
                    // lines are null or empty; only then are they filled from the address point.
                    if(newOrder.LocationAddress + newOrder.LocationAddress2 == string.Empty)
                    {
                        var ap = AddressPointHelper.GetAddressPoint(idAddressPoint, idClient);
                        if (ap != null)
                        {
                            newOrder.LocationAddress = ap.AddressPoint;
                            newOrder.LocationAddress2 = ap.AddressPoint2;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure here is logged, and the IdAddressPoint already assigned is kept.
                    ex.Log();
                }
            }
        }

        /// <summary>
        /// Carries the arguments for one status change; Run performs the change and reports the
        /// outcome through Success.
        /// </summary>
        private class OrderSetStatusDto
        {
            /// <summary>
            /// Success starts true and is cleared only when the order is missing or Run throws.
            /// </summary>
            public OrderSetStatusDto()
            {
                Success = true;
                IdOrder = 0;
                NewStatus = OrderStatus.Created;
                StatusChangeDate = DateTime.UtcNow;
                IdTimeZone = 0;
                RepStatus = ReplicateStatus.Pending;
                ApiImportTag = string.Empty;
                IdImportRule = 0;
            }

            public bool Success { get; set; }
            public long IdOrder { get; set; }
            public OrderStatus NewStatus { get; set; }
            public DateTime StatusChangeDate { get; set; }
            public long IdTimeZone { get; set; }
            public ReplicateStatus RepStatus { get; set; }
            public string ApiImportTag { get; set; }
            public long IdImportRule { get; set; }

            public void Run()
            {
                try
                {
                    var rOrder = new BusinessObjects.Order();
                    if (rOrder.LoadByPrimaryKey(IdOrder))
                    {
                        // An unreadable stored status falls back to Created and is recorded as the
                        // last status.
                        var lastStatus = rOrder.OrderStatus.ToEnum(OrderStatus.Created);
                        // Setting the same status is a no-op: no save, no history row, and Success
                        // stays true.
                        if (lastStatus == NewStatus)
                            return;

                        // OrderStatusChange
                        var sc = new BusinessObjects.OrderStatusChangeQuery();
                        // The order's current status changes only if no history row is newer than
                        // this change. For example, if Picking is logged at 10:05 and
                        // PickCompleted dated 10:00 arrives later, the order is left at Picking
                        // and only the history row is added.
                        sc.Where(sc.IdOrder == rOrder.IdOrder,
                                 sc.OrderStatusChangeDate > StatusChangeDate);
                        if (sc.GetRecordCount() <= 0)
                        {

                            // Started and ended dates are set only the first time, so repeated
                            // Picking or PickCompleted changes keep the earliest dates.
                            if (NewStatus == OrderStatus.Picking)
                            {
                                if (!rOrder.OrderPackedOrStartedDate.HasValue)
                                    rOrder.OrderPackedOrStartedDate = StatusChangeDate;
                            }

                            if (NewStatus == OrderStatus.PickCompleted)
                            {
                                if (!rOrder.OrderPackedOrEndedDate.HasValue)
                                    rOrder.OrderPackedOrEndedDate = StatusChangeDate;
                            }

                            rOrder.OrderStatus = NewStatus.ToString();
                            rOrder.Save();
                        }
                        // A history row with the same order, timestamp and status is not written
                        // twice, so a repeated call adds nothing.
                        var sc2 = new BusinessObjects.OrderStatusChangeQuery();
                        sc2.Where(sc2.IdOrder == (long)rOrder.IdOrder,
                                 sc2.OrderStatusChangeDate == StatusChangeDate,
                                 sc2.OrderCurrentStatus == NewStatus.ToInt());
                        if (sc2.GetRecordCount() <= 0)
                        {

                            var oStat = new BusinessObjects.OrderStatusChange();
                            oStat.IdClient = rOrder.IdClient;
                            oStat.IdOrder = rOrder.IdOrder;
                            oStat.OrderStatusChangeDate = StatusChangeDate;
                            oStat.OrderStatusChangeStatus = OrderStatusChangeStatus.PendingExportCheck.ToInt();
                            // The last status is the order's status before this call, even when
                            // the newer-history check above left the order unchanged.
                            oStat.OrderLastStatus = lastStatus.ToInt();
                            oStat.OrderCurrentStatus = NewStatus.ToInt();
                            oStat.OrderTriggeredByIdUser = UserSecurityDto.GetCurrentUser().IdUser;
                            oStat.OrderStatusReplicateStatus = RepStatus.ToInt();
                            oStat.OrderStatusByUsername = UserSecurityDto.GetCurrentUser().DisplayName;
                            // The time zone, import tag and import rule are stored only when
                            // supplied; the defaults 0 and empty leave them unset.
                            if (IdTimeZone > 0)
                            {
                                oStat.OrderStatusChangeDateIdTimeZone = IdTimeZone;
                            }

                            if (ApiImportTag != null && ApiImportTag != string.Empty)
                            {
                                oStat.OrderStatusApiImportTag = ApiImportTag;
                            }

                            if(IdImportRule > 0)
                            {
                                oStat.OrderStatusIdImportRule = IdImportRule;
                            }

                            oStat.Save();
                        }
                    }
                    else
                        Success = false;

                }
                catch (Exception ex)
                {
                    ex.Log();
                    // Errors are logged and reported as failure rather than thrown to SetStatus
                    // callers.
                    Success = false;
                }
            }
        }

        /// <summary>
        /// Returns the id of a matching order for this client, or 0 if none is found.
        /// </summary>
        private long DoesOrderAlreadyExist(long idClient, string orderNumber, string customerIdentifier, DateTime date, long customerIdClient, string UniqueId)
        {
            var qry = new BusinessObjects.OrderQuery();
            // When a unique id is given, it alone decides the match within the client, whatever
            // the number or date.
            if(UniqueId != null && UniqueId != string.Empty)
            {
                qry.Where(qry.IdClient == idClient, qry.OrderRemoteUniqueId == UniqueId);
            }
            else
            {
                // Otherwise the number must match an order dated after seven days before the given
                // date, with no upper bound. A date of the 15th matches orders dated from after
                // the 8th onward.
                qry.Where(qry.IdClient == idClient, qry.OrderNumber == orderNumber, qry.OrderDate > date.AddDays(-7));
                // When a customer id or name is known, either one matching is enough.
                if(customerIdentifier != string.Empty || customerIdClient > 0)
                    qry.Where(qry.Or(qry.CustomerIdClient == customerIdClient, qry.CustomerName == customerIdentifier));
            }
            // Counts first and then loads only the id column, returning the first match.
            if (qry.GetRecordCount() > 0)
            {
                var ordCol = new BusinessObjects.OrderCollection();
                qry.Select(qry.IdOrder);
                ordCol.Load(qry);

                if (ordCol.Count > 0)
                {
                    return ordCol[0].IdOrder;
                }
            }
            return 0;
        }

        /// <summary>
        /// Sets the export-check flag, reason, time and triggering import name on the entity
        /// without saving; the caller must save the order.
        /// </summary>
        public static void OrderExportCheckReq(BusinessObjects.Order order, OrderExportCheckReqReason reqReason, string importRuleName)
        {
            order.OrderExportCheckReq = true;
            order.OrderExportCheckReqReason = reqReason.ToInt();
            order.OrderExportCheckReqDateTime = DateTime.UtcNow;
            order.OrderExportCheckTriggerFromImportRule = importRuleName;
        }

        #endregion
    
        /// <summary>
        /// The inner query selects the client's active stock-type items; the result is true if any
        /// detail row of the order references one of them.
        /// </summary>
        public static bool OrderContainsStockItems(long idClient, long idOrder)
        {
            var subQRY = new StockServiceItemQuery("q1");
            subQRY.Where(subQRY.IdClient == idClient,
                subQRY.StockServiceType == (int) StockServiceType.Stock,
                subQRY.StockServiceItemStatus == (int) StockServiceItemStatus.Active);
            subQRY.Select(subQRY.IdStockServiceItem);

            var qry = new OrderDetailQuery("q2");

            qry.Where(qry.IdOrder == idOrder,
                      qry.IdStockServiceItem.In(subQRY));

            return qry.GetRecordCount() > 0;
        }

        /// <summary>
        /// Uses the current UTC time as the status-change date.
        /// </summary>
        public static bool SetStatus(long idOrder, OrderStatus status)
        {
            return SetStatus(idOrder, status, DateTime.UtcNow);
        }

        public static bool SetStatus(long idOrder, OrderStatus status, DateTime statusChangeDate)
        {
            return SetStatus(idOrder, status, statusChangeDate, 0);
        }

        /// <summary>
        /// Uses Pending replication, an empty import tag and no import rule.
        /// </summary>
        public static bool SetStatus(long idOrder, OrderStatus newStatus, DateTime statusChangeDate, long idTimeZone)
        {
            return SetStatus(idOrder, newStatus, statusChangeDate, idTimeZone, ReplicateStatus.Pending, string.Empty, 0);
        }

        /// <summary>
        /// Returns false only when the order is not found or Run throws; a no-op change returns
        /// true.
        /// </summary>
        public static bool SetStatus(long idOrder, OrderStatus newStatus, DateTime statusChangeDate, long idTimeZone, ReplicateStatus repStatus, string apiImportTag, long idImportRule)
        {
            var t = new OrderSetStatusDto
            {
                IdOrder = idOrder,
                NewStatus = newStatus,
                StatusChangeDate = statusChangeDate,
                IdTimeZone = idTimeZone,
                RepStatus = repStatus,
                ApiImportTag = apiImportTag,
                IdImportRule = idImportRule
            };
            t.Run();
            return t.Success;
        }

        /// <summary>
        /// Builds one summary per current driver of the client; the ContainsKey check keeps the
        /// first entry if a driver appears twice.
        /// </summary>
        public static Dictionary<long, OrderOnDeviceCountDto> GetClientOrderOnDeviceSummaryDto(long idClient)
        {
            var rtn = new Dictionary<long, OrderOnDeviceCountDto>();

            var drivers = UserHelper.GetCurrentDriverlist(idClient);

            foreach(var d in drivers)
            {
                if(!rtn.ContainsKey(d.IdUser))
                    rtn.Add(d.IdUser, GetClientOrderOnDeviceSummaryDto(idClient, d.IdUser));
            }
            return rtn;
        }

        /// <summary>
        /// Counts the user's orders that have an active on-device row and are InField or
        /// PendingDeparture. The result is cached for 120 units under a key such as "12_34" for
        /// client 12 and user 34, so counts can lag recent changes.
        /// </summary>
        private static OrderOnDeviceCountDto GetClientOrderOnDeviceSummaryDto(long idClient, long idUser)
        {
            var cacheKey = string.Format("{0}_{1}", idClient, idUser);
            object cached = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientOrderOnDeviceSummaryDto, cacheKey);
            // A missing entry or an entry of another type falls through to a fresh query.
            if (cached is OrderOnDeviceCountDto)
                return (OrderOnDeviceCountDto)cached;

            var t = new OrderOnDeviceCountDto();
            var qOrderOnDevice = new BusinessObjects.OrderOnDeviceQuery("q");
            qOrderOnDevice.Where(qOrderOnDevice.IdUser == idUser,
                qOrderOnDevice.IdClient == idClient,
                qOrderOnDevice.Status == (int)OrderOnDeviceStatus.Active);
            qOrderOnDevice.Select(qOrderOnDevice.IdOrder);

            var qOrder = new BusinessObjects.OrderQuery("q2");
            qOrder.Where(qOrder.IdClient == idClient,
                qOrder.IdOrder.In(qOrderOnDevice),
                qOrder.Or(qOrder.OrderStatus == OrderStatus.InField.ToString(),
                    qOrder.OrderStatus == OrderStatus.PendingDeparture.ToString()));

            t.OutstandingJobCnt = qOrder.GetRecordCount();
            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientOrderOnDeviceSummaryDto, t, 120, cacheKey);
            return t;
        }
    }
}
