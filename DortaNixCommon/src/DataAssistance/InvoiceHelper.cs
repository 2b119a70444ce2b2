/*
 * Turns one invoice into export rows, each with a description, account code, job code, grand total
 * and tax total. Both overloads first load the consignments behind the invoice's active, non-levy
 * and non-manual price lines, keyed by consignment id, then reload every active price line of the
 * invoice with its active price details prefetched. The account-package overload builds one row
 * per price from a description template. The export-rule overload hands each active extra-field
 * setting to BreakUpInvoiceForExportCalc and keeps a catch-all row for the whole invoice. Both
 * then add any positive shortfall between the invoice totals and the summed row totals to the
 * first row.
 */
using BusinessObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using ExportExtraField = DortaNix.Common.Enumerator.LogicRuleFields.InvoiceExportExtraFields;

namespace DortaNix.Common.DataAssistance
{
    public partial class InvoiceHelper
    {
        #region Export Integration

        /// <summary>
        /// To main breakup invoice for certain account package
        /// </summary>
        public static InvoiceExportItemDto BreakUpInvoiceForExport(Invoice invoice, AccountPackage accountPackage)
        {
            // Starts with no rows, so the early return below hands back an empty export.
            InvoiceExportItemDto result = new InvoiceExportItemDto();
            // A blank or whitespace-only template stops the export before anything is loaded, so
            // levy and manual lines get no rows either.
            string overrideExport = accountPackage.AccountPackageOverrideItemRowsDescription.Trim();
            if (overrideExport == string.Empty)
            {
                return result;
            }
            // Every row gets the same account: the package's income account, or its expense
            // account for the two supplier invoice types.
            string idAccountCode = accountPackage.AccountPackageIncomeAccountId;
            if (invoice.InvoiceType == InvoiceType.SupplierInvoiceProductType.ToInt() ||
               invoice.InvoiceType == InvoiceType.SupplierInvoiceServiceType.ToInt())
            {
                idAccountCode = accountPackage.AccountPackageExpenseAccountId;
            }
            // First pass: consignment ids come from PriceForeignID of prices that sit on active
            // detail lines of this invoice, are neither deleted nor rejected, and are not levy or
            // manual prices.
            ConsignmentCollection consignmentColl = new ConsignmentCollection();
            ConsignmentQuery consignmentQuery = new ConsignmentQuery("q2");
            PriceQuery priceCodeFrontQuery = new PriceQuery("q3");
            InvoiceDetailQuery invoiceDetailQuery = new InvoiceDetailQuery("q4");
            invoiceDetailQuery.Select(invoiceDetailQuery.IdPrice);
            invoiceDetailQuery.Where(invoiceDetailQuery.IdInvoice == invoice.IdInvoice,
                                     invoiceDetailQuery.InvoiceDetailStatus == InvoiceDetailStatus.Active.ToInt());
            priceCodeFrontQuery.Select(priceCodeFrontQuery.PriceForeignID);
            priceCodeFrontQuery.Where(priceCodeFrontQuery.IdPrice.In(invoiceDetailQuery),
                                      priceCodeFrontQuery.PriceStatus.NotEqual(PriceStatus.Deleted.ToInt()),
                                      priceCodeFrontQuery.PriceStatus.NotEqual(PriceStatus.Rejected.ToInt()),
                                      priceCodeFrontQuery.PriceType.NotEqual(PriceType.InvoiceLevy.ToInt()),
                                      priceCodeFrontQuery.PriceType.NotEqual(PriceType.InvoiceManual.ToInt()));
            consignmentQuery.Where(consignmentQuery.IdConsignment.In(priceCodeFrontQuery));
            consignmentColl.Load(consignmentQuery);
            // Keyed by consignment id so each price can find its consignment by PriceForeignID; a
            // repeated id keeps the first consignment loaded.
            Dictionary<long, Consignment> dicConsignment = new Dictionary<long, Consignment>();
            foreach (Consignment consignment in consignmentColl)
            {
                if (!dicConsignment.ContainsKey(consignment.IdConsignment))
                {
                    dicConsignment.Add(consignment.IdConsignment, consignment);
                }
            }
            // Second pass builds fresh queries, because the first price query selects only
            // PriceForeignID and excludes levy and manual prices, while this one loads whole price
            // rows of every type.
            priceCodeFrontQuery = new PriceQuery("q3");
            invoiceDetailQuery = new InvoiceDetailQuery("q4");
            invoiceDetailQuery.Select(invoiceDetailQuery.IdPrice);
            invoiceDetailQuery.Where(invoiceDetailQuery.IdInvoice == invoice.IdInvoice,
                                     invoiceDetailQuery.InvoiceDetailStatus == InvoiceDetailStatus.Active.ToInt());
            // A second detail subquery under its own alias applies the same invoice filter to the
            // prefetched price details.
            InvoiceDetailQuery invoiceDetailQuery2 = new InvoiceDetailQuery("q7");
            invoiceDetailQuery2.Select(invoiceDetailQuery2.IdPrice);
            invoiceDetailQuery2.Where(invoiceDetailQuery2.IdInvoice == invoice.IdInvoice,
                                      invoiceDetailQuery2.InvoiceDetailStatus == InvoiceDetailStatus.Active.ToInt());
            priceCodeFrontQuery.Where(priceCodeFrontQuery.IdPrice.In(invoiceDetailQuery),
                                      priceCodeFrontQuery.PriceStatus.NotEqual(PriceStatus.Deleted.ToInt()),
                                      priceCodeFrontQuery.PriceStatus.NotEqual(PriceStatus.Rejected.ToInt()));
            // The prefetch fills PriceDetailCollectionByIdPrice with only active details of this
            // invoice's prices, which the levy branch below reads without another query.
            PriceDetailQuery priceDetailQuery = priceCodeFrontQuery.Prefetch<PriceDetailQuery>(Price.Prefetch_PriceDetailCollectionByIdPrice);
            PriceQuery priceCodeFrontQuery2 = priceDetailQuery.GetQuery<PriceQuery>();
            priceDetailQuery.Where(priceCodeFrontQuery2.IdPrice.In(invoiceDetailQuery2),
                                   priceDetailQuery.PriceDetailStatus == PriceDetailStatus.Active.ToInt());
            priceDetailQuery.es.WithNoLock = false;
            priceCodeFrontQuery.es.WithNoLock = false;
            PriceCollection priceCodeFrontColl = new PriceCollection();
            priceCodeFrontColl.Load(priceCodeFrontQuery);
            // Each loaded price yields at most one row, in load order.
            foreach (Price lfPriceCodeFront in priceCodeFrontColl)
            {
                string description = string.Empty;
                // Levy and manual prices take their description from a detail of type Levy; with
                // several such details the last one wins, and with none the description stays
                // empty.
                if (lfPriceCodeFront.PriceType == PriceType.InvoiceManual.ToInt() ||
                   lfPriceCodeFront.PriceType == PriceType.InvoiceLevy.ToInt())
                {
                    foreach (PriceDetail lfPriceDetail in lfPriceCodeFront.PriceDetailCollectionByIdPrice)
                    {
                        if (lfPriceDetail.PriceDetailType == PriceDetailType.Levy.ToInt())
                        {
                            description = lfPriceDetail.PriceDetailTitle;
                        }
                    }
                }
                else
                {
                    // Other prices need their consignment; a null PriceForeignID looks up key 0,
                    // and a price with no match keeps an empty description and is skipped.
                    if (dicConsignment.ContainsKey(lfPriceCodeFront.PriceForeignID.GetValueOrDefault()))
                    {
                        Consignment consignmentToBeProcess = dicConsignment[lfPriceCodeFront.PriceForeignID.GetValueOrDefault()];
                        description = overrideExport;
                        // The suburb placeholders are replaced before @Sender and @Receiver
                        // because those are prefixes of them: replacing @Sender first would turn
                        // "@SenderSuburb" into the sender name followed by "Suburb".
                        if (description.Contains("@SenderSuburb"))
                        {
                            description = description.Replace("@SenderSuburb", SuburbHelper.GetSuburbDisplayName(consignmentToBeProcess.SenderIdSuburb.GetValueOrDefault()));
                        }
                        if (description.Contains("@ReceiverSuburb"))
                        {
                            description = description.Replace("@ReceiverSuburb", SuburbHelper.GetSuburbDisplayName(consignmentToBeProcess.ReceiverIdSuburb.GetValueOrDefault()));
                        }
                        // Placeholders not present in the template are left unchanged; quantity
                        // falls back from the decimal total to the integer total, then 0.
                        description = description.Replace("@ConsignmentNumber", consignmentToBeProcess.ConsignmentNumber)
                                                 .Replace("@Qty", (consignmentToBeProcess.ConsignmentTotalQtyDecimal ??
                                                                  consignmentToBeProcess.ConsignmentTotalQty.GetValueOrDefault(0)).TrimZeroWithMinMax(2, 0))
                                                 .Replace("@Description", consignmentToBeProcess.ConsignmentDescDisplaySummary)
                                                 .Replace("@Weight", consignmentToBeProcess.ConsignmentTotalWeight.GetValueOrDefault().ToString())
                                                 .Replace("@Cubic", (consignmentToBeProcess.ConsignmentTotalCubic ?? 0M).TrimZeroWithMinMax(3, 0))
                                                 .Replace("@Sender", consignmentToBeProcess.SenderName)
                                                 .Replace("@Receiver", consignmentToBeProcess.ReceiverName);
                    }
                }
                // Only prices with a non-empty description become rows, so unmatched prices and
                // levies without a Levy detail add nothing.
                if (description != string.Empty)
                {
                    InvoiceExportItemRow itemRow = new InvoiceExportItemRow();
                    itemRow.Description = description;
                    itemRow.AccountCodeId = idAccountCode;
                    // This overload never sets a job code.
                    itemRow.JobCodeId = string.Empty;
                    itemRow.GrandTotal = lfPriceCodeFront.PriceGrandTotal;
                    itemRow.TaxTotal = lfPriceCodeFront.PriceTaxTotal;
                    result.Rows.Add(itemRow);
                }
            }

            // The row totals are subtracted from the invoice totals; for example an invoice of 110
            // with rows of 50 and 55 leaves 5, which is added to the first row, making it 55.
            decimal grandTotalDiff = invoice.InvoiceGrandTotal;
            decimal taxTotalDiff = invoice.InvoiceTaxTotal;
            foreach (InvoiceExportItemRow row in result.Rows)
            {
                grandTotalDiff = grandTotalDiff - row.GrandTotal;
                taxTotalDiff = taxTotalDiff - row.TaxTotal;
            }
            // Only a positive shortfall is moved, and only onto the first row; if rows add up to
            // more than the invoice, they are left unchanged, and with no rows nothing happens.
            if (grandTotalDiff > 0 && result.Rows.Count > 0)
            {
                result.Rows[0].GrandTotal += grandTotalDiff;
            }
            if (taxTotalDiff > 0 && result.Rows.Count > 0)
            {
                result.Rows[0].TaxTotal += taxTotalDiff;
            }
            return result;
        }

