/*
 * Works out how a price is grouped onto invoices, finds the open invoice a price should be added
 * to, and recalculates invoice totals from their active detail lines. GetCurrentActiveInvoice
 * calls GetInvoiceGroupRule when the price has no rule yet and saves the result back onto the
 * price. GetInvoiceGroupRule falls back to ConfirmInvoiceRequirementRules, which fills the
 * settings from client settings when no rule matches. UpdateInvoiceTotals(long) loads the invoice
 * and its details through LoadInvoiceDetail, then hands them to the collection overload. That
 * overload sums the linked prices and corrects any stored price grand total that does not equal
 * the sum of its parts.
 */
using BusinessObjects;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.LogicTree;

namespace DortaNix.Common.DataAssistance
{
    public partial class InvoiceHelper
    {
        /// <summary>
        /// Picks the highest-priority active group rule whose logic filter matches the price's
        /// consignment and returns it as a dto. If no rule matches, or the price type is not a
        /// consignment type, it returns a dto filled from client settings. A matched dto carries
        /// the rule id and the joined reference values in InvoiceProcessGroupByValue, which callers
        /// use to split invoices.
        /// </summary>
        public static InvoiceGroupRuleDto GetInvoiceGroupRule(Price price)
        {
            InvoiceGroupRuleQuery igrq = new InvoiceGroupRuleQuery();
            // Candidate rules must belong to the price's client, be active and have the same agent
            // limit. They must either name the price's agent or leave the agent empty, so a
            // general rule can also apply to agent prices.
            igrq.Where(igrq.IdClient.Equal(price.IdClient ?? 0), igrq.InvoiceGroupRuleStatus.Equal(InvoiceGroupRuleStatus.Active.ToInt()),
                igrq.CustomerAgentLimit.Equal(price.CustomerAgentLimit),
                igrq.Or(igrq.CustomerAgentIdClient.Equal(price.CustomerAgentIdClient), igrq.CustomerAgentIdClient.IsNull()));
            // Ordering by descending priority makes the first match in the loop below the winning
            // rule.
            igrq.OrderBy(igrq.InvoiceGroupRulePriority.Descending);
            InvoiceGroupRuleCollection coll = new InvoiceGroupRuleCollection();
            coll.Load(igrq);
            var priceType = ((PriceType)price.PriceType);
            // The test uses the enum member's name, so every PriceType whose name begins with
            // "Consignment" takes this path. Other types skip rule matching entirely and get
            // client defaults.
            if (priceType.ToString().StartsWith("Consignment"))
            {
                Consignment consignment = new Consignment();
                // A price with no foreign id loads key 0. The logic values are then built from
                // whatever that load leaves in the entity.
                consignment.LoadByPrimaryKey(price.PriceForeignID ?? 0);
                // Builds the field-name-to-value map from both the consignment and the price, and
                // every rule in the loop is evaluated against it.
                var dic = RateHelper.PopulateLogicKeyValues(RateLogicFilterType.InvoiceGroupRule, new object[] { consignment, price });
                LogicTree.LogicTree logicTree = new LogicTree.LogicTree();
                foreach (var igr in coll)
                {
                    var logic = igr.InvoiceGroupRuleLogicFilter;
                    // Collects the reference values put into this rule's filter. Because it is
                    // rebuilt for each rule, only the matching rule's values reach the dto.
                    var groupByValue = string.Empty;
                    // The placeholder is replaced by the consignment's actual sender reference, so
                    // the filter compares against the real value. With sender reference "ABC", the
                    // placeholder becomes "ABC" and "ABC" is added to the group value.
                    if (logic.Contains("SenderReferenceGroup"))
                    {
                        string val = string.Empty;
                        // If the map has no sender reference, the placeholder becomes an empty
                        // string rather than staying in the filter text.
                        if (dic.ContainsKey(LogicRuleFields.InvoiceGroupRuleRules.SenderReference.ToString()))
                        {
                            val = dic[LogicRuleFields.InvoiceGroupRuleRules.SenderReference.ToString()].ToString();
                        }
                        logic = logic.Replace("SenderReferenceGroup", val);
                        groupByValue += val;
                    }
                    // Runs after the sender step, so the group value is sender then receiver. With
                    // sender "ABC" and receiver "X1" it becomes "ABCX1".
                    if (logic.Contains("ReceiverReferenceGroup"))
                    {
                        string val = string.Empty;
                        if (dic.ContainsKey(LogicRuleFields.InvoiceGroupRuleRules.ReceiverReference.ToString()))
                        {
                            val = dic[LogicRuleFields.InvoiceGroupRuleRules.ReceiverReference.ToString()].ToString();
                        }
                        logic = logic.Replace("ReceiverReferenceGroup", val);
                        groupByValue += val;
                    }
                    // The first rule whose rewritten filter matches the map ends the search.
                    // Lower-priority rules are not evaluated.
                    if (logicTree.IsMatch(dic, logic))
                    {
                        InvoiceGroupRuleDto igrDto = new InvoiceGroupRuleDto();
                        igrDto.IdInvoiceGroupRule = igr.IdInvoiceGroupRule;
                        igrDto.InvoiceProcessTypeVal = (InvoiceProcessType)igr.InvoiceProcessType;
                        igrDto.InvoiceGroupRuleDateCreatedTypeVal = (InvoiceGroupRuleDateCreatedType)igr.InvoiceGroupRuleDateCreatedType;
                        // A rule with no additional create type is treated as Ignore.
                        igrDto.InvoiceGroupRuleDateCreatedTypeAdditionalVal = (InvoiceGroupRuleDateCreatedTypeAdditional)igr.InvoiceGroupRuleDateCreatedTypeAdditional.GetValueOrDefault(InvoiceGroupRuleDateCreatedTypeAdditional.Ignore.ToInt());
                        igrDto.InvoiceGroupRuleDateCloseTypeVal = (InvoiceGroupRuleDateCloseType)igr.InvoiceGroupRuleDateCloseType;

                        // Every value set here is marked as coming from the rule, which separates
                        // it from values ConfirmInvoiceRequirementRules marks as system default or
                        // client override.
                        igrDto.InvoiceProcessTypeSetFromVal = InvoiceProcessTypeSetFrom.InvoiceGroupRule;
                        igrDto.InvoiceProcessTypeSetFromVal = InvoiceProcessTypeSetFrom.InvoiceGroupRule;
                        igrDto.InvoiceGroupRuleDateCreatedTypeValSetFrom = InvoiceProcessTypeSetFrom.InvoiceGroupRule;
                        igrDto.InvoiceGroupRuleDateCloseTypeValSetFrom = InvoiceProcessTypeSetFrom.InvoiceGroupRule;
                        igrDto.InvoiceGroupRuleDueDateTypeValSetFrom = InvoiceProcessTypeSetFrom.InvoiceGroupRule;
                        igrDto.InvoiceGroupRuleDueDateTypeVal = (InvoiceDueDateType)igr.InvoiceGroupRuleInvoiceDueDateType;
                        igrDto.InvoiceProcessGroupByValue = groupByValue;
                        return igrDto;
                    }
                }
            }
            // This dto is created without a rule id, so the call below fills its settings from
            // client and agent settings.
            InvoiceGroupRuleDto igrDto1 = new InvoiceGroupRuleDto();

            ConfirmInvoiceRequirementRules(igrDto1, price.IdClient ?? 0, price.CustomerAgentIdClient ?? 0);
            return igrDto1;
        }

