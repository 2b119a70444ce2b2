/*
 * Splits an invoice's export amounts between a shared default line and extra lines defined by
 * export field rules, and checks a manually entered list of consignment charges against an
 * invoice. BreakUpInvoiceForExportCalc takes amounts out of the caller's default row and adds them
 * to one row per rule. That row is created on first use and kept in a caller-supplied dictionary,
 * so every amount added to a rule row is taken from the default row and their sum stays the same.
 * GetRelativeGrandTotal works out those amounts from base, additional-service, levy and tax
 * figures. ValidateCheckManualInvoiceAdd groups input rows by consignment number, looks up recent
 * consignments in one query, then handles each group in parallel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using DataAccess;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using System.Net.Http;
using EntitySpaces.Core;

namespace DortaNix.Common.DataAssistance
{
    public partial class InvoiceHelper
    {
        /// <summary>
        /// Moves money from defaultRow to the rule's own row in dataResultLookup, which is also
        /// appended to subRows once. An empty filter takes the matching share of the whole invoice.
        /// Any other filter is tested against each price in collPrice, and each price that matches
        /// moves its own share.
        /// </summary>
        private static void BreakUpInvoiceForExportCalc(InvoiceExportExtraFields row, InvoiceExportExtraFieldsDto dto, InvoiceExportItemRow defaultRow, List<InvoiceExportItemRow> subRows, Dictionary<long, Consignment> conLookup, PriceCollection collPrice, Invoice invoice, Dictionary<InvoiceExportExtraFields, InvoiceExportItemRow> dataResultLookup, Dictionary<string, object> namesToValuesStatic)
        {
           
            // An empty filter matches the invoice as a whole, so no per-price name map is built or
            // tested.
            if (row.InvoiceExportExtraFieldsLogicFilter == string.Empty)
            {
                // Reusing the row kept in dataResultLookup means repeated calls for the same rule
                // add to one export line instead of creating duplicates.
                if(!dataResultLookup.ContainsKey(row))
                {
                    InvoiceExportItemRow specialRow = new InvoiceExportItemRow();
                    specialRow.Description = "DortaNix data";
                    specialRow.AccountCodeId = dto.AccountPackageAccountCodeId;
                    specialRow.JobCodeId = dto.AccountPackageJobCodeId;
                    dataResultLookup.Add(row, specialRow);
                    subRows.Add(specialRow);
                }

                InvoiceExportItemRow resultLine = dataResultLookup[row];

                // For example, FieldPriceType BaseTotal on an invoice with base 100, no other
                // charges and tax 10 gives a tax rate of 0.1, so the allowance is 110.
                decimal allowanceTotal = GetRelativeGrandTotal(invoice.InvoiceBaseTotal, invoice.InvoiceAdditionalServiceTotal, invoice.InvoiceLevyTotal, invoice.InvoiceTaxTotal, invoice.InvoiceGrandTotal, dto.FieldPriceType);
                if (allowanceTotal > 0)//positive allowances only
                {
                    decimal taxAmount = GetRelativeGrandTotal(invoice.InvoiceBaseTotal, invoice.InvoiceAdditionalServiceTotal, invoice.InvoiceLevyTotal, invoice.InvoiceTaxTotal, invoice.InvoiceGrandTotal, InvoiceExportExtraFieldsPriceType.Tax);
                    if (dto.FieldPriceType == InvoiceExportExtraFieldsPriceType.AdditionalServices || dto.FieldPriceType == InvoiceExportExtraFieldsPriceType.BaseTotal || dto.FieldPriceType == InvoiceExportExtraFieldsPriceType.Levies)
                    {
                        decimal subTotal = invoice.InvoiceBaseTotal + invoice.InvoiceAdditionalServiceTotal + invoice.InvoiceLevyTotal;
                        decimal taxRate = 0;
                        if (subTotal != 0)
                        {
                            taxRate = invoice.InvoiceTaxTotal / subTotal;
                        }

                        taxAmount = allowanceTotal - (allowanceTotal / (1 + taxRate));
                    }

                    // The same amount is added here and subtracted from the default row, so the
                    // sum of the export lines still equals the invoice figure.
                    resultLine.GrandTotal += allowanceTotal;
                    defaultRow.GrandTotal -= allowanceTotal;

                    resultLine.TaxTotal += taxAmount;
                    defaultRow.TaxTotal -= taxAmount;
                }
            }
            else
            {
                // Each price is tested on its own, so one rule can collect amounts from several
                // prices of the same invoice.
                foreach (Price row2 in collPrice)
                {

                    // A fresh copy is made for each price so that keys added for one price are not
                    // carried over to the next. Dictionary.Add throws if the static map already
                    // holds any of the keys added below.
                    Dictionary<string, object> namesToValues = new Dictionary<string, object>();
                    foreach (string tag in namesToValuesStatic.Keys)
                    {
                        namesToValues.Add(tag, namesToValuesStatic[tag]);
                    }



                    // Manual and levy prices are marked as invoice charges. Every other price is
                    // treated as a consignment charge and gets consignment details added.
                    if (row2.PriceType == ((PriceType.InvoiceManual).ToInt()) || row2.PriceType == (PriceType.InvoiceLevy).ToInt())
                    {
                        string interTitle1 = string.Empty;
                        // When several levy details exist, the last one's title wins. With none,
                        // the title is an empty string.
                        foreach (PriceDetail row3 in row2.PriceDetailCollectionByIdPrice)
                        {
                            if (row3.PriceDetailType == ((PriceDetailType.Levy).ToInt()))
                            {
                                interTitle1 = row3.PriceDetailTitle;
                            }
                        }

                        //this is imported invoices
                        namesToValues.Add(LogicRuleFields.InvoiceExportExtraFields.InvoiceChargeTitle.ToString().ToLower(), interTitle1);
                        // Keys are lowercased enum names, so filters must refer to these fields by
                        // those lowercased names.
                        namesToValues.Add(LogicRuleFields.InvoiceExportExtraFields.InvoiceCharges.ToString().ToLower(), "yes");
                        namesToValues.Add(LogicRuleFields.InvoiceExportExtraFields.ConsignmentCharges.ToString().ToLower(), "no");
                    }
                    else
                    {
                        string interTitle2 = string.Empty;
                        foreach (PriceDetail row4 in row2.PriceDetailCollectionByIdPrice)
                        {
                            if (row4.PriceDetailType == ((PriceDetailType.Levy).ToInt()))
                            {
                                interTitle2 = row4.PriceDetailTitle;
                            }
                        }

                        //this is consignment invoices
                        namesToValues.Add(LogicRuleFields.InvoiceExportExtraFields.PriceTitle.ToString().ToLower(), interTitle2);
                        namesToValues.Add(LogicRuleFields.InvoiceExportExtraFields.InvoiceCharges.ToString().ToLower(), "no");
                        namesToValues.Add(LogicRuleFields.InvoiceExportExtraFields.ConsignmentCharges.ToString().ToLower(), "yes");


                        // A missing foreign id becomes 0. If that id is not in conLookup, no
                        // consignment, state, headport or service-level keys are added, and
                        // filters that test them see no value.
                        if (conLookup.ContainsKey(row2.PriceForeignID.GetValueOrDefault(0)))
                        {
                            Consignment conInfo = conLookup[row2.PriceForeignID.GetValueOrDefault(0)];

                            namesToValues.Add(LogicRuleFields.InvoiceExportExtraFields.ConsignmentNumber.ToString().ToLower(), conInfo.ConsignmentNumber);

                            // A state key is added only when its suburb is found, so one side's
                            // state can be present without the other.
                            Suburbs sub = SuburbHelper.GetSuburb(conInfo.ReceiverIdSuburb.GetValueOrDefault(0));
                            if (sub != null)
                            {
                                namesToValues.Add(LogicRuleFields.InvoiceExportExtraFields.ReceiverState.ToString().ToLower(), sub.State);
                            }
                            sub = SuburbHelper.GetSuburb(conInfo.SenderIdSuburb.GetValueOrDefault(0));
                            if (sub != null)
                            {
                                namesToValues.Add(LogicRuleFields.InvoiceExportExtraFields.SenderState.ToString().ToLower(), sub.State);
                            }

                            // Zone names are resolved for the invoice's client, and they are added
                            // even when the lookup returns nothing.
                            string zone = ZoneHelper.GetZoneName(conInfo.HeadportFromIdZone.GetValueOrDefault(0), invoice.IdClient.GetValueOrDefault(0));
                            namesToValues.Add(LogicRuleFields.InvoiceExportExtraFields.SenderHeadport.ToString().ToLower(), zone);
                            zone = ZoneHelper.GetZoneName(conInfo.HeadportToIdZone.GetValueOrDefault(0), invoice.IdClient.GetValueOrDefault(0));
                            namesToValues.Add(LogicRuleFields.InvoiceExportExtraFields.ReceiverHeadport.ToString().ToLower(), zone);

                            namesToValues.Add(LogicRuleFields.InvoiceExportExtraFields.ConsignmentServiceLevel.ToString().ToLower(), conInfo.ConsignmentServiceType);
                        }
                    }


                    if (namesToValues.Count > 0)
                    {
                        LogicTree.LogicTree tree = new LogicTree.LogicTree();
                        // The rule's filter text is checked against the name map built for this
                        // price, and only a match moves money.
                        if (tree.IsMatch(namesToValues, row.InvoiceExportExtraFieldsLogicFilter))
                        {
                            if (!dataResultLookup.ContainsKey(row))
                            {
                                InvoiceExportItemRow specialRow = new InvoiceExportItemRow();
                                // Filtered rules carry their rule name in the description, while
                                // the empty-filter row uses the plain fixed text.
                                specialRow.Description = "DortaNix data - " + row.InvoiceExportExtraFieldsName;
                                specialRow.AccountCodeId = dto.AccountPackageAccountCodeId;
                                specialRow.JobCodeId = dto.AccountPackageJobCodeId;
                                dataResultLookup.Add(row, specialRow);
                                subRows.Add(specialRow);
                            }
                            InvoiceExportItemRow resultLine = dataResultLookup[row];

                            decimal grandTotal = GetRelativeGrandTotal(row2.PriceBaseTotal, row2.PriceAdditionalServiceTotal, row2.PriceLevyTotal, row2.PriceTaxTotal, row2.PriceGrandTotal, dto.FieldPriceType);
                            decimal taxTotal = GetRelativeGrandTotal(row2.PriceBaseTotal, row2.PriceAdditionalServiceTotal, row2.PriceLevyTotal, row2.PriceTaxTotal, row2.PriceGrandTotal, InvoiceExportExtraFieldsPriceType.Tax);
                            // A component moves only its own share of the tax: its tax-inclusive
                            // amount less the component itself.
                            if (dto.FieldPriceType == InvoiceExportExtraFieldsPriceType.AdditionalServices || dto.FieldPriceType == InvoiceExportExtraFieldsPriceType.BaseTotal || dto.FieldPriceType == InvoiceExportExtraFieldsPriceType.Levies)
                            {
                                // Passing zero tax and zero grand total gives a tax rate of 0, so
                                // the call returns the bare component. For example, a price with
                                // base 200, levy 50, tax 25 and BaseTotal gives 220 - 200 = 20.
                                taxTotal = grandTotal - GetRelativeGrandTotal(row2.PriceBaseTotal, row2.PriceAdditionalServiceTotal, row2.PriceLevyTotal, 0, 0, dto.FieldPriceType);
                            }

                            resultLine.GrandTotal += grandTotal;
                            defaultRow.GrandTotal = defaultRow.GrandTotal - grandTotal;
                            resultLine.TaxTotal += taxTotal;
                            defaultRow.TaxTotal = defaultRow.TaxTotal - taxTotal;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Spreads the tax over each component at the overall rate (taxes / net). For example, base
        /// 200, additional 50, levies 50, tax 30 and grand 330 give net 300 and rate 0.1. BaseTotal
        /// then returns 220, AdditionalServices 55, Levies 55, Tax 30, NetTotal 300 and GrandTotal
        /// 330. If net is 0, components come back without tax, and an unlisted type returns 0.
        /// </summary>
        private static decimal GetRelativeGrandTotal(decimal baseTotal, decimal additionalService, decimal levies, decimal taxes, decimal grandTotal, InvoiceExportExtraFieldsPriceType invType)
        {
            decimal netTotal = baseTotal + additionalService + levies;

            decimal taxRate = 0;
            if (netTotal != 0)
            {
                taxRate = taxes / netTotal;
            }

            switch (invType)
            {
                case InvoiceExportExtraFieldsPriceType.BaseTotal:
                    return baseTotal + (baseTotal * taxRate);
                case InvoiceExportExtraFieldsPriceType.AdditionalServices:
                    return additionalService + (additionalService * taxRate);
                case InvoiceExportExtraFieldsPriceType.Levies:
                    return levies + (levies * taxRate);
                case InvoiceExportExtraFieldsPriceType.GrandTotal:
                    return grandTotal;
                case InvoiceExportExtraFieldsPriceType.Tax:
                    // Tax is taken as grand minus net, not from the taxes argument, so the two can
                    // differ when the grand total includes other amounts.
                    return grandTotal - netTotal;
                case InvoiceExportExtraFieldsPriceType.NetTotal:
                    return netTotal;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Filtering on both ids returns an empty string both when the invoice does not exist and
        /// when it belongs to another client.
        /// </summary>
        public static string GetInvoiceNumber(long idInvoice, long idClient)
        {
            InvoiceQuery qry = new InvoiceQuery();
            qry.Where(qry.IdInvoice == idInvoice, qry.IdClient == idClient).Select(qry.InvoiceNumber);
            InvoiceCollection coll = new InvoiceCollection();
            coll.Load(qry);
            if (coll.Count > 0)
            {
                return coll[0].InvoiceNumber;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns early with only ErrorMsg set when there are no rows or the client does not own
        /// the invoice. Otherwise every distinct consignment number ends up in result.DataRows with
        /// a Result, or is passed to MatchImportedInvoiceRow.
        /// </summary>
        public static InvoiceManualAddResultSummaryDto ValidateCheckManualInvoiceAdd(InvoiceManualAddInputDto dto)
        {
            InvoiceManualAddResultSummaryDto result = new InvoiceManualAddResultSummaryDto();

            result.IdClient = dto.IdClient;
            result.IdInvoice = dto.IdInvoice;

            if (dto.DataRows.Count <= 0)
            {
                result.ErrorMsg = "No data rows";
                return result;
            }

            Invoice inv = new Invoice();
            inv.LoadByPrimaryKey(dto.IdInvoice);
            // An invoice that fails to load leaves IdClient null, which becomes 0 and is rejected
            // for any nonzero client id.
            if (inv.IdClient.GetValueOrDefault(0) != dto.IdClient) //this to force permissions on idClient 
            {
                result.ErrorMsg = "Permissions issue";
                return result;
            }
            long customerAgentIdClient = inv.CustomerAgentIdClient.GetValueOrDefault(0);
            InvoiceType invoiceType = inv.InvoiceType.ToEnum<InvoiceType>();

            List<InvoiceManualAddResultDto> dataRows = result.DataRows;

            Dictionary<string, InvoiceManualAddResultDto> conLookup = new Dictionary<string, InvoiceManualAddResultDto>();
            List<string> conNumbers = new List<string>();

            foreach (Dictionary<InvoiceImportMappingFields, string> row in dto.DataRows)
            {
                InvoiceManualAddResultDto resultRow = new InvoiceManualAddResultDto();
                // The first pass only finds the row's group. A row with no ConsignmentNumber key
                // keeps a fresh object that is never added to dataRows, so its amounts are
                // dropped.
                foreach (InvoiceImportMappingFields key in row.Keys)
                {
                    if (key == InvoiceImportMappingFields.ConsignmentNumber)
                    {
                        // Numbers are uppercased and trimmed for grouping, so " ab1 " and "AB1"
                        // share one result row.
                        string conNumber = row[key].ToUpper().Trim();
                        if (conLookup.ContainsKey(conNumber) == false)
                        {
                            InvoiceManualAddResultDto lookupRow = new InvoiceManualAddResultDto();
                            lookupRow.ConsignmentNumber = conNumber;
                            conLookup.Add(conNumber, lookupRow);
                            dataRows.Add(lookupRow);
                            conNumbers.Add(conNumber);
                        }
                        resultRow = conLookup[conNumber];
                        break;
                    }
                }

                // Amounts are added rather than assigned, so several input rows with the same
                // consignment number are summed into one request.
                foreach (InvoiceImportMappingFields key in row.Keys)
                {
                    string val = row[key].Trim();
                    switch (key)
                    {
                        case InvoiceImportMappingFields.ConsignmentNumber:
                            resultRow.ConsignmentNumber = val;
                            break;
                        case InvoiceImportMappingFields.BasePrice:
                            resultRow.RequestedBaseTotal += val.ToDecimal(0);
                            break;
                        case InvoiceImportMappingFields.AdditionalCharges:
                            resultRow.RequestedAdditionalCharges += val.ToDecimal(0);
                            break;
                        case InvoiceImportMappingFields.LevyCharges:
                            resultRow.RequestedLevyTotal += val.ToDecimal(0);
                            break;
                        case InvoiceImportMappingFields.TaxTotal:
                            resultRow.RequestedTaxTotal += val.ToDecimal(0);
                            break;
                        case InvoiceImportMappingFields.GrandTotal:
                            resultRow.RequestedGrandTotal += val.ToDecimal(0);
                            break;
                        case InvoiceImportMappingFields.AdditionalChargeNotes:
                            resultRow.RequestAdditionalChargeNotes = val;
                            break;
                    }
                }

                // When a group has both a positive base and a positive grand total, the grand
                // total is cleared, leaving the component amounts as the request.
                if (resultRow.RequestedGrandTotal > 0 && resultRow.RequestedBaseTotal > 0)
                {
                    resultRow.RequestedGrandTotal = 0; //override
                }
            }

            ConsignmentQuery qry = new ConsignmentQuery();

            // Only consignments of this client dated within the last six months and not cancelled
            // can match. The newest come first, which the de-duplication below relies on.
            qry.Where(qry.IdClient == result.IdClient, qry.ConsignmentNumber.In(conNumbers.ToArray()), qry.ConsignmentDate > DateTime.Today.AddMonths(-6), qry.ConsignmentStatus != ConsignmentStatus.Cancelled.ToString()).OrderBy(qry.ConsignmentDate.Descending);
            qry.Select(qry.IdConsignment, qry.ConsignmentNumber, qry.ConsignCustomerIdClient);
            ConsignmentCollection coll = new ConsignmentCollection();
            coll.Load(qry);

            // Maps each found consignment id to its customer client id, with 0 when none is
            // stored. It is passed on to the matching step.
            Dictionary<long, long> idConToCustomerIdClient = new Dictionary<long, long>();

            foreach (Consignment row in coll)
            {
                if (idConToCustomerIdClient.ContainsKey(row.IdConsignment) == false)
                {
                    idConToCustomerIdClient.Add(row.IdConsignment, row.ConsignCustomerIdClient.GetValueOrDefault(0));
                }

                // Rows are newest first, so when a number repeats, the newest matching
                // consignment's id is the one kept.
                if (conLookup.ContainsKey(row.ConsignmentNumber) && conLookup[row.ConsignmentNumber].IdConsignment == 0)
                {
                    conLookup[row.ConsignmentNumber].IdConsignment = row.IdConsignment;
                }
            }


            // At most 10 groups are processed at once. Each group is its own object, but result,
            // inv and dto are shared by all of them.
            System.Threading.Tasks.Parallel.ForEach(dataRows, new ParallelOptions { MaxDegreeOfParallelism = 10 }, (row) =>
            {
                if (row.IdConsignment == 0)
                {
                    row.Result = InvoiceManualAddResult.DoesNotExist;

                    string message = string.Format("{0} attempted import, but does not exist", row.ConsignmentNumber);
                    // Each unmatched number is logged as a system comment on the invoice, stamped
                    // with the current UTC time and attributed to the requesting user.
                    InvoiceCommentHelper.AddComment(result.IdInvoice, InvoiceCommentType.System, message, dto.IdUser, DateTime.UtcNow, 0);
                }
                else
                {
                    MatchImportedInvoiceRow(dto, result, inv, customerAgentIdClient, invoiceType, idConToCustomerIdClient, row);
                }
            });

        
            return result;
        }
    }
}
