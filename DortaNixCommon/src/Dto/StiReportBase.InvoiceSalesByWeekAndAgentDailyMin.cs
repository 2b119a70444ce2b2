/*
 * Builds two fixed Stimulsoft report datasets by reading invoices and related rows, aggregating
 * them in memory, and writing the results as TempTable rows for the report to read. The first pair
 * of methods totals approved customer invoices per agent name into ten seven-day buckets covering
 * the 70 days up to the end date. The second pair finds agents on active daily-minimum rate levies
 * and totals each agent's invoices for one Monday-to-Friday week. It compares that total with the
 * agent's daily minimum and spreads the money across the five weekdays by price completion date.
 * Each builder first calls its clear method to delete earlier rows carrying the same
 * TempTableIdUser marker and client group, then adds new rows and saves them once at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using DortaNix.Common;
using DortaNix.Common.DataAssistance;
using Enumerator = DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    public partial class StiReportBase : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// This is a totals of totals report, for each day, bring back total for each customer -->then split this by week.
        /// </summary>
        /// <param name="idClient"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="limitedToCustomersArray"></param>
        /// <param name="excludeCustomersArray"></param>
        protected void FixedReportInvoiceSalesTotalsByWeek(object idClient, object startDate, object endDate, object limitedToCustomersArray, object excludeCustomersArray)
        {
            // Clear previous
            this.ClearFixedReportInvoiceSalesTotalsByWeek(idClient);

            // revert to list
            List<long> limitedToCustomers = limitedToCustomersArray.ConvertToListLong();
            // Empty lists mean no filter. The Count checks further down add the NotIn/In clauses
            // only when a list has entries.
            List<long> excludeCustomers = excludeCustomersArray.ConvertToListLong();
            

            //Load
            DateTime requestEndDate = (DateTime)endDate; //in UTC
            // The window is always the 70 days before the end date, which gives ten weeks of seven
            // days. The startDate argument plays no part in this calculation.
            DateTime actualStartDate = requestEndDate.AddDays(-70);
            InvoiceQuery query = new InvoiceQuery("q");
            ClientQuery client = new ClientQuery("q2");
            // Every query and collection is pointed at the same forced database group so the join
            // and the later save stay in one database.
            query.ForceDataBaseGroup(this.GetDatabaseGroupForced());
            client.ForceDataBaseGroup(this.GetDatabaseGroupForced());
            // A left join, so invoices whose agent has no client row are still loaded, just
            // without a name.
            query.LeftJoin(client).On(query.CustomerAgentIdClient == client.IdClient);
            query.Where
                (
                query.IdClient.Equal(idClient),
                query.InvoiceStatus.Equal(Enumerator.InvoiceStatus.ApprovedLocked.ToInt()),
                query.InvoiceDate.GreaterThanOrEqual(actualStartDate),
                query.InvoiceDate.LessThanOrEqual(requestEndDate),
                query.Or(query.InvoiceType.Equal(Enumerator.InvoiceType.CustomerInvoiceServiceType.ToInt()), query.InvoiceType.Equal(Enumerator.InvoiceType.CustomerInvoiceProductType.ToInt()))
                );
            // Only the columns selected here are filled on the loaded Invoice objects. ClientName
            // arrives as an extra column and is read later with GetColumn.
            query.Select(query.IdInvoice, query.InvoiceGrandTotal, query.InvoiceTaxTotal, client.ClientName, query.InvoiceDate);

            if (excludeCustomers.Count > 0)
            {

                query.Where(query.CustomerAgentIdClient.NotIn(excludeCustomers.ToArray()));
            }

            if (limitedToCustomers.Count > 0)
            {

                query.Where(query.CustomerAgentIdClient.In(limitedToCustomers.ToArray()));
            }

            // Ascending date order is required by the week loop below, which only ever moves the
            // week boundary forward.
            query.OrderBy(query.InvoiceDate.Ascending);


            InvoiceCollection col = new InvoiceCollection();
            col.Load(query);

            // The dictionary maps an agent name to its output row. Rows are created through
            // toSave, so saving the collection writes every row in the dictionary.
            Dictionary<string, TempTable> data = new Dictionary<string, TempTable>();
            TempTableCollection toSave = new TempTableCollection();
            toSave.ForceDataBaseGroup(this.GetDatabaseGroupForced());
            //Build weeks
            int weekFilter = 1;
            // Week 1 ends seven days after the window start, and the boundary itself is inclusive.
            DateTime dtWeekFilter = actualStartDate.AddDays(7);

            foreach (Invoice invoice in col)
            {
                string ClientName = (string)invoice.GetColumn("ClientName", string.Empty);

                // Moves the week forward until the invoice fits. Example: an invoice 15 days after
                // the start goes past boundary 7 to week 2 and past 14 to week 3, then stops at
                // boundary 21. Because requestEndDate equals start plus 70 and is inclusive, the
                // week never exceeds 10.
                while (invoice.InvoiceDate > dtWeekFilter)
                {
                    weekFilter += 1;
                    dtWeekFilter = dtWeekFilter.AddDays(7);
                }


                //Line
                string key = $"{ClientName}";

                // Rows are keyed by the agent name alone, so different agents with the same name
                // are summed into one row.
                TempTable temp;
                if (!data.ContainsKey(key))
                {
                    temp = toSave.AddNew();
                    data.Add(key, temp);
                    temp.TempTableVar1 = ClientName;
                    // The marker in TempTableIdUser, together with TempTableGroup holding the
                    // client id, is the pair the clear method uses to find these rows again.
                    temp.TempTableIdUser = (int)TempTableIdUserUsedForReports.ClearFixedReportInvoiceSalesTotalsByWeek;

                    temp.TempTableFkId = 0;
                    temp.TempTableCreatedDate = DateTime.UtcNow;
                    temp.TempTableGroup = (long)idClient;
                }

                //Store
                temp = data[key];
                // For weeks 1 to 10, TempTableVar11 to Var20 hold the total without tax (grand
                // total minus tax). Weeks 1 to 5 keep the gross total in Var21 to Var25, and weeks
                // 6 to 10 keep it in Var36 to Var40. A null field is treated as zero before the
                // first amount is added.
                switch (weekFilter)
                {
                    case 1:
                        temp.TempTableVar11 = (temp.TempTableVar11 ?? 0) + (invoice.InvoiceGrandTotal - invoice.InvoiceTaxTotal);
                        temp.TempTableVar21 = (temp.TempTableVar21 ?? 0) + invoice.InvoiceGrandTotal;
                        break;
                    case 2:
                        temp.TempTableVar12 = (temp.TempTableVar12 ?? 0) + (invoice.InvoiceGrandTotal - invoice.InvoiceTaxTotal);
                        temp.TempTableVar22 = (temp.TempTableVar22 ?? 0) + invoice.InvoiceGrandTotal;
                        break;
                    case 3:
                        temp.TempTableVar13 = (temp.TempTableVar13 ?? 0) + (invoice.InvoiceGrandTotal - invoice.InvoiceTaxTotal);
                        temp.TempTableVar23 = (temp.TempTableVar23 ?? 0) + invoice.InvoiceGrandTotal;
                        break;
                    case 4:
                        temp.TempTableVar14 = (temp.TempTableVar14 ?? 0) + (invoice.InvoiceGrandTotal - invoice.InvoiceTaxTotal);
                        temp.TempTableVar24 = (temp.TempTableVar24 ?? 0) + invoice.InvoiceGrandTotal;
                    break;
                    case 5:
                        temp.TempTableVar15 = (temp.TempTableVar15 ?? 0) + (invoice.InvoiceGrandTotal - invoice.InvoiceTaxTotal);
                        temp.TempTableVar25 = (temp.TempTableVar25 ?? 0) + invoice.InvoiceGrandTotal;
                        break;
                    case 6:
                        temp.TempTableVar16 = (temp.TempTableVar16 ?? 0) + (invoice.InvoiceGrandTotal - invoice.InvoiceTaxTotal);
                        temp.TempTableVar36 = (temp.TempTableVar36 ?? 0) + invoice.InvoiceGrandTotal;
                        break;
                    case 7:
                        temp.TempTableVar17 = (temp.TempTableVar17 ?? 0) + (invoice.InvoiceGrandTotal - invoice.InvoiceTaxTotal);
                        temp.TempTableVar37 = (temp.TempTableVar37 ?? 0) + invoice.InvoiceGrandTotal;                        
                        break;
                    case 8:
                        temp.TempTableVar18 = (temp.TempTableVar18 ?? 0) + (invoice.InvoiceGrandTotal - invoice.InvoiceTaxTotal);
                        temp.TempTableVar38 = (temp.TempTableVar38 ?? 0) + invoice.InvoiceGrandTotal;
                        break;
                    case 9:
                        temp.TempTableVar19 = (temp.TempTableVar19 ?? 0) + (invoice.InvoiceGrandTotal - invoice.InvoiceTaxTotal);
                        temp.TempTableVar39 = (temp.TempTableVar39 ?? 0) + invoice.InvoiceGrandTotal;
                        break;
                    case 10:
                        temp.TempTableVar20 = (temp.TempTableVar20 ?? 0) + (invoice.InvoiceGrandTotal - invoice.InvoiceTaxTotal);
                        temp.TempTableVar40 = (temp.TempTableVar40 ?? 0) + invoice.InvoiceGrandTotal;
                        break;
                }
            }

            // A single save writes every row created above. If no invoices matched, nothing is
            // written.
            toSave.Save();
        }

        /// <summary>
        /// To automatically clean on exit
        /// </summary>
        /// <param name="idClient"></param>
        protected void ClearFixedReportInvoiceSalesTotalsByWeek(object idClient)
        {
            // Any failure while deleting is logged and swallowed, so the caller still goes on to
            // build the report.
            try
            {
                TempTableCollection col = new TempTableCollection();
                TempTableQuery query = new TempTableQuery();
                query.ForceDataBaseGroup(this.GetDatabaseGroupForced());
                // Selects only rows for this report's marker and this client, so other reports and
                // clients sharing TempTable are not touched.
                query.Where(query.TempTableIdUser.Equal((int)TempTableIdUserUsedForReports.ClearFixedReportInvoiceSalesTotalsByWeek), query.TempTableGroup.Equal((long)idClient));
                col.Load(query);
                // The rows are deleted by marking them and then saving the collection.
                col.MarkAllAsDeleted();
                col.Save();
            }
            catch (Exception e)
            {
                e.Log();
            }
        }


        /// <summary>
        /// Builds one row per agent linked to an active invoice daily-minimum levy, comparing that
        /// agent's money for the week of startDate against a daily minimum. The endDate argument is
        /// not used.
        /// </summary>
        protected void FixedReportAgentDailyMinProgress(object idClient, object startDate, object endDate)
        {
            // Clear previous
            this.ClearFixedReportAgentDailyMinProgress(idClient);

            RateLevyQuery queryDailyMins = new RateLevyQuery("q");
            queryDailyMins.ForceDataBaseGroup(this.GetDatabaseGroupForced());
            // Loads the client's active daily-minimum levies. The same query object is later cut
            // down to IdRateLevy and reused as a subquery.
            queryDailyMins.Where(queryDailyMins.IdClient.Equal(idClient), queryDailyMins.RateLevyType.Equal(Enumerator.RateLevyType.InvoiceDailyMin.ToInt()), queryDailyMins.RateLevyStatus.Equal(Enumerator.RateLevyStatus.Active.ToInt()));
            RateLevyCollection colDailyMins = new RateLevyCollection();
            colDailyMins.Load(queryDailyMins);

            Dictionary<long, RateLevy> dictDailyMins = new Dictionary<long, RateLevy>();
            foreach (RateLevy rateLevy in colDailyMins)
            {
                dictDailyMins.Add(rateLevy.IdRateLevy, rateLevy);
            }


            //Load
            queryDailyMins.Select(queryDailyMins.IdRateLevy);

            RateLevyCustomerAgentQuery queryCustomerAgents = new RateLevyCustomerAgentQuery("q2");
            ClientQuery queryClient = new ClientQuery("q3");
            queryCustomerAgents.ForceDataBaseGroup(this.GetDatabaseGroupForced());
            queryClient.ForceDataBaseGroup(this.GetDatabaseGroupForced());
            // queryDailyMins, now selecting only IdRateLevy, serves as the In subquery, so only
            // active agent-limited links to those levies are returned.
            queryCustomerAgents.Where(queryCustomerAgents.IdRateLevy.In(queryDailyMins), queryCustomerAgents.RateLevyCustomerAgentStatus.Equal(Enumerator.RateLevyCustomerAgentStatus.Active.ToInt()), queryCustomerAgents.CustomerAgentLimit.Equal(Enumerator.CustomerAgentLimit.Agent.ToInt()));
            queryCustomerAgents.LeftJoin(queryClient).On(queryCustomerAgents.CustomerAgentIdClient == queryClient.IdClient);
            // ClientPurchaseOrderNumber from the joined agent client is selected because it holds
            // the daily-minimum figure parsed below.
            queryCustomerAgents.Select(queryCustomerAgents.IdRateLevy, queryCustomerAgents.CustomerAgentIdClient, queryClient.ClientName, queryClient.ClientPurchaseOrderNumber);


            // Ordering by name sets the row order. When an agent appears under several levies, the
            // duplicate check keeps only the first occurrence.
            queryCustomerAgents.OrderBy(queryClient.ClientName.Ascending);

            RateLevyCustomerAgentCollection col = new RateLevyCustomerAgentCollection();
            col.Load(queryCustomerAgents);

            //Build date spread
            int totalDays = 0;
            int dayCount = 0;
            var dtCalcStart = (DateTime)startDate;
            dtCalcStart = dtCalcStart.Date;

            // Moves the start forward to the next Monday, or leaves it unchanged if it is already
            // a Monday.
            for (; dtCalcStart.DayOfWeek != DayOfWeek.Monday; dtCalcStart = dtCalcStart.AddDays(1)) { }

            // Counts Monday through Friday, so totalDays always ends at 5. dayCount counts those
            // weekdays on or before today's local date. Example: if today is the Wednesday of that
            // week, dayCount is 3. If the week starts after today, it is 0.
            for (var dtCalcDay = dtCalcStart; dtCalcDay.DayOfWeek != DayOfWeek.Saturday; dtCalcDay = dtCalcDay.AddDays(1))
            {
                totalDays += 1;
                if (dtCalcDay <= DateTime.Today)
                    dayCount += 1;
            }

            //Convert start to UTC Time - REQUIRED!! - ALL Depends on this!
            dtCalcStart = dtCalcStart.ConvertTimeToUtc(new ClientHelper().GetClientTimeZone(this.IdClient));

            //Output
            TempTableCollection darrDailyMin = new TempTableCollection();
            darrDailyMin.ForceDataBaseGroup(this.GetDatabaseGroupForced());

            // Tracks agent ids already output. A missing agent id is treated as 0, so all such
            // links share one entry.
            List<long> done = new List<long>();
            foreach (RateLevyCustomerAgent rateLevyCustomerAgent in col)
            {
                //check double up
                if (!done.Contains(rateLevyCustomerAgent.CustomerAgentIdClient.GetValueOrDefault(0)))
                {
                    done.Add(rateLevyCustomerAgent.CustomerAgentIdClient.GetValueOrDefault(0));

                    // The daily minimum comes from the agent client's purchase order number field.
                    // If that column is absent, the default "0" gives a minimum of zero.
                    decimal DailyMin = ((string)rateLevyCustomerAgent.GetColumn("ClientPurchaseOrderNumber", "0")).ToDecimal();

                    // container for totals data
                    decimal moneyReceived = 0.0M;
                    // Five buckets, keys 0 to 4, one for each weekday from Monday to Friday. They
                    // are pre-filled with zero so every key exists when the results are stored.
                    Dictionary<int, decimal> groupedMoneyReceived = new Dictionary<int, decimal>();
                    for (int i = 0; i < 5; i++)
                    {
                        groupedMoneyReceived.Add(i, 0.0M);
                    }

                    InvoiceQuery queryInvoices = new InvoiceQuery();
                    queryInvoices.ForceDataBaseGroup(this.GetDatabaseGroupForced());
                    // Loads every invoice for this agent in the five days from Monday 00:00 UTC,
                    // with both ends inclusive, whatever its status except Deleted.
                    queryInvoices.Where
                        (
                            queryInvoices.IdClient.Equal(idClient),
                            queryInvoices.InvoiceDate.GreaterThanOrEqual(dtCalcStart),
                            queryInvoices.InvoiceDate.LessThanOrEqual(dtCalcStart.AddDays(5)),
                            queryInvoices.CustomerAgentIdClient.Equal(rateLevyCustomerAgent.CustomerAgentIdClient.GetValueOrDefault(0)), //the agenthandlerclient
                            queryInvoices.InvoiceStatus.NotEqual(Enumerator.InvoiceStatus.Deleted.ToInt())
                        );
                    queryInvoices.Select(queryInvoices.IdInvoice, queryInvoices.InvoiceBaseTotal, queryInvoices.InvoiceAdditionalServiceTotal, queryInvoices.InvoiceLevyTotal, queryInvoices.InvoiceGrandTotal, queryInvoices.InvoiceTaxTotal);
                    InvoiceCollection invoices = new InvoiceCollection();
                    invoices.Load(queryInvoices);
                    foreach (Invoice invoice in invoices)
                    {
                        // Invoice value without tax. It goes into the weekly total straight away,
                        // whether or not any prices are found for it.
                        decimal invoiceActualGTValue = invoice.InvoiceGrandTotal - invoice.InvoiceTaxTotal;
                        decimal invoicePriceTotalAllocated = 0;
                        moneyReceived += invoiceActualGTValue;
                        //get any prices and add to the date it was completed on
                        InvoiceDetailQuery queryInvoiceDetails = new InvoiceDetailQuery("qp1");
                        queryInvoiceDetails.ForceDataBaseGroup(this.GetDatabaseGroupForced());
                        queryInvoiceDetails.Select(queryInvoiceDetails.IdPrice);
                        queryInvoiceDetails.Where(queryInvoiceDetails.IdInvoice.Equal(invoice.IdInvoice), queryInvoiceDetails.InvoiceDetailStatus.Equal(Enumerator.InvoiceDetailStatus.Active.ToInt()));
                        PriceQuery queryPrice = new PriceQuery("qp2");
                        queryPrice.ForceDataBaseGroup(this.GetDatabaseGroupForced());
                        // Prices are found through the invoice's active detail lines. The join to
                        // the consignment supplies the date the delivery was first completed.
                        queryPrice.Where(queryPrice.IdPrice.In(queryInvoiceDetails), queryPrice.PriceStatus.NotEqual(Enumerator.PriceStatus.Deleted.ToInt()));
                        ConsignmentQuery queryConsignment = new ConsignmentQuery("q4");
                        queryConsignment.ForceDataBaseGroup(this.GetDatabaseGroupForced());
                        queryPrice.LeftJoin(queryConsignment).On(queryPrice.PriceForeignID == queryConsignment.IdConsignment);
                        queryPrice.Select(queryPrice.PriceCreatedDate, queryPrice.PriceGrandTotal, queryPrice.PriceTaxTotal, queryPrice.PriceForeignID, queryConsignment.ConsignmentDeliveryFirstCompleteDate);
                        PriceCollection prices = new PriceCollection();
                        prices.Load(queryPrice);
                        foreach (Price price in prices)
                        {
                            // Missing completion dates come back as DateTime.MinValue, which is
                            // the signal to fall back to the price creation date.
                            DateTime priceCompleteDate = (DateTime)price.GetColumn("ConsignmentDeliveryFirstCompleteDate", DateTime.MinValue);

                            //Where no completion date exists - best guess, so use creation date
                            if (priceCompleteDate == DateTime.MinValue)
                                priceCompleteDate = price.PriceCreatedDate;

                            decimal priceAGtCts = price.PriceGrandTotal - price.PriceTaxTotal;
                            invoicePriceTotalAllocated += priceAGtCts;

                            // The bucket is the whole number of days after Monday 00:00 UTC.
                            // Anything before Monday goes to 0 and anything after Friday's window
                            // goes to 4. Example: a completion 2.5 days in lands in bucket 2,
                            // Wednesday. Less than one day stays in 0, and exactly five days
                            // matches no range and also stays in 0.
                            int placement = 0;

                            if (priceCompleteDate < dtCalcStart)
                            {
                                placement = 0;
                            }
                            else if (priceCompleteDate > dtCalcStart.AddDays(5))
                            {
                                placement = 4;
                            }
                            else
                            {
                                TimeSpan span = priceCompleteDate.Subtract(dtCalcStart);
                                double days = span.TotalDays;

                                if (days >= 1 & days < 2)
                                {
                                    placement = 1;
                                }

                                if (days >= 2 & days < 3)
                                {
                                    placement = 2;
                                }

                                if (days >= 3 & days < 4)
                                {
                                    placement = 3;
                                }

                                if (days >= 4 & days < 5)
                                {
                                    placement = 4;
                                }
                            }

                            groupedMoneyReceived[placement] = groupedMoneyReceived[placement] + priceAGtCts;
                        }

                        // Any part of the invoice not covered by its prices goes to bucket 0,
                        // Monday. Example: an invoice of 100 without tax with prices of 80 adds
                        // 20. If the prices exceed the invoice, the difference is negative and
                        // reduces bucket 0.
                        if (invoiceActualGTValue != invoicePriceTotalAllocated)
                        {
                            groupedMoneyReceived[0] = groupedMoneyReceived[0] + (invoiceActualGTValue - invoicePriceTotalAllocated);
                        }


                    }




                    //Store
                    var temp = darrDailyMin.AddNew();
                    // Tags the row with this report's marker and the client group so
                    // ClearFixedReportAgentDailyMinProgress can remove it next time.
                    temp.TempTableIdUser = (int)TempTableIdUserUsedForReports.ClearFixedReportAgentDailyMinProgress;
                    temp.TempTableFkId = 0;
                    temp.TempTableCreatedDate = DateTime.UtcNow;
                    temp.TempTableGroup = (long)idClient;
                    temp.TempTableVar1 = (string)rateLevyCustomerAgent.GetColumn("ClientName", "");

                    // Var11 holds the daily minimum, and Var12 holds the target for the week,
                    // which is the minimum times the five weekdays.
                    temp.TempTableVar11 = DailyMin;

                    temp.TempTableVar12 = DailyMin * totalDays;

                    //if no days have been worked yet -> should never happen (or report would not run) - as report only runs if a day has been completed)
                    temp.TempTableVar13 = dayCount > 0 ? moneyReceived / dayCount : 0;

                    //this is the reports money report - the total amount the agent has been paid
                    temp.TempTableVar14 = moneyReceived;

                    if (DailyMin != 0)
                    {
                        // Var15 is the relative gap between the average per elapsed day and the
                        // minimum. Example: an average of 120 against a minimum of 100 gives 0.2.
                        // A zero minimum gives 0 to avoid dividing by zero.
                        temp.TempTableVar15 = (temp.TempTableVar13 - DailyMin) / DailyMin;
                    }
                    else
                    {
                        temp.TempTableVar15 = 0;
                    }

                    // Copies buckets 0 to 4, Monday to Friday, into Var16 to Var20 in order.
                    foreach (var pair in groupedMoneyReceived)
                    {
                        if (pair.Key == 0)
                        {
                            temp.TempTableVar16 = pair.Value;
                        }

                        if (pair.Key == 1)
                        {
                            temp.TempTableVar17 = pair.Value;
                        }

                        if (pair.Key == 2)
                        {
                            temp.TempTableVar18 = pair.Value;
                        }

                        if (pair.Key == 3)
                        {
                            temp.TempTableVar19 = pair.Value;
                        }

                        if (pair.Key == 4)
                        {
                            temp.TempTableVar20 = pair.Value;
                        }
                    }
                }
            }

            // One save writes the rows for every agent. If no agents were found, nothing is
            // written.
            darrDailyMin.Save();
        }


        /// <summary>
        /// To automatically clean on exit
        /// </summary>
        /// <param name="idClient"></param>
        protected void ClearFixedReportAgentDailyMinProgress(object idClient)
        {
            // This clear follows the same pattern as the weekly report's clear: errors are logged
            // and swallowed, so building the report is not stopped.
            try
            {
                TempTableCollection col = new TempTableCollection();
                TempTableQuery query = new TempTableQuery();
                query.ForceDataBaseGroup(this.GetDatabaseGroupForced());
                // Only this report's rows for the given client are matched, because the marker
                // differs from the weekly totals report's marker.
                query.Where(query.TempTableIdUser.Equal((int)TempTableIdUserUsedForReports.ClearFixedReportAgentDailyMinProgress), query.TempTableGroup.Equal((long)idClient));
                col.Load(query);
                // Marking every loaded row as deleted and saving removes them all in one batch.
                col.MarkAllAsDeleted();
                col.Save();
            }
            catch (Exception e)
            {
                e.Log();
            }
        }
    }
}
