/*
 * Fills a shared temporary table with pre-aggregated text rows that reports read, and removes
 * those rows again. Every row is tagged twice: TempTableIdUser holds a value from
 * TempTableIdUserUsedForReports naming the report, and TempTableGroup holds the client or invoice
 * id. Clearing is therefore a load, mark-all-deleted and save of just that tag and group. Each
 * preload method clears first, then queries data through query objects bound to
 * GetDatabaseGroupForced(), aggregates in memory, and ends with a Save. Results are stored as
 * already-formatted strings in TempTableVar1 to Var4.
 */
using BusinessObjects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    public partial class StiReportBase : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// Deletes the rows stored under this report's tag for the client in idClient. idClient
        /// must box a long, or the cast throws inside the try. Any exception is logged and
        /// swallowed, so a failed clear leaves old rows in place without the caller knowing.
        /// </summary>
        protected void ClearFixedReportCompletedLoadVolumesByDriver(object idClient, object limitedToCustomersArray, object excludeCustomersArray, object limitedToZoneArray, object excludeZoneArray)
        {
            try
            {
                var collDeleteBulk = new TempTableCollection();
                var query = new TempTableQuery();
                query.ForceDataBaseGroup(GetDatabaseGroupForced());
                query.Where(query.TempTableIdUser.Equal(StiReportBase.TempTableIdUserUsedForReports.ClearFixedReportCompletedLoadVolumesByDriver.ToInt()),
                    query.TempTableGroup.Equal((long)idClient));
                collDeleteBulk.Load(query);
                collDeleteBulk.MarkAllAsDeleted();
                collDeleteBulk.Save();
            }
            catch (Exception ex)
            {
                ex.Log();
            }
        }

        /// <summary>
        /// Builds one row per driver, summarising the client's active on-device consignments:
        /// consignment count, distinct stops and weight. Filters arrive as delimited strings, and a
        /// null or empty string means no filter.
        /// </summary>
        protected void PreLoadFixedReportPreLoadVolumes(object idClient, object limitedToCustomersArray, object excludeCustomersArray, object limitedToZoneArray, object excludeZoneArray, object limitedToAgentsArray, object excludeAgentsArray)
        {
            // Clearing first makes a rerun replace the client's rows instead of adding a second
            // set.
            ClearFixedReportPreLoadVolumes(idClient, limitedToCustomersArray, excludeCustomersArray, limitedToZoneArray, excludeZoneArray, limitedToAgentsArray, excludeAgentsArray);
            // idClient must box a long; a boxed int would fail this unboxing cast.
            long idClientAsLong = (long)idClient;

            var listLimitedToCustomer = new List<long>();
            var listExcludeCustomer = new List<long>();
            var listLimitedToZoneArray = new List<long>();
            var listExcludeZoneArray = new List<long>();
            var listLimitedToAgentID = new List<long>();
            var listExcludeAgentID = new List<long>();


            // Each filter string is split into ids by TokenizeToLong. A filter left as an empty
            // list is skipped by the Count checks below.
            if (limitedToCustomersArray != null && limitedToCustomersArray.ToString() != String.Empty)
            {
                listLimitedToCustomer = limitedToCustomersArray.ToString().TokenizeToLong(true);

            }
            if (excludeCustomersArray != null && excludeCustomersArray.ToString() != String.Empty)
            {
                listExcludeCustomer = excludeCustomersArray.ToString().TokenizeToLong(true);
            }
            if (limitedToZoneArray != null && limitedToZoneArray.ToString() != String.Empty)
            {
                listLimitedToZoneArray = limitedToZoneArray.ToString().TokenizeToLong(true);
            }
            if (excludeZoneArray != null && excludeZoneArray.ToString() != String.Empty)
            {
                listExcludeZoneArray = excludeZoneArray.ToString().TokenizeToLong(true);
            }
            if (limitedToAgentsArray != null && limitedToAgentsArray.ToString() != String.Empty)
            {
                listLimitedToAgentID = limitedToAgentsArray.ToString().TokenizeToLong(true);
            }
            if (excludeAgentsArray != null && excludeAgentsArray.ToString() != String.Empty)
            {
                listExcludeAgentID = excludeAgentsArray.ToString().TokenizeToLong(true);
            }

            // Devices are limited to this client's active assignments. The user and consignment
            // subqueries below narrow them further.
            var collDevice = new ConsignmentOnDeviceCollection();
            var queryDevice = new ConsignmentOnDeviceQuery("q");
            queryDevice.ForceDataBaseGroup(GetDatabaseGroupForced());
            queryDevice.Where(queryDevice.IdClient.Equal(idClientAsLong),queryDevice.Status.Equal(ConsignmentOnDeviceStatus.Active.ToInt()));

            // Active users of the client, narrowed by the agent and zone filters, feed an IN
            // subquery on the device's IdUser.
            var queryUserClient = new UserClientQuery("q4");
            queryUserClient.ForceDataBaseGroup(GetDatabaseGroupForced());
            queryUserClient.Where(queryUserClient.IdClient.Equal(idClientAsLong), queryUserClient.Status.Equal(UserClientStatus.Active.ToInt()));

            if (listLimitedToAgentID.Count > 0)
            {
                var listAgentUsers = new List<long>();
                listAgentUsers = AgentHelper.GetIdUserListForAgent(idClientAsLong, listLimitedToAgentID);
                // When the agents map to no users, 0 is added so the IN list is never empty. The
                // filter then keeps only user id 0, and the loop below drops idUser 0 anyway, so
                // nothing is reported.
                if (listAgentUsers.Count == 0)
                {
                    listAgentUsers.Add(0);
                }
                queryUserClient.Where(queryUserClient.IdUser.In(listAgentUsers.ToArray()));
            }
            if (listExcludeAgentID.Count > 0)
            {
                var listAgentUsers = new List<long>();
                listAgentUsers = AgentHelper.GetIdUserListForAgent(idClientAsLong, listExcludeAgentID);
                if (listAgentUsers.Count == 0)
                {
                    // Same non-empty guard for the exclusion list; NotIn(0) then excludes only
                    // user id 0.
                    listAgentUsers.Add(0);
                }
                queryUserClient.Where(queryUserClient.IdUser.NotIn(listAgentUsers.ToArray()));
            }
            if (listLimitedToZoneArray.Count > 0)
            {
                // Zone filters test the zone column on the user record, not a zone of the
                // consignment.
                queryUserClient.Where(queryUserClient.UserBasedHeadportIdZone.In(listLimitedToZoneArray.ToArray()));
            }
            if (listExcludeZoneArray.Count > 0)
            {
                queryUserClient.Where(queryUserClient.UserBasedHeadportIdZone.NotIn(listExcludeZoneArray.ToArray()));
            }
            // Selecting only IdUser is what lets this query serve as the IN subquery on the next
            // line.
            queryUserClient.Select(queryUserClient.IdUser);
            queryDevice.Where(queryDevice.IdUser.In(queryUserClient));

            var queryCon = new ConsignmentQuery("q3");
            queryCon.ForceDataBaseGroup(GetDatabaseGroupForced());
            queryCon.Select(queryCon.IdConsignment);
            // Only consignments dated after one month before the current UTC time count, and only
            // in Assigned or PendingOnDelivery status. Status is compared as the enum's name
            // string, hence ToString.
            queryCon.Where(queryCon.IdClient.Equal(idClientAsLong),
                queryCon.ConsignmentDate.GreaterThan(DateTime.UtcNow.AddMonths(-1)),
            queryCon.Or(queryCon.ConsignmentStatus.Equal(DortaNix.Common.Enumerator.ConsignmentStatus.Assigned.ToString()),
            queryCon.ConsignmentStatus.Equal(DortaNix.Common.Enumerator.ConsignmentStatus.PendingOnDelivery.ToString())));

            queryUserClient.es.WithNoLock = false;
            queryCon.es.WithNoLock = false;

            queryDevice.Where(queryDevice.IdConsignment.In(queryCon));

            var qConNotHandle = new ConsignmentQuery("q2");
            qConNotHandle.ForceDataBaseGroup(GetDatabaseGroupForced());
            // Joining the consignment again brings its columns into each device row. GetColumn
            // reads weight, cubic, quantity, pickup flag, addresses and customer from these joined
            // columns.
            queryDevice
                .LeftJoin(qConNotHandle).On(queryDevice.IdConsignment.Equal(qConNotHandle.IdConsignment));

            queryDevice.Select(queryDevice.SelectAll(), qConNotHandle.SelectAll());

            queryDevice.es.WithNoLock = false;
            queryUserClient.es.WithNoLock = false;

            collDevice.Load(queryDevice);

            var dicUserDropCnt = new Dictionary<long, List<long>>();
            var listReturn = new List<WidgetLoadVehicleDriverRowDto>();
            var dicDriver = new Dictionary<long, WidgetLoadVehicleDriverRowDto>();
            foreach (var device in collDevice)
            {
                var idUser = device.IdUser.GetValueOrDefault(0);
                // Rows without a user cannot be attributed to a driver and are dropped.
                if (idUser > 0)
                {
                    // Customer filters run here in memory on the joined ConsignCustomerIdClient
                    // column rather than in SQL. A missing value reads as 0.
                    if (listLimitedToCustomer.Count > 0)
                    {
                        var idCons = (long)device.GetColumn("ConsignCustomerIdClient", 0L);
                        if (!listLimitedToCustomer.Contains(idCons))
                        {
                            continue;
                        }
                    }
                    if (listExcludeCustomer.Count > 0)
                    {
                        var idCons = (long)device.GetColumn("ConsignCustomerIdClient", 0L);
                        if (listExcludeCustomer.Contains(idCons))
                        {
                            continue;
                        }
                    }
                    // A fresh DTO is built on each pass but kept only the first time a driver is
                    // seen. Afterwards the dictionary's instance is used, and listReturn holds the
                    // same objects, so totals accumulate in both.
                    var itemReturn = new WidgetLoadVehicleDriverRowDto();
                    if (!dicDriver.ContainsKey(idUser))
                    {
                        itemReturn.Id = idUser;
                        itemReturn.Driver = (new UserHelper()).GetDisplayName(idUser);

                        dicDriver.Add(idUser, itemReturn);

                        listReturn.Add(itemReturn);
                    }
                    itemReturn = dicDriver[idUser];
                    // Example: a driver with three consignments weighing 100, 50 and 20 ends with
                    // ConQty 3 and Weight 170.
                    itemReturn.ConQty = itemReturn.ConQty + 1;
                    itemReturn.Weight = itemReturn.Weight + (int)device.GetColumn("ConsignmentTotalWeight", 0);
                    itemReturn.Cubic = itemReturn.Cubic + (decimal)device.GetColumn("ConsignmentTotalCubic", 0M);
                    itemReturn.ItemQty = itemReturn.ItemQty + (int)device.GetColumn("ConsignmentTotalQty", 0);

                    // Any failure while reading these columns is swallowed. DropCnt then keeps its
                    // earlier value, while the totals above have already been added.
                    try
                    {
                        var isPickup = (bool)device.GetColumn("IsPickupRequest", false);
                        var idAddressSender = (long)device.GetColumn("SenderIdAddressPoint", 0);
                        var idAddressReceipient = (long)device.GetColumn("ReceiverIdAddressPoint", 0);
                        var idAddress = 0L;
                        // A stop is the sender's address for a pickup and the receiver's address
                        // otherwise. DropCnt counts the distinct stops per driver: two deliveries
                        // to address 10 and one pickup from address 20 give DropCnt 2.
                        if (isPickup)
                        {
                            idAddress = idAddressSender;
                        }
                        else
                        {
                            idAddress = idAddressReceipient;
                        }
                        if (!dicUserDropCnt.ContainsKey(idUser))
                        {
                            dicUserDropCnt.Add(idUser, new List<long>());
                        }
                        if (!dicUserDropCnt[idUser].Contains(idAddress))
                        {
                            dicUserDropCnt[idUser].Add(idAddress);
                        }
                        itemReturn.DropCnt = dicUserDropCnt[idUser].Count;
                    }
                    catch
                    {

                    }
                }
            }
            // Rows are stored in driver display-name order, using string CompareTo, which is
            // culture-sensitive.
            listReturn.Sort((x, y) => x.Driver.CompareTo(y.Driver));

            // This collection only receives new rows here, and all of them are inserted by the
            // single Save at the end.
            var collDeleteBulk = new TempTableCollection();
            collDeleteBulk.ForceDataBaseGroup(GetDatabaseGroupForced());
            foreach (var itemReturn in listReturn)
            {
                var tempTable = collDeleteBulk.AddNew();
                // The tag and client id match what ClearFixedReportPreLoadVolumes deletes, so the
                // next run removes these rows.
                tempTable.TempTableIdUser = StiReportBase.TempTableIdUserUsedForReports.ClearFixedReportPreLoadVolumes.ToInt();
                tempTable.TempTableGroup = idClientAsLong;
                tempTable.TempTableFkId = 0;
                tempTable.TempTableCreatedDate = DateTime.Today;
                tempTable.TempTableVar1 = itemReturn.Driver;
                // Counts and weight go in as text through the DTO's Str properties, ready for
                // printing.
                tempTable.TempTableVar2 = itemReturn.DropCntStr;
                tempTable.TempTableVar3 = itemReturn.ConQtyStr;
                tempTable.TempTableVar4 = itemReturn.WeightStr;
            }

            collDeleteBulk.Save();
        }

        /// <summary>
        /// Removes this report's rows for the client. Its arguments mirror the preload method's
        /// signature, and exceptions are logged and swallowed.
        /// </summary>
        protected void ClearFixedReportPreLoadVolumes(object idClient, object limitedToCustomersArray, object excludeCustomersArray, object limitedToZoneArray, object excludeZoneArray, object limitedToAgentsArray, object excludeAgentsArray)
        {
            try
            {
                var collDeleteBulk = new TempTableCollection();
                var query = new TempTableQuery();
                query.ForceDataBaseGroup(GetDatabaseGroupForced());
                query.Where(query.TempTableIdUser.Equal(StiReportBase.TempTableIdUserUsedForReports.ClearFixedReportPreLoadVolumes.ToInt()),
                    query.TempTableGroup.Equal((long)idClient));
                collDeleteBulk.Load(query);
                collDeleteBulk.MarkAllAsDeleted();
                collDeleteBulk.Save();
            }
            catch (Exception ex)
            {
                ex.Log();
            }
        }

        /// <summary>
        /// Spreads the invoice amount, excluding tax and levy, evenly over every piece of the
        /// priced consignments. It then totals pieces and amount per consignment-row reference,
        /// split into pickup and delivery quantities.
        /// </summary>
        protected void PreLoadMELTERIXHourlyRCTI(object idInvoice)
        {
            ClearPreLoadMELTERIXDriverRCTI(idInvoice);

            long idInvoiceAsLong = (long)idInvoice;
            // Consignments are filtered by this report's IdClient, not by a client read from the
            // invoice.
            var idClientAsLong = IdClient;

            var objInvoice = new Invoice();
            objInvoice.ForceDataBaseGroup(GetDatabaseGroupForced());
            objInvoice.LoadByPrimaryKey(idInvoiceAsLong);

            var queryPrice = new PriceQuery("q2");
            queryPrice.ForceDataBaseGroup(GetDatabaseGroupForced());

            var queryInvoiceDetail = new InvoiceDetailQuery("q3");
            queryInvoiceDetail.ForceDataBaseGroup(GetDatabaseGroupForced());
            queryInvoiceDetail.Where(queryInvoiceDetail.IdInvoice.Equal(idInvoiceAsLong),
                queryInvoiceDetail.InvoiceDetailStatus.Equal(InvoiceDetailStatus.Active.ToInt()));
            queryInvoiceDetail.Select(queryInvoiceDetail.IdPrice);

            // A price counts when an active detail line of this invoice points at it, it is
            // neither deleted nor rejected, and it belongs to the consignment table. That last
            // condition is why PriceForeignID is compared with consignment ids.
            queryPrice.Where(queryPrice.IdPrice.In(queryInvoiceDetail),
                queryPrice.PriceStatus.NotEqual(PriceStatus.Deleted.ToInt()),
                queryPrice.PriceStatus.NotEqual(PriceStatus.Rejected.ToInt()),
                queryPrice.PriceDataTable.Equal(PriceDataTable.Consignment.ToInt()));

            var collPrice = new PriceCollection();
            collPrice.Load(queryPrice);

            var dicPrice = new Dictionary<long, List<Price>>();

            // Prices are grouped by the consignment they point at; a null foreign id is grouped
            // under 0.
            foreach (var item in collPrice)
            {
                if (!dicPrice.ContainsKey(item.PriceForeignID ?? 0))
                {
                    dicPrice.Add(item.PriceForeignID ?? 0, new List<Price>());
                }
                dicPrice[item.PriceForeignID ?? 0].Add(item);
            }

            // The query is reused after Load: switching its select to PriceForeignID turns it into
            // the IN subquery for consignments below. Moving this before the Load would change
            // what collPrice holds.
            queryPrice.Select(queryPrice.PriceForeignID);

            var queryCon = new ConsignmentQuery("q");
            queryCon.ForceDataBaseGroup(GetDatabaseGroupForced());

            queryCon.Where(queryCon.IdClient.Equal(IdClient), queryCon.IdConsignment.In(queryPrice));

            var collDeleteBulk = new TempTableCollection();
            collDeleteBulk.ForceDataBaseGroup(GetDatabaseGroupForced());
            var collConsignment = new ConsignmentCollection();
            collConsignment.Load(queryCon);

            // Each consignment adds its decimal quantity if set, else its integer quantity, else
            // 0.
            var conQtyTotal = 0M;
            foreach (var item in collConsignment)
            {
                conQtyTotal = conQtyTotal + (item.ConsignmentTotalQtyDecimal ?? item.ConsignmentTotalQty.GetValueOrDefault(0));
            }

            // Example: grand total 1100, tax 100 and levy 0 give 1000, and 400 pieces give 2.5 per
            // piece. With no pieces the rate is 0, avoiding a division by zero.
            var invoiceAmountEst = objInvoice.InvoiceGrandTotal - objInvoice.InvoiceTaxTotal - objInvoice.InvoiceLevyTotal;
            var singlePieceAmountEst = conQtyTotal != 0 ? invoiceAmountEst / conQtyTotal : 0;  

            // Rows are merged by summary Reference, so active lines with the same reference across
            // all consignments add into one row.
            var dicTempTable = new Dictionary<string, TempTable>();
            foreach (var con in collConsignment)
            {
                if (dicPrice.ContainsKey(con.IdConsignment))
                {
                    foreach (var summary in con.ConsignmentRowSummaryCollectionByIdConsignment)
                    {
                        // Only active summary lines are counted.
                        if (summary.ConsignmentRowSummaryStatus.GetValueOrDefault(0) == ConsignmentItemStatus.Active.ToInt())
                        {
                            TempTable itemRow = null;
                            if (dicTempTable.ContainsKey(summary.Reference))
                            {
                                itemRow = dicTempTable[summary.Reference];
                            }
                            else
                            {
                                itemRow = collDeleteBulk.AddNew();
                                // These rows use the ClearPreLoadMELTERIXDriverRCTI4 tag and are
                                // grouped by invoice id.
                                itemRow.TempTableIdUser = StiReportBase.TempTableIdUserUsedForReports.ClearPreLoadMELTERIXDriverRCTI4.ToInt();
                                itemRow.TempTableGroup = idInvoiceAsLong;
                                itemRow.TempTableFkId = 0;
                                itemRow.TempTableCreatedDate = DateTime.Today;
                                itemRow.TempTableVar1 = summary.Reference;

                                dicTempTable.Add(summary.Reference, itemRow);
                            }

                            // qty starts as this line's quantity and then gains the row's stored
                            // totals from before this line, making it the reference's running
                            // total. Example: a delivery of 5 then a pickup of 3 give qty 5 then
                            // 8, with Var2 at 5 and Var3 at 3.
                            var qty = summary.QuantityDecimal ?? summary.Quantity;
                            // A line counts as a pickup when its description contains "pick" in
                            // any case; everything else counts as a delivery.
                            if (summary.Description.ToLower().Contains("pick"))
                            {
                                // qty takes in both stored columns, so Var4 reflects the pickup
                                // and delivery quantities together. Var3 keeps the pickup total.
                                if (itemRow.TempTableVar3 != string.Empty)
                                {
                                    qty = qty + itemRow.TempTableVar3.ToDecimal(0M);
                                }
                                if (itemRow.TempTableVar2 != string.Empty)
                                {
                                    qty = qty + itemRow.TempTableVar2.ToDecimal(0M);
                                }
                                // Var3 gains only this line's quantity, not qty, so earlier
                                // amounts are not counted twice.
                                itemRow.TempTableVar3 = DecimalExtensions.TrimZeroWithMinMax(itemRow.TempTableVar3.ToDecimal(0M) + (summary.QuantityDecimal ?? summary.Quantity),2,0);

                            }
                            else
                            {
                                if (itemRow.TempTableVar3 != string.Empty)
                                {
                                    qty = qty + itemRow.TempTableVar3.ToDecimal(0M);
                                }
                                if (itemRow.TempTableVar2 != string.Empty)
                                {
                                    qty = qty + itemRow.TempTableVar2.ToDecimal(0M);
                                }
                                // Var2 is the delivery total, updated the same way.
                                itemRow.TempTableVar2 = DecimalExtensions.TrimZeroWithMinMax(itemRow.TempTableVar2.ToDecimal(0M) + (summary.QuantityDecimal ?? summary.Quantity), 2, 0);

                            }
                            // Var4 is rewritten after every line from the running total, so a
                            // reference's last line leaves the final amount. With 2.5 per piece
                            // and qty 8 it becomes 20.00 in currency format.
                            itemRow.TempTableVar4 = (this.FormatCurrency((object)(qty * singlePieceAmountEst), false, 2));
                        }
                    }
                }
            }

            // All new rows are inserted by this one Save.
            collDeleteBulk.Save();
        }

        /// <summary>
        /// Produces delivery and pickup totals for an invoice through the overload that takes a
        /// flag. That overload fills each side's detail rows; this method then adds two summary
        /// rows labelled Deliveries and Pickups.
        /// </summary>
        protected void PreLoadMELTERIXDriverRCTI(object idInvoice)
        {
            ClearPreLoadMELTERIXDriverRCTI(idInvoice);

            long idInvoiceAsLong = (long)idInvoice;
            var idClientAsLong = IdClient;

            var objInvoice = new Invoice();
            objInvoice.LoadByPrimaryKey(idInvoiceAsLong);

            var listLimitedToItemID = new List<long>();
            var listLimitedToPalletID = new List<long>();

            var collItemType = new ItemTypeCollection();
            var queryItemType = new ItemTypeQuery();
            queryItemType.ForceDataBaseGroup(GetDatabaseGroupForced());
            // Enabled item types limited to this client whose names contain Pallet or Skid are
            // split into two id lists for the overload. A name containing both words lands only in
            // the pallet list, because that check runs first.
            queryItemType.Where(queryItemType.ItemTypeLimitIdClient.Equal(idClientAsLong), queryItemType.ItemTypeStatus.Equal(ItemTypeStatus.Enabled.ToInt()),
                queryItemType.Or(queryItemType.ItemTypeName.Like("%Pallet%"), queryItemType.ItemTypeName.Like("%Skid%")));
            collItemType.Load(queryItemType);
            foreach(var itemCon in collItemType)
            {
                if (itemCon.ItemTypeName.ToLower().Contains("pallet"))
                {
                    listLimitedToItemID.Add(itemCon.IdItemType);
                }
                else if (itemCon.ItemTypeName.ToLower().Contains("skid"))
                {
                    listLimitedToPalletID.Add(itemCon.IdItemType);
                }
            }

            var collDeleteBulk = new TempTableCollection();
            var collDeleteBulk2 = new TempTableCollection();
            var collDeleteBulk3 = new TempTableCollection();
            collDeleteBulk.ForceDataBaseGroup(GetDatabaseGroupForced());
            collDeleteBulk2.ForceDataBaseGroup(GetDatabaseGroupForced());
            collDeleteBulk3.ForceDataBaseGroup(GetDatabaseGroupForced());

            decimal amountDel = 0;
            decimal amountCol = 0;
            // The true pass fills collDeleteBulk and its amount goes on the Deliveries row. The
            // false pass fills collDeleteBulk2 and its amount goes on the Pickups row.
            PreLoadMELTERIXDriverRCTI(idInvoiceAsLong, objInvoice, listLimitedToItemID, listLimitedToPalletID, true, collDeleteBulk,out amountDel);
            PreLoadMELTERIXDriverRCTI(idInvoiceAsLong, objInvoice, listLimitedToItemID, listLimitedToPalletID, false, collDeleteBulk2,out amountCol);

            // Detail rows are saved before the summary rows, each collection in its own Save.
            collDeleteBulk.Save();
            collDeleteBulk2.Save();

            var tempTable = collDeleteBulk3.AddNew();
            // Summary rows use the ClearPreLoadMELTERIXDriverRCTI3 tag with the invoice id as
            // group. Their created date is the UTC time, unlike the local date written by the
            // other methods here.
            tempTable.TempTableIdUser = StiReportBase.TempTableIdUserUsedForReports.ClearPreLoadMELTERIXDriverRCTI3.ToInt();
            tempTable.TempTableGroup = idInvoiceAsLong;
            tempTable.TempTableFkId = 0;
            tempTable.TempTableCreatedDate = DateTime.UtcNow;
            tempTable.TempTableVar1 = "Deliveries";
            tempTable.TempTableVar2 = ((this.FormatCurrency((object)amountDel, false, 2)));
            // Var3 and Var4 are set to empty strings rather than left unset.
            tempTable.TempTableVar3 = "";
            tempTable.TempTableVar4 = "";

            tempTable = collDeleteBulk3.AddNew();
            tempTable.TempTableIdUser = StiReportBase.TempTableIdUserUsedForReports.ClearPreLoadMELTERIXDriverRCTI3.ToInt();
            tempTable.TempTableGroup = idInvoiceAsLong;
            tempTable.TempTableFkId = 0;
            tempTable.TempTableCreatedDate = DateTime.UtcNow;
            tempTable.TempTableVar1 = "Pickups";
            tempTable.TempTableVar2 = (this.FormatCurrency((object)amountCol, false, 2));
            tempTable.TempTableVar3 = "";
            tempTable.TempTableVar4 = "";

            collDeleteBulk3.Save();
        }
    }
}
