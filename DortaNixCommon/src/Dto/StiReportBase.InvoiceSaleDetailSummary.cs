/*
 * Builds the data behind a fixed sales summary report for one client and date range, writing the
 * totals as temporary table rows rather than returning them. It first clears the rows a previous
 * run left for that client. It then selects matching invoice ids, loads their prices with the
 * price detail lines prefetched, and sums quantity and value into eight groups: one per detail
 * type (Base, AdditionalService, Levy, Tax), crossed with grouping by detail title alone or by
 * customer plus title. Each group's rows carry their own TempTableIdUser tag and have
 * TempTableGroup set to the client id, and the clear method uses exactly that pair to find them
 * again.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using BusinessObjects;
using DortaNix.Common.Enumerator;
using DortaNix.Common.DataAssistance;
using EntitySpaces.Core;
using EntitySpaces.Loader;
using EntitySpaces.Interfaces;
using EntitySpaces;
using DortaNix.Common.Dto;
using Stimulsoft.Report;
using System.CodeDom.Compiler;

namespace DortaNix.Common.Dto
{
    public partial class StiReportBase : StiReport
    {
        #region Fixed Reports
        /// <summary>
        /// The casts inside require startDate and endDate to hold DateTime values, and idClient
        /// must box a long for the later (long) unboxing to succeed. The date range is inclusive at
        /// both ends. dataOptions is compared by its string form, so "1" and 1 behave the same.
        /// </summary>
        protected void FixedReportInvoiceSaleDetailSummary(object idClient, object startDate, object endDate, object limitedToCustomersArray, object excludeCustomersArray, object dataOptions)
        {
            // Clearing first keeps a second run for the same client from adding rows on top of the
            // old ones. The clear method logs and swallows its own errors, so a failed clear does
            // not stop this method.
            this.ClearFixedReportInvoiceSaleDetailSummary(idClient);

            // An empty list means no customer filter of that kind; the Count checks further down
            // skip the condition entirely rather than matching nothing.
            List<long> CustomersArrayInvoiceLimitedTo = limitedToCustomersArray.ConvertToListLong();
            List<long> CustomersArrayInvoiceToExclude = excludeCustomersArray.ConvertToListLong();
            DateTime EndDate = (DateTime)endDate;
            DateTime StartDate = (DateTime)startDate;

            InvoiceQuery iq = new InvoiceQuery("q");
            iq.ForceDataBaseGroup(this.GetDatabaseGroupForced());

            // Option "1" counts only ApprovedLocked invoices, while option "2" also takes Closed
            // ones. Both options keep only customer service or customer product invoice types
            // within the date range.
            if (dataOptions.ToString() == "1")
            {
                iq.Where(iq.IdClient.Equal(idClient),
                    iq.InvoiceStatus.Equal(InvoiceStatus.ApprovedLocked.ToInt()),
                    iq.InvoiceDate.GreaterThanOrEqual(StartDate),
                    iq.InvoiceDate.LessThanOrEqual(EndDate),
                    iq.Or(
                            iq.InvoiceType.Equal(InvoiceType.CustomerInvoiceServiceType.ToInt()),
                            iq.InvoiceType.Equal(InvoiceType.CustomerInvoiceProductType.ToInt())
                            )
                    );
            }
            else if (dataOptions.ToString() == "2")
            {
                iq.Where(iq.IdClient.Equal(idClient),
                    iq.Or(
                            iq.InvoiceStatus.Equal(InvoiceStatus.ApprovedLocked.ToInt()),
                            iq.InvoiceStatus.Equal(InvoiceStatus.Closed.ToInt())
                            ),
                    iq.InvoiceDate.GreaterThanOrEqual(StartDate),
                    iq.InvoiceDate.LessThanOrEqual(EndDate),
                    iq.Or(
                            iq.InvoiceType.Equal(InvoiceType.CustomerInvoiceServiceType.ToInt()),
                            iq.InvoiceType.Equal(InvoiceType.CustomerInvoiceProductType.ToInt())
                            )
                    );
            }
            // Exclusion and limitation both test the invoice's CustomerAgentIdClient, and both can
            // apply together. An id in both lists is therefore excluded.
            if (CustomersArrayInvoiceToExclude.Count > 0)
            {
                iq.Where(iq.CustomerAgentIdClient.NotIn(CustomersArrayInvoiceToExclude.ToArray()));
            }
            if (CustomersArrayInvoiceLimitedTo.Count > 0)
            {
                iq.Where(iq.CustomerAgentIdClient.In(CustomersArrayInvoiceLimitedTo.ToArray()));
            }
            // Only the id is selected so that this query can be used as the subquery in the
            // IdInvoice.In(iq) conditions below.
            iq.Select(iq.IdInvoice);

            // Price status follows the same option: "1" keeps InvoiceLocked prices, and "2" also
            // keeps Invoiced ones.
            PriceQuery pq = new PriceQuery("q3");
            pq.ForceDataBaseGroup(this.GetDatabaseGroupForced());
            if (dataOptions.ToString() == "1")
            {
                pq.Where(pq.IdInvoice.In(iq),
                        pq.PriceStatus.Equal(PriceStatus.InvoiceLocked.ToInt())
                        );
            }
            else if (dataOptions.ToString() == "2")
            {
                pq.Where(pq.IdInvoice.In(iq),
                    pq.Or(
                            pq.PriceStatus.Equal(PriceStatus.InvoiceLocked.ToInt()),
                            pq.PriceStatus.Equal(PriceStatus.Invoiced.ToInt())
                            )
                    );
            }

            // The prefetch loads the detail lines for the loaded prices as part of the load, so
            // that p.PriceDetailCollectionByIdPrice in the loop is already filled.
            PriceDetailQuery pdq = pq.Prefetch<PriceDetailQuery>(Price.Prefetch_PriceDetailCollectionByIdPrice);
            // pq2 is the price side of the prefetch query. Its conditions repeat those on pq so
            // that the prefetched details belong to the same set of prices that c loads.
            PriceQuery pq2 = pdq.GetQuery<PriceQuery>();

            // Each query object gets the forced database group separately, including the prefetch
            // query and its joined price query.
            pdq.ForceDataBaseGroup(this.GetDatabaseGroupForced());
            pq2.ForceDataBaseGroup(this.GetDatabaseGroupForced());

            if (dataOptions.ToString() == "1")
            {
                pdq.Where(( pq2.IdInvoice.In(iq)), pq2.PriceStatus.Equal(PriceStatus.InvoiceLocked.ToInt()));
            }
            else if (dataOptions.ToString() == "2")
            {
                pdq.Where((pq2.IdInvoice.In(iq)), pq2.Or(pq2.PriceStatus.Equal(PriceStatus.InvoiceLocked.ToInt()), pq2.PriceStatus.Equal(PriceStatus.Invoiced.ToInt())));
            }
            PriceCollection c = new PriceCollection();
            // Loading pq runs the price query together with its prefetch of detail lines.
            c.Load(pq);

            // items1 to items4 are keyed by detail title, one dictionary per detail type. They map
            // a key to the row already created for it, so a repeated title adds to that row
            // instead of creating a new one.
            Dictionary<string, TempTable> items1 = new Dictionary<string, TempTable>();
            Dictionary<string, TempTable> items2 = new Dictionary<string, TempTable>();
            Dictionary<string, TempTable> items3 = new Dictionary<string, TempTable>();
            Dictionary<string, TempTable> items4 = new Dictionary<string, TempTable>();

            // items5 to items8 are keyed by "customer (title)", again one per detail type, giving
            // the per-customer breakdown of the same amounts.
            Dictionary<string, TempTable> items5 = new Dictionary<string, TempTable>();
            Dictionary<string, TempTable> items6 = new Dictionary<string, TempTable>();
            Dictionary<string, TempTable> items7 = new Dictionary<string, TempTable>();
            Dictionary<string, TempTable> items8 = new Dictionary<string, TempTable>();

            // Every new row goes into this one collection, which is written to the database in a
            // single Save at the end.
            TempTableCollection ttc1 = new TempTableCollection();
            ttc1.ForceDataBaseGroup(this.GetDatabaseGroupForced());

            foreach (Price p in c)
            {
                foreach (PriceDetail pd in p.PriceDetailCollectionByIdPrice)
                {
                    // Detail lines with Deleted status count toward no group.
                    if (pd.PriceDetailStatus != PriceDetailStatus.Deleted.ToInt())
                    {
                        // An empty title is keyed as "Unknown", but the row stores the raw title
                        // in TempTableVar1. Empty titles and titles literally reading "Unknown"
                        // therefore share one row.
                        string ID = pd.PriceDetailTitle;
                        if (ID == string.Empty)
                            ID = "Unknown";

                        // Lines whose type is none of the four listed fall through both chains and
                        // count toward no group.
                        if (pd.PriceDetailType == PriceDetailType.Base.ToInt())
                        {
                            if (!items1.ContainsKey(ID))
                            {
                                TempTable tti = ttc1.AddNew();
                                items1.Add(ID, tti);
                                tti.TempTableVar1 = pd.PriceDetailTitle;
                                // This tag, combined with TempTableGroup = idClient, is how both
                                // the report and ClearFixedReportInvoiceSaleDetailSummary find
                                // this section's rows.
                                tti.TempTableIdUser = (int)TempTableIdUserUsedForReports.ClearFixedReportInvoiceSaleDetailSummary1;
                                tti.TempTableFkId = 0;
                                tti.TempTableCreatedDate = DateTime.UtcNow;
                                tti.TempTableGroup = (long)idClient;
                            }
                            // Quantity prefers the decimal quantity, then the integer quantity,
                            // then 0. For example, QtyDecimal null and Qty 3 adds 3.
                            // GetValueOrDefault starts a new row's sum at 0. TempTableVar11 holds
                            // total quantity and TempTableVar12 holds total value.
                            items1[ID].TempTableVar11 = items1[ID].TempTableVar11.GetValueOrDefault() + (pd.PriceDetailDescriptionQtyDecimal ?? (decimal)(pd.PriceDetailDescriptionQty ?? 0));
                            items1[ID].TempTableVar12 = items1[ID].TempTableVar12.GetValueOrDefault() + pd.PriceDetailValue; 
                        }
                        else if (pd.PriceDetailType == PriceDetailType.AdditionalService.ToInt())
                        {
                            if (!items2.ContainsKey(ID))
                            {
                                TempTable tti = ttc1.AddNew();
                                items2.Add(ID, tti);
                                tti.TempTableVar1 = pd.PriceDetailTitle;
                                // Same accumulation as the Base section, but tagged for
                                // AdditionalService title totals.
                                tti.TempTableIdUser = (int)TempTableIdUserUsedForReports.ClearFixedReportInvoiceSaleDetailSummary2;
                                tti.TempTableFkId = 0;
                                tti.TempTableCreatedDate = DateTime.UtcNow;
                                tti.TempTableGroup = (long)idClient;
                            }
                            items2[ID].TempTableVar11 = items2[ID].TempTableVar11.GetValueOrDefault() + (pd.PriceDetailDescriptionQtyDecimal ?? (decimal)(pd.PriceDetailDescriptionQty ?? 0));
                            items2[ID].TempTableVar12 = items2[ID].TempTableVar12.GetValueOrDefault() + pd.PriceDetailValue;
                        }
                        else if (pd.PriceDetailType == PriceDetailType.Levy.ToInt())
                        {
                            if (!items3.ContainsKey(ID))
                            {
                                TempTable tti = ttc1.AddNew();
                                items3.Add(ID, tti);
                                tti.TempTableVar1 = pd.PriceDetailTitle;
                                // Same accumulation, tagged for Levy title totals.
                                tti.TempTableIdUser = (int)TempTableIdUserUsedForReports.ClearFixedReportInvoiceSaleDetailSummary3;
                                tti.TempTableFkId = 0;
                                tti.TempTableCreatedDate = DateTime.UtcNow;
                                tti.TempTableGroup = (long)idClient;
                            }
                            items3[ID].TempTableVar11 = items3[ID].TempTableVar11.GetValueOrDefault() + (pd.PriceDetailDescriptionQtyDecimal ?? (decimal)(pd.PriceDetailDescriptionQty ?? 0));
                            items3[ID].TempTableVar12 = items3[ID].TempTableVar12.GetValueOrDefault() + pd.PriceDetailValue;
                        }
                        else if (pd.PriceDetailType == PriceDetailType.Tax.ToInt())
                        {
                            if (!items4.ContainsKey(ID))
                            {
                                TempTable tti = ttc1.AddNew();
                                items4.Add(ID, tti);
                                tti.TempTableVar1 = pd.PriceDetailTitle;
                                // Same accumulation, tagged for Tax title totals.
                                tti.TempTableIdUser = (int)TempTableIdUserUsedForReports.ClearFixedReportInvoiceSaleDetailSummary4;
                                tti.TempTableFkId = 0;
                                tti.TempTableCreatedDate = DateTime.UtcNow;
                                tti.TempTableGroup = (long)idClient;
                            }
                            items4[ID].TempTableVar11 = items4[ID].TempTableVar11.GetValueOrDefault() + (pd.PriceDetailDescriptionQtyDecimal ?? (decimal)(pd.PriceDetailDescriptionQty ?? 0));
                            items4[ID].TempTableVar12 = items4[ID].TempTableVar12.GetValueOrDefault() + pd.PriceDetailValue;
                        }

                        // The customer name is looked up once per detail line. A missing
                        // CustomerAgentIdClient is passed as 0, and an empty result becomes
                        // "Unknown".
                        string CustomerName = new ClientHelper().GetClientName(p.CustomerAgentIdClient ?? 0);
                        if (CustomerName == string.Empty)
                            CustomerName = "Unknown";
                        ID = CustomerName;

                        string PriceDetailTitle = pd.PriceDetailTitle;
                        if (PriceDetailTitle == string.Empty)
                            PriceDetailTitle = "Unknown";

                        // The key becomes, for example, "North Depot (Freight)". Because it uses
                        // the customer name and not the id, two customers with the same name share
                        // one row.
                        ID = ID + string.Format(" ({0})", PriceDetailTitle);

                        if (pd.PriceDetailType == PriceDetailType.Base.ToInt())
                        {
                            if (!items5.ContainsKey(ID))
                            {
                                TempTable tti = ttc1.AddNew();
                                items5.Add(ID, tti);
                                tti.TempTableVar1 = pd.PriceDetailTitle;
                                // Customer rows keep the raw title in TempTableVar1 and the
                                // customer name in TempTableVar2, so the report can show both
                                // columns without parsing the key.
                                tti.TempTableVar2 = CustomerName;
                                tti.TempTableIdUser = (int)TempTableIdUserUsedForReports.ClearFixedReportInvoiceSaleDetailSummary5;
                                tti.TempTableFkId = 0;
                                tti.TempTableCreatedDate = DateTime.UtcNow;
                                tti.TempTableGroup = (long)idClient;
                            }
                            items5[ID].TempTableVar11 = items5[ID].TempTableVar11.GetValueOrDefault() + (pd.PriceDetailDescriptionQtyDecimal ?? (decimal)(pd.PriceDetailDescriptionQty ?? 0));
                            items5[ID].TempTableVar12 = items5[ID].TempTableVar12.GetValueOrDefault() + pd.PriceDetailValue;
                        }
                        else if (pd.PriceDetailType == PriceDetailType.AdditionalService.ToInt())
                        {
                            if (!items6.ContainsKey(ID))
                            {
                                TempTable tti = ttc1.AddNew();
                                items6.Add(ID, tti);
                                tti.TempTableVar1 = pd.PriceDetailTitle;
                                tti.TempTableVar2 = CustomerName;
                                // Same per-customer accumulation as above, tagged for
                                // AdditionalService.
                                tti.TempTableIdUser = (int)TempTableIdUserUsedForReports.ClearFixedReportInvoiceSaleDetailSummary6;
                                tti.TempTableFkId = 0;
                                tti.TempTableCreatedDate = DateTime.UtcNow;
                                tti.TempTableGroup = (long)idClient;
                            }
                            items6[ID].TempTableVar11 = items6[ID].TempTableVar11.GetValueOrDefault() + (pd.PriceDetailDescriptionQtyDecimal ?? (decimal)(pd.PriceDetailDescriptionQty ?? 0));
                            items6[ID].TempTableVar12 = items6[ID].TempTableVar12.GetValueOrDefault() + pd.PriceDetailValue;
                        }
                        else if (pd.PriceDetailType == PriceDetailType.Levy.ToInt())
                        {
                            if (!items7.ContainsKey(ID))
                            {
                                TempTable tti = ttc1.AddNew();
                                items7.Add(ID, tti);
                                tti.TempTableVar1 = pd.PriceDetailTitle;
                                tti.TempTableVar2 = CustomerName;
                                // Same per-customer accumulation, tagged for Levy.
                                tti.TempTableIdUser = (int)TempTableIdUserUsedForReports.ClearFixedReportInvoiceSaleDetailSummary7;
                                tti.TempTableFkId = 0;
                                tti.TempTableCreatedDate = DateTime.UtcNow;
                                tti.TempTableGroup = (long)idClient;
                            }
                            items7[ID].TempTableVar11 = items7[ID].TempTableVar11.GetValueOrDefault() + (pd.PriceDetailDescriptionQtyDecimal ?? (decimal)(pd.PriceDetailDescriptionQty ?? 0));
                            items7[ID].TempTableVar12 = items7[ID].TempTableVar12.GetValueOrDefault() + pd.PriceDetailValue;
                        }
                        else if (pd.PriceDetailType == PriceDetailType.Tax.ToInt())
                        {
                            if (!items8.ContainsKey(ID))
                            {
                                TempTable tti = ttc1.AddNew();
                                items8.Add(ID, tti);
                                tti.TempTableVar1 = pd.PriceDetailTitle;
                                tti.TempTableVar2 = CustomerName;
                                // Same per-customer accumulation, tagged for Tax.
                                tti.TempTableIdUser = (int)TempTableIdUserUsedForReports.ClearFixedReportInvoiceSaleDetailSummary8;
                                tti.TempTableFkId = 0;
                                tti.TempTableCreatedDate = DateTime.UtcNow;
                                tti.TempTableGroup = (long)idClient;
                            }
                            items8[ID].TempTableVar11 = items8[ID].TempTableVar11.GetValueOrDefault() + (pd.PriceDetailDescriptionQtyDecimal ?? (decimal)(pd.PriceDetailDescriptionQty ?? 0));
                            items8[ID].TempTableVar12 = items8[ID].TempTableVar12.GetValueOrDefault() + pd.PriceDetailValue;
                        }
                    }
                }
            }
            // Nothing is written until this point, so an exception inside the loop leaves no new
            // rows behind.
            ttc1.Save();
        }
        
        /// <summary>
        /// Deletes every row carrying any of the eight section tags whose TempTableGroup equals
        /// idClient. Rows of other clients are left untouched. idClient must box a long for the
        /// cast to succeed.
        /// </summary>
        protected void ClearFixedReportInvoiceSaleDetailSummary(object idClient)
        {
            try
            {
                TempTableCollection ttc = new TempTableCollection();
                TempTableQuery ttq = new TempTableQuery();
                ttq.ForceDataBaseGroup(this.GetDatabaseGroupForced());
                // The tag list must stay in step with the eight tags set in
                // FixedReportInvoiceSaleDetailSummary; a section missing here would accumulate
                // stale rows across runs.
                ttq.Where(ttq.Or(
                    ttq.TempTableIdUser.Equal((int)TempTableIdUserUsedForReports.ClearFixedReportInvoiceSaleDetailSummary1),
                    ttq.TempTableIdUser.Equal((int)TempTableIdUserUsedForReports.ClearFixedReportInvoiceSaleDetailSummary2),
                    ttq.TempTableIdUser.Equal((int)TempTableIdUserUsedForReports.ClearFixedReportInvoiceSaleDetailSummary3),
                    ttq.TempTableIdUser.Equal((int)TempTableIdUserUsedForReports.ClearFixedReportInvoiceSaleDetailSummary4),
                    ttq.TempTableIdUser.Equal((int)TempTableIdUserUsedForReports.ClearFixedReportInvoiceSaleDetailSummary5),
                    ttq.TempTableIdUser.Equal((int)TempTableIdUserUsedForReports.ClearFixedReportInvoiceSaleDetailSummary6),
                    ttq.TempTableIdUser.Equal((int)TempTableIdUserUsedForReports.ClearFixedReportInvoiceSaleDetailSummary7),
                    ttq.TempTableIdUser.Equal((int)TempTableIdUserUsedForReports.ClearFixedReportInvoiceSaleDetailSummary8)
                    ),
                    ttq.TempTableGroup.Equal((long)idClient));
                // The rows are loaded first and then marked, because deletion goes through the
                // collection's Save rather than a direct delete statement.
                ttc.Load(ttq);
                ttc.MarkAllAsDeleted();
                ttc.Save();
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the caller is not told and report generation goes
                // ahead.
                ex.Log();
            }
        }
    #endregion
    }
}
