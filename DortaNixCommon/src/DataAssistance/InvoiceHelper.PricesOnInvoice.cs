/*
 * These InvoiceHelper methods keep prices, invoices and consignments in step. Imported price rows
 * get their base, levy and tax split either from a requested base or by backing the parts out of a
 * requested grand total, and the result is stored on the price. Removing a price clears its
 * invoice links and soft-deletes its active invoice detail rows. Invoice totals are then
 * recalculated and the consignment's invoice number fields are rebuilt from the invoiced prices
 * still linked to it. Smaller helpers return a cached group rule title, list the price and
 * consignment ids on an invoice, and pick the invoice type for a price.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Mail;
using BusinessObjects;
using EntitySpaces.Interfaces;
using iTextSharp.text;
using iTextSharp.text.pdf;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public partial class InvoiceHelper
    {
        /// <summary>
        /// Writes the imported totals onto the price and saves it. Requested levy or tax totals
        /// above zero are kept as given; the others are derived in one of two ways or left at zero.
        /// </summary>
        private static void UpdateImportedPriceValues(Price price, InvoiceManualAddResultDto row)
        {
            var baseTotal = row.RequestedBaseTotal;
            var additionalCharges = row.RequestedAdditionalCharges;
            var levyTotal = 0.0m;
            var taxTotal = 0.0m;
            var consignment = new Consignment();
            consignment.LoadByPrimaryKey(row.IdConsignment);
            // When a base or additional charges were requested, levy and tax are priced directly
            // on that base. The additional charges go in under the "ManualPriceChange" key, and
            // the agent client id is passed only when the price's customer/agent limit is Agent.
            if (baseTotal > 0 || additionalCharges > 0)
            {
                var manualPriceChange = new Dictionary<string, decimal>();
                manualPriceChange.Add("ManualPriceChange", additionalCharges);
                var levyTax = PriceHelper.LookForLevyAndTaxes(consignment, price,
                    price.CustomerAgentLimit == CustomerAgentLimit.Agent.ToInt()
                        ? price.CustomerAgentIdClient ?? 0
                        : 0, price.PriceType.ToEnum<PriceType>(), baseTotal, manualPriceChange);
                // Each entry's value is summed, so levyTotal and taxTotal hold currency amounts
                // for the requested base.
                foreach (var levy in levyTax.RateLevyList)
                {
                    levyTotal += levy.Value;
                }

                foreach (var tax in levyTax.TaxList)
                {
                    taxTotal += tax.Value;
                }
            }
            else if (row.RequestedGrandTotal > decimal.Zero)
            {
                // Only a grand total is known here, so levy and tax are priced on a base of 100 to
                // turn the returned amounts into rates. Additional charges are zero or below on
                // this path, because any positive value takes the first branch.
                var levyTax = PriceHelper.LookForLevyAndTaxes(consignment, price,
                    price.CustomerAgentLimit == CustomerAgentLimit.Agent.ToInt()
                        ? price.CustomerAgentIdClient ?? 0
                        : 0, price.PriceType.ToEnum<PriceType>(),
                    100.0m, new Dictionary<string, decimal>());
                foreach (var levy in levyTax.RateLevyList)
                {
                    levyTotal += levy.Value;
                }

                foreach (var tax in levyTax.TaxList)
                {
                    taxTotal += tax.Value;
                }
                var levyAmount = decimal.Zero;
                var taxAmount = decimal.Zero;
                if (levyTotal > 0)
                {
                    // A levy of 10 on a base of 100 gives a levy rate of 0.10.
                    levyAmount = levyTotal / 100;
                }
                if (taxTotal > 0)
                {
                    // Dividing by 100 × (1 + levy rate) turns the tax amount into a rate charged
                    // on base plus levy. For example, tax of 16.5 with a levy rate of 0.10 gives
                    // 16.5 / 110 = 0.15.
                    taxAmount = taxTotal / (100 * (1 + levyAmount));
                }

                // Tax is removed first because it sits on top of base plus levy. For example, with
                // a grand total of 126.5 and a rate of 0.15, taxTotal = 126.5 − 126.5 / 1.15 =
                // 16.5.
                if (taxAmount > decimal.Zero)
                {
                    // calculate from the price itself
                    taxTotal = row.RequestedGrandTotal -
                               (row.RequestedGrandTotal / (1 + taxAmount));
                }
                // The levy is then backed out of the pre-tax remainder. Continuing the example,
                // (126.5 − 16.5) − 110 / 1.1 gives a levy of 10.
                if (levyAmount > decimal.Zero)
                {
                    // calculate from the price itself
                    levyTotal = row.RequestedGrandTotal - taxTotal - ((row.RequestedGrandTotal - taxTotal) / (1 + levyAmount));
                }

                // Levy and tax totals supplied in the row take precedence over the derived ones.
                // In the example the base comes out as 126.5 − 10 − 16.5 − 0 = 100.
                row.RequestedBaseTotal = row.RequestedGrandTotal
                                         - (row.RequestedLevyTotal <= 0 ? levyTotal : row.RequestedLevyTotal)
                                         - (row.RequestedTaxTotal <= 0 ? taxTotal : row.RequestedTaxTotal)
                                         - row.RequestedAdditionalCharges;
            }

            // When neither branch ran, levyTotal and taxTotal are still zero, so unrequested levy
            // and tax are stored as zero.
            if (row.RequestedLevyTotal <= decimal.Zero)
            {
                row.RequestedLevyTotal = levyTotal;
            }

            if (row.RequestedTaxTotal <= decimal.Zero)
            {
                row.RequestedTaxTotal = taxTotal;
            }

            price.PriceBaseTotalImported = row.RequestedBaseTotal;
            price.PriceAdditionalServiceTotalImported = row.RequestedAdditionalCharges;
            price.PriceImportAdditionalServiceNote = row.RequestAdditionalChargeNotes;
            price.PriceLevyTotalImported = row.RequestedLevyTotal;
            price.PriceTaxTotalImported = row.RequestedTaxTotal;
            price.PriceGrandTotalImported = row.RequestedGrandTotal;
            // This is set only while null or zero, so the grand total minus tax from before the
            // first import is kept across repeated imports.
            if (price.PricePreImportPreTaxTotal.GetValueOrDefault(decimal.Zero) == decimal.Zero)
            {
                price.PricePreImportPreTaxTotal = price.PriceGrandTotal - price.PriceTaxTotal;
            }

            price.Save();
        }

        /// <summary>
        /// Ids of zero or less return an empty title without touching the cache.
        /// </summary>
        public static string GetInvoiceGroupRuleTitle(long idInvoiceGroupRule)
        {
            if (idInvoiceGroupRule <= 0)
            {
                return string.Empty;
            }

            var cacheKey = $"{idInvoiceGroupRule}";
            var cacheItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetInvoiceGroupRuleTitle, cacheKey);
            // A cached empty string also counts as a hit, so a missing rule is not looked up again
            // while the entry lives.
            if (cacheItem != null && cacheItem is string s)
            {
                return s;
            }

            var invoiceGroupRule = new InvoiceGroupRule();
            var returnValue = string.Empty;
            if (invoiceGroupRule.LoadByPrimaryKey(idInvoiceGroupRule))
            {
                returnValue = invoiceGroupRule.InvoiceGroupRuleTitle;
            }

            // The title is cached even when the rule was not found, with 3600 passed as the
            // lifetime and the id as the key.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetInvoiceGroupRuleTitle, returnValue, 3600, cacheKey);
            return returnValue;
        }

        /// <summary>
        /// Collects the prices referenced by the invoice's active detail rows, skipping deleted
        /// prices and keeping only consignment prices.
        /// </summary>
        public static GetIdsInInvoiceResultDto GetIdsInInvoice(long idInvoice)
        {
            var returnValue = new GetIdsInInvoiceResultDto();
            var priceCollection = new PriceCollection();
            PriceQuery priceQuery = new PriceQuery("q1");
            InvoiceDetailQuery invoiceDetailQuery = new InvoiceDetailQuery("q2");
            // This subquery supplies the price ids for the In() filter below.
            invoiceDetailQuery.Select(invoiceDetailQuery.IdPrice);
            invoiceDetailQuery.Where(invoiceDetailQuery.IdInvoice == idInvoice,
                invoiceDetailQuery.InvoiceDetailStatus == InvoiceDetailStatus.Active.ToInt());

            priceQuery.Where(
                priceQuery.IdPrice.In(invoiceDetailQuery),
                priceQuery.PriceStatus != PriceStatus.Deleted.ToInt(),
                priceQuery.PriceDataTable == PriceDataTable.Consignment.ToInt());
            priceCollection.Load(priceQuery);

            foreach (var price in priceCollection)
            {
                if (price.PriceForeignID.HasValue && price.PriceDataTable == PriceDataTable.Consignment.ToInt())
                {
                    // A consignment id is added once per price, so several prices on one
                    // consignment add it several times.
                    returnValue.IdConsignmentList.Add(price.PriceForeignID.Value);
                }

                returnValue.IdPriceList.Add(price.IdPrice);
            }

            return returnValue;
        }

        /// <summary>
        /// Loads the price by id and hands it to the overload below.
        /// </summary>
        public static bool RemovePriceFromInvoice(long idPrice, long idUser)
        {
            var price = new Price();
            price.LoadByPrimaryKey(idPrice);
            return RemovePriceFromInvoice(price, idUser);
        }

        /// <summary>
        /// Returns false without changing anything when the price itself is invoice-locked. It also
        /// returns false, without saving the price, when any active detail row belongs to an
        /// invoice that is approved-locked or approved-pending-export.
        /// </summary>
        public static bool RemovePriceFromInvoice(Price price, long idUser)
        {
            if (price.PriceStatus == PriceStatus.InvoiceLocked.ToInt())
            {
                return false;
            }

            // These field changes stay in memory until the price is saved in the final
            // transaction.
            price.IdInvoice = null;
            if (price.PriceStatus != PriceStatus.Deleted.ToInt())
            {
                price.PriceStatus = PriceStatus.PendingInvoice.ToInt();
            }

            price.IdInvoiceGroupRule = null;
            price.InvoiceGroupStr = string.Empty;
            var invoiceDetailQuery = new InvoiceDetailQuery();
            invoiceDetailQuery.ReadWriteDb();
            invoiceDetailQuery.Where(invoiceDetailQuery.IdPrice == price.IdPrice,
                invoiceDetailQuery.InvoiceDetailStatus == InvoiceDetailStatus.Active.ToInt());
            var invoiceDetailCollection = new InvoiceDetailCollection();
            invoiceDetailCollection.Load(invoiceDetailQuery);
            var canUpdateInvoice = true;
            var invoices = new List<long>();
            // Detail rows on other invoices are processed even after an approved invoice has been
            // found, and each one is saved as deleted within its own transaction.
            foreach (var invoiceDetail in invoiceDetailCollection)
            {
                var invoice = new Invoice();
                invoice.LoadByPrimaryKey(invoiceDetail.IdInvoice ?? 0);
                if (invoice.InvoiceStatus == InvoiceStatus.ApprovedLocked.ToInt() ||
                    invoice.InvoiceStatus == InvoiceStatus.ApprovedPendingExport.ToInt())
                {
                    canUpdateInvoice = false;
                }
                else
                {
                    invoiceDetail.InvoiceDetailStatus = InvoiceDetailStatus.Deleted.ToInt();
                    if (!invoices.Contains(invoiceDetail.IdInvoice ?? 0))
                    {
                        invoices.Add(invoiceDetail.IdInvoice ?? 0);
                    }

                    using (esTransactionScope oScope = new esTransactionScope())
                    {
                        var price1 = new Price();
                        // A freshly loaded copy of the price is unlinked only while it still
                        // points at this detail row's invoice. This keeps the detail row and the
                        // price consistent inside one transaction.
                        if (price1.LoadByPrimaryKey(invoiceDetail.IdPrice ?? 0) &&
                            (price1.IdInvoice ?? 0) == (invoiceDetail.IdInvoice ?? 0))
                        {
                            price1.IdInvoice = null;
                            price1.Save();
                        }

                        invoiceDetail.Save();
                        oScope.Complete();
                    }
                }
            }

            // The price is left unsaved here, but detail rows already deleted in the loop stay
            // deleted.
            if (!canUpdateInvoice)
            {
                return canUpdateInvoice;
            }

            // Each affected invoice has its totals recalculated from its reloaded detail rows, and
            // the invoices and the price are saved together in one transaction.
            using (esTransactionScope scope = new esTransactionScope())
            {
                foreach (var idInvoice in invoices)
                {
                    var invoiceDetailCollection1 = LoadInvoiceDetail(idInvoice);
                    var invoice = new Invoice();
                    invoice.LoadByPrimaryKey(idInvoice);
                    UpdateInvoiceTotals(invoiceDetailCollection1, invoice);
                    invoice.Save();
                    invoiceDetailCollection1.Save();
                }

                price.Save();
                scope.Complete();
            }

            // This runs after the transaction, so the rebuild no longer finds this price on an
            // invoice.
            if (price.PriceDataTable == PriceDataTable.Consignment.ToInt())
            {
                UpdateConsignmentInvoiceFields(price.PriceForeignID ?? 0);
            }

            return true;
        }

        /// <summary>
        /// Customer-side price types go to the prepaid invoice type when the client, or its
        /// customer agent, is a prepaid customer. Pickup, delivery and manual agent types map to
        /// the supplier invoice type, and every other type falls back to the customer invoice type.
        /// </summary>
        public static InvoiceType GetPriceInvoiceType(Price price)
        {
            var priceType = price.PriceType.ToEnum<PriceType>();
            if (priceType == PriceType.ConsignmentManualCustomer ||
                priceType == PriceType.ConsignmentServiceCustomer)
            {
                if (CustomerCreditBalanceHelper.IsPrePaidCustomer(price.IdClient ?? 0,
                    price.CustomerAgentIdClient ?? 0))
                {
                    return InvoiceType.CustomerPrepaidTransactions;
                }
            }

            switch (priceType)
            {
                case PriceType.ConsignmentServiceCustomer:
                case PriceType.ConsignmentManualCustomer:
                    return InvoiceType.CustomerInvoiceServiceType;
                case PriceType.ConsignmentServicePickup:
                case PriceType.ConsignmentServiceDelivery:
                case PriceType.ConsignmentServicePickupDelivery:
                case PriceType.ConsignmentManualAgent:
                    return InvoiceType.SupplierInvoiceServiceType;
                default:
                    return InvoiceType.CustomerInvoiceServiceType;
            }
        }


        /// <summary>
        /// Rebuilds the consignment's five invoice-number fields from its consignment prices that
        /// are not deleted or rejected and sit on an invoice. Ids of zero or less, and consignments
        /// that fail to load, are left alone.
        /// </summary>
        public static void UpdateConsignmentInvoiceFields(long idConsignment)
        {
            if (idConsignment <= 0)
            {
                return;
            }

            var priceQuery = new PriceQuery("q");
            var invoiceQuery = new InvoiceQuery("q2");
            priceQuery.Where(priceQuery.PriceForeignID == idConsignment,
                priceQuery.PriceDataTable == PriceDataTable.Consignment.ToInt(),
                priceQuery.PriceStatus != PriceStatus.Deleted.ToInt(),
                priceQuery.PriceStatus != PriceStatus.Rejected.ToInt(),
                priceQuery.IdInvoice.IsNotNull());
            // The left join brings in each price's invoice number, and the select limits every
            // loaded price to its type and that number.
            priceQuery.LeftJoin(invoiceQuery).On(priceQuery.IdInvoice == invoiceQuery.IdInvoice);

            priceQuery.Select(priceQuery.PriceType, invoiceQuery.InvoiceNumber);
            var priceCollection = new PriceCollection();
            priceCollection.Load(priceQuery);
            var consignment = new Consignment();
            if (!consignment.LoadByPrimaryKey(idConsignment))
            {
                return;
            }

            // All fields are cleared first so that numbers of invoices no longer linked drop out.
            // Every later comparison is therefore against the cleared value.
            consignment.ConsignmentCustomerAutoPriceInvoice = string.Empty;
            consignment.ConsignmentPickupAutoPriceInvoice = string.Empty;
            consignment.ConsignmentDeliveryAutoPriceInvoice = string.Empty;
            consignment.ConsignmentCustomerManualPriceInvoice = string.Empty;
            consignment.ConsignmentSupplierManualPriceInvoice = string.Empty;
            // With no invoiced price left, the cleared fields are saved as they stand.
            var hasChanges = priceCollection.Count == 0;
            foreach (var price in priceCollection)
            {
                // The joined invoice number is read by column name, because it is not a Price
                // field.
                var invoiceNumber = (string)price.GetColumn("InvoiceNumber", "");
                switch (price.PriceType.ToEnum<PriceType>())
                {
                    // Each automatic field holds a single number, so when several prices of one
                    // type match, the last one loaded wins.
                    case PriceType.ConsignmentServiceCustomer:
                        if (consignment.ConsignmentCustomerAutoPriceInvoice != invoiceNumber)
                        {
                            hasChanges = true;
                            consignment.ConsignmentCustomerAutoPriceInvoice = invoiceNumber;
                        }

                        break;
                    case PriceType.ConsignmentServiceDelivery:
                    case PriceType.ConsignmentServicePickupDelivery:

                        if (consignment.ConsignmentDeliveryAutoPriceInvoice != invoiceNumber)
                        {
                            hasChanges = true;
                            consignment.ConsignmentDeliveryAutoPriceInvoice = invoiceNumber;
                        }

                        break;
                    case PriceType.ConsignmentServicePickup:
                        if (consignment.ConsignmentPickupAutoPriceInvoice != invoiceNumber)
                        {
                            hasChanges = true;
                            consignment.ConsignmentPickupAutoPriceInvoice = invoiceNumber;
                        }

                        break;
                    case PriceType.ConsignmentManualCustomer:
                        // Manual fields collect numbers as a comma-separated list. A number is
                        // appended only when the field's text does not already contain it, and an
                        // empty number is never appended because every string contains "".
                        if (!consignment.ConsignmentCustomerManualPriceInvoice.Contains(invoiceNumber))
                        {
                            hasChanges = true;
                            consignment.ConsignmentCustomerManualPriceInvoice =
                                consignment.ConsignmentCustomerManualPriceInvoice +
                                (consignment.ConsignmentCustomerManualPriceInvoice == string.Empty ? "" : ",") +
                                invoiceNumber;
                        }

                        break;
                    case PriceType.ConsignmentManualAgent:
                        if (!consignment.ConsignmentSupplierManualPriceInvoice.Contains(invoiceNumber))
                        {
                            hasChanges = true;
                            consignment.ConsignmentSupplierManualPriceInvoice =
                                consignment.ConsignmentSupplierManualPriceInvoice +
                                (consignment.ConsignmentSupplierManualPriceInvoice == string.Empty ? "" : ",") +
                                invoiceNumber;
                        }

                        break;
                }
            }

            // The consignment is saved when some price set a field to a new value or none is left.
            if (hasChanges)
            {
                consignment.Save();
            }
        }

        /// <summary>
        /// Delegates to the five-argument overload with null as the last argument.
        /// </summary>
        public static long AddPriceToInvoice(long idPrice, long idInvoice, long idUser, DateTime date)
        {
            return AddPriceToInvoice(idPrice, idInvoice, idUser, date, null);
        }
    }
}
