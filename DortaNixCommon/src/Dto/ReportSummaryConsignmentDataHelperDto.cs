/*
 * Builds and fills one group row of a consignment summary report. Each public constructor first
 * runs the private one, which zeroes every total, then sets a string Key that identifies the
 * group. The Key is made from the customer, the agent and user of the last non-cancelled pickup
 * and delivery, the source and destination zone, and, depending on the constructor, the additional
 * service or the item type. The Add methods then add a consignment's weight, quantity and cubic to
 * the group, and split its price amounts into customer, pickup and delivery totals. AddConCount
 * keeps a distinct list of the consignment ids seen. Some paths also write data back: row item
 * types are saved, and extra-charge units are loaded by query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    public class ReportSummaryConsignmentDataHelperDto
    {
        /// <summary>
        /// Only reachable through constructor chaining, so every instance starts with zero totals,
        /// zero ids, an empty IdConsignmentList and a null TagRef whichever public constructor is
        /// used.
        /// </summary>
        private ReportSummaryConsignmentDataHelperDto()
        {
            // Nothing in this class reassigns this, so every instance keeps Full unless a caller
            // sets it.
            ReportMiscColumnValue = ReportMiscColumn.Full;

            //required for sub report -- if any changes Triple check the processes at DortaNix.Business.Report.BusinessGenerateWebReportSummaryConsignmentCompiledFromConsignmentHelper()

            CustomerIdClient = 0;
            PickupAgentIdClient = 0;
            DelieryAgentIdClient = 0;
            PickupIdUser = 0;
            DeliveryIdUser = 0;
            SrcIdZone = 0;
            DstIdZone = 0;
            IdItemType = 0;
            ScanCounter = 0;

            AdditionalService = string.Empty;

            ReportSummaryConsignmentWeight = 0;
            ReportSummaryConsignmentQty = 0;
            ReportSummaryConsignmentCubic = 0;
            ReportSummaryPriceBaseTotal = 0;
            ReportSummaryPriceAdditionalServiceTotal = 0;
            ReportSummaryPriceLevyTotal = 0;
            ReportSummaryPriceTaxTotal = 0;
            ReportSummaryPriceGrandTotal = 0;
            ReportSummaryPriceExTaxTotal = 0;
            ReportSummaryPricePickupBaseTotal = 0;
            ReportSummaryPricePickupAdditionalServiceTotal = 0;
            ReportSummaryPricePickupLevyTotal = 0;
            ReportSummaryPricePickupTaxTotal = 0;
            ReportSummaryPricePickupGrandTotal = 0;
            ReportSummaryPricePickupExTaxTotal = 0;
            ReportSummaryPriceDeliveryBaseTotal = 0;
            ReportSummaryPriceDeliveryAdditionalServiceTotal = 0;
            ReportSummaryPriceDeliveryLevyTotal = 0;
            ReportSummaryPriceDeliveryTaxTotal = 0;
            ReportSummaryPriceDeliveryGrandTotal = 0;
            ReportSummaryPriceDeliveryExTaxTotal = 0;
            // AddConCount calls Contains and Add on this list without a null check, so it must be
            // non-null before any Add method runs.
            IdConsignmentList = new List<long>();
            // An untyped slot for callers to attach their own object; this class never reads it.
            TagRef = null;
        }

        /// <summary>
        /// Copies only the grouping identity (Key, ids, zones, item type, additional service) from
        /// parent. Totals, IdConsignmentList, ScanCounter and TagRef come from the private
        /// constructor, so the copy is an empty group with the same key. parent must not be null.
        /// </summary>
        public ReportSummaryConsignmentDataHelperDto(ReportSummaryConsignmentDataHelperDto parent) : this()
        {
            //required for sub report -- if any changes Triple check the processes at DortaNix.Business.Report.BusinessGenerateWebReportSummaryConsignmentCompiledFromConsignmentHelper()
            Key = parent.Key;
            CustomerIdClient = parent.CustomerIdClient;
            PickupAgentIdClient = parent.PickupAgentIdClient;
            DelieryAgentIdClient = parent.DelieryAgentIdClient;
            PickupIdUser = parent.PickupIdUser;
            DeliveryIdUser = parent.DeliveryIdUser;
            SrcIdZone = parent.SrcIdZone;
            DstIdZone = parent.DstIdZone;
            IdItemType = parent.IdItemType;
            AdditionalService = parent.AdditionalService;
        }

        /// <summary>
        /// Rebuilds the identity from a stored summary row. AdditionalService is not read from the
        /// row, so it stays empty, and all totals start at zero.
        /// </summary>
        public ReportSummaryConsignmentDataHelperDto(BusinessObjects.ReportConsignmentSummaryData dataRow) : this()
        {//required for sub report

            Key = dataRow.ReportSummaryKey;
            CustomerIdClient = dataRow.ReportSummaryCustomerIdClient;
            PickupAgentIdClient = dataRow.ReportSummaryPickupAgentIdClient;
            DelieryAgentIdClient = dataRow.ReportSummaryDeliveryAgentIdClient;
            PickupIdUser = dataRow.ReportSummaryPickupIdUser;
            DeliveryIdUser = dataRow.ReportSummaryDeliveryIdUser;
            SrcIdZone = dataRow.ReportSummarySrcIdZone;
            DstIdZone = dataRow.ReportSummaryDstIdZone;
            IdItemType = dataRow.ReportSummaryIdItemType;
        }

        /// <summary>
        /// Simple three-part grouping: customer 12, user 7 and zone 3 give Key "12_7_3". The user
        /// lands in DeliveryIdUser and the zone in SrcIdZone; the pickup ids, DstIdZone and
        /// IdItemType stay 0.
        /// </summary>
        public ReportSummaryConsignmentDataHelperDto(long customerIdClient, long iduser, long scanIdZone) : this()
        {

            Key = string.Format("{0}_{1}_{2}", customerIdClient, iduser, scanIdZone);
            CustomerIdClient = customerIdClient;
            DeliveryIdUser = iduser;
            SrcIdZone = scanIdZone;
        }

        /// <summary>
        /// Groups a consignment by customer, last pickup and delivery assignment, headport zones
        /// and the given additionalService string. The two lookups are caller-built maps from
        /// consignment id to that consignment's device and agent records.
        /// </summary>
        public ReportSummaryConsignmentDataHelperDto(BusinessObjects.Consignment con, string additionalService,
            Dictionary<long, List<BusinessObjects.ConsignmentOnDevice>> conOnDeviceLookup,
            Dictionary<long, List<BusinessObjects.ConsignmentAgentMap>> conAgentLookup
            ) : this()
        {
            // Empty defaults so the history call still gets non-null lists when a consignment has
            // no device or agent entries in the lookups.
            List<BusinessObjects.ConsignmentOnDevice> lastOnDeviceList = new List<BusinessObjects.ConsignmentOnDevice>();
            List<BusinessObjects.ConsignmentAgentMap> lastAgentMapList = new List<BusinessObjects.ConsignmentAgentMap>();

            if (conOnDeviceLookup.ContainsKey(con.IdConsignment))
            {//deriving the device
                lastOnDeviceList = conOnDeviceLookup[con.IdConsignment];
            }

            if (conAgentLookup.ContainsKey(con.IdConsignment))
            {//deriving the agent
                lastAgentMapList = conAgentLookup[con.IdConsignment];
            }

            //derive the last events
            var history = ConsignmentHelper.GetConsignmentAssignmentHistory(con.IdClient.GetValueOrDefault(0), lastOnDeviceList, lastAgentMapList);
            // Either event can be null when no matching history exists; every use below turns a
            // null event into 0 for both the agent and the user id.
            var lastPickupEvent = history.LastPickupEventExclCancelled;
            var lastDeliveryEvent = history.LastDeliveryEventExclCancelled;

            // Eight parts in this order: customer, pickup agent, delivery agent, pickup user,
            // delivery user, from zone, to zone, additional service. Customer 5, pickup agent 9,
            // pickup user 4, no delivery event, zones 1 and 2 and service "X" give
            // "5_9_0_4_0_1_2_X".
            Key = string.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}_{7}", con.ConsignCustomerIdClient.GetValueOrDefault(0),
               lastPickupEvent == null ? 0 : lastPickupEvent.AgentIdClient,
               lastDeliveryEvent == null ? 0 : lastDeliveryEvent.AgentIdClient,
               lastPickupEvent == null ? 0 : lastPickupEvent.IdUser,
               lastDeliveryEvent == null ? 0 : lastDeliveryEvent.IdUser,
               con.HeadportFromIdZone.GetValueOrDefault(0),
               con.HeadportToIdZone.GetValueOrDefault(0),
               additionalService);

            // These assignments repeat the same values and the same null-to-0 rules as the Key
            // parts, so two instances with equal keys carry equal ids.
            CustomerIdClient = con.ConsignCustomerIdClient.GetValueOrDefault(0);
            PickupAgentIdClient = lastPickupEvent == null ? 0 : lastPickupEvent.AgentIdClient;
            DelieryAgentIdClient = lastDeliveryEvent == null ? 0 : lastDeliveryEvent.AgentIdClient;
            PickupIdUser = lastPickupEvent == null ? 0 : lastPickupEvent.IdUser;
            DeliveryIdUser = lastDeliveryEvent == null ? 0 : lastDeliveryEvent.IdUser;
            SrcIdZone = con.HeadportFromIdZone.GetValueOrDefault(0);
            DstIdZone = con.HeadportToIdZone.GetValueOrDefault(0);
            AdditionalService = additionalService;

        }

        /// <summary>
        /// Groups by the same seven identity parts but without the additional service, then appends
        /// the report item type of conRow. As a side effect it may resolve and save that item type
        /// on conRow, caching lookups in localIdItemTypeLookup. The caller owns this map and can
        /// pass it across calls.
        /// </summary>
        public ReportSummaryConsignmentDataHelperDto(BusinessObjects.Consignment con,
            BusinessObjects.ConsignmentRowSummary conRow,
            Dictionary<long, List<BusinessObjects.ConsignmentOnDevice>> conOnDeviceLookup,
            Dictionary<long, List<BusinessObjects.ConsignmentAgentMap>> conAgentLookup,
            Dictionary<string, long> localIdItemTypeLookup) : this()
        {
            List<BusinessObjects.ConsignmentOnDevice> lastOnDeviceList = new List<BusinessObjects.ConsignmentOnDevice>();
            List<BusinessObjects.ConsignmentAgentMap> lastAgentMapList = new List<BusinessObjects.ConsignmentAgentMap>();

            if (conOnDeviceLookup.ContainsKey(con.IdConsignment))
            {//deriving the device
                lastOnDeviceList = conOnDeviceLookup[con.IdConsignment];
            }

            if (conAgentLookup.ContainsKey(con.IdConsignment))
            {//deriving the agent
                lastAgentMapList = conAgentLookup[con.IdConsignment];
            }

            //derive the last events
            var history = ConsignmentHelper.GetConsignmentAssignmentHistory(con.IdClient.GetValueOrDefault(0), lastOnDeviceList, lastAgentMapList);
            var lastPickupEvent = history.LastPickupEventExclCancelled;
            var lastDeliveryEvent = history.LastDeliveryEventExclCancelled;

            // Seven parts only; the item type is appended further down when conRow is given.
            Key = string.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}",
                con.ConsignCustomerIdClient.GetValueOrDefault(0),
               lastPickupEvent == null ? 0 : lastPickupEvent.AgentIdClient,
               lastDeliveryEvent == null ? 0 : lastDeliveryEvent.AgentIdClient,
               lastPickupEvent == null ? 0 : lastPickupEvent.IdUser,
               lastDeliveryEvent == null ? 0 : lastDeliveryEvent.IdUser,
               con.HeadportFromIdZone.GetValueOrDefault(0),
               con.HeadportToIdZone.GetValueOrDefault(0)
               );

            // With a null conRow the Key stays at seven parts and IdItemType remains 0.
            if (conRow != null)
            {
                // Only rows whose report item type is null or 0 are resolved; a row that already
                // has a type keeps it untouched.
                if (conRow.ConsignmentRowIdItemTypeForReports.GetValueOrDefault(0) == 0)
                {
                    //if there's the same item type in the same consginment then derive that no need to duplicate the work
                    if (localIdItemTypeLookup.ContainsKey(conRow.Description))
                    {
                        // A cached value of 0 records an earlier failed lookup for this
                        // description. In that case nothing is saved and the row keeps type 0.
                        var localIdItemType = localIdItemTypeLookup[conRow.Description];
                        if (localIdItemType > 0)
                        {
                            conRow.ConsignmentRowIdItemTypeForReports = localIdItemType;
                            // Persists the resolved type, so constructing this object changes
                            // stored data.
                            conRow.Save();
                        }
                    }
                    else
                    {
                        // On a cache miss the item type is looked up by client and description.
                        // Because ContainsKey is called first, Description must not be null, or
                        // Dictionary throws.
                        var localItem = ItemTypeHelper.GetItemName(con.IdClient.GetValueOrDefault(0), conRow.Description);
                        if (localItem != null)
                        {
                            conRow.ConsignmentRowIdItemTypeForReports = localItem.IdItemType;
                            conRow.Save();
                            // Cached so later rows with the same description skip the lookup; the
                            // ContainsKey check above guarantees Add never meets a duplicate key.
                            localIdItemTypeLookup.Add(conRow.Description, localItem.IdItemType);
                        }
                        else
                        {
                            // Caches the miss as 0 so the same unknown description is not looked
                            // up again through this map.
                            localIdItemTypeLookup.Add(conRow.Description, 0);
                        }
                    }

                }

                // A seven-part key "5_9_0_4_0_1_2" with item type 14 becomes "5_9_0_4_0_1_2_14"; a
                // row left unresolved gets "_0".
                Key = Key + "_" + conRow.ConsignmentRowIdItemTypeForReports.GetValueOrDefault(0).ToString();
                IdItemType = conRow.ConsignmentRowIdItemTypeForReports.GetValueOrDefault(0);
            }

            CustomerIdClient = con.ConsignCustomerIdClient.GetValueOrDefault(0);
            PickupAgentIdClient = lastPickupEvent == null ? 0 : lastPickupEvent.AgentIdClient;
            DelieryAgentIdClient = lastDeliveryEvent == null ? 0 : lastDeliveryEvent.AgentIdClient;
            PickupIdUser = lastPickupEvent == null ? 0 : lastPickupEvent.IdUser;
            DeliveryIdUser = lastDeliveryEvent == null ? 0 : lastDeliveryEvent.IdUser;
            SrcIdZone = con.HeadportFromIdZone.GetValueOrDefault(0);
            DstIdZone = con.HeadportToIdZone.GetValueOrDefault(0);
        }

        /// <summary>
        /// Adds one price detail of an additional service to this group, together with the
        /// consignment's whole weight, quantity and cubic. The detail value goes to the customer,
        /// pickup or delivery additional-service total, chosen by price type. The extra-charge
        /// units go to ReportSummaryPriceBaseTotal.
        /// </summary>
        public void AddConsignmentAdditionalServiceInfo(BusinessObjects.Price price
            , BusinessObjects.PriceDetail priceDetail
            , BusinessObjects.Consignment con)
        {
            // The count is kept distinct by id, but the weight, quantity and cubic below are added
            // on every call.
            AddConCount(con);
            ReportSummaryConsignmentWeight += con.ConsignmentTotalWeight.GetValueOrDefault(0);
            ReportSummaryConsignmentQty += con.ConsignmentTotalQty.GetValueOrDefault(0);
            ReportSummaryConsignmentCubic += con.ConsignmentTotalCubic.GetValueOrDefault(0);

            // ConsignmentManualCustomer and ConsignmentServiceCustomer go to the plain totals,
            // ConsignmentServicePickup to the Pickup totals, and every other price type to the
            // Delivery totals.
            if (price.PriceType == (int)Enumerator.PriceType.ConsignmentManualCustomer || price.PriceType == (int)Enumerator.PriceType.ConsignmentServiceCustomer)
            {//customer charges

                ReportSummaryPriceAdditionalServiceTotal += priceDetail.PriceDetailValue;
                // ReportSummaryPriceBaseTotal receives a unit count here, not a money value: a
                // detail worth 15.00 with 3 extra-charge units adds 15.00 to the
                // additional-service total and 3 to the base total.
                ReportSummaryPriceBaseTotal += GetAdditionalServiceQty(con.IdConsignment, priceDetail.IdPriceDetail, true);
            }
            else if (price.PriceType == (int)Enumerator.PriceType.ConsignmentServicePickup)
            {//excluding pickup payment, less confusing

                ReportSummaryPricePickupAdditionalServiceTotal += priceDetail.PriceDetailValue;
                // Passing false matches the detail against the agent-side price detail column of
                // the extra charge. The units still go to ReportSummaryPriceBaseTotal, not the
                // Pickup base total.
                ReportSummaryPriceBaseTotal += GetAdditionalServiceQty(con.IdConsignment, priceDetail.IdPriceDetail, false);
            }
            else
            {
                ReportSummaryPriceDeliveryAdditionalServiceTotal += priceDetail.PriceDetailValue;
                // Same as the pickup branch: the units go to ReportSummaryPriceBaseTotal, and the
                // value to the Delivery additional-service total.
                ReportSummaryPriceBaseTotal += GetAdditionalServiceQty(con.IdConsignment, priceDetail.IdPriceDetail, false);
            }

        }

        /// <summary>
        /// Runs one query per call against the consignment's extra charges. It matches on the
        /// consignment id and on either CustomerIdPriceDetail or AgentIdPriceDetail. It returns the
        /// units of the first loaded row, with no ordering set, or 1 when no row matches.
        /// </summary>
        private decimal GetAdditionalServiceQty(long idConsignment, long idPriceDetail, bool customerPrice)
        {
            BusinessObjects.ConsignmentExtraChargeQuery extraQry = new BusinessObjects.ConsignmentExtraChargeQuery();
            extraQry.Where(extraQry.IdConsignment.Equal(idConsignment));
            if (customerPrice)
            {
                extraQry.Where(extraQry.CustomerIdPriceDetail.Equal(idPriceDetail));
            }
            else
            {
                extraQry.Where(extraQry.AgentIdPriceDetail.Equal(idPriceDetail));
            }

            // Only the units column is selected, so the loaded entities carry only that value.
            extraQry.Select(extraQry.ConsignmentExtraChargeUnits);

            BusinessObjects.ConsignmentExtraChargeCollection extraCol = new BusinessObjects.ConsignmentExtraChargeCollection();
            extraCol.Load(extraQry);
            if (extraCol.Count > 0)
            {
                return extraCol[0].ConsignmentExtraChargeUnits;
            }
            else
            {
                // A detail with no extra-charge row counts as one unit.
                return 1;
            }
        }

        /// <summary>
        /// Adds one consignment row to this item-type group, then sums those of the consignment's
        /// price details that belong to this row into the customer, pickup or delivery totals. It
        /// may also set and save the row's report item type. idPriceDetailAdded is owned by the
        /// caller, so a detail is counted once only across calls that share the same list.
        /// </summary>
        public void AddConsignmentItemInfo(BusinessObjects.ConsignmentRowSummary row, BusinessObjects.Consignment con
            , Dictionary<long, List<BusinessObjects.Price>> conPricesLookup
            , BusinessObjects.ConsignmentRowSummaryCollection allRows
            , List<long> idPriceDetailAdded)
        {
            // Row-level figures are used here, unlike the other Add methods, which add the
            // consignment's own totals.
            AddConCount(con);
            ReportSummaryConsignmentWeight += row.Weight;
            ReportSummaryConsignmentQty += row.Quantity;
            ReportSummaryConsignmentCubic += row.Cubic.GetValueOrDefault(0);
            // Distinct report item types over every row of the consignment, including 0 for any
            // unresolved row. The branches below use it to tell whether a detail belongs to some
            // other row.
            List<long> rowItemTypeIdAlreadyExist = new List<long>();
            foreach (BusinessObjects.ConsignmentRowSummary allRow in allRows)
            {
                if (!rowItemTypeIdAlreadyExist.Contains(allRow.ConsignmentRowIdItemTypeForReports.GetValueOrDefault(0)))
                {
                    rowItemTypeIdAlreadyExist.Add(allRow.ConsignmentRowIdItemTypeForReports.GetValueOrDefault(0));
                }
            }

            // A consignment with no prices in the lookup changes only the count and the row
            // figures.
            if (conPricesLookup.ContainsKey(con.IdConsignment))
            {
                foreach (BusinessObjects.Price price in conPricesLookup[con.IdConsignment])
                {
                    // Deleted and Rejected prices add nothing; every other status is counted.
                    if (price.PriceStatus != (int)Enumerator.PriceStatus.Deleted
                        && price.PriceStatus != (int)Enumerator.PriceStatus.Rejected)
                    {
                        // Reset for each price, so each price's amounts land in exactly one bucket
                        // below.
                        decimal priceBase = 0.0M;
                        decimal priceAdditionalService = 0.0M;
                        decimal priceLevy = 0.0M;
                        decimal priceTax = 0.0M;

                        foreach (BusinessObjects.PriceDetail priceDetail in price.PriceDetailCollectionByIdPrice)
                        {
                            // Deleted details are skipped entirely and are not recorded in
                            // idPriceDetailAdded.
                            if (priceDetail.PriceDetailStatus != (int)Enumerator.PriceDetailStatus.Deleted)
                            {
                                // The detail's item type belongs to some row of this consignment.
                                // It is counted here only when it matches this row's type. With
                                // rows typed {3, 7}, the row of type 3 skips a detail of type 7,
                                // which is then counted when the row of type 7 is processed.
                                if (rowItemTypeIdAlreadyExist.Contains(priceDetail.PriceDetailIdItemType.GetValueOrDefault(0)))
                                {
                                    if (priceDetail.PriceDetailIdItemType.GetValueOrDefault(0) != row.ConsignmentRowIdItemTypeForReports.GetValueOrDefault(0))
                                    {
                                        //local system needed
                                        if (row.ConsignmentRowIdItemTypeForReports.GetValueOrDefault(0) != 0)
                                        {
                                            //already has value
                                            continue;
                                        }
                                        else
                                        {//override value
                                            // A null PriceReviewRequired counts as false.
                                            if (price.PriceReviewRequired.GetValueOrDefault(false))
                                            {//don't derive from CS anything so that later it will go to local system
                                                continue;
                                            }

                                            // The unresolved row takes this detail's type and
                                            // saves it, but the continue below still leaves the
                                            // detail uncounted for this row.
                                            row.ConsignmentRowIdItemTypeForReports = priceDetail.PriceDetailIdItemType.GetValueOrDefault(0);
                                            row.Save();
                                            continue;
                                        }
                                    }
                                }
                                else
                                {
                                    // The detail's type matches no row. If some row is unresolved,
                                    // only an unresolved row may take it: a typed row skips it,
                                    // and an untyped row adopts a positive type and counts it. If
                                    // no row is unresolved, the detail is counted for whichever
                                    // row reaches it first.
                                    if (rowItemTypeIdAlreadyExist.Contains(0))
                                    {//this allow for changing the csv without having to redo all consignment
                                        if (row.ConsignmentRowIdItemTypeForReports.GetValueOrDefault(0) != 0)
                                        {
                                            //already has value
                                            continue;
                                        }
                                        else
                                        {//override value
                                            if (priceDetail.PriceDetailIdItemType.GetValueOrDefault(0) > 0)
                                            {
                                                row.ConsignmentRowIdItemTypeForReports = priceDetail.PriceDetailIdItemType.GetValueOrDefault(0);
                                                // No continue follows, so after adopting the type
                                                // the detail is also counted for this row.
                                                row.Save();
                                            }
                                        }
                                    }
                                }

                                // Already-counted details fall into this empty branch and add
                                // nothing.
                                if (idPriceDetailAdded.Contains(priceDetail.IdPriceDetail))
                                { //because of item type, it's possible for item type to exist more than once, causing the charges to be added instead
                                  //need to memorize to prevent double adding
                                }
                                else
                                {
                                    // Recorded before the switch, so details whose type matches no
                                    // case below are also marked as handled.
                                    idPriceDetailAdded.Add(priceDetail.IdPriceDetail);

                                    // Only Base, AdditionalService, Levy and Tax are summed; any
                                    // other detail type adds nothing.
                                    switch (priceDetail.PriceDetailType.ToEnum<Enumerator.PriceDetailType>())
                                    {
                                        case Enumerator.PriceDetailType.Base:
                                            priceBase += priceDetail.PriceDetailValue;
                                            break;
                                        case Enumerator.PriceDetailType.AdditionalService:
                                            priceAdditionalService += priceDetail.PriceDetailValue;
                                            break;
                                        case Enumerator.PriceDetailType.Levy:
                                            priceLevy += priceDetail.PriceDetailValue;
                                            break;
                                        case Enumerator.PriceDetailType.Tax:
                                            priceTax += priceDetail.PriceDetailValue;
                                            break;
                                    }
                                }
                            }
                        }

                        // Grand total is the sum of all four parts and ex-tax leaves out tax. Base
                        // 100, additional 20, levy 5 and tax 12.5 give grand 137.5 and ex-tax 125.
                        if (price.PriceType == (int)Enumerator.PriceType.ConsignmentManualCustomer || price.PriceType == (int)Enumerator.PriceType.ConsignmentServiceCustomer)
                        {//customer charges
                            ReportSummaryPriceBaseTotal += priceBase;
                            ReportSummaryPriceAdditionalServiceTotal += priceAdditionalService;
                            ReportSummaryPriceLevyTotal += priceLevy;
                            ReportSummaryPriceTaxTotal += priceTax;
                            ReportSummaryPriceGrandTotal += priceBase + priceAdditionalService + priceLevy + priceTax;
                            ReportSummaryPriceExTaxTotal += priceBase + priceAdditionalService + priceLevy;
                        }
                        else if (price.PriceType == (int)Enumerator.PriceType.ConsignmentServicePickup)
                        {//excluding pickup payment, less confusing

                            ReportSummaryPricePickupBaseTotal += priceBase;
                            ReportSummaryPricePickupAdditionalServiceTotal += priceAdditionalService;
                            ReportSummaryPricePickupLevyTotal += priceLevy;
                            ReportSummaryPricePickupTaxTotal += priceTax;
                            ReportSummaryPricePickupGrandTotal += priceBase + priceAdditionalService + priceLevy + priceTax;
                            ReportSummaryPricePickupExTaxTotal += priceBase + priceAdditionalService + priceLevy;
                        }
                        else
                        {
                            ReportSummaryPriceDeliveryBaseTotal += priceBase;
                            ReportSummaryPriceDeliveryAdditionalServiceTotal += priceAdditionalService;
                            ReportSummaryPriceDeliveryLevyTotal += priceLevy;
                            ReportSummaryPriceDeliveryTaxTotal += priceTax;
                            ReportSummaryPriceDeliveryGrandTotal += priceBase + priceAdditionalService + priceLevy + priceTax;
                            ReportSummaryPriceDeliveryExTaxTotal += priceBase + priceAdditionalService + priceLevy;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Adds a whole consignment with all its non-deleted, non-rejected prices, with no
        /// item-type filtering and no idPriceDetailAdded tracking. Customer prices use the totals
        /// stored on the Price record, while pickup and delivery prices are rebuilt from their
        /// detail lines.
        /// </summary>
        public void AddConsignmentPrice(BusinessObjects.Consignment con
    , Dictionary<long, List<BusinessObjects.Price>> conPricesLookup)
        {
            AddConCount(con);
            ReportSummaryConsignmentWeight = ReportSummaryConsignmentWeight + con.ConsignmentTotalWeight.GetValueOrDefault(0);
            ReportSummaryConsignmentQty = ReportSummaryConsignmentQty + con.ConsignmentTotalQty.GetValueOrDefault(0);
            ReportSummaryConsignmentCubic = ReportSummaryConsignmentCubic + con.ConsignmentTotalCubic.GetValueOrDefault(0);

            if (conPricesLookup.ContainsKey(con.IdConsignment))
            {
                foreach (BusinessObjects.Price price in conPricesLookup[con.IdConsignment])
                {
                    if (price.PriceStatus != (int)Enumerator.PriceStatus.Deleted
                        && price.PriceStatus != (int)Enumerator.PriceStatus.Rejected)
                    {
                        // The customer totals come from the Price header fields, so they reflect
                        // what is stored there rather than a sum of the details.
                        if (price.PriceType == (int)Enumerator.PriceType.ConsignmentManualCustomer || price.PriceType == (int)Enumerator.PriceType.ConsignmentServiceCustomer)
                        {//customer charges

                            ReportSummaryPriceBaseTotal += price.PriceBaseTotal;
                            ReportSummaryPriceAdditionalServiceTotal += price.PriceAdditionalServiceTotal;
                            ReportSummaryPriceLevyTotal += price.PriceLevyTotal;
                            ReportSummaryPriceTaxTotal += price.PriceTaxTotal;
                            ReportSummaryPriceGrandTotal += price.PriceGrandTotal;
                            // Ex-tax is derived from the header: a grand total of 137.5 with tax
                            // 12.5 adds 125.
                            ReportSummaryPriceExTaxTotal += price.PriceGrandTotal - price.PriceTaxTotal;
                        }
                        else
                        {
                            decimal priceBase = 0.0M;
                            decimal priceAdditionalService = 0.0M;
                            decimal priceLevy = 0.0M;
                            decimal priceTax = 0.0M;

                            // Every non-deleted detail of the price is counted here, whatever its
                            // item type.
                            foreach (BusinessObjects.PriceDetail priceDetail in price.PriceDetailCollectionByIdPrice)
                            {
                                if (priceDetail.PriceDetailStatus != (int)Enumerator.PriceDetailStatus.Deleted)
                                {

                                    switch (priceDetail.PriceDetailType.ToEnum<Enumerator.PriceDetailType>())
                                    {
                                        case Enumerator.PriceDetailType.Base:
                                            priceBase += priceDetail.PriceDetailValue;
                                            break;
                                        case Enumerator.PriceDetailType.AdditionalService:
                                            priceAdditionalService += priceDetail.PriceDetailValue;
                                            break;
                                        case Enumerator.PriceDetailType.Levy:
                                            priceLevy += priceDetail.PriceDetailValue;
                                            break;
                                        case Enumerator.PriceDetailType.Tax:
                                            priceTax += priceDetail.PriceDetailValue;
                                            break;
                                    }
                                }
                            }

                            // Same split as in the other Add methods: ConsignmentServicePickup
                            // goes to Pickup, and all remaining non-customer types go to Delivery.
                            if (price.PriceType == (int)Enumerator.PriceType.ConsignmentServicePickup)
                            {//excluding pickup payment, less confusing

                                ReportSummaryPricePickupBaseTotal += priceBase;
                                ReportSummaryPricePickupAdditionalServiceTotal += priceAdditionalService;
                                ReportSummaryPricePickupLevyTotal += priceLevy;
                                ReportSummaryPricePickupTaxTotal += priceTax;
                                ReportSummaryPricePickupGrandTotal += priceBase + priceAdditionalService + priceLevy + priceTax;
                                ReportSummaryPricePickupExTaxTotal += priceBase + priceAdditionalService + priceLevy;
                            }
                            else
                            {
                                ReportSummaryPriceDeliveryBaseTotal += priceBase;
                                ReportSummaryPriceDeliveryAdditionalServiceTotal += priceAdditionalService;
                                ReportSummaryPriceDeliveryLevyTotal += priceLevy;
                                ReportSummaryPriceDeliveryTaxTotal += priceTax;
                                ReportSummaryPriceDeliveryGrandTotal += priceBase + priceAdditionalService + priceLevy + priceTax;
                                ReportSummaryPriceDeliveryExTaxTotal += priceBase + priceAdditionalService + priceLevy;
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Every Add method calls this, so IdConsignmentList.Count gives the number of distinct
        /// consignments in the group.
        /// </summary>
        public void AddConCount(BusinessObjects.Consignment con)
        {
            AddConCount(con.IdConsignment);
        }

        /// <summary>
        /// Adding an id already in the list does nothing. The duplicate check is a linear scan of
        /// the list, so its cost grows with the group size.
        /// </summary>
        public void AddConCount(long idConsignment)
        {
            if (IdConsignmentList.Contains(idConsignment))
            {
                return;
            }

            IdConsignmentList.Add(idConsignment);
        }

        public Object TagRef { get; set; }

        /// <summary>
        /// The setter is public; a caller that replaces this with null makes AddConCount throw.
        /// </summary>
        public List<long> IdConsignmentList { get; set; }
        /// <summary>
        /// The format depends on the constructor: three parts, seven parts, eight parts with the
        /// additional service, or seven parts plus "_" and the item type.
        /// </summary>
        public string Key { get; set; }
        public long CustomerIdClient { get; set; }
        public long PickupAgentIdClient { get; set; }
        /// <summary>
        /// Holds the agent client id of the last non-cancelled delivery event, or 0 when there is
        /// none.
        /// </summary>
        public long DelieryAgentIdClient { get; set; }
        public long PickupIdUser { get; set; }
        public long DeliveryIdUser { get; set; }
        public long SrcIdZone { get; set; }
        public long DstIdZone { get; set; }
        /// <summary>
        /// Set only by the item-type constructor and by the copy and summary-row constructors;
        /// otherwise 0.
        /// </summary>
        public long IdItemType { get; set; }
        public string AdditionalService { get; set; }
        public int ReportSummaryConsignmentWeight { get; set; }
        public int ReportSummaryConsignmentQty { get; set; }
        public decimal ReportSummaryConsignmentCubic { get; set; }
        /// <summary>
        /// In AddConsignmentAdditionalServiceInfo this total receives extra-charge unit counts; the
        /// other Add methods add money amounts to it.
        /// </summary>
        public decimal ReportSummaryPriceBaseTotal { get; set; }
        public decimal ReportSummaryPriceAdditionalServiceTotal { get; set; }
        public decimal ReportSummaryPriceLevyTotal { get; set; }
        public decimal ReportSummaryPriceTaxTotal { get; set; }
        public decimal ReportSummaryPriceGrandTotal { get; set; }
        public decimal ReportSummaryPriceExTaxTotal { get; set; }
        public decimal ReportSummaryPricePickupBaseTotal { get; set; }
        public decimal ReportSummaryPricePickupAdditionalServiceTotal { get; set; }
        public decimal ReportSummaryPricePickupLevyTotal { get; set; }
        public decimal ReportSummaryPricePickupTaxTotal { get; set; }
        public decimal ReportSummaryPricePickupGrandTotal { get; set; }
        public decimal ReportSummaryPricePickupExTaxTotal { get; set; }
        public decimal ReportSummaryPriceDeliveryBaseTotal { get; set; }
        public decimal ReportSummaryPriceDeliveryAdditionalServiceTotal { get; set; }
        public decimal ReportSummaryPriceDeliveryLevyTotal { get; set; }
        public decimal ReportSummaryPriceDeliveryTaxTotal { get; set; }
        public decimal ReportSummaryPriceDeliveryGrandTotal { get; set; }
        public decimal ReportSummaryPriceDeliveryExTaxTotal { get; set; }
        public int ScanCounter { get; set; }
        public Enumerator.ReportMiscColumn ReportMiscColumnValue { get; set; }

    }
}
