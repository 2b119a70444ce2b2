/*
 * Creates, recalculates and removes Price rows and their PriceDetail rows for consignments and
 * invoices. It also writes the summed figures back onto the consignment's customer or supplier
 * total fields. Consignment pricing starts in UpdateConsignmentServiceCustomer or
 * UpdateConsignmentServiceAllAgents, which call the private UpdateConsignmentPrice. That method
 * runs a chain of skip checks, PriceRequired among them, and asks RateCalculator for candidate
 * rates. AddConsignmentPrice then picks one rate with DiscoverValidRateToUse under a
 * per-consignment GlobalAccessLock and saves everything in one transaction. Manual edits go
 * through UpdateManualPrices and LookForLevyAndTaxes, which rebuild only the levy and tax rows.
 * Many paths stop at an invoice-locked price: they return early, skip it, or only flag it for
 * review.
 */
using BusinessObjects;
using Enumerator = DortaNix.Common.Enumerator;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI;
using DortaNix.Common.Dto;
using DortaNix.Common.LogicTree;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Prices consignments and invoice levies for customers and agents, and keeps the consignment
    /// totals and invoice totals in step with the Price and PriceDetail rows.
    /// </summary>
    public class PriceHelper
    {
        #region PriceRequired - Consignment Exceptions

        /// <summary>
        /// Returns false when prepaid top-ups, sub consignments or a matching pricing-exception
        /// rule mean no price should be made. When the client has no exception filter, every
        /// consignment is priced, including sub consignments.
        /// </summary>
        public static bool PriceRequired(Consignment con, long agentIdClient)
        {
            // A prepaid top-up is never priced. This check runs before the filter lookup, so it
            // also applies to clients that have no exception rules. A null created type falls back
            // to Unknown, so it is not treated as a top-up and goes on to the next checks.
            if (con.ConsignmentCreatedType.GetValueOrDefault(Enumerator.ConsignmentCreatedType.Unknown.ToInt()) == Enumerator.ConsignmentCreatedType.PrepaidTopup.ToInt())
            {
                return false;
            }
            // Loads the client's pricing-exception filter id as a string. An empty result means
            // the client has no exception rules. The method then returns true at once, without any
            // of the client, suburb, zone or extra-charge lookups below.
            string idPriceException = ClientHelper.ClientPricingExceptionFilter(con.IdClient.GetValueOrDefault(0));
            if (idPriceException == string.Empty)
            {
                return true;
            }

            // Only reached when the client has an exception filter. A parent consignment id above
            // 0 marks this as a sub consignment, and a sub consignment of such a client is not
            // priced here. A client without a filter already returned true above, so its sub
            // consignments still get a price from this check.
            if (con.ConsignmentParentIdConsignment.GetValueOrDefault(0) > 0)
            {
                //we don't create a price for a sub consignment. will be done on parent only
                return false;
            }
            
            // The created type is turned into the enum so that the CreatedType rule input further
            // down carries the enum member name, not the stored number. A null stored type becomes
            // Unknown.
            Enumerator.ConsignmentCreatedType conType = con.ConsignmentCreatedType.GetValueOrDefault(Enumerator.ConsignmentCreatedType.Unknown.ToInt()).ToEnum<Enumerator.ConsignmentCreatedType>();

            try
            {
                // The sender-side customer fields start as empty strings. The rule inputs built
                // from them are therefore never null when the consignment has no consign customer
                // or when that client row cannot be found.
                string senderCustomerName = "";
                string senderCustomerCode = "";
                string senderCustomerDataTag = "";
                if (con.ConsignCustomerIdClient.GetValueOrDefault(0) > 0)
                {
                    // Name, customer code and data filter tag come from the consign customer's
                    // client row. The same three values are collected for the agent further down,
                    // so rules can test either side with matching fields.
                    Client c = new ClientHelper().GetClient(con.ConsignCustomerIdClient.GetValueOrDefault(0));
                    if (c != null)
                    {
                        senderCustomerName = c.ClientName;
                        senderCustomerCode = c.ClientCustomerCode;
                        senderCustomerDataTag = c.ClientAdhocDataFilterTag;
                    }
                }

                // Counts this consignment's extra charges whose status is Completed or
                // PendingExportCheck. Only a count above 0 makes the ContainsAdditionalServices
                // input "yes". Charges in any other status, such as cancelled ones, are not
                // counted.
                ConsignmentExtraChargeQuery ce = new ConsignmentExtraChargeQuery();
                ce.Where(ce.IdConsignment.Equal(con.IdConsignment),
                    ce.Or(ce.ConsignmentExtraChargeStatus.Equal(Enumerator.ConsignmentExtraChargeStatus.Completed.ToInt()), ce.ConsignmentExtraChargeStatus.Equal(Enumerator.ConsignmentExtraChargeStatus.PendingExportCheck.ToInt())));
                bool hasExtras = ce.GetRecordCount() > 0;

                string agentCustomerName = string.Empty;
                string agentCustomerCode = string.Empty;
                string agentCustomerDataTag = string.Empty;
                // UpdateConsignmentPrice passes an agentIdClient of 0 when it prices a customer
                // type. For customer pricing the three agent inputs therefore stay empty strings,
                // and a rule on the agent fields sees blanks.
                if (agentIdClient > 0)
                {
                    Client c = new ClientHelper().GetClient(agentIdClient);
                    if (c != null)
                    {
                        agentCustomerName = c.ClientName;
                        agentCustomerCode = c.ClientCustomerCode;
                        agentCustomerDataTag = c.ClientAdhocDataFilterTag;
                    }
                }

                string senderSuburb = "";
                string senderState = "";
                string senderPostcode = "";
                // The sender and receiver suburb, state and postcode are read from the suburb
                // table only when a suburb id above 0 is set. Otherwise, or when the suburb row is
                // not found, they stay empty strings.
                if (con.SenderIdSuburb.GetValueOrDefault(0) > 0)
                {
                    Suburbs s = SuburbHelper.GetSuburb(con.SenderIdSuburb.GetValueOrDefault(0));
                    if (s != null)
                    {
                        senderSuburb = s.Suburb;
                        senderState = s.State;
                        senderPostcode = s.Postcode;
                    }
                }

                string receiverSuburb = "";
                string receiverState = "";
                string receiverPostcode = "";
                if (con.ReceiverIdSuburb.GetValueOrDefault(0) > 0)
                {
                    Suburbs s = SuburbHelper.GetSuburb(con.ReceiverIdSuburb.GetValueOrDefault(0));
                    if (s != null)
                    {
                        receiverSuburb = s.Suburb;
                        receiverState = s.State;
                        receiverPostcode = s.Postcode;
                    }
                }

                // Flag inputs reach the rules as the strings "yes" and "no", not as booleans. A
                // dangerous-goods note that is not the empty string, or a dangerous-goods id above
                // 0, gives "yes".
                string dg = "no";
                if (con.ConsignmentDangerousGoodsNote != string.Empty || con.ConsignmentIdDangerousGoods.GetValueOrDefault(0) > 0)
                {
                    dg = "yes";
                }

                // Each key is the ToString name of a PricingException member. Dictionary.Add
                // throws on a repeated key; the catch below would log that exception, and the
                // consignment would then be priced.
                Dictionary<string, object> exceptionVariables = new Dictionary<string, object>();
                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.CustomerIdentifier.ToString(), con.CustomerName);
                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.CustomerNameClient.ToString(), senderCustomerName);
                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.CustomerCode.ToString(), senderCustomerCode);

                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.ReceiverName.ToString(), con.ReceiverName);
                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.SenderName.ToString(), con.SenderName);
                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.Number.ToString(), con.ConsignmentNumber);
                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.CustomerDataFilterTag.ToString(), senderCustomerDataTag);

                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.ServiceLevel.ToString(), con.ConsignmentServiceType);
                // Headports are handed to the rules as zone names, not as zone ids. Each name is
                // looked up under the consignment's own client, so two clients can name the same
                // zone id differently.
                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.SenderHeadport.ToString(), ZoneHelper.GetZoneName(con.HeadportFromIdZone.GetValueOrDefault(0), con.IdClient.GetValueOrDefault(0)));
                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.ReceiverHeadport.ToString(), ZoneHelper.GetZoneName(con.HeadportToIdZone.GetValueOrDefault(0), con.IdClient.GetValueOrDefault(0)));
                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.LabelRouteZone.ToString(), con.ConsignmentLabelRouteZone);
                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.ScanLinehaulZone.ToString(), con.ConsignmentRouteScanZone);
                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.ContainsDangerousGoods.ToString(), dg);                

                // Pickup-related is "yes" only when IsPickupRequest is true. A null value counts
                // as false and gives "no".
                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.PickupRelated.ToString(), con.IsPickupRequest.GetValueOrDefault(false) ? "yes" : "no");

                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.AgentSupplierName.ToString(), agentCustomerName);
                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.AgentSupplierCode.ToString(), agentCustomerCode);
                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.AgentDataFilterTag.ToString(), agentCustomerDataTag);
                // The three totals are added as stored, without GetValueOrDefault. A null total
                // therefore reaches the rule engine as null rather than 0, unlike the other
                // values, which are strings.
                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.TotalCubic.ToString(), con.ConsignmentTotalCubic);
                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.TotalQty.ToString(), con.ConsignmentTotalQty);
                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.TotalWeight.ToString(), con.ConsignmentTotalWeight);

                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.SenderSuburb.ToString(), senderSuburb);
                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.ReceiverSuburb.ToString(), receiverSuburb);
                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.SenderPostcode.ToString(), senderPostcode);
                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.ReceiverPostcode.ToString(), receiverPostcode);

                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.SenderState.ToString(), senderState);
                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.ReceiverState.ToString(), receiverState);

                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.ContainsAdditionalServices.ToString(), hasExtras ? "yes" : "no");

                // CreatedType is the enum member name taken from conType. A consignment whose
                // stored type was null sends Unknown.
                exceptionVariables.Add(Enumerator.LogicRuleFields.PricingException.CreatedType.ToString(), conType.ToString());

                // A fresh LogicTree is built on each call. IsMatch evaluates the whole variable
                // set against the rule set whose id is idPriceException, and a true result marks
                // this consignment as an exception.
                LogicTree.LogicTree logicTree = new LogicTree.LogicTree();
                // A matching exception rule skips pricing. If building the rule inputs fails, the
                // error is logged and the consignment is still priced.
                if (logicTree.IsMatch(exceptionVariables, idPriceException))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                ex.Log();
            }
            // Reached when no rule matched, or when an exception was thrown inside the try and
            // logged.
            return true;
        }

        #endregion

        #region AddInvoicePrice

        /// <summary>
        /// Short form that always asks for the invoice-level levy check after the levy has been
        /// written and committed.
        /// </summary>
        public static bool AddInvoicePrice(long idClient, long idUser, long idInvoice, Enumerator.PriceType priceType, string title, decimal value)
        {
            return AddInvoicePrice(idClient, idUser, idInvoice, priceType, title, value, true);
        }

        /// <summary>
        /// Adds or replaces a levy on an invoice, keyed on the levy title, together with its tax
        /// rows. Returns false if the invoice belongs to another client or is approved and locked,
        /// or approved and pending export.
        /// </summary>
        public static bool AddInvoicePrice(long idClient, long idUser, long idInvoice, Enumerator.PriceType priceType, string title, decimal value, bool performInvoiceLevelLevyCheck)
        {
            // Every detail row written here has a quantity of 1, so the value passed in is the
            // whole amount of the levy, not a unit price.
            int qty = 1;

            Invoice inv = new Invoice();
            // The load result is not tested. If no invoice has this id, IdClient stays null and
            // reads as 0, so the owner check below returns false for any idClient above 0.
            inv.LoadByPrimaryKey(idInvoice);

            if (inv.IdClient.GetValueOrDefault(0) != idClient)
            {
                return false;
            }

            // Only these two approved statuses block the change; an invoice in any other status
            // can take the levy.
            if (inv.InvoiceStatus == Enumerator.InvoiceStatus.ApprovedLocked.ToInt() ||
                inv.InvoiceStatus == Enumerator.InvoiceStatus.ApprovedPendingExport.ToInt())
            {
                return false;
            }

            PriceDetailCollection pdColl = new PriceDetailCollection();
            Price p = new Price();
            long idPrice = 0;
            // Subquery of the live invoice-level price ids on this invoice. Deleted and rejected
            // prices are left out, so a levy whose price was removed is not found, and a new price
            // is created for the same title.
            PriceQuery idCheck = new PriceQuery("q");
            idCheck.Where(idCheck.IdInvoice == idInvoice,
                idCheck.PriceDataTable == Enumerator.PriceDataTable.Invoice.ToInt(),
                idCheck.PriceStatus != Enumerator.PriceStatus.Deleted.ToInt(),
                idCheck.PriceStatus != Enumerator.PriceStatus.Rejected.ToInt());
            idCheck.Select(idCheck.IdPrice);

            PriceDetailQuery pdq = new PriceDetailQuery("q2");
            // Only active detail rows are searched. WithNoLock is set to false, so the read is not
            // made with a no-lock hint.
            pdq.Where(pdq.IdPrice.In(idCheck), pdq.PriceDetailStatus == Enumerator.PriceDetailStatus.Active.ToInt());
            pdq.es.WithNoLock = false;

            pdColl.Load(pdq);
            // The first active Levy row whose title equals the given title picks the price to
            // reuse. String equality is case sensitive, so a title that differs in any character,
            // including case, always leads to a new price.
            foreach (PriceDetail pd in pdColl)
            {
                if (pd.PriceDetailType == Enumerator.PriceDetailType.Levy.ToInt() && pd.PriceDetailTitle == title)
                {
                    idPrice = pd.IdPrice.GetValueOrDefault(0);
                    break;
                }
            }

            // A new collection replaces the one used for the search, so the rows loaded there are
            // not saved. This one ends up holding the old rows marked deleted plus the new levy
            // and tax rows. All of them are saved in the transaction below.
            pdColl = new PriceDetailCollection();

            if (idPrice > 0)
            {
                // When the price is reused, every active detail row on it is marked deleted, the
                // old levy and its old tax rows alike. Fresh rows are added to the same collection
                // afterwards, so the deletions and the replacements commit together.
                p.LoadByPrimaryKey(idPrice);

                PriceDetailQuery pdq2 = new PriceDetailQuery();
                pdq2.ReadWriteDb();
                pdq2.Where(pdq2.IdPrice == p.IdPrice, pdq2.PriceDetailStatus == Enumerator.PriceDetailStatus.Active.ToInt());
                pdq2.es.WithNoLock = false;
                pdColl.Load(pdq2);
                foreach (PriceDetail pd in pdColl)
                {
                    pd.PriceDetailStatus = Enumerator.PriceDetailStatus.Deleted.ToInt();
                }
            }
            else
            {
                // Creation date and user are set only on a new price. A reused price keeps its
                // first creator and date, while every field below is written in both cases.
                p.PriceCreatedDate = DateTime.UtcNow;
                p.PriceCreatedByIdUser = idUser;
            }
            // The levy title is also stored as the price's rate notes.
            p.PriceRateNotes = title;

            p.PriceForeignID = idInvoice;
            p.PriceDataTable = Enumerator.PriceDataTable.Invoice.ToInt();
            p.PriceType = priceType.ToInt();
            // The price is written straight in Invoiced status. The invoice's customer or agent id
            // and its limit are copied onto it, so the price sits on the same side as the invoice.
            p.PriceStatus = Enumerator.PriceStatus.Invoiced.ToInt();
            p.IdInvoice = idInvoice;
            p.CustomerAgentIdClient = inv.CustomerAgentIdClient;
            p.CustomerAgentLimit = inv.CustomerAgentLimit;
            p.IdClient = idClient;

            // A levy price has only a levy total. Base and additional service totals are 0, so the
            // grand total below is the levy plus its tax.
            p.PriceLevyTotal = value;
            p.PriceBaseTotal = 0;
            p.PriceAdditionalServiceTotal = 0;
            // The process type is fixed to Manually and marked as set from the system default. The
            // invoice check flag is left off, since this method makes the link to the invoice
            // itself.
            p.InvoiceProcessType = Enumerator.InvoiceProcessType.Manually.ToInt();
            p.InvoiceProcessTypeSetFrom = Enumerator.InvoiceProcessTypeSetFrom.SystemDefault.ToInt();
            p.PriceInvoiceCheckRequired = false;

            // The single Levy detail row. The title is used both as the row title and as its
            // description.
            PriceDetail pnew = pdColl.AddNew();
            pnew.PriceDetailType = Enumerator.PriceDetailType.Levy.ToInt();
            pnew.PriceDetailDescriptionTitle = title;
            pnew.PriceDetailTitle = title;
            pnew.PriceDetailValue = value;
            pnew.PriceDetailDescriptionQtyDecimal = qty;
            pnew.PriceDetailStatus = Enumerator.PriceDetailStatus.Active.ToInt();

            // Tax is worked out with an empty calculator helper and a request built without a
            // consignment. Only the client and the customer or agent data set below can influence
            // which tax rates are found.
            RateCalculatorLogicHelperDto logicHelper = new RateCalculatorLogicHelperDto();
            ClientHelper.GetClientSetupSettings(idClient, idClient);
            DortaNix.Common.Dto.RateServiceRequestDto req = new DortaNix.Common.Dto.RateServiceRequestDto(null, priceType, 0);
            ClientHelper helper = new ClientHelper();
            // Customer invoices, of the product or service type, fill the customer fields of the
            // request. Any other invoice type fills the agent fields instead. Both branches use
            // the invoice's CustomerAgentIdClient.
            if (inv.InvoiceType == Enumerator.InvoiceType.CustomerInvoiceProductType.ToInt() || inv.InvoiceType == Enumerator.InvoiceType.CustomerInvoiceServiceType.ToInt())
            {
                req.CustomerName = helper.GetClientName(inv.CustomerAgentIdClient.GetValueOrDefault(0));
                req.CustomerCode = helper.GetClientCustomerCode(inv.CustomerAgentIdClient.GetValueOrDefault(0));
                req.CustomerDataFilterTag = helper.GetClientDataFilterTag(inv.CustomerAgentIdClient.GetValueOrDefault(0));
            }
            else
            {
                req.AgentName = helper.GetClientName(inv.CustomerAgentIdClient.GetValueOrDefault(0));
                req.AgentCode = helper.GetClientCustomerCode(inv.CustomerAgentIdClient.GetValueOrDefault(0));
                req.AgentDataFilterTag = helper.GetClientDataFilterTag(inv.CustomerAgentIdClient.GetValueOrDefault(0));
            }

            req.IdClient = idClient;
            RateServiceDetailDto finalResult = new RateServiceDetailDto(req) { RateCalcHelper = logicHelper };
            // InsertServiceTax fills finalResult.TaxList. Only each entry's Title and Rate are
            // used below; the rate is applied directly to the levy value.
            RateCalculator.InsertServiceTax(finalResult, logicHelper);

            decimal totalTaxValue = 0;
            foreach (RateServiceTaxDto t in finalResult.TaxList)
            {
                // totalTaxValue adds up across the tax rates, and each tax row stores its own
                // share. With a levy of 100 and rates of 0.1 and 0.05, the rows hold 10 and 5,
                // and the tax total is 15.
                totalTaxValue += value * t.Rate;

                PriceDetail pnewTax = pdColl.AddNew();
                pnewTax.PriceDetailType = Enumerator.PriceDetailType.Tax.ToInt();
                pnewTax.PriceDetailDescriptionTitle = t.Title;
                pnewTax.PriceDetailTitle = t.Title;
                pnewTax.PriceDetailValue = value * t.Rate;
                pnewTax.PriceDetailDescriptionQtyDecimal = qty;
                pnewTax.PriceDetailStatus = Enumerator.PriceDetailStatus.Active.ToInt();
            }
            p.PriceTaxTotal = totalTaxValue;
            // The grand total is 0 + 0 + levy + tax, so the levy of 100 with taxes of 10 and 5
            // gives 115.
            p.PriceGrandTotal = p.PriceBaseTotal + p.PriceAdditionalServiceTotal + p.PriceLevyTotal + p.PriceTaxTotal;

            // The price, its detail rows and the invoice link are saved as one unit. The price is
            // saved first because the detail rows and the invoice link both need its IdPrice.
            using (esTransactionScope scope = new esTransactionScope())
            {
                p.Save();

                //update pd, set id
                foreach (PriceDetail pd in pdColl)
                {
                    pd.IdPrice = p.IdPrice;
                }
                pdColl.Save();

                InvoiceDetail id;
                {
                    // Looks for an existing link between this invoice and this price. A reused
                    // price already has one, which is set active again. A new price gets a new
                    // InvoiceDetail row.
                    InvoiceDetailQuery idq = new InvoiceDetailQuery();
                    idq.ReadWriteDb();
                    idq.Where(idq.IdInvoice == idInvoice, idq.IdPrice == p.IdPrice);
                    InvoiceDetailCollection idColl = new InvoiceDetailCollection();
                    idColl.Load(idq);
                    if (idColl.Count > 0)
                    {
                        foreach (var iD in idColl)
                        {
                            iD.InvoiceDetailStatus = Enumerator.InvoiceDetailStatus.Active.ToInt();
                        }
                    }
                    else
                    {
                        id = idColl.AddNew();
                        id.InvoiceDetailCreatedDateTime = DateTime.UtcNow;

                        // The creating user is recorded only for a real user: 0 and the system
                        // user leave the field unset.
                        if (idUser > 0 && idUser != Consts.SystemIdUser)
                        {
                            id.InvoiceDetailCreatedIdUser = idUser;
                        }

                        id.IdInvoice = idInvoice;
                        id.IdPrice = p.IdPrice;
                        id.InvoiceDetailStatus = Enumerator.InvoiceDetailStatus.Active.ToInt();
                    }
                    idColl.Save();
                    // Complete is called inside the nested block but still inside the using. If
                    // any Save above throws, Complete is not reached, and the scope rolls back
                    // when it is disposed.
                    scope.Complete();
                }
            }

            // The full invoice check runs after the transaction has committed.
            InvoiceHelper.PerformFullInvoicePriceCheck(idInvoice, performInvoiceLevelLevyCheck, idUser);
            // True once the levy has been saved and the full invoice check has run.
            return true;
        }
        #endregion

        #region RecheckManualPrice
        /// <summary>
        /// Re-prices the manual customer and/or agent price attached to an extra charge, then flags
        /// the consignment for a non-urgent price check.
        /// </summary>
        public static void RecheckManualPrice(bool recheckManualCustomerPrice, bool recheckManualAgentPrice, ConsignmentExtraCharge sn, long idUser)
        {
            // Nothing is done when the price module is off for the extra charge's client, or when
            // the charge has no consignment loaded.
            if (!GeneralHelper.PriceModuleModuleEnabled(sn.IdClient.GetValueOrDefault(0)) || sn.UpToConsignmentByIdConsignment == null)
            {
                return;
            }
            // With neither side asked for, only the consignment is flagged, for a non-urgent price
            // check.
            if (!recheckManualAgentPrice && !recheckManualCustomerPrice)
            {
                sn.UpToConsignmentByIdConsignment.ConsignmentPriceCheckUrgent = false;
                sn.UpToConsignmentByIdConsignment.ConsignmentPriceCheck = true;
                sn.UpToConsignmentByIdConsignment.Save();
                return;
            }

            if (sn.UpToConsignmentByIdConsignment != null)
            {
                Consignment con = sn.UpToConsignmentByIdConsignment;
                if (recheckManualCustomerPrice)
                {
                    PriceDetail pd = new PriceDetail();
                    // Loads the detail row that links the charge to its customer price. If the id
                    // is 0 or not found, the row stays empty, its IdPrice reads as 0, and the
                    // price load below finds nothing.
                    pd.LoadByPrimaryKey(sn.CustomerIdPriceDetail.GetValueOrDefault(0));

                    Price p = new Price();
                    p.LoadByPrimaryKey(pd.IdPrice.GetValueOrDefault(0));

                    {
                        PriceDetailQuery pdq = new PriceDetailQuery();
                        // All active detail rows of that price are reloaded and passed as the new
                        // values. UpdateManualPrices keeps their base and additional service rows,
                        // and rebuilds levy and tax from them.
                        pdq.Where(pdq.IdPrice == pd.IdPrice.GetValueOrDefault(0), pdq.PriceDetailStatus == Enumerator.PriceDetailStatus.Active.ToInt());
                        pdq.es.WithNoLock = false;
                        PriceDetailCollection pdqColl = new PriceDetailCollection();
                        pdqColl.Load(pdq);

                        // Only prices attached to a consignment are rebuilt. An invoice-level
                        // price reached through the charge is left as it is.
                        if (p.PriceDataTable == Enumerator.PriceDataTable.Consignment.ToInt())
                        {
                            UpdateManualPrices(con, p, pdqColl, idUser);
                        }
                    }
                }

                if (recheckManualAgentPrice)
                {
                    PriceDetail agenctPd = new PriceDetail();

                    // Same steps for the agent side, starting from the detail row that links the
                    // charge to its agent price.
                    agenctPd.LoadByPrimaryKey(sn.AgentIdPriceDetail.GetValueOrDefault(0));

                    Price agentP = new Price();
                    agentP.LoadByPrimaryKey(agenctPd.IdPrice.GetValueOrDefault(0));

                    PriceDetailQuery pdq = new PriceDetailQuery();
                    pdq.Where(pdq.IdPrice == agenctPd.IdPrice.GetValueOrDefault(0), pdq.PriceDetailStatus == Enumerator.PriceDetailStatus.Active.ToInt());
                    pdq.es.WithNoLock = false;
                    PriceDetailCollection agentPdqColl = new PriceDetailCollection();
                    agentPdqColl.Load(pdq);

                    if (agentP.PriceDataTable == Enumerator.PriceDataTable.Consignment.ToInt())
                    {
                        UpdateManualPrices(con, agentP, agentPdqColl, idUser);
                    }
                }
                // After either or both rebuilds, the consignment is queued for a non-urgent price
                // check, as in the branch where nothing was asked for.
                sn.UpToConsignmentByIdConsignment.ConsignmentPriceCheckUrgent = false;
                sn.UpToConsignmentByIdConsignment.ConsignmentPriceCheck = true;
                sn.UpToConsignmentByIdConsignment.Save();
            }
        }
        #endregion

        #region GetInvoiceRows

        /// <summary>
        /// True when a customer or agent consignment price is locked, invoice locked or deleted, so
        /// automatic pricing must not replace it.
        /// </summary>
        public static bool IsConsignmentAutoPriceOnLockedInvoice(long idClient, long idConsignment, Enumerator.CustomerAgentLimit customerAgentLimit, long agentIdClient)
        {
            // Each Where call adds conditions that must all hold. Here they are: this client and
            // consignment, a consignment price on the requested side, and any one of invoice
            // locked, deleted or the lock flag set.
            PriceQuery pq = new PriceQuery();
            pq.Where(pq.IdClient == idClient,
                pq.PriceForeignID == idConsignment,
                pq.PriceDataTable == Enumerator.PriceDataTable.Consignment.ToInt(),
                pq.CustomerAgentLimit == customerAgentLimit.ToInt(),
                pq.Or(pq.PriceStatus == Enumerator.PriceStatus.InvoiceLocked.ToInt(),
                       pq.PriceStatus == Enumerator.PriceStatus.Deleted.ToInt(),
                       pq.PriceIsLocked == true));

            // The customer side looks only at the automatic service customer type, so a locked
            // manual customer price does not make this true.
            if (customerAgentLimit == Enumerator.CustomerAgentLimit.Customer)
            {
                pq.Where(pq.PriceType == Enumerator.PriceType.ConsignmentServiceCustomer.ToInt());
            }
            else if (customerAgentLimit == Enumerator.CustomerAgentLimit.Agent)
            {
                // The agent side is limited to this agent and to the three automatic agent service
                // types. A limit value other than Customer or Agent adds no type filter at all.
                pq.Where(pq.CustomerAgentIdClient == agentIdClient,
                    pq.Or(pq.PriceType == Enumerator.PriceType.ConsignmentServiceDelivery.ToInt(),
                    pq.PriceType == Enumerator.PriceType.ConsignmentServicePickup.ToInt(),
                    pq.PriceType == Enumerator.PriceType.ConsignmentServicePickupDelivery.ToInt()));
            }

            if (pq.GetRecordCount() > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when the consignment has any non-deleted consignment price on either side. The
        /// query does not look at IdInvoice, or at the price status beyond Deleted.
        /// </summary>
        public static bool IsConsignmentOnInvoice(long idConsignment)
        {
            PriceQuery pq = new PriceQuery("q2");
            pq.Where(pq.PriceForeignID == idConsignment,
                pq.PriceDataTable == Enumerator.PriceDataTable.Consignment.ToInt(),
                pq.PriceStatus != Enumerator.PriceStatus.Deleted.ToInt());

            if (pq.GetRecordCount() > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Stops at the first invoice-locked customer price and returns false. Prices taken off
        /// invoices before that point stay removed.
        /// </summary>
        public static bool RemoveFromCustomerInvoices(long idConsignment, long idClient, long idUser)
        {
            PriceQuery pq = new PriceQuery("q2");
            // Loads both the automatic and the manual customer prices that are not deleted. They
            // come in whatever order the query returns, and that order decides how many prices
            // leave their invoices before a locked one is met.
            pq.Where(pq.PriceForeignID == idConsignment, pq.PriceDataTable == Enumerator.PriceDataTable.Consignment.ToInt(), pq.Or(pq.PriceType == Enumerator.PriceType.ConsignmentServiceCustomer.ToInt(), pq.PriceType == Enumerator.PriceType.ConsignmentManualCustomer.ToInt()), pq.PriceStatus != Enumerator.PriceStatus.Deleted.ToInt());

            PriceCollection pColl = new PriceCollection();
            pColl.Load(pq);
            foreach (Price p in pColl)
            {
                if (p.PriceStatus == Enumerator.PriceStatus.InvoiceLocked.ToInt())
                {
                    //we can't remove from this customer as it is locked
                    return false;
                }
                // Only prices with an invoice id are passed to RemovePriceFromInvoice. Prices not
                // yet on an invoice are skipped, and their status is not changed here.
                if (p.IdInvoice.GetValueOrDefault(0) > 0)
                {
                    InvoiceHelper.RemovePriceFromInvoice(p, idUser);
                }
            }
            // Also true when the consignment has no customer prices at all.
            return true;
        }

        /// <summary>
        /// True when any consignment price, customer or agent, is in InvoiceLocked status. The
        /// PriceIsLocked flag is not checked.
        /// </summary>
        public static bool IsConsignmentOnLockedInvoice(long idConsignment)
        {
            PriceQuery pq = new PriceQuery("q2");
            pq.Where(pq.PriceForeignID == idConsignment,
                pq.PriceDataTable == Enumerator.PriceDataTable.Consignment.ToInt(),
                pq.PriceStatus == Enumerator.PriceStatus.InvoiceLocked.ToInt());

            if (pq.GetRecordCount() > 0)
            {
                return true;
            }
            return false;
        }

        public static bool IsPriceDetailOnLockedInvoice(long idPriceDetail)
        {
            // Subquery that turns the detail id into its price id. An unknown detail id yields no
            // price id, so the result is false.
            PriceDetailQuery pdq = new PriceDetailQuery("q");
            pdq.Where(pdq.IdPriceDetail == idPriceDetail);
            pdq.Select(pdq.IdPrice);

            PriceQuery pq = new PriceQuery("q2");
            pq.Where(pq.IdPrice.In(pdq), pq.PriceStatus == Enumerator.PriceStatus.InvoiceLocked.ToInt());

            if (pq.GetRecordCount() > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks only the InvoiceLocked status. A price that has PriceIsLocked set but another
        /// status returns false.
        /// </summary>
        public static bool IsPriceOnLockedInvoice(long idPrice)
        {
            PriceQuery pq = new PriceQuery("q2");
            pq.Where(pq.IdPrice == idPrice, pq.PriceStatus == Enumerator.PriceStatus.InvoiceLocked.ToInt());

            if (pq.GetRecordCount() > 0)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region AddPriceReview
        /// <summary>
        /// Flags the price for review and adds a comment for the review type to the serialized
        /// comment list. Nothing is saved here.
        /// </summary>
        public static void AddPriceReview(Price price, Enumerator.PriceReviewRequiredType reviewType, params string[] args)
        {
            // The review flag is set even when the review type has no case below and no comment is
            // added.
            price.PriceReviewRequired = true;
            string commentToAdd = string.Empty;
            PriceReviewCommentDto dto = price.PriceReviewRequiredSystemComment.Deserialize<PriceReviewCommentDto>();
            // When the stored comment deserialises to null, a new empty comment list is started,
            // so a first review on a price still works.
            if (dto == null)
            {
                dto = new PriceReviewCommentDto();
            }

            switch (reviewType)
            {
                case Enumerator.PriceReviewRequiredType.AutoRemoveFromInvoiceCancelledCon:
                    // The first argument is used when one is given. With no arguments the text is
                    // built with an empty value in its place.
                    commentToAdd = string.Format("Auto removed from invoice ({0}) as consignment cancelled", args.Length > 0 ? args[0] : "");
                    break;
                case Enumerator.PriceReviewRequiredType.CheckForCreditAgainstAgent:
                    commentToAdd = string.Format("Review this invoiced price. It may be invalid and you may need to apply a credit against this agent?");
                    break;
                case Enumerator.PriceReviewRequiredType.CheckForMultiAgents:
                    commentToAdd = string.Format("Review of agents required. Enter manual price for other agents used? Price is only created for most recent pickup and/or delivery agent");
                    break;
                case Enumerator.PriceReviewRequiredType.PriceFailedDueAgentsLockedInvoice:
                    commentToAdd = string.Format("Price for agent {0} failed due to this agents locked invoice. Manual credits/prices may be required?", args.Length > 0 ? args[0] : "");
                    break;
                case Enumerator.PriceReviewRequiredType.PriceIncomplete:
                    commentToAdd = "Incomplete price requires review";
                    break;
            }
            // Review types without a case leave commentToAdd empty. Only the flag and the
            // reserialised, unchanged list are then stored.
            if (commentToAdd != string.Empty)
            {
                dto.AddComment(commentToAdd, reviewType);
            }
            // The serialised list is written back onto the price object. Nothing is saved here, so
            // the caller must save the price.
            price.PriceReviewRequiredSystemComment = dto.Serialize();
        }
        #endregion

        #region RemovePriceReviewReason
        /// <summary>
        /// Removes the first comment of the given type. The review flag is cleared only when no
        /// comments remain.
        /// </summary>
        public static void RemovePriceReviewReason(Price price, Enumerator.PriceReviewRequiredType reviewType, long idUser)
        {
            PriceReviewCommentDto dto = price.PriceReviewRequiredSystemComment.Deserialize<PriceReviewCommentDto>();
            if (dto == null)
            {
                dto = new PriceReviewCommentDto();
            }
            // With no stored comments the method leaves at once, so the review flag is not cleared
            // here even if it is set.
            if (dto.Comments.Count == 0)
            {
                return;
            }

            PriceReviewCommentRowDto rowDto = null;
            // Only the first comment of this type is removed. A second comment of the same type
            // stays and keeps the price under review.
            foreach (var d in dto.Comments)
            {
                if (d.ReviewType == reviewType)
                {
                    rowDto = d;
                    break;
                }
            }
            if (rowDto != null)
            {
                dto.Comments.Remove(rowDto);
            }
            // Example: a price has comments of types PriceIncomplete and CheckForMultiAgents.
            // Removing PriceIncomplete leaves one comment, so the flag stays. Removing the last
            // one clears the flag and records who completed the review.
            if (dto.Comments.Count == 0)
            {
                price.PriceReviewRequired = false;
                price.PriceReviewRequiredCompletedIdUser = idUser;
            }
            // The shortened list is stored back on the price. As with AddPriceReview, saving is
            // left to the caller.
            price.PriceReviewRequiredSystemComment = dto.Serialize();
        }
        #endregion

        #region GetSystemGeneratedPriceRow, UpdateManualPrices

        /// <summary>
        /// Returns the first non-deleted system price of the customer type, or of this agent's
        /// pickup, delivery or combined type. A manual customer type looks up the service customer
        /// row.
        /// </summary>
        public static Price GetSystemGeneratedPriceRow(long idConsignment, Enumerator.PriceType priceType, long optionalAgentIdClient)
        {
            PriceQuery agentPrice = new PriceQuery();
            agentPrice.Where(agentPrice.PriceForeignID == idConsignment,
                agentPrice.PriceDataTable == Enumerator.PriceDataTable.Consignment.ToInt(),
                agentPrice.PriceStatus != Enumerator.PriceStatus.Deleted.ToInt());

            // Both customer types look for the automatic service customer row, so a manual
            // customer call returns the system row, not a manual one.
            if (priceType == Enumerator.PriceType.ConsignmentServiceCustomer ||
                priceType == Enumerator.PriceType.ConsignmentManualCustomer)
            {
                agentPrice.Where(agentPrice.CustomerAgentLimit == Enumerator.CustomerAgentLimit.Customer.ToInt(),
                    agentPrice.PriceType == Enumerator.PriceType.ConsignmentServiceCustomer.ToInt());
            }
            else
            {
                // For agents the requested type is not matched exactly. Any live pickup, delivery
                // or combined price for this agent qualifies, whichever of those types was asked
                // for.
                agentPrice.Where(agentPrice.CustomerAgentIdClient == optionalAgentIdClient,
                    agentPrice.CustomerAgentLimit == Enumerator.CustomerAgentLimit.Agent.ToInt(),
                    agentPrice.Or(agentPrice.PriceType == Enumerator.PriceType.ConsignmentServiceDelivery,
                    agentPrice.PriceType == Enumerator.PriceType.ConsignmentServicePickup,
                    agentPrice.PriceType == Enumerator.PriceType.ConsignmentServicePickupDelivery.ToInt()));
            }

            PriceCollection pColl = new PriceCollection();
            pColl.Load(agentPrice);

            // The query has no ordering, so with several matches the row returned is whichever one
            // the database gives first.
            if (pColl.Count > 0)
            {
                return pColl[0];
            }
            return null;
        }

        public static void UpdateManualPrices(Consignment con, Price price, PriceDetailCollection priceDetailWithNewValues, long idUser)
        {
            long customerAgentIdClient = 0;
            // Only an agent price passes its agent id on; a customer price passes 0.
            if (price.CustomerAgentLimit == (int)DortaNix.Common.Enumerator.CustomerAgentLimit.Agent)
            {
                customerAgentIdClient = price.CustomerAgentIdClient.GetValueOrDefault(0);
            }
            UpdateManualPrices(con, price, priceDetailWithNewValues, idUser, customerAgentIdClient);
        }


        /// <summary>
        /// Rebuilds levy and tax from the base and additional service rows. Other detail rows are
        /// marked deleted and replaced with fresh levy and tax rows. The totals for this side of
        /// the consignment are then recalculated over all of its live prices.
        /// </summary>
        public static void UpdateManualPrices(Consignment con, Price price, PriceDetailCollection priceDetailWithNewValues, long idUser, long agentIdClient)
        {
            Enumerator.PriceType priceType = price.PriceType.ToEnum<Enumerator.PriceType>();
            // Either customer type counts as customer. Every other type is totalled on the
            // supplier side of the consignment.
            bool isCustomerPrice = priceType == Enumerator.PriceType.ConsignmentManualCustomer || priceType == Enumerator.PriceType.ConsignmentServiceCustomer;
            decimal stepTotal = 0;
            decimal additionalTotal = 0;
            Dictionary<string, decimal> additionalServiceList = new Dictionary<string, decimal>();
            // Sums the base rows into stepTotal and the additional service rows by title. Example:
            // one Base row of 100 and two additional rows titled Tailgate worth 20 and 15 give
            // stepTotal 100 and one entry Tailgate = 35. Rows already marked deleted are skipped.
            foreach (PriceDetail pd in priceDetailWithNewValues)
            {
                if (pd.PriceDetailStatus == Enumerator.PriceDetailStatus.Deleted.ToInt())
                {
                    continue;
                }
                if (pd.PriceDetailType == Enumerator.PriceDetailType.Base.ToInt())
                {
                    stepTotal += pd.PriceDetailValue;
                }
                else if (pd.PriceDetailType == Enumerator.PriceDetailType.AdditionalService.ToInt())
                {
                    additionalTotal += pd.PriceDetailValue;
                    if (!additionalServiceList.ContainsKey(pd.PriceDetailTitle))
                    {
                        additionalServiceList.Add(pd.PriceDetailTitle, 0);
                    }
                    additionalServiceList[pd.PriceDetailTitle] += pd.PriceDetailValue;
                }
                else
                {
                    pd.PriceDetailStatus = Enumerator.PriceDetailStatus.Deleted.ToInt();
                }
            }

            // Levy and tax are recalculated from the edited base total and the grouped additional
            // services. They are then added as new rows to the same collection that holds the
            // edited rows.
            RateServiceDetailDto priceDto = LookForLevyAndTaxes(con, price, agentIdClient, priceType, stepTotal, additionalServiceList);
            AddLevyAndTaxPriceDetailRows(priceDetailWithNewValues, priceDto);

            //assign pricedetail to price            
            foreach (var pd in priceDetailWithNewValues)
            {
                pd.IdPrice = price.IdPrice;
            }

            // The price totals come from the recalculated result, not from the sums above.
            price.PriceLevyTotal = priceDto.TotalLevy;
            price.PriceTaxTotal = priceDto.TotalTax;
            price.PriceBaseTotal = priceDto.TotalBase;
            price.PriceAdditionalServiceTotal = priceDto.TotalAdditionalService;
            price.PriceGrandTotal = priceDto.GrandTotal;

            PriceQuery pq = new PriceQuery();
            // Other live prices on the same side of this consignment. This price is left out
            // because its new values exist only in memory; they are added from the object below.
            pq.Where(pq.PriceForeignID == con.IdConsignment, pq.PriceDataTable == Enumerator.PriceDataTable.Consignment.ToInt(),
                pq.PriceStatus != Enumerator.PriceStatus.Deleted.ToInt(), pq.IdPrice != price.IdPrice);

            if (isCustomerPrice)
            {
                pq.Where(pq.CustomerAgentLimit == (int)DortaNix.Common.Enumerator.CustomerAgentLimit.Customer);
            }
            else
            {
                pq.Where(pq.CustomerAgentLimit == (int)DortaNix.Common.Enumerator.CustomerAgentLimit.Agent);
            }

            PriceCollection pqColl = new PriceCollection();
            pq.ReadWriteDb();
            pqColl.Load(pq);

            // The consignment totals add this price's new figures to the other live prices on the
            // same side. Deleted and rejected prices are left out.
            stepTotal = price.PriceBaseTotal;
            additionalTotal = price.PriceAdditionalServiceTotal;
            decimal levyTotalH = price.PriceLevyTotal;
            decimal taxTotalH = price.PriceTaxTotal;

            foreach (Price pH in pqColl)
            {
                if (pH.PriceStatus != Enumerator.PriceStatus.Deleted.ToInt() && pH.PriceStatus != Enumerator.PriceStatus.Rejected.ToInt())
                {
                    stepTotal += pH.PriceBaseTotal;
                    additionalTotal += pH.PriceAdditionalServiceTotal;
                    levyTotalH += pH.PriceLevyTotal;
                    taxTotalH += pH.PriceTaxTotal;
                }
            }

            // Example: this agent price now has base 100 and another live agent price has base 50,
            // so the supplier base total on the consignment becomes 150.
            UpdateConsignmentWithPriceTotals(con, stepTotal, additionalTotal, levyTotalH, taxTotalH, isCustomerPrice);
            // The consignment, the price and all detail rows are saved as one unit.
            using (esTransactionScope scope = new esTransactionScope())
            {
                con.Save();
                price.Save();
                priceDetailWithNewValues.Save();
                scope.Complete();
            }

            // After the commit, a prepaid customer and agent pair gets a credit transaction for
            // this price.
            if (CustomerCreditBalanceHelper.IsPrePaidCustomer(price.IdClient.GetValueOrDefault(0), price.CustomerAgentIdClient.GetValueOrDefault(0)))
            {
                CustomerCreditBalanceHelper.AddCustomerCreditTransaction(price.IdPrice);
            }
            // The invoice totals are updated. A price with no invoice passes 0.
            InvoiceHelper.UpdateInvoiceTotals(price.IdInvoice.GetValueOrDefault(0));
        }

        /// <summary>
        /// Builds a one-row flat rate from the edited base total and the additional services, then
        /// runs the calculator only for levies and taxes.
        /// </summary>
        public static RateServiceDetailDto LookForLevyAndTaxes(Consignment con, Price price, long agentIdClient, Enumerator.PriceType priceType, decimal baseTotal, Dictionary<string, decimal> additionalServiceList)
        {
            // The request is built from the consignment, so the levy and tax rules see its data.
            // The ignore-cubic flag comes from the price being edited.
            DortaNix.Common.Dto.RateServiceRequestDto request = new DortaNix.Common.Dto.RateServiceRequestDto(con, priceType, agentIdClient);
            request.PriceIgnoreCubicConversion = price.PriceIgnoreCubicConversion.GetValueOrDefault(false);
            request.CustomerIdClient = con.ConsignCustomerIdClient.GetValueOrDefault(0);

            RateCalculatorLogicHelperDto logicHelper = new RateCalculatorLogicHelperDto();
            // Zones come from the price's rating zones, not from the consignment's headports, so
            // the levies use the zones the price was rated on.
            logicHelper.SenderZone = ZoneHelper.GetZoneName(price.PriceRatingFromIdZone.GetValueOrDefault(0), con.IdClient.GetValueOrDefault(0));
            logicHelper.ReceiverZone = ZoneHelper.GetZoneName(price.PriceRatingToIdZone.GetValueOrDefault(0), con.IdClient.GetValueOrDefault(0));

            logicHelper.LabelRouteZoneFrom = con.ConsignmentLabelRouteFromZone;
            logicHelper.LabelRouteZoneTo = con.ConsignmentLabelRouteZone;

            logicHelper.FromIdSuburb = con.SenderIdSuburb.GetValueOrDefault(0);
            logicHelper.ToIdSuburb = con.ReceiverIdSuburb.GetValueOrDefault(0);
            logicHelper.LocationTypeReceiver = con.ConsignmentReceiverLocationType.GetValueOrDefault(Enumerator.LocationType.Unknown.ToInt()).ToEnum<Enumerator.LocationType>();
            logicHelper.LocationTypeSender = con.ConsignmentSenderLocationType.GetValueOrDefault(Enumerator.LocationType.Unknown.ToInt()).ToEnum<Enumerator.LocationType>();

            // Quantity and weight are converted to decimal, and null totals become 0.
            logicHelper.TotalQty = (decimal)con.ConsignmentTotalQty.GetValueOrDefault(0);
            logicHelper.TotalWeight = (decimal)con.ConsignmentTotalWeight.GetValueOrDefault(0);
            logicHelper.TotalCubic = con.ConsignmentTotalCubic.GetValueOrDefault(0);
            logicHelper.IsPointToPoint = con.ConsignmentIsPointToPoint.GetValueOrDefault(false);
            logicHelper.ServiceLevel = con.ConsignmentServiceType;

            RateServiceDetailDto finalResult = new RateServiceDetailDto(request);
            // The whole edited base is carried by one flat-rate row titled ManualPriceChange with
            // a quantity of 1. For example, a base of 250 becomes a single row of 1 × 250.
            RateServiceDetailRowDto itemRow = new RateServiceDetailRowDto(new RateServiceRequestRowDto(), Enumerator.RateServicePriceType.FlatRate, "ManualPriceChange", finalResult);
            itemRow.AddValue(1, baseTotal, Enumerator.RateServicePriceType.FlatRate);
            finalResult.ItemRowList.Add(itemRow);

            // The rate type follows the stored type of the price, not the priceType parameter.
            // Either customer type gives ServiceCustomer; any other type gives ServiceSupplier.
            Enumerator.PriceType dtoPriceType = price.PriceType.ToEnum<Enumerator.PriceType>();
            if (dtoPriceType == Enumerator.PriceType.ConsignmentManualCustomer || dtoPriceType == Enumerator.PriceType.ConsignmentServiceCustomer)
            {
                finalResult.RateTypeOfRate = Enumerator.RateType.ServiceCustomer;
            }
            else
            {
                finalResult.RateTypeOfRate = Enumerator.RateType.ServiceSupplier;
            }

            // One additional service charge is made per title, with quantity 1 and the summed
            // value, so Tailgate = 35 becomes a single charge of 35.
            foreach (string title in additionalServiceList.Keys)
            {
                DortaNix.Common.Dto.RateServiceAdditionalServiceChargeDto additionalServiceCharge = new DortaNix.Common.Dto.RateServiceAdditionalServiceChargeDto(finalResult) { Title = title };
                additionalServiceCharge.AddValue(1, additionalServiceList[title]);
                finalResult.AdditionalServiceList.Add(additionalServiceCharge);
            }

            // Levies are inserted before taxes, so the tax step runs over a result that already
            // holds its levies.
            RateCalculator.InsertServiceRateLevy(finalResult, logicHelper, con.IdClient.GetValueOrDefault(0));

            RateCalculator.InsertServiceTax(finalResult, logicHelper);

            return finalResult;
        }

        #endregion

        #region PriceInvoiceCheckRequired_ConsignmentAction 
        /// <summary>
        /// Flags every live consignment price that is not yet on an invoice for an invoice check,
        /// then saves them all in one call. Prices already on an invoice are left as they are.
        /// </summary>
        public static void PriceInvoiceCheckRequired_ConsignmentAction(long idConsignment)
        {
            PriceQuery pq = new PriceQuery();
            pq.Where(pq.PriceForeignID == idConsignment,
                pq.PriceDataTable == Enumerator.PriceDataTable.Consignment.ToInt(),
                pq.PriceStatus != Enumerator.PriceStatus.Deleted.ToInt(),
                pq.IdInvoice.IsNull());
            PriceCollection pqColl = new PriceCollection();
            pqColl.Load(pq);
            foreach (Price price in pqColl)
            {
                price.PriceInvoiceCheckRequired = true;
            }
            pqColl.Save();
        }
        #endregion

        #region UpdateConsignmentServiceCustomer
        /// <summary>
        /// Short form that updates invoice totals straight away.
        /// </summary>
        public static Price UpdateConsignmentServiceCustomer(long idConsignment, long idUser)
        {
            return UpdateConsignmentServiceCustomer(idConsignment, idUser, true);
        }

        public static Price UpdateConsignmentServiceCustomer(long idConsignment, long idUser, bool checkInvoiceTotals)
        {
            // A customer price is not tied to an agent, so the agent id passed is 0.
            return UpdateConsignmentPrice(idConsignment, idUser, Enumerator.PriceType.ConsignmentServiceCustomer, 0, checkInvoiceTotals);
        }
        #endregion

        #region UpdateConsignmentServiceAllAgents
        /// <summary>
        /// Short form that updates invoice totals straight away for each agent price.
        /// </summary>
        public static void UpdateConsignmentServiceAllAgents(long idConsignment, long idClient, long idUser)
        {
            UpdateConsignmentServiceAllAgents(idConsignment, idClient, idUser, true);
        }


        /// <summary>
        /// Finds the first non-cancelled pickup agent and delivery agent in the assignment history.
        /// When one agent did both, a single combined price is made. Any agent price whose type is
        /// not kept is removed afterwards.
        /// </summary>
        public static void UpdateConsignmentServiceAllAgents(long idConsignment, long idClient, long idUser, bool checkInvoiceTotals)
        {
            // The order of events decides the result. The first event of each kind takes its slot,
            // and a later event replaces it only when the held event is cancelled and the new one
            // is not.
            ConsignmentAssignmentHistoryDto agentHx = ConsignmentHelper.GetConsignmentAssignmentHistory(idConsignment, idClient);
            ConsignmentAssignmentHistoryEvent lastAgentEventHx = agentHx.LastEvent;

            ConsignmentAssignmentHistoryEvent pickupAgentHx = null;
            ConsignmentAssignmentHistoryEvent deliveryAgentHx = null;
            bool diffPickUp = false;
            bool diffDel = false;
            foreach (ConsignmentAssignmentHistoryEvent ev in agentHx.Events)
            {
                // Events with no agent (a company driver) still take the pickup or delivery slot,
                // so that leg is not charged to an agent; a cancelled one gives way to a later live
                // agent below.
                if (ev.AgentIdClient <= 0)
                {
                    if (ev.IsPickup && pickupAgentHx == null)
                    {
                        pickupAgentHx = ev;
                    }
                    else if (!ev.IsPickup && deliveryAgentHx == null)
                    {
                        deliveryAgentHx = ev;
                    }
                    continue;
                }

                // Example: pickup by agent A (cancelled), then pickup by agent B, then delivery by
                // agent B. A takes the pickup slot, and B replaces it because A was cancelled. B
                // also takes the delivery slot, so one combined price is made for B.
                if (ev.IsPickup && pickupAgentHx == null)
                {
                    pickupAgentHx = ev;
                }
                else if (!ev.IsPickup && deliveryAgentHx == null)
                {
                    deliveryAgentHx = ev;
                }
                else if (ev.IsPickup)
                {
                    // A later live pickup, while the held pickup is also live, leaves the held one
                    // in place and only sets diffPickUp. That flag later adds a multi-agent review
                    // comment to the price.
                    if (pickupAgentHx.CancelledEvent && !ev.CancelledEvent)
                    {
                        pickupAgentHx = ev;
                    }
                    else if (!pickupAgentHx.CancelledEvent && !ev.CancelledEvent)
                    {
                        diffPickUp = true;
                    }
                }
                else
                {
                    if (deliveryAgentHx.CancelledEvent && !ev.CancelledEvent)
                    {
                        deliveryAgentHx = ev;
                    }
                    else if (!deliveryAgentHx.CancelledEvent && !ev.CancelledEvent)
                    {
                        diffDel = true;
                    }
                }
            }

            // These price types are never removed at the end: manual agent, manual customer and
            // service customer. Each agent service type priced below is added to the list.
            List<int> priceTypeToKeep = new List<int>() { DortaNix.Common.Enumerator.PriceType.ConsignmentManualAgent.ToInt(), DortaNix.Common.Enumerator.PriceType.ConsignmentManualCustomer.ToInt(), DortaNix.Common.Enumerator.PriceType.ConsignmentServiceCustomer.ToInt() };

            // Both legs have the same agent with an id above 0, so one combined price is made for
            // that agent. The review comment is added if either leg also had a second live agent.
            if (pickupAgentHx != null && deliveryAgentHx != null && pickupAgentHx.AgentIdClient > 0 && pickupAgentHx.AgentIdClient == deliveryAgentHx.AgentIdClient) //if there is a valid pickup and delivery agent, and the agent is the same for both pickup and deilvery
            {
                Price pickupDeliveryPrice = UpdateConsignmentPrice(idConsignment, idUser, Enumerator.PriceType.ConsignmentServicePickupDelivery, deliveryAgentHx.AgentIdClient, checkInvoiceTotals);
                if (diffDel || diffPickUp)
                {
                    AddWarningForMultiAgentsUsed(pickupDeliveryPrice);
                }
                priceTypeToKeep.Add(Enumerator.PriceType.ConsignmentServicePickupDelivery.ToInt());//so we don't remove this at end
            }
            else
            {
                // A pickup slot held by an event without an agent gives no pickup price. It still
                // counts as a pickup event, so the delivery agent is then priced for delivery
                // only.
                if (pickupAgentHx != null && pickupAgentHx.AgentIdClient > 0)//if there is a valid pickup agent
                {
                    Enumerator.PriceType priceType = Enumerator.PriceType.ConsignmentServicePickup;
                    // With no delivery event at all, the pickup agent is priced for both legs.
                    if (deliveryAgentHx == null)
                    {
                        priceType = Enumerator.PriceType.ConsignmentServicePickupDelivery;
                    }
                    Price p1 = UpdateConsignmentPrice(idConsignment, idUser, priceType, pickupAgentHx.AgentIdClient, checkInvoiceTotals);
                    if (p1 != null)
                    {
                        if (diffPickUp)
                        {
                            AddWarningForMultiAgentsUsed(p1);
                        }
                    }
                    priceTypeToKeep.Add(priceType.ToInt());
                }
                // Delivery mirrors pickup. With no pickup event at all, the delivery agent is
                // priced for both legs.
                if (deliveryAgentHx != null && deliveryAgentHx.AgentIdClient > 0)//if there is a valid delivery agent
                {
                    Enumerator.PriceType priceType = Enumerator.PriceType.ConsignmentServiceDelivery;
                    if (pickupAgentHx == null)
                    {
                        priceType = Enumerator.PriceType.ConsignmentServicePickupDelivery;
                    }
                    Price p1 = UpdateConsignmentPrice(idConsignment, idUser, priceType, deliveryAgentHx.AgentIdClient, checkInvoiceTotals);
                    if (p1 != null)
                    {
                        if (diffDel)
                        {
                            AddWarningForMultiAgentsUsed(p1);
                        }
                    }
                    priceTypeToKeep.Add(priceType.ToInt());
                }
            }

            //any extra agent prices will be removed            
            PriceQuery pq = new PriceQuery();
            pq.ReadWriteDb();
            // Finds every live price of this client and consignment whose type is not in the kept
            // list. Example: when only a delivery price was made, an older Pickup or
            // PickupDelivery price is picked up here.
            pq.Where(pq.PriceForeignID == idConsignment, pq.PriceDataTable == Enumerator.PriceDataTable.Consignment.ToInt(), pq.IdClient == idClient,
                pq.PriceStatus != Enumerator.PriceStatus.Deleted.ToInt(),
                pq.PriceType.NotIn(priceTypeToKeep.ToArray()));
            PriceCollection pqColl = new PriceCollection();
            pqColl.Load(pq);

            foreach (Price p in pqColl)
            {
                // An invoice-locked price is not removed. It is flagged for a credit review, and
                // the consignment totals are recalculated.
                if (p.PriceStatus == Enumerator.PriceStatus.InvoiceLocked.ToInt())
                {
                    AddPriceReview(p, DortaNix.Common.Enumerator.PriceReviewRequiredType.CheckForCreditAgainstAgent);
                    p.Save();

                    // The consignment is loaded again for each locked price and re-totalled with
                    // that price still counted, since the price stays in place.
                    Consignment con = new Consignment();
                    con.LoadByPrimaryKey(idConsignment);
                    PriceRemoveAddFromConsignmentReTotals(p, con, false);
                    con.Save();

                    continue;
                }

                // An unlocked extra price is taken off its invoice first. A system comment is then
                // written and the price deleted.
                if (p.IdInvoice.GetValueOrDefault(0) > 0)
                {
                    InvoiceHelper.RemovePriceFromInvoice(p, idUser);
                }
                ConsignmentCommentHelper.AddComment(p.PriceForeignID.GetValueOrDefault(0), idClient, DortaNix.Common.Enumerator.ConsignmentCommentType.System, "Price removed by system due to conflict in pickup/delivery agent assignment", idUser, DateTime.UtcNow, 0);
                // This overload loads the consignment again, re-sums its totals without this
                // price, and marks the price deleted.
                RemoveConsignmentPrice(p, idConsignment);
            }
        }

        /// <summary>
        /// Null means no price was saved for that agent, so there is nothing to flag. Otherwise the
        /// review comment is added and the price is saved at once.
        /// </summary>
        private static void AddWarningForMultiAgentsUsed(Price price)
        {
            if (price == null)
            {
                return;
            }
            AddPriceReview(price, Enumerator.PriceReviewRequiredType.CheckForMultiAgents);
            price.Save();
        }
        #endregion

        #region UpdateConsignmentPrice
        private static bool CheckMelterixRunsheetCalc(Consignment con)
        {
            // Without a linked manifest no calculation runs, and false is returned.
            if (con.LinkedIdManifest.GetValueOrDefault(0) <= 0)
            {
                return false;
            }

            Manifest man = new Manifest();
            // The linked manifest supplies the creating user that the other runsheets must share.
            man.LoadByPrimaryKey(con.LinkedIdManifest.GetValueOrDefault(0));

            ManifestQuery mq = new ManifestQuery();
            // Collects the runsheet manifests of the same client, made by the same user, dated
            // from ConsignmentDate up to but not including one day later.
            mq.Where(mq.IdClient == con.IdClient.GetValueOrDefault(0),
                mq.ManifestType == Enumerator.ManifestType.Runsheet.ToInt(),
                mq.ManifestDate >= con.ConsignmentDate,
                mq.ManifestDate < con.ConsignmentDate.AddDays(1),
                mq.ManifestCreatedIdUser == man.ManifestCreatedIdUser);
            mq.Select(mq.IdManifest);
            ManifestCollection mc = new ManifestCollection();
            mc.Load(mq);

            List<long> manifestList = new List<long>();
            foreach (var m in mc)
            {
                manifestList.Add(m.IdManifest);
            }

            // The weighting runs over the collected manifest ids, with the consignment date
            // converted to UTC using the client's time zone. True means the calculation ran and
            // may have changed the consignment.
            ManifestHelper.CalculateMelterixMetroRunsheetWeighting(con.IdClient.GetValueOrDefault(0), con.IdConsignment, man.ManifestCreatedIdUser.GetValueOrDefault(0), manifestList, con.ConsignmentDate.ConvertTimeToUtc(new ClientHelper().GetClientTimeZone(con.IdClient.GetValueOrDefault(0))));
            return true;
        }


        /// <summary>
        /// Runs the checks in order: exceptions, customer manifests, sub consignments, missing
        /// customer or agent, non-urgent web service rates, the module switch, and the finance
        /// start date. Each check that fails writes a comment, clears the price check flag and
        /// returns null. Otherwise the price is calculated and saved. It returns the existing price
        /// when that one was locked, else the price it saved (null when none was saved).
        /// </summary>
        private static Price UpdateConsignmentPrice(long idConsignment, long idUser, Enumerator.PriceType priceType, long agentIdClient, bool checkInvoiceTotals)
        {
            Consignment con = new Consignment();
            // An unknown consignment id returns null, with no comment and no flag change.
            if (!con.LoadByPrimaryKey(idConsignment))
            {
                return null;
            }

            if (con.LinkedIdManifest.GetValueOrDefault(0) > 0)
            {
                // The runsheet manifest hours are updated before any skip check, so this happens
                // even when pricing is skipped later.
                ManifestHelper.UpdateRunsheetManifestConsignmentHours(con.LinkedIdManifest.GetValueOrDefault(0), false);
            }

            // A step only for the client Consts.MideRioIdClient. Combined agent pricing of a
            // runsheet consignment whose second reference is still empty first runs
            // CheckMelterixRunsheetCalc.
            if (con.IdClient.GetValueOrDefault(0) == Consts.MideRioIdClient)
            {
                if (priceType == Enumerator.PriceType.ConsignmentServicePickupDelivery)
                {
                    if (con.LinkedIdManifest.GetValueOrDefault(0) > 0 && con.CustomerName == Consts.RunsheetCustomerName && con.ConsignmentOtherReferences2 == string.Empty) //runsheets where reference 2 is hours, only set if not filled
                    {
                        if (CheckMelterixRunsheetCalc(con))
                        {
                            // The runsheet calculation saves changes to the consignment, so it is
                            // reloaded before pricing.
                            con = new Consignment();
                            if (!con.LoadByPrimaryKey(idConsignment))
                            {
                                return null;
                            }
                        }
                    }
                }
            }

            // Stays 0 for customer types; for agent types it takes the agent id below.
            long customerAgentIdClient = 0;
            // Uses the enum name: any type containing "Customer" is priced without an agent.
            if (!priceType.ToString().Contains("Customer"))
            {
                customerAgentIdClient = agentIdClient;
            }

            // PriceRequired receives the agent id only for agent types. When it returns false, a
            // system comment is written, with the agent name after a dash when there is an agent.
            if (!PriceRequired(con, customerAgentIdClient))
            {
                string note = "Price Skip due to Settings->Consignment Exceptions Logic";
                if (customerAgentIdClient > 0)
                {
                    note += "-" + new ClientHelper().GetClientName(customerAgentIdClient);
                }
                ConsignmentCommentHelper.AddComment(idConsignment, con.IdClient.GetValueOrDefault(0), Enumerator.ConsignmentCommentType.System, note, idUser, DateTime.UtcNow, 0);
                con.ConsignmentPriceCheck = false;
                con.Save();

                // A skipped customer price removes the existing automatic customer price. A
                // skipped agent price removes the existing price of the same agent type, whichever
                // agent it belongs to. Manual types remove nothing.
                if (priceType == Enumerator.PriceType.ConsignmentServiceCustomer)
                {
                    PriceQuery aq = new PriceQuery();
                    aq.ReadWriteDb();
                    aq.Where(aq.PriceForeignID == idConsignment,
                                        aq.PriceDataTable == Enumerator.PriceDataTable.Consignment.ToInt(),
                                        aq.CustomerAgentLimit == Enumerator.CustomerAgentLimit.Customer.ToInt(),
                                        aq.PriceType == priceType.ToInt(),
                                        aq.PriceStatus != Enumerator.PriceStatus.Deleted.ToInt());
                    PriceCollection aqColl = new PriceCollection();
                    aqColl.Load(aq);

                    if (aqColl.Count > 0)
                    {
                        // Only the first matching price is removed. It goes through the path that
                        // re-sums the consignment totals.
                        RemoveConsignmentPrice(aqColl[0], con);
                    }
                }
                else
                {
                    switch (priceType)
                    {
                        case Enumerator.PriceType.ConsignmentServicePickup:
                        case Enumerator.PriceType.ConsignmentServicePickupDelivery:
                        case Enumerator.PriceType.ConsignmentServiceDelivery:
                            {
                                PriceQuery aq = new PriceQuery();
                                aq.ReadWriteDb();
                                aq.Where(aq.PriceForeignID == idConsignment,
                                    aq.PriceDataTable == Enumerator.PriceDataTable.Consignment.ToInt(),
                                    aq.CustomerAgentLimit == Enumerator.CustomerAgentLimit.Agent.ToInt(),
                                    aq.PriceType == priceType.ToInt(),
                                    aq.PriceStatus != Enumerator.PriceStatus.Deleted.ToInt());
                                PriceCollection aqColl = new PriceCollection();
                                aqColl.Load(aq);

                                if (aqColl.Count > 0)
                                {
                                    RemoveConsignmentPrice(aqColl[0], con);
                                }
                                break;
                            }
                    }
                }
                return null;
            }
            // Consignments linked to a customer manifest are not priced here.
            if ((con.LinkedIdManifest.GetValueOrDefault(0) > 0) && (ManifestHelper.GetLinkedManifestType(con.LinkedIdManifest.GetValueOrDefault(0)) == Enumerator.ManifestType.Customer))
            {
                string note = string.Format("Price calculation not performed against Customer Manifests");
                ConsignmentCommentHelper.AddComment(idConsignment, con.IdClient.GetValueOrDefault(0), Enumerator.ConsignmentCommentType.System, note, idUser, DateTime.UtcNow, 0);
                con.ConsignmentPriceCheck = false;
                con.Save();
                return null;
            }
            // A consignment flagged as a sub consignment is not priced here, whatever the client's
            // exception settings.
            if (con.ConsignmentIsSubconsignment.GetValueOrDefault(false))
            {
                string note = string.Format("Price calculation not performed against sub consignments");
                ConsignmentCommentHelper.AddComment(idConsignment, con.IdClient.GetValueOrDefault(0), Enumerator.ConsignmentCommentType.System, note, idUser, DateTime.UtcNow, 0);
                con.ConsignmentPriceCheck = false;
                con.Save();
                return null;
            }


            bool isCustomer = priceType == Enumerator.PriceType.ConsignmentServiceCustomer || priceType == Enumerator.PriceType.ConsignmentManualCustomer;

            // Customer pricing needs a consign customer id above 0.
            if (isCustomer && con.ConsignCustomerIdClient.GetValueOrDefault(0) <= 0)
            {
                string note = string.Format("Price calculation failed, no customer assigned");
                ConsignmentCommentHelper.AddComment(idConsignment, con.IdClient.GetValueOrDefault(0), Enumerator.ConsignmentCommentType.System, note, idUser, DateTime.UtcNow, 0);
                con.ConsignmentPriceCheck = false;
                con.Save();
                return null;
            }

            // Agent pricing needs an agent id above 0.
            if ((!isCustomer) && (agentIdClient <= 0))
            {
                string note = string.Format("Price calculation failed, no agent/supplier assigned");
                ConsignmentCommentHelper.AddComment(idConsignment, con.IdClient.GetValueOrDefault(0), Enumerator.ConsignmentCommentType.System, note, idUser, DateTime.UtcNow, 0);
                con.ConsignmentPriceCheck = false;
                con.Save();
                return null;
            }


            if ((!isCustomer) && (agentIdClient > 0))
            {
                // A null urgency counts as urgent. Only an explicit false can defer pricing to a
                // web service rate.
                if (!con.ConsignmentPriceCheckUrgent.GetValueOrDefault(true))
                {
                    // Looks for an active rate schedule with an API price export rule among the
                    // rates that are active for this agent and client. One such schedule is enough
                    // to defer the price.
                    RateScheduleQuery rsq = new RateScheduleQuery("q4");
                    RateCustomerAgentQuery raq = new RateCustomerAgentQuery("q5");
                    raq.Where(raq.CustomerAgentIdClient == agentIdClient, raq.IdClient == con.IdClient,
                        raq.RateCustomerAgentStatus == Enumerator.RateCustomerAgentStatus.Active.ToInt());
                    raq.Select(raq.IdRate);

                    rsq.Where(rsq.IdClient == con.IdClient, rsq.IdRate.In(raq),
                        rsq.RateScheduleApiPriceIdExportRule > 0,
                        rsq.RateScheduleStatus == Enumerator.RateScheduleStatus.Active.ToInt());
                    if (rsq.GetRecordCount() > 0)
                    {
                        string note = string.Format("Price calculation skipped, non urgent webservice call price requirement");
                        ConsignmentCommentHelper.AddComment(idConsignment, con.IdClient.GetValueOrDefault(0), Enumerator.ConsignmentCommentType.System, note, idUser, DateTime.UtcNow, 0);
                        con.ConsignmentPriceCheckUrgent = null;
                        con.ConsignmentPriceCheck = false;
                        con.Save();
                        return null;
                    }
                }
                // The urgency flag is cleared on the object for every agent run that gets this
                // far. The change is stored when con is next saved in this run.
                con.ConsignmentPriceCheckUrgent = null;
            }
            else if (isCustomer && con.ConsignCustomerIdClient.GetValueOrDefault(0) > 0 && !con.ConsignmentPriceCheckUrgent.GetValueOrDefault(true))
            {
                RateScheduleQuery rsq = new RateScheduleQuery("q4");

                RateCustomerAgentQuery raq = new RateCustomerAgentQuery("q5");
                raq.Where(raq.CustomerAgentIdClient == con.ConsignCustomerIdClient.GetValueOrDefault(0), raq.IdClient == con.IdClient,
                    raq.RateCustomerAgentStatus == Enumerator.RateCustomerAgentStatus.Active.ToInt());
                raq.Select(raq.IdRate);

                rsq.Where(rsq.IdClient == con.IdClient, rsq.RateScheduleStatus == Enumerator.RateScheduleStatus.Active.ToInt(), rsq.RateScheduleApiPriceIdExportRule > 0);
                rsq.Select(rsq.IdRate);

                RateScheduleQuery rsq2 = new RateScheduleQuery("q6");

                rsq2.Where(rsq2.IdClient == con.IdClient, rsq2.RateScheduleShadowIdRate.In(rsq), rsq2.IdRate.In(raq), rsq2.RateScheduleStatus == Enumerator.RateScheduleStatus.Active.ToInt());

                if (rsq2.GetRecordCount() > 0)
                {
                    string note = string.Format("Price calculation skipped, non urgent webservice call price requirement(.)");
                    ConsignmentCommentHelper.AddComment(idConsignment, con.IdClient.GetValueOrDefault(0), Enumerator.ConsignmentCommentType.System, note, idUser, DateTime.UtcNow, 0);
                    con.ConsignmentPriceCheck = false;
                    con.Save();
                    return null;
                }
            }

            // With the price module off, the flag is cleared without a comment.
            if (!GeneralHelper.PriceModuleModuleEnabled(con.IdClient.GetValueOrDefault(0)))
            {
                con.ConsignmentPriceCheck = false;
                con.Save();
                return null;
            }

            // Point-to-point consignments that are Delivered or Completed get their first active
            // hourly row recalculated from the pickup and delivery times before pricing; that
            // row's description must be a known item name. Status is compared as text.
            if (con.ConsignmentIsPointToPoint.GetValueOrDefault(false) && (con.ConsignmentStatus == Enumerator.ConsignmentStatus.Delivered.ToString() || con.ConsignmentStatus == Enumerator.ConsignmentStatus.Completed.ToString()))
            {
                ConsignmentRowSummary itemRow = null;
                foreach (var itemx in con.ConsignmentRowSummaryCollectionByIdConsignment)
                {
                    if (itemx.ConsignmentRowSummaryStatus.GetValueOrDefault(Enumerator.ConsignmentItemStatus.Active.ToInt()) == Enumerator.ConsignmentItemStatus.Active.ToInt()
                        && StringExtensions.IsHourlyDescription(itemx.Description))
                    {
                        if (ItemTypeHelper.GetItemName(con.IdClient.GetValueOrDefault(0), itemx.Description) != null)
                        {
                            itemRow = itemx;
                            break;
                        }
                    }
                }

                if (itemRow != null)
                {
                    UpdateConsignmentPointToPointHourlyValues(con, itemRow);
                }
            }

            DateTime startDate = ClientHelper.ClientPriceModuleStartDate(con.IdClient.GetValueOrDefault(0));
            // DateTime.MinValue means no start date is set, so pricing always goes ahead.
            if (startDate != DateTime.MinValue && startDate > con.ConsignmentDate)
            {
                // The note shows the start date formatted in the client's default culture.
                string note = string.Format("Price failed as Consignment date before Finance start date of {0}", startDate.ToString_SimpleDate(new ClientHelper().GetClientDefaultTimeCultureDto(con.IdClient.GetValueOrDefault(0))));
                ConsignmentCommentHelper.AddComment(idConsignment, con.IdClient.GetValueOrDefault(0), Enumerator.ConsignmentCommentType.System, note, idUser, DateTime.UtcNow, 0);
                con.ConsignmentPriceCheck = false;
                con.Save();
                return null;
            }


            // An existing system price passes on its ignore-cubic flag. A locked or invoice-locked
            // one is returned unchanged, with the price check cleared.
            Price p = GetSystemGeneratedPriceRow(con.IdConsignment, priceType, agentIdClient);
            bool isIgnoreCubic = false;
            if (p != null)
            {
                isIgnoreCubic = p.PriceIgnoreCubicConversion.GetValueOrDefault(false);

                if (p.PriceIsLocked.GetValueOrDefault(false) || p.PriceStatus == Enumerator.PriceStatus.InvoiceLocked.ToInt())
                {
                    con.ConsignmentPriceCheck = false;
                    con.Save();
                    return p;//logic to prevent locked/rejected being updated
                }
            }
            DortaNix.Common.Dto.RateServiceRequestDto requestTest = new DortaNix.Common.Dto.RateServiceRequestDto(con, priceType, agentIdClient);
            requestTest.PriceIgnoreCubicConversion = isIgnoreCubic;

            // RateCalculator returns all candidate rates. Which one is written is decided inside
            // AddConsignmentPrice.
            DortaNix.Common.Dto.RateServiceResultDto result = RateCalculator.GetCustomerAgentPrice(requestTest);
            // The agent on the current assignment is passed to AddConsignmentPrice as
            // useRateIfCustomerAgentIdClientExists, which feeds the priority scoring in
            // DiscoverValidRateToUse. It is 0 when there is no assignment or no agent on it.
            ConsignmentAssignmentDriverAgentDto assigmentPickup = ConsignmentHelper.GetCurrentConsignmentAgentDriverAssignment(idConsignment, con.IdClient.GetValueOrDefault(0));

            long driverAgentClient = 0;
            if (assigmentPickup != null)
            {
                if (assigmentPickup.AgentIdClient > 0)
                {
                    driverAgentClient = assigmentPickup.AgentIdClient;
                }
            }

            Price saved = new Price();
            // AddConsignmentPrice returns 0 when it skips, loading id 0 fails, and null is
            // returned. Otherwise the saved price is loaded fresh.
            return saved.LoadByPrimaryKey(AddConsignmentPrice(idUser, priceType, con, result, agentIdClient, driverAgentClient, checkInvoiceTotals)) ? saved : null;
        }

        private static void UpdateConsignmentPointToPointHourlyValues(Consignment con, ConsignmentRowSummary itemRow)
        {
            decimal newTotalAmt = 0;
            // Both timestamps are needed. If either is null the total stays 0 and the row is not
            // touched.
            if (con.ConsignmentPickupCompleteDate != null && con.ConsignmentDeliveryFirstCompleteDate != null)
            {
                // Pickup is rounded down and delivery up, which makes the billed hours never
                // shorter than the real ones. 9:03 to 10:58 becomes 9:00 to 11:00, which is 2
                // hours.
                con.ConsignmentPickupCompleteDate = con.ConsignmentPickupCompleteDate.Value.Round(5, Enumerator.RoundDirection.Down);
                con.ConsignmentDeliveryFirstCompleteDate = con.ConsignmentDeliveryFirstCompleteDate.Value.Round(5, Enumerator.RoundDirection.Up);

                // The span between the rounded times is rounded again with RoundTo(5) and turned
                // into hours. A delivery before pickup gives a negative span, which is flipped to
                // positive. The rounded times stay on con and are stored when it is next saved.
                newTotalAmt = (decimal)con.ConsignmentDeliveryFirstCompleteDate.Value.Subtract(con.ConsignmentPickupCompleteDate.Value).RoundTo(5).TotalHours;
                if (newTotalAmt < 0)
                {
                    newTotalAmt = 0 - newTotalAmt;
                }
            }

            // Only a positive number of hours replaces the row quantity. The row is saved at once,
            // outside any price transaction.
            if (newTotalAmt > 0)
            {
                itemRow.QuantityDecimal = newTotalAmt;
                itemRow.Save();
            }
        }
        #endregion

        #region Reactive/Remove ConsignmentPrice, PriceRemoveAddFromConsignmentReTotals

        /// <summary>
        /// Loads the consignment by id and passes both objects to the overload that does the work.
        /// </summary>
        public static void ReactiveConsignmentPrice(BusinessObjects.Price price, long idConsignment)
        {
            Consignment con = new Consignment();
            con.LoadByPrimaryKey(idConsignment);
            ReactiveConsignmentPrice(price, con);
        }


        public static void ReactiveConsignmentPrice(Price price, Consignment con)
        {
            // Totals are computed while the price is still marked deleted. Its status then becomes
            // PendingInvoice, and both rows are saved in one transaction.
            PriceRemoveAddFromConsignmentReTotals(price, con, false);
            price.PriceStatus = Enumerator.PriceStatus.PendingInvoice.ToInt();
            using (esTransactionScope scope = new esTransactionScope())
            {
                con.Save();
                price.Save();
                scope.Complete();
            }

            // A prepaid customer and agent pair gets a credit transaction after the commit.
            if (CustomerCreditBalanceHelper.IsPrePaidCustomer(price.IdClient.GetValueOrDefault(0), price.CustomerAgentIdClient.GetValueOrDefault(0)))
            {
                CustomerCreditBalanceHelper.AddCustomerCreditTransaction(price.IdPrice);
            }
        }

        public static void RemoveConsignmentPrice(long idPrice)
        {
            Price price = new Price();
            price.LoadByPrimaryKey(idPrice);
            // An invoice-locked price is not removed.
            if (price.PriceStatus == Enumerator.PriceStatus.InvoiceLocked.ToInt())
            {
                return;
            }

            // Invoice levies and invoice manual prices have no consignment, so they are only
            // marked deleted and taken off their invoice. Every other type goes through the
            // consignment path, which re-sums the totals.
            if (price.PriceType != Enumerator.PriceType.InvoiceLevy.ToInt() && price.PriceType != Enumerator.PriceType.InvoiceManual.ToInt())
            {
                Consignment con = new Consignment();
                // For consignment prices, PriceForeignID holds the consignment id.
                con.LoadByPrimaryKey(price.PriceForeignID.GetValueOrDefault(0));
                RemoveConsignmentPrice(price, con);
            }
            else
            {
                price.PriceStatus = Enumerator.PriceStatus.Deleted.ToInt();
                using (esTransactionScope scope = new esTransactionScope())
                {
                    price.Save();
                    scope.Complete();
                }
                if (price.IdInvoice.GetValueOrDefault(0) > 0)
                {
                    InvoiceHelper.RemovePriceFromInvoice(price, Consts.SystemIdUser);
                }
            }
        }

        /// <summary>
        /// Loads the consignment by id and passes it to the overload that does the work.
        /// </summary>
        public static void RemoveConsignmentPrice(Price price, long idConsignment)
        {
            Consignment con = new Consignment();
            con.LoadByPrimaryKey(idConsignment);
            RemoveConsignmentPrice(price, con);
        }


        public static void RemoveConsignmentPrice(Price price, Consignment con)
        {
            if (price.PriceStatus == Enumerator.PriceStatus.InvoiceLocked.ToInt())
            {
                return;
            }
            // The totals are re-summed without this price before it is marked deleted. The
            // consignment and the price are then saved together.
            PriceRemoveAddFromConsignmentReTotals(price, con, true);
            price.PriceStatus = Enumerator.PriceStatus.Deleted.ToInt();
            using (esTransactionScope scope = new esTransactionScope())
            {
                con.Save();
                price.Save();
                scope.Complete();
            }

            if (CustomerCreditBalanceHelper.IsPrePaidCustomer(price.IdClient.GetValueOrDefault(0), price.CustomerAgentIdClient.GetValueOrDefault(0)))
            {
                CustomerCreditBalanceHelper.AddCustomerCreditTransaction(price.IdPrice);
            }

            // The price is taken off its invoice after the commit, as the system user.
            if (price.IdInvoice.GetValueOrDefault(0) > 0)
            {
                InvoiceHelper.RemovePriceFromInvoice(price, Consts.SystemIdUser);
            }

        }

        /// <summary>
        /// Recalculates this side's consignment totals from the other live prices. When removing,
        /// the given price is left out. When reactivating, it is included even if it is still
        /// marked deleted, because it is saved afterwards. Rejected prices never count.
        /// </summary>
        private static void PriceRemoveAddFromConsignmentReTotals(Price price, Consignment con, bool isRemoval)
        {
            // Only the two customer types count as customer. Every other type is totalled on the
            // agent side.
            bool iscust = price.PriceType == Enumerator.PriceType.ConsignmentServiceCustomer.ToInt()
                || price.PriceType == Enumerator.PriceType.ConsignmentManualCustomer.ToInt();

            PriceQuery pq = new PriceQuery();
            if (isRemoval)
            {
                pq.Where(pq.PriceForeignID == con.IdConsignment, pq.PriceDataTable == Enumerator.PriceDataTable.Consignment.ToInt(),
                    pq.PriceStatus != Enumerator.PriceStatus.Deleted.ToInt(), pq.IdPrice != price.IdPrice);
            }
            else
            {
                // When reactivating, the query also returns this price even though it is still
                // marked deleted.
                pq.Where(pq.PriceForeignID == con.IdConsignment, pq.PriceDataTable == Enumerator.PriceDataTable.Consignment.ToInt(),
                    pq.Or(pq.PriceStatus != Enumerator.PriceStatus.Deleted.ToInt(), pq.IdPrice == price.IdPrice));
            }

            if (iscust)
            {
                pq.Where(pq.CustomerAgentLimit == Enumerator.CustomerAgentLimit.Customer.ToInt());
            }
            else
            {
                pq.Where(pq.CustomerAgentLimit == Enumerator.CustomerAgentLimit.Agent.ToInt());
            }

            PriceCollection pqColl = new PriceCollection();
            pq.ReadWriteDb();
            pqColl.Load(pq);

            decimal stepTotal = 0;
            decimal additionalTotal = 0;
            decimal levyTotal = 0;
            decimal taxTotal = 0;
            foreach (Price pH in pqColl)
            {
                // Example: agent prices A with base 100 (live), B with base 40 (rejected), and C
                // with base 60 (being reactivated, still deleted). A and C count and B does not,
                // so the supplier base total becomes 160.
                if ((pH.PriceStatus != Enumerator.PriceStatus.Deleted.ToInt() || (!isRemoval && pH.IdPrice == price.IdPrice)) && pH.PriceStatus != Enumerator.PriceStatus.Rejected.ToInt())
                {
                    stepTotal += pH.PriceBaseTotal;
                    additionalTotal += pH.PriceAdditionalServiceTotal;
                    levyTotal += pH.PriceLevyTotal;
                    taxTotal += pH.PriceTaxTotal;
                }
            }

            UpdateConsignmentWithPriceTotals(con, stepTotal, additionalTotal, levyTotal, taxTotal, iscust);
        }
        #endregion

        #region AddConsignmentPrice

        /// <summary>
        /// Returns the id of the saved price, or 0 when the run stopped early.
        /// useRateIfCustomerAgentIdClientExists goes to the rate priority scoring, while
        /// agentIdClient is the agent the price belongs to.
        /// </summary>
        public static long AddConsignmentPrice(long idUser, Enumerator.PriceType priceType, Consignment con, DortaNix.Common.Dto.RateServiceResultDto result, long agentIdClient = 0, long useRateIfCustomerAgentIdClientExists = 0, bool checkInvoiceTotals = true)
        {
            bool isCustomerPrice = priceType == Enumerator.PriceType.ConsignmentManualCustomer || priceType == Enumerator.PriceType.ConsignmentServiceCustomer;
            // The lock below is keyed on this consignment id, so runs for different consignments
            // do not wait on each other. It is released when the using block ends, including on
            // every early return.
            long idConsignment = con.IdConsignment;

            Price price = null;
            PriceDetailCollection pdColl = new PriceDetailCollection();

            //this is so parallel executions wont take place as price set to 0 till enddate etc

            using (var @mutex = new GlobalAccessLock(idConsignment.ToString() + "_Price", 4))
            {
                // A customer service price that was deleted stops any new automatic customer price
                // for this consignment; the method clears the price check flag and returns 0.
                if (priceType == Enumerator.PriceType.ConsignmentServiceCustomer)
                {
                    PriceQuery newQ = new PriceQuery();
                    newQ.ReadWriteDb();
                    newQ.Where(newQ.PriceForeignID == idConsignment,
                        newQ.PriceDataTable == Enumerator.PriceDataTable.Consignment.ToInt(),
                        newQ.CustomerAgentLimit == Enumerator.CustomerAgentLimit.Customer.ToInt(),
                        newQ.PriceType == priceType.ToInt(),
                        newQ.PriceStatus == Enumerator.PriceStatus.Deleted.ToInt());
                    if (newQ.GetRecordCount() > 0)
                    {
                        con.ConsignmentPriceCheck = false;
                        con.Save();
                        return 0;
                    }
                }
                else if (priceType == Enumerator.PriceType.ConsignmentServicePickup
                    || priceType == Enumerator.PriceType.ConsignmentServiceDelivery
                    || priceType == Enumerator.PriceType.ConsignmentServicePickupDelivery)
                {
                    // Looks for an agent price of this type and this agent that was deleted
                    // before. Runs for another agent are not affected by it.
                    PriceQuery newQ = new PriceQuery();
                    newQ.ReadWriteDb();
                    newQ.Where(newQ.PriceForeignID == idConsignment,
                               newQ.PriceDataTable == Enumerator.PriceDataTable.Consignment.ToInt(),
                               newQ.CustomerAgentLimit == Enumerator.CustomerAgentLimit.Agent.ToInt(),
                               newQ.PriceType == priceType.ToInt(),
                               newQ.PriceStatus == Enumerator.PriceStatus.Deleted.ToInt(),
                               newQ.CustomerAgentIdClient == agentIdClient);

                    if (newQ.GetRecordCount() > 0)
                    {
                        PriceCollection pqColl = new PriceCollection();
                        // Newest deleted price first. Only that one is checked and possibly
                        // revived.
                        newQ.OrderBy(newQ.IdPrice.Descending);
                        pqColl.Load(newQ);

                        bool iscontinue = false;
                        if (pqColl.Count > 0)
                        {
                            iscontinue = true;
                            // Checks who last set this agent price to Deleted. If the system did
                            // it, the price is revived as PendingInvoice. If a user did it, the
                            // consignment is left unpriced until that row is dealt with.
                            DataChangeQuery dcq = new DataChangeQuery();
                            // Reads the newest change-history row for this price whose new value
                            // is the Deleted status, using the fixed field id in the query. Only
                            // one row is fetched.
                            dcq.Where(dcq.DataChangeHistoryPK == pqColl[0].IdPrice,
                                dcq.IdDataChangeFields == 1585932,
                                dcq.DataChangeHistoryNewValue == Enumerator.PriceStatus.Deleted.ToInt().ToString());
                            dcq.OrderBy(dcq.IdDataChange.Descending);
                            dcq.es.PageNumber = 1;
                            dcq.es.PageSize = 1;
                            DataChangeCollection dcqColl = new DataChangeCollection();
                            dcqColl.Load(dcq);
                            // With no history row found, the price is treated as removed by the
                            // system and is revived.
                            if (dcqColl.Count > 0)
                            {
                                if (dcqColl[0].DataChangeHistoryCreatedByIdUser == Consts.SystemIdUser)
                                {
                                    //it was system, so we can take over again
                                }
                                else
                                {
                                    con.ConsignmentPriceCheck = false;
                                    con.Save();
                                    //it was manually removed, so we don't overwrite until this is removed and a new one is created
                                    iscontinue = false;
                                }
                            }

                            if (iscontinue)
                            {
                                // The revived price is saved now, so the query below finds it as a
                                // live price of this type and reuses it.
                                pqColl[0].PriceStatus = Enumerator.PriceStatus.PendingInvoice.ToInt();
                                pqColl[0].Save();
                            }
                        }
                        if (!iscontinue)
                        {
                            return 0;
                        }
                    }
                }

                // Running totals for the side being priced. They are built up over the loop below.
                decimal stepTotal = 0;
                decimal additionalTotal = 0;
                decimal levyTotal = 0;
                decimal taxTotal = 0;

                PriceQuery q = new PriceQuery();
                q.ReadWriteDb();
                // Live prices of this consignment on the same side. The query object is kept and
                // narrowed to this type later, for the duplicate check.
                q.Where(q.PriceForeignID == idConsignment,
                    q.PriceDataTable == Enumerator.PriceDataTable.Consignment.ToInt(),
                    q.PriceStatus != Enumerator.PriceStatus.Deleted.ToInt());

                if (isCustomerPrice)
                {
                    q.Where(q.CustomerAgentLimit == Enumerator.CustomerAgentLimit.Customer.ToInt());
                }
                else
                {
                    q.Where(q.CustomerAgentLimit == Enumerator.CustomerAgentLimit.Agent.ToInt());
                }

                long existingIdPriceDetailIfManual = 0;

                if (priceType == Enumerator.PriceType.ConsignmentManualAgent || priceType == Enumerator.PriceType.ConsignmentManualCustomer)
                {
                    // For manual types, the extra charges named in the results point to the detail
                    // row already made for them. Manual customer takes only a customer detail id
                    // above 0. Manual agent takes each non-cancelled charge's agent detail id as
                    // stored. The last value read stays.
                    if (result.Results.Count > 0)
                    {
                        foreach (DortaNix.Common.Dto.RateServiceDetailDto detailDto in result.Results)
                        {
                            foreach (RateServiceAdditionalServiceChargeDto dtoAS in detailDto.AdditionalServiceList)
                            {
                                if (dtoAS.IdConsignmentExtraCharge > 0)
                                {
                                    ConsignmentExtraCharge ecO = new ConsignmentExtraCharge();
                                    if (ecO.LoadByPrimaryKey(dtoAS.IdConsignmentExtraCharge))
                                    {
                                        // Extra charge status is stored as text and compared with
                                        // the enum name.
                                        if (ecO.ConsignmentExtraChargeStatus != Enumerator.ConsignmentExtraChargeStatus.Cancelled.ToString())
                                        {
                                            if (priceType == Enumerator.PriceType.ConsignmentManualCustomer)
                                            {
                                                if (ecO.CustomerIdPriceDetail.GetValueOrDefault(0) > 0)
                                                {
                                                    existingIdPriceDetailIfManual = ecO.CustomerIdPriceDetail.GetValueOrDefault(0);
                                                    continue;
                                                }
                                            }
                                            if (priceType == Enumerator.PriceType.ConsignmentManualAgent)
                                            {
                                                existingIdPriceDetailIfManual = ecO.AgentIdPriceDetail.GetValueOrDefault(0);
                                                continue;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                PriceCollection pqColl2 = new PriceCollection();
                pqColl2.Load(q);

                // A locked live price of the same automatic type stops the run with 0. The
                // consignment is not saved, and its price check flag is left as it is.
                foreach (Price pH in pqColl2)
                {
                    if (pH.PriceStatus != Enumerator.PriceStatus.Deleted.ToInt() && pH.PriceIsLocked.GetValueOrDefault(false))
                    {
                        if ((pH.PriceType == Enumerator.PriceType.ConsignmentServiceCustomer.ToInt() && priceType == Enumerator.PriceType.ConsignmentServiceCustomer) ||
                            (pH.PriceType == Enumerator.PriceType.ConsignmentServiceDelivery.ToInt() && priceType == Enumerator.PriceType.ConsignmentServiceDelivery) ||
                            (pH.PriceType == Enumerator.PriceType.ConsignmentServicePickup.ToInt() && priceType == Enumerator.PriceType.ConsignmentServicePickup) ||
                            (pH.PriceType == Enumerator.PriceType.ConsignmentServicePickupDelivery.ToInt() && priceType == Enumerator.PriceType.ConsignmentServicePickupDelivery))
                        {
                            return 0;
                        }
                    }
                }

                // The running totals start as the sum of every non-deleted price on the same side.
                // The price being replaced or removed is then subtracted, so when its new values
                // are added back each price is counted once.
                foreach (Price pH in pqColl2)
                {
                    stepTotal += pH.PriceBaseTotal;
                    additionalTotal += pH.PriceAdditionalServiceTotal;
                    levyTotal += pH.PriceLevyTotal;
                    taxTotal += pH.PriceTaxTotal;

                    // An existing agent price of this type that belongs to a different agent is
                    // removed, because the agent assignment has changed. If that price is on a
                    // locked invoice, it is flagged for review and pricing stops.
                    if (!isCustomerPrice && pH.PriceType == priceType.ToInt() && priceType != Enumerator.PriceType.ConsignmentManualAgent && agentIdClient > 0)
                    {
                        if (pH.CustomerAgentIdClient.GetValueOrDefault(0) != agentIdClient)
                        {
                            if (pH.PriceStatus == Enumerator.PriceStatus.InvoiceLocked.ToInt())
                            {
                                AddPriceReview(pH, DortaNix.Common.Enumerator.PriceReviewRequiredType.PriceFailedDueAgentsLockedInvoice, new ClientHelper().GetClientName(agentIdClient));
                                pH.Save();

                                con.ConsignmentPriceCheck = false;
                                con.Save();
                                return 0;
                            }

                            ConsignmentCommentHelper.AddComment(pH.PriceForeignID.GetValueOrDefault(0), con.IdClient.GetValueOrDefault(0), Enumerator.ConsignmentCommentType.System, "Price removed by system due to change in pickup/delivery agent assignment", idUser, DateTime.UtcNow, 0);
                            // RemoveConsignmentPrice saves the consignment with its own re-total.
                            // The totals here subtract the removed price and overwrite those
                            // figures before the final save.
                            RemoveConsignmentPrice(pH, con);

                            stepTotal -= pH.PriceBaseTotal;
                            additionalTotal -= pH.PriceAdditionalServiceTotal;
                            levyTotal -= pH.PriceLevyTotal;
                            taxTotal -= pH.PriceTaxTotal;
                            continue;
                        }
                    }

                    // Reuses the existing system price of the same type. Its active detail rows
                    // are marked deleted here and saved together with the new detail rows.
                    if (priceType.ToInt() == pH.PriceType && priceType != Enumerator.PriceType.ConsignmentManualAgent && priceType != Enumerator.PriceType.ConsignmentManualCustomer)
                    {
                        // An invoice-locked price of this type stops the run and clears the check
                        // flag.
                        if (pH.PriceStatus == Enumerator.PriceStatus.InvoiceLocked.ToInt())
                        {
                            con.ConsignmentPriceCheck = false;
                            con.Save();
                            return 0;
                        }

                        PriceDetailQuery pdq = new PriceDetailQuery();
                        pdq.ReadWriteDb();
                        pdq.Where(pdq.IdPrice == pH.IdPrice, pdq.PriceDetailStatus == (int)DortaNix.Common.Enumerator.PriceDetailStatus.Active);
                        pdq.es.WithNoLock = false;
                        // The old active rows are loaded into pdColl. That collection is saved in
                        // the final transaction, before the new rows.
                        pdColl.Load(pdq);
                        foreach (PriceDetail pd in pdColl)
                        {
                            pd.PriceDetailStatus = Enumerator.PriceDetailStatus.Deleted.ToInt();
                        }

                        stepTotal -= pH.PriceBaseTotal;
                        additionalTotal -= pH.PriceAdditionalServiceTotal;
                        levyTotal -= pH.PriceLevyTotal;
                        taxTotal -= pH.PriceTaxTotal;

                        // The existing price is reused; its totals are reset below.
                        price = pH;
                    }
                }
                // Marks a price made in this run. Only such a price gets the duplicate check
                // before saving.
                bool createdBrandNew = false;
                if (price == null)
                {
                    // For manual prices, the detail row already linked to the extra charge points
                    // to the old price. That price is deleted if its type matches, and a new price
                    // is then created. Locked prices stop the run.
                    if (existingIdPriceDetailIfManual > 0)
                    {
                        PriceDetail pd = new PriceDetail();
                        if (pd.LoadByPrimaryKey(existingIdPriceDetailIfManual))
                        {
                            if (pd.IdPrice.GetValueOrDefault(0) > 0 && pd.PriceDetailStatus != Enumerator.PriceDetailStatus.Deleted.ToInt())
                            {
                                // The price linked to that detail row. If it is invoice locked or
                                // locked, the run stops with 0.
                                price = pd.UpToPriceByIdPrice;

                                if (price.PriceStatus == Enumerator.PriceStatus.InvoiceLocked.ToInt() || price.PriceIsLocked.GetValueOrDefault(false))
                                {
                                    return 0;
                                }

                                // A price of the same type is marked deleted at once and taken out
                                // of the totals. A price of another type is left alone. Either way
                                // a new price is made next.
                                if (price.PriceType == priceType.ToInt())
                                {
                                    price.PriceStatus = Enumerator.PriceStatus.Deleted.ToInt();
                                    price.Save();

                                    stepTotal -= price.PriceBaseTotal;
                                    additionalTotal -= price.PriceAdditionalServiceTotal;
                                    levyTotal -= price.PriceLevyTotal;
                                    taxTotal -= price.PriceTaxTotal;
                                }

                                price = null;
                            }
                        }
                    }

                    if (price == null)
                    {
                        // A new price starts in PendingInvoice status, with the creator user and
                        // the time.
                        price = new Price();
                        price.PriceForeignID = idConsignment;
                        price.PriceDataTable = Enumerator.PriceDataTable.Consignment.ToInt();
                        price.PriceType = priceType.ToInt();
                        price.PriceCreatedDate = DateTime.UtcNow;
                        price.PriceCreatedByIdUser = idUser;
                        price.PriceStatus = Enumerator.PriceStatus.PendingInvoice.ToInt();
                        createdBrandNew = true;
                    }
                }

                // Every total is reset first, so a price whose chosen rate never matches the loop
                // below is saved with zero totals rather than keeping old values.
                price.PriceLevyTotal = 0;
                price.PriceTaxTotal = 0;
                price.PriceBaseTotal = 0;
                price.PriceAdditionalServiceTotal = 0;
                price.PriceGrandTotal = 0;
                // Old notes are cleared too; they are written again only when a chosen rate is
                // found.
                price.PriceRateNotes = string.Empty;


                // Customer prices are tied to the consign customer, agent prices to the given
                // agent.
                if (priceType == Enumerator.PriceType.ConsignmentServiceCustomer || priceType == Enumerator.PriceType.ConsignmentManualCustomer)
                {
                    price.CustomerAgentIdClient = con.ConsignCustomerIdClient.GetValueOrDefault(0);
                    price.CustomerAgentLimit = Enumerator.CustomerAgentLimit.Customer.ToInt();
                }
                else
                {
                    price.CustomerAgentIdClient = agentIdClient;
                    price.CustomerAgentLimit = Enumerator.CustomerAgentLimit.Agent.ToInt();
                }
                price.IdClient = con.IdClient.GetValueOrDefault(0);

                // ecDic maps each extra charge id to the first new detail row made for it. After
                // the save, each charge is linked to that row's id.
                ConsignmentExtraChargeCollection ecColl = new ConsignmentExtraChargeCollection();
                Dictionary<long, PriceDetail> ecDic = new Dictionary<long, PriceDetail>();

                PriceDetailCollection pdNewColl = new PriceDetailCollection();

                // The rate choice reads price.CustomerAgentIdClient, which is set just above, so
                // that assignment must come first.
                DiscoverValidRateToUseDto dto = PriceHelper.DiscoverValidRateToUse(result.Results, con.IdClient.GetValueOrDefault(0), con.ConsignmentServiceType, useRateIfCustomerAgentIdClientExists, priceType, price.CustomerAgentIdClient.GetValueOrDefault(0));
                RateServiceDetailDto mustUseThisRate = dto.mustUseThisRate;
                RateServiceDetailDto useRateOrginal = dto.mustUseThisRateOrginal;
                int highestPriority = dto.highestPriority;

                //new conditionals offered to the driver to decide before finalizing
                var conPriceOfferedDto = new ConsignmentPriceOfferedOnCreationDto();
                // Offered rows are built only for the automatic customer price, and only while the
                // consignment has no stored offer.
                conPriceOfferedDto.ConPriceCreationType = DortaNix.Common.Enumerator.ConPriceOnOfferCreationType.LaterInPriceCheck.ToInt();

                // Every result, chosen or not, with a non-zero base total and a complete rate
                // becomes an offered row. Two complete rates with grand totals 110 and 95 give two
                // rows.
                foreach (RateServiceDetailDto priceDto in result.Results)
                {
                    //only used for customer creation
                    if (con.ConsignmentPriceOfferedOnCreationDto == string.Empty
                        && priceType == Enumerator.PriceType.ConsignmentServiceCustomer
                        && priceDto.TotalBase != 0
                        && priceDto.RateIsComplete)
                    {
                        //add the details of each rate found to be offered to the driver
                        conPriceOfferedDto.Rows.Add(new DortaNix.Common.Dto.PriceOfferedDto()
                        {
                            Title = priceDto.RateLevelTitle,
                            GrandPrice = priceDto.GrandTotal,
                            ExTaxPrice = priceDto.TotalExTax
                        });
                    }


                    if (mustUseThisRate != null)
                    {
                        // Only the one rate chosen by DiscoverValidRateToUse is written onto the
                        // price. Any other result is used only for the price-offered rows.
                        if ((object)mustUseThisRate == (object)priceDto)
                        {
                            // An incomplete automatic rate flags the price for review. A complete
                            // rate, or any manual price, removes an earlier incomplete-rate
                            // reason.
                            if ((!priceDto.RateIsComplete) && priceType != Enumerator.PriceType.ConsignmentManualAgent && priceType != Enumerator.PriceType.ConsignmentManualCustomer)
                            {
                                AddPriceReview(price, DortaNix.Common.Enumerator.PriceReviewRequiredType.PriceIncomplete);
                            }
                            else
                            {
                                RemovePriceReviewReason(price, DortaNix.Common.Enumerator.PriceReviewRequiredType.PriceIncomplete, idUser);
                            }

                            // Totals come from the chosen rate only.
                            price.PriceLevyTotal = priceDto.TotalLevy;
                            price.PriceTaxTotal = priceDto.TotalTax;
                            price.PriceBaseTotal = priceDto.TotalBase;
                            price.PriceAdditionalServiceTotal = priceDto.TotalAdditionalService;
                            price.PriceGrandTotal = priceDto.GrandTotal;

                            //lock autocreate is only if no result found, as may be correct, based on "no rates found for this cuctomer" etc
                            if (result.RequestDto == null)
                            {
                                // A result without a request locks the price. Later runs then
                                // return at the locked checks instead of replacing it.
                                price.PriceIsLocked = true;
                            }

                            price.PriceCubicWeightUsed = priceDto.CubicWeight;
                            price.PriceChargedWeight = priceDto.ChargedWeight;

                            // One Base detail row is made per item row of the chosen rate.
                            foreach (RateServiceDetailRowDto itemRow in priceDto.ItemRowList)
                            {
                                PriceDetail pd = pdNewColl.AddNew();
                                pd.PriceDetailType = Enumerator.PriceDetailType.Base.ToInt();
                                pd.PriceDetailStatus = Enumerator.PriceDetailStatus.Active.ToInt();

                                if (priceType == Enumerator.PriceType.ConsignmentManualAgent || priceType == Enumerator.PriceType.ConsignmentManualCustomer)
                                {
                                    if (price.PriceUserNotes == pd.PriceDetailTitle)
                                    {
                                        price.PriceUserNotes = itemRow.Title;
                                    }
                                }

                                pd.PriceDetailTitle = itemRow.Title;
                                pd.PriceDetailStep1Title = itemRow.RateStep1Title;
                                pd.PriceDetailStep2Title = itemRow.RateStep2Title;

                                if (itemRow.RequestDto != null)
                                {
                                    // The request rows are summed onto the detail row. Quantities,
                                    // weights and cubic add up, and the description is that of the
                                    // last row. Example: rows with quantities 3 and 2 give 5.
                                    foreach (RateServiceRequestRowDto requestRow in itemRow.RequestDto)
                                    {
                                        // An item row without an item type takes the first request
                                        // row's type.
                                        if (itemRow.IdItemType <= 0)
                                        {
                                            itemRow.IdItemType = requestRow.IdItemType;
                                        }
                                        pd.PriceDetailDescriptionTitle = requestRow.Description;
                                        pd.PriceDetailDescriptionQtyDecimal = pd.PriceDetailDescriptionQtyDecimal.GetValueOrDefault(0) + requestRow.Qty;
                                        pd.PriceDetailDescriptionWeight = pd.PriceDetailDescriptionWeight.GetValueOrDefault(0) + requestRow.Weight.ToInt();
                                        // Cubic adds CubicQty × Length × Width × Height for each
                                        // request row, so 2 × 1 × 0.5 × 0.4 adds 0.4.
                                        pd.PriceDetailDescriptionCubic = pd.PriceDetailDescriptionCubic.GetValueOrDefault(0) + (requestRow.CubicQty * requestRow.Length * requestRow.Width * requestRow.Height);
                                        if (itemRow.IdItemType > 0)
                                        {
                                            pd.PriceDetailIdItemType = itemRow.IdItemType;
                                        }

                                        // Only the automatic customer price writes report values
                                        // back to the consignment rows.
                                        if (priceType == DortaNix.Common.Enumerator.PriceType.ConsignmentServiceCustomer)
                                        {
                                            if (requestRow.ConsignmentRowSum != null)
                                            {
                                                // Failures while writing the report values back to a
                                                // row are swallowed, so a bad row never stops the
                                                // price from being saved.
                                                try
                                                {
                                                    bool saveRow = false;
                                                    // A multiplier of 0 clears the stored value to null,
                                                    // and any other value is stored when it differs.
                                                    // Example: stored 250 and new 0 gives null; stored
                                                    // 250 and new 250 saves nothing.
                                                    decimal cubeMulti = requestRow.GetCubicMulti(priceDto.IdRateSchedule_Used, priceDto.IdRateServiceLevel_Used);
                                                    if (cubeMulti == 0)
                                                    {
                                                        if (requestRow.ConsignmentRowSum.ConsignmentRowCustomerCubicMulti.GetValueOrDefault(0) != 0)
                                                        {
                                                            requestRow.ConsignmentRowSum.ConsignmentRowCustomerCubicMulti = null;
                                                            saveRow = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (requestRow.ConsignmentRowSum.ConsignmentRowCustomerCubicMulti.GetValueOrDefault(0) != cubeMulti)
                                                        {
                                                            requestRow.ConsignmentRowSum.ConsignmentRowCustomerCubicMulti = cubeMulti;
                                                            saveRow = true;
                                                        }
                                                    }


                                                    // The charged weight follows the same rule as the
                                                    // multiplier.
                                                    decimal weightX = requestRow.GetWeightUsed(priceDto.IdRateSchedule_Used, priceDto.IdRateServiceLevel_Used);
                                                    if (weightX == 0)
                                                    {
                                                        if (requestRow.ConsignmentRowSum.ConsignmentRowCustomerWeightValueCharged.GetValueOrDefault(0) != 0)
                                                        {
                                                            requestRow.ConsignmentRowSum.ConsignmentRowCustomerWeightValueCharged = null;
                                                            saveRow = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (requestRow.ConsignmentRowSum.ConsignmentRowCustomerWeightValueCharged.GetValueOrDefault(0) != weightX)
                                                        {
                                                            requestRow.ConsignmentRowSum.ConsignmentRowCustomerWeightValueCharged = weightX;
                                                            saveRow = true;
                                                        }
                                                    }

                                                    if (itemRow.IdItemType > 0)
                                                    {
                                                        if (requestRow.ConsignmentRowSum.ConsignmentRowIdItemTypeForReports.GetValueOrDefault(0) != itemRow.IdItemType)
                                                        {
                                                            requestRow.ConsignmentRowSum.ConsignmentRowIdItemTypeForReports = itemRow.IdItemType;
                                                            saveRow = true;
                                                        }
                                                    }

                                                    // Each changed row is saved on its own, outside the
                                                    // price transaction.
                                                    if (saveRow)
                                                    {
                                                        requestRow.ConsignmentRowSum.Save();
                                                    }
                                                }
                                                catch { }
                                            }
                                        }
                                    }
                                }

                                // When no request row gave a description, the row uses the item
                                // title.
                                if (pd.PriceDetailDescriptionTitle == string.Empty)
                                {
                                    pd.PriceDetailDescriptionTitle = itemRow.Title;
                                }
                                pd.PriceDetailValue = itemRow.Value;
                            }

                            List<long> idConsignmentExtraChargeList = new List<long>();

                            // One AdditionalService row is made per charge in the rate. A quantity
                            // of 0 is stored as 1.
                            foreach (RateServiceAdditionalServiceChargeDto addDto in priceDto.AdditionalServiceList)
                            {
                                PriceDetail pd = pdNewColl.AddNew();
                                pd.PriceDetailType = Enumerator.PriceDetailType.AdditionalService.ToInt();
                                pd.PriceDetailStatus = Enumerator.PriceDetailStatus.Active.ToInt();
                                pd.PriceDetailTitle = addDto.Title;
                                pd.PriceDetailDescriptionTitle = addDto.Title;
                                pd.PriceDetailValue = addDto.Value;
                                pd.PriceDetailDescriptionQtyDecimal = addDto.Qty == 0 ? 1 : addDto.Qty;

                                if (addDto.IdConsignmentExtraCharge > 0)
                                {
                                    idConsignmentExtraChargeList.Add(addDto.IdConsignmentExtraCharge);


                                    if (!ecDic.ContainsKey(addDto.IdConsignmentExtraCharge))
                                    {
                                        ecDic.Add(addDto.IdConsignmentExtraCharge, pd);
                                    }

                                }
                            }

                            // Charges the rate dropped are loaded too. A charge with no new detail
                            // row can be touched below only through its merge name.
                            foreach (RateServiceAdditionalServiceChargeDto addDtoDeleted in priceDto.AdditionalServiceListDeleted)
                            {
                                if (addDtoDeleted.IdConsignmentExtraCharge > 0)
                                {
                                    idConsignmentExtraChargeList.Add(addDtoDeleted.IdConsignmentExtraCharge);
                                }
                            }

                            if (idConsignmentExtraChargeList.Count > 0)
                            {
                                ConsignmentExtraChargeQuery deletedExtraChargeQuery = new ConsignmentExtraChargeQuery();
                                deletedExtraChargeQuery.Where(deletedExtraChargeQuery.IdConsignmentExtraCharge.In(idConsignmentExtraChargeList.ToArray()));
                                ecColl.Load(deletedExtraChargeQuery);
                            }

                            AddLevyAndTaxPriceDetailRows(pdNewColl, priceDto);
                            // The rate schedule used is cleared first. It is set again only for
                            // automatic types whose schedule id is above 0.
                            price.PriceIdRateScheduleUsed = null;
                            if (priceType != Enumerator.PriceType.ConsignmentManualAgent && priceType != Enumerator.PriceType.ConsignmentManualCustomer)
                            {
                                // The notes are the calculation summary, or "No rate card found"
                                // when there is none. With more than one result, a line with
                                // "PRI:" and the winning priority is added, for example PRI:3.
                                price.PriceRateNotes = (priceDto.SummaryOfHowRateCalculated == null || priceDto.SummaryOfHowRateCalculated == string.Empty ? "No rate card found" : priceDto.SummaryOfHowRateCalculated + (result.Results.Count > 1 ? Environment.NewLine + "PRI:" + highestPriority.ToString() : ""));
                                if (priceDto.IdRateSchedule_Used > 0)
                                {
                                    price.PriceIdRateScheduleUsed = priceDto.IdRateSchedule_Used;
                                }
                            }

                            // When no rate card was found, the rate's error descriptions replace
                            // that text, joined with no separator.
                            if (price.PriceRateNotes == "No rate card found")
                            {
                                if (priceDto.ErrorList.Count > 0)
                                {
                                    price.PriceRateNotes = string.Empty;
                                    foreach (var errorX in priceDto.ErrorList)
                                    {
                                        price.PriceRateNotes += errorX.Description;
                                    }
                                }
                            }

                            // When an incomplete rate was passed over, its title and summary are
                            // added to the notes.
                            if (useRateOrginal != null)
                            {
                                price.PriceRateNotes += Environment.NewLine + "Incomplete Rate Skipped:" + useRateOrginal.RateTitle + Environment.NewLine + "Reason:" + useRateOrginal.SummaryOfHowRateCalculated;
                            }

                            // Rating zones are stored when above 0 and cleared otherwise. The
                            // automatic customer price also writes the zone names onto the
                            // consignment.
                            if (priceDto.RateCalcHelper.FromIdZoneRating > 0)
                            {
                                price.PriceRatingFromIdZone = priceDto.RateCalcHelper.FromIdZoneRating;
                                if (priceType == Enumerator.PriceType.ConsignmentServiceCustomer)
                                {
                                    con.ConsignmentCustomerPriceFromZone = ZoneHelper.GetZoneName(priceDto.RateCalcHelper.FromIdZoneRating, con.IdClient.GetValueOrDefault(0));
                                }
                            }
                            else
                            {
                                price.PriceRatingFromIdZone = null;
                                if (priceType == Enumerator.PriceType.ConsignmentServiceCustomer)
                                {
                                    con.ConsignmentCustomerPriceFromZone = null;
                                }
                            }

                            if (priceDto.RateCalcHelper.ToIdZoneRating > 0)
                            {
                                price.PriceRatingToIdZone = priceDto.RateCalcHelper.ToIdZoneRating;
                                if (priceType == Enumerator.PriceType.ConsignmentServiceCustomer)
                                {
                                    con.ConsignmentCustomerPriceToZone = ZoneHelper.GetZoneName(priceDto.RateCalcHelper.ToIdZoneRating, con.IdClient.GetValueOrDefault(0));
                                }
                            }
                            else
                            {
                                price.PriceRatingToIdZone = null;
                                if (priceType == Enumerator.PriceType.ConsignmentServiceCustomer)
                                {
                                    con.ConsignmentCustomerPriceToZone = null;
                                }
                            }
                        }
                    }
                }
                // The invoice group rule is chosen from the price as it now stands. A rule id
                // above 0 also stores the group value.
                InvoiceGroupRuleDto invoiceGroupRuleDto = InvoiceHelper.GetInvoiceGroupRule(price);
                price.InvoiceProcessType = invoiceGroupRuleDto.InvoiceProcessTypeVal.ToInt();
                price.InvoiceProcessTypeSetFrom = invoiceGroupRuleDto.InvoiceProcessTypeSetFromVal.ToInt();
                if (invoiceGroupRuleDto.IdInvoiceGroupRule > 0)
                {
                    price.IdInvoiceGroupRule = invoiceGroupRuleDto.IdInvoiceGroupRule;
                    price.InvoiceGroupStr = invoiceGroupRuleDto.InvoiceProcessGroupByValue;
                }

                // Every consignment price saved here is flagged for an invoice check.
                price.PriceInvoiceCheckRequired = true;

                if (priceType == Enumerator.PriceType.ConsignmentServiceCustomer)
                {
                    con.ConsignmentPriceCheck = false;//assuming only 1 correct result per check so far
                }

                // The new totals are added back. Example: the other live customer prices have base
                // 40 and the new price has base 100, so the consignment base becomes 140.
                stepTotal += price.PriceBaseTotal;
                additionalTotal += price.PriceAdditionalServiceTotal;
                levyTotal += price.PriceLevyTotal;
                taxTotal += price.PriceTaxTotal;

                if (con.ConsignmentPriceOfferedOnCreationDto == string.Empty && priceType == Enumerator.PriceType.ConsignmentServiceCustomer)
                {
                    if (conPriceOfferedDto.Rows.Count > 0)
                    {
                        // The offer is stored once; this method never replaces a stored offer.
                        con.ConsignmentPriceOfferedOnCreationDto = conPriceOfferedDto.Serialize();
                    }
                }
                // Totals are written onto con now, but con is saved only in the transaction below.
                // The duplicate-check return leaves them unsaved.
                UpdateConsignmentWithPriceTotals(con, stepTotal, additionalTotal, levyTotal, taxTotal, isCustomerPrice);

                // A second run for the same consignment may have inserted a price of this type
                // since the query was built. In that case this new price is dropped rather than
                // duplicated.
                if (createdBrandNew)
                {
                    if (priceType == Enumerator.PriceType.ConsignmentServiceCustomer
                        || priceType == Enumerator.PriceType.ConsignmentServicePickup
                        || priceType == Enumerator.PriceType.ConsignmentServiceDelivery
                        || priceType == Enumerator.PriceType.ConsignmentServicePickupDelivery)
                    {
                        // The query keeps its earlier conditions: same consignment, same side, not
                        // deleted.
                        q.Where(q.PriceType == priceType.ToInt());
                        if (q.GetRecordCount() > 0)
                        {
                            return 0;
                        }
                    }
                }

                // Stores ticks, not a date.
                price.PriceLastPriceCheck = DateTime.UtcNow.Ticks; //to break 7 day redundancy if last batch processed on process start time

                // The consignment, the deleted old detail rows, the price, the new detail rows and
                // the extra charge links are saved as one unit. Detail ids exist only after the
                // price is saved, so the price must be saved before the detail rows are linked.
                using (esTransactionScope scope = new esTransactionScope())
                {
                    con.Save();
                    // pdColl holds the old rows marked deleted.
                    pdColl.Save();
                    price.Save();

                    foreach (PriceDetail pd in pdNewColl)
                    {
                        pd.IdPrice = price.IdPrice;
                    }

                    pdNewColl.Save();

                    if (ecColl.Count > 0)
                    {
                        // A charge with a new detail row is linked to it on the customer or agent
                        // side, and its check flag is cleared. A charge with no row, whose merge
                        // name equals the title of a linked charge, has only its agent check flag
                        // cleared, in customer and agent runs alike.
                        foreach (ConsignmentExtraCharge ecX in ecColl)
                        {
                            if (ecDic.ContainsKey(ecX.IdConsignmentExtraCharge))
                            {
                                if (priceType == Enumerator.PriceType.ConsignmentServiceCustomer || priceType == Enumerator.PriceType.ConsignmentManualCustomer)
                                {
                                    ecX.CustomerIdPriceDetail = ecDic[ecX.IdConsignmentExtraCharge].IdPriceDetail;
                                    ecX.ConsignmentExtraChargePriceCheck = false;
                                }
                                else
                                {
                                    ecX.AgentIdPriceDetail = ecDic[ecX.IdConsignmentExtraCharge].IdPriceDetail;
                                    ecX.ConsignmentExtraChargeAgentPriceCheck = false;
                                }
                            }
                            else if (ecX.ConsignmentExtraChargeMergeName != string.Empty)
                            {
                                foreach (ConsignmentExtraCharge ecEx in ecColl)
                                {
                                    if (ecX.ConsignmentExtraChargeMergeName == ecEx.ConsignmentExtraChargeTitle)
                                    {
                                        if (ecDic.ContainsKey(ecEx.IdConsignmentExtraCharge))
                                        {
                                            ecX.ConsignmentExtraChargeAgentPriceCheck = false;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        ecColl.Save();
                    }

                    scope.Complete();
                }

                // Only customer prices are checked for prepaid credit here.
                if (isCustomerPrice)
                {
                    if (CustomerCreditBalanceHelper.IsPrePaidCustomer(price.IdClient.GetValueOrDefault(0), price.CustomerAgentIdClient.GetValueOrDefault(0)))
                    {
                        CustomerCreditBalanceHelper.AddCustomerCreditTransaction(price.IdPrice);
                    }
                }

                // When totals are not checked now, the invoice is only marked so its total is
                // recalculated later.
                if (checkInvoiceTotals)
                {
                    // A price not on an invoice passes 0.
                    InvoiceHelper.UpdateInvoiceTotals(price.IdInvoice.GetValueOrDefault(0));
                }
                else
                {
                    Invoice inv = new Invoice();
                    if (inv.LoadByPrimaryKey(price.IdInvoice.GetValueOrDefault(0)))
                    {
                        inv.InvoiceUpdateTotalRequired = true;
                        inv.Save();
                    }
                }
            }
            // The id exists only after the save; every early return above gives 0.
            return price.IdPrice;
        }

        /// <summary>
        /// Chooses the rate to apply from several results. Results with the highest positive
        /// priority win. With exactly two results for different rated agents, the one for this
        /// agent is preferred when it is more complete or does not use the default zone. A single
        /// incomplete winner is replaced by the best complete rate of lower priority, and the rate
        /// it replaced is reported back.
        /// </summary>
        public static DiscoverValidRateToUseDto DiscoverValidRateToUse(List<RateServiceDetailDto> resultList, long idClient, string serviceType, long useRateIfCustomerAgentIdClientExists, Enumerator.PriceType priceType, long customerAgentIdClient)
        {
            BusinessObjects.ConsignmentServiceType cst = ConsignmentServiceTypeHelper.GetConsignmentServiceType(idClient, serviceType);
            // 0 when the service type is unknown. No result is then marked as a full match.
            long idCst = (cst == null ? 0 : cst.IdConsignmentServiceType);

            RateServiceDetailDto mustUseThisRate = null;
            RateServiceDetailDto useRateOrginal = null;
            int highestPriority = -1;
            List<RateServiceDetailDto> useTheseFinalRates = new List<RateServiceDetailDto>();
            foreach (RateServiceDetailDto rsd in resultList)
            {
                if (idCst > 0)
                {
                    if (rsd.IdConsignmentServiceTypeList.Contains(idCst))
                    {
                        rsd.RateServiceLevelFullMatch = true;
                    }
                }

                // Priority is computed after the full-match flag is set on the same object.
                // Example: priorities 2, 5, 5 and 1 leave the two results with 5 in the list, and
                // highestPriority is 5.
                int priority = rsd.Priority(useRateIfCustomerAgentIdClientExists, serviceType);
                if (priority > highestPriority)
                {
                    highestPriority = priority;
                    useTheseFinalRates = new List<RateServiceDetailDto>();
                }

                // A priority of 0 or less never qualifies, so if every result scores 0 no rate is
                // chosen.
                if (highestPriority == priority && priority > 0)
                {
                    useTheseFinalRates.Add(rsd);
                }
            }

            if (resultList.Count == 2)
            {
                // Applies only when both results carry rated agents and their first agents differ.
                if (resultList[0].RatedCustomerAgentIdClient != null
                    && resultList[1].RatedCustomerAgentIdClient != null
                    && resultList[0].RatedCustomerAgentIdClient.Count > 0
                    && resultList[1].RatedCustomerAgentIdClient.Count > 0
                    && resultList[0].RatedCustomerAgentIdClient[0].CustomerAgentIdClient != resultList[1].RatedCustomerAgentIdClient[0].CustomerAgentIdClient)
                {
                    if (resultList[0].RatedCustomerAgentIdClient.Count > 0 && resultList[0].RatedCustomerAgentIdClient[0].CustomerAgentIdClient == customerAgentIdClient)
                    {
                        // Example: result 0 is for this agent and complete, and result 1 is
                        // incomplete. Result 0 alone is then used, with its own priority.
                        if (resultList[0].RateIsComplete && !(resultList[1].RateIsComplete) ||
                            !resultList[0].IsDefaultZoneUsed && resultList[1].IsDefaultZoneUsed ||
                            !resultList[0].IsDefaultZoneUsed && resultList[0].RateIsComplete && resultList[1].RatedCustomerAgentIdClient[0].CustomerAgentIdClient != customerAgentIdClient)
                        {
                            useTheseFinalRates = new List<RateServiceDetailDto>();
                            useTheseFinalRates.Add(resultList[0]);
                            highestPriority = resultList[0].Priority(useRateIfCustomerAgentIdClientExists, serviceType);
                        }
                    }
                    if (resultList[1].RatedCustomerAgentIdClient.Count > 0 && resultList[1].RatedCustomerAgentIdClient[0].CustomerAgentIdClient == customerAgentIdClient)
                    {
                        if (resultList[1].RateIsComplete && !(resultList[0].RateIsComplete) ||
                            !resultList[1].IsDefaultZoneUsed && resultList[0].IsDefaultZoneUsed ||
                            !resultList[1].IsDefaultZoneUsed && resultList[1].RateIsComplete && resultList[0].RatedCustomerAgentIdClient[0].CustomerAgentIdClient != customerAgentIdClient)
                        {
                            useTheseFinalRates = new List<RateServiceDetailDto>();
                            useTheseFinalRates.Add(resultList[1]);
                            highestPriority = resultList[1].Priority(useRateIfCustomerAgentIdClientExists, serviceType);
                        }
                    }
                }
            }


            if (useTheseFinalRates.Count == 1)
            {
                mustUseThisRate = useTheseFinalRates[0];

                // Example: the single winner has priority 5 but is incomplete, and complete
                // results of other rates with priorities 3 and 4 exist. The priority 4 result is
                // chosen, the winner is reported back, and highestPriority becomes 4.
                if (!useTheseFinalRates[0].RateIsComplete)
                {
                    if (resultList.Count > 1)
                    {
                        int denyIncompletePriority = -1;
                        foreach (RateServiceDetailDto p in resultList)
                        {
                            int h = p.Priority(useRateIfCustomerAgentIdClientExists, serviceType);
                            // Only strictly lower priorities and a different rate id count.
                            if (p.RateIsComplete && h > denyIncompletePriority && h < highestPriority && p.IdRate_Used != useTheseFinalRates[0].IdRate_Used)
                            {
                                if (useRateOrginal == null)
                                {
                                    useRateOrginal = mustUseThisRate;
                                }
                                mustUseThisRate = p;
                                denyIncompletePriority = h;
                            }
                        }

                        if (denyIncompletePriority > 0)
                        {
                            highestPriority = denyIncompletePriority;
                        }
                    }
                }
            }
            else if (useTheseFinalRates.Count > 1)
            {
                // Among tied rates, customers get the highest grand total and agents get the
                // lowest complete grand total. 999999 is only the starting point for the agent
                // minimum.
                decimal incrementGrandTotal = new decimal(999999);
                // Customers start at 0 and keep the highest, so 130 beats 120. Agents keep the
                // lowest complete total, so an incomplete 80 and a complete 90 give 90.
                if (priceType == DortaNix.Common.Enumerator.PriceType.ConsignmentServiceCustomer || priceType == DortaNix.Common.Enumerator.PriceType.ConsignmentManualCustomer)
                {
                    incrementGrandTotal = 0;
                }
                foreach (RateServiceDetailDto rsd in useTheseFinalRates)
                {
                    if (priceType == DortaNix.Common.Enumerator.PriceType.ConsignmentServiceCustomer || priceType == DortaNix.Common.Enumerator.PriceType.ConsignmentManualCustomer)
                    {
                        if (rsd.GrandTotal > incrementGrandTotal)//we want the highest grand total
                        {
                            incrementGrandTotal = rsd.GrandTotal;
                            mustUseThisRate = rsd;
                        }
                    }
                    else
                    {
                        if (rsd.GrandTotal < incrementGrandTotal
                            && rsd.RateIsComplete)
                        {
                            incrementGrandTotal = rsd.GrandTotal;
                            mustUseThisRate = rsd;
                        }
                    }
                }

                // If no tied agent rate is complete, the first tied rate is used.
                if (mustUseThisRate == null)
                {
                    mustUseThisRate = useTheseFinalRates[0];
                }
            }
            // mustUseThisRate is null when no result scored above 0. AddConsignmentPrice then
            // saves zero totals.
            return new DortaNix.Common.Dto.DiscoverValidRateToUseDto() { mustUseThisRate = mustUseThisRate, mustUseThisRateOrginal = useRateOrginal, highestPriority = highestPriority };
        }

        #region AddConsignmentPrice - Helpers

        /// <summary>
        /// Grand total is base + additional + levy + tax, so 100 + 20 + 5 + 12.5 gives 137.5. A
        /// supplier change also marks the linked manifest for its costs to be recalculated.
        /// </summary>
        private static void UpdateConsignmentWithPriceTotals(Consignment con, decimal baseTotal, decimal additionalServiceTotal, decimal levyTotal, decimal taxTotal, bool isCustomerPrice)
        {
            // Customer and supplier totals are separate field sets; each call overwrites only one
            // of them.
            if (isCustomerPrice)
            {
                con.ConsignmentCustomerBaseTotal = baseTotal;
                con.ConsignmentCustomerAdditionalServiceTotal = additionalServiceTotal;
                con.ConsignmentCustomerLevyTotal = levyTotal;
                con.ConsignmentCustomerTaxTotal = taxTotal;
                con.ConsignmentCustomerGrandTotal = baseTotal + additionalServiceTotal + levyTotal + taxTotal;
            }
            else
            {
                con.ConsignmentSupplierBaseTotal = baseTotal;
                con.ConsignmentSupplierAdditionalServiceTotal = additionalServiceTotal;
                con.ConsignmentSupplierLevyTotal = levyTotal;
                con.ConsignmentSupplierTaxTotal = taxTotal;
                con.ConsignmentSupplierGrandTotal = baseTotal + additionalServiceTotal + levyTotal + taxTotal;
                if (con.LinkedIdManifest.GetValueOrDefault(0) > 0)
                {
                    ManifestHelper.MarkManifestToCalculateReportableCosts(con.LinkedIdManifest.GetValueOrDefault(0));
                }
            }
        }

        private static void AddLevyAndTaxPriceDetailRows(PriceDetailCollection coll, DortaNix.Common.Dto.RateServiceDetailDto priceDto)
        {
            // Every levy and tax row gets quantity 1 and the full value from the rate, not a unit
            // price.
            int qty = 1;

            foreach (RateServiceLevyRowDto l in priceDto.RateLevyList)
            {
                PriceDetail pd = coll.AddNew();
                pd.PriceDetailType = Enumerator.PriceDetailType.Levy.ToInt();
                pd.PriceDetailStatus = Enumerator.PriceDetailStatus.Active.ToInt();
                pd.PriceDetailTitle = l.Title;
                pd.PriceDetailDescriptionTitle = l.Title;
                pd.PriceDetailValue = l.Value;
                pd.PriceDetailDescriptionQtyDecimal = qty;
            }

            foreach (RateServiceTaxDto l in priceDto.TaxList)
            {
                PriceDetail pd = coll.AddNew();
                pd.PriceDetailType = Enumerator.PriceDetailType.Tax.ToInt();
                pd.PriceDetailStatus = Enumerator.PriceDetailStatus.Active.ToInt();
                pd.PriceDetailTitle = l.Title;
                pd.PriceDetailDescriptionTitle = l.Title;
                pd.PriceDetailValue = l.Value;
                pd.PriceDetailDescriptionQtyDecimal = qty;
            }
        }
        #endregion

        #endregion

        #region ConsignmentExtraChargePriceCheck
        /// <summary>
        /// A not-approved charge removes its manual customer price. Otherwise the consignment is
        /// flagged for an urgent full re-price, unless the auto price is locked and the charge has
        /// no customer price yet. In that case only this charge is priced as a separate manual
        /// customer price.
        /// </summary>
        public static void ConsignmentExtraChargePriceCheck(long idClient, DateTime conDate, BusinessObjects.ConsignmentExtraCharge ec)
        {
            // Status is stored as text. Not-approved charges only remove a manual customer price
            // linked to them, then return.
            if (ec.ConsignmentExtraChargeStatus == Enumerator.ConsignmentExtraChargeStatus.NotApproved.ToString()
                || ec.ConsignmentExtraChargeStatus == Enumerator.ConsignmentExtraChargeStatus.NotApprovedPendingExportCheck.ToString())
            {
                if (ec.CustomerIdPriceDetail.GetValueOrDefault(0) > 0)
                {
                    PriceDetail p = new PriceDetail();
                    if (p.LoadByPrimaryKey(ec.CustomerIdPriceDetail.GetValueOrDefault(0)))
                    {
                        // Only a manual customer price is removed; an automatic price holding the
                        // charge is left. The return skips the flag reset at the end.
                        if (p.UpToPriceByIdPrice.PriceType == Enumerator.PriceType.ConsignmentManualCustomer.ToInt())
                        {
                            RemoveConsignmentPrice(p.UpToPriceByIdPrice.IdPrice);
                        }
                    }
                }
                return;
            }

            // No start date, or one on or before the consignment date, lets the charge be priced.
            // Otherwise only the flag is cleared below.
            DateTime modificationDate = ClientHelper.ClientPriceModuleStartDate(idClient);
            if (modificationDate == DateTime.MinValue || modificationDate <= conDate)
            {
                Consignment con = new Consignment();
                if (con.LoadByPrimaryKey(ec.IdConsignment.GetValueOrDefault(0)))
                {
                    // Example: no locked auto price gives a full urgent re-price. A locked auto
                    // price with a charge already linked to a customer price gives one as well. A
                    // locked auto price with an unlinked charge goes on to price the charge alone.
                    if (!IsConsignmentAutoPriceOnLockedInvoice(con.IdClient.GetValueOrDefault(0), con.IdConsignment, Enumerator.CustomerAgentLimit.Customer, 0) || ec.CustomerIdPriceDetail.GetValueOrDefault(0) > 0)
                    {
                        ec.ConsignmentExtraChargePriceCheck = false;
                        ec.Save();
                        con.ConsignmentPriceCheckUrgent = true;
                        con.ConsignmentPriceCheck = true;
                        con.Save();
                        return;
                    }

                    // Exception rules also stop the single-charge price.
                    if (!PriceRequired(con, 0))
                    {
                        ec.ConsignmentExtraChargePriceCheck = false;
                        ec.Save();
                        return;
                    }
                    // Automatic extra charges are added before the charge is priced.
                    ExtraChargeTypeHelper.AddAutoExtraCharges(con, Enumerator.PriceType.ConsignmentServiceCustomer, 0);
                    Price p = PriceHelper.GetSystemGeneratedPriceRow(con.IdConsignment, Enumerator.PriceType.ConsignmentServiceCustomer, 0);
                    DortaNix.Common.Dto.RateServiceRequestDto requestTest = new DortaNix.Common.Dto.RateServiceRequestDto(con, Enumerator.PriceType.ConsignmentServiceCustomer, 0);
                    if (p != null)
                    {
                        requestTest.PriceIgnoreCubicConversion = p.PriceIgnoreCubicConversion.GetValueOrDefault(false);
                    }
                    // The request carries only this one additional service.
                    requestTest.AdditionalServices = new List<DortaNix.Common.Dto.RateServiceAdditionalServiceRequestRowDto>();

                    // Without an extra charge type of this title nothing is priced, and the flag
                    // is still cleared at the end.
                    long idEc = ExtraChargeTypeHelper.GetIdExtraChargeByName(con.IdClient.GetValueOrDefault(0), ec.ConsignmentExtraChargeTitle);
                    if (idEc > 0)
                    {
                        // LockPrice is the charge's value when it is above 0, else -1.
                        requestTest.AdditionalServices.Add(new DortaNix.Common.Dto.RateServiceAdditionalServiceRequestRowDto() { ChargeUnits = ec.ConsignmentExtraChargeUnits, IdConsignmentExtraCharge = ec.IdConsignmentExtraCharge, IdExtraChargeType = idEc, Description = ec.ConsignmentExtraChargeTitle, LockPrice = (ec.ConsignmentExtraChargeValue > 0 ? ec.ConsignmentExtraChargeValue : -1) });

                        DortaNix.Common.Dto.RateServiceResultDto result = RateCalculator.GetCustomerAgentPrice(requestTest);

                        BusinessObjects.ConsignmentServiceType cst = ConsignmentServiceTypeHelper.GetConsignmentServiceType(con.IdClient.GetValueOrDefault(0), con.ConsignmentServiceType);
                        long idCst = (cst == null ? 0 : cst.IdConsignmentServiceType);

                        ConsignmentAssignmentDriverAgentDto assigmentPickup = ConsignmentHelper.GetCurrentConsignmentAgentDriverAssignment(con.IdConsignment, con.IdClient.GetValueOrDefault(0));

                        long driverAgentClient = 0;
                        if (assigmentPickup != null)
                        {
                            if (assigmentPickup.AgentIdClient > 0)
                            {
                                driverAgentClient = assigmentPickup.AgentIdClient;
                            }
                        }

                        RateServiceDetailDto matchingResult = null;
                        RateServiceDetailDto matchingBaseResult = null;
                        RateServiceDetailDto matchingSINGLEResult = null;
                        RateServiceDetailDto matchingSINGLE2Result = null;
                        RateServiceDetailDto selectedResult = null;
                        List<RateServiceDetailDto> singleFilterMatch = new List<RateServiceDetailDto>();

                        foreach (RateServiceDetailDto rsd in result.Results)
                        {
                            // Item rows are emptied before ValidateResult, so each result holds
                            // only the extra charge.
                            rsd.ItemRowList = new List<RateServiceDetailRowDto>();
                            rsd.ValidateResult();

                            // A shadow-margin result rated for the driver's agent. The last one
                            // found wins.
                            if (driverAgentClient > 0 && rsd.ShadowMarginIdRateSchedule > 0)
                            {
                                foreach (RateCustomerAgentDto raDto in rsd.RatedCustomerAgentIdClient)
                                {
                                    if (raDto.CustomerAgentIdClient == driverAgentClient)
                                    {
                                        matchingSINGLE2Result = rsd;
                                    }
                                }
                            }

                            if (rsd.RateScheduleFilterMatched)
                            {
                                singleFilterMatch.Add(rsd);
                            }

                        }

                        // Among the filter matches, the order is: a service type match (last one
                        // wins), then the first default rate level or the only result, then the
                        // first default schedule.
                        if (singleFilterMatch.Count > 0)
                        {
                            foreach (RateServiceDetailDto rsd in singleFilterMatch)
                            {
                                if (rsd.IdConsignmentServiceTypeList.Contains(idCst))
                                {
                                    matchingResult = rsd;
                                }
                                if (matchingBaseResult == null)
                                {
                                    if (rsd.IsDefaultRateLevel && rsd.IsDefaultRateLevel || result.Results.Count == 1)
                                    {
                                        matchingBaseResult = rsd;
                                    }
                                }
                                if (matchingSINGLEResult == null)
                                {
                                    if (rsd.IsDefaultRateSchedule)
                                    {
                                        matchingSINGLEResult = rsd;
                                    }
                                }
                            }
                            if (matchingBaseResult == null)
                            {
                                matchingBaseResult = matchingSINGLEResult;
                            }
                        }


                        // The same search runs over all results when nothing matched.
                        if (matchingBaseResult == null && matchingResult == null && matchingSINGLE2Result == null)
                        {
                            foreach (RateServiceDetailDto rsd in result.Results)
                            {
                                if (rsd.IdConsignmentServiceTypeList.Contains(idCst))
                                {
                                    matchingResult = rsd;
                                }
                                if (matchingBaseResult == null)
                                {
                                    if (rsd.IsDefaultRateLevel && rsd.IsDefaultRateLevel || result.Results.Count == 1)
                                    {
                                        matchingBaseResult = rsd;
                                    }
                                }
                                if (matchingSINGLEResult == null)
                                {
                                    if (rsd.IsDefaultRateSchedule || result.Results.Count == 1)
                                    {
                                        matchingSINGLEResult = rsd;
                                    }
                                }
                            }

                            if (matchingBaseResult == null)
                            {
                                matchingBaseResult = matchingSINGLEResult;
                            }
                        }

                        // The driver agent's shadow margin rate is used only when no rate schedule
                        // filter matched. After that, the service type match is tried, then the
                        // default level or schedule.
                        if (singleFilterMatch.Count <= 0 && matchingSINGLE2Result != null)
                        {
                            selectedResult = matchingSINGLE2Result;
                        }

                        if (selectedResult == null && matchingResult != null)
                        {
                            selectedResult = matchingResult;
                        }

                        if (selectedResult == null && matchingBaseResult != null)
                        {
                            selectedResult = matchingBaseResult;
                        }

                        foreach (RateServiceDetailDto rsd in result.Results)
                        {
                            // Compared by reference, so AddConsignmentPrice is called at most
                            // once.
                            if (selectedResult != null && (object)selectedResult == (object)rsd)
                            {
                                // A zero total for a charge that other charges merge into is
                                // skipped, so the merged service is priced only once.
                                if (selectedResult.GrandTotal == 0)
                                {
                                    //if merge service, found in extra charge list, do it once
                                    ConsignmentExtraChargeQuery staffExtra = new ConsignmentExtraChargeQuery();
                                    staffExtra.Where(staffExtra.IdConsignment == con.IdConsignment,
                                        staffExtra.ConsignmentExtraChargeStatus != DortaNix.Common.Enumerator.ConsignmentExtraChargeStatus.Cancelled.ToString(),
                                        staffExtra.ConsignmentExtraChargeMergeName == ec.ConsignmentExtraChargeTitle);
                                    staffExtra.ReadWriteDb();
                                    int mergedChargeCount = staffExtra.GetRecordCount();
                                    if (mergedChargeCount > 0)
                                    {
                                        continue;
                                    }
                                }
                                // The whole result is passed; inside, the rate that is written is
                                // chosen again by DiscoverValidRateToUse.
                                PriceHelper.AddConsignmentPrice(Consts.SystemIdUser, Enumerator.PriceType.ConsignmentManualCustomer, con, result, 0, driverAgentClient, true);
                            }
                        }

                    }
                }
            }
            // Reached after pricing, after a skip, or when the consignment date is before the
            // module start date.
            ec.ConsignmentExtraChargePriceCheck = false;
            ec.Save();
        }
        #endregion
    }
}