        /// <summary>
        /// To main breakup invoice for certain agent &amp; customer through export rule
        /// </summary>
        public static InvoiceExportItemDto BreakUpInvoiceForExport(Invoice invoice, long idExportRule)
        {
            InvoiceExportItemDto result = new InvoiceExportItemDto();
            // Extra values offered to BreakUpInvoiceForExportCalc, keyed by the lower-case names
            // of the extra-field enum with lower-case values.
            Dictionary<string, object> additionalFormulaItem = new Dictionary<string, object>();
            // For an agent-limited invoice with an agent set, the agent's name, code and data
            // filter tag are added, plus the headport zone name only when the agent has a headport
            // zone.
            if (invoice.CustomerAgentLimit == CustomerAgentLimit.Agent.ToInt())
            {
                if (invoice.CustomerAgentIdClient > 0)
                {
                    Client agent = new Client();
                    agent.LoadByPrimaryKey(invoice.CustomerAgentIdClient.GetValueOrDefault());
                    if (agent.ClientAgentHeadportIdZone > 0)
                    {
                        additionalFormulaItem.Add(ExportExtraField.AgentSupplierHeadport.ToString().ToLower(), ZoneHelper.GetZoneName(agent.ClientAgentHeadportIdZone.GetValueOrDefault(), invoice.IdClient.GetValueOrDefault()));
                    }
                    additionalFormulaItem.Add(ExportExtraField.AgentSupplierName.ToString().ToLower(), agent.ClientName.ToLower());
                    additionalFormulaItem.Add(ExportExtraField.AgentSupplierCode.ToString().ToLower(), agent.ClientCustomerCode.ToLower());
                    additionalFormulaItem.Add(ExportExtraField.AgentDataFilterTag.ToString().ToLower(), agent.ClientAdhocDataFilterTag.ToLower());
                }
            }
            // For a customer-limited invoice with a customer set, the customer's name, code and
            // data filter tag are added.
            if (invoice.CustomerAgentLimit == CustomerAgentLimit.Customer.ToInt())
            {
                if (invoice.CustomerAgentIdClient > 0)
                {
                    Client customer = new Client();
                    customer.LoadByPrimaryKey(invoice.CustomerAgentIdClient.GetValueOrDefault());
                    additionalFormulaItem.Add(ExportExtraField.CustomerName.ToString().ToLower(), customer.ClientName.ToLower());
                    additionalFormulaItem.Add(ExportExtraField.CustomerCode.ToString().ToLower(), customer.ClientCustomerCode.ToLower());
                    additionalFormulaItem.Add(ExportExtraField.CustomerDataFilterTag.ToString().ToLower(), customer.ClientAdhocDataFilterTag.ToLower());
                }
            }
            // Only active extra-field settings of this invoice's client under the given export
            // rule are used; with none, an empty export is returned before any consignment or
            // price is loaded.
            InvoiceExportExtraFieldsQuery invoiceExtraQuery = new InvoiceExportExtraFieldsQuery();
            invoiceExtraQuery.Where(invoiceExtraQuery.IdClient == invoice.IdClient.GetValueOrDefault(),
                                    invoiceExtraQuery.IdExportRule == idExportRule,
                                    invoiceExtraQuery.InvoiceExportExtraFieldsStatus == InvoiceExportExtraFieldsStatus.Active.ToInt());
            InvoiceExportExtraFieldsCollection invoiceExtraColl = new InvoiceExportExtraFieldsCollection();
            invoiceExtraColl.Load(invoiceExtraQuery);
            if (invoiceExtraColl.Count <= 0)
            {
                return result;
            }

            // Same consignment and price loading as the account-package overload, including the
            // prefetch of active price details.
            ConsignmentCollection consignmentColl = new ConsignmentCollection();
            ConsignmentQuery consignmentQuery = new ConsignmentQuery("q2");
            PriceQuery priceCodeFrontQuery = new PriceQuery("q3");
            InvoiceDetailQuery invoiceDetailQuery = new InvoiceDetailQuery("q4");
            invoiceDetailQuery.Select(invoiceDetailQuery.IdPrice);
            invoiceDetailQuery.Where(invoiceDetailQuery.IdInvoice == invoice.IdInvoice,
                                     invoiceDetailQuery.InvoiceDetailStatus == InvoiceDetailStatus.Active.ToInt());
            priceCodeFrontQuery.Select(priceCodeFrontQuery.PriceForeignID);
            priceCodeFrontQuery.Where(priceCodeFrontQuery.IdPrice.In(invoiceDetailQuery),
                                      priceCodeFrontQuery.PriceStatus.NotEqual(PriceStatus.Deleted.ToInt()),
                                      priceCodeFrontQuery.PriceStatus.NotEqual(PriceStatus.Rejected.ToInt()),
                                      priceCodeFrontQuery.PriceType.NotEqual(PriceType.InvoiceLevy.ToInt()),
                                      priceCodeFrontQuery.PriceType.NotEqual(PriceType.InvoiceManual.ToInt()));
            consignmentQuery.Where(consignmentQuery.IdConsignment.In(priceCodeFrontQuery));
            consignmentColl.Load(consignmentQuery);
            Dictionary<long, Consignment> dicConsignment = new Dictionary<long, Consignment>();
            foreach (Consignment consignment in consignmentColl)
            {
                if (!dicConsignment.ContainsKey(consignment.IdConsignment))
                {
                    dicConsignment.Add(consignment.IdConsignment, consignment);
                }
            }
            priceCodeFrontQuery = new PriceQuery("q3");
            invoiceDetailQuery = new InvoiceDetailQuery("q4");
            invoiceDetailQuery.Select(invoiceDetailQuery.IdPrice);
            invoiceDetailQuery.Where(invoiceDetailQuery.IdInvoice == invoice.IdInvoice,
                                     invoiceDetailQuery.InvoiceDetailStatus == InvoiceDetailStatus.Active.ToInt());
            InvoiceDetailQuery invoiceDetailQuery2 = new InvoiceDetailQuery("q7");
            invoiceDetailQuery2.Select(invoiceDetailQuery2.IdPrice);
            invoiceDetailQuery2.Where(invoiceDetailQuery2.IdInvoice == invoice.IdInvoice,
                                      invoiceDetailQuery2.InvoiceDetailStatus == InvoiceDetailStatus.Active.ToInt());
            priceCodeFrontQuery.Where(priceCodeFrontQuery.IdPrice.In(invoiceDetailQuery),
                                      priceCodeFrontQuery.PriceStatus.NotEqual(PriceStatus.Deleted.ToInt()),
                                      priceCodeFrontQuery.PriceStatus.NotEqual(PriceStatus.Rejected.ToInt()));
            PriceDetailQuery priceDetailQuery = priceCodeFrontQuery.Prefetch<PriceDetailQuery>(Price.Prefetch_PriceDetailCollectionByIdPrice);
            PriceQuery priceCodeFrontQuery2 = priceDetailQuery.GetQuery<PriceQuery>();
            priceDetailQuery.Where(priceCodeFrontQuery2.IdPrice.In(invoiceDetailQuery2),
                                   priceDetailQuery.PriceDetailStatus == PriceDetailStatus.Active.ToInt());
            priceDetailQuery.es.WithNoLock = false;
            priceCodeFrontQuery.es.WithNoLock = false;

            PriceCollection priceCodeFrontColl = new PriceCollection();
            priceCodeFrontColl.Load(priceCodeFrontQuery);
            // Catch-all row that starts with the full invoice totals and is passed to every
            // BreakUpInvoiceForExportCalc call.
            InvoiceExportItemRow returnedRow = new InvoiceExportItemRow();
            returnedRow.GrandTotal = invoice.InvoiceGrandTotal;
            returnedRow.TaxTotal = invoice.InvoiceTaxTotal;
            returnedRow.Description = "DortaNix data";
            List<InvoiceExportItemRow> returnedRows = new List<InvoiceExportItemRow>();
            // extraLogicFieldsRow is shared across every BreakUpInvoiceForExportCalc call;
            // noLogicFilter keeps the settings without a logic filter, and totalExistFilter counts
            // those with one.
            Dictionary<InvoiceExportExtraFields, InvoiceExportItemRow> extraLogicFieldsRow = new Dictionary<InvoiceExportExtraFields, InvoiceExportItemRow>();
            List<InvoiceExportExtraFields> noLogicFilter = new List<InvoiceExportExtraFields>();
            int totalExistFilter = 0;
            foreach (InvoiceExportExtraFields extraFields in invoiceExtraColl)
            {
                // A setting whose stored DTO deserializes to null is skipped and is counted in
                // neither group.
                InvoiceExportExtraFieldsDto dto = extraFields.InvoiceExportExtraFieldsDto.Deserialize<InvoiceExportExtraFieldsDto>();
                if (dto != null)
                {
                    // A setting with a blank logic filter only sets the catch-all row's account
                    // and job codes; with several such settings the last one wins.
                    if (extraFields.InvoiceExportExtraFieldsLogicFilter.Trim() == string.Empty)
                    {
                        returnedRow.AccountCodeId = dto.AccountPackageAccountCodeId;
                        returnedRow.JobCodeId = dto.AccountPackageJobCodeId;
                        noLogicFilter.Add(extraFields);
                    }
                    else
                    {
                        totalExistFilter++;
                        // Settings with a logic filter are processed in load order.
                        BreakUpInvoiceForExportCalc(extraFields, dto, returnedRow, returnedRows, dicConsignment, priceCodeFrontColl, invoice, extraLogicFieldsRow, additionalFormulaItem);
                    }
                }
            }
            // When no setting has a logic filter but several lack one, each of those is processed
            // instead, and the catch-all codes are then cleared, so the catch-all row is not added
            // below.
            if (totalExistFilter == 0 && noLogicFilter.Count > 1)
            {
                foreach (InvoiceExportExtraFields noLogicField in noLogicFilter)
                {
                    InvoiceExportExtraFieldsDto dto = noLogicField.InvoiceExportExtraFieldsDto.Deserialize<InvoiceExportExtraFieldsDto>();
                    if (dto != null)
                    {
                        BreakUpInvoiceForExportCalc(noLogicField, dto, returnedRow, returnedRows, dicConsignment, priceCodeFrontColl, invoice, extraLogicFieldsRow, additionalFormulaItem);
                    }
                }
                returnedRow.AccountCodeId = string.Empty;
                returnedRow.JobCodeId = string.Empty;
            }
            // The catch-all row is added when either code is non-empty and its grand total is not
            // zero; for example one setting with a blank filter and no others gives a single row
            // carrying the whole invoice totals and that setting's codes.
            if (returnedRow.JobCodeId != string.Empty || returnedRow.AccountCodeId != string.Empty)
            {
                if (returnedRow.GrandTotal != decimal.Zero)
                {
                    returnedRows.Add(returnedRow);
                }
            }
            // Rows missing a job or account code inherit the catch-all row's code before being
            // copied into the result.
            foreach (InvoiceExportItemRow row in returnedRows)
            {
                if (returnedRow.JobCodeId != string.Empty && row.JobCodeId == string.Empty)
                {
                    row.JobCodeId = returnedRow.JobCodeId;
                }
                if (returnedRow.AccountCodeId != string.Empty && row.AccountCodeId == string.Empty)
                {
                    row.AccountCodeId = returnedRow.AccountCodeId;
                }
                result.Rows.Add(row);
            }
            // Same reconciliation as the other overload: a positive shortfall against the invoice
            // totals goes onto the first row only, and an overage is left as is.
            decimal grandTotalDiff = invoice.InvoiceGrandTotal;
            decimal taxTotalDiff = invoice.InvoiceTaxTotal;
            foreach (InvoiceExportItemRow row in result.Rows)
            {
                grandTotalDiff = grandTotalDiff - row.GrandTotal;
                taxTotalDiff = taxTotalDiff - row.TaxTotal;
            }
            if (grandTotalDiff > 0 && result.Rows.Count > 0)
            {
                result.Rows[0].GrandTotal += grandTotalDiff;
            }
            if (taxTotalDiff > 0 && result.Rows.Count > 0)
            {
                result.Rows[0].TaxTotal += taxTotalDiff;
            }
            return result;
        }
        #endregion
    }
}