        /// <summary>
        /// Does nothing when the dto already has a positive rule id, so a matched rule is never
        /// overwritten. Otherwise it fills four areas: close rule, create rule (base and
        /// additional), when to invoice, and due date. For each area, a flag on the agent-level
        /// settings decides the source. When the flag is set, the client's own default is used and
        /// the area is marked SystemDefault. When it is clear, the agent-level value is used and
        /// marked ClientOverride.
        /// </summary>
        private static void ConfirmInvoiceRequirementRules(InvoiceGroupRuleDto invoiceGroupRuleDto, long idClient, long customerAgentIdClient)
        {
            if (invoiceGroupRuleDto.IdInvoiceGroupRule <= 0)
            {
                // Settings for the client paired with the price's agent. A price without an agent
                // passes 0 here.
                ClientSetupSettingsDto clientAgentSetting = ClientHelper.GetClientSetupSettings(idClient, customerAgentIdClient);
                // Passing the client id twice fetches the client's own settings, which supply the
                // value whenever an agent-level flag defers to the default.
                ClientSetupSettingsDto clientSetting = ClientHelper.GetClientSetupSettings(idClient, idClient);

                #region InvoiceCloseRule
                if (clientAgentSetting.ClientAgentDefaultToSystem_InvoiceCloseRule)
                {
                    invoiceGroupRuleDto.InvoiceGroupRuleDateCloseTypeValSetFrom = InvoiceProcessTypeSetFrom.SystemDefault;
                    invoiceGroupRuleDto.InvoiceGroupRuleDateCloseTypeVal = clientSetting.DefaultInvoiceCloseRule;
                }
                else
                {
                    invoiceGroupRuleDto.InvoiceGroupRuleDateCloseTypeValSetFrom = InvoiceProcessTypeSetFrom.ClientOverride;
                    invoiceGroupRuleDto.InvoiceGroupRuleDateCloseTypeVal = clientAgentSetting.DefaultInvoiceCloseRule;
                }
                #endregion

                #region InvoiceCreateRule
                if (clientAgentSetting.ClientAgentDefaultToSystem_InvoiceCreateRule)
                {
                    invoiceGroupRuleDto.InvoiceGroupRuleDateCreatedTypeValSetFrom = InvoiceProcessTypeSetFrom.SystemDefault;
                    invoiceGroupRuleDto.InvoiceGroupRuleDateCreatedTypeVal = clientSetting.DefaultInvoiceCreateRule;
                }
                else
                {
                    invoiceGroupRuleDto.InvoiceGroupRuleDateCreatedTypeValSetFrom = InvoiceProcessTypeSetFrom.ClientOverride;
                    invoiceGroupRuleDto.InvoiceGroupRuleDateCreatedTypeVal = clientAgentSetting.DefaultInvoiceCreateRule;
                }

                // The additional create rule has its own flag, so it can take its source
                // independently of the base create rule above.
                if (clientAgentSetting.ClientAgentDefaultToSystemAdditional_InvoiceCreateRule)
                {
                    invoiceGroupRuleDto.InvoiceGroupRuleDateCreatedTypeValSetAdditionalFrom = InvoiceProcessTypeSetFrom.SystemDefault;
                    invoiceGroupRuleDto.InvoiceGroupRuleDateCreatedTypeAdditionalVal = clientSetting.DefaultInvoiceCreateRuleAdditional;
                }
                else
                {
                    invoiceGroupRuleDto.InvoiceGroupRuleDateCreatedTypeValSetAdditionalFrom = InvoiceProcessTypeSetFrom.ClientOverride;
                    invoiceGroupRuleDto.InvoiceGroupRuleDateCreatedTypeAdditionalVal = clientAgentSetting.DefaultInvoiceCreateRuleAdditional;
                }
                #endregion

                #region WhenToInvoiceService
                if (clientAgentSetting.ClientAgentDefaultToSystem_WhenToInvoiceService)
                {
                    invoiceGroupRuleDto.InvoiceProcessTypeSetFromVal = InvoiceProcessTypeSetFrom.SystemDefault;
                    invoiceGroupRuleDto.InvoiceProcessTypeVal = clientSetting.DefaultWhenToInvoiceService;
                }
                else
                {
                    invoiceGroupRuleDto.InvoiceProcessTypeSetFromVal = InvoiceProcessTypeSetFrom.ClientOverride;
                    invoiceGroupRuleDto.InvoiceProcessTypeVal = clientAgentSetting.DefaultWhenToInvoiceService;
                }
                #endregion

                #region InvoiceDueDate
                if (clientAgentSetting.ClientAgentDefaultToSystem_InvoiceDueDate)
                {
                    invoiceGroupRuleDto.InvoiceGroupRuleDueDateTypeValSetFrom = InvoiceProcessTypeSetFrom.SystemDefault;
                    invoiceGroupRuleDto.InvoiceGroupRuleDueDateTypeVal = clientSetting.DefaultInvoiceDueDate;
                }
                else
                {
                    invoiceGroupRuleDto.InvoiceGroupRuleDueDateTypeValSetFrom = InvoiceProcessTypeSetFrom.ClientOverride;
                    invoiceGroupRuleDto.InvoiceGroupRuleDueDateTypeVal = clientAgentSetting.DefaultInvoiceDueDate;
                }
                #endregion
            }
        }

