/*
 * Reconciles one invoice with the charges linked to it through active invoice detail rows. Charges
 * are loaded with their detail rows prefetched. Each charge with a foreign link has
 * duplicate-titled additional-service, levy and tax rows deleted, its totals recomputed, and its
 * invoice and client links checked. Charges that point at the invoice but are not reached that way
 * are released to pending. The consignments behind consignment charges are then examined, and any
 * change triggers a reload before invoice totals, row counts and contact email are rebuilt, saved
 * in one transaction and optionally levy-checked.
 */
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DortaNix.Common;
using DortaNix.Common.Enumerator;
using ItemQuery = EntitySpaces.DynamicQuery.esQueryItem;
using ItemQueryItem = EntitySpaces.DynamicQuery.esQueryItem;

namespace DortaNix.Common.DataAssistance
{
    public partial class InvoiceHelper
    {

        /// <summary>
        /// Rechecks one invoice: drops duplicate charge details, recomputes each charge's totals,
        /// moves or drops charges, then rebuilds invoice totals and removes stale lines. Any
        /// exception is logged and passed on to the caller; saves made before the transaction
        /// below are not rolled back.
        /// </summary>
        public static void PerformFullInvoicePriceCheck(long idInvoice, bool performInvoiceLevelLevyCheck, long idUser)
        {
            try
            {
                // Invoice detail rows marked deleted during the totals pass are collected here so
                // their saves run inside the transaction at the end rather than immediately.
                List<InvoiceDetail> listOfDetailsForInvoice = new List<InvoiceDetail>();

                PriceCollection pr = new PriceCollection();
                ConsignmentCollection con = new ConsignmentCollection();

                // The invoice's client and its customer/agent limit are compared against each
                // charge and consignment below.
                Invoice inv = new Invoice();
                inv.LoadByPrimaryKey(idInvoice);


                // Subquery yielding the price ids that have an active detail row on this invoice;
                // it is embedded in the loads below, so each load sees the detail rows as they
                // stand at that moment.
                var qid = new InvoiceDetailQuery("q1");
                qid.ReadWriteDb();
                qid.Select(qid.IdPrice);
                qid.Where(qid.IdInvoice == idInvoice, qid.InvoiceDetailStatus == Common.Enumerator.InvoiceDetailStatus.Active.ToInt());
               

                // Main charge set: prices reached through active detail rows, excluding deleted
                // and rejected ones. The same query object is reused for the reload near the end.
                var qp = new PriceQuery("q2");
                qp.ReadWriteDb();
                qp.Where(qp.IdPrice.In(qid), qp.PriceStatus != Common.Enumerator.PriceStatus.Deleted.ToInt(), qp.PriceStatus != Common.Enumerator.PriceStatus.Rejected.ToInt());

                // Prefetches each price's detail rows. The joined price query repeats the same
                // filter so the fetched details belong to exactly the prices qp loads, letting
                // PriceDetailCollectionByIdPrice be served from this fetch.
                var qpd = qp.Prefetch<PriceDetailQuery>(Price.Prefetch_PriceDetailCollectionByIdPrice);
                qpd.ReadWriteDb();
                var qp2 = qpd.GetQuery<PriceQuery>();
                qp2.ReadWriteDb();
                qpd.Where(qp2.IdPrice.In(qid), qp2.PriceStatus != Common.Enumerator.PriceStatus.Deleted.ToInt(), qp2.PriceStatus != Common.Enumerator.PriceStatus.Rejected.ToInt());



                // Ids of every charge handled in the main loop; charges on the invoice that are
                // missing from this list are released in the second pass.
                List<long> idPriceForeign = new List<long>();


                pr.Load(qp);

                // Consignment ids from consignment-type charges, each paired in the dictionary
                // with its charges so later consignment rules can act on them.
                List<long> priceOffConsignments = new List<long>();
                Dictionary<long, List<Price>> consignmentUnlinkedPriceDic = new Dictionary<long, List<Price>>();


                // Set whenever helpers or deletions change charges or consignments behind the
                // loaded objects, forcing a reload before totals are rebuilt.
                bool performCheck = false;

                foreach (Price pp in pr)
                {
                    // Only charges with a positive foreign id are processed. A charge with a null
                    // or zero foreign id is never added to idPriceForeign, so if it also points at
                    // this invoice, the second pass detaches it.
                    if ((pp.PriceForeignID ?? 0) > 0)
                    {
                        if (!idPriceForeign.Contains(pp.IdPrice))
                        {
                            idPriceForeign.Add(pp.IdPrice);
                        }

                        // The first sum skips base rows; it only feeds the over-total tests below
                        // that decide whether a duplicate sweep is needed.
                        decimal priceParentBaseTotal = 0;
                        decimal priceParentAdditionalServiceTotal = 0;
                        decimal taxValue = 0;
                        decimal levyValue = 0;

                        foreach (PriceDetail pd in pp.PriceDetailCollectionByIdPrice)
                        {
                            if (pd.PriceDetailStatus != Common.Enumerator.PriceDetailStatus.Deleted.ToInt())
                            {
                                if (pd.PriceDetailType == Common.Enumerator.PriceDetailType.AdditionalService.ToInt())
                                {
                                    priceParentAdditionalServiceTotal = priceParentAdditionalServiceTotal + pd.PriceDetailValue;

                                }
                                else if (pd.PriceDetailType == Common.Enumerator.PriceDetailType.Tax.ToInt())
                                {
                                    taxValue = taxValue + pd.PriceDetailValue;
                                }
                                else if (pd.PriceDetailType == Common.Enumerator.PriceDetailType.Levy.ToInt())
                                {
                                    levyValue = levyValue + pd.PriceDetailValue;
                                }
                            }
                        }

                        // A sweep runs only when the live rows of a type add up to more than the
                        // stored total. For example, a stored levy total of 10 with two live levy
                        // rows titled alike at 10 each sums to 20. The second row is deleted and
                        // the recompute gives 10.
                        if (priceParentAdditionalServiceTotal > pp.PriceAdditionalServiceTotal)
                        {
                            List<string> additionalKeys = new List<string>();
                            foreach (PriceDetail pd in pp.PriceDetailCollectionByIdPrice)
                            {
                                // This pass skips already deleted details, so only live rows
                                // reserve a title.
                                if (pd.PriceDetailType == Common.Enumerator.PriceDetailType.AdditionalService.ToInt() && pd.PriceDetailStatus != Common.Enumerator.PriceDetailStatus.Deleted.ToInt())
                                {
                                    if (!additionalKeys.Contains(pd.PriceDetailTitle))
                                    {
                                        additionalKeys.Add(pd.PriceDetailTitle);
                                    }
                                    else
                                    {
                                        pd.PriceDetailStatus = Common.Enumerator.PriceDetailStatus.Deleted.ToInt();
                                        pd.Save();
                                    }


                                }
                            }
                        }

                        if (levyValue > pp.PriceLevyTotal)
                        {
                            List<string> additionalKeys = new List<string>();
                            foreach (PriceDetail pd in pp.PriceDetailCollectionByIdPrice)
                            {
                                if (pd.PriceDetailType == Common.Enumerator.PriceDetailType.Levy.ToInt() && pd.PriceDetailStatus != Common.Enumerator.PriceDetailStatus.Deleted.ToInt())
                                {
                                    if (!additionalKeys.Contains(pd.PriceDetailTitle))
                                    {
                                        additionalKeys.Add(pd.PriceDetailTitle);
                                    }
                                    else
                                    {
                                        pd.PriceDetailStatus = Common.Enumerator.PriceDetailStatus.Deleted.ToInt();
                                        pd.Save();
                                    }

                                }
                            }
                        }

                        if (taxValue > pp.PriceTaxTotal)
                        {
                            List<string> additionalKeys = new List<string>();
                            foreach (PriceDetail pd in pp.PriceDetailCollectionByIdPrice)
                            {
                                if (pd.PriceDetailType == Common.Enumerator.PriceDetailType.Tax.ToInt() && pd.PriceDetailStatus != Common.Enumerator.PriceDetailStatus.Deleted.ToInt())
                                {
                                    if (!additionalKeys.Contains(pd.PriceDetailTitle))
                                    {
                                        additionalKeys.Add(pd.PriceDetailTitle);
                                    }
                                    else
                                    {
                                        pd.PriceDetailStatus = Common.Enumerator.PriceDetailStatus.Deleted.ToInt();
                                        pd.Save();
                                    }

                                }
                            }
                        }

                        // After any deletions, all four sums are rebuilt from the surviving rows,
                        // now including base rows.
                        priceParentBaseTotal = 0;
                        priceParentAdditionalServiceTotal = 0;
                        taxValue = 0;
                        levyValue = 0;

                        foreach (PriceDetail pd in pp.PriceDetailCollectionByIdPrice)
                        {
                            if (pd.PriceDetailStatus != Common.Enumerator.PriceDetailStatus.Deleted.ToInt())
                            {
                                if (pd.PriceDetailType == Common.Enumerator.PriceDetailType.AdditionalService.ToInt())
                                {
                                    priceParentAdditionalServiceTotal = priceParentAdditionalServiceTotal + pd.PriceDetailValue;

                                }
                                else if (pd.PriceDetailType == Common.Enumerator.PriceDetailType.Tax.ToInt())
                                {
                                    taxValue = taxValue + pd.PriceDetailValue;
                                }
                                else if (pd.PriceDetailType == Common.Enumerator.PriceDetailType.Levy.ToInt())
                                {
                                    levyValue = levyValue + pd.PriceDetailValue;
                                }
                                else if (pd.PriceDetailType == Common.Enumerator.PriceDetailType.Base.ToInt())
                                {
                                    priceParentBaseTotal = priceParentBaseTotal + pd.PriceDetailValue;
                                }
                            }
                        }

                        // The charge is saved only if a stored total differs. The grand total is
                        // the four sums added: base 100, additional 20, levy 5 and tax 12.5 give
                        // 137.5.
                        if (pp.PriceBaseTotal != priceParentBaseTotal || pp.PriceAdditionalServiceTotal != priceParentAdditionalServiceTotal || pp.PriceLevyTotal != levyValue || pp.PriceTaxTotal != taxValue)
                        {
                            pp.PriceBaseTotal = priceParentBaseTotal;
                            pp.PriceAdditionalServiceTotal = priceParentAdditionalServiceTotal;
                            pp.PriceLevyTotal = levyValue;
                            pp.PriceTaxTotal = taxValue;
                            pp.PriceGrandTotal = priceParentBaseTotal + priceParentAdditionalServiceTotal + pp.PriceLevyTotal + taxValue;
                            pp.Save();
                        }

                        // A charge already attached to a different invoice is either left there,
                        // when that invoice is approved, or pulled onto this one.
                        if ((pp.IdInvoice ?? 0) > 0)
                        {
                            if ((pp.IdInvoice ?? 0) != idInvoice)
                            {
                                if (InvoiceIsApproved((pp.IdInvoice ?? 0)))
                                {
                                    // Deletes this charge's detail rows on every invoice except
                                    // the one the charge points to, which includes this invoice.
                                    // The continue then skips consignment grouping and the client
                                    // check, and the reload of qp no longer finds the charge.
                                    InvoiceDetailQuery idq = new InvoiceDetailQuery("q3");

                                    idq.ReadWriteDb();
                                    idq.Where(idq.IdPrice == pp.IdPrice, idq.IdInvoice != (pp.IdInvoice ?? 0));
                                    InvoiceDetailCollection idcApproved = new InvoiceDetailCollection();
                                    idcApproved.Load(idq);

                                    foreach (InvoiceDetail val in idcApproved)
                                    {

                                        val.InvoiceDetailStatus = Common.Enumerator.InvoiceDetailStatus.Deleted.ToInt();

                                    }
                                    idcApproved.Save();

                                    performCheck = true;
                                    continue;




                                }
                                else
                                {
                                    // The other invoice is not approved, so the charge is moved
                                    // here and processing continues.
                                    pp.IdInvoice = idInvoice;
                                    pp.Save();
                                }
                            }

                        }
                        // For consignment-type charges the foreign id is the consignment id, used
                        // as the grouping key.
                        int lookupType = pp.PriceDataTable;

                        if (lookupType.Equals(Common.Enumerator.PriceDataTable.Consignment.ToInt()))
                        {

                            if (!priceOffConsignments.Contains((long)pp.PriceForeignID))
                            {
                                priceOffConsignments.Add((long)pp.PriceForeignID);
                                consignmentUnlinkedPriceDic.Add((long)pp.PriceForeignID, new List<Price>());

                            }

                            consignmentUnlinkedPriceDic[(long)pp.PriceForeignID].Add(pp);


                        }



                        // A charge whose client differs from the invoice's client is released to
                        // pending. This change is saved at once, so the reload below keeps it.
                        if ((pp.CustomerAgentIdClient ?? 0) != (inv.CustomerAgentIdClient ?? 0))
                        {
                            pp.PriceStatus = Common.Enumerator.PriceStatus.PendingInvoice.ToInt();
                            pp.IdInvoice = null;
                            pp.Save();

                        }
                    }

                }

                // Second pass over charges whose own invoice link is this invoice, whether or not
                // they have a detail row.
                var q = new PriceQuery();
                q.ReadWriteDb();
                q.Where(q.IdInvoice == idInvoice, q.PriceStatus != Common.Enumerator.PriceStatus.Deleted.ToInt(), q.PriceStatus != Common.Enumerator.PriceStatus.Rejected.ToInt());

                PriceCollection invoicePrices = new PriceCollection();
                invoicePrices.Load(q);


                foreach (Price pp in invoicePrices)
                {
                    // Charges not handled in the main loop are detached, flagged for an invoice
                    // check and set to pending.
                    if (!idPriceForeign.Contains(pp.IdPrice))
                    {
                        pp.IdInvoice = null;
                        pp.PriceInvoiceCheckRequired = true;
                        pp.PriceStatus = Common.Enumerator.PriceStatus.PendingInvoice.ToInt();
                        pp.Save();
                    }
                }




                var qp3 = new ConsignmentQuery();
                qp3.ReadWriteDb();

                // With no consignment charges there is nothing for a levy check, so it is turned
                // off. qp3 stays unfiltered but is loaded only inside this branch. The reload
                // further down also loads it only when there are consignment charges.
                if (priceOffConsignments.Count > 0)
                {
                    qp3.Where(qp3.IdConsignment.In(priceOffConsignments.ToArray()));
                    con.Load(qp3);
                }
                else
                {
                    performInvoiceLevelLevyCheck = false;
                }



                // Rules are checked in order, and each continue stops the later ones for that
                // consignment. First come active manifest-linked consignments, then cancelled or
                // child consignments, and last a customer mismatch.
                foreach (Consignment cc in con)
                {

                    if (cc.ConsignmentStatus != Enumerator.ConsignmentStatus.Cancelled.ToString())
                    {
                        if ((cc.ConsignmentCreatedType ?? 0) == Enumerator.ConsignmentCreatedType.ManifestLink.ToInt())
                        {
                                                
                                // Services are refreshed as the system user through the agent-wide
                                // or the customer routine, depending on the invoice's limit. The
                                // consignment is then treated as changed.
                                if (inv.CustomerAgentLimit == Common.Enumerator.CustomerAgentLimit.Agent.ToInt())
                                {                               
                                    PriceHelper.UpdateConsignmentServiceAllAgents(cc.IdConsignment, cc.IdClient ?? 0, Consts.SystemIdUser, false);
                                }                                
                                else
                                {
                                    PriceHelper.UpdateConsignmentServiceCustomer(cc.IdConsignment, Consts.SystemIdUser, false);
                                }
                                performCheck = true;
                                continue;
                            
                        }
                    }


                    // A cancelled consignment, or one with a parent, has each of its grouped
                    // charges removed through PriceHelper.RemoveConsignmentPrice.
                    if (cc.ConsignmentStatus == Enumerator.ConsignmentStatus.Cancelled.ToString() || (cc.ConsignmentParentIdConsignment ?? 0) > 0)
                    {
                        if (consignmentUnlinkedPriceDic.ContainsKey(cc.IdConsignment))
                        {
                            foreach (Price pp in consignmentUnlinkedPriceDic[cc.IdConsignment])
                            {
                                PriceHelper.RemoveConsignmentPrice(pp, cc);
                            }
                        }

                        performCheck = true;
                        continue;
                    }


                    // On customer-limited invoices, a consignment whose customer differs from the
                    // invoice client has each charge re-pointed to that customer. Each charge is
                    // then taken off this invoice and re-added through AddPriceToInvoice with the
                    // consignment date, acting as idUser.
                    if (inv.CustomerAgentLimit == Common.Enumerator.CustomerAgentLimit.Customer.ToInt())
                    {
                        if ((cc.ConsignCustomerIdClient ?? 0) > 0)
                        {

                            if ((cc.ConsignCustomerIdClient ?? 0) != (inv.CustomerAgentIdClient ?? 0))
                            {

                                foreach (Price pp in consignmentUnlinkedPriceDic[cc.IdConsignment])
                                {
                                    pp.CustomerAgentIdClient = cc.ConsignCustomerIdClient ?? 0;
                                    InvoiceHelper.RemovePriceFromInvoice(pp, Consts.SystemIdUser);
                                    InvoiceHelper.AddPriceToInvoice(pp.IdPrice, 0, idUser, cc.ConsignmentDate);

                                }

                                performCheck = true;
                            }
                        }
                    }


                }

                // Reloads consignments, charges and the invoice so totals are built from saved
                // state rather than from the objects the helpers bypassed. The charge reload
                // reuses qp, so only charges still holding an active detail row here come back.
                if (performCheck)
                {
                    con = new ConsignmentCollection();
                    if (priceOffConsignments.Count > 0)
                    {
                        con.Load(qp3);
                    }

                    pr = new PriceCollection();
                    pr.Load(qp);

                    inv = new Invoice();
                    inv.LoadByPrimaryKey(idInvoice);

                }

                // Every invoice total and row counter is zeroed and rebuilt from the current
                // consignments and charges, so stale stored figures never carry over.
                inv.InvoiceBaseTotal = 0;
                inv.InvoiceAdditionalServiceTotal = 0;
                inv.InvoiceTaxTotal = 0;
                inv.InvoiceLevyTotal = 0;
                inv.InvoiceGrandTotal = 0;
                inv.InvoiceTotalRowCount = 0;
                inv.InvoiceTotalRowQtys = 0;
                inv.InvoiceTotalRowWeights = 0;
                inv.InvoiceTotalRowCubics = 0;

                // The override email is set only if every consignment has the same non-blank
                // address. A blank first address, or any later address unequal ignoring case,
                // turns the marker into IGNORE for good. The later comparison is not trimmed, so
                // trailing spaces count as a difference.
                string emailChecker = string.Empty;

                foreach (Consignment con2 in con)
                {
                    if (inv.InvoiceType == Enumerator.InvoiceType.CustomerInvoiceServiceType.ToInt())
                    {
                        if (emailChecker == string.Empty && con2.ConsignmentOverrideCustomerEmail.Trim() != string.Empty)
                        {
                            emailChecker = con2.ConsignmentOverrideCustomerEmail.Trim();
                        }
                        else if (emailChecker.ToLower() != con2.ConsignmentOverrideCustomerEmail.ToLower() || emailChecker == string.Empty)
                        {
                            emailChecker = "IGNORE";
                        }
                    }

                    // Cancelled consignments still take part in the email check above but add
                    // nothing to row count, quantity, weight or cubic totals.
                    if (con2.ConsignmentStatus != Enumerator.ConsignmentStatus.Cancelled.ToString())
                    {
                        inv.InvoiceTotalRowCount = inv.InvoiceTotalRowCount + 1;
                        inv.InvoiceTotalRowQtys = (inv.InvoiceTotalRowQtys + (decimal?)con2.ConsignmentTotalQty);
                        inv.InvoiceTotalRowWeights = (inv.InvoiceTotalRowWeights + (decimal?)con2.ConsignmentTotalWeight);
                        inv.InvoiceTotalRowCubics = (inv.InvoiceTotalRowCubics + con2.ConsignmentTotalCubic);
                    }

                }

                if (emailChecker != string.Empty && emailChecker != "IGNORE")
                {
                    inv.InvoiceOverrideContactEmail = emailChecker;
                }

                // Ids of charges counted into the totals; active detail rows pointing at any other
                // price are deleted below.
                List<long> addedPriceIds = new List<long>();

                foreach (Price pp in pr)
                {
                    // Statuses are read from the loaded objects, so a charge set to pending
                    // earlier in this call is caught here even without a reload. Its active detail
                    // rows on this invoice are marked deleted but saved later in the transaction.
                    if ((pp.PriceStatus == Common.Enumerator.PriceStatus.Deleted.ToInt() || pp.PriceStatus == Common.Enumerator.PriceStatus.Rejected.ToInt() || pp.PriceStatus == Common.Enumerator.PriceStatus.PendingInvoice.ToInt()))
                    {
                        InvoiceDetailQuery r = new InvoiceDetailQuery();
                        r.Where(r.IdInvoice == idInvoice, r.IdPrice == pp.IdPrice, r.InvoiceDetailStatus == Common.Enumerator.InvoiceDetailStatus.Active.ToInt());
                        InvoiceDetailCollection idToRemove = new InvoiceDetailCollection();
                        idToRemove.Load(r);

                        foreach (InvoiceDetail id in idToRemove)
                        {
                            id.InvoiceDetailStatus = Enumerator.InvoiceDetailStatus.Deleted.ToInt();
                            listOfDetailsForInvoice.Add(id);
                        }

                        continue;
                    }

                    inv.InvoiceBaseTotal = inv.InvoiceBaseTotal + pp.PriceBaseTotal;
                    inv.InvoiceAdditionalServiceTotal = inv.InvoiceAdditionalServiceTotal + pp.PriceAdditionalServiceTotal;
                    inv.InvoiceTaxTotal = inv.InvoiceTaxTotal + pp.PriceTaxTotal;
                    inv.InvoiceLevyTotal = inv.InvoiceLevyTotal + pp.PriceLevyTotal;
                    inv.InvoiceGrandTotal = inv.InvoiceGrandTotal + pp.PriceGrandTotal;

                    addedPriceIds.Add(pp.IdPrice);
                }

                // Active detail rows whose price was not counted are deleted and saved at once,
                // outside the transaction below.
                var r2 = new InvoiceDetailQuery();
                r2.ReadWriteDb();
                r2.Where(r2.IdInvoice == idInvoice, r2.InvoiceDetailStatus == Common.Enumerator.InvoiceDetailStatus.Active.ToInt(), r2.IdPrice.NotIn(addedPriceIds.ToArray()));
                var idc = new InvoiceDetailCollection();
                idc.Load(r2);

                if (idc.Count > 0)
                {
                    
                    foreach (InvoiceDetail val in idc)
                    {
                        val.InvoiceDetailStatus = Enumerator.InvoiceDetailStatus.Deleted.ToInt();
                    }

                    idc.Save();
                }


                // Consignments, charges, invoice totals and the deferred detail deletions are
                // saved together. They commit only if Complete is reached.
                using (esTransactionScope dbScope = new esTransactionScope())
                {
                    con.Save();

                    pr.Save();
                    inv.Save();

                    foreach (InvoiceDetail ids in listOfDetailsForInvoice)
                    {
                        ids.Save();
                    }


                    //extra to stop double enters.

                    var r = new InvoiceDetailQuery();
                    r.ReadWriteDb();
                    r.Where(r.IdInvoice == idInvoice, r.InvoiceDetailStatus == Common.Enumerator.InvoiceDetailStatus.Active.ToInt());
                    InvoiceDetailCollection idToRemove = new InvoiceDetailCollection();
                    idToRemove.Load(r);
                    List<long> p = new List<long>();
                    // Among active detail rows, the first one loaded for each price id is kept and
                    // later ones are deleted. A null price id counts as 0, so two rows without a
                    // price are treated as duplicates.
                    foreach (InvoiceDetail id in idToRemove)
                    {
                        if (p.Contains(id.IdPrice ?? 0))
                        {
                            id.InvoiceDetailStatus = Enumerator.InvoiceDetailStatus.Deleted.ToInt();
                            id.Save();
                        }
                        else
                        {
                            p.Add(id.IdPrice ?? 0);
                        }
                    }

                    dbScope.Complete();
                }

                // The invoice-level levy check runs after the commit. It is skipped whenever no
                // consignment charges were found.
                if (performInvoiceLevelLevyCheck)
                {
                    InvoiceLevelLevyChecks(idInvoice);
                }

            }
            catch (Exception exc)
            {
                // The bare throw rethrows the same exception with its original stack trace after
                // it is logged.
                exc.Log();
                throw;
            }
        }
    }
}
