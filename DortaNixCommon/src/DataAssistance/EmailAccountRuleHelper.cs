/*
 * Builds SMTP account choices for a client and looks up the id of a client's default account
 * mapping, using EntitySpaces query and collection objects over the client email SMTP map table.
 * GetEmailSmtpAccounts loads the client's enabled mappings and returns them as id-to-title pairs,
 * led by a blank entry. The two id lookups share a global cache: each first checks it under a key
 * built from its arguments, then queries enabled default mappings on a miss and stores the id it
 * finds back into the cache.
 */
using BusinessObjects;
using EntitySpaces.Interfaces;
using System;
using System.Collections.Generic;
using System.Net.Http;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public class EmailAccountRuleHelper
    {
        /// <summary>
        /// Returns a list of email smtp account based on client rule
        /// </summary>
        /// <param name="idClient"></param>
        /// <returns></returns>
        public static Dictionary<object, string> GetEmailSmtpAccounts(long idClient)
        {
            // The dictionary is returned even when loading throws, so callers get an empty
            // dictionary both on failure and when the client has no enabled mapping.
            Dictionary<object, string> dict = new Dictionary<object, string>();
            try
            {
                ClientEmailSmtpMapQuery clientEmailSmtpMapQuery = new ClientEmailSmtpMapQuery();
                // Both conditions must hold, so only this client's mappings with Enabled status
                // are listed, sorted by title.
                clientEmailSmtpMapQuery.Where(clientEmailSmtpMapQuery.IdClient == idClient,
                                              clientEmailSmtpMapQuery.ClientEmailSmtpMapStatus == (int)ClientEmailSmtpMapStatus.Enabled);
                clientEmailSmtpMapQuery.OrderBy(clientEmailSmtpMapQuery.ClientEmailSmtpMapTitle.Ascending);
                ClientEmailSmtpMapCollection clientEmailSmtpMapCollection = new ClientEmailSmtpMapCollection();
                clientEmailSmtpMapCollection.Load(clientEmailSmtpMapQuery);
                // The blank entry is added only when at least one mapping exists, so a client with
                // no mappings never gets a lone blank option.
                if (clientEmailSmtpMapCollection.Count > 0)
                {
                    // Keys are strings ("0" and each id as text) even though the key type is
                    // object, so a lookup with a numeric id will not match.
                    dict.Add("0", "");
                    foreach (ClientEmailSmtpMap clientEmailSmtpMap in clientEmailSmtpMapCollection)
                    {
                        // Add throws on a repeated key; the catch then logs it and the entries
                        // added so far are returned.
                        dict.Add(clientEmailSmtpMap.IdClientEmailSmtpMap.ToString(), clientEmailSmtpMap.ClientEmailSmtpMapTitle);
                    }
                }
            }
            catch (Exception exception)
            {
                // The exception is logged and swallowed, so the caller cannot tell a failure from
                // a client without mappings.
                exception.Log();
            }

            return dict;
        }

        /// <summary>
        /// Get default setting for specific client
        /// </summary>
        /// <param name="idClient"></param>
        /// <returns></returns>
        public static long GetClientDefaultsEmailSmtpMap(long idClient)
        {
            // The cache key part is the client id as text, e.g. client 42 gives "42".
            string meta = string.Format("{0}", idClient);
            object obj = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientDefaultsEmailSmtpMap, meta);
            // A miss, or a cached value that is not a long, falls through to the database query.
            if (obj != null && obj is long)
            {
                return (long)obj;
            }

            // The aliases "q" and "q2" keep the outer query and the subquery apart.
            ClientEmailSmtpMapQuery clientEmailSmtpMapQuery = new ClientEmailSmtpMapQuery("q");

            // The subquery yields the ids of this client's enabled SMTP accounts, so a mapping to
            // a disabled account cannot be chosen as default.
            ClientEmailSmtpQuery clientSmtpQuery = new ClientEmailSmtpQuery("q2");
            clientSmtpQuery.Select(clientSmtpQuery.IdClientEmailSmtp);
            clientSmtpQuery.Where(clientSmtpQuery.IdClient == idClient,
                                  clientSmtpQuery.ClientEmailSmtpStatus == (int)ClientEmailSmtpStatus.Enabled);

            // A mapping qualifies only if its account is in that set and it belongs to the client,
            // is enabled and is flagged default; with no ordering, the first row returned wins
            // when several qualify.
            clientEmailSmtpMapQuery.Where(clientEmailSmtpMapQuery.IdClientEmailSmtp.In(clientSmtpQuery),
                                          clientEmailSmtpMapQuery.IdClient == idClient,
                                          clientEmailSmtpMapQuery.ClientEmailSmtpMapStatus == (int)ClientEmailSmtpMapStatus.Enabled,
                                          clientEmailSmtpMapQuery.ClientEmailSmtpMapIsDefaultAccount == true);
            clientEmailSmtpMapQuery.Select(clientEmailSmtpMapQuery.IdClientEmailSmtpMap);
            ClientEmailSmtpMapCollection clientEmailSmtpMapCollection = new ClientEmailSmtpMapCollection();
            clientEmailSmtpMapCollection.Load(clientEmailSmtpMapQuery);
            if (clientEmailSmtpMapCollection.Count > 0)
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.GetClientDefaultsEmailSmtpMap, clientEmailSmtpMapCollection[0].IdClientEmailSmtpMap, 500d, meta);
                return clientEmailSmtpMapCollection[0].IdClientEmailSmtpMap;
            }

            // Zero is cached too, so repeated calls for a client without a default do not query
            // again while the entry stays in the cache.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientDefaultsEmailSmtpMap, 0, 500d, meta);
            return 0;
        }

        /// <summary>
        /// Get default setting for specific client based on Email Type required
        /// </summary>
        /// <param name="emailType"></param>
        /// <param name="idClient"></param>
        /// <returns></returns>
        public static long GetClientEmailSmtpMap(EmailType emailType, long idClient = 0)
        {
            // The cache key part joins the numeric email type and the client, e.g. type 3 for
            // client 42 gives "3_42".
            string meta = string.Format("{0}_{1}", ((int)emailType), idClient);
            object obj = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientEmailSmtpMap, meta);
            if (obj != null && obj is long)
            {
                return (long)obj;
            }


            // When the setting has no value it counts as true, so the lookup runs.
            if (Consts.IsCustomerInstalledPackage.GetValueOrDefault(true))
            {
                //if customer installed package, force to use default account
                ClientEmailSmtpMapQuery clientEmailSmtpMapQuery = new ClientEmailSmtpMapQuery();
                // Unlike GetClientDefaultsEmailSmtpMap, this query checks only the mapping's own
                // status and default flag, not the status of the linked SMTP account.
                clientEmailSmtpMapQuery.Where(clientEmailSmtpMapQuery.IdClient == idClient,
                                              clientEmailSmtpMapQuery.ClientEmailSmtpMapStatus == (int)ClientEmailSmtpMapStatus.Enabled,
                                              clientEmailSmtpMapQuery.ClientEmailSmtpMapIsDefaultAccount == true);
                ClientEmailSmtpMapCollection clientEmailSmtpMapCollection = new ClientEmailSmtpMapCollection();
                clientEmailSmtpMapCollection.Load(clientEmailSmtpMapQuery);
                if (clientEmailSmtpMapCollection.Count > 0)
                {
                    CacheGlobal.Instance.AddToCache(CacheKeys.GetClientEmailSmtpMap, clientEmailSmtpMapCollection[0].IdClientEmailSmtpMap, 500d, meta);
                    return clientEmailSmtpMapCollection[0].IdClientEmailSmtpMap;
                }
            }
          

            // Zero is returned when the setting is false or no default exists, and it is not
            // cached here, so such calls reach the database each time.
            return 0;
        }
    }
}