        /// <summary>
        /// Returns the id of the oldest open invoice of the given type that this price can be added
        /// to, or 0 when none qualifies. The invoice must match the price's client, agent, group
        /// rule and group string. As a side effect, a price without a group rule gets one resolved
        /// and saved.
        /// </summary>
        public static long GetCurrentActiveInvoice(Price price, DateTime date, InvoiceType invoiceType)
        {
            // Future dates are capped at today, so invoices dated today or later remain
            // candidates.
            if (date > DateTime.Today) { date = DateTime.Today; }
            var idInvoiceGroupRule = price.IdInvoiceGroupRule.GetValueOrDefault(0);
            var invoiceGroupStr = price.InvoiceGroupStr;
            // A price with no stored rule has it resolved once and persisted. Later calls then
            // reuse the saved rule id and group string instead of evaluating rules again.
            if (idInvoiceGroupRule <= 0)
            {
                var igrDto = GetInvoiceGroupRule(price);
                // Only a real rule match is saved. With a fallback dto, the price keeps no rule
                // and the query below looks for invoices without a rule.
                if (igrDto.IdInvoiceGroupRule > 0)
                {
                    idInvoiceGroupRule = igrDto.IdInvoiceGroupRule;
                    invoiceGroupStr = igrDto.InvoiceProcessGroupByValue;
                    price.IdInvoiceGroupRule = idInvoiceGroupRule;
                    price.InvoiceGroupStr = invoiceGroupStr;
                    price.Save();
                }
            }
            InvoiceQuery iq = new InvoiceQuery();
            iq.ReadWriteDb();
            iq.Where(
                iq.IdClient.Equal(price.IdClient.GetValueOrDefault(0)),
                iq.InvoiceStatus.Equal(InvoiceStatus.Open.ToInt()),
                iq.InvoiceDate.GreaterThanOrEqual(date),
                iq.InvoiceType.Equal(invoiceType.ToInt()));
            // Invoices are kept apart by rule: a price with a rule never lands on an invoice
            // without one, and the reverse also holds.
            if (idInvoiceGroupRule > 0)
            {
                iq.Where(iq.IdInvoiceGroupRule.Equal(idInvoiceGroupRule));
            }
            else
            {
                iq.Where(iq.IdInvoiceGroupRule.IsNull());
            }
            // An empty group string matches invoices whose group string is null or empty, so both
            // forms count as "no grouping".
            if (!string.IsNullOrEmpty(invoiceGroupStr))
            {
                iq.Where(iq.InvoiceGroupStr.Equal(invoiceGroupStr));
            }
            else
            {
                iq.Where(iq.Or(iq.InvoiceGroupStr.IsNull(), iq.InvoiceGroupStr.Equal("")));
            }

            iq.Where(iq.CustomerAgentIdClient.Equal(price.CustomerAgentIdClient));

            // Oldest-created first, so the earliest suitable invoice is returned.
            iq.OrderBy(iq.InvoiceCreatedDate.Ascending);
            // Only the id and close rule type are needed to choose an invoice.
            iq.Select(iq.IdInvoice, iq.InvoiceCloseRuleSetType);
            InvoiceCollection coll = new InvoiceCollection();
            coll.Load(iq);

            if (coll.Count > 0)
            {
                foreach (var i in coll)
                {
                    // An invoice using the single-consignment close type accepts a price only
                    // while it has no active detail lines. Any other close type accepts the first
                    // invoice found.
                    if (i.InvoiceCloseRuleSetType == InvoiceGroupRuleDateCloseType.SingeConsignmentPerInvoice.ToInt())
                    {
                        InvoiceDetailQuery idq = new InvoiceDetailQuery();
                        idq.ReadWriteDb();
                        idq.Where(idq.IdInvoice.Equal(i.IdInvoice), idq.InvoiceDetailStatus.Equal(InvoiceDetailStatus.Active.ToInt()));
                        // A single-consignment invoice that already holds an active line is
                        // skipped, and the next oldest candidate is tried.
                        if (idq.GetRecordCount() > 0) { continue; } else { return i.IdInvoice; }
                    }
                    else
                    {
                        return i.IdInvoice;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns the active detail lines of one invoice, left-joined to their prices so lines
        /// without a matching price are still returned. The query aliases let the two queries be
        /// joined.
        /// </summary>
        public static InvoiceDetailCollection LoadInvoiceDetail(long idInvoice)
        {
            InvoiceDetailQuery idq = new InvoiceDetailQuery("q1");
            PriceQuery priceQ = new PriceQuery("q2");

            idq.ReadWriteDb();
            idq.Where(idq.IdInvoice.Equal(idInvoice), idq.InvoiceDetailStatus.Equal(InvoiceDetailStatus.Active.ToInt()));
            idq.LeftJoin(priceQ).On(idq.IdPrice.Equal(priceQ.IdPrice));
            InvoiceDetailCollection coll = new InvoiceDetailCollection();
            coll.Load(idq);
            return coll;
        }

        /// <summary>
        /// Recalculates and saves totals for one invoice, then clears the flag that marks its
        /// totals as needing an update. An id of 0 or less does nothing.
        /// </summary>
        public static void UpdateInvoiceTotals(long idInvoice)
        {
            Invoice i = new Invoice();
            InvoiceDetailCollection detail = new InvoiceDetailCollection();
            if (idInvoice > 0)
            {
                i.LoadByPrimaryKey(idInvoice);
                detail = LoadInvoiceDetail(idInvoice);
                UpdateInvoiceTotals(detail, i);

                detail.Save();

                i.InvoiceUpdateTotalRequired = false;
                i.Save();
            }
        }

        /// <summary>
        /// Sets the invoice's money totals from the prices of its active detail lines, and its row,
        /// quantity, weight and cubic totals from the consignments those lines reference. The
        /// invoice is changed in memory only, so the caller must save it. A price whose stored
        /// grand total differs from its parts is corrected and saved immediately.
        /// </summary>
        public static void UpdateInvoiceTotals(InvoiceDetailCollection coll, Invoice invoice)
        {
            decimal invoiceBaseTotal = 0;
            decimal invoiceAdditionalServiceTotal = 0;
            decimal invoiceLevyTotal = 0;
            decimal invoiceTaxTotal = 0;
            decimal invoiceGrandTotal = 0;
            List<long> consigments = new List<long>();
            List<long> priceIds = new List<long>();
            // Collects each distinct price id from active lines. A line without a price
            // contributes id 0.
            foreach (var invoiceDetail in coll)
            {
                if (invoiceDetail.InvoiceDetailStatus == InvoiceDetailStatus.Active.ToInt())
                {
                    if (!priceIds.Contains(invoiceDetail.IdPrice.GetValueOrDefault(0)))
                    {
                        priceIds.Add(invoiceDetail.IdPrice.GetValueOrDefault(0));
                    }
                }
            }
            // Because the ids are already distinct, no price can be added to the dictionary twice.
            Dictionary<long, Price> priceDic = new Dictionary<long, Price>();
            if (priceIds.Count > 0)
            {
                List<long> tempPriceIds = new List<long>();
                foreach (var priceId in priceIds)
                {
                    tempPriceIds.Add(priceId);
                    // Prices are loaded in batches of up to 51 ids. A batch is sent once it holds
                    // more than 50. With 120 ids, two batches of 51 go out here and the remaining
                    // 18 go out after the loop.
                    if (tempPriceIds.Count > 50)
                    {
                        PriceQuery priceQ = new PriceQuery();
                        priceQ.Where(priceQ.IdPrice.In(tempPriceIds.ToArray()));
                        priceQ.ReadWriteDb();
                        PriceCollection priceColl = new PriceCollection();
                        priceColl.Load(priceQ);
                        foreach (var prices in priceColl)
                        {
                            priceDic.Add(prices.IdPrice, prices);
                        }
                        tempPriceIds = new List<long>();
                    }
                }
                // Loads the last, partly filled batch.
                if (tempPriceIds.Count > 0)
                {
                    PriceQuery priceQ = new PriceQuery();
                    priceQ.Where(priceQ.IdPrice.In(tempPriceIds.ToArray()));
                    priceQ.ReadWriteDb();
                    PriceCollection priceColl = new PriceCollection();
                    priceColl.Load(priceQ);
                    foreach (var prices in priceColl)
                    {
                        priceDic.Add(prices.IdPrice, prices);
                    }
                }
            }
            foreach (var invoiceDetail in coll)
            {
                if (invoiceDetail.InvoiceDetailStatus == InvoiceDetailStatus.Active.ToInt())
                {
                    #region Populate Case
                    // Reads the price columns brought in by the join in LoadInvoiceDetail. When no
                    // value is present, the line is treated as a consignment price.
                    if (((PriceDataTable)((int)invoiceDetail.GetColumn("PriceDataTable", PriceDataTable.Consignment.ToInt()))) == PriceDataTable.Consignment)
                    {
                        // Each consignment is counted once, even when several lines point at it,
                        // so the row count below is a count of distinct consignments.
                        long tempconsigmentId = (long)invoiceDetail.GetColumn("PriceForeignID", (long)0);
                        if (tempconsigmentId > 0 && !consigments.Contains(tempconsigmentId))
                        {
                            consigments.Add(tempconsigmentId);
                        }
                    }
                    #endregion
                    decimal t_InvoiceBaseTotal = 0;
                    decimal t_InvoiceAdditionalServiceTotal = 0;
                    decimal t_InvoiceLevyTotal = 0;
                    decimal t_InvoiceTaxTotal = 0;
                    decimal t_InvoiceGrandTotal = 0;
                    // A line whose price was not found adds zero to every total.
                    if (priceDic.ContainsKey(invoiceDetail.IdPrice.GetValueOrDefault(0)))
                    {
                        var price = priceDic[invoiceDetail.IdPrice.GetValueOrDefault(0)];
                        t_InvoiceBaseTotal = price.PriceBaseTotal;
                        t_InvoiceAdditionalServiceTotal = price.PriceAdditionalServiceTotal;
                        t_InvoiceLevyTotal = price.PriceLevyTotal;
                        t_InvoiceTaxTotal = price.PriceTaxTotal;
                        t_InvoiceGrandTotal = price.PriceGrandTotal;
                    }

                    // The grand total is always rebuilt from its four parts. With base 100,
                    // additional 10, levy 5 and tax 11.5, it is 126.5. If the price had stored
                    // 120, the price is re-saved with 126.5, and 126.5 is what the invoice adds.
                    var grandTempTotal = t_InvoiceBaseTotal + t_InvoiceAdditionalServiceTotal + t_InvoiceLevyTotal + t_InvoiceTaxTotal;
                    if (t_InvoiceGrandTotal != grandTempTotal)
                    {
                        Price p = new Price();
                        if (p.LoadByPrimaryKey(invoiceDetail.IdPrice.GetValueOrDefault(0)))
                        {
                            p.PriceGrandTotal = grandTempTotal;
                            p.Save();
                        }
                    }
                    invoiceBaseTotal += t_InvoiceBaseTotal;
                    invoiceAdditionalServiceTotal += t_InvoiceAdditionalServiceTotal;
                    invoiceLevyTotal += t_InvoiceLevyTotal;
                    invoiceTaxTotal += t_InvoiceTaxTotal;
                    invoiceGrandTotal += grandTempTotal;
                }
            }
            // Sums quantity, weight and cubic across all distinct consignments in a single
            // aggregate query, which returns one row. When no consignments are referenced, the
            // invoice's row totals are left unchanged.
            if (consigments.Count > 0)
            {
                ConsignmentQuery consignmentQ = new ConsignmentQuery();
                consignmentQ.Where(consignmentQ.IdConsignment.In(consigments.ToArray()));
                consignmentQ.Select(consignmentQ.ConsignmentTotalQty.Sum().As("TotalQty"),
                    consignmentQ.ConsignmentTotalWeight.Sum().As("TotalWeight"),
                    consignmentQ.ConsignmentTotalCubic.Sum().As("TotalCubic"));
                ConsignmentCollection cs = new ConsignmentCollection();
                cs.Load(consignmentQ);
                if (cs.Count > 0)
                {
                    // The row count is the number of distinct consignments, not the number of
                    // detail lines.
                    invoice.InvoiceTotalRowCount = consigments.Count;
                    invoice.InvoiceTotalRowQtys = (int)cs[0].GetColumn("TotalQty", 0);
                    invoice.InvoiceTotalRowWeights = (int)cs[0].GetColumn("TotalWeight", 0);
                    invoice.InvoiceTotalRowCubics = (decimal)cs[0].GetColumn("TotalCubic", 0m);
                }
            }

            // These overwrite the invoice's totals. An invoice with no active lines ends up with
            // every money total at zero.
            invoice.InvoiceBaseTotal = invoiceBaseTotal;
            invoice.InvoiceAdditionalServiceTotal = invoiceAdditionalServiceTotal;
            invoice.InvoiceLevyTotal = invoiceLevyTotal;
            invoice.InvoiceTaxTotal = invoiceTaxTotal;
            invoice.InvoiceGrandTotal = invoiceGrandTotal;
        }

        /// <summary>
        /// Reads a few display fields of one invoice. An unknown id returns an empty dto.
        /// </summary>
        public static InvoiceDisplayInfoDto GetInvoiceDisplayInfo(long idInvoice)
        {
            InvoiceDisplayInfoDto invoiceDisplayInfoDto = new InvoiceDisplayInfoDto();
            InvoiceQuery invoiceQuery = new InvoiceQuery();
            invoiceQuery.Select(invoiceQuery.IdInvoice, invoiceQuery.InvoiceNumber, invoiceQuery.InvoiceDate, invoiceQuery.InvoiceGrandTotal, invoiceQuery.InvoiceStatus, invoiceQuery.InvoiceDueDate);
            invoiceQuery.Where(invoiceQuery.IdInvoice.Equal(idInvoice));
            InvoiceCollection invoiceColl = new InvoiceCollection();
            invoiceColl.Load(invoiceQuery);
            if (invoiceColl.Count > 0)
            {
                invoiceDisplayInfoDto.IdInvoice = invoiceColl[0].IdInvoice;
                invoiceDisplayInfoDto.InvoiceNumber = invoiceColl[0].InvoiceNumber;
                invoiceDisplayInfoDto.InvoiceDate = invoiceColl[0].InvoiceDate;
                // An invoice without a due date shows its invoice date as the due date.
                invoiceDisplayInfoDto.InvoiceDueDate = invoiceColl[0].InvoiceDueDate.GetValueOrDefault(invoiceColl[0].InvoiceDate);
                invoiceDisplayInfoDto.GrandTotal = invoiceColl[0].InvoiceGrandTotal;
                invoiceDisplayInfoDto.InvoiceStatusNow = ((InvoiceStatus)invoiceColl[0].InvoiceStatus);
            }
            return invoiceDisplayInfoDto;
        }
    }
}
