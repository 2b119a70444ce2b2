/*
 * Builds a weekly cost breakdown per driver for one operator and stores it as temporary report
 * rows. FixedReportMelterixSdvBulkCostsForWeek first clears the previous rows. It then narrows the
 * data step by step: agent clients tagged SDV, BULK or PUD, their invoices in a seven-day window,
 * the consignment prices on those invoices, and the consignments those prices point to.
 * CalculateDaysDeliveryPickupRatio turns each consignment into hours, weight, pickup hours and a
 * driver name, using its linked manifest and proof-of-delivery records. Each price is then split
 * into delivery and pickup shares per weekday and written out per driver as one header row plus
 * five day rows.
 */
using System;
using System.Collections.Generic;
using BusinessObjects;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using Stimulsoft.Report;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    public partial class StiReportBase : StiReport
    {
        #region FixedReportMelterixSdvBulkCostsForWeek

        /// <summary>
        /// Deletes the four detailed-report row codes for the operator in idClient, which must box
        /// a long because it is cast directly. Any exception, including a failed cast or save, is
        /// logged and swallowed, so the caller gets no signal that rows may remain.
        /// </summary>
        protected void ClearFixedReportMelterixSdvBulkCostsForWeekDetailedReport(object idClient)
        {
            try
            {
                var tempTableRecords = new TempTableCollection();
                var tempTableRecordsQuery = new TempTableQuery();

                tempTableRecordsQuery.ForceDataBaseGroup(GetDatabaseGroupForced());

                // The Where arguments are combined with AND, so a row must carry one of the four
                // codes and also match the operator's group.
                tempTableRecordsQuery.Where
                (
                    tempTableRecordsQuery.Or
                    (
                        tempTableRecordsQuery.TempTableIdUser.Equal(TempTableIdUserUsedForReports.ClearFixedReportMelterixSdvBulkCostsForWeekDetailed1.ToInt()),
                        tempTableRecordsQuery.TempTableIdUser.Equal(TempTableIdUserUsedForReports.ClearFixedReportMelterixSdvBulkCostsForWeekDetailed2.ToInt()),
                        tempTableRecordsQuery.TempTableIdUser.Equal(TempTableIdUserUsedForReports.ClearFixedReportMelterixSdvBulkCostsForWeekDetailed3.ToInt()),
                        tempTableRecordsQuery.TempTableIdUser.Equal(TempTableIdUserUsedForReports.ClearFixedReportMelterixSdvBulkCostsForWeekDetailed4.ToInt())
                    ),
                    tempTableRecordsQuery.TempTableGroup.Equal((long)idClient)
                );

                tempTableRecords.Load(tempTableRecordsQuery);
                // Loading, marking every loaded row deleted and saving turns the selection into
                // deletes; with nothing loaded there is nothing to delete.
                tempTableRecords.MarkAllAsDeleted();
                tempTableRecords.Save();
            }
            catch (Exception ex)
            {
                ex.Log();
            }
        }

        /// <summary>
        /// Builds the weekly report. idClientObj must box a long and startDate must box a DateTime,
        /// because both are cast directly. Results land in the temp table, grouped by the operator
        /// id.
        /// </summary>
        protected void FixedReportMelterixSdvBulkCostsForWeek
        (
            object idClientObj,
            object startDate,
            object endDate,
            object limitedToAgentsArray,
            object excludeAgentsArray
        )
        {
            // Clearing comes first, so a rerun replaces earlier rows and even an empty result
            // leaves no stale rows for this operator. A failure here is only logged, so generation
            // carries on.
            ClearFixedReportMelterixSdvBulkCostsForWeek(idClientObj);

            var idClient = (long)idClientObj;
            var limitedToAgentsList = limitedToAgentsArray.ConvertToListLong();
            var excludeAgentsList = excludeAgentsArray.ConvertToListLong();

            var startDateTime = (DateTime)startDate;

            var clientQuery = new ClientQuery("q1");
            clientQuery.ForceDataBaseGroup(GetDatabaseGroupForced());

            // Subquery of client ids linked to the operator through agent mappings that are not
            // cancelled. It is used as an IN list below and is never loaded itself.
            var ifaSubQuery = new AgentClientMapQuery("q2");
            ifaSubQuery.ForceDataBaseGroup(GetDatabaseGroupForced());

            clientQuery.Select
            (
                clientQuery.IdClient,
                clientQuery.ClientName,
                clientQuery.ClientCustomerCode
            );

            ifaSubQuery.Select(ifaSubQuery.AgentIdClient);
            ifaSubQuery.Where
            (
                ifaSubQuery.IdClient.Equal(idClient),
                ifaSubQuery.Status.NotEqual(AgentClientMapStatus.Cancelled.ToInt())
            );

            // A client qualifies only if it is mapped to the operator and its filter tag contains
            // one of the three dash-wrapped markers.
            clientQuery.Where
            (
                clientQuery.IdClient.In(ifaSubQuery),
                clientQuery.Or
                (
                    clientQuery.ClientAdhocDataFilterTag.Like("%-SDV-%"),
                    clientQuery.ClientAdhocDataFilterTag.Like("%-BULK-%"),
                    clientQuery.ClientAdhocDataFilterTag.Like("%-PUD-%")
                )
            );

            clientQuery.OrderBy(clientQuery.ClientName.Ascending);

            var clientCollection = new ClientCollection();
            clientCollection.Load(clientQuery);

            // clientIdList becomes the IN list for the invoice query.
            var clientIdList = new List<long>();
            var clients = new Dictionary<long, Client>();

            foreach (Client client in clientCollection)
            {
                clients.Add(client.IdClient, client);
                clientIdList.Add(client.IdClient);
            }

            // When no client qualifies, nothing is written, and the earlier clear has already
            // removed this operator's rows.
            if (clientIdList.Count <= 0)
            {
                return;
            }

            var invoiceQuery = new InvoiceQuery("q3");
            invoiceQuery.ForceDataBaseGroup(GetDatabaseGroupForced());

            // The window is half-open: a startDate of Monday 00:00 takes invoices up to, but not
            // including, the next Monday 00:00.
            invoiceQuery.Where
            (
                invoiceQuery.IdClient.Equal(idClient),
                invoiceQuery.CustomerAgentIdClient.In(clientIdList.ToArray()),
                invoiceQuery.CustomerAgentLimit.Equal(CustomerAgentLimit.Agent.ToInt()),
                invoiceQuery.InvoiceStatus.NotEqual(InvoiceStatus.Deleted.ToInt()),
                invoiceQuery.InvoiceDate.GreaterThanOrEqual(startDateTime),
                invoiceQuery.InvoiceDate.LessThan(startDateTime.AddDays(7))
            );

            // Narrowed to invoice ids so the query can serve as the IN subquery for prices.
            invoiceQuery.Select(invoiceQuery.IdInvoice);

            var priceQuery = new PriceQuery("q4");
            priceQuery.ForceDataBaseGroup(GetDatabaseGroupForced());

            // Keeps only prices that are not deleted, belong to consignments and sit on invoices
            // in the window.
            priceQuery.Where
            (
                priceQuery.IdClient.Equal(idClient),
                priceQuery.IdInvoice.In(invoiceQuery),
                priceQuery.PriceStatus.NotEqual(PriceStatus.Deleted.ToInt()),
                priceQuery.PriceDataTable.Equal(PriceDataTable.Consignment.ToInt())
            );

            // The collection is loaded before the select is narrowed, so prices come back with all
            // their columns. The query is then reused as a subquery that returns only
            // PriceForeignID, which links each price to its consignment. Swapping these steps
            // would load prices with that one column only.
            var priceCollection = new PriceCollection();
            priceCollection.Load(priceQuery);
            priceQuery.Select(priceQuery.PriceForeignID);

            var consignmentQuery = new ConsignmentQuery("q5");
            consignmentQuery.ForceDataBaseGroup(GetDatabaseGroupForced());

            consignmentQuery.Where
            (
                consignmentQuery.IdClient.Equal(idClient),
                consignmentQuery.IdConsignment.In(priceQuery)
            );

            var consignmentCollection = new ConsignmentCollection();
            consignmentCollection.Load(consignmentQuery);

            // Keyed by consignment id for lookup from PriceForeignID. The ContainsKey check keeps
            // the first row if an id appears twice.
            var consignments = new Dictionary<long, Consignment>();

            foreach (Consignment consignment in consignmentCollection)
            {
                if (!consignments.ContainsKey(consignment.IdConsignment))
                {
                    consignments.Add(consignment.IdConsignment, consignment);
                }
            }


            // The client's time zone converts UTC timestamps to local dates and local dates back
            // to UTC.
            var tzi = new ClientHelper().GetClientTimeZone(idClient);

            // Accumulator per driver, keyed by user name; userListReport tracks the same keys so
            // they can be sorted for output.
            var dictionaryOfDictionaryValues = new Dictionary<string, FixedReportMelterixSdvBulkCostsForWeekDtoA>();
            var userListReport = new List<string>();

            foreach (Price price in priceCollection)
            {
                // Prices without a positive customer agent id add nothing.
                if (price.CustomerAgentIdClient.GetValueOrDefault(0) <= 0)
                {
                    continue;
                }

                // Defaults used when no consignment matches: a blank user name, the local calendar
                // date of the price's creation, and zero hours and weight. Such prices still land
                // in the blank-name bucket, which the output loop skips.
                var userName = "";
                var podDate = price.PriceCreatedDate.ConvertTimeFromUtc(tzi).Date;
                // Cost base without tax: a grand total of 120 with 20 tax gives 100.
                var priceTotalExcludingTax = price.PriceGrandTotal - price.PriceTaxTotal;

                decimal totalHours = 0;
                decimal totalWeight = 0;

                decimal totalPickupHours = 0;

                if (consignments.ContainsKey(price.PriceForeignID.GetValueOrDefault(0)))
                {
                    var consignment = consignments[price.PriceForeignID.GetValueOrDefault(0)];

                    // When a consignment matches, its date replaces the price's creation date for
                    // choosing the weekday.
                    podDate = consignment.ConsignmentDate;

                    var calculated = CalculateDaysDeliveryPickupRatio(consignment, tzi);
                    totalHours = calculated.totalHours;
                    totalWeight = calculated.totalWeight;
                    totalPickupHours = calculated.totalPickupHours;
                    userName = calculated.userName;
                }

                if (!userListReport.Contains(userName))
                {
                    userListReport.Add(userName);
                    dictionaryOfDictionaryValues.Add(userName, new FixedReportMelterixSdvBulkCostsForWeekDtoA());
                }

                var userWeek = dictionaryOfDictionaryValues[userName];
                FixedReportMelterixSdvBulkCostsForWeekDtoB todayData = null;

                // Monday to Thursday each map to their own slot; every other day, including
                // Saturday and Sunday, adds into Friday.
                if (podDate.DayOfWeek == DayOfWeek.Monday)
                {
                    todayData = userWeek.Monday;
                }
                else if (podDate.DayOfWeek == DayOfWeek.Tuesday)
                {
                    todayData = userWeek.Tuesday;
                }
                else if (podDate.DayOfWeek == DayOfWeek.Wednesday)
                {
                    todayData = userWeek.Wendesday;
                }
                else if (podDate.DayOfWeek == DayOfWeek.Thursday)
                {
                    todayData = userWeek.Thursday;
                }
                else
                {
                    todayData = userWeek.Friday;
                }

                // Share of the job spent on pickup. Example: 8 total hours with 2 pickup hours
                // gives 0.25, so a 400 price adds 300 to delivery cost and 100 to pickup cost,
                // plus 6 delivery hours and 2 pickup hours. If either hour figure is zero, the
                // whole price counts as delivery.
                decimal percentageSecondPerson = 0;

                if (totalPickupHours > 0 && totalHours > 0)
                {
                    percentageSecondPerson = totalPickupHours / totalHours;
                }

                todayData.TotalWeight += totalWeight;
                todayData.DeliveryCost += priceTotalExcludingTax - (priceTotalExcludingTax * percentageSecondPerson);
                todayData.PickupCosts += (priceTotalExcludingTax * percentageSecondPerson);
                todayData.DeliveryHours += totalHours - totalPickupHours;
                todayData.PickupHours += totalPickupHours;
            }

            // Sorting fixes the driver order of the written rows; string.CompareTo compares by the
            // current culture.
            userListReport.Sort((x, y) => x.CompareTo(y));

            var tempTableCollection = new TempTableCollection();
            // All new rows go into one collection and are saved together at the end.
            tempTableCollection.ForceDataBaseGroup(GetDatabaseGroupForced());

            foreach (string userKey in userListReport)
            {
                // Blank or whitespace-only names, such as the bucket for prices with no matching
                // consignment, are not written.
                if (userKey.Trim() == string.Empty)
                {
                    continue;
                }

                var userData = dictionaryOfDictionaryValues[userKey];

                // Each driver gets one header row (code 6) followed by five day rows (codes 1 to
                // 5, Monday to Friday), all grouped by the operator id.
                // ClearFixedReportMelterixSdvBulkCostsForWeek deletes exactly these six codes.
                var headerTable = tempTableCollection.AddNew();
                headerTable.TempTableIdUser = TempTableIdUserUsedForReports.ClearFixedReportMelterixSdvBulkCostsForWeek6.ToInt();
                headerTable.TempTableGroup = idClient;
                headerTable.TempTableFkId = 0;
                headerTable.TempTableCreatedDate = DateTime.Today;
                headerTable.TempTableVar1 = userKey;

                // iCount 0 to 4 maps to Monday to Friday with codes 1 to 5, the same slots filled
                // above, so todayData is always set.
                for (var iCount = 0; iCount < 5; iCount++)
                {
                    var tempTable = tempTableCollection.AddNew();

                    FixedReportMelterixSdvBulkCostsForWeekDtoB todayData = null;

                    if (iCount == 0)
                    {
                        tempTable.TempTableIdUser = TempTableIdUserUsedForReports.ClearFixedReportMelterixSdvBulkCostsForWeek1.ToInt();
                        todayData = userData.Monday;
                    }
                    else if (iCount == 1)
                    {
                        tempTable.TempTableIdUser = TempTableIdUserUsedForReports.ClearFixedReportMelterixSdvBulkCostsForWeek2.ToInt();
                        todayData = userData.Tuesday;
                    }
                    else if (iCount == 2)
                    {
                        tempTable.TempTableIdUser = TempTableIdUserUsedForReports.ClearFixedReportMelterixSdvBulkCostsForWeek3.ToInt();
                        todayData = userData.Wendesday;
                    }
                    else if (iCount == 3)
                    {
                        tempTable.TempTableIdUser = TempTableIdUserUsedForReports.ClearFixedReportMelterixSdvBulkCostsForWeek4.ToInt();
                        todayData = userData.Thursday;
                    }
                    else if (iCount == 4)
                    {
                        tempTable.TempTableIdUser = TempTableIdUserUsedForReports.ClearFixedReportMelterixSdvBulkCostsForWeek5.ToInt();
                        todayData = userData.Friday;
                    }

                    tempTable.TempTableGroup = idClient;
                    tempTable.TempTableFkId = 0;
                    tempTable.TempTableCreatedDate = DateTime.Today;
                    tempTable.TempTableVar1 = userKey;
                    // Var11 to Var15 hold delivery cost, delivery hours, pickup cost, pickup hours
                    // and weight.
                    tempTable.TempTableVar11 = todayData.DeliveryCost;
                    tempTable.TempTableVar12 = todayData.DeliveryHours;
                    tempTable.TempTableVar13 = todayData.PickupCosts;
                    tempTable.TempTableVar14 = todayData.PickupHours;
                    tempTable.TempTableVar15 = todayData.TotalWeight;
                }
            }

            // A single save writes every header and day row. Nothing catches an exception here, so
            // unlike the clear step a failure reaches the caller.
            tempTableCollection.Save();
        }

        /// <summary>
        /// Derives one consignment's total hours, weight, pickup hours and driver name. Without a
        /// positive linked manifest, pickup hours stay zero and the user name keeps whatever
        /// default the returned object has.
        /// </summary>
        private CalculateDaysDeliveryPickupRatioDto CalculateDaysDeliveryPickupRatio(Consignment con, TimeZoneInfo tzi)
        {
            var toReturn = new CalculateDaysDeliveryPickupRatioDto();

            decimal totalHours = 0;
            decimal totalWeight = 0;

            decimal totalPickupHours = 0;

            var podDateTime = con.ConsignmentDate;
            // Total hours come from ConsignmentTotalQtyDecimal, falling back to
            // ConsignmentTotalQty, which must then hold a value.
            totalHours = con.ConsignmentTotalQtyDecimal ?? (decimal)con.ConsignmentTotalQty.Value;
            totalWeight = (decimal)con.ConsignmentTotalWeight.GetValueOrDefault(0);

            if (con.LinkedIdManifest.GetValueOrDefault(0) > 0)
            {
                var manifest = new Manifest();
                manifest.ForceDataBaseGroup(GetDatabaseGroupForced());
                manifest.LoadByPrimaryKey(con.LinkedIdManifest.GetValueOrDefault(0));

                // The manifest creator is treated as the driver: their display name becomes the
                // grouping key, and their id filters the proof-of-delivery search.
                var manifestAssignedUser = manifest.ManifestCreatedIdUser.GetValueOrDefault(0);
                toReturn.userName = new UserHelper().GetDisplayName(manifestAssignedUser);

                // If the manifest has no departure or arrival time, the consignment date is used
                // instead.
                var manifestDepartureTime = manifest.ManifestDepartureTime.GetValueOrDefault(podDateTime);
                var manifestArrivalTime = manifest.ManifestArrivalTime.GetValueOrDefault(podDateTime);

                // The consignment date is local to the client, while POD dates are compared in
                // UTC, so it is converted before the one-day window is built.
                var consignmentPodDatetimeInUtc = podDateTime.ConvertTimeToUtc(tzi);

                var consignmentPodQuery = new ConsignmentPodQuery();
                consignmentPodQuery.ForceDataBaseGroup(GetDatabaseGroupForced());

                // Finds this driver's POD records that are not pickup-related and fall strictly
                // after the consignment moment and before 24 hours later.
                consignmentPodQuery.Where
                (
                    consignmentPodQuery.ConsignmentPodDate.GreaterThan(consignmentPodDatetimeInUtc),
                    consignmentPodQuery.ConsignmentPodDate.LessThan(consignmentPodDatetimeInUtc.AddDays(1)),
                    consignmentPodQuery.IdUser.Equal(manifestAssignedUser),
                    consignmentPodQuery.Or
                    (
                        consignmentPodQuery.ConsignmentPodPickupRelated.IsNull(),
                        consignmentPodQuery.ConsignmentPodPickupRelated.Equal(false)
                    )
                );

                // Descending order with page 1 of size 1 returns only the latest matching POD.
                consignmentPodQuery.OrderBy(consignmentPodQuery.ConsignmentPodDate.Descending);
                consignmentPodQuery.es.PageNumber = 1;
                consignmentPodQuery.es.PageSize = 1;

                var consignmentPodCollection = new ConsignmentPodCollection();
                consignmentPodCollection.Load(consignmentPodQuery);

                // Pickup time is the gap from the last delivery POD to the manifest arrival, taken
                // only when arrival comes later. Example: a last POD at 14:00 and an arrival at
                // 16:30 give a 2.5-hour span, which passes through RoundTo(5) before TotalHours is
                // read.
                if
                (
                    consignmentPodCollection.Count > 0 &&
                    manifestArrivalTime > consignmentPodCollection[0].ConsignmentPodDate
                )
                {
                    totalPickupHours = (decimal)manifestArrivalTime
                        .Subtract(consignmentPodCollection[0].ConsignmentPodDate)
                        .RoundTo(5)
                        .TotalHours;

                    // A pickup span longer than the consignment's total hours is reset to zero,
                    // which keeps the caller's delivery hours (total minus pickup) from going
                    // negative.
                    if (totalPickupHours > totalHours)
                    {
                        totalPickupHours = 0;
                    }
                }
            }

            toReturn.totalHours = totalHours;
            toReturn.totalWeight = totalWeight;
            toReturn.totalPickupHours = totalPickupHours;

            return toReturn;
        }

        /// <summary>
        /// Deletes this operator's rows for week codes 1 to 6, the set that
        /// FixedReportMelterixSdvBulkCostsForWeek writes. Failures are logged and not rethrown.
        /// </summary>
        protected void ClearFixedReportMelterixSdvBulkCostsForWeek(object idClient)
        {
            try
            {
                var tempTableRecords = new TempTableCollection();
                var tempTableRecordsQuery = new TempTableQuery();

                tempTableRecordsQuery.ForceDataBaseGroup(GetDatabaseGroupForced());

                tempTableRecordsQuery.Where
                (
                    tempTableRecordsQuery.Or
                    (
                        tempTableRecordsQuery.TempTableIdUser.Equal(TempTableIdUserUsedForReports.ClearFixedReportMelterixSdvBulkCostsForWeek1.ToInt()),
                        tempTableRecordsQuery.TempTableIdUser.Equal(TempTableIdUserUsedForReports.ClearFixedReportMelterixSdvBulkCostsForWeek2.ToInt()),
                        tempTableRecordsQuery.TempTableIdUser.Equal(TempTableIdUserUsedForReports.ClearFixedReportMelterixSdvBulkCostsForWeek3.ToInt()),
                        tempTableRecordsQuery.TempTableIdUser.Equal(TempTableIdUserUsedForReports.ClearFixedReportMelterixSdvBulkCostsForWeek4.ToInt()),
                        tempTableRecordsQuery.TempTableIdUser.Equal(TempTableIdUserUsedForReports.ClearFixedReportMelterixSdvBulkCostsForWeek5.ToInt()),
                        tempTableRecordsQuery.TempTableIdUser.Equal(TempTableIdUserUsedForReports.ClearFixedReportMelterixSdvBulkCostsForWeek6.ToInt())
                    ),
                    tempTableRecordsQuery.TempTableGroup.Equal((long)idClient)
                );

                tempTableRecords.Load(tempTableRecordsQuery);
                tempTableRecords.MarkAllAsDeleted();
                tempTableRecords.Save();
            }
            catch (Exception ex)
            {
                ex.Log();
            }
        }

        /// <summary>
        /// Forwards to the overload that takes one more argument, passing 1 for it; every other
        /// argument passes through unchanged.
        /// </summary>
        protected void FixedReportInvoiceSaleDetailSummary
        (
            object idClient,
            object startDate,
            object endDate,
            object limitedToCustomersArray,
            object excludeCustomersArray
        )
        {
            FixedReportInvoiceSaleDetailSummary
            (
                idClient,
                startDate,
                endDate,
                limitedToCustomersArray,
                excludeCustomersArray,
                1
            );
        }
        #endregion
    }
}
