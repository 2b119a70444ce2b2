using System;
using System.Data.SqlClient;
using System.Linq;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public partial class InvoiceHelper
    {
        /// <summary>
        /// Puts one price on an invoice and returns that invoice's id, or 0 when the price does not
        /// load. A positive idInvoice asks for that invoice, but only while it is Open or Closed;
        /// otherwise it falls back to the current active invoice or a new one.
        /// </summary>
        public static long AddPriceToInvoice(long idPrice, long idInvoice, long idUser, DateTime date, InvoiceType? forceInvoiceType)
        {
            Invoice oldInvoice = null;
            Invoice invoice = null;
            InvoiceDetailCollection oldInvoiceDetailColl = null;
            InvoiceDetailCollection invoiceDetailColl = null;
            InvoiceDetail invoiceDetail = null;

            Price price = new Price();
            if (!price.LoadByPrimaryKey(idPrice))
            {
                return 0;
            }
            // A customer-limited price with no customer takes the customer from its consignment
            // and is saved first, so the lock key and any new invoice use that customer.
            if ((price.CustomerAgentIdClient ?? 0) == 0 && price.CustomerAgentLimit == CustomerAgentLimit.Customer.ToInt())
            {
                if ((price.PriceForeignID) > 0 && price.PriceDataTable == PriceDataTable.Consignment.ToInt())
                {
                    Consignment c = new Consignment();
                    if (c.LoadByPrimaryKey(price.PriceForeignID ?? 0))
                    {
                        if ((c.ConsignCustomerIdClient ?? 0) > 0)
                        {
                            price.CustomerAgentIdClient = c.ConsignCustomerIdClient ?? 0;
                            price.Save();
                        }
                    }
                }
            }
            // The lock is keyed on client and customer, so two prices for the same pair cannot
            // both decide a new invoice is needed and each open one.
            using (new GlobalAccessLock(string.Format("{0}_{1}", price.IdClient, price.CustomerAgentIdClient ?? 0) + "_PriceInv", 4))
            {

                // With no target invoice asked for, a price that already has an invoice stays
                // where it is; only the consignment fields are refreshed.
                if ((price.IdInvoice ?? 0) > 0 && idInvoice == 0)
                {
                    //Price is already added to an existing invoice
                    if (price.PriceDataTable == PriceDataTable.Consignment.ToInt())
                    {
                        //need to recalculate volume and dimensions calced fields
                        UpdateConsignmentInvoiceFields(price.PriceForeignID ?? 0);
                    }
                    return price.IdInvoice ?? 0;
                }

                // A forced invoice type replaces the type worked out from the price, and it is
                // also the type used to find or open the invoice.
                InvoiceType invoiceType = GetPriceInvoiceType(price);
                if (forceInvoiceType.HasValue)
                {
                    invoiceType = forceInvoiceType.Value;
                }

                InvoiceDetailQuery oldInvoiceDetailQuery = new InvoiceDetailQuery();
                oldInvoiceDetailQuery.ReadWriteDb();
                oldInvoiceDetailQuery.Where(
                    oldInvoiceDetailQuery.IdPrice.Equal(idPrice),
                    oldInvoiceDetailQuery.InvoiceDetailStatus.Equal(InvoiceDetailStatus.Active.ToInt())
                    );
                // Newest detail first, so index 0 is the line kept and every older active line for
                // this price is marked deleted below.
                oldInvoiceDetailQuery.OrderBy(oldInvoiceDetailQuery.IdInvoiceDetail.Descending);
                InvoiceDetailCollection oldInvoiceDetailCollection = new InvoiceDetailCollection();
                oldInvoiceDetailCollection.Load(oldInvoiceDetailQuery);
                if (oldInvoiceDetailCollection.Count > 0)
                {
                    //if the price has more than 1 invoice detail assigned to it, mark the others deleted
                    for (int i = 1; i < oldInvoiceDetailCollection.Count; i++)
                    {
                        oldInvoiceDetailCollection[i].InvoiceDetailStatus = InvoiceDetailStatus.Deleted.ToInt();
                        oldInvoiceDetailCollection[i].Save();
                    }
                    //Invoice is already on the same invoice we are trying to add to
                    if (idInvoice > 0 && oldInvoiceDetailCollection[0].IdInvoice == idInvoice)
                    {
                        // The detail line is already on the requested invoice; only the price's
                        // own link is brought in line with it.
                        if ((price.IdInvoice ?? 0) != (oldInvoiceDetailCollection[0].IdInvoice ?? 0))
                        {
                            price.PriceInvoiceCheckRequired = false;
                            price.PriceStatus = PriceStatus.Invoiced.ToInt();
                            price.IdInvoice = oldInvoiceDetailCollection[0].IdInvoice ?? 0;
                            price.Save();
                        }

                        if (price.PriceDataTable == PriceDataTable.Consignment.ToInt())
                        {
                            //need to recalculate volume and dimensions calced fields
                            UpdateConsignmentInvoiceFields(price.PriceForeignID ?? 0);
                        }
                        return idInvoice;
                    }
                    //see if the invoice this price is already in is not Approved/Exported
                    Invoice oldInv = new Invoice();
                    if (oldInv.LoadByPrimaryKey(oldInvoiceDetailCollection[0].IdInvoice ?? 0))
                    {
                        // A price on an approved or pending-export invoice is never moved; the
                        // price is pointed at that invoice and its id is returned.
                        if (oldInv.InvoiceStatus == InvoiceStatus.ApprovedLocked.ToInt() || oldInv.InvoiceStatus == InvoiceStatus.ApprovedPendingExport.ToInt())
                        {
                            //already on an invoice that was approved
                            if ((price.IdInvoice ?? 0) != (oldInvoiceDetailCollection[0].IdInvoice ?? 0))
                            {
                                price.PriceInvoiceCheckRequired = false;
                                price.PriceStatus = PriceStatus.Invoiced.ToInt();
                                price.IdInvoice = oldInvoiceDetailCollection[0].IdInvoice ?? 0;
                                price.Save();
                            }

                            if (price.PriceDataTable == PriceDataTable.Consignment.ToInt())
                            {
                                //need to recalculate volume and dimensions calced fields
                                UpdateConsignmentInvoiceFields(price.PriceForeignID ?? 0);
                            }

                            return oldInvoiceDetailCollection[0].IdInvoice ?? 0;

                        }
                        else
                        {
                            // The old invoice is still editable, so the price takes its id. The
                            // checks further down then either keep it there or move it and delete
                            // the old line.
                            price.IdInvoice = oldInvoiceDetailCollection[0].IdInvoice ?? 0;
                        }

                    }

                }

                //forcing an invoice to go to an Invoice
                if (idInvoice > 0)
                {
                    InvoiceQuery iq = new InvoiceQuery();
                    iq.ReadWriteDb();
                    // The requested invoice only counts if it exists and is Open or Closed.
                    // Otherwise idInvoice becomes 0 and a current invoice is looked up as if none
                    // had been asked for.
                    iq.Where(iq.IdInvoice.Equal(idInvoice),
                        iq.Or(iq.InvoiceStatus.Equal(InvoiceStatus.Closed.ToInt()),
                                iq.InvoiceStatus.Equal(InvoiceStatus.Open.ToInt())));
                    if (iq.GetRecordCount() <= 0)
                    {
                        idInvoice = 0;
                    }
                }

                try
                {

                    //get an invoice for this Price to get put this price on

                    //first get a valid Idinvoice for this price to go to
                    if (idInvoice == 0)
                    {
                        idInvoice = GetCurrentActiveInvoice(price, date, invoiceType);
                    }


                    if (idInvoice > 0)
                    {
                        // Already on the chosen invoice: only the status is set, and no detail
                        // line or totals are touched.
                        if (price.IdInvoice == idInvoice)
                        {
                            //this is the invoice its already assigned to
                            price.PriceInvoiceCheckRequired = false;
                            price.PriceStatus = PriceStatus.Invoiced.ToInt();
                            price.Save();

                            return price.IdInvoice ?? 0;
                        }

                        // Moving to another invoice: this price's lines on the old invoice are
                        // marked deleted here, and the old invoice's totals are worked out again
                        // before saving.
                        if ((price.IdInvoice ?? 0) > 0 && price.IdInvoice != idInvoice)
                        {
                            //its moving this price to a new invoice.
                            oldInvoice = new Invoice();
                            oldInvoice.LoadByPrimaryKey(price.IdInvoice ?? 0);

                            //for the old invoice we need to remove the details related to it
                            oldInvoiceDetailColl = LoadInvoiceDetail(price.IdInvoice ?? 0); //all the invoice      details for the invoice we're taking this price off

                            foreach (InvoiceDetail id in oldInvoiceDetailColl)
                            {
                                if (id.IdPrice == idPrice)
                                {
                                    id.InvoiceDetailStatus = InvoiceDetailStatus.Deleted.ToInt();
                                }
                            }
                        }

                        invoice = new Invoice();
                        invoice.LoadByPrimaryKey(idInvoice);
                        invoiceDetailColl = LoadInvoiceDetail(idInvoice);
                    }
                    else if ((price.IdInvoice ?? 0) > 0 && idInvoice >= 0)
                    {
                        price.PriceInvoiceCheckRequired = false;
                        price.PriceStatus = PriceStatus.Invoiced.ToInt();
                        price.Save();

                        return price.IdInvoice ?? 0;
                    }

                    CustomerAgentLimit agentLimit = price.CustomerAgentLimit.ToEnum<CustomerAgentLimit>();

                    //this is for the Invoice we will be adding this price to
                    //if this is a different invoice then it will be added to this Invoice
                    //if it is the same, it will act as though it is a new invoice
                    if (invoice == null)
                    {
                        //need to get some details from what type of Price we are looking at
                        //need to get the invoice types for this particular client if it is to be overridden by the client (OM-434)

                        InvoiceGroupRuleDto invRuleDto = GetInvoiceGroupRule(price);

                        invoice = new Invoice();
                        invoiceDetailColl = new InvoiceDetailCollection();

                        var idrr = GetInvoiceDate(invRuleDto, price.IdClient ?? 0, date);
                        // For a date a week or more ahead, the invoice date worked out for
                        // tomorrow is also tried, and the earlier of the two is used. This stops a
                        // far-future price from opening an invoice dated far ahead.
                        if (date >= DateTime.Today.AddDays(7))
                        {
                            //need to check if the invoice rule is on a date or a future date should be used
                            //needs to be the one with the lower date
                            var count = GetInvoiceDate(invRuleDto, price.IdClient ?? 0, DateTime.Today.AddDays(1));
                            if (idrr.InvoiceDate > count.InvoiceDate)
                            {
                                idrr = count;
                            }
                        }

                        invoice.InvoiceDate = idrr.InvoiceDate; //set the invoice date off the price's created date. this should be updated if the created date changes

                        invoice.InvoiceDueDateType = idrr.InvoiceDueType.ToInt();
                        invoice.InvoiceDueDate = idrr.InvoiceDueDate;
                        invoice.InvoiceCreatedDate = DateTime.UtcNow;
                        invoice.InvoiceCreatedExportCheck = true;
                        invoice.InvoiceCreatedByIdUser = idUser;
                        invoice.CustomerAgentIdClient = price.CustomerAgentIdClient ?? 0;
                        invoice.CustomerAgentLimit = agentLimit.ToInt();
                        invoice.IdClient = price.IdClient ?? 0;
                        if (invRuleDto.IdInvoiceGroupRule > 0)
                        {
                            invoice.IdInvoiceGroupRule = invRuleDto.IdInvoiceGroupRule;
                            invoice.InvoiceGroupStr = invRuleDto.InvoiceProcessGroupByValue;
                        }
                        // Totals start at zero and are filled in by UpdateInvoiceTotals from the
                        // detail lines.
                        invoice.InvoiceLevyTotal = 0;
                        invoice.InvoiceTaxTotal = 0;
                        invoice.InvoiceBaseTotal = 0;
                        invoice.InvoiceGrandTotal = 0;
                        invoice.InvoiceAdditionalServiceTotal = 0;
                        invoice.InvoiceType = invoiceType.ToInt();
                        invoice.InvoiceStatus = InvoiceStatus.Open.ToInt();
                        invoice.InvoiceNumber = new ClientHelper().NextInvoiceNumber(price.IdClient ?? 0, agentLimit);
                        invoice.InvoiceDateSetRuleSetType = invRuleDto.InvoiceGroupRuleDateCreatedTypeValSetFrom.ToInt();
                        invoice.InvoiceCloseRuleSetType = invRuleDto.InvoiceGroupRuleDateCloseTypeVal.ToInt();
                        invoice.InvoiceRuleDateCloseType = invRuleDto.InvoiceGroupRuleDateCloseTypeValSetFrom.ToInt();
                    }

                    // invoiceDetail is always null here, so each call adds a new detail line.
                    // Earlier lines for the price were already deleted above.
                    if (invoiceDetail == null)
                    {
                        invoiceDetail = invoiceDetailColl.AddNew();
                        invoiceDetail.InvoiceDetailCreatedDateTime = DateTime.UtcNow;
                        if (idUser > 0 && idUser != Consts.SystemIdUser)
                        {
                            invoiceDetail.InvoiceDetailCreatedIdUser = idUser;
                        }
                    }
                    invoiceDetail.IdPrice = idPrice;
                    invoiceDetail.InvoiceDetailStatus = InvoiceDetailStatus.Active.ToInt();

                    // Totals are worked out before the save so that the new line and the deleted
                    // lines are counted. The old invoice is recalculated too, so both invoices
                    // show the move.
                    UpdateInvoiceTotals(invoiceDetailColl, invoice);
                    //Update the totals
                    if (oldInvoice != null)
                    {
                        UpdateInvoiceTotals(oldInvoiceDetailColl, oldInvoice);
                    }

                    // Invoices are saved first so that a new invoice has its IdInvoice before the
                    // detail line and the price are pointed at it. All of it commits together or
                    // not at all.
                    using (EntitySpaces.Interfaces.esTransactionScope transaction = new EntitySpaces.Interfaces.esTransactionScope())
                    {
                        //save all the changes made above
                        if (oldInvoice != null) oldInvoice.Save();
                        if (invoice != null) invoice.Save();

                        if (invoice != null)
                        {
                            idInvoice = invoice.IdInvoice;
                            if (invoiceDetail != null)
                            {
                                invoiceDetail.IdInvoice = idInvoice;
                            }
                            if (price != null)
                            {
                                price.PriceInvoiceCheckRequired = false;
                                price.IdInvoice = idInvoice;
                                price.PriceStatus = PriceStatus.Invoiced.ToInt();
                                price.Save();
                            }


                            // Only service-type invoices put a system comment on the consignment,
                            // naming the invoice number.
                            if (invoiceType == InvoiceType.CustomerInvoiceServiceType || invoiceType == InvoiceType.SupplierInvoiceServiceType)
                            {
                                //Not customer or supplier, so must be a service charge
                                if (price.PriceDataTable == PriceDataTable.Consignment.ToInt() && price.PriceForeignID > 0)
                                {
                                    //need consignment number
                                    ConsignmentCommentHelper.AddComment(price.PriceForeignID ?? 0, price.IdClient ?? 0, ConsignmentCommentType.System, string.Format("Price added to invoice {0}", invoice.InvoiceNumber), idUser, DateTime.UtcNow, 0);
                                }
                            }
                        }


                        // Detail collections are saved last, after invoiceDetail.IdInvoice has
                        // been set from the saved invoice.
                        if (invoiceDetailColl != null) invoiceDetailColl.Save();
                        if (oldInvoiceDetailColl != null) oldInvoiceDetailColl.Save();

                        transaction.Complete();
                    }

                }
                finally
                {
                    // Runs on every path out of the try, including the early returns and
                    // exceptions, so the consignment's invoice-derived volume and dimension fields
                    // are always recalculated.
                    if (price.PriceDataTable == PriceDataTable.Consignment.ToInt())
                    {
                        //need to recalculate volume and dimensions calced fields
                        UpdateConsignmentInvoiceFields(price.PriceForeignID ?? 0);
                    }
                }
            }
            return idInvoice;
        }
    }
}
