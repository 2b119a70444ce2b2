/*
 * Builds the temp-table rows behind a weekly cost report for one client, grouping the agent
 * customers mapped to that client into PUD, SDV and BULK by markers in their ad hoc filter tag.
 * The single method first loads the eligible agents, their vehicle types, the client's invoices to
 * them in the seven days from the start date, and their active levy rates, caching each in
 * dictionaries keyed by agent id. It then visits each agent that has invoices in the week. For
 * each one it sums invoice, price and price-detail amounts, splits cost into PUD and SDV parts,
 * and counts weekdays on which the agent's users recorded proofs of delivery. Each agent gets one
 * detail row in its group's layout and adds its totals to a shared summary row for its group, and
 * all new rows are written in one save at the end.
 */
using System;
using BusinessObjects;
using Newtonsoft.Json;
using Stimulsoft.Report;
using System.Web;
using System.Collections.Generic;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Enumerator;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace DortaNix.Common.Dto
{
    public partial class StiReportBase : StiReport
    {
        #region Reports

        /// <summary>
        /// idClientObj must be a boxed long and startDate a boxed DateTime, because both are
        /// unboxed by cast and any other type throws InvalidCastException. The reporting window is
        /// the half-open span from startDate to startDate plus seven days, so a time of day on
        /// startDate shifts the whole window. Levy rates are picked only by whether their date
        /// range covers startDate.
        /// </summary>
        protected void FixedReportMelterixSdvBulkCostsForWeekDetailedReport(object idClientObj, object startDate, object endDate, object limitedToAgentsArray,
            object excludeAgentsArray)
        {
            // Called first, with the still-boxed id, before any query runs or any row is created.
            ClearFixedReportMelterixSdvBulkCostsForWeekDetailedReport(idClientObj);

            // Unboxing needs exactly a long here; a boxed int would throw.
            var iIdClient = (long)idClientObj;

            var lstLimitedToAgents = limitedToAgentsArray.ConvertToListLong();
            var lstExcludeAgent = excludeAgentsArray.ConvertToListLong();

            // This time zone feeds the delivery/pickup ratio for SDV and BULK invoices; the
            // work-day count fetches the client's time zone again on its own.
            var clientTimezone = new ClientHelper().GetClientTimeZone(iIdClient);

            var dtStartDate = (DateTime)startDate;

            // Every query below and the temp-table collection get the same GetDatabaseGroupForced
            // value, so all reads and the final save target one database group.
            var clientQuery = new ClientQuery("q1");
            clientQuery.ForceDataBaseGroup(GetDatabaseGroupForced());
            var aclientQuery = new AgentClientMapQuery("q2");
            aclientQuery.ForceDataBaseGroup(GetDatabaseGroupForced());

            clientQuery.Select(clientQuery.IdClient, clientQuery.ClientName, clientQuery.ClientCustomerCode, clientQuery.ClientPurchaseOrderNumber,
                clientQuery.ClientAdhocDataFilterTag);
            aclientQuery.Select(aclientQuery.AgentIdClient);
            // Subquery that lists the agent ids mapped to this client, with deleted mappings
            // dropped; it is embedded in the client query through In and is not run on its own.
            aclientQuery.Where(aclientQuery.IdClient.Equal(iIdClient), aclientQuery.Status.NotEqual((int)AgentClientMapStatus.Deleted));
            // Keeps only mapped agents whose tag contains at least one of the three markers.
            // Because LIKE never matches null, every loaded client has a non-null tag, and the
            // Contains calls in the loop below rely on that.
            clientQuery.Where(
                clientQuery.IdClient.In(aclientQuery),
                clientQuery.Or(
                    clientQuery.ClientAdhocDataFilterTag.Like("%-SDV-%"),
                    clientQuery.ClientAdhocDataFilterTag.Like("%-BULK-%"),
                    clientQuery.ClientAdhocDataFilterTag.Like("%-PUD-%")));

            clientQuery.OrderBy(clientQuery.ClientName.Ascending);

            var clientCol = new ClientCollection();
            clientCol.Load(clientQuery);

            var lstIdClients = new List<long>();

            var dictClients = new Dictionary<long, Client>();

            var lstIdClientPud = new List<long>();
            var lstIdClientBulk = new List<long>();
            var lstIdClientSdv = new List<long>();

            //used to check for valid customers
            foreach (var client in clientCol)
            {
                // Dictionary.Add throws on a repeated id, so the query must return each client at
                // most once.
                dictClients.Add(client.IdClient, client);

                lstIdClients.Add(client.IdClient);


                // The else-if chain puts each agent into at most one list, with PUD taking
                // precedence over BULK and BULK over SDV. For example, a tag "X-PUD-SDV-" goes
                // into the PUD list only. Contains is a case-sensitive ordinal match, while LIKE
                // follows the database collation, so an agent can be loaded and still land in no
                // list; such an agent gets no report rows later.
                if (client.ClientAdhocDataFilterTag.Contains("-PUD-")) lstIdClientPud.Add(client.IdClient);
                else if (client.ClientAdhocDataFilterTag.Contains("-BULK-")) lstIdClientBulk.Add(client.IdClient);
                else if (client.ClientAdhocDataFilterTag.Contains("-SDV-")) lstIdClientSdv.Add(client.IdClient);
            }

            // With no eligible agents, nothing else runs and no rows are built or saved.
            if (lstIdClients.Count <= 0) return;

            //Get Vehicle Types
            var vehicleQuery = new VehicleQuery();
            vehicleQuery.ForceDataBaseGroup(GetDatabaseGroupForced());
            // Deleted vehicles are excluded, and the query sets no ordering.
            vehicleQuery.Where(
                vehicleQuery.VehicleAgentIdClient.In(lstIdClients.ToArray()),
                vehicleQuery.VehicleStatus.NotEqual((int)VehicleStatus.Deleted));
            vehicleQuery.Select(vehicleQuery.VehicleAgentIdClient, vehicleQuery.VehicleTypeTag);

            var dictVehicleTypes = new Dictionary<long, string>();

            var vehicleCol = new VehicleCollection();
            vehicleCol.Load(vehicleQuery);

            foreach (var vehicle in vehicleCol)
            {
                // Only the first vehicle seen for each agent sets its type, so an agent with
                // several vehicles shows whichever type the database returned first. A null agent
                // id is keyed as 0.
                if (!dictVehicleTypes.ContainsKey(vehicle.VehicleAgentIdClient.GetValueOrDefault()))
                {
                    dictVehicleTypes.Add(vehicle.VehicleAgentIdClient.GetValueOrDefault(), vehicle.VehicleTypeTag);
                }
            }

            //Get Customer Invoices in the week
            var invoiceQuery = new InvoiceQuery("q3");
            invoiceQuery.ForceDataBaseGroup(GetDatabaseGroupForced());
            // An invoice is kept only if it belongs to this client, is addressed to one of the
            // eligible agents with the agent limit, is not deleted, and has an InvoiceDate inside
            // the week window.
            invoiceQuery.Where(
                invoiceQuery.IdClient.Equal(iIdClient),
                invoiceQuery.CustomerAgentIdClient.In(lstIdClients.ToArray()),
                invoiceQuery.CustomerAgentLimit.Equal((int)CustomerAgentLimit.Agent),
                invoiceQuery.InvoiceStatus.NotEqual((int)InvoiceStatus.Deleted),
                invoiceQuery.InvoiceDate.GreaterThanOrEqual(dtStartDate),
                invoiceQuery.InvoiceDate.LessThan(dtStartDate.AddDays(7)));
            
            var invoiceCol = new InvoiceCollection();
            invoiceCol.Load(invoiceQuery);

            var dictAgentInvoices = new Dictionary<long, List<Invoice>>();

            foreach (var invoice in invoiceCol)
            {
                // Groups invoices by agent id; an invoice with a null agent id is grouped under 0.
                // An agent with no invoice in the week never gets a key and so produces no report
                // rows.
                if (!dictAgentInvoices.ContainsKey(invoice.CustomerAgentIdClient.GetValueOrDefault()))
                {
                    dictAgentInvoices.Add(invoice.CustomerAgentIdClient.GetValueOrDefault(), new List<Invoice>());
                }

                dictAgentInvoices[invoice.CustomerAgentIdClient.GetValueOrDefault()].Add(invoice);
            }

            // Get Levies
            var rateLCustomerAgentQuery = new RateLevyCustomerAgentQuery("q6");
            rateLCustomerAgentQuery.ForceDataBaseGroup(GetDatabaseGroupForced());
            // Only active levy links of eligible agents are read. One agent can have several
            // links, and one levy can be linked to several agents.
            rateLCustomerAgentQuery.Where(
                rateLCustomerAgentQuery.CustomerAgentIdClient.In(lstIdClients.ToArray()),
                rateLCustomerAgentQuery.RateLevyCustomerAgentStatus.Equal((int)RateLevyCustomerAgentStatus.Active));

            var rateLCusterAgentQuery = new RateLevyCustomerAgentCollection();
            rateLCusterAgentQuery.Load(rateLCustomerAgentQuery);

            // Four per-agent rate slots keyed by agent id, each holding the first matching rate in
            // its category. dictLevies and dictLevyRates are caches keyed by levy id that are
            // shared across links.
            var dictDailyMinimums = new Dictionary<long, RateLevyRate>();
            var dictFuelLevies = new Dictionary<long, RateLevyRate>();
            var dictVehicleLevies = new Dictionary<long, RateLevyRate>();
            var dictFloaterLevies = new Dictionary<long, RateLevyRate>();
            var dictLevies = new Dictionary<long, RateLevy>();
            var dictLevyRates = new Dictionary<long, RateLevyRate>();

            foreach (var rLevyCust in rateLCusterAgentQuery)
            {
                RateLevyRate levyRate = null;
                RateLevy levy = null;

                // dictLevies serves as the cache check, so a levy's rate and record are queried
                // once per levy id, not once per link, as long as the levy record loads.
                if (!dictLevies.ContainsKey(rLevyCust.IdRateLevy.GetValueOrDefault()))
                {
                    //check for active levy rates
                    var rateLevyRateQuery = new RateLevyRateQuery();
                    rateLevyRateQuery.ForceDataBaseGroup(GetDatabaseGroupForced());
                    // A rate qualifies only when it is active and its start and end dates enclose
                    // startDate, both ends inclusive; later days of the week are not considered.
                    rateLevyRateQuery.Where(
                        rateLevyRateQuery.IdRateLevy.Equal(rLevyCust.IdRateLevy.GetValueOrDefault()),
                        rateLevyRateQuery.RateLevyRateStatus.Equal((int)RateLevyRateStatus.Active),
                        rateLevyRateQuery.RateLevyRateStartDate.LessThanOrEqual(dtStartDate),
                        rateLevyRateQuery.RateLevyRateEndDate.GreaterThanOrEqual(dtStartDate));

                    var rateLevyRateCol = new RateLevyRateCollection();
                    rateLevyRateCol.Load(rateLevyRateQuery);

                    if (rateLevyRateCol.Count > 0)
                    {
                        // When several rates qualify, the first row returned is used, since the
                        // query sets no order.
                        dictLevyRates.Add(rLevyCust.IdRateLevy.GetValueOrDefault(), rateLevyRateCol[0]);
                    }

                    levy = new RateLevy();
                    if (levy.LoadByPrimaryKey(rLevyCust.IdRateLevy.GetValueOrDefault()))
                    {
                        dictLevies.Add(rLevyCust.IdRateLevy.GetValueOrDefault(), levy);
                    }

                }

                // A link contributes only when the levy record loaded and a rate is current for
                // startDate; the levy itself must also be active.
                if (dictLevies.ContainsKey(rLevyCust.IdRateLevy.GetValueOrDefault()))
                {
                    if (dictLevyRates.ContainsKey(rLevyCust.IdRateLevy.GetValueOrDefault()))
                    {
                        levyRate = dictLevyRates[rLevyCust.IdRateLevy.GetValueOrDefault()];
                        levy = dictLevies[rLevyCust.IdRateLevy.GetValueOrDefault()];

                        if (levy.RateLevyStatus == (int)RateLevyStatus.Active)
                        {
                            // Categories are tried in order: the daily-minimum levy type first,
                            // then names containing "fuel", "vehicle" and "floater", matched
                            // case-insensitively through ToLower. Each agent keeps the first rate
                            // found per category, and continue ends a link's processing once it
                            // fills a slot. A link whose slot is already taken falls through to
                            // the next check. For example, a levy named "Fuel vehicle levy" fills
                            // the fuel slot for an agent that has no fuel rate yet, but for an
                            // agent that already has one it is tried as the vehicle rate.
                            if (levy.RateLevyType == (int)RateLevyType.InvoiceDailyMin)
                            {
                                if (!dictDailyMinimums.ContainsKey(rLevyCust.CustomerAgentIdClient.GetValueOrDefault()))
                                {
                                    dictDailyMinimums.Add(rLevyCust.CustomerAgentIdClient.GetValueOrDefault(), levyRate);
                                    continue;
                                }
                            }

                            if (levy.RateLevyName.ToLower().Contains("fuel"))
                            {
                                if (!dictFuelLevies.ContainsKey(rLevyCust.CustomerAgentIdClient.GetValueOrDefault()))
                                {
                                    dictFuelLevies.Add(rLevyCust.CustomerAgentIdClient.GetValueOrDefault(), levyRate);
                                    continue;
                                }
                            }

                            if (levy.RateLevyName.ToLower().Contains("vehicle"))
                            {
                                if (!dictVehicleLevies.ContainsKey(rLevyCust.CustomerAgentIdClient.GetValueOrDefault()))
                                {
                                    dictVehicleLevies.Add(rLevyCust.CustomerAgentIdClient.GetValueOrDefault(), levyRate);
                                    continue;
                                }
                            }

                            // The floater check comes last, so no continue follows it.
                            if (levy.RateLevyName.ToLower().Contains("floater"))
                            {
                                if (!dictFloaterLevies.ContainsKey(rLevyCust.CustomerAgentIdClient.GetValueOrDefault()))
                                {
                                    dictFloaterLevies.Add(rLevyCust.CustomerAgentIdClient.GetValueOrDefault(), levyRate);
                                }
                            }
                        }
                    }
                }
            }

            //End Variables

            var dictTempTable = new Dictionary<string, TempTable>();

            // Every summary and detail row is added to this one collection and persisted together
            // by the Save at the end.
            var tempTableCol = new TempTableCollection();
            tempTableCol.ForceDataBaseGroup(GetDatabaseGroupForced());

            #region Iterate through customers

            // Only agents with invoices in the week are visited; an id with no loaded client
            // record is skipped.
            foreach (var idCustomer in dictAgentInvoices.Keys)
            {

                if (!dictClients.ContainsKey(idCustomer)) continue;

                var invoiceClient = dictClients[idCustomer];

                var invoices = dictAgentInvoices[idCustomer];

                // Per-agent totals, reset for each agent and folded into the group summary row
                // after the invoice loop.
                var totBaseTotalCost = 0m;
                var totPUDCost = 0m;
                var totSDVCost = 0m;
                var totMinimum = 0m;
                var totChargeRounding = 0m;
                var totFuel = 0m;
                var totFloater = 0m;
                var totWork = 0m;
                var totVehicleLevy = 0m;
                var totTax = 0m;
                var totGrand = 0m;
                var totLevyDetail = 0m;
                var iCountDays = 0;

                //check work nights
                var dtMinCreatedDate = DateTime.MaxValue;
                var dtMaxConsignDate = DateTime.MinValue;

                var lstIdInvoiceConsignmentFilter = new List<long>();

                foreach (var invoice in invoices)
                {
                    lstIdInvoiceConsignmentFilter.Add(invoice.IdInvoice);

                    // Base cost includes additional-service charges, while tax and grand totals
                    // are summed separately.
                    totBaseTotalCost += invoice.InvoiceBaseTotal + invoice.InvoiceAdditionalServiceTotal;
                    totTax += invoice.InvoiceTaxTotal;
                    totGrand += invoice.InvoiceGrandTotal;

                    if (invoice.InvoiceCreatedDate < dtMinCreatedDate) dtMinCreatedDate = invoice.InvoiceCreatedDate;
                    if (invoice.InvoiceDate > dtMaxConsignDate) dtMaxConsignDate = invoice.InvoiceDate;

                    // Subquery of the invoice's non-deleted price ids, used to pull all of their
                    // active price details in one query.
                    var priceQuery = new PriceQuery("pq1");
                    priceQuery.ForceDataBaseGroup(GetDatabaseGroupForced());
                    priceQuery.Where(
                        priceQuery.IdInvoice.Equal(invoice.IdInvoice),
                        priceQuery.PriceStatus.NotEqual((int)PriceStatus.Deleted));
                    priceQuery.Select(priceQuery.IdPrice);

                    var priceDetailQuery = new PriceDetailQuery("pdq1");
                    priceDetailQuery.ForceDataBaseGroup(GetDatabaseGroupForced());
                    priceDetailQuery.Where(
                        priceDetailQuery.IdPrice.In(priceQuery),
                        priceDetailQuery.PriceDetailStatus.Equal((int)PriceDetailStatus.Active));

                    var priceDetailCol = new PriceDetailCollection();
                    priceDetailCol.Load(priceDetailQuery);

                    foreach (var priceDetail in priceDetailCol)
                    {
                        // Only levy-type details are summed. They are routed by title with
                        // precedence fuel, minimum, work, floater, vehicle, so a title such as
                        // "Fuel minimum" counts as fuel only, and a title matching none of these
                        // words is dropped.
                        if (priceDetail.PriceDetailType == (int)PriceDetailType.Levy)
                        {
                            if (priceDetail.PriceDetailTitle.ToLower().Contains("fuel")) totFuel += priceDetail.PriceDetailValue;
                            else if (priceDetail.PriceDetailTitle.ToLower().Contains("minimum")) totMinimum += priceDetail.PriceDetailValue;
                            else if (priceDetail.PriceDetailTitle.ToLower().Contains("work")) totWork += priceDetail.PriceDetailValue;
                            else if (priceDetail.PriceDetailTitle.ToLower().Contains("floater")) totFloater += priceDetail.PriceDetailValue;
                            else if (priceDetail.PriceDetailTitle.ToLower().Contains("vehicle")) totVehicleLevy += priceDetail.PriceDetailValue;
                        }
                    }

                    // A separate query over the invoice's non-deleted manual-type prices sums
                    // their levy totals into totLevyDetail, independent of the title
                    // classification above.
                    priceQuery = new PriceQuery("pq1");
                    priceQuery.ForceDataBaseGroup(GetDatabaseGroupForced());
                    priceQuery.Where(
                        priceQuery.IdInvoice.Equal(invoice.IdInvoice),
                        priceQuery.PriceStatus.NotEqual((int)PriceStatus.Deleted),
                        priceQuery.PriceType.Equal((int)PriceType.InvoiceManual));

                    var priceCol = new PriceCollection();
                    priceCol.Load(priceQuery);

                    foreach (var price in priceCol)
                    {
                        totLevyDetail += price.PriceLevyTotal;
                    }

                    // calculate Work
                    // get the total delivery and pickup time
                    // calculate ratio
                    if (lstIdClientSdv.Contains(idCustomer) || lstIdClientBulk.Contains(idCustomer))
                    {
                        // Subquery of the prices' foreign ids, matched against consignment ids to
                        // find the invoice's consignments.
                        priceQuery = new PriceQuery("pq1");
                        priceQuery.ForceDataBaseGroup(GetDatabaseGroupForced());
                        priceQuery.Where(
                                         priceQuery.IdInvoice.Equal(invoice.IdInvoice),
                                         priceQuery.PriceStatus.NotEqual((int)PriceStatus.Deleted));
                        priceQuery.Select(priceQuery.PriceForeignID);

                        var consignmentQuery = new ConsignmentQuery();
                        consignmentQuery.ForceDataBaseGroup(GetDatabaseGroupForced());
                        consignmentQuery.Where(
                            consignmentQuery.IdConsignment.In(priceQuery));

                        var consignmentCol = new ConsignmentCollection();

                        consignmentCol.Load(consignmentQuery);

                        // Only the first consignment returned drives the split, and the split is
                        // applied to the whole invoice cost. An invoice with no consignment still
                        // adds to base, tax and grand totals, but to neither PUD nor SDV cost.
                        if (consignmentCol.Count > 0)
                        {
                            var consignment = consignmentCol[0];

                            // Only the two figures' ratio is used, so their common unit cancels
                            // out.
                            var dDaysTimeZone = CalculateDaysDeliveryPickupRatio(consignment, clientTimezone);
                            var dTotalDays = dDaysTimeZone.totalHours;
                            var dTotalPickupDays = dDaysTimeZone.totalPickupHours;

                            var totalCost = invoice.InvoiceBaseTotal + invoice.InvoiceAdditionalServiceTotal;

                            // When either figure is zero, the ratio stays 0 and the full cost goes
                            // to PUD. Example: a cost of 1000 with 6 pickup hours out of 24 gives
                            // a ratio of 0.25, so 750 goes to PUD and 250 to SDV. The two parts
                            // always add back up to the invoice cost.
                            var dRatio = 0m;
                            if (dTotalPickupDays > 0 && dTotalDays > 0) dRatio = (dTotalPickupDays / dTotalDays);

                            totPUDCost += (totalCost - (totalCost * dRatio));

                            totSDVCost += (totalCost * dRatio);
                        }

                    }
                    else if (lstIdClientPud.Contains(idCustomer))
                    {
                        // PUD agents are split by price notes instead of by time. Prices whose
                        // notes contain "margin", or whose notes are null or empty, count as PUD
                        // in this query, and the rest count as SDV in the next one.
                        priceQuery = new PriceQuery("pq1");
                        priceQuery.ForceDataBaseGroup(GetDatabaseGroupForced());
                        priceQuery.Where(
                            priceQuery.IdInvoice.Equal(invoice.IdInvoice),
                            priceQuery.PriceStatus.NotEqual((int)PriceStatus.Deleted));
                        // This second Where adds the notes condition on top of the invoice and
                        // status filter above.
                        priceQuery.Where(priceQuery.Or(priceQuery.PriceRateNotes.Like("%margin%"), priceQuery.PriceRateNotes.IsNull(), priceQuery.PriceRateNotes.Equal("")));
                        // Aggregate select that yields a single row of two sums; 0m is passed to
                        // GetColumn as the fallback when a sum has no value.
                        priceQuery.Select(priceQuery.PriceBaseTotal.Sum().As("BaseTotal"), priceQuery.PriceAdditionalServiceTotal.Sum().As("AdditionalService"));

                        var priceCol1 = new PriceCollection();
                        priceCol1.Load(priceQuery);

                        if (priceCol1.Count > 0)
                        {
                            totPUDCost += (decimal)priceCol1[0].GetColumn("BaseTotal", 0m) +
                                          (decimal)priceCol1[0].GetColumn("AdditionalService", 0m);
                        }



                        priceQuery = new PriceQuery("pq1");
                        priceQuery.ForceDataBaseGroup(GetDatabaseGroupForced());
                        priceQuery.Where(
                            priceQuery.IdInvoice.Equal(invoice.IdInvoice),
                            priceQuery.PriceStatus.NotEqual((int)PriceStatus.Deleted));
                        // Under SQL three-valued logic, NOT LIKE excludes rows whose notes are
                        // null. So a price with null notes counts only on the PUD side, and a
                        // price with an empty string is excluded here so it also counts only on
                        // the PUD side.
                        priceQuery.Where(priceQuery.PriceRateNotes.NotLike("%margin%"), priceQuery.PriceRateNotes.NotEqual(""));
                        priceQuery.Select(priceQuery.PriceBaseTotal.Sum().As("BaseTotal"), priceQuery.PriceAdditionalServiceTotal.Sum().As("AdditionalService"));

                        var priceCol2 = new PriceCollection();
                        priceCol2.Load(priceQuery);

                        if (priceCol2.Count > 0)
                        {
                            // Cost of prices whose notes are non-empty and do not mention margin.
                            totSDVCost += (decimal)priceCol2[0].GetColumn("BaseTotal", 0m) +
                                       (decimal)priceCol2[0].GetColumn("AdditionalService", 0m);
                        }
                    }
                }

                // The work-day scan runs only when at least one invoice has moved both sentinels.
                if (dtMinCreatedDate != DateTime.MaxValue && dtMaxConsignDate != DateTime.MinValue && lstIdInvoiceConsignmentFilter.Count > 0)
                {
                    // calculate days at wt
                    var lstIdUsers = AgentHelper.GetIdUserListForAgent(iIdClient, new List<long>() { idCustomer });
                    lstIdUsers.Add(0);

                    // Converted to UTC once, with the client's time zone, and then stepped back
                    // one day in step with the local date. Each iteration therefore checks the UTC
                    // span of one local day.
                    var dtMaxConsignDateUtc = dtMaxConsignDate.ConvertTimeToUtc(new ClientHelper().GetClientTimeZone(iIdClient));

                    // Walks backwards from the latest invoice date while it is not earlier than
                    // the earliest creation time, and time of day matters. Example: latest date
                    // Wed 00:00 and earliest creation Mon 08:00 checks Wed and Tue, then stops,
                    // because Mon 00:00 is earlier than Mon 08:00.
                    while (dtMaxConsignDate >= dtMinCreatedDate)
                    {
                        //Check Whether weekend or not
                        var bIsPublicHoliday = PublicHolidayHelper.IsPublicHoliday(dtMaxConsignDate, iIdClient);

                        var bIsSat = (dtMaxConsignDate.DayOfWeek == DayOfWeek.Saturday) ? true : false;
                        var bIsSun = (dtMaxConsignDate.DayOfWeek == DayOfWeek.Sunday) ? true : false;

                        //skip weekends and public holidays
                        if (!bIsPublicHoliday && !bIsSun && !bIsSat)
                        {

                            var consignmentPodQuery = new ConsignmentPodQuery("q4");
                            consignmentPodQuery.ForceDataBaseGroup(GetDatabaseGroupForced());
                            consignmentPodQuery.Where(
                                consignmentPodQuery.ConsignmentPodDate.GreaterThanOrEqual(dtMaxConsignDateUtc),
                                consignmentPodQuery.ConsignmentPodDate.LessThan(dtMaxConsignDateUtc.AddDays(1)),
                                consignmentPodQuery.IdUser.In(lstIdUsers.ToArray()));

                            // A day counts once however many proof records it has, and one count
                            // query is issued per scanned weekday.
                            if (consignmentPodQuery.GetRecordCount() > 0)
                            {
                                iCountDays += 1;
                            }
                        }

                        dtMaxConsignDate = dtMaxConsignDate.AddDays(-1);
                        dtMaxConsignDateUtc = dtMaxConsignDateUtc.AddDays(-1);
                    }
                }


                var idClient = idCustomer;
                var clientCustomerCode = invoiceClient.ClientCustomerCode;
                var clientName = invoiceClient.ClientName;

                // A missing vehicle type or levy rate defaults to an empty string or 0; the agent
                // is not dropped.
                var vehicleType = string.Empty;
                if (dictVehicleTypes.ContainsKey(idClient)) vehicleType = dictVehicleTypes[idClient];

                var dFuelRate = 0m;
                if (dictFuelLevies.ContainsKey(idClient))
                    dFuelRate = dictFuelLevies[idClient].RateLevyRate.GetValueOrDefault();

                var dFloaterRate = 0m;
                if (dictFloaterLevies.ContainsKey(idClient))
                    dFloaterRate = dictFloaterLevies[idClient].RateLevyRate.GetValueOrDefault();

                var dVehicleLevyRate = 0m;
                if (dictVehicleLevies.ContainsKey(idClient))
                    dVehicleLevyRate = dictVehicleLevies[idClient].RateLevyRate.GetValueOrDefault();

                // The group lists are disjoint, so at most one branch runs per agent, and an agent
                // in no list adds no row.
                if (lstIdClientPud.Contains(idClient))
                {
                    TempTable tempTablePUD;
                    // Summary row for the group, created for the first PUD agent with a fixed
                    // label in Var1. Its numeric columns share one layout across all three groups:
                    // Var11 days, Var12 PUD cost, Var13 SDV cost, Var14 base, Var15 minimum, Var16
                    // rounding, Var17 fuel, Var18 floater, Var19 work, Var20 vehicle levy, Var21
                    // tax, Var22 grand total, Var23 manual levy total.
                    if (!dictTempTable.ContainsKey("PUD"))
                    {
                        var groupTempTable = tempTableCol.AddNew();
                        dictTempTable.Add("PUD", groupTempTable);

                        groupTempTable.TempTableIdUser = (long)TempTableIdUserUsedForReports.ClearFixedReportMelterixSdvBulkCostsForWeekDetailed1;
                        groupTempTable.TempTableGroup = iIdClient;
                        groupTempTable.TempTableFkId = 0;
                        groupTempTable.TempTableCreatedDate = DateTime.Today;
                        groupTempTable.TempTableVar1 = "PUD"; //Client Name
                    }

                    tempTablePUD = dictTempTable["PUD"];

                    // GetValueOrDefault makes an unset column count as 0, so the first agent's
                    // totals become the starting values and each later agent adds to them.
                    tempTablePUD.TempTableVar11 = tempTablePUD.TempTableVar11.GetValueOrDefault() + iCountDays;
                    tempTablePUD.TempTableVar12 = tempTablePUD.TempTableVar12.GetValueOrDefault() + totPUDCost;
                    tempTablePUD.TempTableVar13 = tempTablePUD.TempTableVar13.GetValueOrDefault() + totSDVCost;
                    tempTablePUD.TempTableVar14 = tempTablePUD.TempTableVar14.GetValueOrDefault() + totBaseTotalCost;
                    tempTablePUD.TempTableVar15 = tempTablePUD.TempTableVar15.GetValueOrDefault() + totMinimum;
                    tempTablePUD.TempTableVar16 = tempTablePUD.TempTableVar16.GetValueOrDefault() + totChargeRounding;
                    tempTablePUD.TempTableVar17 = tempTablePUD.TempTableVar17.GetValueOrDefault() + totFuel;
                    tempTablePUD.TempTableVar18 = tempTablePUD.TempTableVar18.GetValueOrDefault() + totFloater;
                    tempTablePUD.TempTableVar19 = tempTablePUD.TempTableVar19.GetValueOrDefault() + totWork;
                    tempTablePUD.TempTableVar20 = tempTablePUD.TempTableVar20.GetValueOrDefault() + totVehicleLevy;
                    tempTablePUD.TempTableVar21 = tempTablePUD.TempTableVar21.GetValueOrDefault() + totTax;
                    tempTablePUD.TempTableVar22 = tempTablePUD.TempTableVar22.GetValueOrDefault() + totGrand;
                    tempTablePUD.TempTableVar23 = tempTablePUD.TempTableVar23.GetValueOrDefault() + totLevyDetail;

                    var dDailyMinimum = 0m;
                    if (dictDailyMinimums.ContainsKey(idClient))
                    {
                        dDailyMinimum = dictDailyMinimums[idClient].RateLevyRate.GetValueOrDefault();
                    }

                    // calculate at rate
                    var tempTable = tempTableCol.AddNew();

                    // Each PUD agent's detail row carries its own report id, which separates its
                    // column layout from the summary rows. That layout has daily minimum and fuel
                    // rate text in Var4 and Var5, totals in Var11 to Var19, and the manual levy
                    // total in Var23.
                    tempTable.TempTableIdUser = (long)TempTableIdUserUsedForReports.ClearFixedReportMelterixSdvBulkCostsForWeekDetailed2;
                    tempTable.TempTableGroup = iIdClient;
                    tempTable.TempTableFkId = 0;
                    tempTable.TempTableCreatedDate = DateTime.Today;
                    tempTable.TempTableVar1 = clientCustomerCode;
                    tempTable.TempTableVar2 = clientName;
                    tempTable.TempTableVar3 = vehicleType;

                    // The daily minimum and fuel rate are stored as formatted strings, not as
                    // numbers.
                    tempTable.TempTableVar4 = dDailyMinimum.TrimZeroWithMinMax(0, 0);
                    tempTable.TempTableVar5 = dFuelRate.TrimZeroWithMinMax(1, 0);

                    tempTable.TempTableVar11 = iCountDays;
                    tempTable.TempTableVar12 = totPUDCost;
                    tempTable.TempTableVar13 = totSDVCost;
                    tempTable.TempTableVar14 = totMinimum;
                    tempTable.TempTableVar15 = totFuel;
                    tempTable.TempTableVar16 = totWork;
                    tempTable.TempTableVar17 = totTax;
                    tempTable.TempTableVar18 = totGrand;
                    // Base cost minus the daily minimum for each counted work day. For example, a
                    // base of 2000 with 4 work days and a 450 minimum gives 2000 - 1800 = 200; the
                    // result goes negative when the minimums exceed the base.
                    tempTable.TempTableVar19 = (totBaseTotalCost - iCountDays * dDailyMinimum);
                    tempTable.TempTableVar23 = totLevyDetail;
                }
                else if (lstIdClientSdv.Contains(idClient))
                {

                    // temp table sdv
                    TempTable tempTableSdv;
                    // Same lazily created summary row as for PUD, here under the "SDV" key, using
                    // the shared summary column layout.
                    if (!dictTempTable.ContainsKey("SDV"))
                    {
                        var groupTempTable = tempTableCol.AddNew();
                        dictTempTable.Add("SDV", groupTempTable);

                        groupTempTable.TempTableIdUser = (long)TempTableIdUserUsedForReports.ClearFixedReportMelterixSdvBulkCostsForWeekDetailed1;
                        groupTempTable.TempTableGroup = iIdClient;
                        groupTempTable.TempTableFkId = 0;
                        groupTempTable.TempTableCreatedDate = DateTime.Today;
                        groupTempTable.TempTableVar1 = "SDV"; //Client Name
                    }

                    tempTableSdv = dictTempTable["SDV"];

                    tempTableSdv.TempTableVar11 = tempTableSdv.TempTableVar11.GetValueOrDefault() + iCountDays;
                    tempTableSdv.TempTableVar12 = tempTableSdv.TempTableVar12.GetValueOrDefault() + totPUDCost;
                    tempTableSdv.TempTableVar13 = tempTableSdv.TempTableVar13.GetValueOrDefault() + totSDVCost;
                    tempTableSdv.TempTableVar14 = tempTableSdv.TempTableVar14.GetValueOrDefault() + totBaseTotalCost;
                    tempTableSdv.TempTableVar15 = tempTableSdv.TempTableVar15.GetValueOrDefault() + totMinimum;
                    tempTableSdv.TempTableVar16 = tempTableSdv.TempTableVar16.GetValueOrDefault() + totChargeRounding;
                    tempTableSdv.TempTableVar17 = tempTableSdv.TempTableVar17.GetValueOrDefault() + totFuel;
                    tempTableSdv.TempTableVar18 = tempTableSdv.TempTableVar18.GetValueOrDefault() + totFloater;
                    tempTableSdv.TempTableVar19 = tempTableSdv.TempTableVar19.GetValueOrDefault() + totWork;
                    tempTableSdv.TempTableVar20 = tempTableSdv.TempTableVar20.GetValueOrDefault() + totVehicleLevy;
                    tempTableSdv.TempTableVar21 = tempTableSdv.TempTableVar21.GetValueOrDefault() + totTax;
                    tempTableSdv.TempTableVar22 = tempTableSdv.TempTableVar22.GetValueOrDefault() + totGrand;
                    tempTableSdv.TempTableVar23 = tempTableSdv.TempTableVar23.GetValueOrDefault() + totLevyDetail;




                    var tempTable = tempTableCol.AddNew();

                    // SDV detail rows use a third report id and a different layout from PUD: fuel
                    // and floater rates as one-decimal percentage text in Var4 and Var5, the raw
                    // vehicle levy rate in Var19, and the SDV share of cost in Var24.
                    tempTable.TempTableIdUser = (long)TempTableIdUserUsedForReports.ClearFixedReportMelterixSdvBulkCostsForWeekDetailed3;
                    tempTable.TempTableGroup = iIdClient;
                    tempTable.TempTableFkId = 0;
                    tempTable.TempTableCreatedDate = DateTime.Today;
                    tempTable.TempTableVar1 = clientCustomerCode;
                    tempTable.TempTableVar2 = clientName;
                    tempTable.TempTableVar3 = vehicleType;

                    tempTable.TempTableVar11 = iCountDays;
                    // Here Var12 holds base cost, not PUD cost as in the summary rows, so the same
                    // column number means different things in different row kinds.
                    tempTable.TempTableVar12 = totBaseTotalCost;
                    tempTable.TempTableVar13 = totFuel;
                    tempTable.TempTableVar14 = totFloater;
                    tempTable.TempTableVar15 = totVehicleLevy;
                    tempTable.TempTableVar16 = totWork;
                    tempTable.TempTableVar17 = totTax;
                    tempTable.TempTableVar18 = totGrand;
                    tempTable.TempTableVar4 = DecimalExtensions.ToPercentage(dFuelRate, 1);
                    tempTable.TempTableVar5 = DecimalExtensions.ToPercentage(dFloaterRate, 1);
                    tempTable.TempTableVar19 = dVehicleLevyRate;
                    tempTable.TempTableVar23 = totLevyDetail;
                    tempTable.TempTableVar24 = totSDVCost;
                }
                else if (lstIdClientBulk.Contains(idClient))
                {
                    // temp table bulk
                    TempTable tempTableBulk;
                    // Same lazily created summary row under the "BULK" key.
                    if (!dictTempTable.ContainsKey("BULK"))
                    {
                        var groupTempTable = tempTableCol.AddNew();
                        dictTempTable.Add("BULK", groupTempTable);

                        groupTempTable.TempTableIdUser = (long)TempTableIdUserUsedForReports.ClearFixedReportMelterixSdvBulkCostsForWeekDetailed1;
                        groupTempTable.TempTableGroup = iIdClient;
                        groupTempTable.TempTableFkId = 0;
                        groupTempTable.TempTableCreatedDate = DateTime.Today;
                        groupTempTable.TempTableVar1 = "BULK"; //Client Name
                    }

                    tempTableBulk = dictTempTable["BULK"];

                    tempTableBulk.TempTableVar11 = tempTableBulk.TempTableVar11.GetValueOrDefault() + iCountDays;
                    tempTableBulk.TempTableVar12 = tempTableBulk.TempTableVar12.GetValueOrDefault() + totPUDCost;
                    tempTableBulk.TempTableVar13 = tempTableBulk.TempTableVar13.GetValueOrDefault() + totSDVCost;
                    tempTableBulk.TempTableVar14 = tempTableBulk.TempTableVar14.GetValueOrDefault() + totBaseTotalCost;
                    tempTableBulk.TempTableVar15 = tempTableBulk.TempTableVar15.GetValueOrDefault() + totMinimum;
                    tempTableBulk.TempTableVar16 = tempTableBulk.TempTableVar16.GetValueOrDefault() + totChargeRounding;
                    tempTableBulk.TempTableVar17 = tempTableBulk.TempTableVar17.GetValueOrDefault() + totFuel;
                    tempTableBulk.TempTableVar18 = tempTableBulk.TempTableVar18.GetValueOrDefault() + totFloater;
                    tempTableBulk.TempTableVar19 = tempTableBulk.TempTableVar19.GetValueOrDefault() + totWork;
                    tempTableBulk.TempTableVar20 = tempTableBulk.TempTableVar20.GetValueOrDefault() + totVehicleLevy;
                    tempTableBulk.TempTableVar21 = tempTableBulk.TempTableVar21.GetValueOrDefault() + totTax;
                    tempTableBulk.TempTableVar22 = tempTableBulk.TempTableVar22.GetValueOrDefault() + totGrand;
                    tempTableBulk.TempTableVar23 = tempTableBulk.TempTableVar23.GetValueOrDefault() + totLevyDetail;

                    var tempTable = tempTableCol.AddNew();

                    // BULK detail rows carry the fourth report id. Unlike SDV rows, they have no
                    // customer code: the name goes in Var1 and the vehicle type in Var2. They also
                    // show the vehicle levy rate as percentage text in Var5 in place of the
                    // floater rate.
                    tempTable.TempTableIdUser = (long)TempTableIdUserUsedForReports.ClearFixedReportMelterixSdvBulkCostsForWeekDetailed4;
                    tempTable.TempTableGroup = iIdClient;
                    tempTable.TempTableFkId = 0;
                    tempTable.TempTableCreatedDate = DateTime.Today;
                    tempTable.TempTableVar1 = clientName;
                    tempTable.TempTableVar2 = vehicleType;

                    tempTable.TempTableVar11 = iCountDays;
                    tempTable.TempTableVar12 = totBaseTotalCost;
                    tempTable.TempTableVar13 = totFuel;
                    tempTable.TempTableVar14 = totVehicleLevy;
                    tempTable.TempTableVar15 = totWork;
                    tempTable.TempTableVar16 = totTax;
                    tempTable.TempTableVar17 = totGrand;
                    tempTable.TempTableVar4 = DecimalExtensions.ToPercentage(dFuelRate, 1);
                    tempTable.TempTableVar5 = DecimalExtensions.ToPercentage(dVehicleLevyRate, 1);
                    tempTable.TempTableVar23 = totLevyDetail;
                    tempTable.TempTableVar24 = totSDVCost;
                }
            }

            #endregion

            // Every summary and detail row built above is written here in a single Save call.
            tempTableCol.Save();
        }





        #endregion
    }
}
