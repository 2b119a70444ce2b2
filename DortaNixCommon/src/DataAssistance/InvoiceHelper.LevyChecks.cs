/*
 * Recalculates the invoice-level levy prices of one invoice that is not yet approved. The invoice
 * is loaded and a rate request is built for either its customer or its agent. Invoice-level levies
 * are fetched and each levy's logic filter is tested against the request's key values. Existing
 * unlocked levy prices are then marked Deleted, and an amount is worked out for each matched levy:
 * percent, flat, invoice minimum, daily minimum or daily level. Each amount is added back through
 * PriceHelper unless a locked price already carries that levy's title.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common;
using DortaNix.Common.Enumerator;
using BusinessObjects;
using DortaNix.Common.LogicTree;
using EntitySpaces.DynamicQuery;
using Invoice = BusinessObjects.Invoice;
using InvoiceCollection = BusinessObjects.InvoiceCollection;
using InvoiceQuery = BusinessObjects.InvoiceQuery;
using DortaNix.Common.Dto;
using System.Data;
using System.Net.Http;
using DortaNix.Common.DataAssistance;

namespace DortaNix.Common.DataAssistance
{
    public partial class InvoiceHelper
    {
        /// <summary>
        /// Result holder for invoice date lookups; the constructor sets both dates to today at
        /// midnight and the due type to EndOfMonth, so a caller that sets nothing still gets usable
        /// values.
        /// </summary>
        public class GetInvoiceDateResultDto
        {
            public GetInvoiceDateResultDto()
            {
                InvoiceDate = DateTime.Today;
                InvoiceDueDate = DateTime.Today;
                InvoiceDueType = Enumerator.InvoiceDueDateType.EndOfMonth;
            }
            public DateTime InvoiceDate { get; set; }
            public DateTime InvoiceDueDate { get; set; }
            public Enumerator.InvoiceDueDateType InvoiceDueType { get; set; }
        }

        /// <summary>
        /// True when the invoice row has status ApprovedLocked or ApprovedPendingExport; an unknown
        /// id counts zero records and so gives false.
        /// </summary>
        private static bool InvoiceIsApproved(long idInvoice)
        {
            InvoiceQuery qry = new InvoiceQuery();
            qry.Where(qry.IdInvoice == idInvoice, qry.Or(qry.InvoiceStatus == (int)Enumerator.InvoiceStatus.ApprovedLocked, qry.InvoiceStatus == (int)Enumerator.InvoiceStatus.ApprovedPendingExport));
            return qry.GetRecordCount() > 0;
        }

        /// <summary>
        /// Returns true when at least one levy price was added back, and false when none was added
        /// or the invoice is approved.
        /// </summary>
        private static bool InvoiceLevelLevyChecks(long idInvoice)
        {
            //not the best implementation to go through the Rate engine but couldn't find a better solution to allow one off/custom levys on Invoice
            long idUser = Consts.SystemIdUser;
            List<RateLevy> list = new List<RateLevy>();

            Invoice inv = new Invoice();
            inv.LoadByPrimaryKey(idInvoice);

            // An approved invoice keeps its prices as they are and reports that no levy was added.
            if (inv.InvoiceStatus == (int)Enumerator.InvoiceStatus.ApprovedLocked || inv.InvoiceStatus == (int)Enumerator.InvoiceStatus.ApprovedPendingExport) //shouldnt reach here
                return false;

            long idClient = inv.IdClient.GetValueOrDefault(0);
            long idRateServiceCustomer = 0;
            long idRateServiceAgent = 0;
            Enumerator.RateType rateType = Enumerator.RateType.ServiceCustomer;

            var rateReq = new RateServiceRequestDto();
            rateReq.IdClient = idClient;
            ClientHelper clientHelper = new ClientHelper();
            // A Customer limit prices against the linked client as customer with the
            // ServiceCustomer rate type; any other limit value treats the linked client as agent
            // and uses ServiceSupplier.
            if (inv.CustomerAgentLimit == (int)Enumerator.CustomerAgentLimit.Customer)
            {
                idRateServiceCustomer = inv.CustomerAgentIdClient.GetValueOrDefault(0);
                rateReq.CustomerIdClient = idRateServiceCustomer;
                rateReq.Init();
            }
            else
            {
                idRateServiceAgent = inv.CustomerAgentIdClient.GetValueOrDefault(0);
                rateType = Enumerator.RateType.ServiceSupplier;
                rateReq.AgentIdClient = idRateServiceAgent;
                rateReq.Init();
            }

            var logicHelper = new RateCalculatorLogicHelperDto();
            var dict = RateHelper.PopulateLogicKeyValues(Enumerator.RateLogicFilterType.RateLevy, new object[] { rateReq, logicHelper });
            // Levy filters see the pre-tax base plus additional-service total under the
            // InvoiceBaseTotal key, e.g. 200 + 30 gives 230.
            dict.Add(Enumerator.LogicRuleFields.RateLevyRules.InvoiceBaseTotal.ToString(), inv.InvoiceBaseTotal + inv.InvoiceAdditionalServiceTotal);

            // Only levies whose logic filter matches the key values go into list; all other
            // candidates are ignored.
            RateLevyCollection lyResult = RateHelper.GetRateLevyList(inv.IdClient.GetValueOrDefault(0), inv.InvoiceDate, idRateServiceCustomer, idRateServiceAgent, rateType, Enumerator.RateLevyType.InvoiceLevel);

            LogicTree.LogicTree svc = new LogicTree.LogicTree();
            foreach (RateLevy item in lyResult)
            {
                string description = item.RateLevyLogicFilter;
                var matches = svc.IsMatch(dict, description);

                if (matches)
                {
                    list.Add(item);
                }
            }

            // The starting value excludes tax, e.g. a grand total of 1100 with 100 tax gives 1000.
            decimal invoiceValue = inv.InvoiceGrandTotal - inv.InvoiceTaxTotal;

            PriceQuery pQry = new PriceQuery();
            // The prices are read from the read-write database because the rows loaded here are
            // changed and saved below.
            pQry.ReadWriteDb();
            pQry.Where(pQry.PriceForeignID == idInvoice,
                pQry.PriceDataTable == (int)Enumerator.PriceDataTable.Invoice,
                pQry.PriceType == (int)Enumerator.PriceType.InvoiceLevy,
                pQry.Or(
                    pQry.PriceStatus == (int)Enumerator.PriceStatus.Invoiced,
                    pQry.PriceStatus == (int)Enumerator.PriceStatus.Deleted));

            PriceCollection pColl = new PriceCollection();
            pColl.Load(pQry);

            List<string> idLocked = new List<string>();
            // Locked levy prices stay as they are and their notes are kept as titles not to
            // re-add. Each unlocked price is marked Deleted, and an unlocked Invoiced one also has
            // its pre-tax amount taken off invoiceValue, so minimum checks compare against the
            // non-levy charges: 1000 less a 55 levy carrying 5 tax gives 950.
            if (pColl.Count > 0)
            {
                foreach (Price p in pColl)
                {
                    if (p.PriceIsLocked.GetValueOrDefault(false))
                        idLocked.Add(p.PriceRateNotes); //price pushed to another system?
                    else
                    {
                        if (p.PriceStatus == (int)Enumerator.PriceStatus.Invoiced)
                            invoiceValue -= (p.PriceGrandTotal - p.PriceTaxTotal);

                        p.PriceStatus = (int)Enumerator.PriceStatus.Deleted;
                    }
                }
                pColl.Save();
            }

            // -1 means the working days have not been counted yet; the count is made once and
            // reused by every later daily levy on this invoice.
            var dailyMinCharges = -1M;
            var shouldAddPrice = false;
            foreach (RateLevy levy in list)
            {
                var title = levy.RateLevyName;
                // A levy with no rate or rate type is read as a rate of 0 charged as a percent.
                decimal rate = (decimal)levy.GetColumn("RateLevyRate", 0M);
                bool flatRate = false;
                int rateType1 = (int)levy.GetColumn("RateLevyRateType", (int)Enumerator.RateLevyRateType.Percent);

                // Invoice minimum, e.g. a minimum of 100 against an invoiceValue of 80 gives a
                // flat 20; an invoiceValue of 120 gives 0, and the levy is then skipped.
                if (levy.RateLevyType == (int)Enumerator.RateLevyType.InvoiceMin)
                {
                    rateType1 = (int)Enumerator.RateLevyRateType.Flat;
                    if (invoiceValue < rate) //only if total of invoice amounts is less than the minimum to be charged
                        rate -= invoiceValue;
                    else
                        rate = 0M;
                }
                else if (levy.RateLevyType == (int)Enumerator.RateLevyType.InvoiceDailyMin || levy.RateLevyType == (int)Enumerator.RateLevyType.InvoiceDailyLevel)
                {
                    rateType1 = (int)Enumerator.RateLevyRateType.Flat;

                    var numDays = 0M;
                    if (dailyMinCharges != -1M)
                    {
                        numDays = dailyMinCharges;
                    }
                    else
                    {
                        var iteratingDate = inv.InvoiceDate;
                        // The day window starts at the invoice date converted to UTC with the
                        // client's time zone, and the local and UTC dates step back one day
                        // together.
                        var iteratingDateUtc = iteratingDate.ConvertTimeToUtc(new ClientHelper().GetClientTimeZone(idClient));
                        // PODs count only when they were scanned by one of the agent's users or by
                        // user id 0.
                        var idrUsers = AgentHelper.GetIdUserListForAgent(idClient, new List<long> { inv.CustomerAgentIdClient.GetValueOrDefault() });
                        idrUsers.Add(0);
                        // Days are counted only when the invoice date is after the created date;
                        // otherwise numDays stays 0.
                        if (iteratingDate.Date > inv.InvoiceCreatedDate.Date)
                        {
                            var conssQry = new PriceQuery("q9");
                            conssQry.Select(conssQry.PriceForeignID);
                            conssQry.Where(conssQry.IdInvoice == idInvoice,
                                conssQry.PriceDataTable == (int)Enumerator.PriceDataTable.Consignment,
                                conssQry.PriceStatus != (int)Enumerator.PriceStatus.Deleted
                                );
                            // Walks back from the invoice date to the created date, inclusive.
                            // Each weekday that is not a public holiday adds one when at least one
                            // POD was scanned that day on a non-deleted consignment priced on this
                            // invoice.
                            while (iteratingDate >= inv.InvoiceCreatedDate.Date)
                            {
                                if (!PublicHolidayHelper.IsPublicHoliday(iteratingDate, idClient) && iteratingDate.DayOfWeek != DayOfWeek.Sunday && iteratingDate.DayOfWeek != DayOfWeek.Saturday)
                                {
                                    // is working day, check to see if there were any pods scanned
                                    var conPodsQry = new ConsignmentPodQuery("q4");
                                    conPodsQry.Where(conPodsQry.IdConsignment.In(conssQry),
                                        conPodsQry.ConsignmentPodDate >= iteratingDateUtc,
                                        conPodsQry.ConsignmentPodDate < iteratingDateUtc.AddDays(1),
                                        conPodsQry.IdUser.In(idrUsers.ToArray()));
                                    if (conPodsQry.GetRecordCount() > 0)
                                    {
                                        // were pods scanned, then add one to counter and base check against invoice created date
                                        numDays++;
                                    }
                                }

                                iteratingDate = iteratingDate.AddDays(-1);
                                iteratingDateUtc = iteratingDateUtc.AddDays(-1);
                            }
                        }

                        dailyMinCharges = numDays;
                    }

                    // No counted day is treated as one day, so the division below never divides by
                    // zero and at least one day is charged.
                    if (numDays == 0)
                        numDays = 1;

                    // Daily minimum, e.g. 3 days, a rate of 50 and an invoiceValue of 120: 120 / 3
                    // = 40, which is below 50, so the flat charge is 150 − 120 = 30. Daily level
                    // is simply 50 × 3 = 150.
                    if (levy.RateLevyType == (int)Enumerator.RateLevyType.InvoiceDailyMin)
                    {
                        if (invoiceValue / numDays < rate) //only if total of invoice amounts is less than the minimum to be charged
                        {
                            rate = (rate * numDays) - invoiceValue;
                        }
                        else
                            rate = 0M;
                    }
                    else
                        rate *= numDays;
                }

                // A levy that works out to zero adds no price.
                if (rate == 0)
                    continue;

                decimal prId = 0M;
                if (rateType1 == (int)Enumerator.RateLevyRateType.Flat)
                {
                    flatRate = true;
                }

                // A flat amount is the rate itself. A percent is applied to base plus
                // additional-service total, not to invoiceValue, e.g. 0.05 × 230 = 11.5.
                if (flatRate)
                {
                    prId = rate;
                }
                else
                    prId = rate * (inv.InvoiceBaseTotal + inv.InvoiceAdditionalServiceTotal);

                var levyRes = new RateServiceLevyRowDto(null) { FlatRate = flatRate, Title = title, Rate = rate };

                // The title is read back from the row DTO, so the lock check and the price name
                // both use the DTO's Title.
                title = levyRes.Title;

                // A levy whose title matches a locked price's notes is not added again, which
                // leaves the locked price as the only line for that levy.
                if (!idLocked.Contains(title))
                {
                    PriceHelper.AddInvoicePrice(idClient, idUser, idInvoice, Enumerator.PriceType.InvoiceLevy, title, prId, false);
                    shouldAddPrice = true;
                }
            }
            // A levy added back rebuilds the invoice through AddInvoicePrice; without one, the
            // deleted levies' lines and totals are rebuilt here.
            if (!shouldAddPrice && pColl.Count > 0)
                PerformFullInvoicePriceCheck(idInvoice, false, idUser);
            return shouldAddPrice;
        }
    }
}
