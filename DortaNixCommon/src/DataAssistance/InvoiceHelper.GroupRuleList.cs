/*
 * Builds a cached lookup of active invoice group rules for one client, optionally narrowed to one
 * customer agent, mapping each rule id to its title in ascending title order. Results are cached
 * per client and agent pair, so repeated calls skip the query until the entry expires.
 */
using System.Collections.Generic;
using DortaNix.Common.Enumerator;
using BusinessObjects;

namespace DortaNix.Common.DataAssistance
{
    public partial class InvoiceHelper
    {
        #region Get Invoice Groups

        public static Dictionary<object, string> GetInvoiceGroupRuleList(long idClient, long customerAgentIdClient)
        {
            // Each client and agent pair gets its own entry; for example, client 12 with agent 0
            // gives key "12_0".
            string cacheKey = string.Format("{0}_{1}", idClient.ToString(), customerAgentIdClient.ToString());
            object cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetInvoiceGroupRuleList, cacheKey);
            if (cachedItem != null && cachedItem is Dictionary<object, string>)
            {
                return (Dictionary<object, string>)cachedItem;
            }

            Dictionary<object, string> valuePair = new Dictionary<object, string>();
            // The int 0 entry with an empty title is present even when no rules match.
            valuePair.Add(0, string.Empty);
            InvoiceGroupRuleCollection invoiceGroupRuleColl = new InvoiceGroupRuleCollection();
            InvoiceGroupRuleQuery invoiceGroupRuleQuery = new InvoiceGroupRuleQuery();

            invoiceGroupRuleQuery.Where(invoiceGroupRuleQuery.IdClient.Equal(idClient),
                invoiceGroupRuleQuery.InvoiceGroupRuleStatus.Equal(InvoiceGroupRuleStatus.Active.ToInt()));
            // An agent id of zero or below leaves the agent filter off, returning every active
            // rule for the client.
            if (customerAgentIdClient > 0)
            {
                invoiceGroupRuleQuery.Where(invoiceGroupRuleQuery.CustomerAgentIdClient.Equal(customerAgentIdClient));
            }

            invoiceGroupRuleQuery.OrderBy(invoiceGroupRuleQuery.InvoiceGroupRuleTitle.Ascending);
            invoiceGroupRuleColl.Load(invoiceGroupRuleQuery);
            if (invoiceGroupRuleColl.Count > 0)
            {
                // The string key "" differs from the int key 0, so both entries can coexist.
                valuePair.Add("", " ");
                foreach (InvoiceGroupRule dec in invoiceGroupRuleColl)
                {
                    if (dec.InvoiceGroupRuleTitle != string.Empty)
                    {
                        valuePair.Add(dec.IdInvoiceGroupRule, dec.InvoiceGroupRuleTitle);
                    }
                }
            }

            // Empty results are cached too, so newly added rules stay hidden until this entry
            // expires.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetInvoiceGroupRuleList, valuePair, 60.0, cacheKey);
            return valuePair;
        }

        #endregion

        public static void PerformFullInvoicePriceCheck(long idInvoice, long idUser)
        {
            // Forwards to the overload with true as its middle argument.
            PerformFullInvoicePriceCheck(idInvoice, true, idUser);
        }
    }
}
