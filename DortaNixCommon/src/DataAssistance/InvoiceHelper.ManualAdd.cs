/*
 * Matches one imported invoice row to the price records of its consignment, then attaches, moves
 * or creates a price on the invoice being built. MatchImportedInvoiceRow uses agent-limited prices
 * for supplier service invoices and customer-limited prices for customer service invoices. It
 * looks first for the newest service price, then for a manual price already on this invoice, and
 * passes whichever it finds to UpdateImportPriceChecks; if neither exists it creates one through
 * AddNewPriceManualFromImport. Every path writes its outcome to row.Result, which is also stored
 * on the price. Finally the pre-import totals of the consignment's prices are summed onto the
 * consignment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace DortaNix.Common.DataAssistance
{
    public partial class InvoiceHelper
    {
        /// <summary>
        /// Handles only the two service invoice types; for any other invoiceType it does nothing
        /// and row.Result is left as the caller set it. idConToCustomerIdClient maps consignment
        /// ids to their customer and is only read on the customer path.
        /// </summary>
        private static void MatchImportedInvoiceRow(InvoiceManualAddInputDto dto, InvoiceManualAddResultSummaryDto result, Invoice invoice, long customerAgentIdClient, InvoiceType invoiceType, Dictionary<long, long> idConToCustomerIdClient, InvoiceManualAddResultDto row)
        {
            // Supplier side: the prices belong to the agent identified by customerAgentIdClient.
            if (invoiceType == InvoiceType.SupplierInvoiceServiceType)
            {
                PriceQuery priceQuery = new PriceQuery();
                // Finds the agent's live delivery, pickup or pickup-and-delivery service price for
                // this consignment, whichever invoice it is on, if any.
                priceQuery.Where(priceQuery.IdClient.Equal(result.IdClient),
                    priceQuery.CustomerAgentIdClient.Equal(customerAgentIdClient),
                    priceQuery.CustomerAgentLimit.Equal(CustomerAgentLimit.Agent.ToInt()),
                    priceQuery.Or(priceQuery.PriceType.Equal(PriceType.ConsignmentServiceDelivery.ToInt()),
                        priceQuery.PriceType.Equal(PriceType.ConsignmentServicePickup.ToInt()),
                        priceQuery.PriceType.Equal(PriceType.ConsignmentServicePickupDelivery.ToInt())),
                    priceQuery.PriceForeignID.Equal(row.IdConsignment),
                    priceQuery.PriceDataTable.Equal(PriceDataTable.Consignment.ToInt()),
                    priceQuery.PriceStatus.NotEqual(PriceStatus.Deleted.ToInt()));

                // Newest first, with a page size of 1, so at most one price reaches
                // UpdateImportPriceChecks.
                priceQuery.OrderBy(priceQuery.PriceCreatedDate.Descending);
                priceQuery.es.PageNumber = 1;
                priceQuery.es.PageSize = 1;
                PriceCollection coll3 = new PriceCollection();
                coll3.Load(priceQuery);
                if (coll3.Count > 0)
                {
                    UpdateImportPriceChecks(result, row, dto, invoice, coll3);
                }
                else
                {
                    // Fallback to a manual agent price, but only one already on this invoice. A
                    // manual price on another invoice does not match here, so a new manual price
                    // is created and the other invoice is reported through ManualPriceExistsOn
                    // below.
                    priceQuery = new PriceQuery();
                    priceQuery.Where(priceQuery.IdClient.Equal(result.IdClient),
                        priceQuery.CustomerAgentIdClient.Equal(customerAgentIdClient),
                        priceQuery.CustomerAgentLimit.Equal(CustomerAgentLimit.Agent.ToInt()),
                        priceQuery.PriceType.Equal(PriceType.ConsignmentManualAgent.ToInt()),
                        priceQuery.PriceForeignID.Equal(row.IdConsignment),
                        priceQuery.PriceDataTable.Equal(PriceDataTable.Consignment.ToInt()),
                        priceQuery.IdInvoice.Equal(result.IdInvoice),
                        priceQuery.PriceStatus.NotEqual(PriceStatus.Deleted.ToInt()));

                    priceQuery.OrderBy(priceQuery.PriceCreatedDate.Descending);
                    priceQuery.es.PageNumber = 1;
                    priceQuery.es.PageSize = 1;
                    coll3 = new PriceCollection();
                    coll3.Load(priceQuery);
                    if (coll3.Count > 0)
                    {
                        UpdateImportPriceChecks(result, row, dto, invoice, coll3);
                    }
                    else
                    {
                        // Set before the call because AddNewPriceManualFromImport copies
                        // row.Result into the new price's PriceImportedResult.
                        row.Result = InvoiceManualAddResult.ManualPriceAdded;
                        AddNewPriceManualFromImport(row, dto, customerAgentIdClient, CustomerAgentLimit.Agent, result,
                            invoice);
                    }
                }

                // Collects the other invoices that hold a live manual agent price for this
                // consignment, so the caller can see duplicates across invoices.
                priceQuery = new PriceQuery();
                priceQuery.Where(priceQuery.IdClient.Equal(result.IdClient),
                    priceQuery.CustomerAgentIdClient.Equal(customerAgentIdClient),
                    priceQuery.CustomerAgentLimit.Equal(CustomerAgentLimit.Agent.ToInt()),
                    priceQuery.PriceType.Equal(PriceType.ConsignmentManualAgent.ToInt()),
                    priceQuery.PriceForeignID.Equal(row.IdConsignment),
                    priceQuery.PriceDataTable.Equal(PriceDataTable.Consignment.ToInt()),
                    priceQuery.IdInvoice.NotEqual(result.IdInvoice),
                    priceQuery.PriceStatus.NotEqual(PriceStatus.Deleted.ToInt()));

                // Only the invoice id is needed, so only that column is loaded.
                priceQuery.Select(priceQuery.IdInvoice);
                coll3 = new PriceCollection();
                coll3.Load(priceQuery);
                foreach (Price price in coll3)
                {
                    row.ManualPriceExistsOn.Add(price.IdInvoice.GetValueOrDefault(0));
                }

                // Sums PricePreImportPreTaxTotal over every live agent price of the consignment,
                // service and manual alike and on any invoice. This includes a price just added or
                // updated above.
                priceQuery = new PriceQuery();
                coll3 = new PriceCollection();
                priceQuery.Where(priceQuery.IdClient.Equal(result.IdClient),
                    priceQuery.CustomerAgentIdClient.Equal(customerAgentIdClient),
                    priceQuery.CustomerAgentLimit.Equal(CustomerAgentLimit.Agent.ToInt()),
                    priceQuery.PriceForeignID.Equal(row.IdConsignment),
                    priceQuery.PriceDataTable.Equal(PriceDataTable.Consignment.ToInt()),
                    priceQuery.PriceStatus.NotEqual(PriceStatus.Deleted.ToInt()));

                priceQuery.Select(priceQuery.PricePreImportPreTaxTotal.Sum().As("Total"));
                coll3.Load(priceQuery);

                Consignment cons = new Consignment();

                // The total is written only when the consignment row exists. The aggregate returns
                // a single row, so Count > 0 holds whenever the query succeeds.
                if (cons.LoadByPrimaryKey(row.IdConsignment) && coll3.Count > 0)
                {
                    // The second argument gives zero as the fallback, e.g. when no price matched
                    // and the sum has no value.
                    cons.ConsignmentSupplierPreImportPreTaxTotal = (decimal)coll3[0].GetColumn("Total", decimal.Zero);
                    cons.Save();
                }
            }
            else if (invoiceType == InvoiceType.CustomerInvoiceServiceType)
            {
                // Customer side: the same steps, using customer-limited prices.
                PriceQuery priceQuery = new PriceQuery();
                PriceCollection coll3 = new PriceCollection();

                // ContainsKey is checked first so the indexer is never used on a missing key. A
                // consignment unknown to the map, or one mapped to a different customer, is
                // rejected without touching any prices.
                if (!idConToCustomerIdClient.ContainsKey(row.IdConsignment) ||
                    idConToCustomerIdClient[row.IdConsignment] != customerAgentIdClient)
                {
                    row.Result = InvoiceManualAddResult.IncorrectCustomer;
                }
                else
                {
                    priceQuery = new PriceQuery();
                    // The Or wraps a single condition, so it only requires the
                    // ConsignmentServiceCustomer type.
                    priceQuery.Where(priceQuery.IdClient.Equal(result.IdClient),
                        priceQuery.CustomerAgentIdClient.Equal(customerAgentIdClient),
                        priceQuery.CustomerAgentLimit.Equal(CustomerAgentLimit.Customer.ToInt()),
                        priceQuery.Or(priceQuery.PriceType.Equal(PriceType.ConsignmentServiceCustomer.ToInt())),
                        priceQuery.PriceForeignID.Equal(row.IdConsignment),
                        priceQuery.PriceDataTable.Equal(PriceDataTable.Consignment.ToInt()),
                        priceQuery.PriceStatus.NotEqual(PriceStatus.Deleted.ToInt()));

                    priceQuery.OrderBy(priceQuery.PriceCreatedDate.Descending);
                    priceQuery.es.PageNumber = 1;
                    priceQuery.es.PageSize = 1;
                    coll3 = new PriceCollection();
                    coll3.Load(priceQuery);
                    if (coll3.Count > 0)
                    {
                        UpdateImportPriceChecks(result, row, dto, invoice, coll3);
                    }
                    else
                    {
                        // As on the supplier side, only a manual customer price already on this
                        // invoice counts here.
                        priceQuery = new PriceQuery();
                        priceQuery.Where(priceQuery.IdClient.Equal(result.IdClient),
                            priceQuery.CustomerAgentIdClient.Equal(customerAgentIdClient),
                            priceQuery.CustomerAgentLimit.Equal(CustomerAgentLimit.Customer.ToInt()),
                            priceQuery.PriceType.Equal(PriceType.ConsignmentManualCustomer.ToInt()),
                            priceQuery.PriceForeignID.Equal(row.IdConsignment),
                            priceQuery.PriceDataTable.Equal(PriceDataTable.Consignment.ToInt()),
                            priceQuery.IdInvoice.Equal(result.IdInvoice),
                            priceQuery.PriceStatus.NotEqual(PriceStatus.Deleted.ToInt()));

                        priceQuery.OrderBy(priceQuery.PriceCreatedDate.Descending);
                        priceQuery.es.PageNumber = 1;
                        priceQuery.es.PageSize = 1;
                        coll3 = new PriceCollection();
                        coll3.Load(priceQuery);
                        if (coll3.Count > 0)
                        {
                            UpdateImportPriceChecks(result, row, dto, invoice, coll3);
                        }
                        else
                        {
                            // Must precede the call, which copies row.Result onto the new price.
                            row.Result = InvoiceManualAddResult.ManualPriceAdded;
                            AddNewPriceManualFromImport(row, dto, customerAgentIdClient,
                                CustomerAgentLimit.Customer,
                                result, invoice);
                        }
                    }

                    // Records the other invoices that carry a manual customer price for this
                    // consignment.
                    priceQuery = new PriceQuery();
                    priceQuery.Where(priceQuery.IdClient.Equal(result.IdClient),
                        priceQuery.CustomerAgentIdClient.Equal(customerAgentIdClient),
                        priceQuery.CustomerAgentLimit.Equal(CustomerAgentLimit.Customer.ToInt()),
                        priceQuery.PriceType.Equal(PriceType.ConsignmentManualCustomer.ToInt()),
                        priceQuery.PriceForeignID.Equal(row.IdConsignment),
                        priceQuery.PriceDataTable.Equal(PriceDataTable.Consignment.ToInt()),
                        priceQuery.IdInvoice.NotEqual(result.IdInvoice),
                        priceQuery.PriceStatus.NotEqual(PriceStatus.Deleted.ToInt()));

                    priceQuery.Select(priceQuery.IdInvoice);
                    coll3 = new PriceCollection();
                    coll3.Load(priceQuery);
                    foreach (Price price in coll3)
                    {
                        row.ManualPriceExistsOn.Add(price.IdInvoice.GetValueOrDefault(0));
                    }
                }


                // Runs outside the customer check, so the customer total is recomputed even for
                // rows marked IncorrectCustomer.
                priceQuery = new PriceQuery();
                coll3 = new PriceCollection();
                priceQuery.Where(priceQuery.IdClient.Equal(result.IdClient),
                    priceQuery.CustomerAgentIdClient.Equal(customerAgentIdClient),
                    priceQuery.CustomerAgentLimit.Equal(CustomerAgentLimit.Customer.ToInt()),
                    priceQuery.PriceForeignID.Equal(row.IdConsignment),
                    priceQuery.PriceDataTable.Equal(PriceDataTable.Consignment.ToInt()),
                    priceQuery.PriceStatus.NotEqual(PriceStatus.Deleted.ToInt()));

                priceQuery.Select(priceQuery.PricePreImportPreTaxTotal.Sum().As("Total"));
                coll3.Load(priceQuery);

                Consignment cons = new Consignment();

                if (cons.LoadByPrimaryKey(row.IdConsignment) && coll3.Count > 0)
                {
                    cons.ConsignmentCustomerPreImportPreTaxTotal = (decimal)coll3[0].GetColumn("Total", decimal.Zero);
                    cons.Save();
                }
            }
        }

        /// <summary>
        /// Creates a manual price for the consignment with all totals zero and status
        /// PendingInvoice, lets UpdateImportedPriceValues apply the imported figures, then attaches
        /// the price to the current invoice.
        /// </summary>
        private static void AddNewPriceManualFromImport(InvoiceManualAddResultDto row, InvoiceManualAddInputDto dto,
            long customerAgentIdClient, CustomerAgentLimit customerAgentLimit, InvoiceManualAddResultSummaryDto result,
            Invoice invoice)
        {
            Price price = new Price();
            price.PriceForeignID = row.IdConsignment;
            price.PriceDataTable = DortaNix.Common.Enumerator.PriceDataTable.Consignment.ToInt();
            // Callers pass only Agent or Customer; any other value would leave PriceType unset.
            if (customerAgentLimit == CustomerAgentLimit.Agent)
            {
                price.PriceType = PriceType.ConsignmentManualAgent.ToInt();
            }
            else if (customerAgentLimit == CustomerAgentLimit.Customer)
            {
                price.PriceType = PriceType.ConsignmentManualCustomer.ToInt();
            }

            // Creation time is stored in UTC, matching the comment timestamps written elsewhere in
            // this class.
            price.PriceCreatedDate = DateTime.UtcNow;
            price.PriceCreatedByIdUser = dto.IdUser;
            price.PriceStatus = PriceStatus.PendingInvoice.ToInt();
            price.PriceLevyTotal = 0;
            price.PriceTaxTotal = 0;
            price.PriceBaseTotal = 0;
            price.PriceAdditionalServiceTotal = 0;
            price.PriceGrandTotal = 0;
            price.CustomerAgentIdClient = customerAgentIdClient;
            price.CustomerAgentLimit = customerAgentLimit.ToInt();
            price.IdClient = result.IdClient;
            // Copies the outcome the caller has already placed on the row, which is
            // ManualPriceAdded from MatchImportedInvoiceRow.
            price.PriceImportedResult = row.Result.ToInt();

            UpdateImportedPriceValues(price, row);

            // Attaching comes after the imported values have been applied, and uses the invoice's
            // own date.
            AddPriceToInvoice(price.IdPrice, result.IdInvoice, dto.IdUser, invoice.InvoiceDate);
        }

        /// <summary>
        /// Decides, for each price found, whether it stays where it is, is moved onto the current
        /// invoice, or is blocked because an approved invoice already holds it. The callers'
        /// queries use a page size of 1, so coll3 holds at most one price here.
        /// </summary>
        private static void UpdateImportPriceChecks(InvoiceManualAddResultSummaryDto result, InvoiceManualAddResultDto row,
            InvoiceManualAddInputDto dto, Invoice invoice, PriceCollection coll3)
        {
            foreach (Price price in coll3)
            {
                // A null invoice id counts as 0 and falls to the unattached branch at the end.
                if (price.IdInvoice.GetValueOrDefault(0) > 0)
                {
                    // The price sits on a different invoice. Whether it can move depends on that
                    // invoice's status.
                    if (price.IdInvoice.GetValueOrDefault(0) != result.IdInvoice)
                    {
                        InvoiceQuery invoiceQuery = new InvoiceQuery();
                        // Matches the other invoice only if it is ApprovedLocked or
                        // ApprovedPendingExport; a price on such an invoice stays where it is.
                        invoiceQuery.Where(invoiceQuery.IdInvoice.Equal(price.IdInvoice.GetValueOrDefault(0)),
                            invoiceQuery.Or(invoiceQuery.InvoiceStatus.Equal(InvoiceStatus.ApprovedLocked.ToInt()),
                                invoiceQuery.InvoiceStatus.Equal(InvoiceStatus.ApprovedPendingExport.ToInt())));

                        invoiceQuery.Select(invoiceQuery.InvoiceNumber);
                        // GetRecordCount runs a count, and the same query is loaded again below to
                        // read the invoice number.
                        if (invoiceQuery.GetRecordCount() > 0)
                        {
                            // Blocked. The price is not saved or changed, and only a system
                            // comment on the current invoice records where the consignment was
                            // billed.
                            row.Result = InvoiceManualAddResult.AlreadyInvoiced;
                            var qInvoice = string.Empty;
                            var collInvoice = new InvoiceCollection();
                            collInvoice.Load(invoiceQuery);
                            if (collInvoice.Count > 0)
                            {
                                qInvoice = ((Invoice) collInvoice[0]).InvoiceNumber;
                            }

                            string comment = string.Format("{0} already invoiced on {1}",
                                row.ConsignmentNumber, qInvoice);
                            InvoiceCommentHelper.AddComment(result.IdInvoice, InvoiceCommentType.System, comment,
                                dto.IdUser, DateTime.UtcNow);
                        }
                        else
                        {
                            // The old invoice is not approved, so the price is moved. The old
                            // invoice gets a comment first.
                            string comment = string.Format(
                                "{0} removed and added to invoice {1} via import",
                                row.ConsignmentNumber, invoice.InvoiceNumber);
                            InvoiceCommentHelper.AddComment(price.IdInvoice.GetValueOrDefault(0),
                                InvoiceCommentType.System,
                                comment, dto.IdUser, DateTime.UtcNow);

                            // If the old invoice cannot be loaded, its number is left as an empty
                            // string in the comment.
                            var qInvoice = string.Empty;
                            var oldInvoice = new Invoice();
                            if (oldInvoice.LoadByPrimaryKey(price.IdInvoice.GetValueOrDefault(0)))
                            {
                                qInvoice = oldInvoice.InvoiceNumber;
                            }

                            // This second comment goes on the current invoice and is also stored
                            // as the price's imported notes.
                            comment = string.Format(
                                "{0} removed from invoice {1} and added to this invoice via import",
                                row.ConsignmentNumber, qInvoice);
                            InvoiceCommentHelper.AddComment(result.IdInvoice, InvoiceCommentType.System, comment, dto.IdUser, DateTime.UtcNow);

                            row.Result = InvoiceManualAddResult.RemovedFromInvoice;

                            // The outcome and notes are saved before the values update and the
                            // invoice move.
                            price.PriceImportedResult = row.Result.ToInt();
                            price.PriceImportedNotes = comment;
                            price.Save();

                            UpdateImportedPriceValues(price, row);

                            // The detach is recorded under the system user, while the attach to
                            // the current invoice uses the importing user.
                            RemovePriceFromInvoice(price.IdPrice, Consts.SystemIdUser);

                            AddPriceToInvoice(price.IdPrice, result.IdInvoice, dto.IdUser, invoice.InvoiceDate);
                        }
                    }
                    else
                    {
                        // The price is already on this invoice: it is marked Ok and its values are
                        // refreshed. Its id is nonzero here, so it is not attached again.
                        row.Result = InvoiceManualAddResult.Ok;
                        price.PriceImportedResult = row.Result.ToInt();
                        price.Save();

                        if (price.IdInvoice.GetValueOrDefault(0) == result.IdInvoice ||
                            price.IdInvoice.GetValueOrDefault(0) == 0)
                        {
                            UpdateImportedPriceValues(price, row);
                        }

                        if (price.IdInvoice.GetValueOrDefault(0) == 0)
                        {
                            AddPriceToInvoice(price.IdPrice, result.IdInvoice, dto.IdUser, invoice.InvoiceDate);
                        }
                    }
                }
                else
                {
                    // Unattached price, for example a service price not yet invoiced: it is marked
                    // Ok, takes the imported values, and when its invoice id reads as 0 it is
                    // attached to the current invoice.
                    row.Result = InvoiceManualAddResult.Ok;
                    price.PriceImportedResult = row.Result.ToInt();
                    price.Save();

                    if (price.IdInvoice.GetValueOrDefault(0) == result.IdInvoice ||
                        price.IdInvoice.GetValueOrDefault(0) == 0)
                    {
                        UpdateImportedPriceValues(price, row);
                    }

                    if (price.IdInvoice.GetValueOrDefault(0) == 0)
                    {
                        AddPriceToInvoice(price.IdPrice, result.IdInvoice, dto.IdUser, invoice.InvoiceDate);
                    }
                }
            }
        }
    }
}
